/*
 * Models a register of six 2-bit range fields, v1 in bits 1..0 up to v6 in bits 11..10, each shown
 * as an eObderen2937Range radio-button property over dataValue. GetRangeForChan gives per-channel
 * access by working out the bit position from a zero-based channel index. It reads the field-value
 * pair's current word instead of dataValue.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    using System.ComponentModel;
    using VisualHint.SmartPropertyGrid;


    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class Obderen2937VRangeRegModel : RegisterModelBase, I2937Range
    {
        public Obderen2937VRangeRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        private static FieldDef[] _fieldDefs;
        /// <summary>
        /// Each pair gives top bit and width, matching the display names: (11, 2) is b[11:10] and
        /// (1, 2) is b[1:0].
        /// </summary>
        private static FieldDef fieldV6Range = new FieldDef(11, 2);
        private static FieldDef fieldV5Range = new FieldDef(9, 2);
        private static FieldDef fieldV4Range = new FieldDef(7, 2);
        private static FieldDef fieldV3Range = new FieldDef(5, 2);
        private static FieldDef fieldV2Range = new FieldDef(3, 2);
        private static FieldDef fieldV1Range = new FieldDef(1, 2);
        /// <summary>
        /// Bits 11..0 cover the six fields; bits 15..12 are not verified.
        /// </summary>
        public override ulong VerificationMask => 0xfff;

        [SortedProperty(1)]
        [DisplayName("v6_range (b[11:10])")]
        [PropertyFeel(PropertyFeelID.RadioButton)]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        public eObderen2937Range v6_range
        {
            get { return fieldV6Range.GetValueAsEnum<eObderen2937Range>(dataValue); }
            set { fieldV6Range.SetValueAsEnum(dataValue, value); }
        }

        [SortedProperty(2)]
        [DisplayName("v5_range (b[9:8])")]
        [PropertyFeel(PropertyFeelID.RadioButton)]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        public eObderen2937Range v5_range
        {
            get { return fieldV5Range.GetValueAsEnum<eObderen2937Range>(dataValue); }
            set { fieldV5Range.SetValueAsEnum(dataValue, value); }
        }


        [SortedProperty(3)]
        [DisplayName("v4_range (b[7:6])")]
        [PropertyFeel(PropertyFeelID.RadioButton)]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        public eObderen2937Range v4_range
        {
            get { return fieldV4Range.GetValueAsEnum<eObderen2937Range>(dataValue); }
            set { fieldV4Range.SetValueAsEnum(dataValue, value); }
        }


        [SortedProperty(4)]
        [DisplayName("v3_range (b[5:4])")]
        [PropertyFeel(PropertyFeelID.RadioButton)]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        public eObderen2937Range v3_range
        {
            get { return fieldV3Range.GetValueAsEnum<eObderen2937Range>(dataValue); }
            set { fieldV3Range.SetValueAsEnum(dataValue, value); }
        }


        [SortedProperty(5)]
        [DisplayName("v2_range (b[3:2])")]
        [PropertyFeel(PropertyFeelID.RadioButton)]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        public eObderen2937Range v2_range
        {
            get { return fieldV2Range.GetValueAsEnum<eObderen2937Range>(dataValue); }
            set { fieldV2Range.SetValueAsEnum(dataValue, value); }
        }

        [SortedProperty(6)]
        [DisplayName("v1_range (b[1:0])")]
        [PropertyFeel(PropertyFeelID.RadioButton)]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        public eObderen2937Range v1_range
        {
            get { return fieldV1Range.GetValueAsEnum<eObderen2937Range>(dataValue); }
            set { fieldV1Range.SetValueAsEnum(dataValue, value); }
        }

        /// <summary>
        /// The channel index is zero-based: chan 0 selects bits 1..0 (v1_range) and chan 5 selects
        /// bits 11..10 (v6_range).
        /// </summary>
        public eObderen2937Range GetRangeForChan(int chan)
        {
            int shift = chan * 2;
            // Example: chan 1 gives shift 2 and mask 0x000C; with word 0x00E4 the masked value is
            // 0x0004, which shifts down to 1. For chan 8 or more, the ushort cast leaves no mask
            // bits, so the result is 0.
            ushort mask = (ushort)(3 << shift);
            // Reads _fvp.CurrentValue directly, not dataValue, so this path bypasses the FieldDef
            // descriptors.
            ushort rv = (ushort)((_fvp.CurrentValue.WordValue.EntireWord & mask) >> shift);
            return (eObderen2937Range)rv;
        }

        private static FieldDef[] calcFields()
        {
            // The array runs from v6 down to v1, high bits first, in the same order as the
            // properties' sort positions.
            _fieldDefs = new FieldDef[] { fieldV6Range, fieldV5Range, fieldV4Range, fieldV3Range, fieldV2Range, fieldV1Range };
            return _fieldDefs;
        }
    }
}
