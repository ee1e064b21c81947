    using global::OBDEREN.PRINOMEX.PropertyStuff;
    using System;
    using System.Runtime.CompilerServices;
    using System.Text;


namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// MFR_PADS of FENVANIX revision 2.0, laid out as revision 1 (MfrPadsFenvanix).
    /// </summary>
    public class MfrPadsFenvanix_Rev2_0
    {
        // Fields
        private ushort _faultWhenOneBits;
        private ushort _faultWhenZeroBits;
        private ushort _warnWhenOneBits;
        private ushort _warnWhenZeroBits;
        private ushort _warnBits;
        private eMfrPadsFenvanix_Rev2_0 mDataValue;

        // Methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        private MfrPadsFenvanix_Rev2_0()
        {
            // 1036 is 0x40C, which is ALERTB_NG | SET_GPIO1B_NG | SET_GPIO0B_NG. Any of these set
            // is a fault.
            this._faultWhenOneBits = 1036;
            // 771 is 0x303, which is PowerGood1 | PowerGood0 | GPIOP1B | GPIOP0B. Any of these
            // clear is a fault.
            this._faultWhenZeroBits = 771;
            // 192 is 0xC0, which is SET_RUN1_NG | SET_RUN0_NG. Either set is a warning.
            this._warnWhenOneBits = 192;
            // 48 is 0x30, which is RUN1 | RUN0. Either clear is a warning.
            this._warnWhenZeroBits = 48;
            this._warnBits = 240;
        }

        public bool AllClear => (!this.AnyFaults && !this.AnyWarns);

        public bool Reserved15 => this.mBitsSet(eMfrPadsFenvanix_Rev2_0.RESERVED15);

        public bool Reserved14 => this.mBitsSet(eMfrPadsFenvanix_Rev2_0.RESERVED14);

        public bool Reserved13 => this.mBitsSet(eMfrPadsFenvanix_Rev2_0.RESERVED13);

        public bool Reserved12 => this.mBitsSet(eMfrPadsFenvanix_Rev2_0.RESERVED12);

        public bool Reserved11 => this.mBitsSet(eMfrPadsFenvanix_Rev2_0.RESERVED11);

        public bool ALERTB_NG => this.mBitsSet(eMfrPadsFenvanix_Rev2_0.ALERTB_NG);

        public bool PowerGood1 => this.mBitsSet(eMfrPadsFenvanix_Rev2_0.PowerGood1);

        public bool PowerGood0 => this.mBitsSet(eMfrPadsFenvanix_Rev2_0.PowerGood0);

        public bool SET_RUN1_NG => this.mBitsSet(eMfrPadsFenvanix_Rev2_0.SET_RUN1_NG);

        public bool SET_RUN0_NG => this.mBitsSet(eMfrPadsFenvanix_Rev2_0.SET_RUN0_NG);

        public bool RUN1 => this.mBitsSet(eMfrPadsFenvanix_Rev2_0.RUN1);

        public bool RUN0 => this.mBitsSet(eMfrPadsFenvanix_Rev2_0.RUN0);

        public bool SET_GPIO1B_NG => this.mBitsSet(eMfrPadsFenvanix_Rev2_0.SET_GPIO1B_NG);

        public bool SET_GPIO0B_NG => this.mBitsSet(eMfrPadsFenvanix_Rev2_0.SET_GPIO0B_NG);

        public bool GPIOP1B => this.mBitsSet(eMfrPadsFenvanix_Rev2_0.GPIOP1B);

        public bool GPIOP0B => this.mBitsSet(eMfrPadsFenvanix_Rev2_0.GPIOP0B);

        /// <summary>
        /// Faults when any active-high fault bit is set, or when any active-low fault bit is
        /// missing. For example, 0x0303 passes, 0x0302 faults because GPIOP0B is low, and 0x0703
        /// faults because ALERTB_NG is set. A zero register always faults.
        /// </summary>
        public bool AnyFaults => (((((int)this.mDataValue & this._faultWhenOneBits) != 0) || (((int)this.mDataValue & this._faultWhenZeroBits) != this._faultWhenZeroBits)));

        /// <summary>
        /// Uses the same rule as AnyFaults, with the warning masks. A value with RUN1 and RUN0 high
        /// and neither SET_RUN bit set, such as 0x0030, gives no warning.
        /// </summary>
        public bool AnyWarns => (((((int)this.mDataValue & this._warnWhenOneBits) != 0) || (((int)this.mDataValue & this._warnWhenZeroBits) != this._warnWhenZeroBits)));

        // Methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static MfrPadsFenvanix_Rev2_0 Create(ushort b) => 
            new MfrPadsFenvanix_Rev2_0 { mDataValue = (eMfrPadsFenvanix_Rev2_0)b };

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            // A register with no fault and no warning prints as "ALL OK".
            if (this.AllClear)
            {
                return "ALL OK";
            }
            return string.Empty;
        }

        /// <summary>
        /// True only when every bit of the mask is set. Each mask passed here is a single bit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool mBitsSet(eMfrPadsFenvanix_Rev2_0 mask) => 
            (this.mDataValue & mask) == mask;

        // Nested Types
        [Flags]
        public enum eMfrPadsFenvanix_Rev2_0
        {
            /// <summary>
            /// Bits 11 to 15 are reserved. They take no part in the fault or warning masks.
            /// </summary>
            [BooleanColorsInertBit]
            RESERVED15 = 0x8000,
            [BooleanColorsInertBit]
            RESERVED14 = 0x4000,
            [BooleanColorsInertBit]
            RESERVED13 = 0x2000,
            [BooleanColorsInertBit]
            RESERVED12 = 0x1000,
            [BooleanColorsInertBit]
            RESERVED11 = 0x800,
            [BooleanColorsBadWhenHi, BooleanDescriptions("Chip is driving ALERTB lo", "Chip is NOT driving ALERTB lo")]
            ALERTB_NG = 0x400,
            [BooleanDescriptions("POWER_GOOD1 is true", "POWER_GOOD1 is false"), BooleanColorsBadWhenLo]
            PowerGood1 = 0x200,
            [BooleanDescriptions("POWER_GOOD0 is true", "POWER_GOOD0 is false"), BooleanColorsBadWhenLo]
            PowerGood0 = 0x100,
            [BooleanColorsWarnWhenHi, BooleanDescriptions("Chip is driving RUN1 lo", "Chip is NOT driving RUN1 lo")]
            SET_RUN1_NG = 0x80,
            [BooleanColorsWarnWhenHi, BooleanDescriptions("Chip is driving RUN0 lo", "Chip is NOT driving RUN0 lo")]
            SET_RUN0_NG = 0x40,
            [BooleanColorsWarnWhenLo, BooleanDescriptions("RUN1 is currently hi", "RUN1 is currently lo")]
            RUN1 = 0x20,
            [BooleanDescriptions("RUN0 is currently hi", "RUN0 is currently lo"), BooleanColorsWarnWhenLo]
            RUN0 = 0x10,
            [BooleanColorsBadWhenHi, BooleanDescriptions("Chip is driving GPIO1B lo", "Chip is NOT driving GIPIO1B lo")]
            SET_GPIO1B_NG = 8,
            [BooleanDescriptions("Chip is driving GPIO0B lo", "Chip is NOT driving GIPIO0B lo"), BooleanColorsBadWhenHi]
            SET_GPIO0B_NG = 4,
            [BooleanDescriptions("GPIO1B is currently hi", "GPIO1B is currently lo"), BooleanColorsBadWhenLo]
            GPIOP1B = 2,
            [BooleanColorsBadWhenLo, BooleanDescriptions("GPIO0B is currently hi", "GPIO0B is currently lo")]
            GPIOP0B = 1
        }
    }
}
