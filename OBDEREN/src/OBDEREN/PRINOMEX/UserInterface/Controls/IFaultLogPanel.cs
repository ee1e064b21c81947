/*
 * Dialog control for fault logs. It accepts the selected IChip, exposes a BottomRightControl, and
 * its ReadFaultLog takes a byte array and returns another.
 */
using System.Windows.Forms;

using System.ComponentModel.Design;


using OBDEREN.PRINOMEX.UserInterface.Dialogs;


using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    public interface IFaultLogPanel  : IDialogControl
    {
        Control BottomRightControl { get; }
        void SetSelectedChip(IChip chip);

        byte[] ReadFaultLog(byte[] data);
    }
}
