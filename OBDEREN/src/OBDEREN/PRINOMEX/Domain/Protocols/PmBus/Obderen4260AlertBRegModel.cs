/*
 * Maps bits 0 through 6 of an alert register onto seven boolean properties that a property grid
 * shows as labelled checkboxes. A static constructor defines each single-bit field once for the
 * whole type. Every instance passes those same FieldDef objects to the base class through
 * calcFields. Each getter or setter then reads or writes its own bit of the inherited dataValue.
 * No field here covers bit 7.
 */
using System;
using System.ComponentModel;
using OBDEREN.PRINOMEX.PropertyStuff;
using System.Windows.Forms;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    #region RegisterModels
    [TypeConverter(typeof(HexFieldsByteRegConverter))]
    public class Obderen4260AlertBRegModel : RegisterModelBase
    {
        /// <summary>
        /// When fvp is null, the base gets a null register name rather than a dereference of
        /// PmbusCommand. The static constructor has already finished before any instance is built,
        /// so calcFields hands the base initialized field definitions, not nulls.
        /// </summary>
        public Obderen4260AlertBRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        /// <summary>
        /// This array is shared by all instances. Each construction replaces it with a new array,
        /// but the new array holds the same seven FieldDef objects.
        /// </summary>
        static FieldDef[] _fieldDefs;
        /// <summary>
        /// Each of these holds a one-bit field definition. Note that fetEnStateChangeAlert is the
        /// field behind ENB_STATE_CHANGE_ALERT.
        /// </summary>
        static FieldDef fieldGpioOutput;
        static FieldDef fieldFetShortAlert;
        static FieldDef fetEnStateChangeAlert;
        static FieldDef fieldPBAlert;
        static FieldDef fieldOCAlert;
        static FieldDef fieldUVAlert;
        static FieldDef fieldOVAlert;

        /// <summary>
        /// SortedProperty sets the display order, which runs 3 to 9 here, top bit first. The
        /// checkbox look and feel together with the two display strings label the true and false
        /// states.
        /// </summary>
        [SortedProperty(3)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) GPIO Output is 1 (high)", "(1'b 0) GPIO Output is 0 (low)")]
        public Boolean GPIO_OUTPUT
        {
            // Reads bit 6. For example, a register value of 0x40 gives true, while 0x3F gives
            // false.
            get { return fieldGpioOutput.GetValueAsBool(dataValue); }
            set { fieldGpioOutput.SetValueAsBool(dataValue, value); }
        }

        [SortedProperty(4)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) Alerts on FET-short fault", "(1'b 0) Does not affect alert")]
        public Boolean FET_SHORT_ALERT
        {
            get { return fieldFetShortAlert.GetValueAsBool(dataValue); }
            set { fieldFetShortAlert.SetValueAsBool(dataValue, value); }
        }

        [SortedProperty(5)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) Alerts when ENB changes state", "(1'b 0) Does not affect alert")]
        public Boolean ENB_STATE_CHANGE_ALERT
        {
            // Backed by fetEnStateChangeAlert at bit 4.
            get { return fetEnStateChangeAlert.GetValueAsBool(dataValue); }
            set { fetEnStateChangeAlert.SetValueAsBool(dataValue, value); }
        }

        [SortedProperty(6)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) Alerts on power-bad fault", "(1'b 0) Does not affect alert")]
        public Boolean PB_ALERT
        {
            get { return fieldPBAlert.GetValueAsBool(dataValue); }
            set { fieldPBAlert.SetValueAsBool(dataValue, value); }
        }

        [SortedProperty(7)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) Alerts on overcurrent fault", "(1'b 0) Does not affect alert")]
        public Boolean OC_ALERT
        {
            get { return fieldOCAlert.GetValueAsBool(dataValue); }
            set { fieldOCAlert.SetValueAsBool(dataValue, value); }
        }

        [SortedProperty(8)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) Alerts on undervoltage fault", "(1'b 0) Does not affect alert")]
        public Boolean UV_ALERT
        {
            get { return fieldUVAlert.GetValueAsBool(dataValue); }
            set { fieldUVAlert.SetValueAsBool(dataValue, value); }
        }

        [SortedProperty(9)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) Alerts on overvoltage fault", "(1'b 0) Does not affect alert")]
        public Boolean OV_ALERT
        {
            // Bit 0, the lowest field, so a register value of 0x01 alone reads as true here and
            // false for every other property.
            get { return fieldOVAlert.GetValueAsBool(dataValue); }
            set { fieldOVAlert.SetValueAsBool(dataValue, value); }
        }

        public override string ValueString
        {
            get
            {
                String sRetVal = "SORTED ... uncomment with PmBusUi problem";
                return sRetVal;
            }
        }


        /// <summary>
        /// Lists the fields from bit 6 down to bit 0. Stores the array in _fieldDefs before
        /// returning it to the base constructor.
        /// </summary>
        static FieldDef[] calcFields()
        {
            _fieldDefs = new FieldDef[] { fieldGpioOutput, fieldFetShortAlert, fetEnStateChangeAlert, fieldPBAlert, fieldOCAlert, fieldUVAlert, fieldOVAlert };
            return _fieldDefs;
        }

        /// <summary>
        /// Runs once, before the first instance exists, so calcFields always sees these values.
        /// Each FieldDef is given a bit and a width of 1, with bits running from 6 down to 0.
        /// </summary>
        static Obderen4260AlertBRegModel()
        {
            fieldGpioOutput = new FieldDef(6, 1); 
            fieldFetShortAlert = new FieldDef(5, 1);
            fetEnStateChangeAlert = new FieldDef(4, 1);
            fieldPBAlert = new FieldDef(3, 1);
            fieldOCAlert = new FieldDef(2, 1);
            fieldUVAlert = new FieldDef(1, 1);
            fieldOVAlert = new FieldDef(0, 1);
        }
    }
    #endregion
}
