/*
 * Holds the set and clear display texts for each bit of the flag enum in StatusMfrSpecificLtp8800.
 * They are const because BooleanDescriptions takes them as attribute arguments, and attribute
 * arguments must be compile-time constants.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Constant strings these are easier to maintain
    /// </summary>
    public class StatusMfrSpecificLtp8800Strings
    {
        /// <summary>
        /// The text shown when GPIO4_FAULT (bit 7) is set; the next line is shown when it is clear.
        /// </summary>
        public const string strGpio4FaultTrue = "0x1 (A GPIO4 fault has occurred)";
        public const string strGpio4FaultFalse = "0x0 (NO GPIO4 fault occurred)";

        public const string strGpio3FaultTrue = "0x1 (A GPIO3 fault has occurred)";
        public const string strGpio3FaultFalse = "0x0 (NO GPIO3 fault occurred)";

        public const string strGpio2FaultTrue = "0x1 (A GPIO2 fault has occurred)";
        public const string strGpio2FaultFalse = "0x0 (NO GPIO2 fault occurred)";

        public const string strGpio1FaultTrue = "0x1 (A GPIO1 fault has occurred)";
        public const string strGpio1FaultFalse = "0x0 (NO GPIO1 fault occurred)";

        /// <summary>
        /// Pair used for IIN_OC_FAST_FAULT (bit 3).
        /// </summary>
        public const string strFastInputOCTrue = "0x1 (A Fast input overcurrent fault has occurred)";
        public const string strFastInputOCFalse = "0x0 (NO fast input overcurrent fault occurred)";

        /// <summary>
        /// Pair used for IOUT_UC_FAST_FAULT (bit 2).
        /// </summary>
        public const string strFastOutputReverseCurrentTrue = "0x1 (A Fast output reverse current fault has occurred)";
        public const string strFastOutputReverseCurrentFalse = "0x0 (NO fast output reverse current fault occurred)";

        /// <summary>
        /// Pair used for IOUT_OC_FAST_FAULT (bit 1).
        /// </summary>
        public const string strFastOutputOCTrue = "0x1 (A Fast output overcurrent fault has occurred)";
        public const string strFastOutputOCFalse = "0x0 (NO fast output overcurrent fault occurred)";

        /// <summary>
        /// Pair used for VOUT_OV_FAST_FAULT (bit 0).
        /// </summary>
        public const string strFastOutputOVTrue = "0x1 (A Fast output overvoltage fault has occurred)";
        public const string strFastOutputOVFalse = "0x0 (NO fast output overvoltage fault occurred)";
    }
}
