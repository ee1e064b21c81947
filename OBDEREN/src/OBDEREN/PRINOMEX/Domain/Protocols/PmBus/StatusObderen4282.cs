/*
 * Decodes a 16-bit status word from a 4282 device into named flag bits, whose attributes carry
 * display texts and colour rules, and sums it up as fault and warning booleans. Create is the only
 * way to build an instance. It casts the raw word into the flags enum held in one private field,
 * and every property and ToString read that field. AnyFaults looks at six bits through the mask
 * 0x6710 and treats the word as clean only when ALERTB is high and the five fault bits are clear.
 * For example, 0x0810 masks to 0x0010, so there is no fault, while 0x0800 masks to 0x0000 and
 * reports a fault because ALERTB is low. Two more flag enums name the per-channel voltage faults
 * of a 2933 backup word and history word.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Proto = OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Wraps one 16-bit status word from a 4282 and reports whether it shows faults or warnings.
    /// </summary>
    public class StatusObderen4282
    {
        /// <summary>
        /// Each member is a single bit, so values combine with bitwise OR, and a raw word maps
        /// straight onto the enum.
        /// </summary>
        [Flags]
        public enum eObderen4282Status
        {
            /// <summary>
            /// Judging by the texts, the first string reads as the set state and the second as the
            /// clear state.
            /// </summary>
            [Proto.BooleanDescriptions(
                "MOSFETs Commanded ON",
                "MOSFETs Commanded Off")]
            [Proto.BooleanColorsSignalPadBit]
            ON_STATUS =                     0x8000,
            /// <summary>
            /// FET_BAD_COOLDOWN_STATUS, FET_SHORT_PRESENT, OC_COOLDOWN_STATUS, UV_STATUS and
            /// OV_STATUS make up the five fault bits that AnyFaults requires to be clear.
            /// </summary>
            [Proto.BooleanDescriptions(
                "FET-BAD Fault Occured, Cooldown",
                "OK")]
            [Proto.BooleanColorsBadWhenHi]
            FET_BAD_COOLDOWN_STATUS =       0x4000,
            [Proto.BooleanDescriptions(
                "ADCs detected a shorted MOSFET",
                "OK")]
            [Proto.BooleanColorsBadWhenHi]
            FET_SHORT_PRESENT =             0x2000,
            [Proto.BooleanDescriptions(
                "ON pin is high", 
                "ON pin is low")]
            [Proto.BooleanColorsSignalPadBit]
            ON_PIN_STATUS =                 0x1000,
            [Proto.BooleanDescriptions(
                "Output voltage is > power-good threshold",
                "Output voltage <= power-good threshold")]
            [Proto.BooleanColorsNiceWhenHi]
            POWER_GOOD_STATUS =             0x0800,
            [Proto.BooleanDescriptions(
                "Over Current Fault Occurred, Cooldown",
                "OK")]
            [Proto.BooleanColorsBadWhenHi]
            OC_COOLDOWN_STATUS =            0x0400,
            [Proto.BooleanDescriptions(
                "Input Voltage < under-voltage threshold",
                "OK")]
            [Proto.BooleanColorsBadWhenHi]
            UV_STATUS =                     0x0200,
            [Proto.BooleanDescriptions(
                "Input Voltage > over-voltage threshold",
                "OK")]
            [Proto.BooleanColorsBadWhenHi]
            OV_STATUS =                     0x0100,
            [Proto.BooleanDescriptions(
                "GPIO3 pin > input threshold",
                "GPIO3 voltage <= input threshold")]
            [Proto.BooleanColorsSignalPadBit]
            GPIO3_STATUS =                  0x0080,
            [Proto.BooleanDescriptions(
                "GPIO2 pin > input threshold",
                "GPIO2 voltage <= input threshold")]
            [Proto.BooleanColorsSignalPadBit]
            GPIO2_STATUS =                  0x0040,
            [Proto.BooleanDescriptions(
                "GPIO1 pin > input threshold",
                "GPIO1 voltage <= input threshold")]
            [Proto.BooleanColorsSignalPadBit]
            GPIO1_STATUS =                  0x0020,
            /// <summary>
            /// ALERTB is the only bit marked bad when low, which matches AnyFaults expecting 0x0010
            /// to be set in a healthy word.
            /// </summary>
            [Proto.BooleanDescriptions(
                "ALERTB pin > input threshold",
                "ALERTB pin <= input threshold")]
            [Proto.BooleanColorsBadWhenLo]
            ALERTB_STATUS =                 0x0010,
            /// <summary>
            /// EEPROM_BUSY is coloured as a warning when high, but AnyWarns does not test it, so a
            /// busy EEPROM changes only the display.
            /// </summary>
            [Proto.BooleanDescriptions(
                "EEPROM Busy/Writing",
                "EEPROM not Busy/Writing")]
            [Proto.BooleanColorsWarnWhenHi]
            EEPROM_BUSY =                   0x0008,
            [Proto.BooleanDescriptions(
                "ADC is Idle",
                "ADC is non-idle (or free running)")]
            [Proto.BooleanColorsSignalPadBit]
            ADC_IDLE =                      0x0004,
            [Proto.BooleanDescriptions(
                "Ticker has overflowed",
                "Ticker has not overflowed")]
            [Proto.BooleanColorsSignalPadBit]
            TICKER_OVERFLOW_PRESENT =       0x0002,
            [Proto.BooleanDescriptions(
                "Energy Meter accumulator has overflowed",
                "Energy Meter accumulator has not overflowed")]
            [Proto.BooleanColorsSignalPadBit]
            METER_OVERFLOW_PRESENT =        0x0001,
        }

        /// <summary>
        /// These two word layouts share bit positions 0x0002 to 0x1000. Each voltage channel has a
        /// HI and a LO bit, and bit 0x0001 is unused in both.
        /// </summary>
        [Flags]
        public enum eObderen2933BackupWord
        {
            /// <summary>
            /// Every bit here is coloured bad when high, and each channel V1 to V6 takes two
            /// adjacent bits, with LO below HI. For example, V1 uses 0x0002 and 0x0004.
            /// </summary>
            [Proto.BooleanColorsBadWhenHi]
            V6_HI_STORED_FAULT = 0x1000,
            [Proto.BooleanColorsBadWhenHi]
            V6_LO_STORED_FAULT = 0x0800,
            [Proto.BooleanColorsBadWhenHi]
            V5_HI_STORED_FAULT = 0x0400,
            [Proto.BooleanColorsBadWhenHi]
            V5_LO_STORED_FAULT = 0x0200,
            [Proto.BooleanColorsBadWhenHi]
            V4_HI_STORED_FAULT = 0x0100,
            [Proto.BooleanColorsBadWhenHi]
            V4_LO_STORED_FAULT = 0x0080,
            [Proto.BooleanColorsBadWhenHi]
            V3_HI_STORED_FAULT = 0x0040,
            [Proto.BooleanColorsBadWhenHi]
            V3_LO_STORED_FAULT = 0x0020,
            [Proto.BooleanColorsBadWhenHi]
            V2_HI_STORED_FAULT = 0x0010,
            [Proto.BooleanColorsBadWhenHi]
            V2_LO_STORED_FAULT = 0x0008,
            [Proto.BooleanColorsBadWhenHi]
            V1_HI_STORED_FAULT = 0x0004,
            [Proto.BooleanColorsBadWhenHi]
            V1_LO_STORED_FAULT = 0x0002,
        }

        /// <summary>
        /// The same channel takes the same bit in both enums; for example, V3 HI is 0x0040 in the
        /// backup word and in the history word.
        /// </summary>
        [Flags]
        public enum eObderen2933HistoryWord
        {
            [Proto.BooleanColorsBadWhenHi]
            V6_HI_LATCHED_FAULT = 0x1000,
            [Proto.BooleanColorsBadWhenHi]
            V6_LO_LATCHED_FAULT = 0x0800,
            [Proto.BooleanColorsBadWhenHi]
            V5_HI_LATCHED_FAULT = 0x0400,
            [Proto.BooleanColorsBadWhenHi]
            V5_LO_LATCHED_FAULT = 0x0200,
            [Proto.BooleanColorsBadWhenHi]
            V4_HI_LATCHED_FAULT = 0x0100,
            [Proto.BooleanColorsBadWhenHi]
            V4_LO_LATCHED_FAULT = 0x0080,
            [Proto.BooleanColorsBadWhenHi]
            V3_HI_LATCHED_FAULT = 0x0040,
            [Proto.BooleanColorsBadWhenHi]
            V3_LO_LATCHED_FAULT = 0x0020,
            [Proto.BooleanColorsBadWhenHi]
            V2_HI_LATCHED_FAULT = 0x0010,
            [Proto.BooleanColorsBadWhenHi]
            V2_LO_LATCHED_FAULT = 0x0008,
            [Proto.BooleanColorsBadWhenHi]
            V1_HI_LATCHED_FAULT = 0x0004,
            [Proto.BooleanColorsBadWhenHi]
            V1_LO_LATCHED_FAULT = 0x0002,
        }

        /// <summary>
        /// Holds the whole 16-bit word, including bits such as the GPIO and ADC states that the
        /// summaries below ignore.
        /// </summary>
        private eObderen4282Status _dataValue;

        /// <summary>
        /// Being private, the constructor forces callers through Create, so an instance always
        /// holds the word it was built from.
        /// </summary>
        private StatusObderen4282()
        {
        }

        #region Properties
        /// <summary>
        /// Browsable(false) keeps these summaries out of the property grid, so only the decoded
        /// bits are listed there.
        /// </summary>
        [Browsable(false)]
        public bool AnyFaults
        {
            // bit inverted on purpose!
            get { return (((UInt16)_dataValue) & 0x6710) != 0x0010; }
        }

        /// <summary>
        /// Only OV_STATUS counts as a warning, so a word can report both a fault and a warning at
        /// once.
        /// </summary>
        [Browsable(false)]
        public bool AnyWarns
        {
            // Because OV_STATUS is also part of the AnyFaults mask, a word with 0x0110 set reports
            // both a fault and a warning.
            get
            {
                // The mask has one bit, so this is true exactly when 0x0100 is set, whatever the
                // other bits are.
                return mBitsSet(eObderen4282Status.OV_STATUS);
            }
        }

        /// <summary>
        /// Returns the raw word unchanged, including bits that no member names, so
        /// Create(x).WordValue equals x.
        /// </summary>
        [Browsable(false)]
        public UInt16 WordValue { get { return (UInt16)_dataValue; } }

        #endregion

        #region Constructors
        /// <summary>
        /// Every 16-bit value is accepted and stored as-is. Bits that have no name are kept.
        /// </summary>
        public static StatusObderen4282 Create(UInt16 b)
        {
            // The object initializer can set the private field because it runs inside the class.
            // Nothing changes the field afterwards, so instances are immutable.
            var item = new StatusObderen4282()
            {
                _dataValue = (eObderen4282Status)b,
            };
            return item;
        }
        #endregion

        /// <summary>
        /// For example, Create(0x0A10) gives "0A10", and 0 gives "0000".
        /// </summary>
        public override string ToString()
        {
            // Gives four hex digits without a 0x prefix, unlike the other status classes.
            return String.Format("{0:X4}", (UInt16)_dataValue);
        }

        #region Helper Functions
        /// <summary>
        /// True only when every bit of the mask is set. With a mask of OV_STATUS | UV_STATUS and
        /// only OV set, the AND gives 0x0100, not 0x0300, so the result is false. A zero mask
        /// always returns true.
        /// </summary>
        private Boolean mBitsSet(eObderen4282Status mask)
        {
            return (this._dataValue & mask) == mask;
        }
        #endregion
    }
}
