/*
 * Models the CONTROL_A register as a two-bit GPIO selection plus six on/off controls that a
 * property grid can show and edit. Each property reads or writes its own static FieldDef slice of
 * the inherited dataValue, so all seven share one stored register value. The two-bit field maps to
 * the eGpioConfig enum, and calcFields gives the base class the field list at construction.
 */
using System.ComponentModel;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Represents the view of the CONTROL_A PMBus Register for the OBDEREN4280 chip.
    /// </summary>
    [TypeConverter(typeof(HexFieldsByteRegConverter))]
    public class Obderen4280ControlARegModel: RegisterModelBase
    {
        /// <summary>
        /// A null pair becomes a null register name; calcFields runs for every new instance.
        /// </summary>
        public Obderen4280ControlARegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        private static FieldDef[] _fieldDefs;

        #region FieldDefinition Data
        /// <summary>
        /// This is the only field with width argument 2, which gives room for the four eGpioConfig
        /// values; every other field here has width 1.
        /// </summary>
        private static FieldDef fieldGpioConfig = new FieldDef(7, 2);   // 2 bits
        private static FieldDef fieldTestModeEnable = new FieldDef(5, 1);   // 1 bit
        private static FieldDef fieldMassWriteEnable = new FieldDef(4, 1);   // 1 bit
        private static FieldDef fieldFetOn = new FieldDef(3, 1);   // 1 bit
        private static FieldDef fieldOCAutoRetry = new FieldDef(2, 1);   // 1 bit
        private static FieldDef fieldUVAutoRetry = new FieldDef(1, 1);   // 1 bit
        private static FieldDef fieldOVAutoRetry = new FieldDef(0, 1);   // 1 bit
        #endregion

        /// <summary>
        /// The members are numbered 0 to 3, the four codes a two-bit field can hold, and each label
        /// shows its code in binary; for example, GpoOnB6 = 2 is shown as 2'b 10.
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
            GpoOnC6 = 3,
        };

        #region ModelFields
        /// <summary>
        /// Radio buttons suit a field with exactly four choices. SortedProperty 1 lists it first,
        /// and the checkboxes start at 4.
        /// </summary>
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [PropertyFeel("radiobutton")]
        [SortedProperty(1)]
        public eGpioConfig GPIO_CONFIG
        {
            get
            {
                // Returns the two-bit field as an eGpioConfig; a stored 3 comes back as GpoOnC6.
                return fieldGpioConfig.GetValueAsEnum<eGpioConfig>(dataValue);
            }
            set
            {
                // Writes the enum into the two-bit slice of the same dataValue that the checkbox
                // properties use.
                fieldGpioConfig.SetValueAsEnum<eGpioConfig>(dataValue, value);
            }
        }

        [SortedProperty(4)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) Test Mode Enabled (ADC Disabled)", "(1'b 0) Test Mode Disabled (ADC Enabled)")]
        public bool TEST_MODE_ENABLED
        {
            get
            {
                // Each checkbox property reads its own width-1 field from dataValue.
                return fieldTestModeEnable.GetValueAsBool(dataValue);
            }
            set
            {
                fieldTestModeEnable.SetValueAsBool(dataValue, value);
            }
        }

        [SortedProperty(5)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) Mass write is enabled", "(1'b 0) Mass write is disabled")]
        public bool MASS_WRITE_ENABLE
        {
            get
            {
                return fieldMassWriteEnable.GetValueAsBool(dataValue);
            }
            set
            {
                fieldMassWriteEnable.SetValueAsBool(dataValue, value);
            }
        }

        [SortedProperty(6)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) FET ON", "(1'b 0) FET OFF")]
        public bool FET_ON
        {
            get
            {
                return fieldFetOn.GetValueAsBool(dataValue);
            }
            set
            {
                fieldFetOn.SetValueAsBool(dataValue, value);
            }
        }

        [SortedProperty(7)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) auto-retry after an OC fault", "(1'b 0) do not auto-retry after OC fault")]
        public bool OC_AUTORETRY
        {
            get
            {
                return fieldOCAutoRetry.GetValueAsBool(dataValue);
            }
            set
            {
                fieldOCAutoRetry.SetValueAsBool(dataValue, value);
            }
        }

        [SortedProperty(8)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) auto-retry after an UV fault", "(1'b 0) do not auto-retry after UV fault")]
        public bool UV_AUTORETRY
        {
            get
            {
                return fieldUVAutoRetry.GetValueAsBool(dataValue);
            }
            set
            {
                fieldUVAutoRetry.SetValueAsBool(dataValue, value);
            }
        }

        [SortedProperty(9)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) auto-retry after an OV fault", "(1'b 0) do not auto-retry after OV fault")]
        public bool OV_AUTORETRY
        {
            get
            {
                return fieldOVAutoRetry.GetValueAsBool(dataValue);
            }
            set
            {
                fieldOVAutoRetry.SetValueAsBool(dataValue, value);
            }
        }

        #endregion

        public override string ValueString
        {
            get
            {
                // There are no placeholders in this interpolated string, so the text does not
                // depend on any field.
                return $"$.";
            }
        }

        private static FieldDef[] calcFields()
        {
            // The order runs from the GPIO field down to OV auto-retry, the same order as the
            // FieldDef declarations, and this is the list the base class gets. Each rebuild of the
            // static array holds the same static FieldDef objects.
            _fieldDefs = new FieldDef[] { fieldGpioConfig, fieldTestModeEnable, fieldMassWriteEnable, fieldFetOn, fieldOCAutoRetry, fieldUVAutoRetry, fieldOVAutoRetry };

            return _fieldDefs;
        }
    }
}
