/*
 * Whole-byte output control: 0 enables, 0xFF disables, and 0 is the default.
 */
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus  {
    public enum eLt7182SDisableOutput {
        [SortedProperty(1)]
        EnableOutput = 0,
        DisableOutput = 0xFF,
    }
} //Namespace
