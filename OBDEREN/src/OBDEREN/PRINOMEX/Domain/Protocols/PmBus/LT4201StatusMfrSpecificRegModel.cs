/*
 * Decodes the LT4201 manufacturer-specific status byte. LT4201StatusMfrSpecificRegModel shows it
 * in the property grid as eStatusFlags through the flags converter. LT4201StatusMfrSpecific wraps
 * a raw value and exposes one read-only bool per flag. It also combines the value with fault and
 * warning masks from EnumHelper into AnyFaults and AnyWarns. Instances come only from Create,
 * since the constructor is private.
 */
using System;
using System.ComponentModel;
using VisualHint.SmartPropertyGrid;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [TypeConverter(typeof(RegModelEnumFlagsConverter<LT4201StatusMfrSpecific.eStatusFlags>))]
    public class LT4201StatusMfrSpecificRegModel : EnumFlagsRegModelBase
    {
        public LT4201StatusMfrSpecificRegModel(FieldValuePair fvp) : base(fvp) {}
    }

    public class LT4201StatusMfrSpecific
    {
        [Flags]
        public enum eStatusFlags
        {
            [BooleanDescriptions("1b: TSD triggered after PWRGD asserted", "0b: No TSD")]
            RUNNING_TSD_FAULT = 128,
            [BooleanDescriptions("1b: COMM Low causing FET to be off", "0b: COMM High")]
            COMM_FAULT = 64,
            [BooleanDescriptions("1b: Fail (FAULT# pulls low to indicate output is overloaded during inrush)", "0b: Pass")]
            STARTUP_VOUT_OVERLOAD_FAULT = 32,
            [BooleanDescriptions("1b: PWRGD not asserted within the 4sec inrush period. FAULT# latches low", "0b: PWRGD asserted")]
            INRUSH_TIMEOUT_FAULT = 16,
            [BooleanDescriptions("1b: Part thermal cycles during 4sec inrush, PWRGD did not assert at the end. FAULT# latches low", "0b: PWRGD asserted")]
            INRUSH_TSD_FAULT = 8,
            [BooleanDescriptions("1b: (VIN-VOUT)>0.15V or gate-leak problem for more than 20ms after PWRGD asserted or during power-up check when gate fully enhanced. FAULT# pulls low", "0b: (VIN-VOUT) ok")]
            FET_BAD_FAULT = 4,
            [BooleanDescriptions("1b: VOUT drop<8V after PWRGD asserted. FAULT# latches low", "0b: VOUT ok")]
            RUN_VOUT_SHORT_FAULT = 2,
            [BooleanDescriptions("1b: One or more status bits active in MFR_SYSTEM_STATUS", "0b: No active status bits in MFR_SYSTEM_STATUS")]
            SYSTEM = 1,
            None = 0
        }

        eStatusFlags mDataValue;
        ushort _faultWhenOneBits;
        ushort _faultWhenZeroBits;
        ushort _warnWhenOneBits;
        ushort _warnWhenZeroBits;

        /// <summary>
        /// Fills the four masks first; Create's object initializer runs after this constructor, so
        /// the masks are ready when mDataValue is assigned.
        /// </summary>
        LT4201StatusMfrSpecific() { setFaultWarnBits(); }

        public static LT4201StatusMfrSpecific Create(ushort b)
        {
            // The ushort is cast without masking, so bits above 7 stay in mDataValue even though
            // no flag names them.
            return new LT4201StatusMfrSpecific { mDataValue = (eStatusFlags)b };
        }

        void setFaultWarnBits()
        {
            const eStatusFlags f = eStatusFlags.None;
            _faultWhenOneBits = EnumHelper.GetFaultWhenOneBits(f);
            _faultWhenZeroBits = EnumHelper.GetFaultWhenZeroBits(f);
            _warnWhenOneBits = EnumHelper.GetWarnWhenOneBits(f);
            _warnWhenZeroBits = EnumHelper.GetWarnWhenZeroBits(f);
        }

        public bool AnyFaults
        {
            // A fault is any fault-when-one bit that is set or any fault-when-zero bit that is
            // clear. For example, with a zero-mask of 0x06 and a value of 0x02, 0x02 != 0x06
            // reports a fault. If both masks are zero, the result is always false.
            get { return (((int)mDataValue & _faultWhenOneBits) != 0 || ((int)mDataValue & _faultWhenZeroBits) != _faultWhenZeroBits); }
        }
        public bool AnyWarns
        {
            // Same test as AnyFaults, applied to the warning masks.
            get { return (((int)mDataValue & _warnWhenOneBits) != 0 || ((int)mDataValue & _warnWhenZeroBits) != _warnWhenZeroBits); }
        }

        /// <summary>
        /// True only when every bit in mask is set; for the single-bit flags below this is a plain
        /// bit test.
        /// </summary>
        bool mBitsSet(eStatusFlags mask) { return (mDataValue & mask) == mask; }

        public bool RUNNING_TSD_FAULT { get { return mBitsSet(eStatusFlags.RUNNING_TSD_FAULT); } }

        public bool COMM_FAULT { get { return mBitsSet(eStatusFlags.COMM_FAULT); } }

        public bool STARTUP_VOUT_OVERLOAD_FAULT { get { return mBitsSet(eStatusFlags.STARTUP_VOUT_OVERLOAD_FAULT); } }

        public bool INRUSH_TIMEOUT_FAULT { get { return mBitsSet(eStatusFlags.INRUSH_TIMEOUT_FAULT); } }

        public bool INRUSH_TSD_FAULT { get { return mBitsSet(eStatusFlags.INRUSH_TSD_FAULT); } }

        public bool FET_BAD_FAULT { get { return mBitsSet(eStatusFlags.FET_BAD_FAULT); } }

        public bool RUN_VOUT_SHORT_FAULT { get { return mBitsSet(eStatusFlags.RUN_VOUT_SHORT_FAULT); } }

        public bool SYSTEM { get { return mBitsSet(eStatusFlags.SYSTEM); } }
    }
}
