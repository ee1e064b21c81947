/*
 * Models a byte-wide register as single-bit flags that a property grid shows as checkboxes. A
 * static constructor builds one field definition per bit. During construction, calcFields gathers
 * those definitions from bit 7 down to bit 0 and hands the array to the base class. Each property
 * then reads or writes its own bit of the shared dataValue through its definition. Bit 6 has no
 * definition, so it is neither listed nor shown. ValueString shows the whole raw value rather than
 * any single flag.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using VisualHint.SmartPropertyGrid;

    [TypeConverter(typeof(HexFieldsByteRegConverter))]
    public class Obderen4286MfrAdcConfigRegModel : RegisterModelLongFieldsBase
    {
        /// <summary>
        /// A null pair sends both the name and the pair to the base as null. Otherwise the name
        /// comes from the pair's PmbusCommand, which must then be non-null or the call throws.
        /// calcFields runs inside the base-call arguments, and by then the field definitions are
        /// already filled, because C# runs a static constructor before the first instance is built.
        /// </summary>
        public Obderen4286MfrAdcConfigRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        /// <summary>
        /// Holds the array most recently built by calcFields. Every construction replaces it with a
        /// new array that holds the same seven shared definitions.
        /// </summary>
        private static FieldDefLong[] _FieldDefLongs;
        // 7:7 R/W (1) 15_BIT_MODE
        private static FieldDefLong field15BitMode;
        // 5:5 R/W (0) ADIN2_SELECT
        private static FieldDefLong fieldAdin2Select;
        // 4:4 R/W (0) ADIN1_SELECT
        private static FieldDefLong fieldAdin1Select;
        // 3:3 R/W (0) CH2_IOUT_SELECT
        private static FieldDefLong fieldCh2IoutSelect;
        // 2:2 R/W (0) CH1_IOUT_SELECT
        private static FieldDefLong fieldCh1IoutSelect;
        // 1:1 R/W (0) VDS_SELECT
        private static FieldDefLong fieldVdsSelect;
        // 0:0 R/W (0) VIN_VOUT_SELECT
        private static FieldDefLong fieldVinVoutSelect;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static FieldDefLong[] calcFields()
        {
            // Order matters: the list runs from bit 7 down to bit 0, which matches the
            // SortedProperty numbers 1 to 7 on the properties below.
            _FieldDefLongs = new FieldDefLong[] { field15BitMode, fieldAdin2Select, fieldAdin1Select, fieldCh2IoutSelect, fieldCh1IoutSelect, fieldVdsSelect, fieldVinVoutSelect };

            return _FieldDefLongs;
        }

        /// <summary>
        ///  D7/B7:const bool PROP_15_BIT_MODE                   15_BIT_MODE
        /// </summary>
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [SortedProperty(1)]
        [DisplayName("15_BIT_MODE")]
        [PropertyValueDisplayedAs("(1'b 1) 15-bit mode (2.2ms / reading)", "(1'b 0) 12 bit ADC Mode (0.283ms / reading)")]
        public bool PROP_15_BIT_MODE
        {
            // The grid shows the first PropertyValueDisplayedAs text when this bit reads 1 and the
            // second when it reads 0. For example, a raw value of 0x81 reads true here and true
            // for VIN_VOUT_SELECT, and false for the five flags in between.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return field15BitMode.GetValueAsBool(this.dataValue); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { field15BitMode.SetValueAsBool(this.dataValue, value); }
        }

        // D5/B5:const bool PROP_ADIN2_SELECT
        [PropertyValueDisplayedAs("(1'b 1) ADIN2 selected as Aux Input for ADC", "(1'b 0) Not Selected")]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(2)]
        public bool ADIN2_SELECT
        {
            // Same pattern as the other flags: only bit 5 is addressed through this definition,
            // and the other bits are left to their own definitions.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return fieldAdin2Select.GetValueAsBool(this.dataValue); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { fieldAdin2Select.SetValueAsBool(this.dataValue, value); }
        }

        //  D4/B4:const bool PROP_ADIN1_SELECT
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) ADIN1 selected as Aux Input for ADC", "(1'b 0) Not Selected")]
        [SortedProperty(3)]
        public bool ADIN1_SELECT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return fieldAdin1Select.GetValueAsBool(this.dataValue); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { fieldAdin1Select.SetValueAsBool(this.dataValue, value); }
        }
        // D3/B3:const bool PROP_CH2_IOUT_SELECT            CH2_IOUT_SELECT
        [PropertyValueDisplayedAs("(1'b 1) CH2 IOUT (VSENSE2+ - VSENSE2-) selected as Aux Input for ADC", "(1'b 0) Not Selected")]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(4)]
        public bool CH2_IOUT_SELECT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return fieldCh2IoutSelect.GetValueAsBool(this.dataValue); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { fieldCh2IoutSelect.SetValueAsBool(this.dataValue, value); }
        }

        /// D2/B2:const bool PROP_CH1_IOUT_SELECT            CH1_IOUT_SELECT
        [PropertyValueDisplayedAs("(1'b 1) CH1 IOUT (VSENSE1+ - VSENSE1-) selected as Aux Input for ADC", "(1'b 0) Not Selected")]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(5)]
        public bool CH1_IOUT_SELECT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return fieldCh1IoutSelect.GetValueAsBool(this.dataValue); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { fieldCh1IoutSelect.SetValueAsBool(this.dataValue, value); }
        }

        //  D1/B1:const bool PROP_VDS_SELECT                 VDS_SELECT
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs( "(1'b 1) VDS selected as Aux Input for ADC", "(1'b 0) Not Selected")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(6)]
        public bool VDS_SELECT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return fieldVdsSelect.GetValueAsBool(this.dataValue); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { fieldVdsSelect.SetValueAsBool(this.dataValue, value); }
        }

        //  D0/B0:const bool PROP_VIN_VOUT_SELECT            VIN_VOUT_SELECT
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs( "(1'b 1) VIN or VOUT selected as Aux Input for ADC (based VPWR_SELECT in MFR_CONFIG1)", "(1'b 0) Not Selected")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(7)]
        public bool VIN_VOUT_SELECT
        {
            // The displayed text ties this bit to VPWR_SELECT in another register, but this model
            // only stores the bit and never reads that other register.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return fieldVinVoutSelect.GetValueAsBool(this.dataValue); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { fieldVinVoutSelect.SetValueAsBool(this.dataValue, value); }
        }

        /// value string
        public override string ValueString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Formats dataValue as a whole, so the grid's value column shows the complete
                // register value and not a decoded field.
                return string.Format(@"{0}", this.dataValue);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static Obderen4286MfrAdcConfigRegModel()
        {
            // The first argument matches the top bit in the field comments above, and the second
            // is the field width, which is 1 for every flag here. The four-bit (3, 4) definition
            // for bits 3:0 in the averaging model follows the same pattern. These positions must
            // stay in step with the D7..D0 notes on the properties.
            field15BitMode = new FieldDefLong(7, 1);
            fieldAdin2Select = new FieldDefLong(5, 1);
            fieldAdin1Select = new FieldDefLong(4, 1);
            fieldCh2IoutSelect = new FieldDefLong(3, 1);
            fieldCh1IoutSelect = new FieldDefLong(2, 1);
            fieldVdsSelect = new FieldDefLong(1, 1);
            fieldVinVoutSelect = new FieldDefLong(0, 1);
        }
    }
}
