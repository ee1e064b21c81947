/*
 * Shows a dialog for a screen passed as an untyped object.
 */
namespace OBDEREN.PRINOMEX.UserInterface.Dialogs
{
    public interface IDialogLauncher
    {
        void ShowDialog(object screen);
    }
}
