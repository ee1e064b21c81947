/*
 * A callback notified, with no arguments, when a crash report's status changes.
 */
namespace OBDEREN.PRINOMEX.UserInterface.Dialogs.Wizard
{
    public interface ICrashReportStatus
    {
        void StatusChanged();
    }
}
