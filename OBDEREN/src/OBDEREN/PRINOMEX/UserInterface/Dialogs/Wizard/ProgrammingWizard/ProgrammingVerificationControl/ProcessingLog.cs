using System.Text;

namespace OBDEREN.PRINOMEX.UserInterface.Dialogs.Wizard.ProgrammingWizard.ProgrammingVerificationControl
{
    /// <summary>
    /// Log of one programming or verification run: plain text for the console modes, RTF text for
    /// the I2C tool's log window, and the pass/fail status of the run.
    /// </summary>
    public class ProcessingLog
    {
        private readonly StringBuilder _text = new StringBuilder();
        private readonly StringBuilder _rtfText = new StringBuilder();
        private eLogStatus _logStatus = eLogStatus.Undetermined;

        public eLogStatus LogStatus
        {
            get { return _logStatus; }
            set { _logStatus = value; }
        }

        public string LogText
        {
            get { return _text.ToString(); }
        }

        public string LogRtfText
        {
            get { return _rtfText.ToString(); }
        }

        public void AppendLine(string line)
        {
            _text.AppendLine(line);
            _rtfText.Append(escapeRtf(line)).Append(@"\n");
        }

        /// <summary>
        /// Logs the failure in bold and marks the run failed.
        /// </summary>
        public void AppendError(string line)
        {
            _text.AppendLine("ERROR: " + line);
            _rtfText.Append(@"\b1 ").Append(escapeRtf(line)).Append(@"\b0\n");
            _logStatus = eLogStatus.Fail;
        }

        private static string escapeRtf(string s)
        {
            return (s ?? string.Empty).Replace(@"\", @"\\").Replace("{", @"\{").Replace("}", @"\}");
        }
    }
}
