using System;
using System.Text;
using System.Windows.Forms;
using Linear.Common.Utilities;

namespace OBDEREN.PRINOMEX.UserInterface.Dialogs.Wizard
{
    /// <summary>
    /// A report of one unhandled exception: the crash pages fill in the user's comment and contact
    /// choice, then Send hands it to CrashReportSender.
    /// </summary>
    public class CrashReport
    {
        public enum eStatus
        {
            NotBuilt,
            Building,
            Ready,
            Sending,
            Sent,
            Error
        }

        private readonly Exception _exception;
        private readonly string _plugInName;
        private eStatus _status = eStatus.NotBuilt;
        private string _statusText = string.Empty;
        private string _contextInfo = string.Empty;

        public CrashReport(Exception exception, string plugInName)
        {
            _exception = exception;
            _plugInName = plugInName ?? string.Empty;
            UserComment = string.Empty;
            ContactEmail = string.Empty;
        }

        public LicenseInfo LicenseInfo { get { return LicenseInfo.Instance; } }

        public string PlugInName { get { return _plugInName; } }

        public string ExceptionMessage { get { return _exception == null ? string.Empty : _exception.Message; } }

        public string UserComment { get; set; }

        public bool CanContactUser { get; set; }

        public string ContactEmail { get; set; }

        /// <summary>
        /// The exception, program and machine details written by Build.
        /// </summary>
        public string ContextInfo { get { return _contextInfo; } }

        public eStatus Status { get { return _status; } }

        public string StatusText { get { return _statusText; } }

        public CrashReportSendResult Result { get; set; }

        public void Build(ICrashReportStatus status)
        {
            setStatus(eStatus.Building, "Building crash report...", status);
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(string.Format("Program: {0} {1}", Application.ProductName, Application.ProductVersion));
            sb.AppendLine(string.Format("Plug-in: {0}", _plugInName));
            sb.AppendLine(string.Format("OS: {0}, CLR {1}", Environment.OSVersion, Environment.Version));
            sb.AppendLine(string.Format("Time: {0:u}", DateTime.UtcNow));
            sb.AppendLine();
            sb.AppendLine(_exception == null ? "(no exception)" : _exception.ToString());
            _contextInfo = sb.ToString();
            setStatus(eStatus.Ready, "The crash report is ready to send.", status);
        }

        /// <summary>
        /// Called when building the report itself failed.
        /// </summary>
        public void ReportingException(Exception e)
        {
            _status = eStatus.Error;
            _statusText = string.Format("The crash report could not be built: {0}", e.Message);
        }

        public void Send(ICrashReportStatus status)
        {
            setStatus(eStatus.Sending, "Sending crash report...", status);
            CrashReportSendResult result = CrashReportSender.SendRequest(this);
            if (result.Success)
            {
                setStatus(eStatus.Sent, result.Message, status);
            }
            else
            {
                setStatus(eStatus.Error, result.Message, status);
            }
        }

        public void View()
        {
            MessageBox.Show(FullReport, "Crash Report");
        }

        /// <summary>
        /// When sending failed the user mails the report by hand, so the mail built for it gets
        /// the whole report as its body.
        /// </summary>
        public void CopyFullReportToMessageBody()
        {
            if (Result != null && Result.MailMessage != null)
            {
                Result.MailMessage.Body = FullReport;
            }
        }

        private string FullReport
        {
            get
            {
                return string.Format("User comment:\r\n{0}\r\n\r\nContact: {1}\r\n\r\n{2}", UserComment, CanContactUser ? ContactEmail : "(not disclosed)", _contextInfo);
            }
        }

        private void setStatus(eStatus s, string text, ICrashReportStatus status)
        {
            _status = s;
            _statusText = text;
            if (status != null)
            {
                status.StatusChanged();
            }
        }
    }
}
