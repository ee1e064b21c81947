/*
 * Decodes a one-byte manufacturer-specific status value into named flags and yes/no properties for
 * display. Create casts the raw byte into the flags enum. Every property then reads that one
 * stored value through mBitsSet, so an instance does not change once it is built. AllClear and
 * AnyFaults treat all eight bits as faults, and AnyWarns never reports anything.
 */
using System;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public class StatusMfrSpecificFenvanix
    {
        /// <summary>
        /// Each member is a single bit of the status byte, from bit 7 down to bit 0, so every bit
        /// of a byte has a name. The attributes hold a set text, a clear text and a colour hint for
        /// each bit.
        /// </summary>
        [Flags]
        public enum eStatusMfrSpecificFenvanix : int
        {
            [PropertyStuff.BooleanDescriptions("Internal Temp is above MFR_OT_FAULT_LIMIT, the temperature allowed for proper PWM operation", "Internal Temp is OK"), PropertyStuff.BooleanColorsBadWhenHi]
            OT_FAULT = (1 << 7),
            [PropertyStuff.BooleanDescriptions("Internal Temp is above MFR_OT_WARN_LIMIT, the temperature allowed for the STORE_USER_ALL operation", "Internal Temp is not above MFR_OT_WARN_LIMIT"), PropertyStuff.BooleanColorsBadWhenHi]
            OT_WARN = (1<<6),
            [PropertyStuff.BooleanDescriptions("Factory Trim Area NVM CRC Fault Occurred","Factory Trim Area of NVM OK"), PropertyStuff.BooleanColorsBadWhenHi]
            FACTORY_TRIM_CRC_FAULT = (1 << 5),
            [PropertyStuff.BooleanDescriptions("PLL Unlock Fault Occurred","PLL Lock OK"), PropertyStuff.BooleanColorsWarnWhenHi]
            PLL_UNLOCKED = (1 << 4),
            [PropertyStuff.BooleanDescriptions("Configuration Resistor Detection Fault Occurred", "Configuration Resistor Detection OK"), PropertyStuff.BooleanColorsBadWhenHi]
            CONFIG_RESISTOR_FAULT = (1 << 3),
            [PropertyStuff.BooleanDescriptions("Internal check-sum tests FAILED at power-up or RESET","OK"), PropertyStuff.BooleanColorsBadWhenHi]
            EEPROM_CHECKSUM_FAULT = (1 << 2),
            [PropertyStuff.BooleanDescriptions("SHARE_CLK Timeout detected","NO SHARE_CLK Timeout detected"), PropertyStuff.BooleanColorsBadWhenHi]
            SHARE_CLK_TIMEOUT = (1 << 1),
            [PropertyStuff.BooleanDescriptions("GPIOB pin asserted low", "GPIOB pin NOT asserted low"), PropertyStuff.BooleanColorsWarnWhenHi]
            GPIOB_ASSERTED_LO = (1 << 0)
        }
        
        /// <summary>
        /// Mask of the bits that AllClear counts. It is only ever set to 0xff, in the constructor,
        /// so all eight bits count.
        /// </summary>
        private byte _faultBits;

        private eStatusMfrSpecificFenvanix mStatusMfrSpecific;

        private StatusMfrSpecificFenvanix()
        {
            _faultBits = 0xff;
        }

        /// <summary>
        /// True only when no masked bit is set. For example, Create(0x11) sets PLL_UNLOCKED and
        /// GPIOB_ASSERTED_LO, whose colour hints mark them as warnings, yet AllClear is still
        /// false.
        /// </summary>
        public bool AllClear
        {
            get { return (((byte)(mStatusMfrSpecific) & _faultBits) == 0); }
        }

        public bool MFR_OT_FAULT
        {
            get { return mBitsSet(eStatusMfrSpecificFenvanix.OT_FAULT); }
        }

        public bool MFR_OT_WARN
        {
            get { return mBitsSet(eStatusMfrSpecificFenvanix.OT_WARN); }
        }

        public bool FACTORY_TRIM_CRC_FAULT
        {
            get { return mBitsSet(eStatusMfrSpecificFenvanix.FACTORY_TRIM_CRC_FAULT); }
        }

        public bool PLL_UNLOCKED
        {
            get { return mBitsSet(eStatusMfrSpecificFenvanix.PLL_UNLOCKED); }
        }

        public bool CONFIG_RESISTOR_FAULT
        {
            get { return mBitsSet(eStatusMfrSpecificFenvanix.CONFIG_RESISTOR_FAULT); }
        }

        public bool EEPROM_CHECKSUM_FAULT
        {
            get { return mBitsSet(eStatusMfrSpecificFenvanix.EEPROM_CHECKSUM_FAULT); }
        }

        public bool SHARE_CLK_TIMEOUT
        {
            get { return mBitsSet(eStatusMfrSpecificFenvanix.SHARE_CLK_TIMEOUT); }
        }

        public bool GPIOB_ASSERTED_LO
        {
            get { return mBitsSet(eStatusMfrSpecificFenvanix.GPIOB_ASSERTED_LO); }
        }

        /// <summary>
        /// The exact inverse of AllClear, so warn-coloured bits also make this true.
        /// </summary>
        public bool AnyFaults
        {
            get { return !AllClear; }

        }

        /// <summary>
        /// Always false, whatever the byte holds.
        /// </summary>
        public bool AnyWarns
        {
            get { return false; }
        }

        /// <summary>
        /// The constructor is private, so this is the only way to get an instance. A byte can set
        /// only bits 0 to 7, and each of those bits has a name.
        /// </summary>
        public static StatusMfrSpecificFenvanix Create(byte b) => 
            new StatusMfrSpecificFenvanix() { mStatusMfrSpecific = (eStatusMfrSpecificFenvanix)b };

        /// <summary>
        /// The hex part is the raw value, for example 0x90. The text after 0b is the enum's list of
        /// set flag names, and a value of zero prints as 0.
        /// </summary>
        public override string ToString() => 
            string.Format("Value = 0x{0:X}   (0b{1}", (UInt32)mStatusMfrSpecific, mStatusMfrSpecific.ToString());

        /// <summary>
        /// Requires every bit of the mask to be set. Each caller here passes a one-bit mask, so in
        /// practice this tests a single bit.
        /// </summary>
        private bool mBitsSet(eStatusMfrSpecificFenvanix mask) => (mStatusMfrSpecific & mask) == mask;
    }
}
