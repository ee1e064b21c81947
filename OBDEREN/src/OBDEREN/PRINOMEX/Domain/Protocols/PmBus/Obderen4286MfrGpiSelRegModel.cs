using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using System;
using System.ComponentModel;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// OBDEREN4286 Register 0xF8 MFR_GPI_SEL GPI Select Bits.
    /// </summary>
    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class Obderen4286MfrGpiSelRegModel : RegisterModelLongFieldsBase
    {
        public Obderen4286MfrGpiSelRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        /// <summary>
        /// (3'b 000) Input=GPIO1
        /// </summary>
        /// <remarks>
        /// ADC SS Selection
        /// </remarks>
        public enum eGpiSel
        {
            /// <summary>
            /// (3'b 000) Input=GPIO1
            /// </summary>
            [PropertyValueDisplayedAs("(3'b 000) Input=GPIO1")]
            GPIO1 = 0b_000,
            /// <summary>
            /// (3'b 001) Input=GPIO2
            /// </summary>
            [PropertyValueDisplayedAs("(3'b 001) Input=GPIO2")]
            GPIO2 = 0b_001,
            /// <summary>
            /// (3'b 010) Input=GPIO3
            /// </summary>
            [PropertyValueDisplayedAs("(3'b 010) Input=GPIO3")]
            GPIO3 = 0b_010,
            /// <summary>
            /// (3'b 011) Input=GPIO4
            /// </summary>
            [PropertyValueDisplayedAs("(3'b 011) Input=GPIO4")]
            GPIO4 = 0b_011,
            /// <summary>
            /// (3'b 100) Input=GPIO5
            /// </summary>
            [PropertyValueDisplayedAs("(3'b 100) Input=GPIO5")]
            GPIO5 = 0b_100,
            /// <summary>
            /// (3'b 101) Input=GPIO6
            /// </summary>
            [PropertyValueDisplayedAs("(3'b 101) Input=GPIO6")]
            GPIO6 = 0b_101,
            /// <summary>
            /// (3'b 110) Input=GPIO7
            /// </summary>
            [PropertyValueDisplayedAs("(3'b 110) Input=GPIO7")]
            GPIO7 = 0b_110,
            /// <summary>
            /// (3'b 111) Input=GPIO8
            /// </summary>
            [PropertyValueDisplayedAs("(3'b 111) Input=GPIO8")]
            GPIO8 = 0b_111,
        }

        /// <summary>
        /// The enum values equal the raw 3-bit codes, so GPIO_n is stored as n-1. Renumbering the
        /// enum would change what is written to the register.
        /// </summary>
        private static FieldDefLong fieldAdcSsSel;

        /// <summary>
        /// (3'b 000) Input=GPIO1<br />
        /// (3'b 001) Input=GPIO2<br />
        /// (3'b 010) Input=GPIO3<br />
        /// (3'b 011) Input=GPIO4<br />
        /// (3'b 100) Input=GPIO5<br />
        /// (3'b 101) Input=GPIO6<br />
        /// (3'b 110) Input=GPIO7<br />
        /// (3'b 111) Input=GPIO8<br />
        /// </summary>
        /// <remarks>
        /// ADC SS Selection
        /// </remarks>
        [VisualHint.SmartPropertyGrid.SortedProperty(0)]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [PropertyFeel("radiobutton")]
        public eGpiSel ADC_SS_SEL
        {
            get
            {
                return fieldAdcSsSel.GetValueAsEnum<eGpiSel>(dataValue);
            }
            set
            {
                fieldAdcSsSel.SetValueAsEnum<eGpiSel>(dataValue, value);
            }
        }

        /// <summary>
        /// The enable bit and its selector are separate fields, so a selector value is kept in the
        /// register even while the enable bit is clear.
        /// </summary>
        private static FieldDefLong fieldPgiEn;

        /// <summary>
        /// 1'b 1) Enable PGI watchdog function for GPION<br />
        /// 1'b 0) Disable PGI watchdog function<br />
        /// </summary>
        /// <remarks>
        /// PGI Watchdog Function
        /// </remarks>
        [VisualHint.SmartPropertyGrid.SortedProperty(1)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(1'b 1) Enable PGI watchdog function for GPION", "(1'b 0) Disable PGI watchdog function")]
        public Boolean PGI_EN
        {
            get
            {
                return fieldPgiEn.GetValueAsBool(dataValue);
            }
            set
            {
                fieldPgiEn.SetValueAsBool(dataValue, value);
            }
        }

        private static FieldDefLong fieldPgiSel;

        /// <summary>
        /// (3'b 000) Input=GPIO1<br />
        /// (3'b 001) Input=GPIO2<br />
        /// (3'b 010) Input=GPIO3<br />
        /// (3'b 011) Input=GPIO4<br />
        /// (3'b 100) Input=GPIO5<br />
        /// (3'b 101) Input=GPIO6<br />
        /// (3'b 110) Input=GPIO7<br />
        /// (3'b 111) Input=GPIO8<br />
        /// </summary>
        /// <remarks>
        /// PGI Watchdog Function
        /// </remarks>
        [VisualHint.SmartPropertyGrid.SortedProperty(3)]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [PropertyFeel("radiobutton")]
        public eGpiSel PGI_SEL
        {
            get
            {
                return fieldPgiSel.GetValueAsEnum<eGpiSel>(dataValue);
            }
            set
            {
                fieldPgiSel.SetValueAsEnum<eGpiSel>(dataValue, value);
            }
        }

        private static FieldDefLong fieldRbtEn;

        /// <summary>
        /// 1'b 1) Enable Reboot Function for GPION<br />
        /// 1'b 0) Disable Reboot Function<br />
        /// </summary>
        /// <remarks>
        /// Reboot Function
        /// </remarks>
        [VisualHint.SmartPropertyGrid.SortedProperty(4)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(1'b 1) Enable Reboot Function for GPION", "(1'b 0) Disable Reboot Function")]
        public Boolean RBT_EN
        {
            get
            {
                return fieldRbtEn.GetValueAsBool(dataValue);
            }
            set
            {
                fieldRbtEn.SetValueAsBool(dataValue, value);
            }
        }

        private static FieldDefLong fieldRbtSel;

        /// <summary>
        /// (3'b 000) Input=GPIO1<br />
        /// (3'b 001) Input=GPIO2<br />
        /// (3'b 010) Input=GPIO3<br />
        /// (3'b 011) Input=GPIO4<br />
        /// (3'b 100) Input=GPIO5<br />
        /// (3'b 101) Input=GPIO6<br />
        /// (3'b 110) Input=GPIO7<br />
        /// (3'b 111) Input=GPIO8<br />
        /// </summary>
        /// <remarks>
        /// Reboot Function
        /// </remarks>
        [VisualHint.SmartPropertyGrid.SortedProperty(5)]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [PropertyFeel("radiobutton")]
        public eGpiSel RBT_SEL
        {
            get
            {
                return fieldRbtSel.GetValueAsEnum<eGpiSel>(dataValue);
            }
            set
            {
                fieldRbtSel.SetValueAsEnum<eGpiSel>(dataValue, value);
            }
        }

        private static FieldDefLong fieldCmpSel;

        /// <summary>
        /// (3'b 000) Input=GPIO1<br />
        /// (3'b 001) Input=GPIO2<br />
        /// (3'b 010) Input=GPIO3<br />
        /// (3'b 011) Input=GPIO4<br />
        /// (3'b 100) Input=GPIO5<br />
        /// (3'b 101) Input=GPIO6<br />
        /// (3'b 110) Input=GPIO7<br />
        /// (3'b 111) Input=GPIO8<br />
        /// </summary>
        /// <remarks>
        /// COMP Pin Selection
        /// </remarks>
        [VisualHint.SmartPropertyGrid.SortedProperty(7)]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [PropertyFeel("radiobutton")]
        public eGpiSel CMP_SEL
        {
            get
            {
                return fieldCmpSel.GetValueAsEnum<eGpiSel>(dataValue);
            }
            set
            {
                fieldCmpSel.SetValueAsEnum<eGpiSel>(dataValue, value);
            }
        }

        private static FieldDefLong[] _FieldDefLongs;

        /// <summary>
        /// Read as highest bit and width, the fields cover bits 14..12, 11, 10..8, 7, 6..4 and
        /// 2..0. Bits 15 and 3 belong to no property. Each enable bit sits directly above the 3-bit
        /// selector it pairs with.
        /// </summary>
        static Obderen4286MfrGpiSelRegModel()
        {
            // A 3-bit field holds exactly the eight eGpiSel values, 0b000 to 0b111. For example,
            // ADC_SS_SEL = GPIO6 (0b101) at bits 14..12 gives 0x5000.
            fieldAdcSsSel = new FieldDefLong(14, 3);
            fieldPgiEn = new FieldDefLong(11, 1);
            // PGI_SEL shares one enum with ADC_SS_SEL, RBT_SEL and CMP_SEL, so all four selectors
            // offer the same GPIO1 to GPIO8 choices.
            fieldPgiSel = new FieldDefLong(10, 3);
            fieldRbtEn = new FieldDefLong(7, 1);
            fieldRbtSel = new FieldDefLong(6, 3);
            // With CMP_SEL = GPIO8 (0b111) in bits 2..0 and every other field at zero, the
            // register value is 0x0007.
            fieldCmpSel = new FieldDefLong(2, 3);
        }

        /// <summary>
        /// The array order sets the order in which StringFromFieldsLong lists the fields, from bit
        /// 14 down to bit 2.
        /// </summary>
        private static FieldDefLong[] calcFields()
        {
            _FieldDefLongs = new FieldDefLong[] { fieldAdcSsSel, fieldPgiEn, fieldPgiSel, fieldRbtEn, fieldRbtSel, fieldCmpSel };

            return _FieldDefLongs;
        }

        /// <summary>
        /// Formatted value with hex value and binary decomposition
        /// </summary>
        public override string ValueString
        {
            // The formatted text comes from the shared static field list, so it is the same for
            // all instances apart from dataValue.
            get
            {
                return StringFromFieldsLong(_FieldDefLongs);
            }
        }
    }
}
