/*
 * Whole-byte NVM write-protect codes, 0 to disable and 0xFF to enable, listed in that order.
 */
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus  {
    public enum eLt717xNvmWriteProtect {
        [SortedProperty(1)]
        NvmDisableWriteProtect = 0,
        [SortedProperty(2)]
        NvmEnableWriteProtect = 0xFF,
    }
} //Namespace
