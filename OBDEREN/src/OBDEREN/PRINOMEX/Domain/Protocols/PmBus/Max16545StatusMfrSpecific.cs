/*
 * Decodes a manufacturer status word into separate fault flags and into the summary checks
 * AnyFaults and AnyWarns. Instances come only from Create: the private constructor first loads
 * four bit masks from EnumHelper, then the object initializer stores the raw word, so the masks
 * never depend on the data. Nothing in the class changes the stored word after Create returns.
 */
using System;
using OBDEREN.PRINOMEX.PropertyStuff;
using System.Runtime.CompilerServices;
using System.Drawing.Design;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public class Max16545StatusMfrSpecific
    {
        #region Private stuff
        /// <summary>
        /// Raw status word cast straight from the UInt16. Bits with no named member, such as bits
        /// 0, 1 and 8 to 15, are kept but no flag property reads them.
        /// </summary>
        private eStatusFlags mDataValue;
        private UInt16 _faultWhenOneBits;
        private UInt16 _faultWhenZeroBits;
        private UInt16 _warnWhenOneBits;
        private UInt16 _warnWhenZeroBits;
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Max16545StatusMfrSpecific()
        {
            setFaultWarnBits();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setFaultWarnBits()
        {
            // All four helpers get the same eStatusFlags.None argument, so the masks are fixed for
            // this enum and never taken from mDataValue.
            var z = eStatusFlags.None;
            _faultWhenOneBits = EnumHelper.GetFaultWhenOneBits(z);
            _faultWhenZeroBits = EnumHelper.GetFaultWhenZeroBits(z);
            _warnWhenOneBits = EnumHelper.GetWarnWhenOneBits(z);
            _warnWhenZeroBits = EnumHelper.GetWarnWhenZeroBits(z);
        }
        #endregion
        /// <summary>
        /// True when any fault-when-one bit is set or any fault-when-zero bit is clear. With an
        /// empty when-zero mask the second test becomes !((x &amp; 0) == 0), which is always false,
        /// so only the set bits decide.
        /// </summary>
        public bool AnyFaults
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ((int)mDataValue & _faultWhenOneBits) != 0b0 || !(((int)mDataValue & _faultWhenZeroBits) == _faultWhenZeroBits); }
        }
        /// <summary>
        /// Applies the same rule as AnyFaults, but to the two warning masks.
        /// </summary>
        public bool AnyWarns
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ((int)mDataValue & _warnWhenOneBits) != 0b0 || !(((int)mDataValue & _warnWhenZeroBits) == _warnWhenZeroBits); }
        }

        /// <summary>
        /// Named bits run from bit 7 down to bit 2. Each carries its text for the set (1b) and the
        /// clear (0b) state.
        /// </summary>
        [Flags]
        public enum eStatusFlags : int
        {
            [BooleanDescriptions("1b: Fail (FET and Soft-Start Self-Check)",
               "0b: Pass (FET and Soft-Start Self-Check)")]
            SELFCHECK_FAULT = 0b1000_0000,
            [BooleanDescriptions("1b: Fail (ROCP Check)",
               "0b: Pass (ROCP Check)")]
            ROCP_FAULT = 0b0100_0000,
            [BooleanDescriptions("1b: Fail (SMBus Programming Resistor Check)",
               "0b: Pass (SMBus Programming Resistor Check)")]
            R_SMBUSID_FAULT = 0b0010_0000,
            [BooleanDescriptions("1b: Fault Input",
               "0b: No Fault Input")]
            FOLLOWER_FAULT = 0b0001_0000,
            [BooleanDescriptions("1b: Fault (VGS UVLO)",
               "0b: No Fault (VGS UVLO)")]
            GATE_UVLO_FAULT = 0b0000_1000,
            [BooleanDescriptions("1b: Fault (VBOOST UVLO)",
               "0b: No Fault (VBOOST UVLO)")]
            BST_UVLO_FAULT = 0b0000_0100,
            None = 0b0,
        }
        /// <summary>
        /// True only when every bit of mask is set in the stored word. Each caller passes a single
        /// bit; passing None would always give true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool mBitsSet(eStatusFlags mask)
        {
            return (mDataValue & mask) == mask;
        }
        public bool SELFCHECK_FAULT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mBitsSet(eStatusFlags.SELFCHECK_FAULT); }
        }
        public bool ROCP_FAULT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mBitsSet(eStatusFlags.ROCP_FAULT); }
        }
        public bool R_SMBUSID_FAULT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mBitsSet(eStatusFlags.R_SMBUSID_FAULT); }
        }
        public bool FOLLOWER_FAULT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mBitsSet(eStatusFlags.FOLLOWER_FAULT); }
        }
        public bool GATE_UVLO_FAULT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mBitsSet(eStatusFlags.GATE_UVLO_FAULT); }
        }
        public bool BST_UVLO_FAULT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mBitsSet(eStatusFlags.BST_UVLO_FAULT); }
        }
        /// <summary>
        /// Example: Create(0x88) makes SELFCHECK_FAULT and GATE_UVLO_FAULT true and every other
        /// flag property false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Max16545StatusMfrSpecific Create(UInt16 b)
        {
            return new Max16545StatusMfrSpecific() { mDataValue = (eStatusFlags)b};
        }
    }
}
