/*
 * Decodes a 16-bit system status word whose low byte holds fault, warning and alert bits. Create
 * builds the object: the constructor first fills the fault and warning masks through EnumHelper,
 * and then the raw word is stored. The per-bit properties and AnyFaults/AnyWarns all read that
 * stored word. The RegModel class links a display converter to the same flags enum.
 */
using System;
using System.ComponentModel;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// The converter is generic over this file's flags enum, so it works from these named bits and
    /// their attributes.
    /// </summary>
    [TypeConverter(typeof(RegModelEnumFlagsConverter<LT4201MfrSystemStatus.eStatusFlags>))]
    public class LT4201MfrSystemStatusRegModel : EnumFlagsRegModelBase
    {
        public LT4201MfrSystemStatusRegModel(FieldValuePair fvp) : base(fvp) { }
    }
    public class LT4201MfrSystemStatus
    {
        
        private LT4201MfrSystemStatus() => setFaultWarnBits();

        public static LT4201MfrSystemStatus Create(UInt16 b)
        {
            // Only bits 7 to 0 are named, and the upper byte is kept without a property; e.g.
            // 0x0128 makes FET_BAD_FAULT (0x20) and OT2_FAULT (0x08) true, while bit 8 has no
            // property.
            return new LT4201MfrSystemStatus() { mDataValue = (eStatusFlags)b };
        }


        [Flags]
        public enum eStatusFlags
        {
            [BooleanColorsBadWhenHi]
            [BooleanDescriptions("1b: Fast OC Comparator looking at IMON Tripped. Trip threshold set via RIMON", "0b: Fast OC Comparator looking at IMON Not Tripped")]
            FAST_OC_FAULT = 1 << 7,

            [BooleanDescriptions("1b: Detected {VIN-VOUT} <3V during debounce period", "0b: {VIN-VOUT} ok")]
            [BooleanColorsBadWhenHi]
            FET_SHORT_FAULT = 1 << 6,

            [BooleanDescriptions(
                "1b: {VIN-VOUT}>0.15V or gate-leak problem after PWRGD asserted",
                "0b: {VIN-VOUT} ok, no gate leak")]
            [BooleanColorsBadWhenHi]
            FET_BAD_FAULT = 1 << 5,

            /// <summary>
            /// Bits 7, 6, 5 and 3 are marked BadWhenHi and bits 4, 2, 1 and 0 are marked
            /// WarnWhenHi.
            /// </summary>
            [BooleanColorsWarnWhenHi]
            [BooleanDescriptions(
                "1b: ECB Tripped, Minimal internal delay. ECB level set via RGAIN, PMBus",
                "0b: ECB Not Tripped")]
            ECB_TRIP_WARN = 1 << 4,
            [BooleanColorsBadWhenHi]
            [BooleanDescriptions("1b: Internal temperature read above MFR_OT2_FAULT_LIMIT", "0b: Read ok")]
            OT2_FAULT = 1 << 3,
            [BooleanColorsWarnWhenHi]
            [BooleanDescriptions("1b: Internal temperature read above MFR_OT2_WARN_LIMIT", "0b: Read ok")]
            OT2_WARN = 1 << 2,
            /// <summary>
            /// Whatever clears this bit in the device, this object keeps the value it was created
            /// with; seeing the change needs a new Create with a fresh read.
            /// </summary>
            [BooleanColorsWarnWhenHi]
            [BooleanDescriptions(
                "1b: SMBAlert Generated. SMBus ARA Protocol clears this bit", 
                "0b: No SMBAlert Generated")]
            SMBALERT_STATUS = 1 << 1,
            [BooleanDescriptions("1b: AUXAlert1/2 Generated. Does not respond to ARA", "0b: No AUXAlert1/2 Generated")]
            [BooleanColorsWarnWhenHi]
            AUXALERT_STATUS = 1 << 0,

            None = 0,
        }

        public bool AnyFaults
        {
            get
            {
                // True when a fault-when-one bit is set or when a fault-when-zero bit is missing
                // from the word.
                return ((int)mDataValue & _faultWhenOneBits) != 0
                    || ((int)mDataValue & _faultWhenZeroBits) != _faultWhenZeroBits;
            }
        }
        
        public bool AnyWarns
        {
            get
            {
                // Same rule as AnyFaults, using the warning masks.
                return ((int)mDataValue & _warnWhenOneBits) != 0
                    || ((int)mDataValue & _warnWhenZeroBits) != _warnWhenZeroBits;
            }
        }

        private bool mBitsSet(eStatusFlags mask)
        {
            // True only when every bit of mask is present in the stored word.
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
            // All four masks come from None, so the result depends on what EnumHelper returns for
            // None.
            var _mask = eStatusFlags.None;

            _faultWhenOneBits = EnumHelper.GetFaultWhenOneBits(_mask) ;
            _faultWhenZeroBits = EnumHelper.GetFaultWhenZeroBits(_mask) ;
            _warnWhenOneBits = EnumHelper.GetWarnWhenOneBits(_mask) ;
            _warnWhenZeroBits = EnumHelper.GetWarnWhenZeroBits(_mask) ;
        }

        #endregion

        #region Properties
        /// <summary>
        /// Tests bit 7 (0x80), the highest named bit of this word.
        /// </summary>
        public bool FAST_OC_FAULT { get { return mBitsSet(eStatusFlags.FAST_OC_FAULT); } }

        public bool FET_SHORT_FAULT { get { return mBitsSet(eStatusFlags.FET_SHORT_FAULT); } }

        public bool FET_BAD_FAULT { get { return mBitsSet(eStatusFlags.FET_BAD_FAULT); } }

        public bool ECB_TRIP_WARN { get { return mBitsSet(eStatusFlags.ECB_TRIP_WARN); } }

        public bool OT2_FAULT { get { return mBitsSet(eStatusFlags.OT2_FAULT); } }

        public bool OT2_WARN { get { return mBitsSet(eStatusFlags.OT2_WARN); } }

        public bool SMBALERT_STATUS { get { return mBitsSet(eStatusFlags.SMBALERT_STATUS); } }

        public bool AUXALERT_STATUS { get { return mBitsSet(eStatusFlags.AUXALERT_STATUS); } }
        #endregion

    }
}
