/*
 * Dialog control for the DCR autocal panel, exposing a BottomRightControl to its host.
 */
using System.Windows.Forms;

using OBDEREN.PRINOMEX.UserInterface.Dialogs;

using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    public interface IDCRAutocal : IDialogControl
    {
        Control BottomRightControl { get; }
    }
}
