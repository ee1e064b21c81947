/*
 * Base dialog content: settable text, InitDisplay, and change and done events.
 */
using Linear.Common;

namespace OBDEREN.PRINOMEX.UserInterface.Dialogs
{
    public interface IDialogControl
    {
        string Text { get; set; }
        void InitDisplay();
        event VoidHandler OnChange;
        event VoidHandler OnDone;
    }
}
