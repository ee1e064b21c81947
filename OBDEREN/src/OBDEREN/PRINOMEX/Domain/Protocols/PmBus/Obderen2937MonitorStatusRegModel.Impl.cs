/*
 * Presents a 16-bit monitor status register as fourteen named one-bit flags for a
 * SmartPropertyGrid view, on top of the FieldValuePair that RegisterModelBase wraps. A static
 * constructor lays out the bit fields, calcFields hands them to the base constructor, and each
 * bool property reads or writes its bit in the shared dataValue through its FieldDef. Reading
 * ValueString first recolors the RSTB and rail fields, then returns the names of the set bits or
 * "OK". GetRegisterColor judges the whole register only by the twelve rail bits, so the RSTB and
 * margin bits never turn it bad.
 */
using System.Collections.Generic;
using System.Drawing;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    using System.Runtime.CompilerServices;
    using VisualHint.SmartPropertyGrid;
    using H = PmbusConstants.ColorDefs;
    using GROUPING = System.ComponentModel.CategoryAttribute;
    using DESCR = System.ComponentModel.DescriptionAttribute;
    using TYPECONV = System.ComponentModel.TypeConverterAttribute;
    using NAME = System.ComponentModel.DisplayNameAttribute;
    using SORD = VisualHint.SmartPropertyGrid.SortedPropertyAttribute;
    using PMEMBER = VisualHint.SmartPropertyGrid.PropertyLookAttribute;
    using PDISABLE = VisualHint.SmartPropertyGrid.PropertyDisableAttribute;
    using BFEEL = VisualHint.SmartPropertyGrid.PropertyFeelAttribute;
    using CBLOOKDISP = VisualHint.SmartPropertyGrid.PropertyValueDisplayedAsAttribute;
    /// <summary>
    /// The model keeps no register value of its own: every property reads and writes the dataValue
    /// held by RegisterModelBase through a static FieldDef, so all instances share one field layout
    /// but not their data.
    /// </summary>
    [TYPECONV(typeof(HexFieldsRegConverter))]
    /// <summary>
    /// deals with PmbusDefs to produce more user friendly values to display
    /// </summary>
    public class Obderen2937MonitorStatusRegModel : RegisterModelBase
    {
        /// <summary>
        /// A null fvp passes a null name to the base, otherwise the command's name is used.
        /// calcFields runs as a base constructor argument, and the static constructor has already
        /// filled the FieldDef fields by then, so the array it builds holds no nulls.
        /// </summary>
        public Obderen2937MonitorStatusRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        /// <summary>
        /// Holds the array most recently built by calcFields; it is replaced each time a model is
        /// constructed.
        /// </summary>
        private static FieldDef[] _fieldDefs;
        /// <summary>
        /// One definition per status bit, shared by every instance and filled once by the static
        /// constructor.
        /// </summary>
        private static FieldDef fieldMarginStatus;
        private static FieldDef fieldRstBStatus;
        private static FieldDef fieldV6OVLimit;
        private static FieldDef fieldV6UVLimit;
        private static FieldDef fieldV5OVLimit;
        private static FieldDef fieldV5UVLimit;
        private static FieldDef fieldV4OVLimit;
        private static FieldDef fieldV4UVLimit;
        private static FieldDef fieldV3OVLimit;
        private static FieldDef fieldV3UVLimit;
        private static FieldDef fieldV2OVLimit;
        private static FieldDef fieldV2UVLimit;
        private static FieldDef fieldV1OVLimit;
        private static FieldDef fieldV1UVLimit;

        /// <summary>
        /// Each FieldDef gets the bit index that the display names show as b[n] and a width of 1;
        /// bits 14 and 15 get no field. Rails pair the over-limit bit at 2n-1 with the under-limit
        /// bit at 2n-2, so V6 uses 11 and 10 and V1 uses 1 and 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static Obderen2937MonitorStatusRegModel()
        {
            fieldMarginStatus = new FieldDef(13, 1);
            fieldRstBStatus = new FieldDef(12, 1);
            fieldV6OVLimit = new FieldDef(11, 1);
            fieldV6UVLimit = new FieldDef(10, 1);
            fieldV5OVLimit = new FieldDef(9, 1);
            fieldV5UVLimit = new FieldDef(8, 1);
            fieldV4OVLimit = new FieldDef(7, 1);
            fieldV4UVLimit = new FieldDef(6, 1);
            fieldV3OVLimit = new FieldDef(5, 1);
            fieldV3UVLimit = new FieldDef(4, 1);
            fieldV2OVLimit = new FieldDef(3, 1);
            fieldV2UVLimit = new FieldDef(2, 1);
            fieldV1OVLimit = new FieldDef(1, 1);
            fieldV1UVLimit = new FieldDef(0, 1);
        }

        /// <summary>
        /// The array runs from bit 13 down to bit 0, the same order as the static constructor, and
        /// is stored in _fieldDefs before it is returned to the base constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static FieldDef[] calcFields() { _fieldDefs = new FieldDef[] { fieldMarginStatus, fieldRstBStatus, fieldV6OVLimit, fieldV6UVLimit, fieldV5OVLimit, fieldV5UVLimit, fieldV4OVLimit, fieldV4UVLimit, fieldV3OVLimit, fieldV3UVLimit, fieldV2OVLimit, fieldV2UVLimit, fieldV1OVLimit, fieldV1UVLimit }; return _fieldDefs; }
        /// <summary>
        /// Reports all 16 low bits as the mask, which takes in bits 14 and 15 as well, though no
        /// field here is defined on them.
        /// </summary>
        public override ulong VerificationMask { [MethodImpl(MethodImplOptions.NoInlining)] get { return 0xffff; } }

        /// <summary>
        /// A new list is built on every read, so a caller that changes the returned list does not
        /// change what the next read returns.
        /// </summary>
        public override List<string> ExtraLtProdFields { [MethodImpl(MethodImplOptions.NoInlining)] get => new List<string> { "status" }; }

        /// <summary>
        /// The margin bit is listed in ValueString but gets no color from updateColors and is
        /// outside the 0xfff mask of GetRegisterColor.
        /// </summary>
        [SortedProperty(1)]
        [PMEMBER(typeof(PropertyCheckboxLook))]
        [PropertyDisable]
        [BFEEL("checkbox")]
        [CBLOOKDISP("(1'b 1) Margin function active", "(1'b 0) Margin function inactive")]
        [NAME("margin_status (b[13])")]
        public bool margin_status { [MethodImpl(MethodImplOptions.NoInlining)] get { return fieldMarginStatus.GetValueAsBool(dataValue); } [MethodImpl(MethodImplOptions.NoInlining)] set { fieldMarginStatus.SetValueAsBool(dataValue, value); } }

        /// <summary>
        /// The RSTB bit turns its own field bad in updateColors and leads the ValueString text,
        /// though it sorts second in the grid; like the margin bit it does not affect
        /// GetRegisterColor.
        /// </summary>
        [SortedProperty(2)]
        [PMEMBER(typeof(PropertyCheckboxLook))]
        [PropertyDisable]
        [BFEEL("checkbox")]
        [CBLOOKDISP("(1'b 1) RSTB is low", "(1'b 0) RSTB is high")]
        [NAME("rstb_status (b[12])")]
        public bool rstb_status { [MethodImpl(MethodImplOptions.NoInlining)] get { return fieldRstBStatus.GetValueAsBool(dataValue); } [MethodImpl(MethodImplOptions.NoInlining)] set { fieldRstBStatus.SetValueAsBool(dataValue, value); } }

        /// <summary>
        /// The setter changes only bit 11 of dataValue; a set bit here makes ValueString name
        /// v6_ov_status and makes GetRegisterColor return the bad color, since bit 11 lies inside
        /// 0xfff.
        /// </summary>
        [SortedProperty(3)]
        [PMEMBER(typeof(PropertyCheckboxLook))]
        [PropertyDisable]
        [BFEEL("checkbox")]
        [CBLOOKDISP("(1'b 1) hi limit violation is present", "(1'b 0) no violation")]
        [NAME("v6_ov_status (b[11])")]
        public bool v6_ov_status { [MethodImpl(MethodImplOptions.NoInlining)] get { return fieldV6OVLimit.GetValueAsBool(dataValue); } [MethodImpl(MethodImplOptions.NoInlining)] set { fieldV6OVLimit.SetValueAsBool(dataValue, value); } }
        /// <summary>
        /// Under-limit partner of v6_ov_status, one bit below it at b[10].
        /// </summary>
        [SortedProperty(4)]
        [PMEMBER(typeof(PropertyCheckboxLook))]
        [PropertyDisable]
        [BFEEL("checkbox")]
        [CBLOOKDISP("(1'b 1) lo limit violation is present", "(1'b 0) no violation")]
        [NAME("v6_uv_status (b[10])")]
        public bool v6_uv_status { [MethodImpl(MethodImplOptions.NoInlining)] get { return fieldV6UVLimit.GetValueAsBool(dataValue); } [MethodImpl(MethodImplOptions.NoInlining)] set { fieldV6UVLimit.SetValueAsBool(dataValue, value); } }

        /// <summary>
        /// V5 over-limit flag at b[9], following the same 2n-1 rule as the other rails.
        /// </summary>
        [SortedProperty(5)]
        [PMEMBER(typeof(PropertyCheckboxLook))]
        [PropertyDisable]
        [BFEEL("checkbox")]
        [CBLOOKDISP("(1'b 1) hi limit violation is present", "(1'b 0) no violation")]
        [NAME("v5_ov_status (b[9])")]
        public bool v5_ov_status { [MethodImpl(MethodImplOptions.NoInlining)] get { return fieldV5OVLimit.GetValueAsBool(dataValue); } [MethodImpl(MethodImplOptions.NoInlining)] set { fieldV5OVLimit.SetValueAsBool(dataValue, value); } }
        /// <summary>
        /// V5 under-limit flag at b[8].
        /// </summary>
        [SortedProperty(6)]
        [PMEMBER(typeof(PropertyCheckboxLook))]
        [PropertyDisable]
        [BFEEL("checkbox")]
        [CBLOOKDISP("(1'b 1) lo limit violation is present", "(1'b 0) no violation")]
        [NAME("v5_uv_status (b[8])")]
        public bool v5_uv_status { [MethodImpl(MethodImplOptions.NoInlining)] get { return fieldV5UVLimit.GetValueAsBool(dataValue); } [MethodImpl(MethodImplOptions.NoInlining)] set { fieldV5UVLimit.SetValueAsBool(dataValue, value); } }

        /// <summary>
        /// V4 over-limit flag at b[7].
        /// </summary>
        [SortedProperty(7)]
        [PMEMBER(typeof(PropertyCheckboxLook))]
        [PropertyDisable]
        [BFEEL("checkbox")]
        [CBLOOKDISP("(1'b 1) hi limit violation is present", "(1'b 0) no violation")]
        [NAME("v4_ov_status (b[7])")]
        public bool v4_ov_status { [MethodImpl(MethodImplOptions.NoInlining)] get { return fieldV4OVLimit.GetValueAsBool(dataValue); } [MethodImpl(MethodImplOptions.NoInlining)] set { fieldV4OVLimit.SetValueAsBool(dataValue, value); } }
        /// <summary>
        /// V4 under-limit flag at b[6].
        /// </summary>
        [SortedProperty(8)]
        [PMEMBER(typeof(PropertyCheckboxLook))]
        [PropertyDisable]
        [BFEEL("checkbox")]
        [CBLOOKDISP("(1'b 1) lo limit violation is present", "(1'b 0) no violation")]
        [NAME("v4_uv_status (b[6])")]
        public bool v4_uv_status { [MethodImpl(MethodImplOptions.NoInlining)] get { return fieldV4UVLimit.GetValueAsBool(dataValue); } [MethodImpl(MethodImplOptions.NoInlining)] set { fieldV4UVLimit.SetValueAsBool(dataValue, value); } }

        /// <summary>
        /// V3 over-limit flag at b[5].
        /// </summary>
        [SortedProperty(9)]
        [PMEMBER(typeof(PropertyCheckboxLook))]
        [PropertyDisable]
        [BFEEL("checkbox")]
        [CBLOOKDISP("(1'b 1) hi limit violation is present", "(1'b 0) no violation")]
        [NAME("v3_ov_status (b[5])")]
        public bool v3_ov_status { [MethodImpl(MethodImplOptions.NoInlining)] get { return fieldV3OVLimit.GetValueAsBool(dataValue); } [MethodImpl(MethodImplOptions.NoInlining)] set { fieldV3OVLimit.SetValueAsBool(dataValue, value); } }
        /// <summary>
        /// V3 under-limit flag at b[4].
        /// </summary>
        [SortedProperty(10)]
        [PMEMBER(typeof(PropertyCheckboxLook))]
        [PropertyDisable]
        [BFEEL("checkbox")]
        [CBLOOKDISP("(1'b 1) lo limit violation is present", "(1'b 0) no violation")]
        [NAME("v3_uv_status (b[4])")]
        public bool v3_uv_status { [MethodImpl(MethodImplOptions.NoInlining)] get { return fieldV3UVLimit.GetValueAsBool(dataValue); } [MethodImpl(MethodImplOptions.NoInlining)] set { fieldV3UVLimit.SetValueAsBool(dataValue, value); } }

        /// <summary>
        /// V2 over-limit flag at b[3].
        /// </summary>
        [SortedProperty(11)]
        [PMEMBER(typeof(PropertyCheckboxLook))]
        [PropertyDisable]
        [BFEEL("checkbox")]
        [CBLOOKDISP("(1'b 1) hi limit violation is present", "(1'b 0) no violation")]
        [NAME("v2_ov_status (b[3])")]
        public bool v2_ov_status { [MethodImpl(MethodImplOptions.NoInlining)] get { return fieldV2OVLimit.GetValueAsBool(dataValue); } [MethodImpl(MethodImplOptions.NoInlining)] set { fieldV2OVLimit.SetValueAsBool(dataValue, value); } }
        /// <summary>
        /// V2 under-limit flag at b[2].
        /// </summary>
        [SortedProperty(12)]
        [PMEMBER(typeof(PropertyCheckboxLook))]
        [PropertyDisable]
        [BFEEL("checkbox")]
        [CBLOOKDISP("(1'b 1) lo limit violation is present", "(1'b 0) no violation")]
        [NAME("v2_uv_status (b[2])")]
        public bool v2_uv_status { [MethodImpl(MethodImplOptions.NoInlining)] get { return fieldV2UVLimit.GetValueAsBool(dataValue); } [MethodImpl(MethodImplOptions.NoInlining)] set { fieldV2UVLimit.SetValueAsBool(dataValue, value); } }

        /// <summary>
        /// V1 over-limit flag at b[1].
        /// </summary>
        [SortedProperty(13)]
        [PMEMBER(typeof(PropertyCheckboxLook))]
        [PropertyDisable]
        [BFEEL("checkbox")]
        [CBLOOKDISP("(1'b 1) hi limit violation is present", "(1'b 0) no violation")]
        [NAME("v1_ov_status (b[1])")]
        public bool v1_ov_status { [MethodImpl(MethodImplOptions.NoInlining)] get { return fieldV1OVLimit.GetValueAsBool(dataValue); } [MethodImpl(MethodImplOptions.NoInlining)] set { fieldV1OVLimit.SetValueAsBool(dataValue, value); } }
        /// <summary>
        /// V1 under-limit flag at b[0], the lowest bit of the register.
        /// </summary>
        [SortedProperty(14)]
        [PMEMBER(typeof(PropertyCheckboxLook))]
        [PropertyDisable]
        [BFEEL("checkbox")]
        [CBLOOKDISP("(1'b 1) lo limit violation is present", "(1'b 0) no violation")]
        [NAME("v1_uv_status (b[0])")]
        public bool v1_uv_status { [MethodImpl(MethodImplOptions.NoInlining)] get { return fieldV1UVLimit.GetValueAsBool(dataValue); } [MethodImpl(MethodImplOptions.NoInlining)] set { fieldV1UVLimit.SetValueAsBool(dataValue, value); } }

        /// <summary>
        /// The getter has a side effect: it refreshes the field colors before building the text, so
        /// a caller that only reads ValueString still leaves the colors current. Example: a value
        /// of 0x1008 sets bits 12 and 3, turns rstb_status and v2_ov_status bad and the other
        /// colored fields good, and returns "rstb_status, v2_ov_status".
        /// </summary>
        public override string ValueString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                updateColors();
                return generateValueStringPageRail();
            }
        }

        /// <summary>
        /// The names of the set status bits, RSTB and margin first, then the rails from V6 down;
        /// "OK" when none is set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string generateValueStringPageRail()
        {
            // Names come from nameof, so renaming a property also changes the text this returns.
            var set = new List<string>();
            // Each pair captures a property's value when the array is built, and the array's order
            // fixes the order of names in the result.
            foreach (var flag in new[]
            {
                new KeyValuePair<string, bool>(nameof(rstb_status), rstb_status),
                new KeyValuePair<string, bool>(nameof(margin_status), margin_status),
                new KeyValuePair<string, bool>(nameof(v6_ov_status), v6_ov_status),
                new KeyValuePair<string, bool>(nameof(v6_uv_status), v6_uv_status),
                new KeyValuePair<string, bool>(nameof(v5_ov_status), v5_ov_status),
                new KeyValuePair<string, bool>(nameof(v5_uv_status), v5_uv_status),
                new KeyValuePair<string, bool>(nameof(v4_ov_status), v4_ov_status),
                new KeyValuePair<string, bool>(nameof(v4_uv_status), v4_uv_status),
                new KeyValuePair<string, bool>(nameof(v3_ov_status), v3_ov_status),
                new KeyValuePair<string, bool>(nameof(v3_uv_status), v3_uv_status),
                new KeyValuePair<string, bool>(nameof(v2_ov_status), v2_ov_status),
                new KeyValuePair<string, bool>(nameof(v2_uv_status), v2_uv_status),
                new KeyValuePair<string, bool>(nameof(v1_ov_status), v1_ov_status),
                new KeyValuePair<string, bool>(nameof(v1_uv_status), v1_uv_status),
            })
            {
                if (flag.Value)
                    set.Add(flag.Key);
            }
            // No set bit gives "OK"; otherwise the names are joined with a comma and a space, so
            // bits 8 and 0 give "v5_uv_status, v1_uv_status".
            return set.Count == 0 ? "OK" : string.Join(", ", set);
        }

        /// <summary>
        /// Each covered bit gets the bad color when set and the good color when clear;
        /// margin_status gets no call here, so this method never changes its field color.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void updateColors()
        {
            // The colors are looked up again on every call, so a change to the color definitions
            // shows on the next ValueString read.
            Color colorGood = H.GetColor(H.eStatusColor.GoodColor);
            Color colorBad = H.GetColor(H.eStatusColor.BadColor);
            Color colorWarn = H.GetColor(H.eStatusColor.WarnColor);


            setFieldColor(nameof(rstb_status), rstb_status ? colorBad : colorGood);
            setFieldColor(nameof(v1_ov_status), v1_ov_status ? colorBad : colorGood);
            setFieldColor(nameof(v2_ov_status), v2_ov_status ? colorBad : colorGood);
            setFieldColor(nameof(v3_ov_status), v3_ov_status ? colorBad : colorGood);
            setFieldColor(nameof(v4_ov_status), v4_ov_status ? colorBad : colorGood);
            setFieldColor(nameof(v5_ov_status), v5_ov_status ? colorBad : colorGood);
            setFieldColor(nameof(v6_ov_status), v6_ov_status ? colorBad : colorGood);
            setFieldColor(nameof(v1_uv_status), v1_uv_status ? colorBad : colorGood);
            setFieldColor(nameof(v2_uv_status), v2_uv_status ? colorBad : colorGood);
            setFieldColor(nameof(v3_uv_status), v3_uv_status ? colorBad : colorGood);
            setFieldColor(nameof(v4_uv_status), v4_uv_status ? colorBad : colorGood);
            setFieldColor(nameof(v5_uv_status), v5_uv_status ? colorBad : colorGood);
            setFieldColor(nameof(v6_uv_status), v6_uv_status ? colorBad : colorGood);
        }

        /// <summary>
        /// Returns the bad color when any rail limit violation bit (b[11:0]) is set,
        /// otherwise the good color.
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Color GetRegisterColor()
        {
            // Only bits 11 to 0 count: 0x1000 (RSTB alone) masks to 0 and yields the good color,
            // while 0x0004 (v2_uv_status) yields the bad one.
            bool bad = (UShortVal & 0xfff) != 0;

            Color go = H.GetColor(H.eStatusColor.GoodColor);
            Color ba = H.GetColor(H.eStatusColor.BadColor);
            return (bad) ? ba : go;
        }

        /// <summary>
        /// Factory that just calls the constructor, so a null fvp is handled the same way there.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Obderen2937MonitorStatusRegModel Create(FieldValuePair fvp) { return new Obderen2937MonitorStatusRegModel(fvp); }
    }
}
