/*
 * Holds fixed description texts for one fault-pin propagation setting, each starting with the bit
 * value it describes: one text for 0x0 and three alternative texts for 0x1.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public class MfrFaultPropagateLt717xStrings
    {
        public const string assertVoutEnableWhileNotDecayed =
            "(0x1) Asserts the FAULT pin low when VOUT would be enabled but VOUT has not decayed below MFR_DISCHARGE_THRESHOLD (up to 6ms delay)";


        public const string assertFAULTAdc = "(0x1) Asserts the FAULT pin low on fault (up to 24ms delay)";
        public const string assertFAULT = "(0x1) Asserts the FAULT pin low on fault";
        public const string doNotAssertFAULT = "(0x0) Does Not Affect the FAULT pin";
    }
}
