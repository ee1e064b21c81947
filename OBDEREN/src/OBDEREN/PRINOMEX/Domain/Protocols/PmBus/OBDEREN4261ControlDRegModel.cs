/*
 * Presents a control register as named bit fields for editing in a property grid. Before any
 * instance exists, the static constructor creates one FieldDef per field. calcFields packs these
 * into the array handed to the base constructor. Each property then reads or writes its own bits
 * of the base's dataValue through the matching FieldDef. All instances share the same FieldDef
 * objects, so the bit layout is defined only in the static constructor.
 */
using OBDEREN.PRINOMEX.PropertyStuff;
using VisualHint.SmartPropertyGrid;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [TypeConverter(typeof(HexFieldsByteRegConverter))]
    public class Obderen4261ControlDRegModel : RegisterModelBase
    {
        /// <summary>
        /// The register name comes from fvp's command; a null fvp yields a null name and is still
        /// passed to the base. calcFields runs here, after the static constructor has finished, so
        /// none of the references it collects are null.
        /// </summary>
        public Obderen4261ControlDRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        /// <summary>
        /// Values 0 to 3 cover every pattern of the two-bit GPIO_CONFIG field. Each label shows its
        /// pattern in Verilog-style notation; for example, 2'b10 is GpoOnB6 = 2.
        /// </summary>
        public enum eGpioConfig
        {
            [PropertyValueDisplayedAs("(2\'b 00) PGOODB (active low) on pin C3")]
            PGoodBarOnC3 = 0,
            [PropertyValueDisplayedAs("(2\'b 01) PGOOD (active high) on pin C3")]
            PGoodOnC3 = 1,
            [PropertyValueDisplayedAs("(2\'b 10) GPO on pin B6")]
            GpoOnB6 = 2,
            [PropertyValueDisplayedAs("(2\'b 11) GPI on pin C6")]
            GpoOnC6 = 3,
        };

		/// <summary>
		/// Replaced by a new array on every calcFields call, but each array holds the same shared
		/// FieldDef objects.
		/// </summary>
		private static FieldDef[] _fieldDefs;
		private static FieldDef fieldGpioConfig;
		private static FieldDef fieldTestModeEnable;
		private static FieldDef fieldMassWriteEnable;
		private static FieldDef fieldFetOn;	
		private static FieldDef fieldOCAutoRetry;
		private static FieldDef fieldUVAutoRetry;
		private static FieldDef fieldOVAutoRetry;
		
		
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [PropertyFeel("radiobutton")]
        [SortedProperty(1)]
        public eGpioConfig GPIO_CONFIG
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return fieldGpioConfig.GetValueAsEnum<eGpioConfig>(dataValue); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { fieldGpioConfig.SetValueAsEnum(dataValue, value); }
        }

        /// <summary>
        /// Each boolean below is a one-bit field, and its two labels describe the 1 and the 0
        /// state. Setting one changes only its own bit in dataValue.
        /// </summary>
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1\'b 1) Test Mode Enabled (ADC Disabled)", "(1\'b 0) Test Mode Disabled (ADC Enabled)")]
        [SortedProperty(4)]
        public bool TEST_MODE_ENABLED
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return fieldTestModeEnable.GetValueAsBool(dataValue); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { fieldTestModeEnable.SetValueAsBool(dataValue, value); }
        }

        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1\'b 1) Mass write is enabled", "(1\'b 0) Mass write is disabled")]
        [SortedProperty(5)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public bool MASS_WRITE_ENABLE
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return fieldMassWriteEnable.GetValueAsBool(dataValue); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { fieldMassWriteEnable.SetValueAsBool(dataValue, value); }
        }

        [SortedProperty(6)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1\'b 1) FET ON", "(1\'b 0) FET OFF")]
        [PropertyFeel("checkbox")]
        public bool FET_ON
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return fieldFetOn.GetValueAsBool(dataValue); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { fieldFetOn.SetValueAsBool(dataValue, value); }
        }

        [PropertyValueDisplayedAs("(1\'b 1) auto-retry after an OC fault", "(1\'b 0) do not auto-retry after OC fault")]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(7)]
        public bool OC_AUTORETRY
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return fieldOCAutoRetry.GetValueAsBool(dataValue); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { fieldOCAutoRetry.SetValueAsBool(dataValue, value); }
        }

        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(8)]
        [PropertyValueDisplayedAs("(1\'b 1) auto-retry after an UV fault", "(1\'b 0) do not auto-retry after UV fault")]
        public bool UV_AUTORETRY
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return fieldUVAutoRetry.GetValueAsBool(dataValue); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { fieldUVAutoRetry.SetValueAsBool(dataValue, value); }
        }

        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1\'b 1) auto-retry after an OV fault", "(1\'b 0) do not auto-retry after OV fault")]
        [PropertyFeel("checkbox")]
        [SortedProperty(9)]
        public bool OV_AUTORETRY
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return fieldOVAutoRetry.GetValueAsBool(dataValue); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { fieldOVAutoRetry.SetValueAsBool(dataValue, value); }
        }

        public override string ValueString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return string.Format("{0,-10}\r\n", ""); }
        }
        
		

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static FieldDef[] calcFields()
		{
			// Ordered by descending first FieldDef argument: 7, then 5 down to 0, which matches
			// the sorted property order from GPIO_CONFIG to OV_AUTORETRY.
			_fieldDefs = new FieldDef[]{fieldGpioConfig,
												fieldTestModeEnable,
												fieldMassWriteEnable,
												fieldFetOn,
												fieldOCAutoRetry,
												fieldUVAutoRetry,
												fieldOVAutoRetry};
			return _fieldDefs;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
        static Obderen4261ControlDRegModel()
		{
			// The second argument is 2 only for GPIO_CONFIG, matching its four-value enum, and 1
			// for each boolean flag. No field is created with first argument 6.
			fieldGpioConfig = new FieldDef(7,2);
			fieldTestModeEnable = new FieldDef(5,1);
			fieldMassWriteEnable = new FieldDef(4,1);
			fieldFetOn = new FieldDef(3,1);
			fieldOCAutoRetry = new FieldDef(2,1);
			fieldUVAutoRetry = new FieldDef(1,1);
			fieldOVAutoRetry = new FieldDef(0,1);
		}
    }
}
