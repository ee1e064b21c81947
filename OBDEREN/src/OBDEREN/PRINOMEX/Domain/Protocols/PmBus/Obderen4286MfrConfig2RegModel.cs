/*
 * Maps MFR_CONFIG2 register bits to property-grid fields. Static FieldDefLong definitions pick
 * single-bit flags and two 2-bit GPIO selectors out of the base class's dataValue. Flags are bools
 * edited as checkboxes, and the two GPIO_ADIN selectors share one radio-button enum. The
 * constructor passes the command name, the FieldValuePair and calcFields' array to the base,
 * rebuilding that array on every construction, and ValueString prints the register in hex.
 */
using OBDEREN.PRINOMEX.Domain.Protocols;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    //Name: MFR_CONFIG2

    [System.ComponentModel.TypeConverter(typeof(HexFieldsRegConverter))]
    public class Obderen4286MfrConfig2RegModel : RegisterModelLongFieldsBase
    {
        /// <summary>
        /// A null fvp gives the base a null name, and fvp itself is still passed through.
        /// </summary>
        public Obderen4286MfrConfig2RegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        /// <summary>
        /// Static and overwritten by each calcFields call, so all instances see the array from the
        /// latest construction.
        /// </summary>
        static FieldDefLong[] _FieldDefLongs;
        /// <summary>
        /// Flags use a second argument of 1. The two GPIO_ADIN selectors use 2, matching the 2'b
        /// labels of eGpioAdin.
        /// </summary>
        static FieldDefLong fieldInvertEN = new FieldDefLong(13, 1);
        static FieldDefLong fieldSel1M = new FieldDefLong(12, 1);
        static FieldDefLong fieldGpioAdin2 = new FieldDefLong(11, 2);
        static FieldDefLong fieldGpioAdin1 = new FieldDefLong(9, 2);
        static FieldDefLong fieldResetFaultEnable = new FieldDefLong(7, 1);
        static FieldDefLong fieldPowergoodResetControl = new FieldDefLong(6, 1);
        static FieldDefLong fieldMassWriteEnable = new FieldDefLong(5, 1);
        static FieldDefLong fieldCommEnable = new FieldDefLong(3, 1);
        static FieldDefLong fieldExtTempEnable = new FieldDefLong(2, 1);
        static FieldDefLong fieldDbEnbOnEnb = new FieldDefLong(1, 1);
        static FieldDefLong fieldDbDelay = new FieldDefLong(0, 1);

        /// <summary>
        /// Lists each field defined above once, in descending order of the first argument, in a new
        /// array on every call.
        /// </summary>
        static FieldDefLong[] calcFields()
        {
            _FieldDefLongs = new[]
            {
                fieldInvertEN
                ,fieldSel1M
                ,fieldGpioAdin2
                ,fieldGpioAdin1
                ,fieldResetFaultEnable
                ,fieldPowergoodResetControl
                ,fieldMassWriteEnable
                ,fieldCommEnable
                ,fieldExtTempEnable
                ,fieldDbEnbOnEnb
                ,fieldDbDelay
            };
            return _FieldDefLongs;
        }

        /// <summary>
        /// For a bool property, the first display string is the true (1'b 1) label and the second
        /// is the false (1'b 0) label. When set, the EN pin is active LOW.
        /// </summary>
        [SortedProperty(3)]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) EN pin is active LOW", "(1'b 0) EN pin is active HIGH")]
        public bool INVERT_EN
        {
            // The getter turns the one-bit field into a bool, and the setter writes the bool back
            // into the same bit of dataValue.
            get { return fieldInvertEN.GetValueAsBool(this.dataValue); }
            set { fieldInvertEN.SetValueAsBool(this.dataValue, value); }
        }

        [SortedProperty(4)]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) 1Mbit-compatible timing for PMBus enabled", "(1'b 0) 1Mbit-compatible timing for PMBus disabled")]
        public bool SEL_1M
        {
            get { return fieldSel1M.GetValueAsBool(this.dataValue); }
            set { fieldSel1M.SetValueAsBool(this.dataValue, value); }
        }

        /// <summary>
        /// Both selectors choose among GPIO5 to GPIO8 through the shared eGpioAdin, so any change
        /// to that enum affects both properties.
        /// </summary>
        [SortedProperty(5)]
        [PropertyFeel("radiobutton")]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        public eGpioAdin GPIO_ADIN2
        {
            get { return fieldGpioAdin2.GetValueAsEnum<eGpioAdin>(this.dataValue); }
            set { fieldGpioAdin2.SetValueAsEnum<eGpioAdin>(this.dataValue, value); }
        }

        [SortedProperty(6)]
        [PropertyFeel("radiobutton")]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        public eGpioAdin GPIO_ADIN1
        {
            get { return fieldGpioAdin1.GetValueAsEnum<eGpioAdin>(this.dataValue); }
            set { fieldGpioAdin1.SetValueAsEnum<eGpioAdin>(this.dataValue, value); }
        }

        [SortedProperty(7)]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) EN# falling edge resets fault register bits", "(1'b 0) EN# falling edge resets fault register bits")]
        public bool RESET_FAULT_ENABLE
        {
            get { return fieldResetFaultEnable.GetValueAsBool(this.dataValue); }
            set { fieldResetFaultEnable.SetValueAsBool(this.dataValue, value); }
        }

        /// <summary>
        /// Chooses what resets PG_LATCH: FB going low when set, or the FET turning off when clear.
        /// </summary>
        [SortedProperty(8)]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) FB Low Resets PG_LATCH", "(1'b 0) FET Off Resets PG_LATCH")]
        public bool PWRGD_RESET_CNTRL
        {
            get { return fieldPowergoodResetControl.GetValueAsBool(this.dataValue); }
            set { fieldPowergoodResetControl.SetValueAsBool(this.dataValue, value); }
        }

        [SortedProperty(9)]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Mass Write Enabled", "(1'b 0) Mass Write Disabled")]
        public bool MASS_WRITE_ENABLE
        {
            get { return fieldMassWriteEnable.GetValueAsBool(this.dataValue); }
            set { fieldMassWriteEnable.SetValueAsBool(this.dataValue, value); }
        }

        [SortedProperty(11)]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) COMM pin fn enabled", "(1'b 0) COMM pin fn disabled")]
        public bool COMM_ENABLE
        {
            get { return fieldCommEnable.GetValueAsBool(this.dataValue); }
            set { fieldCommEnable.SetValueAsBool(this.dataValue, value); }
        }

        /// <summary>
        /// When set, GPIO3 serves the external temperature sensor.
        /// </summary>
        [SortedProperty(12)]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) External temperature sensor on GPIO3 enabled", "(1'b 0) External temperature sensor on GPIO3 disabled")]
        public bool EXT_TEMP_ENABLE
        {
            get { return fieldExtTempEnable.GetValueAsBool(this.dataValue); }
            set { fieldExtTempEnable.SetValueAsBool(this.dataValue, value); }
        }

        /// <summary>
        /// When set, EN# transitions pass through the debounce timer whose length DB_DLY selects.
        /// </summary>
        [SortedProperty(13)]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) debounce timer enabled for EN# transitions", "(1'b 0) debounce timer disabled for EN# transitions")]
        public bool DB_ENB_ON_ENB
        {
            get { return fieldDbEnbOnEnb.GetValueAsBool(this.dataValue); }
            set { fieldDbEnbOnEnb.SetValueAsBool(this.dataValue, value); }
        }

        /// <summary>
        /// One bit switches two timings together: 11.3ms debounce with a 22.6ms PG delay when
        /// clear, or 90.6ms with 181ms when set. In each pair the PG delay is about twice the
        /// debounce.
        /// </summary>
        [SortedProperty(14)]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) 90.6ms debounce, 181ms PG delay", "(1'b 0) 11.3ms debounce, 22.6ms PG delay")]
        public bool DB_DLY
        {
            get { return fieldDbDelay.GetValueAsBool(this.dataValue); }
            set { fieldDbDelay.SetValueAsBool(this.dataValue, value); }
        }

        /// <summary>
        /// Uses the same 16-digit uppercase hex form as MFR_CONFIG1, so 0x2080 shows as
        /// 0000000000002080.
        /// </summary>
        public override string ValueString => $"{this.dataValue:X16}";

        /// <summary>
        /// The code is added to GPIO5's number. For example, 2'b 11 is 3, which selects GPIO8.
        /// </summary>
        public enum eGpioAdin
        {
            [PropertyValueDisplayedAs("(2'b 00) GPIO5")]
            Gpio5 = 0x0,
            [PropertyValueDisplayedAs("(2'b 01) GPIO6")]
            Gpio6 = 0x1,
            [PropertyValueDisplayedAs("(2'b 10) GPIO7")]
            Gpio7 = 0x2,
            [PropertyValueDisplayedAs("(2'b 11) GPIO8")]
            Gpio8 = 0x3,

        }
    }
}
