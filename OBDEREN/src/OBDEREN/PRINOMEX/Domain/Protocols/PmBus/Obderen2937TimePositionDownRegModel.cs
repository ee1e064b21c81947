/*
 * Models a register that packs a 5-bit reserved field, a pull-down flag at bit 10 and a 10-bit
 * sequence-down position. The base class gets the name, the pair and the FieldDef layout, and each
 * property maps its bits of dataValue. The position setter clamps input to the field's 0..1023
 * range. ValueString picks its wording by whether the position is zero.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    using System;
    using System.Text;

    using System.ComponentModel;
    using VisualHint.SmartPropertyGrid;

    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class Obderen2937TimePositionDownRegModel : RegisterModelBase
    {
        public Obderen2937TimePositionDownRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        private static FieldDef[] _fieldDefs;
        /// <summary>
        /// Bits 15..11 lie outside VerificationMask 0x7ff below, so they are not part of the
        /// verified value.
        /// </summary>
        private static FieldDef fielReserved15_11 = new FieldDef(15, 5);
        private static FieldDef fieldActivePulldown = new FieldDef(10, 1);
        private static FieldDef fieldTimePositionSequenceDown = new FieldDef(9, 10);
        public override ulong VerificationMask => 0x7ff;
        [PropertyDisable]
        [SortedProperty(1)]
        [DisplayName("reserved (b[15:11])")]
        [Browsable(false)]
        public ushort reserved_15_11
        {
            get { return fielReserved15_11.GetValue(this.dataValue); }
            set { fielReserved15_11.SetValue(this.dataValue, value); }
        }


        [SortedProperty(2)]
        [DisplayName("active_pull_down (b[10])")]
        [PropertyFeel(PropertyFeelID.CheckBox)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Active pull-down enabled whenever ENn is low",
                                  "(1'b 0) Active pull-down disabled")]
        public bool active_pull_down
        {
            get { return fieldActivePulldown.GetValueAsBool(this.dataValue); }
            set { fieldActivePulldown.SetValueAsBool(this.dataValue, value); }
        }
        [DisplayName("seq_down_position (b[9:0])")]
        [PropertyValidator(typeof(PropertyValidatorMinMax), (ushort)0, (ushort)1023)]
        [SortedProperty(3)]
        public ushort seq_down_position
        {
            get { return fieldTimePositionSequenceDown.GetValue(this.dataValue); }
            // A ushort can reach 65535 while the field holds only 10 bits, so the value is clamped
            // before storing: 2000 becomes 1023. The lower clamp never changes a ushort.
            set
            {
                double d = value;
                d = Math.Min(1023, d);
                d = Math.Max(0, d);
                fieldTimePositionSequenceDown.SetValue(this.dataValue, (ushort)d);
            }
        }

        public override string ValueString
        {
            get
            {
                // A zero position gets a text chosen only by active_pull_down; any other position
                // is formatted as a number.
                if (this.seq_down_position == 0)
                {
                    string repStr = string.Format(Encoding.UTF8.GetString(new byte[] { 0x10, 0xde, 0x8 }), this.active_pull_down ? Encoding.UTF8.GetString(new byte[] { 0x11, 0x53 }) : Encoding.UTF8.GetString(new byte[] { 0x10, 0xff, 0x23 }));
                    return repStr;
                }
                else
                {
                    string repStr = string.Format(Encoding.UTF8.GetString(new byte[] { 0x10, 0xff, 0x5b }), this.seq_down_position);
                    return repStr;
                }
            }
        }

        private static FieldDef[] calcFields()
        {
            // The array lists the fields from high bits to low, matching the sort order of the
            // properties.
            _fieldDefs = new FieldDef[] { fielReserved15_11, fieldActivePulldown, fieldTimePositionSequenceDown };
            return _fieldDefs;
        }
    }
}
