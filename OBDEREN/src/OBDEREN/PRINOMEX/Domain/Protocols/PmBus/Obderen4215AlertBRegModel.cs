/*
 * Models the seven single-bit alert-enable flags of the Obderen4215 ALERT_B register for the
 * property grid. A static constructor builds one shared FieldDef per flag. calcFields gathers
 * those definitions into the array passed to RegisterModelBase, and each bool property reads or
 * writes its bit in the inherited dataValue through its FieldDef. C# runs the static constructor
 * before the first instance is created, so the FieldDef objects are already set when calcFields
 * runs inside the constructor's base call.
 */
using System;
using OBDEREN.PRINOMEX.PropertyStuff;
using System.ComponentModel;  // typedesc
using VisualHint.SmartPropertyGrid;  // smart property grid

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [TypeConverter(typeof(HexFieldsByteRegConverter))]
    public class Obderen4215AlertBRegModel : RegisterModelBase
    {
        /// <summary>
        /// A null pair is allowed: it yields a null register name instead of dereferencing
        /// PmbusCommand, and the null pair itself is still handed to the base.
        /// </summary>
        public Obderen4215AlertBRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        #region fields

        /// <summary>
        /// Reassigned on every construction, so it holds only the latest array; all instances share
        /// the same FieldDef objects but each gets a newly built array.
        /// </summary>
        private static FieldDef[] _fieldDefs;
        private static FieldDef fieldGpioOutput;
        private static FieldDef fieldFetShortAlert;
        private static FieldDef fetEnStateChangeAlert;
        private static FieldDef fieldPBAlert;        
        private static FieldDef fieldOCAlert;
        private static FieldDef fieldUVAlert;
        private static FieldDef fieldOVAlert;
        #endregion

        #region properties        
        /// <summary>
        /// The first display label describes the set bit (1'b 1) and the second the cleared bit
        /// (1'b 0); the same pairing holds for every flag below.
        /// </summary>
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(3)]
        [PropertyValueDisplayedAs("(1'b 1) GPIO Output is 1 (high)", "(1'b 0) GPIO Output is 0 (low)")]
        public bool GPIO_OUTPUT
        {
            // The getter and setter use the same FieldDef, so changing this flag's arguments in
            // the static constructor moves both reads and writes together.
            get { return fieldGpioOutput.GetValueAsBool(dataValue); }
            set { fieldGpioOutput.SetValueAsBool(dataValue, value); }
        }

        [SortedProperty(4)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) Alerts on FET-short fault", "(1'b 0) Does not affect alert")]
        public bool FET_SHORT_ALERT
        {
            get { return fieldFetShortAlert.GetValueAsBool(dataValue); }
            set { fieldFetShortAlert.SetValueAsBool(dataValue, value); }
        }

        [PropertyFeel("checkbox")]
        [SortedProperty(5)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Alerts when ENB changes state", "(1'b 0) Does not affect alert")]
        public bool ENB_STATE_CHANGE_ALERT
        {
            // Backed by fetEnStateChangeAlert, which the static constructor builds with 4 as its
            // first argument.
            get { return fetEnStateChangeAlert.GetValueAsBool(dataValue); }
            set { fetEnStateChangeAlert.SetValueAsBool(dataValue, value); }
        }

        [SortedProperty(6)]
        [PropertyValueDisplayedAs("(1'b 1) Alerts on power-bad fault", "(1'b 0) Does not affect alert")]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public bool PB_ALERT
        {
            get { return fieldPBAlert.GetValueAsBool(dataValue); }
            set { fieldPBAlert.SetValueAsBool(dataValue, value); }
        }

        [PropertyValueDisplayedAs("(1'b 1) Alerts on overcurrent fault", "(1'b 0) Does not affect alert")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(7)]
        [PropertyFeel("checkbox")]
        public bool OC_ALERT
        {
            get { return fieldOCAlert.GetValueAsBool(dataValue); }
            set { fieldOCAlert.SetValueAsBool(dataValue, value); }
        }

        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) Alerts on undervoltage fault", "(1'b 0) Does not affect alert")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(8)]
        public bool UV_ALERT
        {
            get { return fieldUVAlert.GetValueAsBool(dataValue); }
            set { fieldUVAlert.SetValueAsBool(dataValue, value); }
        }

        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Alerts on overvoltage fault", "(1'b 0) Does not affect alert")]
        [SortedProperty(9)]
        public bool OV_ALERT
        {
            get { return fieldOVAlert.GetValueAsBool(dataValue); }
            set { fieldOVAlert.SetValueAsBool(dataValue, value); }
        }
        #endregion

        public override string ValueString
        {
            get
            {
                // Don't use WordFormatParams at all here, everything should
                // be 'expanded' to human content.
                return String.Format(@"Expand this into a human understandable string!");
            }
        }

        /// <summary>
        /// Flags are built with first arguments counting down from 6 to 0 and a second argument of
        /// 1, matching the 1'b widths in the display labels; no field here uses 7. Adding a flag
        /// needs a new static field, a FieldDef here and an entry in calcFields.
        /// </summary>
        static Obderen4215AlertBRegModel()
        {
            fieldGpioOutput = new FieldDef(6, 1);
            fieldFetShortAlert = new FieldDef(5, 1);
            fetEnStateChangeAlert = new FieldDef(4, 1);
            fieldPBAlert = new FieldDef(3, 1);
            fieldOCAlert = new FieldDef(2, 1);
            fieldUVAlert = new FieldDef(1, 1);
            fieldOVAlert = new FieldDef(0, 1);
        }

        /// <summary>
        /// Runs on every construction, before the instance constructor body, and lists the flags in
        /// the same descending order as the static constructor.
        /// </summary>
        private static FieldDef[] calcFields()
        {
            _fieldDefs = new FieldDef[]{fieldGpioOutput, fieldFetShortAlert
                          ,fetEnStateChangeAlert
                          ,fieldPBAlert, fieldOCAlert, fieldUVAlert, fieldOVAlert};
            return _fieldDefs;
        }
    } // Obderen4215AlertBRegModel................
}
