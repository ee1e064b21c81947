/*
 * Turns a raw 16-bit pad-status word into named bit properties and combined fault and warning
 * verdicts. Instances come only from Create, which runs the private constructor to fill the masks
 * and then stores the word; nothing changes it later. Single-bit properties go through mBitsSet,
 * while AnyFaults and AnyWarns check the whole word against set-is-bad and clear-is-bad masks, and
 * AllClear and ToString depend on both. Compared with MfrPadsObderen3882, bits 15 and 14 here are
 * supply faults rather than slave flags, and bit 11 is an ADC warning.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    using System;
    using System.Text;

    using OBDEREN.PRINOMEX.PropertyStuff;

    /// <summary>
    /// Holds one raw word per instance; every property reads that same snapshot, taken when Create
    /// ran.
    /// </summary>
    public class MfrPadsObderen3886
    {
        /// <summary>
        /// Every one of the 16 bit positions has a member here, so no bit of the stored word goes
        /// unnamed. Members marked BadWhenHi or WarnWhenHi go into the set-is-bad masks, BadWhenLo
        /// or WarnWhenLo into the clear-is-bad masks, and inert ones into no mask.
        /// </summary>
        [Flags]
        public enum eMfrPadsObderen3886 : int
        {
            /// <summary>
            /// Bits 15 and 14 are in the fault-when-one mask, so either one alone is a fault even
            /// when the power-good bits are fine.
            /// </summary>
            [BooleanColorsBadWhenHi]
            [BooleanDescriptions("VDD33 OV Fault", "No VDD33 OV Fault")]
            VDD33_OV_FAULT = 0x8000,

            [BooleanColorsBadWhenHi]
            [BooleanDescriptions("VDD33 UV Fault", "No VDD33 UV Fault")]
            VDD33_UV_FAULT = 0x4000,

            /// <summary>
            /// The reserved bits sit in no mask, so their level never changes AnyFaults or
            /// AnyWarns.
            /// </summary>
            [BooleanColorsInertBit]
            RESERVED13 = 0x2000,

            [BooleanColorsInertBit]
            RESERVED12 = 0x1000,

            /// <summary>
            /// A set bit here only raises AnyWarns and never AnyFaults, so a word showing nothing
            /// else wrong still fails AllClear while this bit is set.
            /// </summary>
            [BooleanDescriptions("ADC Readings are INVALID (occurs at startup)", "ADC Readings are Valid")]
            [BooleanColorsWarnWhenHi]
            ADCReadingsInvalid = 0x0800,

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

        /// <summary>
        /// Bits that mean a fault when set; here this includes both VDD33 bits.
        /// </summary>
        private ushort _faultWhenOneBits;
        /// <summary>
        /// Bits that must all be set; any one of them cleared means a fault.
        /// </summary>
        private ushort _faultWhenZeroBits;
        /// <summary>
        /// Bits that mean a warning when set; here this includes ADCReadingsInvalid.
        /// </summary>
        private ushort _warnWhenOneBits;
        /// <summary>
        /// Bits that must all be set; any one of them cleared means a warning.
        /// </summary>
        private ushort _warnWhenZeroBits;
        private ushort _warnBits;

        /// <summary>
        /// Raw word held as the flags enum; since it comes from a ushort, only the low 16 bits can
        /// be set.
        /// </summary>
        private eMfrPadsObderen3886 mDataValue;

        // a constructor disallowing creation via constructor
        private MfrPadsObderen3886()
        {
            // The masks are built from enum members, not literals, so the trailing binary comments
            // must be updated by hand if a member moves. The fault-when-one mask leaves out
            // SyncOutputDisabled because its attribute marks it inert, so the colouring and
            // AnyFaults agree for that bit.
            this._faultWhenOneBits = (ushort) (0x0000 | (ushort) (eMfrPadsObderen3886.VDD33_OV_FAULT | eMfrPadsObderen3886.VDD33_UV_FAULT | eMfrPadsObderen3886.SET_GPIO1B_NG | eMfrPadsObderen3886.SET_GPIO0B_NG)); // 0b1100_0000_0000_1100
            // Same level bits as the other part: 0x0200 | 0x0100 | 0x0002 | 0x0001 = 0x0303.
            this._faultWhenZeroBits = (ushort) (0x0000 | (ushort) (eMfrPadsObderen3886.PowerGood1 | eMfrPadsObderen3886.PowerGood0 | eMfrPadsObderen3886.GPIOP1B | eMfrPadsObderen3886.GPIOP0B)); // 0b0000_0011_0000_0011
            // 0x0080 | 0x0040 | 0x0800 = 0x08C0. Adding the ADC bit here is what makes an invalid
            // reading a warning.
            this._warnWhenOneBits = (ushort) (0x0000 | (ushort) (eMfrPadsObderen3886.SET_RUN1_NG | eMfrPadsObderen3886.SET_RUN0_NG | eMfrPadsObderen3886.ADCReadingsInvalid)); // 0b0000_1000_1100_0000
            this._warnWhenZeroBits = (ushort) (0x0000 | (ushort) (eMfrPadsObderen3886.RUN0 | eMfrPadsObderen3886.RUN1)); // 0b0000_0000_0011_0000
            // 0x08C0 | 0x0030 = 0x08F0.
            this._warnBits = (ushort) (this._warnWhenOneBits | this._warnWhenZeroBits);
        }

        public bool AllClear
        {
            get
            {
                // Both verdicts must be false. 0x0333 passes, while 0x0B33 fails only because the
                // ADC bit is set.
                return !this.AnyFaults && !this.AnyWarns;
            }
        }

        public bool VDD33_OV_FAULT
        {
            get
            {
                return this.mBitsSet(eMfrPadsObderen3886.VDD33_OV_FAULT);
            }
        }

        public bool VDD33_UV_FAULT
        {
            get
            {
                return this.mBitsSet(eMfrPadsObderen3886.VDD33_UV_FAULT);
            }
        }

        public bool Reserved13
        {
            get
            {
                return this.mBitsSet(eMfrPadsObderen3886.RESERVED13);
            }
        }

        public bool Reserved12
        {
            get
            {
                return this.mBitsSet(eMfrPadsObderen3886.RESERVED12);
            }
        }

        public bool ADCReadingsInvalid
        {
            get
            {
                return this.mBitsSet(eMfrPadsObderen3886.ADCReadingsInvalid);
            }
        }

        public bool SyncOutputDisabled
        {
            get
            {
                return this.mBitsSet(eMfrPadsObderen3886.SyncOutputDisabled);
            }
        }

        public bool PowerGood1
        {
            get
            {
                return this.mBitsSet(eMfrPadsObderen3886.PowerGood1);
            }
        }

        public bool PowerGood0
        {
            get
            {
                return this.mBitsSet(eMfrPadsObderen3886.PowerGood0);
            }
        }

        public bool SET_RUN1_NG
        {
            get
            {
                return this.mBitsSet(eMfrPadsObderen3886.SET_RUN1_NG);
            }
        }

        public bool SET_RUN0_NG
        {
            get
            {
                return this.mBitsSet(eMfrPadsObderen3886.SET_RUN0_NG);
            }
        }

        public bool RUN1
        {
            get
            {
                return this.mBitsSet(eMfrPadsObderen3886.RUN1);
            }
        }

        public bool RUN0
        {
            get
            {
                return this.mBitsSet(eMfrPadsObderen3886.RUN0);
            }
        }

        public bool SET_GPIO1B_NG
        {
            get
            {
                return this.mBitsSet(eMfrPadsObderen3886.SET_GPIO1B_NG);
            }
        }

        public bool SET_GPIO0B_NG
        {
            get
            {
                return this.mBitsSet(eMfrPadsObderen3886.SET_GPIO0B_NG);
            }
        }

        public bool GPIOP1B
        {
            get
            {
                return this.mBitsSet(eMfrPadsObderen3886.GPIOP1B);
            }
        }

        public bool GPIOP0B
        {
            get
            {
                return this.mBitsSet(eMfrPadsObderen3886.GPIOP0B);
            }
        }

        /// <summary>
        /// With the masks above, a word of 0x0000 is a fault here too, because the power-good and
        /// GPIO level bits are all clear.
        /// </summary>
        public bool AnyFaults
        {
            get
            {
                // In this class the fault-when-one mask also holds VDD33_OV_FAULT and
                // VDD33_UV_FAULT; a SYNC output disabled externally is inert and not a fault.
                // Example: 0x8333 is a fault, while 0x0333 and 0x0733 are
                // clear.
                return (((int) this.mDataValue & this._faultWhenOneBits) != 0 || (((int) this.mDataValue & this._faultWhenZeroBits) != this._faultWhenZeroBits));
            }
        }

        public bool AnyWarns
        {
            get
            {
                // A warning if any warn-when-one bit is set, or if either RUN bit is clear. 0x0333
                // gives none, 0x0B33 warns on the ADC bit and 0x0323 warns on RUN0 low.
                return (((int) this.mDataValue & this._warnWhenOneBits) != 0 || (((int) this.mDataValue & this._warnWhenZeroBits) != this._warnWhenZeroBits));
            }
        }

        /// <summary>
        /// Accepts any 16-bit value without checking it; every pattern maps onto named members,
        /// since all 16 bits have one.
        /// </summary>
        public static MfrPadsObderen3886 Create(ushort b)
        {
            var s = new MfrPadsObderen3886();
            // The ushort widens to the int-based enum without sign extension, so 0x8000 stays
            // 32768 and reads as VDD33_OV_FAULT.
            s.mDataValue = (eMfrPadsObderen3886)(b);
            return s;
        }

        public override string ToString()
        {
            // Warnings also block this text. A word with only the ADC bit set has AnyFaults false
            // but still does not return it.
            if (this.AllClear)
                return "No Faults";

            StringBuilder sb = new StringBuilder();

            return sb.ToString();
        }

        private bool mBitsSet(eMfrPadsObderen3886 mask)
        {
            // True only when every bit of mask is set. The properties pass one flag each, so in
            // practice this tests that single bit.
            return ((this.mDataValue & mask) == mask);
        }
    }
}
