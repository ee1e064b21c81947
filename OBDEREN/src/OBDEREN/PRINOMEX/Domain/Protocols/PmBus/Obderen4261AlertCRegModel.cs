/*
 * Maps an alert-configuration register onto seven boolean properties for a property grid, one per
 * single-bit field. The static constructor creates the shared FieldDef objects, and calcFields
 * gathers them for the base constructor. Each getter and setter passes the base's dataValue to its
 * own FieldDef, so it reads or changes just that bit. GPIO_OUTPUT sets an output level, not an
 * alert enable, even though it sits among the alert flags.
 */
using OBDEREN.PRINOMEX.PropertyStuff;
using VisualHint.SmartPropertyGrid;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [TypeConverter(typeof(HexFieldsByteRegConverter))]
    public class Obderen4261AlertCRegModel : RegisterModelBase
    {
        /// <summary>
        /// A null fvp gives a null register name. The static constructor has already run by the
        /// time calcFields is evaluated here, so the collected field references are set.
        /// </summary>
        public Obderen4261AlertCRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

		#region 
		/// <summary>
		/// Overwritten with a new array each time an instance is constructed; its elements are the
		/// same static FieldDef objects every time.
		/// </summary>
		private static FieldDef[] _fieldDefs;
		private static FieldDef fieldGpioOutput;
		private static FieldDef fieldFetShortAlert;
		/// <summary>
		/// This is the field that BD_PRSTB_STATE_CHANGE_ALERT reads and writes, the one created
		/// with first argument 4.
		/// </summary>
		private static FieldDef fetEnStateChangeAlert;	
		private static FieldDef fieldPBAlert;
		private static FieldDef fieldOCAlert;
		private static FieldDef fieldUVAlert;
		private static FieldDef fieldOVAlert;
		
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1\'b 1) GPIO Output is 1 (high)", "(1\'b 0) GPIO Output is 0 (low)")]
        [SortedProperty(3)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public bool GPIO_OUTPUT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return fieldGpioOutput.GetValueAsBool(dataValue); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { fieldGpioOutput.SetValueAsBool(dataValue, value); }
        }

        [PropertyValueDisplayedAs("(1\'b 1) Alerts on FET-short fault", "(1\'b 0) Does not affect alert")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(4)]
        [PropertyFeel("checkbox")]
        public bool FET_SHORT_ALERT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return fieldFetShortAlert.GetValueAsBool(dataValue); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { fieldFetShortAlert.SetValueAsBool(dataValue, value); }
        }

        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1\'b 1) Alerts when BD_PRSTB changes state", "(1\'b 0) Does not affect alert")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(5)]
        public bool BD_PRSTB_STATE_CHANGE_ALERT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return fetEnStateChangeAlert.GetValueAsBool(dataValue); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { fetEnStateChangeAlert.SetValueAsBool(dataValue, value); }
        }

        [SortedProperty(6)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1\'b 1) Alerts on power-bad fault", "(1\'b 0) Does not affect alert")]
        public bool PB_ALERT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return fieldPBAlert.GetValueAsBool(dataValue); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { fieldPBAlert.SetValueAsBool(dataValue, value); }
        }

        [PropertyValueDisplayedAs("(1\'b 1) Alerts on overcurrent fault", "(1\'b 0) Does not affect alert")]
        [PropertyFeel("checkbox")]
        [SortedProperty(7)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public bool OC_ALERT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return fieldOCAlert.GetValueAsBool(dataValue); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { fieldOCAlert.SetValueAsBool(dataValue, value); }
        }

        [PropertyValueDisplayedAs("(1\'b 1) Alerts on undervoltage fault", "(1\'b 0) Does not affect alert")]
        [SortedProperty(8)]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public bool UV_ALERT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return fieldUVAlert.GetValueAsBool(dataValue); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { fieldUVAlert.SetValueAsBool(dataValue, value); }
        }

        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1\'b 1) Alerts on overvoltage fault", "(1\'b 0) Does not affect alert")]
        [SortedProperty(9)]
        public bool OV_ALERT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return fieldOVAlert.GetValueAsBool(dataValue); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { fieldOVAlert.SetValueAsBool(dataValue, value); }
        }

        public override string ValueString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return string.Format("{0,-10}\r\n", ""); }
        }
        #endregion
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static FieldDef[] calcFields()
		{
			// Listed in descending order of first FieldDef argument, 6 down to 0, the same order
			// as the SortedProperty values 3 through 9.
			_fieldDefs = new FieldDef[]{	fieldGpioOutput,
												fieldFetShortAlert,
												fetEnStateChangeAlert,
												fieldPBAlert,
												fieldOCAlert,
												fieldUVAlert,
												fieldOVAlert};
			return _fieldDefs;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
        static Obderen4261AlertCRegModel()
        {
			// Every field has width 1, and the first arguments run from 6 to 0 without gaps or
			// repeats, so no two properties share a bit. Editing any of these values changes the
			// layout for every instance at once.
			fieldGpioOutput = new FieldDef(6, 1);
			fieldFetShortAlert = new FieldDef(5, 1);
			fetEnStateChangeAlert = new FieldDef(4, 1);
			fieldPBAlert = new FieldDef(3, 1);
			fieldOCAlert = new FieldDef(2, 1);
			fieldUVAlert = new FieldDef(1, 1);
			fieldOVAlert = new FieldDef(0, 1);
        }
    }
}
