/*
 * Turns raw manufacturer status readings into typed flag values with per-bit properties and
 * summary checks: an 8-bit manufacturer-specific status byte, a 2-bit fault-log status and a
 * 16-bit pad register. Each class is built through its static Create from the raw number, which
 * stores that number in a private field. Each class reads its bit properties through a private
 * mBitsSet test against its nested [Flags] enum. The first two classes also translate their bits
 * into the shared eChannelFaults set through GetChannelFaults. The pad class judges faults and
 * warnings from fixed masks that treat some pins as bad when set and others as bad when clear.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    using global::OBDEREN.PRINOMEX.PropertyStuff;
    using System;
    using System.Runtime.CompilerServices;
    using System.Text;

    /// <summary>
    /// Holds one manufacturer-specific status byte. The constructor is private, so instances come
    /// from Create, which is the only place the field is assigned.
    /// </summary>
    public class StatusMfrSpecificFenvanix_Rev2_0
    {
        // Fields
        private eStatusMfrSpecificFenvanix_Rev2_0 mStatusMfrSpecific;

        // Methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        private StatusMfrSpecificFenvanix_Rev2_0()
        {
        }

        // Properties
        public bool MFR_OT_FAULT => this.mBitsSet(eStatusMfrSpecificFenvanix_Rev2_0.OT_FAULT);

        public bool MFR_OT_WARN => this.mBitsSet(eStatusMfrSpecificFenvanix_Rev2_0.OT_WARN);

        public bool FACTORY_TRIM_CRC_FAULT => this.mBitsSet(eStatusMfrSpecificFenvanix_Rev2_0.FACTORY_TRIM_CRC_FAULT);

        public bool PLL_UNLOCKED => this.mBitsSet(eStatusMfrSpecificFenvanix_Rev2_0.PLL_UNLOCKED);

        public bool FAULT_LOG_PRESENT => this.mBitsSet(eStatusMfrSpecificFenvanix_Rev2_0.FAULT_LOG_PRESENT);

        public bool VDD33_UV_OR_OV_FAULT => this.mBitsSet(eStatusMfrSpecificFenvanix_Rev2_0.VDD33_OV_OR_UV_FAULT);

        public bool SHORT_CYCLE_FAULT => this.mBitsSet(eStatusMfrSpecificFenvanix_Rev2_0.SHORT_CYCLE);

        public bool GPIOB_ASSERTED_LO => this.mBitsSet(eStatusMfrSpecificFenvanix_Rev2_0.GPIOB_ASSERTED_LO);

        /// <summary>
        /// Groups the three conditions that count as faults: trim-area CRC, over-temperature fault
        /// and short cycle. The other five bits are reported through AnyWarns, so each of the eight
        /// bits falls in exactly one of the two groups.
        /// </summary>
        public bool AnyFaults => (this.FACTORY_TRIM_CRC_FAULT || this.MFR_OT_FAULT) || this.SHORT_CYCLE_FAULT;

        /// <summary>
        /// Example: byte 0x14 sets PLL_UNLOCKED and VDD33_OV_OR_UV_FAULT, so AnyWarns is true while
        /// AnyFaults stays false.
        /// </summary>
        public bool AnyWarns => ((((this.FAULT_LOG_PRESENT || this.GPIOB_ASSERTED_LO) || this.MFR_OT_WARN) || this.PLL_UNLOCKED) || this.VDD33_UV_OR_OV_FAULT);

        // Methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static StatusMfrSpecificFenvanix_Rev2_0 Create(byte b)
        {
            StatusMfrSpecificFenvanix_Rev2_0 status = new StatusMfrSpecificFenvanix_Rev2_0();
            // The byte is cast straight to the enum with no masking. All eight bit positions have
            // members, so every value from 0 to 255 maps onto named flags.
            status.mStatusMfrSpecific = (eStatusMfrSpecificFenvanix_Rev2_0)b;
            return status;
        }

        /// <summary>
        /// Prints the raw number, a tab, then the flag names from .NET enum formatting. For
        /// example, 0x80 yields "128\tOT_FAULT". No member equals zero, so a zero byte prints
        /// "0\t0".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString() => $"{(uint)((int)this.mStatusMfrSpecific)}\t{this.mStatusMfrSpecific.ToString()}";

        /// <summary>
        /// Translates each set bit into the matching eChannelFaults flag with one independent check
        /// per bit, so several flags can be combined. FACTORY_TRIM_CRC_FAULT is reported as
        /// NVM_CRC_FAULT, and a zero byte returns eChannelFaults.None.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public eChannelFaults GetChannelFaults()
        {
            eChannelFaults none = eChannelFaults.None;
            if (this.FACTORY_TRIM_CRC_FAULT)
            {
                none |= eChannelFaults.NVM_CRC_FAULT;
            }
            if (this.FAULT_LOG_PRESENT)
            {
                none |= eChannelFaults.FAULT_LOG_PRESENT;
            }
            if (this.MFR_OT_FAULT)
            {
                none |= eChannelFaults.MFR_OT_FAULT;
            }
            if (this.MFR_OT_WARN)
            {
                none |= eChannelFaults.MFR_OT_WARN;
            }
            if (this.PLL_UNLOCKED)
            {
                none |= eChannelFaults.PLL_UNLOCKED;
            }
            if (this.VDD33_UV_OR_OV_FAULT)
            {
                none |= eChannelFaults.VDD33_UV_OR_OV_FAULT;
            }
            if (this.GPIOB_ASSERTED_LO)
            {
                none |= eChannelFaults.GPIOB_ASSERTED_LO;
            }
            if (this.SHORT_CYCLE_FAULT)
            {
                none |= eChannelFaults.SHORT_CYCLE_FAULT;
            }
            return none;
        }

        /// <summary>
        /// True only when every bit of the mask is set. Each caller passes a single-bit mask, so in
        /// practice this tests one bit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool mBitsSet(eStatusMfrSpecificFenvanix_Rev2_0 mask) => 
            (this.mStatusMfrSpecific & mask) == mask;

        // Nested Types
        [Flags]
        public enum eStatusMfrSpecificFenvanix_Rev2_0
        {
            /// <summary>
            /// Member values are the bit weights in the raw status byte, one member per bit, from
            /// 0x80 for bit 7 down to 1 for bit 0.
            /// </summary>
            [BooleanDescriptions("Internal Temp is above MFR_OT_FAULT_LIMIT, the temperature allowed for proper PWM operation", "Internal Temp is OK"), BooleanColorsBadWhenHi]
            OT_FAULT = 0x80,
            [BooleanColorsBadWhenHi, BooleanDescriptions("Internal Temp is above MFR_OT_WARN_LIMIT, the temperature allowed for the STORE_USER_ALL operation", "Internal Temp is not above MFR_OT_WARN_LIMIT")]
            OT_WARN = 0x40,
            [BooleanColorsBadWhenHi, BooleanDescriptions("Factory Trim Area NVM CRC Fault Occurred", "Factory Trim Area of NVM OK")]
            FACTORY_TRIM_CRC_FAULT = 0x20,
            [BooleanColorsWarnWhenHi, BooleanDescriptions("PLL Unlock Fault Occurred", "PLL Lock OK")]
            PLL_UNLOCKED = 0x10,
            [BooleanColorsWarnWhenHi, BooleanDescriptions("Fault Log Present", "OK")]
            FAULT_LOG_PRESENT = 8,
            [BooleanColorsBadWhenHi, BooleanDescriptions("VDD33 UV or OV Fault", "OK")]
            VDD33_OV_OR_UV_FAULT = 4,
            [BooleanColorsBadWhenHi, BooleanDescriptions("Short Cycle Fault", "OK or Unsupported")]
            SHORT_CYCLE = 2,
            [BooleanColorsBadWhenHi, BooleanDescriptions("GPIOB pin asserted low", "GPIOB pin NOT asserted low")]
            GPIOB_ASSERTED_LO = 1
        }
    }

    /// <summary>
    /// Wraps the fault-log status byte, of which only the low two bits are kept.
    /// </summary>
    public class MfrFaultLogStatusObderen
    {
        // Fields
        private eMfrFaultLogStatusObderen _status;
        private byte _faultBits;

        // Methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        private MfrFaultLogStatusObderen()
        {
        }

        /// <summary>
        /// Reports clear when none of the kept status bits fall inside the _faultBits mask.
        /// AnyFaults is simply the negation of this.
        /// </summary>
        public bool AllClear => ((byte)this._status & this._faultBits) == 0;

        public bool NVM_LOCKED => this.mBitsSet(eMfrFaultLogStatusObderen.NVM_LOCKED);

        public bool RAM_LOCKED => this.mBitsSet(eMfrFaultLogStatusObderen.RAM_LOCKED);

        public bool AnyFaults => !this.AllClear;

        /// <summary>
        /// Only NVM_LOCKED counts as a warning. RAM_LOCKED is readable through its property but
        /// feeds neither a summary nor a channel fault.
        /// </summary>
        public bool AnyWarns => this.NVM_LOCKED;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static MfrFaultLogStatusObderen Create(byte b)
        {
            // Masks with 3 so that bits above the two defined flags are dropped. For example, 0xFE
            // keeps 2, which reads as RAM_LOCKED only.
            return new MfrFaultLogStatusObderen { _status = (eMfrFaultLogStatusObderen)(b & 3) };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public eChannelFaults GetChannelFaults()
        {
            eChannelFaults none = eChannelFaults.None;
            // A locked fault-log NVM is reported to the channel as FAULT_LOG_PRESENT.
            if (this.NVM_LOCKED)
            {
                none |= eChannelFaults.FAULT_LOG_PRESENT;
            }
            return none;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool mBitsSet(eMfrFaultLogStatusObderen mask)
        {
            return (this._status & mask) == mask;
        }

        // Nested Types
        [Flags]
        public enum eMfrFaultLogStatusObderen
        {
            /// <summary>
            /// RAM_LOCKED is bit 1 and NVM_LOCKED is bit 0, matching the two bits that Create
            /// keeps.
            /// </summary>
            [BooleanColorsWarnWhenHi, BooleanDescriptions("0x1 (locked -- contains NVM snapshot data)", "0x0 (unlocked -- contains live telemetry data)")]
            RAM_LOCKED = 2,
            [BooleanDescriptions("0x1 (Fault Log NVM is locked and contains a fault log)", "0x0 (No Fault Log present in NVM)"), BooleanColorsWarnWhenHi]
            NVM_LOCKED = 1
        }
    }

    /// <summary>
    /// Wraps a 16-bit pad register and classifies it with four fixed masks set in the constructor.
    /// </summary>
    public class MfrPadsFenvanix
    {
        // Fields
        private ushort _faultWhenOneBits;
        private ushort _faultWhenZeroBits;
        private ushort _warnWhenOneBits;
        private ushort _warnWhenZeroBits;
        private ushort _warnBits;
        private eMfrPadsFenvanix mDataValue;

        // Methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        private MfrPadsFenvanix()
        {
            // 1036 is 0x040C, made of ALERTB_NG, SET_GPIO1B_NG and SET_GPIO0B_NG. Any of these
            // being set is a fault.
            this._faultWhenOneBits = 1036;
            // 771 is 0x0303, made of both power-good bits and both GPIO input bits. Any of these
            // being clear is a fault.
            this._faultWhenZeroBits = 771;
            // 192 is 0x00C0, made of SET_RUN1_NG and SET_RUN0_NG. Either of these being set is a
            // warning.
            this._warnWhenOneBits = 192;
            // 48 is 0x0030, made of RUN1 and RUN0. Either of these being clear is a warning.
            this._warnWhenZeroBits = 48;
            this._warnBits = 240;
        }

        /// <summary>
        /// Example: 0x0333 passes every mask and reads as clear. 0x0303 has no fault, but RUN1 and
        /// RUN0 are low, so AnyWarns makes it not clear.
        /// </summary>
        public bool AllClear => (!this.AnyFaults && !this.AnyWarns);

        /// <summary>
        /// Bits 11 to 15 belong to no mask, so they never affect AnyFaults, AnyWarns or AllClear.
        /// </summary>
        public bool Reserved15 => this.mBitsSet(eMfrPadsFenvanix.RESERVED15);

        public bool Reserved14 => this.mBitsSet(eMfrPadsFenvanix.RESERVED14);

        public bool Reserved13 => this.mBitsSet(eMfrPadsFenvanix.RESERVED13);

        public bool Reserved12 => this.mBitsSet(eMfrPadsFenvanix.RESERVED12);

        public bool Reserved11 => this.mBitsSet(eMfrPadsFenvanix.RESERVED11);

        public bool ALERTB_NG => this.mBitsSet(eMfrPadsFenvanix.ALERTB_NG);

        public bool PowerGood1 => this.mBitsSet(eMfrPadsFenvanix.PowerGood1);

        public bool PowerGood0 => this.mBitsSet(eMfrPadsFenvanix.PowerGood0);

        public bool SET_RUN1_NG => this.mBitsSet(eMfrPadsFenvanix.SET_RUN1_NG);

        public bool SET_RUN0_NG => this.mBitsSet(eMfrPadsFenvanix.SET_RUN0_NG);

        public bool RUN1 => this.mBitsSet(eMfrPadsFenvanix.RUN1);

        public bool RUN0 => this.mBitsSet(eMfrPadsFenvanix.RUN0);

        public bool SET_GPIO1B_NG => this.mBitsSet(eMfrPadsFenvanix.SET_GPIO1B_NG);

        public bool SET_GPIO0B_NG => this.mBitsSet(eMfrPadsFenvanix.SET_GPIO0B_NG);

        public bool GPIOP1B => this.mBitsSet(eMfrPadsFenvanix.GPIOP1B);

        public bool GPIOP0B => this.mBitsSet(eMfrPadsFenvanix.GPIOP0B);

        /// <summary>
        /// Reports a fault when any bad-when-set bit is set or any bad-when-clear bit is missing.
        /// For example, 0x0133 drops PowerGood1, so 0x0133 &amp; 0x0303 gives 0x0103 rather than
        /// 0x0303, and a fault is reported.
        /// </summary>
        public bool AnyFaults => (((((int)this.mDataValue & this._faultWhenOneBits) != 0) || (((int)this.mDataValue & this._faultWhenZeroBits) != this._faultWhenZeroBits)));

        /// <summary>
        /// Follows the same two-part pattern for warnings, using the RUN-drive mask for set bits
        /// and the RUN-level mask for clear bits.
        /// </summary>
        public bool AnyWarns => (((((int)this.mDataValue & this._warnWhenOneBits) != 0) || (((int)this.mDataValue & this._warnWhenZeroBits) != this._warnWhenZeroBits)));

        // Methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static MfrPadsFenvanix Create(ushort b) => 
            new MfrPadsFenvanix { mDataValue = (eMfrPadsFenvanix)b };

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            // A register that passes both the fault and the warning checks returns the fixed text
            // "ALL OK".
            if (this.AllClear)
            {
                return "ALL OK";
            }
            StringBuilder result = new StringBuilder();
            return result.ToString();
        }

        /// <summary>
        /// True only when every bit of the mask is set. Each property passes a single member, so
        /// this amounts to a one-bit test.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool mBitsSet(eMfrPadsFenvanix mask) => 
            (this.mDataValue & mask) == mask;

        // Nested Types
        [Flags]
        public enum eMfrPadsFenvanix
        {
            /// <summary>
            /// Values are the bit weights of the 16-bit register, with bit 15 at 0x8000 and bit 0
            /// at 1.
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
