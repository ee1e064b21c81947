/*
 * Dialog control for text entry. The name and initial value are set-only inputs, PropertyValue is
 * read-only output, and it also exposes a BottomRightControl.
 */
using System.Windows.Forms;

using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

using OBDEREN.PRINOMEX.UserInterface.Dialogs;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    public interface IInputCommand : IDialogControl
    {
        string PropertyName { set; }
        string PropertyValue { get; }
        string InitialValue { set; }
        Control BottomRightControl { get; }
    }
}
