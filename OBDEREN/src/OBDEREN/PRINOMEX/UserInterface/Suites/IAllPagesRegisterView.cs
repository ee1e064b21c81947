/*
 * A page register view that can also display a MetaPropertyBag, on top of the inherited page and
 * grid members.
 */
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.UserInterface.Prototypes.Controls;
using OBDEREN.PRINOMEX.UserInterface.ScreenWorkflow;

namespace OBDEREN.PRINOMEX.UserInterface.Suites
{
    public interface IAllPagesRegisterView : IDevicePageRegisterView
    {
        void DisplayPropertyMetaBag(MetaPropertyBag bag);
    }
}
