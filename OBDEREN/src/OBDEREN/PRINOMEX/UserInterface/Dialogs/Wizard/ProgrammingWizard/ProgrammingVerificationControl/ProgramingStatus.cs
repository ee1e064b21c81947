namespace OBDEREN.PRINOMEX.UserInterface.Dialogs.Wizard.ProgrammingWizard.ProgrammingVerificationControl
{
    /// <summary>
    /// Status handed to the caller's update delegate while a file is programmed or verified:
    /// progress while it runs, then success or failure with its message.
    /// </summary>
    public class ProgramingStatus
    {
        public enum eStatus
        {
            Progress,
            Success,
            Fail,
        }

        private readonly eStatus _status;
        private readonly string _message;
        private readonly int _percentDone;

        public ProgramingStatus(eStatus status, string message, int percentDone)
        {
            _status = status;
            _message = message;
            _percentDone = percentDone;
        }

        public eStatus Status { get { return _status; } }

        public string Message { get { return _message; } }

        public int PercentDone { get { return _percentDone; } }
    }
}
