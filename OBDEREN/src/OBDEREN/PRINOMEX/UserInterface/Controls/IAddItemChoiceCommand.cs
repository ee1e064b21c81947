/*
 * Dialog control that additionally exposes a BottomRightControl for its hosting dialog.
 */
using System.Windows.Forms;
using OBDEREN.PRINOMEX.UserInterface.Dialogs;


namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    public interface IAddItemChoiceCommand : IDialogControl
    {
        Control BottomRightControl { get; }
    }
}
