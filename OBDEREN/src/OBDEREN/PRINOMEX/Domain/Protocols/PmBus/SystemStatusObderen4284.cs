using System;
using System.ComponentModel;
using System.Windows.Forms;
using Proto = OBDEREN.PRINOMEX.PropertyStuff;


namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// SYSTEM_STATUS of the OBDEREN4283/4, laid out as its sibling StatusObderen4282.
    /// </summary>
    public class SystemStatusObderen4284
    {
        [Flags]
        public enum eObderen4284SystemStatus
        {
            [Proto.BooleanDescriptions(
                "MOSFETs Commanded ON",
                "MOSFETs Commanded Off")]
            [Proto.BooleanColorsSignalPadBit]
            ON_STATUS =                     0x8000,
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
            [Proto.BooleanDescriptions(
                "ALERTB pin > input threshold",
                "ALERTB pin <= input threshold")]
            [Proto.BooleanColorsBadWhenLo]
            ALERTB_STATUS =                 0x0010,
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
        /// Holds the whole 16-bit word, including bits such as the GPIO and ADC states that the
        /// summaries below ignore.
        /// </summary>
        private eObderen4284SystemStatus _dataValue;

        private SystemStatusObderen4284()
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
            get
            {
                return mBitsSet(eObderen4284SystemStatus.OV_STATUS);
            }
        }

        [Browsable(false)]
        public UInt16 WordValue { get { return (UInt16)_dataValue; } }

        #endregion

        #region Constructors
        /// <summary>
        /// Every 16-bit value is accepted and stored as-is. Bits that have no name are kept.
        /// </summary>
        public static SystemStatusObderen4284 Create(UInt16 b)
        {
            var item = new SystemStatusObderen4284()
            {
                _dataValue = (eObderen4284SystemStatus)b,
            };
            return item;
        }
        #endregion

        public override string ToString()
        {
            // Gives four hex digits without a 0x prefix, unlike the other status classes.
            return String.Format("{0:X4}", (UInt16)_dataValue);
        }

        #region Helper Functions
        private Boolean mBitsSet(eObderen4284SystemStatus mask)
        {
            return (this._dataValue & mask) == mask;
        }
        #endregion
    }
}
