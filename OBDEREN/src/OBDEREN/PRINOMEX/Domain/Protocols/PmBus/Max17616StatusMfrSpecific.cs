/*
 * Turns a manufacturer status word into per-fault flags and into AnyFaults and AnyWarns summaries.
 * Create is the only entry point: the private constructor fills four masks from EnumHelper, and
 * then the object initializer stores the raw word. Every property only reads that word, which the
 * class never changes after Create.
 */
using System;
using OBDEREN.PRINOMEX.PropertyStuff;
using System.Runtime.CompilerServices;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public class Max17616StatusMfrSpecific
    {
        #region Private stuff
        /// <summary>
        /// Keeps the whole UInt16. Bits 0, 1, 5 and 8 to 15 have no member, so no flag property
        /// reports them.
        /// </summary>
        private eStatusFlags mDataValue;
        private UInt16 _faultWhenOneBits;
        private UInt16 _faultWhenZeroBits;
        private UInt16 _warnWhenOneBits;
        private UInt16 _warnWhenZeroBits;
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Max17616StatusMfrSpecific()
        {
            setFaultWarnBits();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setFaultWarnBits()
        {
            // The same None value goes to all four helpers, so the masks are fixed for this enum
            // and independent of the stored word.
            var z = eStatusFlags.None;
            _faultWhenOneBits = EnumHelper.GetFaultWhenOneBits(z);
            _faultWhenZeroBits = EnumHelper.GetFaultWhenZeroBits(z);
            _warnWhenOneBits = EnumHelper.GetWarnWhenOneBits(z);
            _warnWhenZeroBits = EnumHelper.GetWarnWhenZeroBits(z);
        }
        #endregion
        /// <summary>
        /// True if any fault-when-one bit is set or any fault-when-zero bit is clear. If the
        /// when-zero mask is empty, that half is always false and only set bits count.
        /// </summary>
        public bool AnyFaults
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ((int)mDataValue & _faultWhenOneBits) != 0b0 || !(((int)mDataValue & _faultWhenZeroBits) == _faultWhenZeroBits); }
        }
        /// <summary>
        /// Uses the AnyFaults rule with the warning masks instead.
        /// </summary>
        public bool AnyWarns
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ((int)mDataValue & _warnWhenOneBits) != 0b0 || !(((int)mDataValue & _warnWhenZeroBits) == _warnWhenZeroBits); }
        }
        /// <summary>
        /// Named bits are 7, 6, 4, 3 and 2. Each has its text for the set and the clear state.
        /// </summary>
        [Flags]
        public enum eStatusFlags : int
        {
            [BooleanDescriptions("1b: SETI Pin Fault",
                "0b: Ok")]
            SETI_FAULT = 0b1000_0000,
            [BooleanDescriptions("1b: IMON Pin Fault",
                "0b: Ok")]
            IMON_FAULT = 0b0100_0000,
            [BooleanDescriptions("1b: Soft start Failed",
                "0b: Ok")]
            SOFT_START_FAILED = 0b0001_0000,
            [BooleanDescriptions("1b: Output short circuit Fault",
                "0b: Ok")]
            OUTPUT_SC_FAULT = 0b0000_1000,
            [BooleanDescriptions("1b: Reverse current Fault",
                "0b: Ok")]
            REVERSE_CURRENT_FAULT = 0b0000_0100,
            None = 0b0,
        }
        /// <summary>
        /// True only when all bits of mask are set. Callers pass single bits; passing None would
        /// always give true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool mBitsSet(eStatusFlags mask)
        {
            return (mDataValue & mask) == mask;
        }
        public bool SETI_FAULT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mBitsSet(eStatusFlags.SETI_FAULT); }
        }
        public bool IMON_FAULT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mBitsSet(eStatusFlags.IMON_FAULT); }
        }
        public bool SOFT_START_FAILED
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mBitsSet(eStatusFlags.SOFT_START_FAILED); }
        }
        public bool OUTPUT_SC_FAULT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mBitsSet(eStatusFlags.OUTPUT_SC_FAULT); }
        }
        public bool REVERSE_CURRENT_FAULT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mBitsSet(eStatusFlags.REVERSE_CURRENT_FAULT); }
        }
        /// <summary>
        /// Example: Create(0x18) gives SOFT_START_FAILED and OUTPUT_SC_FAULT true and the other
        /// flags false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Max17616StatusMfrSpecific Create(UInt16 b)
        {
            return new Max17616StatusMfrSpecific() { mDataValue = (eStatusFlags)b };
        }
    }
}
