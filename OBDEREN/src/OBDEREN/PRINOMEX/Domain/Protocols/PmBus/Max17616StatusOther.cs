/*
 * Pairs a register model for a one-flag status word with the decoder for that word. The model only
 * forwards fvp to EnumFlagsRegModelBase and names its converter by the decoder's eStatusFlags. The
 * decoder is built only through Create: the private constructor loads fault and warning masks from
 * EnumHelper, and the initializer then stores the raw word for FIRST_ALERT, AnyFaults and AnyWarns
 * to read.
 */
using System;
using System.ComponentModel;
using OBDEREN.PRINOMEX.PropertyStuff;
using System.Runtime.CompilerServices;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [TypeConverter(typeof(RegModelEnumFlagsConverter<Max17616StatusOther.eStatusFlags>))]
    public class Max17616StatusOtherRegModel : EnumFlagsRegModelBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Max17616StatusOtherRegModel(FieldValuePair fvp)
            : base(fvp)
        {
        }
    }
    public class Max17616StatusOther
    {
        #region Private stuff
        /// <summary>
        /// Whole UInt16 cast in; only bit 1 has a member.
        /// </summary>
        private eStatusFlags mDataValue;
        private UInt16 _faultWhenOneBits;
        private UInt16 _faultWhenZeroBits;
        private UInt16 _warnWhenOneBits;
        private UInt16 _warnWhenZeroBits;
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Max17616StatusOther()
        {
            setFaultWarnBits();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setFaultWarnBits()
        {
            var z = eStatusFlags.None;
            _faultWhenOneBits = EnumHelper.GetFaultWhenOneBits(z);
            _faultWhenZeroBits = EnumHelper.GetFaultWhenZeroBits(z);
            _warnWhenOneBits = EnumHelper.GetWarnWhenOneBits(z);
            _warnWhenZeroBits = EnumHelper.GetWarnWhenZeroBits(z);
        }
        #endregion
        /// <summary>
        /// True if any fault-when-one bit is set or any fault-when-zero bit is clear.
        /// </summary>
        public bool AnyFaults
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ((int)mDataValue & _faultWhenOneBits) != 0b0 || !(((int)mDataValue & _faultWhenZeroBits) == _faultWhenZeroBits); }
        }
        public bool AnyWarns
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ((int)mDataValue & _warnWhenOneBits) != 0b0 || !(((int)mDataValue & _warnWhenZeroBits) == _warnWhenZeroBits); }
        }
        [Flags]
        public enum eStatusFlags : int
        {
            /// <summary>
            /// The single named flag is bit 1. Bit 0 and bits 2 and above are not named.
            /// </summary>
            [BooleanDescriptions("1b: This chip was first to pull ALERT# low",
                "0b: This chip was NOT first to pull ALERT# low")]
            FIRST_ALERT = 0b0_0000_0010,
            None = 0b0,
        }
        /// <summary>
        /// True only when every bit of mask is set; a mask of None would always pass.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool mBitsSet(eStatusFlags mask)
        {
            return (mDataValue & mask) == mask;
        }
        public bool FIRST_ALERT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mBitsSet(eStatusFlags.FIRST_ALERT); }
        }
        /// <summary>
        /// Example: Create(0x02) and Create(0x03) both make FIRST_ALERT true, while Create(0x100)
        /// leaves it false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Max17616StatusOther Create(UInt16 b)
        {
            return new Max17616StatusOther() { mDataValue = (eStatusFlags)b };
        }
    }
}
