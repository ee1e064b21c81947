/*
 * Builds a crash-report email from a CrashReport and tries to deliver it. It first converts the
 * message into a serializable form and passes it to a license-request web proxy. If that does not
 * succeed, it falls back to WindowsSmtpClient. The body is made from the user's comment, then
 * either contact details from the license info or a non-disclosure line, then the host name, the
 * local IP addresses (only with consent) and the context info. The outcome is stored on
 * request.Result and returned, with the built MailMessage attached to it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Net.Mail;
using System.Text;
using System.Windows.Forms;
using Linear.Common.SharedTypes.LicenseRequestProxy;
using Linear.Common.SharedTypes;

namespace OBDEREN.PRINOMEX.UserInterface.Dialogs.Wizard
{
	public class CrashReportSender
	{
		/// <summary>
		/// Failures inside the try do not escape. Any exception, whether from building the message
		/// or from the SMTP fallback, becomes a failed result whose message includes the exception
		/// text.
		/// </summary>
		public static CrashReportSendResult SendRequest(CrashReport request)
		{
			MailMessage oMsg =  null;
			try
			{
                MailAddress from = null;
                // The sender address is the same in both branches. Only the display name changes:
                // it is the licensee's first and last name when the user allowed contact,
                // otherwise a fixed name.
                if (request.CanContactUser)
                    from = new MailAddress("crashreports@support.example", request.LicenseInfo.FirstName + " " + request.LicenseInfo.LastName);
                else
                    from = new MailAddress("crashreports@support.example", "no-reply");

                MailAddress to = new MailAddress("crashreports@support.example");
                oMsg = new MailMessage(from, to);

                // For example, a plug-in name of "Foo" gives the subject "Crash Report For Foo";
                // an empty name selects the generic subject.
                if (request.PlugInName.Length == 0) oMsg.Subject = "Example Vendor Product Support";
                else oMsg.Subject = string.Format("Crash Report For {0}", request.PlugInName);

                oMsg.Body = "<Text_segment1>";
                oMsg.Body += request.UserComment;

                // Dns.GetHostEntry with an empty string resolves the local host, so clientName is
                // this machine's host name, and both branches below report it.
                string clientName = Dns.GetHostEntry("").HostName;
                // use the contact information
                if (request.CanContactUser)
                {
                    // Commas in both email values are replaced with spaces so they cannot be
                    // mistaken for the separators between the key:value pairs. The LicenseNumber
                    // field carries the HardwareId.
                    oMsg.Body += string.Format("</Text_segment1><blank_line>username:{0}, ClientName:{1}, FirstName:{2}, LastName:{3}, CompanyName:{4}, EmailAddress:{5}, LicenseNumber:{6}</user_info_newlines><blank_line><ClientIp>", new object[] { request.ContactEmail.Replace(',', ' '), clientName, request.LicenseInfo.FirstName, request.LicenseInfo.LastName, request.LicenseInfo.Company, request.LicenseInfo.Email.Replace(',', ' '), request.LicenseInfo.HardwareId });
                    // get client IPs
                    IPAddress[] localIPs = Dns.GetHostEntry(Dns.GetHostName()).AddressList;
                    // Each local address is appended with no separator between addresses.
                    foreach (IPAddress ip in localIPs)
                    {
                        oMsg.Body += string.Format("{0}", ip);
                    }
                }
                else
                {
                    // no contact information
                    oMsg.Body += string.Format("</Text_segment1><blank_line>{0}User has elected not to disclose contact information.<blank_line>ClientName:{1}</user_info_newlines><blank_line><ClientIp>", "user:None", clientName);
                }
                oMsg.Body += "</ClientIp><blank_line><ContextInfo_segment1>";
                oMsg.Body += request.ContextInfo;

                // The success result is set before any send attempt. It is kept only if the web
                // service path succeeds; otherwise the SMTP result replaces it, and any exception
                // replaces it with a failure.
                request.Result = new CrashReportSendResult("Report Successfully Sent.  Thank you!<blank_line>Please fill out the support page with your report data.", true);

                bool sent = false;
                string errorReason = String.Empty;

                // This code was added as there are issues with our existing SMTP code to be able to successfully send email 
                // through stock McAfee Virus Scan 
                try
                {
                    // Exceptions from copying the message, such as reading attachments, reach this
                    // catch. In that case sent stays false and errorReason stays empty, so the
                    // fallback still runs.
                    sent = sendMailMessageViaWebService(oMsg, out errorReason);
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(String.Format("Trying WebService to send email CrashReport Failed. {0}", ex.ToString()));
                }

                if (!sent)
                {
                    // This shows a modal message box before the fallback, so the caller must run
                    // where blocking UI is acceptable.
                    System.Windows.Forms.MessageBox.Show("Uploading Crash information to the server failed. Possible reason: " +
                        errorReason + ". Continuing with alternate method of uploading Crash information.");
                }

                Trace.WriteLine(String.Format("Reporter: The Mail Dispatch via Web Service Successful. Result:{0}", sent ? "Pass" : "Fail"));

                if (!sent)
                {
                    // The SMTP client's LicenseRequestResult is converted into a
                    // CrashReportSendResult carrying its message and success flag.
                    LicenseRequestResult result = WindowsSmtpClient.Send(oMsg);
                    request.Result = new CrashReportSendResult(result.Message, result.Success);
                }
            }
            catch (Exception e)
            {
                string msg = String.Format("Could not send request to Example Sales.\n{0}", e.ToString());
                request.Result = new CrashReportSendResult(msg, false);
            }
            finally
            {
                // save result message object
                request.Result.MailMessage = oMsg;
            }

            // This is the same object stored on request.Result, so callers can read it from either
            // place.
            return request.Result;
        }

        /// <summary>
        /// Returns null rather than an empty string for an empty collection. For example, a@x named
        /// A plus b@y with no name gives "a@x:A,b@y:b@y".
        /// </summary>
        private static string mailAddressCollectionToString(MailAddressCollection mac)
        {
            List<string> macs = new List<string>();
            StringBuilder sTemp = new StringBuilder();

            if (mac.Count == 0)
            {
                return null;
            }
            foreach (MailAddress addr in mac)
            {
                macs.Add(mailAddressToString(addr));
            }

            return String.Join(",", macs.ToArray());
        }

        // We don't have a method to convert MailAddress to string we can parse,
        // And since certain names, like "@>,.: contain things that can parse, we cannot just serialize,
        // We need to write our own serialization here - we use ':' as a separator,
        // We assume no one has a name or email address that contains ':'
        private static string mailAddressToString(MailAddress addr)
        {
            string name = addr.DisplayName;
            // When the display name is empty, the address is repeated as the name, so the output
            // always has both parts.
            if (name == String.Empty) name = addr.Address;

            return String.Format("{0}:{1}", addr.Address, name);
        }

        /// <summary>
        /// Returns true only if SendMailMessage completes without throwing; otherwise it logs the
        /// exception and puts its message in errMessage. Exceptions raised while copying fields are
        /// not caught here.
        /// </summary>
        private static bool sendMailMessageViaWebService(MailMessage oMsg, out string errMessage)
        {
            errMessage = String.Empty;

            Linear.Common.SharedTypes.LicenseRequestProxy.LicenseRequest request = new Linear.Common.SharedTypes.LicenseRequestProxy.LicenseRequest();
            SerialMailMessage m = new SerialMailMessage();

            m.Bcc = mailAddressCollectionToString(oMsg.Bcc);
            m.Body = oMsg.Body;
            m.Cc = mailAddressCollectionToString(oMsg.CC);
            m.MailFrom = mailAddressToString(oMsg.From);
            m.MailTo = mailAddressCollectionToString(oMsg.To);
            // When no reply-to is set, which is the case for messages built by SendRequest, the
            // From address is used.
            if (oMsg.ReplyTo != null)
            {
                m.ReplyTo = mailAddressToString(oMsg.ReplyTo);
            }
            else
            {
                m.ReplyTo = mailAddressToString(oMsg.From);
            }
            m.Subject = oMsg.Subject;
            // Support html page for CrashReport
            m.IsBodyHTML = oMsg.IsBodyHtml;
            List<SerialMailAttachment> lattach = new List<SerialMailAttachment>();
            foreach (Attachment att in oMsg.Attachments)
            {
                SerialMailAttachment a = new SerialMailAttachment();
                // Each attachment's stream is read into a buffer sized to the stream's full
                // length, using a single Read call from its current position.
                byte[] b = new byte[att.ContentStream.Length];
                att.ContentStream.Read(b, 0, b.Length);

                a.Buffer = b;
                a.FileName = att.Name; // ok because it is just a name, not a path
                a.MediaType = att.ContentType.MediaType;
                lattach.Add(a);
            }
            m.Attachments = lattach.ToArray();

            bool ret = false;
            try
            {
                request.SendMailMessage(m);
                ret = true;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(String.Format("Failed Sending Mail: {0}", ex.ToString()));
                errMessage = ex.Message;
            }
            return ret;
        }
    }
}
