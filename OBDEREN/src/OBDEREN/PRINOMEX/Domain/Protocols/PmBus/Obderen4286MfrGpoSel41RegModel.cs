/*
 * Models a 16-bit register as four selector fields, SEL4 down to SEL1, each a four-bit slice of
 * the shared dataValue that the property grid shows as radio buttons. The static constructor
 * defines the slices, calcFields hands them to the base class during every construction, and the
 * properties and ValueString all read and write through those shared definitions.
 */
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using System.ComponentModel;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// OBDEREN4286 Register 0xDE MFR_GPIO_CONFIG[4:1]: GPIO4, GPIO3, GPIO2 and GPIO1 Configuration Select.
    /// </summary>
    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class Obderen4286MfrGpoSel41RegModel : RegisterModelLongFieldsBase
    {
        /// <summary>
        /// A null pair passes a null name instead of reading PmbusCommand; calcFields runs here,
        /// after the static constructor, so the array holds filled definitions.
        /// </summary>
        public Obderen4286MfrGpoSel41RegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        private static FieldDefLong fieldSel4;

        [VisualHint.SmartPropertyGrid.SortedProperty(0)]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [PropertyFeel("radiobutton")]
        public eGpioSel4 SEL4
        {
            get
            {
                // Decodes this field's four-bit slice of dataValue into the enum; the setter
                // writes the chosen enum value into the same slice.
                return fieldSel4.GetValueAsEnum<eGpioSel4>(dataValue);
            }
            set
            {
                fieldSel4.SetValueAsEnum<eGpioSel4>(dataValue, value);
            }
        }

        private static FieldDefLong fieldSel3;

        [VisualHint.SmartPropertyGrid.SortedProperty(1)]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [PropertyFeel("radiobutton")]
        public eGpioSel3 SEL3
        {
            get
            {
                return fieldSel3.GetValueAsEnum<eGpioSel3>(dataValue);
            }
            set
            {
                fieldSel3.SetValueAsEnum<eGpioSel3>(dataValue, value);
            }
        }

        private static FieldDefLong fieldSel2;

        [VisualHint.SmartPropertyGrid.SortedProperty(2)]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [PropertyFeel("radiobutton")]
        public eGpioSel4 SEL2
        {
            get
            {
                return fieldSel2.GetValueAsEnum<eGpioSel4>(dataValue);
            }
            set
            {
                fieldSel2.SetValueAsEnum<eGpioSel4>(dataValue, value);
            }
        }

        private static FieldDefLong fieldSel1;

        [VisualHint.SmartPropertyGrid.SortedProperty(3)]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [PropertyFeel("radiobutton")]
        public eGpioSel4 SEL1
        {
            get
            {
                return fieldSel1.GetValueAsEnum<eGpioSel4>(dataValue);
            }
            set
            {
                fieldSel1.SetValueAsEnum<eGpioSel4>(dataValue, value);
            }
        }

        private static FieldDefLong[] _FieldDefLongs;

        static Obderen4286MfrGpoSel41RegModel()
        {
            // Every width is 4 and the first arguments step down by four from 15; if the first
            // argument marks a field's top bit, the four fields cover bits 15 to 0 without
            // overlap.
            fieldSel4 = new FieldDefLong(15, 4);
            fieldSel3 = new FieldDefLong(11, 4);
            fieldSel2 = new FieldDefLong(7, 4);
            fieldSel1 = new FieldDefLong(3, 4);
        }

        private static FieldDefLong[] calcFields()
        {
            // The array is rebuilt and reassigned to the static field on each construction; its
            // order, highest slice first, is the order ValueString passes to StringFromFieldsLong.
            _FieldDefLongs = new FieldDefLong[] { fieldSel4, fieldSel3, fieldSel2, fieldSel1 };

            return _FieldDefLongs;
        }

        /// <summary>
        /// Formatted value with hex value and binary decomposition
        /// </summary>
        public override string ValueString
        {
            get
            {
                // Reads the static array, so every instance is formatted with the same field
                // layout.
                return StringFromFieldsLong(_FieldDefLongs);
            }
        }
    }
}
