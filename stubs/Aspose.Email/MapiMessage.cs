// Stand-in for Aspose.Email's MAPI message and its conversion to a MailMessage: a message of a
// stand-in .pst is its RFC 822 text.
using Aspose.Email.Mail;

namespace Aspose.Email.Outlook
{
    public class MapiMessage
    {
        internal MapiMessage(string messageClass, string text)
        {
            MessageClass = messageClass;
            Text = text;
        }

        public string MessageClass { get; private set; }

        internal string Text { get; private set; }
    }

    public class MailMessageInterpretorFactory
    {
        private static readonly MailMessageInterpretorFactory instance = new MailMessageInterpretorFactory();

        public static MailMessageInterpretorFactory Instance
        {
            get { return instance; }
        }

        public MailMessageInterpretor GetIntepretor(string messageClass)
        {
            return new MailMessageInterpretor();
        }
    }

    public class MailMessageInterpretor
    {
        public MailMessage Interpret(MapiMessage message)
        {
            return new MailMessage(message.Text);
        }
    }
}
