/*
 * Whole-byte EE write protection: 0 clears it, 0xFF sets it, and 0 is the default.
 */
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus  {
    public enum eLt7182SEEWriteProtect {
        [SortedProperty(1)]
        EEDisableWriteProtect = 0,
        EEEnableWriteProtect = 0xFF,
    }
} //Namespace
