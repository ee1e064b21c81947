/*
 * Models a one-byte PMBus GPIO configuration register that the user edits in a SmartPropertyGrid;
 * none of its properties is marked disabled. Six one-bit flags and one two-bit GPIO1 mode read and
 * write the base class's dataValue through static FieldDef objects shared by every instance. The
 * static constructor lays out the fields. The instance constructor hands the array from
 * calcFields(), plus the command name from the FieldValuePair, to RegisterModelBase. The nested
 * eGpio1Config enum names the four codes of the two-bit field and gives their display labels.
 */
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [System.ComponentModel.TypeConverter(typeof(HexFieldsByteRegConverter))]
    public class Obderen4282GpioConfigRegModel : RegisterModelBase
    {
        /// <summary>
        /// A null fvp gives a null name. calcFields() is safe to call here because the static
        /// constructor has already run before any instance is built.
        /// </summary>
        public Obderen4282GpioConfigRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        /// <summary>
        /// Rebuilt by every constructor call, so it always holds the same seven definitions in bit
        /// order.
        /// </summary>
        private static FieldDef[] _fieldDefs;

        private static FieldDef fieldGpio3Pd;
        private static FieldDef fieldGpio2Pd;
        private static FieldDef fieldGpio1Config;
        private static FieldDef fieldGpio1Output;
        private static FieldDef fieldAdcConvAlert;
        private static FieldDef fieldStressToGpio2;
        private static FieldDef fieldMeterOverflowAlert;

        /// <summary>
        /// SortedProperty values 10 through 16 order the rows from bit 7 down to bit 0. The display
        /// strings label the true and false states of each checkbox.
        /// </summary>
        [SortedProperty(10)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) Pull GPIO3 pin low", "(1'b 0) HiZ GPIO3 pin")]
        public bool GPIO3_PD
        {
            get => fieldGpio3Pd.GetValueAsBool(dataValue);
            set => fieldGpio3Pd.SetValueAsBool(dataValue, value);
        }
        [PropertyFeel("checkbox")]
        [SortedProperty(11)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Pull GPIO2 pin low", "(1'b 0) HiZ GPIO2 pin")]
        public bool GPIO2_PD
        {
            get => fieldGpio2Pd.GetValueAsBool(dataValue);
            set => fieldGpio2Pd.SetValueAsBool(dataValue, value);
        }
        /// <summary>
        /// A two-bit field shown as one radio button per eGpio1Config member. The enum names all
        /// four codes, 0 to 3, so every value the field can hold maps to a named choice; for
        /// example, bits 10 read back as PowerBad.
        /// </summary>
        [PropertyFeel("radiobutton")]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [SortedProperty(12)]
        public eGpio1Config GPIO1_CONFIG
        {
            get => fieldGpio1Config.GetValueAsEnum<eGpio1Config>(dataValue);
            set => fieldGpio1Config.SetValueAsEnum<eGpio1Config>(dataValue, value);
        }
        
        [SortedProperty(13)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Set GPIO1 Output as 1", "(1'b 0) Set GPIO1 Output as 0")]
        [PropertyFeel("checkbox")]
        public bool GPIO1_OUTPUT
        {
            get => fieldGpio1Output.GetValueAsBool(dataValue);
            set => fieldGpio1Output.SetValueAsBool(dataValue, value);
        }
        
        [SortedProperty(14)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) Enable Alert on ADC Complete", "(1'b 0) No Alert on ADC Complete")]
        public bool ADC_CONV_ALERT
        {
            get => fieldAdcConvAlert.GetValueAsBool(dataValue);
            set => fieldAdcConvAlert.SetValueAsBool(dataValue, value);
        }
        
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [SortedProperty(15)]
        [PropertyValueDisplayedAs("(1'b 1) Pull GPIO2 Low when MOSFET stressed", "(1'b 0) No Effect on GPIO2")]
        public bool STRESS_TO_GPIO2
        {
            get => fieldStressToGpio2.GetValueAsBool(dataValue);
            set => fieldStressToGpio2.SetValueAsBool(dataValue, value);
        }
        
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(16)]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) Enable Alert when Meter Overflows", "(1'b 0) No Alert on Meter Overflow")]
        public bool METER_OVERFLOW_ALERT
        {
            get => fieldMeterOverflowAlert.GetValueAsBool(dataValue);
            set => fieldMeterOverflowAlert.SetValueAsBool(dataValue, value);
        }
        public override string ValueString => $"";

        /// <summary>
        /// FieldDef(5, 2) is the only multi-bit field. If the first argument is the highest bit and
        /// the second the width, it spans bits 5 and 4. That is why GPIO1_OUTPUT starts at bit 3
        /// and the seven fields cover bits 7 to 0 without gaps or overlaps.
        /// </summary>
        static Obderen4282GpioConfigRegModel()
        {

            fieldGpio3Pd = new FieldDef( 7, 1 );
            fieldGpio2Pd = new FieldDef( 6, 1 );
            fieldGpio1Config = new FieldDef( 5, 2 );
            fieldGpio1Output = new FieldDef( 3, 1 );
            fieldAdcConvAlert = new FieldDef( 2, 1 );
            fieldStressToGpio2 = new FieldDef( 1, 1 );
            fieldMeterOverflowAlert = new FieldDef( 0, 1 );
        }

        /// <summary>
        /// Lists the definitions from high bit to low. It reads the static fields, so it must run
        /// after the static constructor, not from a static field initializer.
        /// </summary>
        private static FieldDef[] calcFields()
        {
            _fieldDefs = new FieldDef[]
            {
                fieldGpio3Pd,
                fieldGpio2Pd,
                fieldGpio1Config,
                fieldGpio1Output,
                fieldAdcConvAlert,
                fieldStressToGpio2,
                fieldMeterOverflowAlert
            };
            return _fieldDefs;
        }


        /// <summary>
        /// Each member's value equals its raw two-bit code, so the stored value and the enum cast
        /// are the same number. The attribute text, prefixed with the code in Verilog-style binary,
        /// is what the grid shows.
        /// </summary>
        public enum eGpio1Config
        {
            [PropertyValueDisplayedAs("(2'b 00) Power Good")]
            PowerGood = 0,       // Power Good
            [PropertyValueDisplayedAs("(2'b 01) GP Output")]
            Gpo = 1,             // GP Output
            [PropertyValueDisplayedAs("(2'b 10) Power Bad")]
            PowerBad = 2,        // Power Bad
            [PropertyValueDisplayedAs("(2'b 11) GP Input")]
            Gpi = 3,             // GP Input
        }
    }
}
