/*
 * Models four device registers as bit fields that a property grid can show and edit, all within
 * bits 7 to 0. Each class builds its FieldDef objects once in a static constructor and passes them
 * as an ordered array to RegisterModelBase through calcFields when an instance is built. Typed
 * properties then read and write those bits of the inherited dataValue. The reboot and meter
 * control models override VerificationMask to 0xC0; the two status models do not, and mark every
 * property with PropertyDisable. Every model shows its value as two hex digits followed by h.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    using System;
    using System.ComponentModel;
    using VisualHint.SmartPropertyGrid;

    /// <summary>
    /// Register model with a one-bit reboot flag and a three-bit reboot delay selector, shown
    /// through the hex byte converter.
    /// </summary>
    [TypeConverter(typeof(HexFieldsByteRegConverter))]
    public class Obderen4284RebootRegModel : RegisterModelBase
    {
        /// <summary>
        /// A null fvp gives the base a null name and a null pair. A non-null fvp whose PmbusCommand
        /// is null throws here, before the base constructor runs.
        /// </summary>
        public Obderen4284RebootRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        #region Base Class Override Definitions==========

        /// <summary>
        /// 0xC0 is binary 1100_0000, so the mask selects bits 7 and 6 only.
        /// </summary>
        public override ulong VerificationMask
        {
            get { return 0xC0; }
        }

        #endregion

        #region Field Definitions======================

        /// <summary>
        /// Holds the last array returned by calcFields. Every instance gets a new array holding the
        /// same shared FieldDef objects.
        /// </summary>
        private static FieldDef[] _fieldDefs;
        static FieldDef fieldReboot;
        static FieldDef fieldRebootDelay;

        /// <summary>
        /// C# runs the static constructor before the first instance is created, so these fields are
        /// set by the time calcFields runs in the base constructor call.
        /// </summary>
        static Obderen4284RebootRegModel()
        {
            fieldReboot = new FieldDef(7, 1);
            // The second argument matches each field's width: 1 for the flags and 3 here, since
            // eRebootDelay's eight values 0 to 7 need three bits.
            fieldRebootDelay = new FieldDef(6, 3);
        }

        /// <summary>
        /// The array order sets the order in which the base receives the fields: reboot first, then
        /// delay.
        /// </summary>
        private static FieldDef[] calcFields()
        {
            _fieldDefs = new FieldDef[] { fieldReboot, fieldRebootDelay };
            return _fieldDefs;
        }

        #endregion

        #region Property Definitions===================

        /// <summary>
        /// PropertyValueDisplayedAs gives the text for true first and for false second, matching
        /// the 1 and 0 labels.
        /// </summary>
        [SortedProperty(1)]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) Fault Reboot after delay (requires 0 to 1 transition)", "(1'b 0) No Reboot"
        })]
        public bool REBOOT
        {
            // The getter works on the inherited dataValue, so the property reflects whatever value
            // the base currently holds.
            get { return fieldReboot.GetValueAsBool(dataValue); }

            set { fieldReboot.SetValueAsBool(dataValue, value); }
        }

        /// <summary>
        /// Radio buttons list one choice per eRebootDelay member.
        /// </summary>
        [SortedProperty(2)]
        [PropertyFeel("radiobutton")]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        public eRebootDelay RB_DL
        {
            get { return fieldRebootDelay.GetValueAsEnum<eRebootDelay>(dataValue); }

            set { fieldRebootDelay.SetValueAsEnum<eRebootDelay>(dataValue, value); }
        }

        #endregion

        #region BitField Value definitions====================

        /// <summary>
        /// Each step doubles the delay, starting at 0.512 s. For example, value 3 gives 0.512 × 2³
        /// = 4.096 s, shown as 4.10s.
        /// </summary>
        public enum eRebootDelay
        {
            [PropertyValueDisplayedAs("(3'b 000) 0.512s")]
            s0p512 = 0, // (3'b 000) 0.512s
            [PropertyValueDisplayedAs("(3'b 001) 1.02s")]
            s1p02 = 1, // (3'b 001) 1.02s
            [PropertyValueDisplayedAs("(3'b 010) 2.05s")]
            s2p05 = 2, // (3'b 010) 2.05s
            [PropertyValueDisplayedAs("(3'b 011) 4.10s")]
            s4p10 = 3, // (3'b 011) 4.10s
            [PropertyValueDisplayedAs("(3'b 100) 8.19s")]
            s8p19 = 4, // (3'b 100) 8.19s
            [PropertyValueDisplayedAs("(3'b 101) 16.4s")]
            s16p4 = 5, // (3'b 101) 16.4s
            [PropertyValueDisplayedAs("(3'b 110) 32.8s")]
            s32p8 = 6, // (3'b 110) 32.8s
            [PropertyValueDisplayedAs("(3'b 111) 65.5s")]
            s65p5 = 7, // (3'b 111) 65.5s
        }

        #endregion

        #region Calculated properities===========================

        #region ValueString

        /// <summary>
        /// X2 gives at least two uppercase hex digits, so a value of 0x85 shows as 85h and 5 shows
        /// as 05h.
        /// </summary>
        public override string ValueString
        {
            get { return String.Format("{0:X2}h", dataValue); }
        }

        #endregion

        #endregion
    }
    /// <summary>
    /// Read-back model of eight pin levels, one bit each: PGIO1 to PGIO4 in bits 7 to 4 and ADIO1
    /// to ADIO4 in bits 3 to 0.
    /// </summary>
    [TypeConverter(typeof(HexFieldsByteRegConverter))]
    public class Obderen4284InputStatusRegModel : RegisterModelBase
    {
        public Obderen4284InputStatusRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        #region Field Definitions======================

        private static FieldDef[] _fieldDefs;
        static FieldDef fieldPGIO1_INPUT;
        static FieldDef fieldPGIO2_INPUT;
        static FieldDef fieldPGIO3_INPUT;
        static FieldDef fieldPGIO4_INPUT;
        static FieldDef fieldADIO1_INPUT;
        static FieldDef fieldADIO2_INPUT;
        static FieldDef fieldADIO3_INPUT;
        static FieldDef fieldADIO4_INPUT;

        /// <summary>
        /// Each field is one bit wide and the positions run downward from 7, so every bit of the
        /// byte is covered exactly once.
        /// </summary>
        static Obderen4284InputStatusRegModel()
        {
            fieldPGIO1_INPUT = new FieldDef(7, 1);
            fieldPGIO2_INPUT = new FieldDef(6, 1);
            fieldPGIO3_INPUT = new FieldDef(5, 1);
            fieldPGIO4_INPUT = new FieldDef(4, 1);
            fieldADIO1_INPUT = new FieldDef(3, 1);
            fieldADIO2_INPUT = new FieldDef(2, 1);
            fieldADIO3_INPUT = new FieldDef(1, 1);
            fieldADIO4_INPUT = new FieldDef(0, 1);
        }

        /// <summary>
        /// The array lists the fields from bit 7 down to bit 0.
        /// </summary>
        private static FieldDef[] calcFields()
        {
            _fieldDefs = new FieldDef[] { fieldPGIO1_INPUT, fieldPGIO2_INPUT, fieldPGIO3_INPUT, fieldPGIO4_INPUT, fieldADIO1_INPUT, fieldADIO2_INPUT, fieldADIO3_INPUT, fieldADIO4_INPUT };
            return _fieldDefs;
        }

        #endregion

        #region Property Definitions===================

        /// <summary>
        /// PropertyDisable is set on every pin property in this class, unlike the reboot and meter
        /// control models.
        /// </summary>
        [SortedProperty(2)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyDisable()]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) PGIO1 Pin is High", "(1'b 0) PGIO1 Pin is Low"
        })]
        [PropertyFeel("checkbox")]
        public bool PGIO1_INPUT
        {
            get { return fieldPGIO1_INPUT.GetValueAsBool(dataValue); }

            set { fieldPGIO1_INPUT.SetValueAsBool(dataValue, value); }
        }

        [SortedProperty(3)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) PGIO2 Pin is High", "(1'b 0) PGIO2 Pin is Low"
        })]
        [PropertyFeel("checkbox")]
        [PropertyDisable()]
        public bool PGIO2_INPUT
        {
            get { return fieldPGIO2_INPUT.GetValueAsBool(dataValue); }

            set { fieldPGIO2_INPUT.SetValueAsBool(dataValue, value); }
        }

        [SortedProperty(4)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) PGIO3 Pin is High", "(1'b 0) PGIO3 Pin is Low"
        })]
        [PropertyFeel("checkbox")]
        [PropertyDisable()]
        public bool PGIO3_INPUT
        {
            get { return fieldPGIO3_INPUT.GetValueAsBool(dataValue); }

            set { fieldPGIO3_INPUT.SetValueAsBool(dataValue, value); }
        }

        [SortedProperty(4)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyDisable()]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) PGIO4 Pin is High", "(1'b 0) PGIO4 Pin is Low"
        })]
        [PropertyFeel("checkbox")]
        public bool PGIO4_INPUT
        {
            get { return fieldPGIO4_INPUT.GetValueAsBool(dataValue); }

            set { fieldPGIO4_INPUT.SetValueAsBool(dataValue, value); }
        }

        [SortedProperty(5)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyDisable()]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) ADIO1 Pin is High", "(1'b 0) ADIO1 Pin is Low"
        })]
        [PropertyFeel("checkbox")]
        public bool ADIO1_INPUT
        {
            get { return fieldADIO1_INPUT.GetValueAsBool(dataValue); }

            set { fieldADIO1_INPUT.SetValueAsBool(dataValue, value); }
        }

        [SortedProperty(6)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyDisable()]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) ADIO2 Pin is High", "(1'b 0) ADIO2 Pin is Low"
        })]
        [PropertyFeel("checkbox")]
        public bool ADIO2_INPUT
        {
            get { return fieldADIO2_INPUT.GetValueAsBool(dataValue); }

            set { fieldADIO2_INPUT.SetValueAsBool(dataValue, value); }
        }

        [SortedProperty(7)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) ADIO3 Pin is High", "(1'b 0) ADIO3 Pin is Low"
        })]
        [PropertyFeel("checkbox")]
        [PropertyDisable()]
        public bool ADIO3_INPUT
        {
            get { return fieldADIO3_INPUT.GetValueAsBool(dataValue); }

            set { fieldADIO3_INPUT.SetValueAsBool(dataValue, value); }
        }

        [SortedProperty(8)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) ADIO4 Pin is High", "(1'b 0) ADIO4 Pin is Low"
        })]
        [PropertyFeel("checkbox")]
        [PropertyDisable()]
        public bool ADIO4_INPUT
        {
            get { return fieldADIO4_INPUT.GetValueAsBool(dataValue); }

            set { fieldADIO4_INPUT.SetValueAsBool(dataValue, value); }
        }

        #endregion

        #region Calculated properities===========================

        #region ValueString

        public override string ValueString
        {
            get { return String.Format("{0:X2}h", dataValue); }
        }

        #endregion

        #endregion
    }
    /// <summary>
    /// Writable control model for the meter. It uses only bits 7 and 6, the same positions that
    /// VerificationMask selects.
    /// </summary>
    [TypeConverter(typeof(HexFieldsByteRegConverter))]
    public class Obderen4284MeterControlRegModel : RegisterModelBase
    {
        public Obderen4284MeterControlRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        #region Base Class Override Definitions==========

        /// <summary>
        /// Same 0xC0 mask as the reboot model: binary 1100_0000, covering the reset bit (7) and the
        /// halt bit (6).
        /// </summary>
        public override ulong VerificationMask
        {
            get { return 0xC0; }
        }

        #endregion

        #region Field Definitions======================

        private static FieldDef[] _fieldDefs;
        static FieldDef fieldMeterReset;
        static FieldDef fieldMeterHalt;

        static Obderen4284MeterControlRegModel()
        {
            // Bit 7 and bit 6 must match the reset and halt positions used in
            // Obderen4284MeterControlStatusRegModel, which reports the same two bits.
            fieldMeterReset = new FieldDef(7, 1);
            fieldMeterHalt = new FieldDef(6, 1);
        }

        private static FieldDef[] calcFields()
        {
            _fieldDefs = new FieldDef[] { fieldMeterReset, fieldMeterHalt };
            return _fieldDefs;
        }

        #endregion

        #region Property Definitions===================

        /// <summary>
        /// With the checkbox set, the text reads Hold Meter in RESET; with it cleared, it reads
        /// Meter Reset Cleared.
        /// </summary>
        [SortedProperty(1)]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) Hold Meter in RESET", "(1'b 0) Meter Reset Cleared"
        })]
        public bool METER_RESET
        {
            get { return fieldMeterReset.GetValueAsBool(dataValue); }

            set { fieldMeterReset.SetValueAsBool(dataValue, value); }
        }

        [SortedProperty(2)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) Meter Halted", "(1'b 0) Meter NOT Halted"
        })]
        [PropertyFeel("checkbox")]
        public bool METER_HALT
        {
            get { return fieldMeterHalt.GetValueAsBool(dataValue); }

            set { fieldMeterHalt.SetValueAsBool(dataValue, value); }
        }

        #endregion

        #region Calculated properities===========================

        #region ValueString

        public override string ValueString
        {
            get { return String.Format("{0:X2}h", dataValue); }
        }

        #endregion

        #endregion
    }
    /// <summary>
    /// Status model that reports the meter's reset and halt state in bits 7 and 6, plus overflow
    /// and alert flags in bits 5 to 3. Bits 2 to 0 have no field.
    /// </summary>
    [TypeConverter(typeof(HexFieldsByteRegConverter))]
    public class Obderen4284MeterControlStatusRegModel : RegisterModelBase
    {
        /// <summary>
        /// Builds the same way as the other models; a null fvp leaves both the name and the pair
        /// null.
        /// </summary>
        public Obderen4284MeterControlStatusRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        #region Field Definitions======================

        private static FieldDef[] _fieldDefs;
        static FieldDef fieldMeterReset;
        static FieldDef fieldMeterHalt;
        static FieldDef fieldTickOverflow;
        static FieldDef fieldMeterOverflow;
        static FieldDef fieldAlertGenerated;

        /// <summary>
        /// Bits 7 and 6 sit where the control model places its reset and halt fields, so one byte
        /// value decodes the same way in both models.
        /// </summary>
        static Obderen4284MeterControlStatusRegModel()
        {
            fieldMeterReset = new FieldDef(7, 1);
            fieldMeterHalt = new FieldDef(6, 1);
            fieldTickOverflow = new FieldDef(5, 1);
            // Bit 4 is part of the field list passed to the base, but no property in this class
            // reads or writes it.
            fieldMeterOverflow = new FieldDef(4, 1);
            fieldAlertGenerated = new FieldDef(3, 1);
        }

        private static FieldDef[] calcFields()
        {
            _fieldDefs = new FieldDef[] { fieldMeterReset, fieldMeterHalt, fieldTickOverflow, fieldMeterOverflow, fieldAlertGenerated };
            return _fieldDefs;
        }

        #endregion

        #region Property Definitions===================

        /// <summary>
        /// The property is marked with PropertyDisable, unlike the METER_RESET property in the
        /// control model that shares bit 7.
        /// </summary>
        [SortedProperty(1)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyDisable()]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) Meter is in  RESET", "(1'b 0) Meter is NOT in RESET"
        })]
        [PropertyFeel("checkbox")]
        public bool METER_RESET
        {
            get { return fieldMeterReset.GetValueAsBool(dataValue); }

            set { fieldMeterReset.SetValueAsBool(dataValue, value); }
        }

        [SortedProperty(2)]
        [PropertyDisable()]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) Meter Halted", "(1'b 0) Meter NOT Halted"
        })]
        [PropertyFeel("checkbox")]
        public bool METER_HALT
        {
            get { return fieldMeterHalt.GetValueAsBool(dataValue); }

            set { fieldMeterHalt.SetValueAsBool(dataValue, value); }
        }

        [SortedProperty(3)]
        [PropertyDisable()]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) Tick Counter HAS Overflowed", "(1'b 0) Tick Counter HAS NOT Overflowed"
        })]
        public bool TICK_OVERFLOW
        {
            get { return fieldTickOverflow.GetValueAsBool(dataValue); }

            set { fieldTickOverflow.SetValueAsBool(dataValue, value); }
        }

        [SortedProperty(4)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyDisable()]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) ALERT has been generated", "(1'b 0) ALERT has NOT been generated"
        })]
        [PropertyFeel("checkbox")]
        public bool ALERT_GENERATED
        {
            get { return fieldAlertGenerated.GetValueAsBool(dataValue); }

            set { fieldAlertGenerated.SetValueAsBool(dataValue, value); }
        }

        #endregion

        #region Calculated properities===========================

        #region ValueString

        /// <summary>
        /// Same format as the other models: a value of 0xC8 shows as C8h.
        /// </summary>
        public override string ValueString
        {
            get { return String.Format("{0:X2}h", dataValue); }
        }

        #endregion

        #endregion
    }
}
