/*
 * Decodes a 16-bit live pad status word into one boolean per bit. All sixteen bits, 15 down to 0,
 * have a named flag, so every bit of the input word shows up as a property. Create is the only
 * entry point: the private constructor fills the fault and warning masks from EnumHelper, and then
 * the initializer stores the word. AnyFaults and AnyWarns combine that word with the masks, while
 * the per-bit properties test one flag each. An instance is a snapshot and is never updated after
 * Create.
 */
using System;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public class LT4201MfrPadsLiveStatus
    {
        private LT4201MfrPadsLiveStatus() => setFaultWarnBits();

        public static LT4201MfrPadsLiveStatus Create(UInt16 b)
        {
            // The cast keeps every input bit; e.g. 0x8401 sets ENABLE_OR_ENB_STATUS (0x8000),
            // FETON_STATUS (0x0400) and GPIO1_GATE_DRIVE_STATUS (0x0001).
            return new LT4201MfrPadsLiveStatus() { mDataValue = (eStatusFlags)b };
        }

        [Flags]
        public enum eStatusFlags
        {
            /// <summary>
            /// The attributes carry the PropertyStuff prefix because that namespace is not imported
            /// in this file. The first string describes the bit at 1 and the second describes it at
            /// 0.
            /// </summary>
            [PropertyStuff.BooleanDescriptions("1b: ENABLE/ENB pin is inactive", "0b: ENABLE/ENB pin is at active level")]
            ENABLE_OR_ENB_STATUS = 1 << 15,
            [PropertyStuff.BooleanDescriptions("1b: ECB Trips", "0b: ECB Not Tripped")]
            ECB_STATUS = 1 << 14,
            [PropertyStuff.BooleanDescriptions("1b: CBTMR>0.1V", "0b: CBTMR<0.1V")]
            CBTMR_STATUS = 1 << 13,
            [PropertyStuff.BooleanDescriptions("1b: UV<1V", "0b: UV>1V")]
            UV_STATUS = 1 << 12,
            [PropertyStuff.BooleanDescriptions(
                "1b: TSNS (GPIO3 configured as TSNS)<0.3V or >1.4V indicating sensor's fault (short or open)",
                "0b: TSNS within valid window or GPIO3 not configured as TSNS")]
            TSNS_STATUS = 1 << 11,
            [PropertyStuff.BooleanDescriptions("1b: FET Commanded Off", "0b: FET Commanded On")]
            FETON_STATUS = 1 << 10,
            [PropertyStuff.BooleanDescriptions("1b: OV>1V", "0b: OV<1V")]
            OV_STATUS = 1 << 9,
            /// <summary>
            /// Bit 8 is the lowest bit of the upper byte; bits 15 to 8 report pin and comparator
            /// levels.
            /// </summary>
            [PropertyStuff.BooleanDescriptions("1b: GPIO4 High(>1.4V) (or COMM pulled down)", "0b: GPIO4 Low (or COMM not pulled down)")]
            GPIO4_or_COMM_STATUS = 1 << 8,
            [PropertyStuff.BooleanDescriptions("1b: GPIO3 High (>1.4V)", "0b: GPIO3 Low")]
            GPIO3_STATUS = 1 << 7,
            [PropertyStuff.BooleanDescriptions("1b: GPIO2 High (>1.4V)", "0b: GPIO2 Low")]
            GPIO2_STATUS = 1 << 6,
            [PropertyStuff.BooleanDescriptions("1b: GPIO1 High (>1.4V)", "0b: GPIO1 Low")]
            GPIO1_STATUS = 1 << 5,
            /// <summary>
            /// Bits 4 down to 0 share the same description pair, so only the member name tells
            /// which open-drain output each bit reports.
            /// </summary>
            [PropertyStuff.BooleanDescriptions("1b: Open Drain Commanded On", "0b: Open Drain Commanded Off")]
            PWRGD_GATE_DRIVE_STATUS = 1 << 4,
            [PropertyStuff.BooleanDescriptions("1b: Open Drain Commanded On", "0b: Open Drain Commanded Off")]
            FAULT_GATE_DRIVE_STATUS = 1 << 3,
            [PropertyStuff.BooleanDescriptions("1b: Open Drain Commanded On", "0b: Open Drain Commanded Off")]
            GPIO3_GATE_DRIVE_STATUS = 1 << 2,
            [PropertyStuff.BooleanDescriptions("1b: Open Drain Commanded On", "0b: Open Drain Commanded Off")]
            GPIO2_GATE_DRIVE_STATUS = 1 << 1,
            [PropertyStuff.BooleanDescriptions("1b: Open Drain Commanded On", "0b: Open Drain Commanded Off")]
            GPIO1_GATE_DRIVE_STATUS = 1 << 0,
            /// <summary>
            /// Used by setFaultWarnBits as the source of all four masks; passed to mBitsSet it
            /// would always give true.
            /// </summary>
            None = 0,
        }

        public bool AnyFaults
        {
            get
            {
                // A set bit under a fault-when-one mask, or a cleared bit under a fault-when-zero
                // mask, makes this true; empty masks add nothing to the result.
                return ((int)mDataValue & _faultWhenOneBits) != 0
                    || ((int)mDataValue & _faultWhenZeroBits) != _faultWhenZeroBits;
            }
        }

        public bool AnyWarns
        {
            get
            {
                // Same rule as AnyFaults, but with the warning masks; e.g. a warn-when-one mask of
                // 0x0200 and a value of 0x0201 give 0x0200 != 0, so the result is true.
                return ((int)mDataValue & _warnWhenOneBits) != 0
                    || ((int)mDataValue & _warnWhenZeroBits) != _warnWhenZeroBits;
            }
        }

        private bool mBitsSet(eStatusFlags mask)
        {
            // Requires all bits of mask to be set, which for the single-bit flags used below is a
            // simple bit test.
            return (mDataValue & mask) == mask;
        }

        #region private data
        private eStatusFlags mDataValue;

        private UInt16 _faultWhenOneBits;
        private UInt16 _faultWhenZeroBits;
        private UInt16 _warnWhenOneBits;
        private UInt16 _warnWhenZeroBits;

        private void setFaultWarnBits()
        {
            // The masks depend only on this fixed value, not on the stored word, which is why the
            // constructor can fill them before Create sets mDataValue.
            var _mask = eStatusFlags.None;

            _faultWhenOneBits = EnumHelper.GetFaultWhenOneBits(_mask) ;
            _faultWhenZeroBits = EnumHelper.GetFaultWhenZeroBits(_mask) ;
            _warnWhenOneBits = EnumHelper.GetWarnWhenOneBits(_mask) ;
            _warnWhenZeroBits = EnumHelper.GetWarnWhenZeroBits(_mask) ;
        }
        #endregion


        #region Properties

        /// <summary>
        /// Each property tests one bit of the stored word; e.g. a raw value of 0x1000 makes only
        /// UV_STATUS true.
        /// </summary>
        public bool ENABLE_OR_ENB_STATUS { get { return mBitsSet(eStatusFlags.ENABLE_OR_ENB_STATUS); } }


        public bool ECB_STATUS { get { return mBitsSet(eStatusFlags.ECB_STATUS); } }


        public bool CBTMR_STATUS { get { return mBitsSet(eStatusFlags.CBTMR_STATUS); } }


        public bool UV_STATUS { get { return mBitsSet(eStatusFlags.UV_STATUS); } }


        public bool TSNS_STATUS { get { return mBitsSet(eStatusFlags.TSNS_STATUS); } }


        public bool FETON_STATUS { get { return mBitsSet(eStatusFlags.FETON_STATUS); } }


        public bool OV_STATUS { get { return mBitsSet(eStatusFlags.OV_STATUS); } }


        public bool GPIO4_or_COMM_STATUS { get { return mBitsSet(eStatusFlags.GPIO4_or_COMM_STATUS); } }


        public bool GPIO3_STATUS { get { return mBitsSet(eStatusFlags.GPIO3_STATUS); } }


        public bool GPIO2_STATUS { get { return mBitsSet(eStatusFlags.GPIO2_STATUS); } }


        public bool GPIO1_STATUS { get { return mBitsSet(eStatusFlags.GPIO1_STATUS); } }


        public bool PWRGD_GATE_DRIVE_STATUS { get { return mBitsSet(eStatusFlags.PWRGD_GATE_DRIVE_STATUS); } }


        public bool FAULT_GATE_DRIVE_STATUS { get { return mBitsSet(eStatusFlags.FAULT_GATE_DRIVE_STATUS); } }


        public bool GPIO3_GATE_DRIVE_STATUS { get { return mBitsSet(eStatusFlags.GPIO3_GATE_DRIVE_STATUS); } }


        public bool GPIO2_GATE_DRIVE_STATUS { get { return mBitsSet(eStatusFlags.GPIO2_GATE_DRIVE_STATUS); } }


        /// <summary>
        /// Bit 0 (0x0001) is the lowest bit of the word.
        /// </summary>
        public bool GPIO1_GATE_DRIVE_STATUS { get { return mBitsSet(eStatusFlags.GPIO1_GATE_DRIVE_STATUS); } }


        #endregion
    }
}
