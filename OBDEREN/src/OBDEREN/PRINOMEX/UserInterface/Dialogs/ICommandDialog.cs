/*
 * Contract for a dialog that starts for a given command at a screen point.
 */
namespace OBDEREN.PRINOMEX.UserInterface.Dialogs
{
    using System.Drawing;

    public interface ICommandDialog
    {
        void StartDialog(IDialogCommand command, Point location);
    }
}
