/*
 * Decodes a byte-wide fault register into six flags for a property grid. A static constructor
 * builds one shared FieldDef per flag before any instance exists, so calcFields() can hand them to
 * RegisterModelBase while the constructor runs. Each bool property reads or writes its flag in the
 * inherited dataValue through its FieldDef. ValueString joins the names of the flags that are set.
 * VerificationMask and ExtraLtProdFields return fixed values to the base class.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus {
    [TypeConverter(typeof(HexFieldsByteRegConverter))]
    public class Obderen4261FaultRegModel : RegisterModelBase {
        /// <summary>
        /// A null fvp gives a null register name but still passes calcFields(). The static fields
        /// are already set at that point because the static constructor runs before the class is
        /// first used.
        /// </summary>
        public Obderen4261FaultRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        #region Public Methods (numerous)

        public override ulong VerificationMask {
            get {
                // The mask sets the low 16 bits, 0xFFFF, and leaves the upper 48 bits of the ulong
                // clear.
                return 0x0000FFFFul;
            }
        }
        public override List<String> ExtraLtProdFields {
            get {
                // Builds a new one-item list naming the PMBUS_SCALE0 command on every read, so a
                // caller that changes it affects no later read.
                return new List<String>(new String[] { CltPmbusCommand.Obderen4261.PMBUS_SCALE0});
            }
        }
        #endregion
        #region Public Accessors (properties)

        // Define some bit fields

        private static FieldDef[] _fieldDefs;

        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyDisable]
        [SortedProperty(4)]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) Potential FET Short was Detected When Measured Current Sense Voltage Exceeded 2mV", "(1'b 0) OK" })]
        [PropertyFeel("checkbox")]
        public bool FET_SHORT_OCCURRED {
            get {
                // The getter and setter use a static FieldDef shared by every instance; only
                // dataValue differs from one instance to the next.
                return fieldFetShortPresent.GetValueAsBool(dataValue);
            }
            set {
                fieldFetShortPresent.SetValueAsBool(dataValue, value);
            }
        }

        [PropertyValueDisplayedAs(new string[] { "(1'b 1) BD_PRSTB changed state", "(1'b 0) BD_PRSTB unchanged" })]
        [SortedProperty(5)]
        [PropertyDisable]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        public bool BOARD_PRESENT_STATE_CHANGE {
            get {
                // Backed by fieldEnPinStatus, built with the same (4, 1) arguments as
                // BOARD_PRESENT in the status register model.
                return fieldEnPinStatus.GetValueAsBool(dataValue);
            }
            set {
                fieldEnPinStatus.SetValueAsBool(dataValue, value);
            }
        }
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) Power was Bad When FB Went Low, while  Gate-to-Source was High", "(1'b 0) OK" })]
        [SortedProperty(6)]
        [PropertyDisable]
        [PropertyFeel("checkbox")]
        public bool POWER_BAD_FAULT_OCCURRED {
            get {
                return fieldPowerBad.GetValueAsBool(dataValue);
            }
            set {
                fieldPowerBad.SetValueAsBool(dataValue, value);
            }
        }
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) An overcurrent fault occurred", "(1'b 0) OK" })]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(7)]
        [PropertyDisable]
        public bool OC_FAULT_OCCURRED {
            get {
                // Backed by the FieldDef named for over-current cooldown, constructed with (2, 1).
                return fieldOCCooldownStatus.GetValueAsBool(dataValue);
            }
            set {
                fieldOCCooldownStatus.SetValueAsBool(dataValue, value);
            }
        }
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) Input Undervoltage Fault Occurred", "(1'b 0) OK" })]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(8)]
        [PropertyDisable]
        public bool UV_FAULT_OCCURRED {
            get {
                return fieldUVStatus.GetValueAsBool(dataValue);
            }
            set {
                fieldUVStatus.SetValueAsBool(dataValue, value);
            }
        }

        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) Input overvoltage fault occurred", "(1'b 0) OK" })]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(9)]
        [PropertyDisable]
        public bool OV_FAULT_OCCURRED {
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
                // Clear flags become empty strings but keep their commas. With only the OC and OV
                // flags set, the text is ", , , OC_FAULT_OCCURRED, , OV_FAULT_OCCURRED".
                return String.Format("{0}, {1}, {2}, {3}, {4}, {5}",
                        FET_SHORT_OCCURRED ? "FET_SHORT_OCCURRED" : "",
                        BOARD_PRESENT_STATE_CHANGE ? "BOARD_PRESENT_STATE_CHANGE" : "",
                        POWER_BAD_FAULT_OCCURRED ? "POWER_BAD_FAULT_OCCURRED" : "",
                        OC_FAULT_OCCURRED ? "OC_FAULT_OCCURRED" : "",
                        UV_FAULT_OCCURRED ? "UV_FAULT_OCCURRED" : "",
                        OV_FAULT_OCCURRED ? "OV_FAULT_OCCURRED" : "");
                }
        }

        private static FieldDef fieldFetShortPresent;
        private static FieldDef fieldEnPinStatus;
        private static FieldDef fieldPowerBad;
        private static FieldDef fieldOCCooldownStatus;
        private static FieldDef fieldUVStatus;
        private static FieldDef fieldOVStatus;

        private static FieldDef[] calcFields() {
            // Stores a new array in the shared _fieldDefs on each call, which is each time an
            // instance is constructed. The order runs from the (5, 1) field down to the (0, 1)
            // field.
            _fieldDefs = new FieldDef[] { fieldFetShortPresent, fieldEnPinStatus, fieldPowerBad, fieldOCCooldownStatus, fieldUVStatus, fieldOVStatus };
            return _fieldDefs;
        }
        static Obderen4261FaultRegModel() {
            // Each FieldDef takes a first argument from 5 down to 0 and a second argument of 1,
            // matching the six flags from FET_SHORT_OCCURRED to OV_FAULT_OCCURRED.
            fieldFetShortPresent = new FieldDef(5, 1);
            fieldEnPinStatus = new FieldDef(4, 1);
            fieldPowerBad = new FieldDef(3, 1);
            fieldOCCooldownStatus = new FieldDef(2, 1);
            fieldUVStatus = new FieldDef(1, 1);
            fieldOVStatus = new FieldDef(0, 1);
        }
    }
}
