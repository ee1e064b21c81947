/*
 * Submits a request through a web service first and SMTP mail second, and returns the request's
 * Result with the composed MailMessage attached. SendRequest builds the mail from the request
 * fields, the host name, a hardware value and the machine's IP addresses. Unless block is set, it
 * asks the web service through sendLicenseRequestViaWebService; a granted answer ends in success,
 * and otherwise the mail goes out through WindowsSmtpClient. With block set, there is no web call
 * and no send, and a failure result comes back.
 */
using Linear.Common.SharedTypes.LicenseRequestProxy;
using System;
using System.Diagnostics;
using System.Net;
using System.Net.Mail;


namespace OBDEREN.PRINOMEX.UserInterface.Dialogs.Wizard
{
    public class LicenseRequestSender
    {
        public const string crashReportTargetEmail = "crash-report@company.example";
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static LicenseRequestResult SendRequest(LicenseRequest request, bool block, ref bool hidRanSuccessfully)
        {
            // Declared outside the try so that the finally block can attach it; it stays null if
            // building the addresses throws.
            MailMessage mailMessage = null;
            try
            {
                MailAddress from = new MailAddress(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(584726), lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(584802));
                MailAddress to = new MailAddress(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(584726));
                mailMessage = new MailMessage(from, to);
                string text = string.Empty;
                try
                {
                    // Any failure here is rethrown as HidRunException, which the outer handler
                    // turns into a failed result carrying only that message.
                    text = otcWOLQolA5GoX69Je.R9O6E5oBm8DZ69K89P.nlwL4a9KS();
                }
                catch (Exception)
                {
                    string errorMessage = string.Format(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(584844));
                    throw new HidRunException(errorMessage);
                }
                mailMessage.Subject = lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(585554);
                // An empty string asks DNS for the local host, whose full name goes into the body
                // and the web-service call.
                string hostName = Dns.GetHostEntry(string.Empty).HostName;
                mailMessage.Body = string.Format(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(585606), new object[]
                {
                    hostName,
                    request.FirstName,
                    request.LastName,
                    request.Company,
                    request.FromEmail,
                    text
                });
                // Each local address is appended to the body through the same format string.
                System.Net.IPAddress[] addressList = Dns.GetHostEntry(Dns.GetHostName()).AddressList;
                foreach (System.Net.IPAddress iPAddress in addressList)
                {
                    mailMessage.Body += string.Format(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(563032), iPAddress);
                }
                mailMessage.Headers.Add(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(585750), lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(585770));
                // Stays false when block is set or when the web service throws, which leads to the
                // branch below.
                bool flag = false;
                try
                {
                    if (!block)
                    {
                        // Web-service errors are only traced, so the mail fallback still runs.
                        flag = sendLicenseRequestViaWebService(request, hostName, text);
                    }
                }
                catch (System.Exception ex)
                {
                    Trace.WriteLine(string.Format(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(585832), ex.ToString()));
                }
                if (flag)
                {
                    Trace.WriteLine(string.Format(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(585956)));
                    request.Result = new LicenseRequestResult(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(586060), true);
                }
                else
                {
                    // A blocked request gets a failure result without trying SMTP.
                    if (block)
                    {
                        request.Result = new LicenseRequestResult(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(586078), false);
                    }
                    else
                    {
                        // When the web service did not grant or failed, the mail is sent directly
                        // and WindowsSmtpClient's result becomes the request's result.
                        request.Result = WindowsSmtpClient.Send(mailMessage);
                    }
                }
            }
            catch (HidRunException ex2)
            {
                request.Result = new LicenseRequestResult(ex2.Message, false);
            }
            catch (System.Exception ex3)
            {
                // Other failures, such as from the DNS lookups or from building the mail, become a
                // failed result with the exception message formatted in.
                string message = string.Format(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(586126), ex3.Message);
                request.Result = new LicenseRequestResult(message, false);
            }
            finally
            {
                // Makes sure a non-null Result is always returned.
                if (request.Result == null)
                {
                    request.Result = new LicenseRequestResult(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(586198), false);
                }
                // Attached on every path, including failures, so the caller can reach the composed
                // mail.
                request.Result.MailMessage = mailMessage;
            }
            return request.Result;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static bool sendLicenseRequestViaWebService(LicenseRequest request, string hostName, string hardwareId)
        {
            Linear.Common.SharedTypes.LicenseRequestProxy.LicenseRequest licenseRequest = new Linear.Common.SharedTypes.LicenseRequestProxy.LicenseRequest();
            LicenseInfo licenseInfo = new LicenseInfo();
            licenseInfo.EmailAddress = request.FromEmail;
            licenseInfo.FirstName = request.FirstName;
            licenseInfo.LastName = request.LastName;
            licenseInfo.Company = request.Company;
            licenseInfo.DnsName = hostName;
            licenseInfo.HardwareId = hardwareId;
            LicenseResult license = licenseRequest.GetLicense(licenseInfo);
            if (license.Granted)
            {
                Console.WriteLine(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(586244));
            }
            return license.Granted;
        }
    }
}
