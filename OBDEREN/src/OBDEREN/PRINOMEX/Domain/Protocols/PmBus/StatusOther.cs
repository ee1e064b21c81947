/*
 * Decodes an 8-bit other-status byte into per-fault booleans and an aggregate fault check. Create
 * casts the byte unchanged into the flags field mStatusOther, and every property masks that field.
 * The constructor fixes the five fault bits that AnyFaults tests.
 */
using System;


namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// STATUS_OTHER: DAh
    /// 
    /// All 'other' status bits are "sticky", meaning they are scrubbed until an
    /// explicit clearing mechanism is executed.  Reading the status other is an 
    /// insufficient technique to clear all the fault bits.
    /// </summary>
    public class StatusOther
    {
        /// <summary>
        /// Set in the constructor to the five fault flags; reserved bits 7, 6 and 0 are left out,
        /// so they never make AnyFaults true.
        /// </summary>
        private eStatusOther _faultBits;
        private eStatusOther _warnBits;
        private eStatusOther mStatusOther;

        //================================================
        // CTOR, factory
        //================================================
        private StatusOther()
        {
            _faultBits = (eStatusOther.InputAFuseFault
                        | eStatusOther.InputBFuseFault
                        | eStatusOther.InputAOringDeviceFault
                        | eStatusOther.InputBOringDeviceFault
                        | eStatusOther.OutputOringDeviceFault
                        );
        }

		//================================================
		public bool InputAFuseFault => mBitsSet(eStatusOther.InputAFuseFault);

		//================================================
		public bool InputBFuseFault => mBitsSet(eStatusOther.InputBFuseFault);

		//================================================
		public bool InputAOringDeviceFault => mBitsSet(eStatusOther.InputAOringDeviceFault);

		//================================================
		public bool InputBOringDeviceFault => mBitsSet(eStatusOther.InputBOringDeviceFault);

		//================================================
		public bool OutputOringDeviceFault => mBitsSet(eStatusOther.OutputOringDeviceFault);

		/// <summary>
		/// A byte of 0x41 sets only Reserved1 and Reserved0, so AnyFaults is false. A byte of 0x22
		/// sets InputAFuseFault and OutputOringDeviceFault, so it is true.
		/// </summary>
		public bool AnyFaults => (mStatusOther & _faultBits) != 0;

        public bool AnyWarns => (mStatusOther & _warnBits) != 0;


        //================================================
        // types, methods
        //================================================
        [Flags]
        public enum eStatusOther : int
        {
            // Ignore Reserved bits
            Reserved2 = 1 << 7,
            Reserved1 = 1 << 6,
            
            InputAFuseFault = 1 << 5,
			InputBFuseFault = 1 << 4,
			InputAOringDeviceFault = 1 << 3,
			InputBOringDeviceFault = 1 << 2,
			OutputOringDeviceFault = 1 << 1,

            Reserved0 = 1 << 0,

            None = 0,
        }

        /// <summary>
        /// Every bit of the byte is kept, including the reserved ones, so ToString and the masks
        /// see the byte as read.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static StatusOther Create(byte b)
        {
            return new StatusOther
            {
                mStatusOther = (eStatusOther)b
            };
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            // Shows the number and then the flag names. For example, 34 is followed by
            // InputAFuseFault and OutputOringDeviceFault, and 0 shows as "0 (None)".
            var asUint = (uint)mStatusOther;
            var sIntro = string.Format("{0} ({1})", asUint, mStatusOther.ToString());
            return sIntro;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool mBitsSet(eStatusOther mask)
        {
            // Requires every bit of the mask to be set. Each caller passes a single flag, so this
            // amounts to testing that one bit.
            return (mStatusOther & mask) == mask;
        }

    }
}
