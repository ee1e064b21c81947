/*
 * Decodes a 16-bit manufacturer status word into named flags. Create wraps the word, and each bool
 * accessor tests one bit through mBitsSet. AnyFaults and AnyWarns check small fixed groups of
 * bits. GetChannelFaults turns only the VDD bits into the shared eChannelFaults flags. Many
 * upper-byte bits are marked inert and only report operating state. No member shown changes the
 * stored value after Create.
 */
using OBDEREN.PRINOMEX.PropertyStuff;

// ReSharper disable InconsistentNaming

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public class StatusMfrUnknownLtp8800
    {
        /// <summary>
        /// All sixteen bits of the word have a member, so ToString never shows an unnamed leftover
        /// bit except when the word is zero.
        /// </summary>
        [System.Flags]
        public enum eStatusUnknown
        {
            /// <summary>
            /// The set-state text reads "unlocked" and the color rule warns when the bit is low. So
            /// a cleared bit, shown as "locked", is the state that gets flagged, while the accessor
            /// still returns true for a set bit.
            /// </summary>
            [BooleanColorsWarnWhenLo]
            [BooleanDescriptions("0x1 (EEPROM is unlocked)", "0x0 (EEPROM is locked)")]
            EEPROM_LOCKED = 0x8000,

            [BooleanColorsInertBit]
            [BooleanDescriptions("0x1 (Adaptive dead time threshold has been crossed)", "0x0 (Adaptive dead time threshold has NOT been crossed)")]
            ADAPTIVE_DEAD_TIME = 0x4000,

            [BooleanColorsInertBit]
            [BooleanDescriptions("0x1 (The soft start filter is in use)", "0x0 (The soft start filter is NOT in use)")]
            SOFT_START_FILTER = 0x2000,

            [BooleanColorsInertBit]
            [BooleanDescriptions("0x1 (The reference is being ramped up or down)", "0x0 (The reference is NOT being ramped up or down)")]
            SOFT_STARTSTOP_RAMP = 0x1000,

            [BooleanColorsInertBit]
            [BooleanDescriptions("0x1 (Modulation is at its minimum or maximum limit)", "0x0 (Modulation is NOT at its minimum or maximum limit)")]
            MODULATION_LIMIT = 0x800,

            [BooleanColorsInertBit]
            [BooleanDescriptions("0x1 (Volt-second balance or duty balance is at the maximum/minimum limit)", "0x0 (Volt-second balance or duty balance is NOT at the maximum/minimum limit)")]
            VS_DUTY_BALANCE_LIMIT = 0x400,

            [BooleanColorsInertBit]
            [BooleanDescriptions("0x1 (The device is in light load mode)", "0x0 (The device is NOT in light load mode)")]
            LIGHT_LOAD_MODE = 0x200,

            [BooleanColorsInertBit]
            [BooleanDescriptions("0x1 (Power supply is operating in constant current mode)", "0x0 (Power supply is NOT operating in constant current mode)")]
            CONSTANT_CURRENT = 0x100,

            /// <summary>
            /// Neither PGOOD bit feeds AnyFaults, AnyWarns or GetChannelFaults; they are seen only
            /// through their accessors and ToString.
            /// </summary>
            [BooleanColorsBadWhenHi]
            [BooleanDescriptions("0x1 (PGOOD2 fault. At least one of the flags listed in Register 0xFE45 has been set)", "0x0 (OK)")]
            PGOOD2_FAULT = 0x80,

            [BooleanColorsBadWhenHi]
            [BooleanDescriptions("0x1 (PGOOD1 fault. At least one of the flags listed in Register 0xFE44 has been set)", "0x0 (OK)")]
            PGOOD1_FAULT = 0x40,

            [BooleanColorsBadWhenHi]
            [BooleanDescriptions("0x1 (Sync mode is enabled, but unit not locked to sync input frequency)", "0x0 (Unit is locked to sync input frequency or Sync mode disabled)")]
            SYNC_UNLOCK = 0x20,

            [BooleanColorsInertBit]
            [BooleanDescriptions("0x1 (Synchronous rectifiers SR1 and SR2 are disabled -- see datasheet)", "0x0 (enabled)")]
            SR_OFF=0x10,

            [BooleanColorsBadWhenHi]
            [BooleanDescriptions("0x1 (I2C/PMBus address warning. ADD resistor value out-of-range)", "0x0 (OK)")]
            ADDRESS_WARNING = 0x8,

            [BooleanColorsBadWhenHi]
            [BooleanDescriptions("0x1 (2.5 V VCORE is above limit)", "0x0 (OK)")]
            VCORE_OV = 0x4,

            [BooleanColorsBadWhenHi]
            [BooleanDescriptions("0x1 (VDD is above limit)", "0x0 (OK)")]
            VDD_OV = 0x2,


            [BooleanColorsBadWhenHi]
            [BooleanDescriptions("0x1 (VDD is below limit)", "0x0 (OK)")]
            VDD_UV = 0x1,


        }


        /// <summary>
        /// Holds the raw word exactly as passed to Create.
        /// </summary>
        private eStatusUnknown _statusUnknown;

        /// <summary>
        /// Private, so instances come only from Create.
        /// </summary>
        private StatusMfrUnknownLtp8800()
        {
        }

        /// <summary>
        /// Each accessor is a one-bit test on the stored word.
        /// </summary>
        public bool EEPROM_LOCKED => mBitsSet(eStatusUnknown.EEPROM_LOCKED);
        public bool ADAPTIVE_DEAD_TIME => mBitsSet(eStatusUnknown.ADAPTIVE_DEAD_TIME);
        public bool SOFT_START_FILTER => mBitsSet(eStatusUnknown.SOFT_START_FILTER);
        public bool SOFT_STARTSTOP_RAMP => mBitsSet(eStatusUnknown.SOFT_STARTSTOP_RAMP);
        public bool MODULATION_LIMIT => mBitsSet(eStatusUnknown.MODULATION_LIMIT);
        public bool VS_DUTY_BALANCE_LIMIT => mBitsSet(eStatusUnknown.VS_DUTY_BALANCE_LIMIT);
        public bool LIGHT_LOAD_MODE => mBitsSet(eStatusUnknown.LIGHT_LOAD_MODE);

        public bool CONSTANT_CURRENT => mBitsSet(eStatusUnknown.CONSTANT_CURRENT);
        public bool PGOOD2_FAULT => mBitsSet(eStatusUnknown.PGOOD2_FAULT);
        public bool PGOOD1_FAULT => mBitsSet(eStatusUnknown.PGOOD1_FAULT);
        public bool SYNC_UNLOCK => mBitsSet(eStatusUnknown.SYNC_UNLOCK);

        public bool SR_OFF => mBitsSet(eStatusUnknown.SR_OFF);
        public bool ADDRESS_WARNING => mBitsSet(eStatusUnknown.ADDRESS_WARNING);
        public bool VCORE_OV => mBitsSet(eStatusUnknown.VCORE_OV);
        public bool VDD_OV => mBitsSet(eStatusUnknown.VDD_OV);
        public bool VDD_UV => mBitsSet(eStatusUnknown.VDD_UV);



        /// <summary>
        /// Checks only the three supply-rail bits VCORE_OV, VDD_OV and VDD_UV. For example, 0x0004
        /// returns true, while 0x00C0, with both PGOOD bits set, returns false.
        /// </summary>
        public bool AnyFaults
        {
            get
            {
                return (_statusUnknown &
                        (eStatusUnknown.VCORE_OV |
                         eStatusUnknown.VDD_OV |
                         eStatusUnknown.VDD_UV)) !=
                       0;
            }
        }
        /// <summary>
        /// True if SYNC_UNLOCK or ADDRESS_WARNING is set. For example, 0x0028 has both set and
        /// returns true; 0x0010 (SR_OFF alone) returns false.
        /// </summary>
        public bool AnyWarns
        {
            get
            {
                return (_statusUnknown &
                        (
                            eStatusUnknown.SYNC_UNLOCK |
                            eStatusUnknown.ADDRESS_WARNING)) != 0;
            }
        }

        /// <summary>
        /// Accepts any 16-bit value and casts it without checks. Putting the word together from bus
        /// bytes is left to the caller.
        /// </summary>
        public static StatusMfrUnknownLtp8800 Create(ushort b)
        {
            var status = new StatusMfrUnknownLtp8800
            {
                _statusUnknown = (eStatusUnknown) b
            };

            return status;
        }

        public override string ToString()
        {
            // Shows four hex digits and then the names of the set bits. For example, 0x8003 lists
            // EEPROM_LOCKED, VDD_OV and VDD_UV, and zero prints "0x0000 (0)".
            var strRes = string.Format("0x{0:X4} ({1})", (uint) _statusUnknown, _statusUnknown);

            return strRes;
        }

        /// <summary>
        /// Only the VDD bits are translated. VCORE_OV is counted by AnyFaults but adds nothing
        /// here, and every other bit leaves the result as None.
        /// </summary>
        public eChannelFaults GetChannelFaults()
        {
            var chFaults = eChannelFaults.None;

            // Both VDD bits map to one combined flag, so 0x0001, 0x0002 and 0x0003 all give the
            // same result and the caller can't tell over from under.
            if (VDD_OV || VDD_UV)
            {
                chFaults |= eChannelFaults.VDD33_UV_OR_OV_FAULT;
            }

            return chFaults;
        }

        /// <summary>
        /// Needs every bit of the mask set. With the single-bit masks used here, that is an
        /// ordinary bit test.
        /// </summary>
        private bool mBitsSet(eStatusUnknown mask)
        {
            return (_statusUnknown & mask) == mask;
        }
    }
}
