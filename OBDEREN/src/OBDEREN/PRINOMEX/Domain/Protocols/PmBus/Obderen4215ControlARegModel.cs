/*
 * Models the Obderen4215 CONTROL_A register for the property grid as one two-bit GPIO
 * configuration and six single-bit control flags. Each property reads or writes its field in the
 * inherited dataValue through a shared static FieldDef created in the static constructor.
 * calcFields hands the same definitions to RegisterModelBase on every construction. The GPIO
 * setting is exposed as the eGpioConfig enum, and the rest as bools.
 */
using System;
using OBDEREN.PRINOMEX.PropertyStuff;
using System.ComponentModel;  // typedesc
using VisualHint.SmartPropertyGrid;  // smart property grid

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [TypeConverter(typeof(HexFieldsByteRegConverter))]
    public class Obderen4215ControlARegModel : RegisterModelBase
    {
        /// <summary>
        /// A null pair gives a null register name rather than a NullReferenceException; the pair
        /// itself is passed on unchanged.
        /// </summary>
        public Obderen4215ControlARegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        #region fields

        /// <summary>
        /// Holds only the array from the latest construction.
        /// </summary>
        private static FieldDef[] _fieldDefs;
        private static FieldDef fieldGpioConfig;
        private static FieldDef fieldTestModeEnable;
        private static FieldDef fieldMassWriteEnable;
        private static FieldDef fieldFetOn;
        private static FieldDef fieldOCAutoRetry;
        private static FieldDef fieldUVAutoRetry;
        private static FieldDef fieldOVAutoRetry;

        /// <summary>
        /// The values 0 to 3 match the 2'b patterns 00 to 11 in the labels; GPIO_CONFIG converts
        /// the field value to and from this enum.
        /// </summary>
        public enum eGpioConfig : int
        {
            [PropertyValueDisplayedAs("(2'b 00) PGOODB (active low) on pin C3")]
            PGoodBarOnC3 = 0,
            [PropertyValueDisplayedAs("(2'b 01) PGOOD (active high) on pin C3")]
            PGoodOnC3 = 1,
            [PropertyValueDisplayedAs("(2'b 10) GPO on pin B6")]
            GpoOnB6 = 2,
            [PropertyValueDisplayedAs("(2'b 11) GPI on pin C6")]
            GpoOnC6 = 3
        }
        #endregion

        #region properties
        [SortedProperty(1)]
        [PropertyFeel("radiobutton")]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        public eGpioConfig GPIO_CONFIG
        {
            // Reads and writes go through the static fieldGpioConfig, so every instance applies
            // the same field definition to the inherited dataValue.
            get { return fieldGpioConfig.GetValueAsEnum<eGpioConfig>(dataValue); }
            set { fieldGpioConfig.SetValueAsEnum<eGpioConfig>(dataValue, value); }
        }

        /// <summary>
        /// According to its labels, setting this bit enables test mode and disables the ADC.
        /// </summary>
        [SortedProperty(4)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Test Mode Enabled (ADC Disabled)", "(1'b 0) Test Mode Disabled (ADC Enabled)")]
        [PropertyFeel("checkbox")]
        public bool TEST_MODE_ENABLED
        {
            get { return fieldTestModeEnable.GetValueAsBool(dataValue); }
            set { fieldTestModeEnable.SetValueAsBool(dataValue, value); }
        }

        [PropertyFeel("checkbox")]
        [SortedProperty(5)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Mass write is enabled", "(1'b 0) Mass write is disabled")]
        public bool MASS_WRITE_ENABLE
        {
            get { return fieldMassWriteEnable.GetValueAsBool(dataValue); }
            set { fieldMassWriteEnable.SetValueAsBool(dataValue, value); }
        }

        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(6)]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) FET ON", "(1'b 0) FET OFF")]
        public bool FET_ON
        {
            get { return fieldFetOn.GetValueAsBool(dataValue); }
            set { fieldFetOn.SetValueAsBool(dataValue, value); }
        }

        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(7)]
        [PropertyValueDisplayedAs("(1'b 1) auto-retry after an OC fault", "(1'b 0) do not auto-retry after OC fault")]
        [PropertyFeel("checkbox")]
        public bool OC_AUTORETRY
        {
            get { return fieldOCAutoRetry.GetValueAsBool(dataValue); }
            set { fieldOCAutoRetry.SetValueAsBool(dataValue, value); }
        }

        [SortedProperty(8)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) auto-retry after an UV fault", "(1'b 0) do not auto-retry after UV fault")]
        [PropertyFeel("checkbox")]
        public bool UV_AUTORETRY
        {
            get { return fieldUVAutoRetry.GetValueAsBool(dataValue); }
            set { fieldUVAutoRetry.SetValueAsBool(dataValue, value); }
        }

        [SortedProperty(9)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) auto-retry after an OV fault", "(1'b 0) do not auto-retry after OV fault")]
        public bool OV_AUTORETRY
        {
            get { return fieldOVAutoRetry.GetValueAsBool(dataValue); }
            set { fieldOVAutoRetry.SetValueAsBool(dataValue, value); }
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
        /// Field positions count down from 7. The GPIO config uses first argument 7 with a second
        /// argument of 2, matching its 2'b labels, and the six flags use 5 down to 0 with 1,
        /// matching 1'b.
        /// </summary>
        static Obderen4215ControlARegModel()
        {
            fieldGpioConfig = new FieldDef(7, 2);
            fieldTestModeEnable = new FieldDef(5, 1);
            fieldMassWriteEnable = new FieldDef(4, 1);
            fieldFetOn = new FieldDef(3, 1);
            fieldOCAutoRetry = new FieldDef(2, 1);
            fieldUVAutoRetry = new FieldDef(1, 1);
            fieldOVAutoRetry = new FieldDef(0, 1);
        }

        /// <summary>
        /// Lists definitions in descending first-argument order; every call builds a new array over
        /// the same shared FieldDef objects and overwrites _fieldDefs.
        /// </summary>
        private static FieldDef[] calcFields()
        {
            _fieldDefs = new FieldDef[]{fieldGpioConfig, fieldTestModeEnable
                          ,fieldMassWriteEnable
                          ,fieldFetOn, fieldOCAutoRetry, fieldUVAutoRetry, fieldOVAutoRetry};
            return _fieldDefs;
        }
    } // Obderen4215ControlARegModel................
}
