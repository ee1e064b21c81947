/*
 * A register view that displays the registers of a whole chip rather than a single page.
 */
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.UserInterface.Graphics;
using OBDEREN.PRINOMEX.UserInterface.ScreenWorkflow;

namespace OBDEREN.PRINOMEX.UserInterface.Suites
{
    public interface IDeviceChipRegisterView : IRegisterView
    {
        void DisplayChipRegisters(IChip chip);
    }
}
