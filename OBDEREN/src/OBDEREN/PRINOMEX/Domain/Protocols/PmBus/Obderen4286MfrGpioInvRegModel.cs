using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using System;
using System.ComponentModel;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// OBDEREN4286 Register 0xF9 MFR_GPIO_INV: GPIO Polarity Select Bits.
    /// </summary>
    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class Obderen4286MfrGpioInvRegModel : RegisterModelLongFieldsBase
    {
        public Obderen4286MfrGpioInvRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        /// <summary>
        /// The field definitions are static and set once in the static constructor, so they exist
        /// before any property getter or setter runs.
        /// </summary>
        private static FieldDefLong fieldAdcSsInv;
        /// <summary>
        /// 1'b 1) falling edge of associated GPIO pin triggers ADC SS (ADC_SS# input)<br />
        /// 1'b 0) rising edge of associated GPIO pin triggers ADC SS (ADC_SS input)<br />
        /// </summary>
        /// <remarks>
        /// ADC SS POLARITY
        /// </remarks>
        [VisualHint.SmartPropertyGrid.SortedProperty(1)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(1'b 1) falling edge of associated GPIO pin triggers ADC SS (ADC_SS# input)", "(1'b 0) rising edge of associated GPIO pin triggers ADC SS (ADC_SS input)")]
        public Boolean ADC_SS_INV
        {
            // Every property reads and writes the instance's dataValue through a static field
            // definition, so a field's position is shared by all instances of this register model.
            get
            {
                return fieldAdcSsInv.GetValueAsBool(dataValue);
            }
            set
            {
                fieldAdcSsInv.SetValueAsBool(dataValue, value);
            }
        }

        private static FieldDefLong fieldPgiInv;

        /// <summary>
        /// 1'b 1) falling edge of GPIO pin prevents PGI fault (PGI# input)<br />
        /// 1'b 0) rising edge of GPIO pin prevents PGI fault (PGI# input)<br />
        /// </summary>
        /// <remarks>
        /// PG POLARITY
        /// </remarks>
        [VisualHint.SmartPropertyGrid.SortedProperty(2)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(1'b 1) falling edge of GPIO pin prevents PGI fault (PGI# input)", "(1'b 0) rising edge of GPIO pin prevents PGI fault (PGI# input)")]
        public Boolean PG_INV
        {
            get
            {
                return fieldPgiInv.GetValueAsBool(dataValue);
            }
            set
            {
                fieldPgiInv.SetValueAsBool(dataValue, value);
            }
        }

        private static FieldDefLong fieldRbtInv;

        /// <summary>
        /// 1'b 1) falling edge of GPIO pin triggers reboot (REBOOT# input)<br />
        /// 1'b 0) rising edge of GPIO pin triggers reboot (REBOOT# input)<br />
        /// </summary>
        /// <remarks>
        /// RESTART POLARITY
        /// </remarks>
        [VisualHint.SmartPropertyGrid.SortedProperty(3)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(1'b 1) falling edge of GPIO pin triggers reboot (REBOOT# input)", "(1'b 0) rising edge of GPIO pin triggers reboot (REBOOT# input)")]
        public Boolean RBT_INV
        {
            get
            {
                return fieldRbtInv.GetValueAsBool(dataValue);
            }
            set
            {
                fieldRbtInv.SetValueAsBool(dataValue, value);
            }
        }

        /// <summary>
        /// INV1 to INV8 share one remarks text and differ only in the pin number, their bit and
        /// their SortedProperty order (4 to 11, GPIO8 first).
        /// </summary>
        private static FieldDefLong fieldInv8;

        /// <summary>
        /// 1'b 1) GPIO8 pin pulls low when specified output bit is high<br />
        /// 1'b 0) GPIO8 pin pulls low when specified output bit is low<br />
        /// </summary>
        /// <remarks>
        /// INVERT GPIO_N PIN OUTPUT OF BIT N; WHERE N=1,2,3,4,5,6,7,8
        /// </remarks>
        [VisualHint.SmartPropertyGrid.SortedProperty(4)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(1'b 1) GPIO8 pin pulls low when specified output bit is high", "(1'b 0) GPIO8 pin pulls low when specified output bit is low")]
        public Boolean INV8
        {
            get
            {
                return fieldInv8.GetValueAsBool(dataValue);
            }
            set
            {
                fieldInv8.SetValueAsBool(dataValue, value);
            }
        }

        private static FieldDefLong fieldInv7;

        /// <summary>
        /// 1'b 1) GPIO7 pin pulls low when specified output bit is high<br />
        /// 1'b 0) GPIO7 pin pulls low when specified output bit is low<br />
        /// </summary>
        /// <remarks>
        /// INVERT GPIO_N PIN OUTPUT OF BIT N; WHERE N=1,2,3,4,5,6,7,8
        /// </remarks>
        [VisualHint.SmartPropertyGrid.SortedProperty(5)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(1'b 1) GPIO7 pin pulls low when specified output bit is high", "(1'b 0) GPIO7 pin pulls low when specified output bit is low")]
        public Boolean INV7
        {
            get
            {
                return fieldInv7.GetValueAsBool(dataValue);
            }
            set
            {
                fieldInv7.SetValueAsBool(dataValue, value);
            }
        }

        private static FieldDefLong fieldInv6;

        /// <summary>
        /// 1'b 1) GPIO6 pin pulls low when specified output bit is high<br />
        /// 1'b 0) GPIO6 pin pulls low when specified output bit is low<br />
        /// </summary>
        /// <remarks>
        /// INVERT GPIO_N PIN OUTPUT OF BIT N; WHERE N=1,2,3,4,5,6,7,8
        /// </remarks>
        [VisualHint.SmartPropertyGrid.SortedProperty(6)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(1'b 1) GPIO6 pin pulls low when specified output bit is high", "(1'b 0) GPIO6 pin pulls low when specified output bit is low")]
        public Boolean INV6
        {
            get
            {
                return fieldInv6.GetValueAsBool(dataValue);
            }
            set
            {
                fieldInv6.SetValueAsBool(dataValue, value);
            }
        }

        private static FieldDefLong fieldInv5;

        /// <summary>
        /// 1'b 1) GPIO5 pin pulls low when specified output bit is high<br />
        /// 1'b 0) GPIO5 pin pulls low when specified output bit is low<br />
        /// </summary>
        /// <remarks>
        /// INVERT GPIO_N PIN OUTPUT OF BIT N; WHERE N=1,2,3,4,5,6,7,8
        /// </remarks>
        [VisualHint.SmartPropertyGrid.SortedProperty(7)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(1'b 1) GPIO5 pin pulls low when specified output bit is high", "(1'b 0) GPIO5 pin pulls low when specified output bit is low")]
        public Boolean INV5
        {
            get
            {
                return fieldInv5.GetValueAsBool(dataValue);
            }
            set
            {
                fieldInv5.SetValueAsBool(dataValue, value);
            }
        }

        private static FieldDefLong fieldInv4;

        /// <summary>
        /// 1'b 1) GPIO4 pin pulls low when specified output bit is high<br />
        /// 1'b 0) GPIO4 pin pulls low when specified output bit is low<br />
        /// </summary>
        /// <remarks>
        /// INVERT GPIO_N PIN OUTPUT OF BIT N; WHERE N=1,2,3,4,5,6,7,8
        /// </remarks>
        [VisualHint.SmartPropertyGrid.SortedProperty(8)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(1'b 1) GPIO4 pin pulls low when specified output bit is high", "(1'b 0) GPIO4 pin pulls low when specified output bit is low")]
        public Boolean INV4
        {
            get
            {
                return fieldInv4.GetValueAsBool(dataValue);
            }
            set
            {
                fieldInv4.SetValueAsBool(dataValue, value);
            }
        }

        private static FieldDefLong fieldInv3;

        /// <summary>
        /// 1'b 1) GPIO3 pin pulls low when specified output bit is high<br />
        /// 1'b 0) GPIO3 pin pulls low when specified output bit is low<br />
        /// </summary>
        /// <remarks>
        /// INVERT GPIO_N PIN OUTPUT OF BIT N; WHERE N=1,2,3,4,5,6,7,8
        /// </remarks>
        [VisualHint.SmartPropertyGrid.SortedProperty(9)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(1'b 1) GPIO3 pin pulls low when specified output bit is high", "(1'b 0) GPIO3 pin pulls low when specified output bit is low")]
        public Boolean INV3
        {
            get
            {
                return fieldInv3.GetValueAsBool(dataValue);
            }
            set
            {
                fieldInv3.SetValueAsBool(dataValue, value);
            }
        }

        private static FieldDefLong fieldInv2;

        /// <summary>
        /// 1'b 1) GPIO2 pin pulls low when specified output bit is high<br />
        /// 1'b 0) GPIO2 pin pulls low when specified output bit is low<br />
        /// </summary>
        /// <remarks>
        /// INVERT GPIO_N PIN OUTPUT OF BIT N; WHERE N=1,2,3,4,5,6,7,8
        /// </remarks>
        [VisualHint.SmartPropertyGrid.SortedProperty(10)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(1'b 1) GPIO2 pin pulls low when specified output bit is high", "(1'b 0) GPIO2 pin pulls low when specified output bit is low")]
        public Boolean INV2
        {
            get
            {
                return fieldInv2.GetValueAsBool(dataValue);
            }
            set
            {
                fieldInv2.SetValueAsBool(dataValue, value);
            }
        }

        private static FieldDefLong fieldInv1;

        /// <summary>
        /// 1'b 1) GPIO1 pin pulls low when specified output bit is high<br />
        /// 1'b 0) GPIO1 pin pulls low when specified output bit is low<br />
        /// </summary>
        /// <remarks>
        /// INVERT GPIO_N PIN OUTPUT OF BIT N; WHERE N=1,2,3,4,5,6,7,8
        /// </remarks>
        [VisualHint.SmartPropertyGrid.SortedProperty(11)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(1'b 1) GPIO1 pin pulls low when specified output bit is high", "(1'b 0) GPIO1 pin pulls low when specified output bit is low")]
        public Boolean INV1
        {
            get
            {
                return fieldInv1.GetValueAsBool(dataValue);
            }
            set
            {
                fieldInv1.SetValueAsBool(dataValue, value);
            }
        }

        private static FieldDefLong[] _FieldDefLongs;

        /// <summary>
        /// Taking each first argument as the field's highest bit and the second as its width, the
        /// eleven one-bit fields sit at bits 11, 10, 9 and 7 down to 0. Bit 8 and bits 12 and up
        /// are left out, so no property here reads or writes them.
        /// </summary>
        static Obderen4286MfrGpioInvRegModel()
        {
            // The ADC SS, PG and restart polarity bits take the top three positions (11, 10, 9),
            // matching SortedProperty 1 to 3 on their properties.
            fieldAdcSsInv = new FieldDefLong(11, 1);
            fieldPgiInv = new FieldDefLong(10, 1);
            fieldRbtInv = new FieldDefLong(9, 1);
            // INVn sits at bit n-1, so GPIO8 maps to bit 7 and GPIO1 to bit 0. For example, INV8
            // and INV1 both set with every other field clear gives 0x0081.
            fieldInv8 = new FieldDefLong(7, 1);
            fieldInv7 = new FieldDefLong(6, 1);
            fieldInv6 = new FieldDefLong(5, 1);
            fieldInv5 = new FieldDefLong(4, 1);
            fieldInv4 = new FieldDefLong(3, 1);
            fieldInv3 = new FieldDefLong(2, 1);
            fieldInv2 = new FieldDefLong(1, 1);
            fieldInv1 = new FieldDefLong(0, 1);
        }

        /// <summary>
        /// The array order sets the order in which StringFromFieldsLong lists the fields, from the
        /// highest bit down. A new field must be added both here and in the static constructor.
        /// </summary>
        private static FieldDefLong[] calcFields()
        {
            // These are the same static FieldDefLong instances built in the static constructor.
            // Reassigning one there without rebuilding this array would leave the array pointing
            // at the old definition.
            _FieldDefLongs = new FieldDefLong[] { fieldAdcSsInv, fieldPgiInv, fieldRbtInv, fieldInv8, fieldInv7, fieldInv6, fieldInv5, fieldInv4, fieldInv3, fieldInv2, fieldInv1 };

            return _FieldDefLongs;
        }

        /// <summary>
        /// Formatted value with hex value and binary decomposition
        /// </summary>
        public override string ValueString
        {
            // The formatted text comes from the shared static field list, so every instance of
            // this register lists the same fields and differs only in dataValue.
            get
            {
                return StringFromFieldsLong(_FieldDefLongs);
            }
        }
    }
}
