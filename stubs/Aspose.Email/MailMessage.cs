// Stand-in for Aspose.Email's MailMessage: the RFC 822 text of a message, with the sender's
// address and the time that its From: and Date: headers give.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Aspose.Email.Mail
{
    public class MailMessage
    {
        internal MailMessage(string text)
        {
            Lines = text.TrimEnd('\r', '\n').Split('\n');
            for (int i = 0; i < Lines.Length; i++)
            {
                Lines[i] = Lines[i].TrimEnd('\r');
            }
            Dictionary<string, string> headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            string last = null;
            foreach (string line in Lines)
            {
                if (line.Length == 0)
                {
                    break;
                }
                if ((line[0] == ' ' || line[0] == '\t') && last != null)
                {
                    headers[last] += line;
                }
                else if (line.Contains(":"))
                {
                    last = line.Substring(0, line.IndexOf(':')).Trim();
                    headers[last] = line.Substring(line.IndexOf(':') + 1).Trim();
                }
            }
            string from, date;
            Match address = Regex.Match(headers.TryGetValue("From", out from) ? from : "", @"<([^>]*)>");
            FromAddress = address.Success ? address.Groups[1].Value : from;
            if (string.IsNullOrWhiteSpace(FromAddress))
            {
                FromAddress = "MAILER-DAEMON";
            }
            DateTimeOffset sent;
            // A comment such as "(UTC)" after the time is dropped before parsing.
            Date = headers.TryGetValue("Date", out date)
                && DateTimeOffset.TryParse(Regex.Replace(date, @"\(.*?\)", "").Trim(), CultureInfo.InvariantCulture, DateTimeStyles.None, out sent)
                ? sent.UtcDateTime : DateTime.UtcNow;
        }

        internal string[] Lines { get; private set; }

        internal string FromAddress { get; private set; }

        internal DateTime Date { get; private set; }
    }
}
