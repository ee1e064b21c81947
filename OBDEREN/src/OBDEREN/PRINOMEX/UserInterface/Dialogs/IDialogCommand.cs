/*
 * Command that runs inside a dialog. It supplies its IDialogControl, size, OK and Cancel texts, a
 * Ready flag, whether OK is needed, a bottom right control, and Start.
 */
using System.Drawing;
using System.Windows.Forms;
using OBDEREN.PRINOMEX.UserInterface.Commands;


namespace OBDEREN.PRINOMEX.UserInterface.Dialogs
{
    public interface IDialogCommand : ICommand
    {
        IDialogControl Control { get; }
        bool Ready { get; }
        bool NeedsOk { get; } 
        string OkText { get; } 
        string CancelText { get; } 
        Size ControlSize { get; }
        Control BottomRightControl { get; }
        void Start();

    }
}
