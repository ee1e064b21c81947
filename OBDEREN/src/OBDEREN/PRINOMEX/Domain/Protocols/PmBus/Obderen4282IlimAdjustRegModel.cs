/*
 * Models a one-byte PMBus register, edited in a SmartPropertyGrid, that holds a three-bit code
 * labelled with FB low/high millivolt pairs, a two-bit foldback voltage choice and three one-bit
 * ADC settings. Each property reads or writes the base class's dataValue through a static FieldDef
 * shared by every instance. The static constructor lays these out before any instance exists. The
 * instance constructor passes the array from calcFields(), with the command name from the
 * FieldValuePair, to RegisterModelBase. The nested enums supply the grid's labels for each code.
 */
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [System.ComponentModel.TypeConverter(typeof(HexFieldsByteRegConverter))]
    public class Obderen4282IlimAdjustRegModel : RegisterModelBase
    {
        /// <summary>
        /// A null fvp gives a null name. The static constructor has already run, so calcFields()
        /// sees assigned definitions.
        /// </summary>
        public Obderen4282IlimAdjustRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        /// <summary>
        /// Replaced by each constructor call with a new array of the same five definitions.
        /// </summary>
        private static FieldDef[] _fieldDefs;
        
        private static FieldDef fieldIlimAdjust;
        
        private static FieldDef fieldFoldbackMode;
        
        private static FieldDef fieldVsourceVdd;
        
        private static FieldDef fieldGpioMode;
        
        private static FieldDef field16Bit;

        /// <summary>
        /// The three-bit field shows one radio button per eILimAdjust member. All eight codes, 0 to
        /// 7, are named, so any stored value has a label.
        /// </summary>
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [PropertyFeel("radiobutton")]
        [SortedProperty(2)]
        public eILimAdjust ILIM_ADJUST
        {
            get => fieldIlimAdjust.GetValueAsEnum<eILimAdjust>(dataValue);
            set => fieldIlimAdjust.SetValueAsEnum<eILimAdjust>(dataValue, value);
        }

        [PropertyFeel("radiobutton")]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [SortedProperty(3)]
        public eFoldbackMode FOLDBACK_MODE
        {
            get => fieldFoldbackMode.GetValueAsEnum<eFoldbackMode>(dataValue);
            set => fieldFoldbackMode.SetValueAsEnum<eFoldbackMode>(dataValue, value);
        }

        /// <summary>
        /// This bool uses the radio-button look, so the grid offers the true and false labels as
        /// two choices instead of a checkbox.
        /// </summary>
        [PropertyValueDisplayedAs("(1'b 1) ADC monitors SOURCE Voltage", "(1'b 0) ADC monitors VDD")]
        [PropertyFeel("radiobutton")]
        [SortedProperty(4)]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        public bool VSOURCE_VDD
        {
            get => fieldVsourceVdd.GetValueAsBool(dataValue);
            set => fieldVsourceVdd.SetValueAsBool(dataValue, value);
        }

        [SortedProperty(5)]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) ADC Monitors GPIO2", "(1'b 0) ADC Monitors GPIO3")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public bool GPIO_MODE
        {
            get => fieldGpioMode.GetValueAsBool(dataValue);
            set => fieldGpioMode.SetValueAsBool(dataValue, value);
        }

        
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(6)]
        [PropertyValueDisplayedAs("(1'b 1) ADC will operate in 16-bit mode", "(1'b 0) ADC will operate in 12-bit mode")]
        public bool MODE_16_BIT
        {
            get => field16Bit.GetValueAsBool(dataValue);
            set => field16Bit.SetValueAsBool(dataValue, value);
        }


        /// <summary>
        /// Each FB-high label is 10/3 of its FB-low label, and both rise in equal steps of 0.9375
        /// mV and 3.125 mV. For example, code 3 gives 3.75 + 3×0.9375 = 6.5625 mV low and 12.5 +
        /// 3×3.125 = 21.875 mV high.
        /// </summary>
        public enum eILimAdjust
        {
            [PropertyValueDisplayedAs("(3'b 000) FB low= 3.75mV, FB high= 12.5mV")]
            FBLow3p75_High12p5 = 0,
            [PropertyValueDisplayedAs("(3'b 001) FB low= 4.6875mV, FB high= 15.625mV")]
            FBLow4p6875_High15p625 = 1,
            [PropertyValueDisplayedAs("(3'b 010) FB low= 5.625mV, FB high= 18.75mV")]
            FBLow5p625_High18p75 = 2,
            [PropertyValueDisplayedAs("(3'b 011) FB low= 6.5625mV, FB high= 21.875mV")]
            FBLow6p5625_High21p875 = 3,
            [PropertyValueDisplayedAs("(3'b 100) FB low= 7.5mV, FB high= 25mV")]
            FBLow7p5_High25p0 = 4,
            [PropertyValueDisplayedAs("(3'b 101) FB low= 8.4375mV, FB high= 28.125mV")]
            FBLow8p4375_High21p125 = 5,
            [PropertyValueDisplayedAs("(3'b 110) FB low= 9.375mV, FB high= 31.25mV")]
            FBLow9p375_High31p25 = 6,
            [PropertyValueDisplayedAs("(3'b 111) FB low= 10.3125mV, FB high= 34.375mV")]
            FBLow10p3125_High34p375 = 7,
        }

        /// <summary>
        /// Values equal the raw two-bit codes, and all four codes, 0 to 3, are named.
        /// </summary>
        public enum eFoldbackMode
        {
            [PropertyValueDisplayedAs("(2'b 00) 3.3V")]
            FB3p3 = 0,
            [PropertyValueDisplayedAs("(2'b 01) 5V")]
            FB5 = 1,
            [PropertyValueDisplayedAs("(2'b 10) 12V")]
            FB12 = 2,
            [PropertyValueDisplayedAs("(2'b 11) 24V")]
            FB24 = 3,
        }

        public enum eGpioMode
        {
            Gpio3 = 0,     // ADC Monitors GPIO3
            Gpio2 = 1,     // ADC Monitors GPIO2
        }

        public override string ValueString => $"";

        /// <summary>
        /// Reading the first argument as the highest bit and the second as the width, the fields
        /// cover bits 7-5, 4-3, 2, 1 and 0 exactly once. For example, ILIM_ADJUST code 5 (101) sets
        /// bits 7 and 5, giving 0xA0.
        /// </summary>
        static Obderen4282IlimAdjustRegModel()
        {
            fieldIlimAdjust = new FieldDef(7, 3);
            fieldFoldbackMode = new FieldDef(4, 2);
            fieldVsourceVdd = new FieldDef(2, 1);
            fieldGpioMode = new FieldDef(1, 1);
            field16Bit = new FieldDef(0, 1);
        }

        /// <summary>
        /// Lists the definitions from high bit to low. Like the constructor, it relies on the
        /// static constructor having assigned them first.
        /// </summary>
        private static FieldDef[] calcFields()
        {
            _fieldDefs = new FieldDef[]
            {
                fieldIlimAdjust,
                fieldFoldbackMode,
                fieldVsourceVdd,
                fieldGpioMode,
                field16Bit
            };
            return _fieldDefs;
        }
    }
}
