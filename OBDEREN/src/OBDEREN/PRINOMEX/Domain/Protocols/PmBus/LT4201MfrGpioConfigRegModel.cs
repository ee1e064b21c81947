namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    using System;
    using VisualHint.SmartPropertyGrid;

    /// <summary>
    /// Each property below maps one bit field of the 16-bit value held in dataValue. The hex
    /// converter lets the grid show the raw register next to the decoded fields.
    /// </summary>
    [System.ComponentModel.TypeConverter(typeof(HexFieldsRegConverter))]
    public class LT4201MfrGpioConfigRegModel : RegisterModelLongFieldsBase
    {
        public LT4201MfrGpioConfigRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        /// <summary>
        /// Member values are the raw 3-bit codes of bits [15:13], so they must stay within 0..7. A
        /// value outside that range would not fit the field's width.
        /// </summary>
        public enum eGPIO3 : int
        {
            [PropertyValueDisplayedAs("000b: GPIO3 is an Input according to GPI_FUNCTION")]
            eGPIO3_0 = 0,
            [PropertyValueDisplayedAs("001b: GPIO3 = TSNS")]
            eGPIO3_1 = 1,
            [PropertyValueDisplayedAs("010b: GPIO3 = AUXALERT1#")]
            eGPIO3_2 = 2,
            [PropertyValueDisplayedAs("011b: GPIO3 Tristate")]
            eGPIO3_3 = 3,
            [PropertyValueDisplayedAs("100b: GPIO3 Pulls Low")]
            eGPIO3_4 = 4,
            [PropertyValueDisplayedAs("101b: GPIO3 = FAST_OC_OUT#")]
            eGPIO3_5 = 5,
            [PropertyValueDisplayedAs("110b: GPIO3 = SSDONE#")]
            eGPIO3_6 = 6,
            [PropertyValueDisplayedAs("111b: GPIO3 = LOADSHED")]
            eGPIO3_7 = 7,
        }
        public enum eGPIO2 : int
        {
            [PropertyValueDisplayedAs("000b: GPIO2 is an Input according to GPI_FUNCTION")]
            eGPIO2_0 = 0,
            [PropertyValueDisplayedAs("001b: GPIO2 = ADC Input")]
            eGPIO2_1 = 1,
            [PropertyValueDisplayedAs("010b: GPIO2 = AUXALERT2#")]
            eGPIO2_2 = 2,
            [PropertyValueDisplayedAs("011b: GPIO2 Tristate")]
            eGPIO2_3 = 3,
            [PropertyValueDisplayedAs("100b: GPIO2 Pulls Low")]
            eGPIO2_4 = 4,
            [PropertyValueDisplayedAs("101b: GPIO2 = FAST_OC_OUT#")]
            eGPIO2_5 = 5,
            [PropertyValueDisplayedAs("110b: GPIO2 = SSDONE#")]
            eGPIO2_6 = 6,
            [PropertyValueDisplayedAs("111b: GPIO2 = DIGITAL_CMPOUT (ADC reads V,I,P,T values above WARN threshold, Live)")]
            eGPIO2_7 = 7,
        }
        public enum eGPIO1 : int
        {
            [PropertyValueDisplayedAs("000b: GPIO1 is an input according to GPI_FUNCTION")]
            eGPIO1_0 = 0,
            [PropertyValueDisplayedAs("001b: GPIO1 = ADC Input")]
            eGPIO1_1 = 1,
            [PropertyValueDisplayedAs("010b: GPIO1 = SMBALERT#")]
            eGPIO1_2 = 2,
            [PropertyValueDisplayedAs("011b: GPIO1 Tristate")]
            eGPIO1_3 = 3,
            [PropertyValueDisplayedAs("100b: GPIO1 Pulls Low")]
            eGPIO1_4 = 4,
            [PropertyValueDisplayedAs("101b: GPIO1 = FAST_OC_OUT#")]
            eGPIO1_5 = 5,
            [PropertyValueDisplayedAs("110b: GPIO1 = SSDONE#")]
            eGPIO1_6 = 6,
            [PropertyValueDisplayedAs("111b: GPIO1 = DIGITAL_CMPOUT (ADC reads V,I,P,T values above WARN threshold, Live)")]
            eGPIO1_7 = 7,
        }
        /// <summary>
        /// Codes 000b and 001b show the same assignment, and so do 010b and 011b. Both codes of
        /// each pair are kept so that any raw value read from the register still decodes to a named
        /// member.
        /// </summary>
        public enum eGPI : int
        {
            [PropertyValueDisplayedAs("000b: GPI1= SSTRIG, GPI2=TURBO, GPI3=RESTART#")]
            eGPI_0 = 0,
            [PropertyValueDisplayedAs("001b: GPI1= SSTRIG, GPI2=TURBO, GPI3=RESTART#")]
            eGPI_1 = 1,
            [PropertyValueDisplayedAs("010b: GPI1= SSTRIG, GPI2=RESTART#, GPI3=TURBO")]
            eGPI_2 = 2,
            [PropertyValueDisplayedAs("011b: GPI1= SSTRIG, GPI2=RESTART#, GPI3=TURBO")]
            eGPI_3 = 3,
            [PropertyValueDisplayedAs("100b: GPI1= TURBO, GPI2=SSTRIG, GPI3=RESTART#")]
            eGPI_4 = 4,
            [PropertyValueDisplayedAs("101b: GPI1= TURBO, GPI2=RESTART#, GPI3=SSTRIG")]
            eGPI_5 = 5,
            [PropertyValueDisplayedAs("110b: GPI1= RESTART#, GPI2=SSTRIG, GPI3=TURBO")]
            eGPI_6 = 6,
            [PropertyValueDisplayedAs("111b: GPI1= RESTART#, GPI2=TURBO, GPI3=SSTRIG")]
            eGPI_7 = 7,
        }

        /// <summary>
        /// Holds the field definitions in register order, from the highest bit to the lowest. It is
        /// filled by calcFields, not by the static constructor.
        /// </summary>
        static FieldDefLong[] _FieldDefLongs;

        /// <summary>
        /// Rebuilds the array on each call. The static constructor of the class runs before this
        /// private static method, so none of the entries are null.
        /// </summary>
        private static FieldDefLong[] calcFields()
        {
             _FieldDefLongs = new FieldDefLong[] { _gpio3Function, _gpio2Function, _gpio1Function, _gpiFunction, _ssdoneConfig, _gpio3Polarity, _gpio2Polarity, _gpio1Polarity}; return _FieldDefLongs; 
        }

        /// <summary>
        /// The first argument is the top bit of the field and the second is its width. For example,
        /// (15, 3) covers bits [15:13] and (9, 3) covers bits [9:7]. The fields must not overlap,
        /// so changing one offset means checking the fields next to it.
        /// </summary>
        static LT4201MfrGpioConfigRegModel()
        {
            // These are static readonly fields, so they can only be assigned here or in their
            // declarations. Every property reads them, and each one must be set before any
            // instance property is used.
            _gpio3Function = new FieldDefLong(15, 3);
            _gpio2Function = new FieldDefLong(12, 3);
            _gpio1Function = new FieldDefLong(9, 3);
            _gpiFunction = new FieldDefLong(6, 3);
            // This is a 1-bit field, so bool mapping is used instead of an enum.
            _ssdoneConfig = new FieldDefLong(3, 1);
            _gpio3Polarity = new FieldDefLong(2, 1);
            _gpio2Polarity = new FieldDefLong(1, 1);
            _gpio1Polarity = new FieldDefLong(0, 1);
        }

        /* bits [15:13]:
         *    000b: GPIO3 is an Input according to GPI_FUNCTION
               001b: GPIO3 = TSNS
               010b: GPIO3 = AUXALERT1#
               011b: GPIO3 Tristate
               100b: GPIO3 Pulls Low
               101b: GPIO3 = FAST_OC_OUT#
               110b: GPIO3 = SSDONE#
               111b: GPIO3 = LOADSHED*/
        static readonly FieldDefLong _gpio3Function;
        [SortedProperty(1)]
        [PropertyFeel("list")]
        public eGPIO3 GPIO3_FUNCTION
        {
            // The getter only decodes from dataValue. It keeps no separate copy, so what the grid
            // shows always follows the register value.
            get => _gpio3Function.GetValueAsEnum<eGPIO3>(dataValue);
            // The setter writes only the bits of this field into dataValue.
            set => _gpio3Function.SetValueAsEnum(dataValue, value);
        }
        /* bits [12:10]:
         *      000b: GPIO2 is an Input according to GPI_FUNCTION
                 001b: GPIO2 = ADC Input
                 010b: GPIO2 = AUXALERT2#
                 011b: GPIO2 Tristate
                 100b: GPIO2 Pulls Low
                 101b: GPIO2 = FAST_OC_OUT#
                 110b: GPIO2 = SSDONE#
                 111b: GPIO2 = DIGITAL_CMPOUT (ADC reads V,I,P,T values above WARN threshold, Live) */
        static readonly FieldDefLong _gpio2Function;
        [SortedProperty(2)]
        [PropertyFeel("list")]
        public eGPIO2 GPIO2_FUNCTION
        {
            get => _gpio2Function.GetValueAsEnum<eGPIO2>(dataValue);
            set => _gpio2Function.SetValueAsEnum(dataValue, value);
        }
        /* bits [9:7]:
           *      000b: GPIO1 is an input according to GPI_FUNCTION
                 001b: GPIO1 = ADC Input
                 010b: GPIO1 = SMBALERT#
                 011b: GPIO1 Tristate
                 100b: GPIO1 Pulls Low
                 101b: GPIO1 = FAST_OC_OUT#
                 110b: GPIO1 = SSDONE#
                 111b: GPIO1 = DIGITAL_CMPOUT (ADC reads V,I,P,T values above WARN threshold, Live) */
        static readonly FieldDefLong _gpio1Function;
        [SortedProperty(3)]
        [PropertyFeel("list")]
        public eGPIO1 GPIO1_FUNCTION
        {
            get => _gpio1Function.GetValueAsEnum<eGPIO1>(dataValue);
            set => _gpio1Function.SetValueAsEnum(dataValue, value);
        }

        /* bits [6:4]: 
         *   000b: GPIO1 = SSTRIG (Default), GPIO2=TURBO, GPIO3=RESTART
             001b: GPIO1 = SSTRIG (Default), GPIO2=TURBO, GPIO3=RESTART
             010b: GPIO1 = SSTRIG (Default), GPIO2=RESTART, GPIO3=TURBO
             011b: GPIO1 = SSTRIG (Default), GPIO2=RESTART, GPIO3=TURBO
             100b: GPIO1 = TURBO, GPIO2=SSTRIG (Default), GPIO3=RESTART
             101b: GPIO1 = TURBO, GPIO2=RESTART, GPIO3=SSTRIG (Default)
             110b: GPIO1 = RESTART, GPIO2=SSTRIG (Default), GPIO3=TURBO
             111b: GPIO1 = RESTART, GPIO2=TURBO, GPIO3=SSTRIG (Default) */
        static readonly FieldDefLong _gpiFunction;
        [SortedProperty(4)]
        [PropertyFeel("list")]
        public eGPI GPI_FUNCTION
        {
            // The grid shows the labels from eGPI, not the block comment above. Where the two
            // differ, the labels are what users see.
            get => _gpiFunction.GetValueAsEnum<eGPI>(dataValue);
            set => _gpiFunction.SetValueAsEnum(dataValue, value);
        }

        /* bit [3]:  determines whether SSDONE output is pulsed for 100 uS each conversion or latched 
         *      0b: Latched (to unlatch, write ADC_SS_DONE bit in MFR_ADC_CONTROL to 0)
               1b: 100uS pulse*/
        static readonly FieldDefLong _ssdoneConfig;
        /// <summary>
        /// Radio buttons let both states be shown with their full descriptions. The attribute maps
        /// false to the latched text and true to the pulse text.
        /// </summary>
        [SortedProperty(5)]
        [PropertyFeel("radiobutton")]
        [PropertyValueDisplayedAs(true, false, "0b: Latched (to unlatch, write ADC_SS_DONE bit in MFR_ADC_CONTROL to 0)",
            true, "1b: 100us Pulse" )]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        public bool SSDONE_CONFIG
        {
            get => _ssdoneConfig.GetValueAsBool(dataValue);
            set => _ssdoneConfig.SetValueAsBool(dataValue, value);
        }

        /* bits [2:0] */
        ////////////////////////////////////////////////////////////////////////////////////////////////////////
        static readonly FieldDefLong _gpio3Polarity;
        /// <summary>
        /// Checked (true) writes 1b and inverts the pin. Unchecked writes 0b.
        /// </summary>
        [SortedProperty(6)]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("1b: Invert", "0b: No Invert")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public bool GPIO3_POLARITY
        {
            get => _gpio3Polarity.GetValueAsBool(dataValue);
            set => _gpio3Polarity.SetValueAsBool(dataValue, value);
        }

        ////////////////////////////////////////////////////////////////////////////////////////////////////////
        static readonly FieldDefLong _gpio2Polarity;
        [SortedProperty(7)]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("1b: Invert", "0b: No Invert")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public bool GPIO2_POLARITY
        {
            get => _gpio2Polarity.GetValueAsBool(dataValue);
            set => _gpio2Polarity.SetValueAsBool(dataValue, value);
        }

        ////////////////////////////////////////////////////////////////////////////////////////////////////////
        static readonly FieldDefLong _gpio1Polarity;
        [SortedProperty(8)]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("1b: Invert", "0b: No Invert")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public bool GPIO1_POLARITY
        {
            get => _gpio1Polarity.GetValueAsBool(dataValue);
            set => _gpio1Polarity.SetValueAsBool(dataValue, value);
        }

        /// <summary>
        /// Shows the short hex value followed by the three function fields, one per line. Enum
        /// members print by name, not by their display labels.
        /// </summary>
        public override string ValueString => $"{GetShortHexString()}{Environment.NewLine}{GPIO3_FUNCTION}{Environment.NewLine}{GPIO2_FUNCTION}{Environment.NewLine}{GPIO1_FUNCTION}...";
    }
}
