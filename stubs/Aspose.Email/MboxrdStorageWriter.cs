// Stand-in for Aspose.Email's mbox writers: writes each message in mboxrd form.
using System;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using Aspose.Email.Mail;
using Aspose.Email.Outlook.Pst;

namespace Aspose.Email.Formats.Mbox
{
    public abstract class MboxStorageWriter : IDisposable
    {
        public abstract void WriteMessage(MailMessage message);

        public abstract void Dispose();
    }

    public class MboxrdStorageWriter : MboxStorageWriter
    {
        private static readonly Regex fromLine = new Regex("^>*From ");
        private readonly StreamWriter writer;

        public MboxrdStorageWriter(Stream stream, bool leaveOpen)
        {
            writer = new StreamWriter(stream, PersonalStorage.Latin1, 4096, leaveOpen);
            writer.NewLine = "\n";
        }

        /// <summary>
        /// Writes a "From " line with the sender and the time in asctime form, the message with
        /// one more '>' before each line that matches ^>*From, then an empty line.
        /// </summary>
        public override void WriteMessage(MailMessage message)
        {
            DateTime date = message.Date;
            writer.WriteLine(string.Format(CultureInfo.InvariantCulture, "From {0} {1:ddd MMM} {2,2} {1:HH:mm:ss yyyy}", message.FromAddress, date, date.Day));
            foreach (string line in message.Lines)
            {
                writer.WriteLine(fromLine.IsMatch(line) ? ">" + line : line);
            }
            writer.WriteLine();
        }

        public override void Dispose()
        {
            writer.Dispose();
        }
    }
}
