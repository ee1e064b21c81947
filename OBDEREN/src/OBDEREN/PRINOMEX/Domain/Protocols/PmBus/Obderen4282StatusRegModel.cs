/*
 * Presents a 16-bit status word as sixteen bool properties, one per bit, for a property grid. Each
 * getter and setter passes the base-held dataValue to a static FieldDef that picks out a single
 * bit. The constructor passes the command name, the FieldValuePair and the calcFields array to
 * RegisterModelBase. All sixteen flag properties carry PropertyDisable and a SortedProperty number
 * that sets their order in the grid. The remaining overrides give the verification mask, one extra
 * field name and an empty summary string.
 */
using OBDEREN.PRINOMEX.PropertyStuff;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Status word of sixteen one-bit flags at bit positions 15 down to 0. Each flag is a bool
    /// property over the held value, shown as a checkbox in the property grid.
    /// </summary>
    [TypeConverter(typeof(HexFieldsByteRegConverter))]
    public class Obderen4282StatusRegModel : RegisterModelBase
    {
        /// <summary>
        /// When fvp is null, the register name passed to the base is null and fvp itself is still
        /// passed as null. Static field initializers run before any instance constructor, so every
        /// FieldDef that calcFields puts into its array already exists when this call is made.
        /// </summary>
        public Obderen4282StatusRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        /// <summary>
        /// Covers only the low 16 bits, which are exactly the sixteen flag positions defined below.
        /// </summary>
        public override UInt64 VerificationMask
        {
            // The mask is a constant, so it is the same for every instance whatever dataValue
            // holds.
            get
            {
                // 0x0000FFFF is 65535, with bits 15 to 0 set, which are the positions used by
                // fieldOnStatus through fieldMeterOverflowPresent.
                return 0x0000FFFF;
            }
        }

        /// <summary>
        /// Builds a new list on every call, so a caller that changes the returned list does not
        /// affect later calls.
        /// </summary>
        public override List<string> ExtraLtProdFields
        {
            // The list holds one name, given exactly as the literal below.
            get
            {
                return new List<string>()
                {
                    "IN_UV_OV_GPIO_ALERT_STATUS"
                };
            }
        }

        /// <summary>
        /// Stays null until calcFields runs. calcFields replaces it on each call.
        /// </summary>
        static FieldDef[] _fieldDefs = null;
        /// <summary>
        /// FieldDef(n, 1) is a single bit at position n. The order here runs from the top bit (15)
        /// to the bottom bit (0).
        /// </summary>
        static FieldDef fieldOnStatus = new FieldDef(15, 1);
        /// <summary>
        /// Positions 14 down to 0 follow here, one per field. No two fields share a position, so no
        /// two properties read or write the same bit.
        /// </summary>
        static FieldDef fieldFetBadCooldownStatus = new FieldDef(14, 1);
        static FieldDef fieldFetShortPresent = new FieldDef(13, 1);
        static FieldDef fieldOnPinStatus = new FieldDef(12, 1);
        static FieldDef fieldPowerGoodStatus = new FieldDef(11, 1);
        static FieldDef fieldOCCooldownStatus = new FieldDef(10, 1);
        static FieldDef fieldUVStatus = new FieldDef(9, 1);
        static FieldDef fieldOVStatus = new FieldDef(8, 1);
        static FieldDef fieldGpio3Status = new FieldDef(7, 1);
        static FieldDef fieldGpio2Status = new FieldDef(6, 1);
        static FieldDef fieldGpio1Status = new FieldDef(5, 1);
        static FieldDef fieldAlertbStatus = new FieldDef(4, 1);
        static FieldDef fieldEepromBusy = new FieldDef(3, 1);
        static FieldDef fieldADCIdle = new FieldDef(2, 1);
        static FieldDef fieldTickerOverflowPresent = new FieldDef(1, 1);
        static FieldDef fieldMeterOverflowPresent = new FieldDef(0, 1);


        /// <summary>
        /// In every PropertyValueDisplayedAs below, the first text is shown for a set bit and the
        /// second for a clear bit.
        /// </summary>
        [SortedProperty(2)]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) MOSFETs commanded to turn on",
                                  "(1'b 0) MOSFETs NOT commanded to turn on")]
        [PropertyDisable]
        public bool ON_STATUS
        {
            get
            {
                // For example, dataValue 0x8000 has only bit 15 set, so this getter returns true
                // and the other fifteen getters return false.
                return fieldOnStatus.GetValueAsBool(dataValue);

            }
            set
            {
                // The grid shows this property disabled, but the setter stays public, so code can
                // still write the bit through the same FieldDef the getter reads.
                fieldOnStatus.SetValueAsBool(dataValue, value);
            }
        }

        /// <summary>
        /// Sort numbers 2 to 9 follow the bits from 15 down to 8, so the grid lists this block in
        /// register order.
        /// </summary>
        [SortedProperty(3)]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) FET-BAD fault has occured and part cooling down",
                                  "(1'b 0) OK")]
        [PropertyDisable]
        public bool FET_BAD_COOLDOWN_STATUS
        {
            get
            {
                // Bit 14 corresponds to 0x4000 in the word.
                return fieldFetBadCooldownStatus.GetValueAsBool(dataValue);

            }
            set
            {
                fieldFetBadCooldownStatus.SetValueAsBool(dataValue, value);
            }
        }

        [SortedProperty(4)]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) ADCs have detected a shorted MOSFET", 
                                  "(1'b 0) OK")]
        [PropertyDisable]
        public bool FET_SHORT_PRESENT
        {
            get
            {
                // Bit 13, value 0x2000.
                return fieldFetShortPresent.GetValueAsBool(dataValue);

            }
            set
            {
                fieldFetShortPresent.SetValueAsBool(dataValue, value);
            }
        }

        [SortedProperty(5)]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) ON pin is high", 
                                  "(1'b 0) ON pin is low")]
        [PropertyDisable]
        public bool ON_PIN_STATUS
        {
            get
            {
                // Bit 12, value 0x1000. This flag shows the level of the ON pin, while ON_STATUS
                // at bit 15 shows whether the MOSFETs are commanded on.
                return fieldOnPinStatus.GetValueAsBool(dataValue);

            }
            set
            {
                fieldOnPinStatus.SetValueAsBool(dataValue, value);
            }
        }

        [SortedProperty(6)]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Output Voltage is greater than power-good threshold", 
                                  "(1'b 0) Output Voltage NOT greater than power-good threshold")]
        [PropertyDisable]
        public bool POWER_GOOD_STATUS
        {
            get
            {
                // Bit 11, value 0x0800. For example, dataValue 0x0800 reads as true here and false
                // for every other flag.
                return fieldPowerGoodStatus.GetValueAsBool(dataValue);

            }
            set
            {
                fieldPowerGoodStatus.SetValueAsBool(dataValue, value);
            }
        }

        [SortedProperty(7)]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) An overcurrent fault has occurred and the part is going through a cool-down cycle.",
                                  "(1'b 0) OK")]
        [PropertyDisable]
        public bool OC_COOLDOWN_STATUS
        {
            get
            {
                // Bit 10, value 0x0400.
                return fieldOCCooldownStatus.GetValueAsBool(dataValue);

            }
            set
            {
                fieldOCCooldownStatus.SetValueAsBool(dataValue, value);
            }
        }

        [SortedProperty(8)]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Input voltage is below under-voltage threshold", 
                                  "(1'b 0) OK")]
        [PropertyDisable]
        public bool UV_STATUS
        {
            get
            {
                // Bit 9, value 0x0200. A word of 0x0300 sets both this flag and OV_STATUS at bit
                // 8.
                return fieldUVStatus.GetValueAsBool(dataValue);

            }
            set
            {
                fieldUVStatus.SetValueAsBool(dataValue, value);
            }
        }

        [SortedProperty(9)]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Input voltage is above over-voltage threshold", 
                                  "(1'b 0) OK")]
        [PropertyDisable]
        public bool OV_STATUS
        {
            get
            {
                // Bit 8, value 0x0100, which is the lowest bit of the high byte.
                return fieldOVStatus.GetValueAsBool(dataValue);

            }
            set
            {
                fieldOVStatus.SetValueAsBool(dataValue, value);
            }
        }

        /// <summary>
        /// Sort numbers jump from 9 to 20, so the pin-level flags are listed after the fault and
        /// status flags.
        /// </summary>
        [SortedProperty(20)]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) GPIO3 pin is above its input threshold", 
                                  "(1'b 0) GPIO3 pin is NOT above its input threshold")]
        [PropertyDisable]
        public bool GPIO3_STATUS
        {
            get
            {
                // Bit 7, value 0x0080, which is the highest bit of the low byte.
                return fieldGpio3Status.GetValueAsBool(dataValue);

            }
            set
            {
                fieldGpio3Status.SetValueAsBool(dataValue, value);
            }
        }

        [SortedProperty(21)]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) GPIO2 pin is above its input threshold", 
                                  "(1'b 0) GPIO2 pin is NOT above its input threshold")]
        [PropertyDisable]
        public bool GPIO2_STATUS
        {
            get
            {
                // Bit 6, value 0x0040.
                return fieldGpio2Status.GetValueAsBool(dataValue);

            }
            set
            {
                fieldGpio2Status.SetValueAsBool(dataValue, value);
            }
        }

        /// <summary>
        /// This property has the same sort number, 21, as GPIO2_STATUS above. From 22 onward the
        /// numbers rise by one per flag down to bit 0.
        /// </summary>
        [SortedProperty(21)]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) GPIO1 pin is above its input threshold", 
                                  "(1'b 0) GPIO1 pin is NOT above its input threshold")]
        [PropertyDisable]
        public bool GPIO1_STATUS
        {
            get
            {
                // Bit 5, value 0x0020. Together with bits 6 and 7, this is one of the three GPIO
                // flags that calcFields puts in the field list.
                return fieldGpio1Status.GetValueAsBool(dataValue);

            }
            set
            {
                fieldGpio1Status.SetValueAsBool(dataValue, value);
            }
        }

        [SortedProperty(22)]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) ALERTB pin is above its input threshold", 
                                  "(1'b 0) ALERTB pin is NOT above its input threshold")]
        [PropertyDisable]
        public bool ALERTB_STATUS
        {
            get
            {
                // Bit 4, value 0x0010.
                return fieldAlertbStatus.GetValueAsBool(dataValue);

            }
            set
            {
                fieldAlertbStatus.SetValueAsBool(dataValue, value);
            }
        }

        [SortedProperty(23)]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) EEPROM is busy/unavailable", 
                                  "(1'b 0) EEPROM not busy")]
        [PropertyDisable]
        public bool EEPROM_BUSY
        {
            get
            {
                // Bit 3, value 0x0008.
                return fieldEepromBusy.GetValueAsBool(dataValue);

            }
            set
            {
                fieldEepromBusy.SetValueAsBool(dataValue, value);
            }
        }

        [SortedProperty(24)]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) ADC is idle", 
                                  "(1'b 0) ADC is NOT idle")]
        [PropertyDisable]
        public bool ADC_IDLE
        {
            get
            {
                // Bit 2, value 0x0004. Here a set bit means the ADC is idle, so true is the quiet
                // state rather than a fault.
                return fieldADCIdle.GetValueAsBool(dataValue);

            }
            set
            {
                fieldADCIdle.SetValueAsBool(dataValue, value);
            }
        }

        [SortedProperty(25)]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Tick counter has overflowed", 
                                  "(1'b 0) Tick counter has NOT overflowed")]
        [PropertyDisable]
        public bool TICKER_OVERFLOW_PRESENT
        {
            get
            {
                // Bit 1, value 0x0002.
                return fieldTickerOverflowPresent.GetValueAsBool(dataValue);

            }
            set
            {
                fieldTickerOverflowPresent.SetValueAsBool(dataValue, value);
            }
        }

        [SortedProperty(26)]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Energy meter accumulator has overflowed", 
                                  "(1'b 0) Energy meter accumulator has NOT overflowed")]
        [PropertyDisable]
        public bool METER_OVERFLOW_PRESENT
        {
            get
            {
                // Bit 0, value 0x0001. For example, dataValue 0xFFFF reads as true here and in
                // every other flag.
                return fieldMeterOverflowPresent.GetValueAsBool(dataValue);

            }
            set
            {
                fieldMeterOverflowPresent.SetValueAsBool(dataValue, value);
            }
        }

        /// <summary>
        /// This register has no one-line summary text. Its content is shown through the individual
        /// flags.
        /// </summary>
        public override string ValueString
        {
            get
            {
                // String.Format with no placeholders and no arguments returns its pattern
                // unchanged.
                return String.Format("");
            }
        }

        /// <summary>
        /// Sets the shared _fieldDefs array and returns it. Only the flags listed here are
        /// included, not all sixteen.
        /// </summary>
        private static FieldDef[] calcFields()
        {
            // Each call allocates a new array and overwrites the static field, so the field points
            // to the array from the most recent construction. The array holds bit 15 first, then
            // bits 5, 6 and 7 in rising order, which is not the order in which the fields are
            // declared.
            _fieldDefs = new FieldDef[]
            {
                fieldOnStatus,
                fieldGpio1Status,
                fieldGpio2Status,
                fieldGpio3Status,
            };
            // The same reference that was just stored in _fieldDefs is returned and passed on to
            // the base constructor.
            return _fieldDefs;
        }

    }


}
