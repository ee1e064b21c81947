    using System;
    using System.Text;

    using OBDEREN.PRINOMEX.PropertyStuff;


namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// MFR_PADS of the OBDEREN3883, laid out as its sibling MfrPadsObderen3882.
    /// </summary>
    public class MfrPadsObderen3883
    {
        [Flags]
        public enum eMfrPadsObderen3883 : int
        {
            [BooleanDescriptions("This channel is a SLAVE", "This channel is NOT a SLAVE")]
            [BooleanColorsInertBit]
            CH1_SLAVE = 0x8000,

            [BooleanDescriptions("This channel is a SLAVE", "This channel is NOT a SLAVE")]
            [BooleanColorsInertBit]
            CH0_SLAVE = 0x4000,

            [BooleanColorsInertBit]
            RESERVED13 = 0x2000,

            [BooleanColorsInertBit]
            RESERVED12 = 0x1000,

            [BooleanDescriptions("SYNC output is disabled externally.", "SYNC output is not disabled externally.")]
            [BooleanColorsInertBit]
            SyncOutputDisabled = 0x0400,

            [BooleanDescriptions("POWER_GOOD1 is true", "POWER_GOOD1 is false")]
            [BooleanColorsBadWhenLo]
            PowerGood1 = 0x0200,

            [BooleanDescriptions("POWER_GOOD0 is true", "POWER_GOOD0 is false")]
            [BooleanColorsBadWhenLo]
            PowerGood0 = 0x0100,

            [BooleanDescriptions("Chip is driving RUN1 lo", "Chip is NOT driving RUN1 lo")]
            [BooleanColorsWarnWhenHi]
            SET_RUN1_NG = 0x0080,

            [BooleanDescriptions("Chip is driving RUN0 lo", "Chip is NOT driving RUN0 lo")]
            [BooleanColorsWarnWhenHi]
            SET_RUN0_NG = 0x0040,

            [BooleanDescriptions("RUN1 is currently hi", "RUN1 is currently lo")]
            [BooleanColorsWarnWhenLo]
            RUN1 = 0x0020,

            [BooleanDescriptions("RUN0 is currently hi", "RUN0 is currently lo")]
            [BooleanColorsWarnWhenLo]
            RUN0 = 0x0010,

            [BooleanDescriptions("Chip is driving GPIO1B lo", "Chip is NOT driving GIPIO1B lo")]
            [BooleanColorsBadWhenHi]
            SET_GPIO1B_NG = 0x0008,

            [BooleanDescriptions("Chip is driving GPIO0B lo", "Chip is NOT driving GIPIO0B lo")]
            [BooleanColorsBadWhenHi]
            SET_GPIO0B_NG = 0x0004,

            [BooleanDescriptions("GPIO1B is currently hi", "GPIO1B is currently lo")]
            [BooleanColorsBadWhenLo]
            GPIOP1B = 0x0002,

            [BooleanDescriptions("GPIO0B is currently hi", "GPIO0B is currently lo")]
            [BooleanColorsBadWhenLo]
            GPIOP0B = 0x0001,
        };

        private ushort _faultWhenOneBits;
        private ushort _faultWhenZeroBits;
        private ushort _warnWhenOneBits;
        private ushort _warnWhenZeroBits;
        private ushort _warnBits;

        private eMfrPadsObderen3883 mDataValue;

        // a constructor disallowing creation via constructor
        private MfrPadsObderen3883()
        {
            // These masks must agree with the Boolean colour attributes on the enum. BadWhenHi
            // members go in _faultWhenOneBits, BadWhenLo in _faultWhenZeroBits, WarnWhenHi in
            // _warnWhenOneBits and WarnWhenLo in _warnWhenZeroBits. Adding a flag to the enum
            // without adding it here leaves it out of AnyFaults and AnyWarns.
            this._faultWhenOneBits = (ushort) (0x0000 | (ushort) (eMfrPadsObderen3883.SET_GPIO1B_NG | eMfrPadsObderen3883.SET_GPIO0B_NG)); // 0b0000_0000_0000_1100
            this._faultWhenZeroBits = (ushort) (0x0000 | (ushort) (eMfrPadsObderen3883.PowerGood1 | eMfrPadsObderen3883.PowerGood0 | eMfrPadsObderen3883.GPIOP1B | eMfrPadsObderen3883.GPIOP0B)); // 0b0000_0011_0000_0011
            this._warnWhenOneBits = (ushort) (0x0000 | (ushort) (eMfrPadsObderen3883.SET_RUN1_NG | eMfrPadsObderen3883.SET_RUN0_NG)); // 0b0000_0000_1100_0000
            this._warnWhenZeroBits = (ushort) (0x0000 | (ushort) (eMfrPadsObderen3883.RUN0 | eMfrPadsObderen3883.RUN1)); // 0b0000_0000_0011_0000
            this._warnBits = (ushort) (this._warnWhenOneBits | this._warnWhenZeroBits);
        }

        public bool AllClear
        {
            get
            {
                // True only when neither the fault masks nor the warn masks match. Inert bits such
                // as the SLAVE, reserved and SYNC bits never affect the result. Example: 0x0333
                // plus any of 0xF400 is still all clear.
                return !this.AnyFaults && !this.AnyWarns;
            }
        }

        public bool Ch1IsSlave
        {
            get
            {
                return this.mBitsSet(eMfrPadsObderen3883.CH1_SLAVE);
            }
        }

        public bool Ch0IsSlave
        {
            get
            {
                return this.mBitsSet(eMfrPadsObderen3883.CH0_SLAVE);
            }
        }

        public bool Reserved13
        {
            get
            {
                return this.mBitsSet(eMfrPadsObderen3883.RESERVED13);
            }
        }

        public bool Reserved12
        {
            get
            {
                return this.mBitsSet(eMfrPadsObderen3883.RESERVED12);
            }
        }

        public bool SyncOutputDisabled
        {
            get
            {
                return this.mBitsSet(eMfrPadsObderen3883.SyncOutputDisabled);
            }
        }

        public bool PowerGood1
        {
            get
            {
                return this.mBitsSet(eMfrPadsObderen3883.PowerGood1);
            }
        }

        public bool PowerGood0
        {
            get
            {
                return this.mBitsSet(eMfrPadsObderen3883.PowerGood0);
            }
        }

        public bool SET_RUN1_NG
        {
            get
            {
                return this.mBitsSet(eMfrPadsObderen3883.SET_RUN1_NG);
            }
        }

        public bool SET_RUN0_NG
        {
            get
            {
                return this.mBitsSet(eMfrPadsObderen3883.SET_RUN0_NG);
            }
        }

        public bool RUN1
        {
            get
            {
                return this.mBitsSet(eMfrPadsObderen3883.RUN1);
            }
        }

        public bool RUN0
        {
            get
            {
                return this.mBitsSet(eMfrPadsObderen3883.RUN0);
            }
        }

        public bool SET_GPIO1B_NG
        {
            get
            {
                return this.mBitsSet(eMfrPadsObderen3883.SET_GPIO1B_NG);
            }
        }

        public bool SET_GPIO0B_NG
        {
            get
            {
                return this.mBitsSet(eMfrPadsObderen3883.SET_GPIO0B_NG);
            }
        }

        public bool GPIOP1B
        {
            get
            {
                return this.mBitsSet(eMfrPadsObderen3883.GPIOP1B);
            }
        }

        public bool GPIOP0B
        {
            get
            {
                return this.mBitsSet(eMfrPadsObderen3883.GPIOP0B);
            }
        }

        public bool AnyFaults
        {
            get
            {
                // A fault is reported when any drive-low bit (SET_GPIO1B_NG, SET_GPIO0B_NG) is 1,
                // or when any of PowerGood1, PowerGood0, GPIOP1B or GPIOP0B is 0. The second test
                // compares against the full mask, so one missing bit is enough. Example: 0x0333
                // has no fault, 0x0331 faults because GPIOP1B is 0, and 0x0000 always faults.
                return (((int) this.mDataValue & this._faultWhenOneBits) != 0 || (((int) this.mDataValue & this._faultWhenZeroBits) != this._faultWhenZeroBits));
            }
        }

        public bool AnyWarns
        {
            get
            {
                // A warning is reported when the chip is driving RUN0 or RUN1 low, or when either
                // RUN pin reads low. Example: 0x0333 gives no warning, 0x0373 warns because
                // SET_RUN0_NG is set, and 0x0323 warns because RUN0 is 0.
                return (((int) this.mDataValue & this._warnWhenOneBits) != 0 || (((int) this.mDataValue & this._warnWhenZeroBits) != this._warnWhenZeroBits));
            }
        }

        /// <summary>
        /// This is the only way to build an instance, because the masks are filled in by the
        /// private constructor before the data value is set.
        /// </summary>
        public static MfrPadsObderen3883 Create(ushort b)
        {
            var s = new MfrPadsObderen3883();
            // The raw register value is cast straight to the enum without validation. Bits with no
            // named member are kept but never reach any mask or property.
            s.mDataValue = (eMfrPadsObderen3883)(b);
            return s;
        }

        public override string ToString()
        {
            // This text depends only on AllClear, so warnings alone also stop the "No Faults"
            // result.
            if (this.AllClear)
                return "No Faults";

            StringBuilder sb = new StringBuilder();

            return sb.ToString();
        }

        private bool mBitsSet(eMfrPadsObderen3883 mask)
        {
            // True only when every bit in the mask is set, so a combined mask needs all of its
            // bits set. Each property passes a single bit.
            return ((this.mDataValue & mask) == mask);
        }
    }
}
