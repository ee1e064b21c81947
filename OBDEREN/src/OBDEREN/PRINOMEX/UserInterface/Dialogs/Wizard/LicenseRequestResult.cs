/*
 * Carries the outcome of a request: a success flag and message fixed at construction, plus a
 * MailMessage that SendRequest attaches afterwards.
 */
using System.Net.Mail;
namespace OBDEREN.PRINOMEX.UserInterface.Dialogs.Wizard
{
    public class LicenseRequestResult
    {
        /// <summary>
        /// Left null by the constructor; SendRequest sets it in its finally block, so callers get
        /// the mail even when sending failed.
        /// </summary>
        private System.Net.Mail.MailMessage _mailMessage;
        private bool _success;
        private string _message;
        /// <summary>
        /// WindowsSmtpClient passes an empty message on success, so Message may be empty.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public LicenseRequestResult(string message, bool success)
        {
            _message = message;
            _success = success;
        }
        public MailMessage MailMessage
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _mailMessage;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _mailMessage = value;
            }
        }
        public bool Success
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _success;
            }
        }
        public string Message
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _message;
            }
        }
    }
}
