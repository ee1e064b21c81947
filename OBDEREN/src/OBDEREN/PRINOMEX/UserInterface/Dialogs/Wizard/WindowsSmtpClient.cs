/*
 * Sends a mail message over SMTP on port 25 and wraps the outcome in a LicenseRequestResult
 * instead of throwing.
 */
using System;
using System.Net.Mail;
using System.Windows.Forms;
namespace OBDEREN.PRINOMEX.UserInterface.Dialogs.Wizard
{
    public class WindowsSmtpClient
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static LicenseRequestResult Send(MailMessage msg)
        {
            string message = string.Empty;
            bool success = false;
            try
            {
                SmtpClient smtpClient = new SmtpClient(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(586342), 25);
                smtpClient.Send(msg);
                success = true;
            }
            catch (System.Exception ex)
            {
                // On failure the exception message becomes the result text; on success it stays
                // empty.
                message = ex.Message;
            }
            LicenseRequestResult result = new LicenseRequestResult(message, success);
            return result;
        }
    }
}
