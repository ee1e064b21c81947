/*
 * Holds the outcome of sending a crash report. The success flag and user-facing message are fixed
 * at construction, and the mail message that was built is attached afterwards through the settable
 * property.
 */
using System.Net.Mail;

namespace OBDEREN.PRINOMEX.UserInterface.Dialogs.Wizard
{
    public class CrashReportSendResult
    {
        MailMessage _msg;
        bool _success;
        string _message;

        public CrashReportSendResult(
            string message,
            bool success)
        {
            _message = message;
            _success = success;
        }

        public MailMessage MailMessage
        {
            get { return _msg; }
            set { _msg = value; }
        }
        public bool Success
        {
            get { return _success; }
        }
        public string Message
        {
            get { return _message; }
        }
    }
}
