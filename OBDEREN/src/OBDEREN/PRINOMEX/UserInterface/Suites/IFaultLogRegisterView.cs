/*
 * A register view that displays fault logs. The call takes no page or chip argument.
 */
using System.Windows.Forms;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.UserInterface.Prototypes.Controls;

namespace OBDEREN.PRINOMEX.UserInterface.Suites
{
    public interface IFaultLogRegisterView : IRegisterView
    {
        void DisplayFaultLogs();
    }
}
