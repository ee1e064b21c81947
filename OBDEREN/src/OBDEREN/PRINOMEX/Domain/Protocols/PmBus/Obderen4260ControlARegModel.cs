/*
 * Maps a control register's eight bits onto one two-bit enum field and six boolean flags for
 * display in a property grid. A static constructor defines each field's top bit and width once for
 * the type. calcFields passes those shared definitions to the base constructor. Each property then
 * reads or writes its bits of the inherited dataValue. The nested eGpioConfig enum lists the four
 * values of the two-bit field, each with its display label.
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
    public class Obderen4260ControlARegModel : RegisterModelBase
    {
        /// <summary>
        /// A null fvp gives the base a null name. The static constructor has finished before this
        /// runs, so calcFields returns initialized definitions.
        /// </summary>
        public Obderen4260ControlARegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        /// <summary>
        /// Replaced on every construction by a new array that holds the same seven shared FieldDef
        /// objects.
        /// </summary>
        static FieldDef[] _fieldDefs;
        static FieldDef fieldGpioConfig;
        static FieldDef fieldTestModeEnable;
        static FieldDef fieldMassWriteEnable;
        static FieldDef fieldFetOn;
        static FieldDef fieldOCAutoRetry;
        static FieldDef fieldUVAutoRetry;
        static FieldDef fieldOVAutoRetry;

        /// <summary>
        /// Sorted first, shown as radio buttons with one choice per eGpioConfig member.
        /// </summary>
        [SortedProperty(1)]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [PropertyFeel("radiobutton")]
        public eGpioConfig GPIO_CONFIG
        {
            // Converts the two-bit value to eGpioConfig. For example, bit 7 set and bit 6 clear
            // give 0b10, which is GpoOnB6.
            get { return fieldGpioConfig.GetValueAsEnum<eGpioConfig>(dataValue); }
            set { fieldGpioConfig.SetValueAsEnum<eGpioConfig>(dataValue, value); }
        }

        [SortedProperty(4)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) Test Mode Enabled (ADC Disabled)", "(1'b 0) Test Mode Disabled (ADC Enabled)")]
        public Boolean TEST_MODE_ENABLED
        {
            // Bit 5, the first single-bit field below the GPIO pair.
            get { return fieldTestModeEnable.GetValueAsBool(dataValue); }
            set { fieldTestModeEnable.SetValueAsBool(dataValue, value); }
        }

        [SortedProperty(5)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) Mass write is enabled", "(1'b 0) Mass write is disabled")]
        public Boolean MASS_WRITE_ENABLE
        {
            get { return fieldMassWriteEnable.GetValueAsBool(dataValue); }
            set { fieldMassWriteEnable.SetValueAsBool(dataValue, value); }
        }

        [SortedProperty(6)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) FET ON", "(1'b 0) FET OFF")]
        public Boolean FET_ON
        {
            // Bit 3, so a register value of 0x08 alone reads as FET ON.
            get { return fieldFetOn.GetValueAsBool(dataValue); }
            set { fieldFetOn.SetValueAsBool(dataValue, value); }
        }

        [SortedProperty(7)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) auto-retry after an OC fault", "(1'b 0) do not auto-retry after OC fault")]
        public Boolean OC_AUTORETRY
        {
            get { return fieldOCAutoRetry.GetValueAsBool(dataValue); }
            set { fieldOCAutoRetry.SetValueAsBool(dataValue, value); }
        }

        [SortedProperty(8)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) auto-retry after an UV fault", "(1'b 0) do not auto-retry after UV fault")]
        public Boolean UV_AUTORETRY
        {
            get { return fieldUVAutoRetry.GetValueAsBool(dataValue); }
            set { fieldUVAutoRetry.SetValueAsBool(dataValue, value); }
        }

        [SortedProperty(9)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) auto-retry after an OV fault", "(1'b 0) do not auto-retry after OV fault")]
        public Boolean OV_AUTORETRY
        {
            get { return fieldOVAutoRetry.GetValueAsBool(dataValue); }
            set { fieldOVAutoRetry.SetValueAsBool(dataValue, value); }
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
        /// Lists the fields from the top bit down, GPIO pair first. Stores the array in _fieldDefs
        /// before the base constructor receives it.
        /// </summary>
        static FieldDef[] calcFields()
        {
            _fieldDefs = new FieldDef[] { fieldGpioConfig, fieldTestModeEnable, fieldMassWriteEnable, fieldFetOn, fieldOCAutoRetry, fieldUVAutoRetry, fieldOVAutoRetry };
            return _fieldDefs;
        }

        static Obderen4260ControlARegModel()
        {
            // FieldDef takes a field's top bit and its width. So (7, 2) covers bits 7 and 6, which
            // is why the next field starts at bit 5 and all eight bits are in use.
            fieldGpioConfig = new FieldDef(7, 2); //2 bit
            fieldTestModeEnable = new FieldDef(5, 1);
            fieldMassWriteEnable = new FieldDef(4, 1);
            fieldFetOn = new FieldDef(3, 1);
            fieldOCAutoRetry = new FieldDef(2, 1);
            fieldUVAutoRetry = new FieldDef(1, 1);
            fieldOVAutoRetry = new FieldDef(0, 1);
        }
        /// <summary>
        /// Each member's value equals the raw two-bit pattern shown at the start of its label, so
        /// the stored bits map directly to a member.
        /// </summary>
        public enum eGpioConfig : int //type - make properties readable in propertyGridView
        {
            [PropertyValueDisplayedAs("(2'b 00) PGOODB (active low) on pin C3")]
            PGoodBarOnC3 = 0b00,
            [PropertyValueDisplayedAs("(2'b 01) PGOOD (active high) on pin C3")]
            PGoodOnC3 = 0b01,
            [PropertyValueDisplayedAs("(2'b 10) GPO on pin B6")]
            GpoOnB6 = 0b10,
            [PropertyValueDisplayedAs("(2'b 11) GPI on pin C6")]
            GpoOnC6 = 0b11,
        }
    }
    #endregion
}
