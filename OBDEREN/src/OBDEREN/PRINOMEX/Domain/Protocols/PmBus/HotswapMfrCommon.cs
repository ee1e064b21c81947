/*
 * Turns a raw 16-bit status word into named boolean bits plus overall fault and warning checks.
 * Instances come only from Create: the private constructor first fills four bit masks through
 * EnumHelper, and then the object initializer stores the raw word. Every bit property and
 * AnyFaults/AnyWarns read that one stored value, which nothing changes after Create.
 */
using System;
using System.ComponentModel;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [TypeConverter(typeof(RegModelEnumFlagsConverter<HotswapMfrCommon.eStatusFlags>))]
    public class HotswapMfrCommonRegModel : EnumFlagsRegModelBase
    {
        public HotswapMfrCommonRegModel(FieldValuePair fvp) : base(fvp) { }
    }
    public class HotswapMfrCommon
    {
        
        private HotswapMfrCommon() => setFaultWarnBits();

        public static HotswapMfrCommon Create(UInt16 b)
        {
            // The UInt16 is cast straight to the enum, so bits with no named member are kept; e.g.
            // 0x0088 gives CHIP_NOT_DRIVING_ALERT and EE_PRES true and CHIP_NOT_BUSY false.
            return new HotswapMfrCommon() { mDataValue = (eStatusFlags)b };
        }


        [Flags]
        public enum eStatusFlags
        {
            [BooleanColorsBadWhenLo]
            [BooleanDescriptions("1b: This chip is NOT driving ALERTB", "0b: This chip IS driving ALERTB or does not support this bit")]
            CHIP_NOT_DRIVING_ALERT = 1 << 7,

            [BooleanDescriptions("1b: This chip is NOT busy", "0b: This chip IS busy")]
            [BooleanColorsBadWhenLo]
            CHIP_NOT_BUSY = 1 << 6,

            [BooleanColorsInertBit]
            [BooleanDescriptions("1b: EEPROM is detected or bit not supported", "0b: No EEPROM detected")]
            EE_PRES = 1 << 3,
            
            None = 0,
        }

        public bool AnyFaults
        {
            get
            {
                // True if any fault-when-one bit is set or any fault-when-zero bit is clear. For
                // example, with a fault-when-zero mask of 0xC0 and a value of 0x80, 0x80 & 0xC0 is
                // 0x80, which is not 0xC0, so the result is true.
                return ((int)mDataValue & _faultWhenOneBits) != 0
                    || ((int)mDataValue & _faultWhenZeroBits) != _faultWhenZeroBits;
            }
        }
        
        public bool AnyWarns
        {
            get
            {
                return ((int)mDataValue & _warnWhenOneBits) != 0
                    || ((int)mDataValue & _warnWhenZeroBits) != _warnWhenZeroBits;
            }
        }

        private bool mBitsSet(eStatusFlags mask)
        {
            // Every bit in mask must be set; for a single-flag mask this is a plain bit test.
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
            // The masks come from eStatusFlags.None rather than from any named flag.
            var _mask = eStatusFlags.None;

            _faultWhenOneBits = EnumHelper.GetFaultWhenOneBits(_mask) ;
            _faultWhenZeroBits = EnumHelper.GetFaultWhenZeroBits(_mask) ;
            _warnWhenOneBits = EnumHelper.GetWarnWhenOneBits(_mask) ;
            _warnWhenZeroBits = EnumHelper.GetWarnWhenZeroBits(_mask) ;
        }

        #endregion

        #region Properties
        public bool CHIP_NOT_DRIVING_ALERT { get { return mBitsSet(eStatusFlags.CHIP_NOT_DRIVING_ALERT); } }

        public bool CHIP_NOT_BUSY { get { return mBitsSet(eStatusFlags.CHIP_NOT_BUSY); } }

        public bool EE_PRES { get { return mBitsSet(eStatusFlags.EE_PRES); } }
        #endregion

    }
}
