/*
 * Shows a 16-bit status word in a property grid as fourteen separate boolean properties, one per
 * defined bit. The static constructor assigns one single-bit field definition per property, and
 * each instance constructor passes those definitions to the base class through calcFields along
 * with the command name. Every property getter and setter then reads or writes its own bit of the
 * shared dataValue through its field definition. The field objects are static, so all instances
 * decode the same bit layout and differ only in their data.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    using OBDEREN.PRINOMEX.PropertyStuff;
    using System.ComponentModel;
    using VisualHint.SmartPropertyGrid;

    /// <summary>
    /// Maps MFR_SYSTEM_STATUS2 onto one checkbox per warning bit. Read as (top bit, width), each
    /// field is a single bit. Bits 13 and 12 have no property, so the grid never shows or edits
    /// them.
    /// </summary>
    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class Obderen4286MfrSystemStatus2RegModel : RegisterModelLongFieldsBase
    {
        /// <summary>
        /// A null fvp gives a null name instead of dereferencing PmbusCommand, and the null fvp is
        /// still passed through. calcFields runs as a base-constructor argument, after the static
        /// constructor has run, so the array it builds holds the assigned fields.
        /// </summary>
        public Obderen4286MfrSystemStatus2RegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        /// <summary>
        /// Each construction replaces this with a new array of the same field objects, so it always
        /// holds the list from the most recent instance.
        /// </summary>
        private static FieldDefLong[] _FieldDefLongs;

        /// <summary>
        /// Statics are shared by every instance. The static constructor below must assign them
        /// before any property getter runs.
        /// </summary>
        private static FieldDefLong fieldPowerFailedWarning;
        /// <summary>
        /// Bit 14 has mask 0x4000, so a raw 0xC000 sets both this flag and the power-failed flag.
        /// </summary>
        private static FieldDefLong fieldFetShortWarning;
        private static FieldDefLong fieldAdin2UvWarning;
        /// <summary>
        /// Bit 11 has mask 0x0800. Bits 13 and 12, masks 0x2000 and 0x1000, have no definition
        /// here.
        /// </summary>
        private static FieldDefLong fieldAdin2OvWarning;
        private static FieldDefLong fieldAdin1UvWarning;
        private static FieldDefLong fieldAdin1OvWarning;
        private static FieldDefLong fieldCh2IoutUcWarning;
        private static FieldDefLong fieldCh2IoutOcWarning;
        private static FieldDefLong fieldCh1IoutUcWarning;
        private static FieldDefLong fieldCh1IoutOcWarning;
        private static FieldDefLong fieldVdsUvWarning;
        private static FieldDefLong fieldVdsOvWarning;
        private static FieldDefLong fieldIoutUcWarning;
        private static FieldDefLong fieldPinUpWarning;

        /// <summary>
        /// Runs once, before the first instance is constructed or any static member is used. If an
        /// assignment is removed, calcFields puts a null in the list and that property's getter has
        /// no field to read.
        /// </summary>
        static Obderen4286MfrSystemStatus2RegModel()
        {
            // The first argument is the bit position and the width is always 1, so each getter and
            // setter touches exactly one bit of dataValue. The two top bits sit at 15 and 14, then
            // the list jumps to 11.
            fieldPowerFailedWarning = new FieldDefLong(15, 1);
            fieldFetShortWarning = new FieldDefLong(14, 1);
            // Bits 11 down to 0 are contiguous here. Each ADIN, CH, VDS and IOUT pair puts UV or
            // UC in the higher bit and OV or OC in the lower one.
            fieldAdin2UvWarning = new FieldDefLong(11, 1);
            fieldAdin2OvWarning = new FieldDefLong(10, 1);
            fieldAdin1UvWarning = new FieldDefLong(9, 1);
            fieldAdin1OvWarning = new FieldDefLong(8, 1);
            // The CH2 pair takes bits 7 and 6 (masks 0x0080 and 0x0040), and the CH1 pair below
            // takes bits 5 and 4.
            fieldCh2IoutUcWarning = new FieldDefLong(7, 1);
            fieldCh2IoutOcWarning = new FieldDefLong(6, 1);
            fieldCh1IoutUcWarning = new FieldDefLong(5, 1);
            fieldCh1IoutOcWarning = new FieldDefLong(4, 1);
            // The VDS pair takes bits 3 and 2, masks 0x0008 and 0x0004.
            fieldVdsUvWarning = new FieldDefLong(3, 1);
            fieldVdsOvWarning = new FieldDefLong(2, 1);
            fieldIoutUcWarning = new FieldDefLong(1, 1);
            // Bit 0 has mask 0x0001, so a raw 0x8001 sets only this flag and the power-failed
            // flag.
            fieldPinUpWarning = new FieldDefLong(0, 1);
        }

        /// <summary>
        /// Builds the field list in the same high-to-low bit order as the SortedProperty numbers.
        /// Keep both orders matched when adding a bit.
        /// </summary>
        private static FieldDefLong[] calcFields()
        {
            // The array has fourteen entries, one per property and none for bits 13 and 12. A new
            // bit needs its field here as well as its static assignment and a property.
            _FieldDefLongs = new FieldDefLong[]
                                 {
                                     fieldPowerFailedWarning, fieldFetShortWarning, fieldAdin2UvWarning,
                                     fieldAdin2OvWarning, fieldAdin1UvWarning, fieldAdin1OvWarning, fieldCh2IoutUcWarning
                                     , fieldCh2IoutOcWarning, fieldCh1IoutUcWarning, fieldCh1IoutOcWarning,
                                     fieldVdsUvWarning, fieldVdsOvWarning, fieldIoutUcWarning, fieldPinUpWarning
                                 };
            // Each caller gets a fresh array, while the static field only keeps a reference to the
            // most recent one.
            return _FieldDefLongs;
        }

        /// <summary>
        /// SortedProperty numbers run from 1 at bit 15 to 14 at bit 0, so the grid lists bits from
        /// most to least significant.
        /// </summary>
        [SortedProperty(1)]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) POWER_FAILED_STATUS went active (loss of VOUT after initially good)", "(1'b 0) OK")]
        public bool POWER_FAILED_WARNING
        {
            // Reads bit 15, so a raw 0x8000 reads true and 0x7FFF reads false.
            get { return fieldPowerFailedWarning.GetValueAsBool(dataValue); }
            // Writes only bit 15 of dataValue. The other thirteen flags keep their values.
            set { fieldPowerFailedWarning.SetValueAsBool(dataValue, value); }
        }

        [SortedProperty(2)]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) FET Short Fault occurred", "(1'b 0) OK")]
        public bool FET_SHORT_WARNING
        {
            // Reads bit 14. A raw 0x4000 gives true here and false for the bit-15 flag.
            get { return fieldFetShortWarning.GetValueAsBool(dataValue); }
            set { fieldFetShortWarning.SetValueAsBool(dataValue, value); }
        }

        [SortedProperty(3)]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) ADIN2 under warning occurred", "(1'b 0) OK")]
        public bool ADIN2_UV_WARNING
        {
            // Reads bit 11, the highest bit in the contiguous run from 11 down to 0.
            get { return fieldAdin2UvWarning.GetValueAsBool(dataValue); }
            set { fieldAdin2UvWarning.SetValueAsBool(dataValue, value); }
        }

        [SortedProperty(4)]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) ADIN2 over warning  occurred", "(1'b 0) OK")]
        public bool ADIN2_OV_WARNING
        {
            // Reads bit 10, the OV half of the ADIN2 pair. A raw 0x0C00 sets both ADIN2 flags.
            get { return fieldAdin2OvWarning.GetValueAsBool(dataValue); }
            set { fieldAdin2OvWarning.SetValueAsBool(dataValue, value); }
        }

        [SortedProperty(5)]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) ADIN1 under warning  occurred", "(1'b 0) OK")]
        public bool ADIN1_UV_WARNING
        {
            // Reads bit 9. A raw 0x0200 gives true here and false for every other property.
            get { return fieldAdin1UvWarning.GetValueAsBool(dataValue); }
            set { fieldAdin1UvWarning.SetValueAsBool(dataValue, value); }
        }

        [SortedProperty(6)]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) ADIN1 over warning  occurred", "(1'b 0) OK")]
        public bool ADIN1_OV_WARNING
        {
            // Reads bit 8, the lowest bit of the upper byte. A raw 0x0100 gives true only here.
            get { return fieldAdin1OvWarning.GetValueAsBool(dataValue); }
            set { fieldAdin1OvWarning.SetValueAsBool(dataValue, value); }
        }

        [SortedProperty(7)]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) CH2 IOUT under warning occurred (VSENSE2+ - VSENSE2-)", "(1'b 0) OK")]
        public bool CH2_IOUT_UC_WARNING
        {
            // Reads bit 7, the top bit of the low byte. A raw 0x0080 gives true only here.
            get { return fieldCh2IoutUcWarning.GetValueAsBool(dataValue); }
            set { fieldCh2IoutUcWarning.SetValueAsBool(dataValue, value); }
        }

        [SortedProperty(8)]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) CH2 IOUT over warning occurred (VSENSE2+ - VSENSE2-)", "(1'b 0) OK")]
        public bool CH2_IOUT_OC_WARNING
        {
            // Reads bit 6, the OC half of the CH2 pair.
            get { return fieldCh2IoutOcWarning.GetValueAsBool(dataValue); }
            set { fieldCh2IoutOcWarning.SetValueAsBool(dataValue, value); }
        }

        [SortedProperty(9)]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) CH1 IOUT under warning occurred (VSENSE1+ - VSENSE1-)", "(1'b 0) OK")]
        public bool CH1_IOUT_UC_WARNING
        {
            // Reads bit 5. A raw 0x0030 sets both CH1 flags.
            get { return fieldCh1IoutUcWarning.GetValueAsBool(dataValue); }
            set { fieldCh1IoutUcWarning.SetValueAsBool(dataValue, value); }
        }

        [SortedProperty(10)]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) CH1 IOUT over warning occurred (VSENSE1+ - VSENSE1-)", "(1'b 0) OK")]
        public bool CH1_IOUT_OC_WARNING
        {
            // Reads bit 4, mask 0x0010.
            get { return fieldCh1IoutOcWarning.GetValueAsBool(dataValue); }
            set { fieldCh1IoutOcWarning.SetValueAsBool(dataValue, value); }
        }

        [SortedProperty(11)]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) VDS under warning occurred", "(1'b 0) OK")]
        public bool VDS_UV_WARNING
        {
            // Reads bit 3, mask 0x0008.
            get { return fieldVdsUvWarning.GetValueAsBool(dataValue); }
            set { fieldVdsUvWarning.SetValueAsBool(dataValue, value); }
        }

        [SortedProperty(12)]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) VDS over warning occurred", "(1'b 0) OK")]
        public bool VDS_OV_WARNING
        {
            // Reads bit 2, mask 0x0004.
            get { return fieldVdsOvWarning.GetValueAsBool(dataValue); }
            set { fieldVdsOvWarning.SetValueAsBool(dataValue, value); }
        }

        [SortedProperty(13)]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) IOUT under warning occurred", "(1'b 0) OK")]
        public bool IOUT_UC_WARNING
        {
            // Reads bit 1, mask 0x0002. A raw 0x0003 sets this flag and PIN_UP_WARNING together.
            get { return fieldIoutUcWarning.GetValueAsBool(dataValue); }
            set { fieldIoutUcWarning.SetValueAsBool(dataValue, value); }
        }

        /// <summary>
        /// Sort number 14 puts this last, matching its place at the end of the calcFields list.
        /// </summary>
        [SortedProperty(14)]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) PIN under warning limit", "(1'b 0) PIN > warning limit")]
        public bool PIN_UP_WARNING
        {
            // Reads bit 0. Unlike the other flags, the grid labels its false state with a limit
            // comparison instead of OK.
            get { return fieldPinUpWarning.GetValueAsBool(dataValue); }
            // Writes only bit 0, so toggling this on 0x8000 gives 0x8001 and the bit-15 flag stays
            // set.
            set { fieldPinUpWarning.SetValueAsBool(dataValue, value); }
        }

        /// <summary>
        /// Returns an empty string, so no summary text is shown for this register.
        /// </summary>
        public override string ValueString => string.Format("");
    }
}
