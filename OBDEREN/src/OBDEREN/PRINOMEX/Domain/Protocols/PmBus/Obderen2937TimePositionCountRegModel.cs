/*
 * Models a register whose low 11 bits hold a 10-bit position count and a one-bit flag, and shows
 * them as property-grid properties plus a one-line summary. The base constructor gets the command
 * name, the field-value pair and the field layout from calcFields. The properties then read and
 * write the shared dataValue through static FieldDef descriptors.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    using System.Collections.Generic;
    using System.Text;

    using System.ComponentModel;
    using VisualHint.SmartPropertyGrid;

    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class Obderen2937TimePositionCountRegModel : RegisterModelBase
    {
        public Obderen2937TimePositionCountRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        private static FieldDef[] _fieldDefs;
        /// <summary>
        /// The pairs (10, 1) and (9, 10) line up with b[10] and b[9:0] in the display names below:
        /// top bit first, then width.
        /// </summary>
        private static FieldDef fieldAtBreakPoint = new FieldDef(10, 1);
        private static FieldDef fieldTimePositionCount = new FieldDef(9, 10);
        /// <summary>
        /// 0x7ff covers bits 10..0, exactly the two fields, so bits 15..11 take no part in
        /// verification.
        /// </summary>
        public override ulong VerificationMask => 0x7ff;
        
        public override List<string>ExtraLtProdFields 
        {
            get {  
                // Builds a new one-entry list on every read, with the entry decoded from UTF-8
                // bytes.
                return new List<string>(new string[] {Encoding.UTF8.GetString(new byte[] { 0x10, 0xd3, 0x33 }) }); }
        }


        [PropertyFeel(PropertyFeelID.CheckBox)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) sp_count is equal to bp_value",
                                  "(1'b 0) sp_count is NOT equal to bp_value")]
        [SortedProperty(1)]
        [DisplayName("sp_bp_test (b[10])")]
        [PropertyDisable]
        public bool sp_bp_test
        {
            // The grid shows this flag disabled, though the setter can still change bit 10 from
            // code.
            get { return fieldAtBreakPoint.GetValueAsBool(this.dataValue); }
            set { fieldAtBreakPoint.SetValueAsBool(this.dataValue, value); }
        }
        [SortedProperty(2)]
        [DisplayName("sp_count (b[9:0])")]
        [PropertyDisable]
        public ushort sp_count
        {
            // There is no setter, so the count can be read but never edited through this property.
            get { return fieldTimePositionCount.GetValue(this.dataValue); }
        }

        public override string ValueString
        {
            get
            {
                // sp_count always fills the first format slot; the second slot gets a suffix text
                // only when sp_bp_test is set, otherwise an empty string.
                string repStr = string.Format(Encoding.UTF8.GetString(new byte[] { 0x10, 0xde, 0x67 }), this.sp_count, this.sp_bp_test ? Encoding.UTF8.GetString(new byte[] { 0x10, 0xdf, 0x53 }) : "");
                return repStr;
            }
        }

        private static FieldDef[] calcFields()
        {
            // Runs inside the base constructor call, after the static initializers have already
            // built both FieldDefs; the array order is the order handed to the base.
            _fieldDefs = new FieldDef[] { fieldAtBreakPoint, fieldTimePositionCount };
            return _fieldDefs;
        }
    }
}
