/*
 * Decodes a byte-wide status register into eight flags for a property grid. A static constructor
 * creates one shared FieldDef per flag before the first instance, so calcFields() can pass
 * definitions to RegisterModelBase during construction. Every bool property reads or writes its
 * flag in the inherited dataValue through its FieldDef. ValueString lists the names of six of the
 * flags when they are set. VerificationMask and ExtraLtProdFields return the same fixed values as
 * in the fault register model.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus {
    [TypeConverter(typeof(HexFieldsByteRegConverter))]
    public class Obderen4261StatusRegModel : RegisterModelBase {
        /// <summary>
        /// The base receives the command name, or null when fvp is null. It also gets the field
        /// array from calcFields(), which holds only the FET_ON and GPIO_PIN definitions.
        /// </summary>
        public Obderen4261StatusRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        #region Public Methods (numerous)

        public override ulong VerificationMask {
            get {
                // The mask sets the low 16 bits, 0xFFFF, and leaves the upper 48 bits clear.
                return 0x0000FFFFul;
            }
        }
        public override List<String> ExtraLtProdFields {
            get {
                // A new list is returned on each read, so changes to it never reach later reads.
                return new List<String>(new String[] { CltPmbusCommand.Obderen4261.PMBUS_SCALE0});
            }
        }
        #endregion
        #region Public Accessors (properties)

        // Define some bit fields

        private static FieldDef[] _fieldDefs;

        /// <summary>
        /// FET_ON and GPIO_PIN both carry SortedProperty(2). This getter reads the (7, 1) field of
        /// dataValue.
        /// </summary>
        [PropertyDisable]
        [SortedProperty(2)]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) MOSFETs commanded to turn on", "(1'b 0) MOSFETs NOT commanded to turn on" })]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        public bool FET_ON {
            get {
                return fieldOnStatus.GetValueAsBool(dataValue);
            }
            set {
                // Setters write straight into dataValue through the shared FieldDef, so the change
                // lands in this instance's value only.
                fieldOnStatus.SetValueAsBool(dataValue, value);
            }
        }

        [PropertyDisable]
        [SortedProperty(2)]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) GPIO pin is high", "(1'b 0) GPIo pin is low" })]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public bool GPIO_PIN {
            get {
                return fieldGpioStatus.GetValueAsBool(dataValue);
            }
            set {
                fieldGpioStatus.SetValueAsBool(dataValue, value);
            }
        }
        [PropertyFeel("checkbox")]
        [SortedProperty(4)]
        [PropertyDisable]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) ADCs have detected a shorted MOSFET", "(1'b 0) OK" })]
        public bool FET_SHORT_PRESENT {
            get {
                return fieldFetShortPresent.GetValueAsBool(dataValue);
            }
            set {
                fieldFetShortPresent.SetValueAsBool(dataValue, value);
            }
        }

        [PropertyValueDisplayedAs(new string[] { "(1'b 1) BD_PRSTB pin is low (board present)", "(1'b 0) BD_PRSTB pin is high (board not present)" })]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyDisable]
        [SortedProperty(5)]
        public bool BOARD_PRESENT {
            get {
                return fieldEnPinStatus.GetValueAsBool(dataValue);
            }
            set {
                fieldEnPinStatus.SetValueAsBool(dataValue, value);
            }
        }
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) Power is BAD", "(1'b 0) Power is Good" })]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(6)]
        [PropertyDisable]
        [PropertyFeel("checkbox")]
        public bool POWER_BAD {
            get {
                return fieldPowerBad.GetValueAsBool(dataValue);
            }
            set {
                fieldPowerBad.SetValueAsBool(dataValue, value);
            }
        }
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) An overcurrent fault has occurred and the part is going through a cool-down cycle.", "(1'b 0) OK" })]
        [SortedProperty(7)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyDisable]
        public bool OC_COOLDOWN {
            // Uses the same (2, 1) field that the fault register model reads as OC_FAULT_OCCURRED.
            get {
                return fieldOCCooldownStatus.GetValueAsBool(dataValue);
            }
            set {
                fieldOCCooldownStatus.SetValueAsBool(dataValue, value);
            }
        }
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) Input under-voltage ", "(1'b 0) OK" })]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(8)]
        [PropertyFeel("checkbox")]
        [PropertyDisable]
        public bool UV_STATUS {
            get {
                return fieldUVStatus.GetValueAsBool(dataValue);
            }
            set {
                fieldUVStatus.SetValueAsBool(dataValue, value);
            }
        }
        [SortedProperty(9)]
        [PropertyDisable]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) Input is over-voltage", "(1'b 0) OK" })]
        public bool OV_STATUS {
            get {
                return fieldOVStatus.GetValueAsBool(dataValue);
            }
            set {
                fieldOVStatus.SetValueAsBool(dataValue, value);
            }
        }
        #endregion
        public override String ValueString {
            get {
                // There are six slots, left blank for clear flags, and GPIO_PIN and BOARD_PRESENT
                // never appear. With only FET_ON and POWER_BAD set, the text is "FET_ON, ,
                // POWER_BAD, , , ".
                return String.Format("{0}, {1}, {2}, {3}, {4}, {5}",
                        FET_ON ? "FET_ON" : "",
                        FET_SHORT_PRESENT ? "FET_SHORT_PRESENT" : "",
                        POWER_BAD ? "POWER_BAD" : "",
                        OC_COOLDOWN ? "OC_COOLDOWN" : "",
                        UV_STATUS ? "UV_STATUS" : "",
                        OV_STATUS ? "OV_STATUS" : "");
            }
        }

        /// <summary>
        /// All eight definitions are static and shared by every instance. The static constructor
        /// sets them before any instance is built.
        /// </summary>
        private static FieldDef fieldOnStatus;
        private static FieldDef fieldGpioStatus;
        private static FieldDef fieldFetShortPresent;
        private static FieldDef fieldEnPinStatus;
        private static FieldDef fieldPowerBad;
        private static FieldDef fieldOCCooldownStatus;
        private static FieldDef fieldUVStatus;
        private static FieldDef fieldOVStatus;

        private static FieldDef[] calcFields() {
            // Overwrites the shared _fieldDefs with a new two-element array on each construction.
            // The six other definitions are used only by the property accessors.
            _fieldDefs = new FieldDef[] { fieldOnStatus, fieldGpioStatus };
            return _fieldDefs;
        }
        static Obderen4261StatusRegModel() {
            // First arguments run from 7 for FET_ON down to 0 for OV_STATUS, each with a second
            // argument of 1. The lower six match the fault register model's definitions.
            fieldOnStatus = new FieldDef(7, 1);
            fieldGpioStatus = new FieldDef(6, 1);
            fieldFetShortPresent = new FieldDef(5, 1);
            fieldEnPinStatus = new FieldDef(4, 1);
            fieldPowerBad = new FieldDef(3, 1);
            fieldOCCooldownStatus = new FieldDef(2, 1);
            fieldUVStatus = new FieldDef(1, 1);
            fieldOVStatus = new FieldDef(0, 1);
        }
    }
}
