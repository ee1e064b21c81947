/*
 * Decodes a 16-bit status-history register value into one three-bit channel field and thirteen
 * single-bit fault flags, and shows them in a property grid with a good or bad color for each
 * field. A static constructor builds the FieldDef objects once, and they are shared by all
 * instances. Each instance constructor passes these to RegisterModelBase as an array from
 * calcFields, together with the command name. Each property reads or writes its bits of the
 * inherited dataValue through its FieldDef, so the properties all see the same underlying value.
 * Field colors are recomputed as a side effect of reading ValueString.
 */
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Every instance shares one bit layout, held in static FieldDef fields; instances differ only
    /// in the register value the base class holds.
    /// </summary>
    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class Obderen2937MonitorStatusHistoryRegModel : RegisterModelBase
    {
        /// <summary>
        /// The name falls back to null when fvp is null, so fvp.PmbusCommand is never read on a
        /// null pair here; what the base does with a null pair is decided there. calcFields runs as
        /// an argument before the base constructor. C# has already run the static constructor by
        /// then, so the array it returns holds the filled-in FieldDef objects.
        /// </summary>
        public Obderen2937MonitorStatusHistoryRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        /// <summary>
        /// Reassigned by calcFields on every construction. Each new array holds the same shared
        /// FieldDef objects, so only the array reference changes.
        /// </summary>
        private static FieldDef[] _fieldDefs = null;

        /// <summary>
        /// Assigned once in the static constructor, then read by the properties, updateColors and
        /// calcFields.
        /// </summary>
        private static FieldDef fieldSequenceChannelFault = null;
        private static FieldDef fieldSupervisorFaultStatus = null;
        private static FieldDef fieldV6OVLimit = null;
        private static FieldDef fieldV6UVLimit = null;
        private static FieldDef fieldV5OVLimit = null;
        private static FieldDef fieldV5UVLimit = null;
        private static FieldDef fieldV4OVLimit = null;
        private static FieldDef fieldV4UVLimit = null;
        private static FieldDef fieldV3OVLimit = null;
        private static FieldDef fieldV3UVLimit = null;
        private static FieldDef fieldV2OVLimit = null;
        private static FieldDef fieldV2UVLimit = null;
        private static FieldDef fieldV1OVLimit = null;
        private static FieldDef fieldV1UVLimit = null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        static Obderen2937MonitorStatusHistoryRegModel()
        {
            zfR33ABPehaUECTATZ.Ex2MgV2OuE9oMg3nqf.lQVmSXbzOS2Yf();
            // The display names pair (15, 3) with b[15:13] and (12, 1) with b[12], so the first
            // argument matches the field's top bit and the second its width. The fourteen fields
            // then cover all sixteen bits, 3 + 1 + 12 × 1, with no gap or overlap.
            fieldSequenceChannelFault = new FieldDef(15, 3);
            fieldSupervisorFaultStatus = new FieldDef(12, 1);
            // From bit 11 down to bit 0 the OV and UV flags alternate, V6 first and V1 last, so
            // each rail takes one adjacent pair of bits.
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
        /// Any set bit in the 16-bit value, including the three channel bits, turns the whole
        /// register to the bad color. For example 0x0400 (only v6_uv_sv_fault) gives bad, and only
        /// 0x0000 gives good.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override System.Drawing.Color GetRegisterColor()
        {
            var isFail = UShortVal != 0;

            var goodC = PmbusConstants.ColorDefs.GetColor(PmbusConstants.ColorDefs.eStatusColor.GoodColor);
            var badC = PmbusConstants.ColorDefs.GetColor(PmbusConstants.ColorDefs.eStatusColor.BadColor);

            return isFail ? badC : goodC;
        }

        /// <summary>
        /// 0xFFFF sets all sixteen bits, matching the span of the fields from bit 15 to bit 0. How
        /// the base class applies this mask is decided there.
        /// </summary>
        public override ulong VerificationMask
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0xFFFF;
            }
        }

        /// <summary>
        /// A new one-entry list is built on every read, so a caller that adds to it does not change
        /// what later reads return.
        /// </summary>
        public override List<string> ExtraLtProdFields
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return new List<string>
                {
                    "GLOBAL.V6"
                };
            }
        }
        /// <summary>
        /// Static factory with the same behavior as the public constructor, including the null-fvp
        /// fallback for the name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Obderen2937MonitorStatusHistoryRegModel Create(FieldValuePair fvp)
        {
            return new Obderen2937MonitorStatusHistoryRegModel(fvp);
        }

        /// <summary>
        /// There is no setter, so this three-bit field cannot be written through the model, unlike
        /// the flags below. With a field three bits wide the value runs 0 to 7, which the byte cast
        /// keeps unchanged.
        /// </summary>
        [PropertyDisable]
        [SortedProperty(1)]
        [DisplayName("sf_channel (b[15:13])")]
        public byte sf_channel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (byte)fieldSequenceChannelFault.GetValue(dataValue); }
        }

        /// <summary>
        /// SortedProperty numbers 2 to 14 set the grid order, which follows the bits from 12 down
        /// to 0. PropertyValueDisplayedAs lists the text for a set bit first and for a clear bit
        /// second.
        /// </summary>
        [VisualHint.SmartPropertyGrid.SortedProperty(2)]
        [VisualHint.SmartPropertyGrid.PropertyDisableAttribute]
        [DisplayName("sv_fault_status (b[12])")]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs(new string[] {
            "(1'b 1) Supervisor Fault has occurred",
            "(1'b 0) Supervisor Fault has NOT ocurred" })
        ]
        public bool sv_fault_status
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return fieldSupervisorFaultStatus.GetValueAsBool(dataValue); }
            // Writes straight into the shared dataValue, so every other property sees the new bit
            // at once. Field colors are not recomputed until ValueString is read again.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { fieldSupervisorFaultStatus.SetValueAsBool(dataValue, value); }
        }

        /// <summary>
        /// V6 takes bits 11 and 10, the highest flag pair. A value of 0x0800 sets v6_ov_sv_fault
        /// alone.
        /// </summary>
        [VisualHint.SmartPropertyGrid.SortedProperty(3)]
        [VisualHint.SmartPropertyGrid.PropertyDisableAttribute]
        [VisualHint.SmartPropertyGrid.PropertyFeelAttribute("checkbox")]
        [VisualHint.SmartPropertyGrid.PropertyLookAttribute(typeof(PropertyCheckboxLook))]
        [DisplayName("v6_ov_sv_fault (b[11])")]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs(new string[] {
            "(1'b 1) V6 OV Supervisor fault occurred",
            "(1'b 0) no fault" })
        ]
        public bool v6_ov_sv_fault
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return fieldV6OVLimit.GetValueAsBool(dataValue); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { fieldV6OVLimit.SetValueAsBool(dataValue, value); }
        }

        [VisualHint.SmartPropertyGrid.SortedProperty(4)]
        [VisualHint.SmartPropertyGrid.PropertyDisableAttribute]
        [VisualHint.SmartPropertyGrid.PropertyFeelAttribute("checkbox")]
        [VisualHint.SmartPropertyGrid.PropertyLookAttribute(typeof(PropertyCheckboxLook))]
        [DisplayName("v6_uv_sv_fault (b[10])")]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs(new string[] {
            "(1'b 1) V6 UV Supervisor fault occurred",
            "(1'b 0) no fault" })
        ]
        public bool v6_uv_sv_fault
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return fieldV6UVLimit.GetValueAsBool(dataValue); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { fieldV6UVLimit.SetValueAsBool(dataValue, value); }
        }

        /// <summary>
        /// V5 takes bits 9 and 8, so 0x0300 sets both V5 flags and nothing else.
        /// </summary>
        [VisualHint.SmartPropertyGrid.SortedProperty(5)]
        [VisualHint.SmartPropertyGrid.PropertyDisableAttribute]
        [VisualHint.SmartPropertyGrid.PropertyFeelAttribute("checkbox")]
        [VisualHint.SmartPropertyGrid.PropertyLookAttribute(typeof(PropertyCheckboxLook))]
        [DisplayName("v5_ov_sv_fault (b[9])")]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs(new string[] {
            "(1'b 1) V5 OV Supervisor fault occurred",
            "(1'b 0) no fault" })
        ]
        public bool v5_ov_sv_fault
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return fieldV5OVLimit.GetValueAsBool(dataValue); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { fieldV5OVLimit.SetValueAsBool(dataValue, value); }
        }

        [SortedProperty(6)]
        [PropertyDisableAttribute]
        [PropertyFeelAttribute("checkbox")]
        [PropertyLookAttribute(typeof(PropertyCheckboxLook))]
        [DisplayName("v5_uv_sv_fault (b[8])")]
        [PropertyValueDisplayedAs(new string[] {
            "(1'b 1) V5 UV Supervisor fault occurred",
            "(1'b 0) no fault"}
        )]
        public bool v5_uv_sv_fault

        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return fieldV5UVLimit.GetValueAsBool(dataValue); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { fieldV5UVLimit.SetValueAsBool(dataValue, value); }
        }

        /// <summary>
        /// V4 takes bits 7 and 6. For 0x0040, v4_uv_sv_fault reads true and v4_ov_sv_fault reads
        /// false.
        /// </summary>
        [VisualHint.SmartPropertyGrid.SortedProperty(7)]
        [VisualHint.SmartPropertyGrid.PropertyDisableAttribute]
        [VisualHint.SmartPropertyGrid.PropertyFeelAttribute("checkbox")]
        [VisualHint.SmartPropertyGrid.PropertyLookAttribute(typeof(PropertyCheckboxLook))]
        [DisplayName("v4_ov_sv_fault (b[7])")]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs(new string[] {
            "(1'b 1) V4 OV Supervisor fault occurred",
            "(1'b 0) no fault" })
          ]
        public bool v4_ov_sv_fault
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return fieldV4OVLimit.GetValueAsBool(dataValue); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { fieldV4OVLimit.SetValueAsBool(dataValue, value); }
        }

        [VisualHint.SmartPropertyGrid.SortedProperty(8)]
        [VisualHint.SmartPropertyGrid.PropertyDisableAttribute]
        [VisualHint.SmartPropertyGrid.PropertyFeelAttribute("checkbox")]
        [VisualHint.SmartPropertyGrid.PropertyLookAttribute(typeof(PropertyCheckboxLook))]
        [DisplayName("v4_uv_sv_fault (b[6])")]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs(new string[] {
            "(1'b 1) V4 UV Supervisor fault occurred",
            "(1'b 0) no fault" })
        ]
        public bool v4_uv_sv_fault
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return fieldV4UVLimit.GetValueAsBool(dataValue); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { fieldV4UVLimit.SetValueAsBool(dataValue, value); }
        }

        /// <summary>
        /// V3 takes bits 5 and 4. For 0x0020, v3_ov_sv_fault reads true and v3_uv_sv_fault reads
        /// false.
        /// </summary>
        [VisualHint.SmartPropertyGrid.SortedProperty(9)]
        [VisualHint.SmartPropertyGrid.PropertyDisableAttribute]
        [VisualHint.SmartPropertyGrid.PropertyFeelAttribute("checkbox")]
        [VisualHint.SmartPropertyGrid.PropertyLookAttribute(typeof(PropertyCheckboxLook))]
        [DisplayName("v3_ov_sv_fault (b[5])")]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs(new string[] {
            "(1'b 1) V3 OV Supervisor fault occurred",
            "(1'b 0) no fault" })
        ]
        public bool v3_ov_sv_fault
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return fieldV3OVLimit.GetValueAsBool(dataValue); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { fieldV3OVLimit.SetValueAsBool(dataValue, value); }
        }

        [VisualHint.SmartPropertyGrid.SortedProperty(10)]
        [VisualHint.SmartPropertyGrid.PropertyDisableAttribute]
        [VisualHint.SmartPropertyGrid.PropertyFeelAttribute("checkbox")]
        [VisualHint.SmartPropertyGrid.PropertyLookAttribute(typeof(PropertyCheckboxLook))]
        [DisplayName("v3_uv_sv_fault (b[4])")]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs(new string[] {
            "(1'b 1) V3 UV Supervisor fault occurred",
            "(1'b 0) no fault" })
        ]
        public bool v3_uv_sv_fault
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return fieldV3UVLimit.GetValueAsBool(dataValue); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { fieldV3UVLimit.SetValueAsBool(dataValue, value); }
        }

        /// <summary>
        /// V2 takes bits 3 and 2. Setting this property true on a value of 0x0000 leaves 0x0008.
        /// </summary>
        [VisualHint.SmartPropertyGrid.SortedProperty(11)]
        [VisualHint.SmartPropertyGrid.PropertyDisableAttribute]
        [VisualHint.SmartPropertyGrid.PropertyFeelAttribute("checkbox")]
        [VisualHint.SmartPropertyGrid.PropertyLookAttribute(typeof(PropertyCheckboxLook))]
        [DisplayName("v2_ov_sv_fault (b[3])")]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs(new string[] {
                "(1'b 1) V2 OV Supervisor fault occurred",
                "(1'b 0) no fault" })
        ]

        public bool v2_ov_sv_fault
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return fieldV2OVLimit.GetValueAsBool(dataValue); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { fieldV2OVLimit.SetValueAsBool(dataValue, value); }
        }

        [VisualHint.SmartPropertyGrid.SortedProperty(12)]
        [VisualHint.SmartPropertyGrid.PropertyDisableAttribute]
        [VisualHint.SmartPropertyGrid.PropertyFeelAttribute("checkbox")]
        [VisualHint.SmartPropertyGrid.PropertyLookAttribute(typeof(PropertyCheckboxLook))]
        [DisplayName("v2_uv_sv_fault (b[2])")]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs(new string[] {
            "(1'b 1) V2 UV Supervisor fault occurred",
            "(1'b 0) no fault" })
        ]
        public bool v2_uv_sv_fault
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return fieldV2UVLimit.GetValueAsBool(dataValue); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { fieldV2UVLimit.SetValueAsBool(dataValue, value); }
        }

        /// <summary>
        /// V1 takes the two lowest bits, 1 and 0, so a value of 0x0003 sets both V1 flags and
        /// nothing else.
        /// </summary>
        [VisualHint.SmartPropertyGrid.SortedProperty(13)]
        [VisualHint.SmartPropertyGrid.PropertyDisableAttribute]
        [VisualHint.SmartPropertyGrid.PropertyFeelAttribute("checkbox")]
        [VisualHint.SmartPropertyGrid.PropertyLookAttribute(typeof(PropertyCheckboxLook))]
        [DisplayName("v1_ov_sv_fault (b[1])")]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs(new string[] {
            "(1'b 1) V1 OV Supervisor fault occurred",
            "(1'b 0) no fault"}
        )]

        public bool v1_ov_sv_fault
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return fieldV1OVLimit.GetValueAsBool(dataValue); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { fieldV1OVLimit.SetValueAsBool(dataValue, value); }
        }

        [VisualHint.SmartPropertyGrid.SortedProperty(14)]
        [VisualHint.SmartPropertyGrid.PropertyDisableAttribute]
        [VisualHint.SmartPropertyGrid.PropertyFeelAttribute("checkbox")]
        [VisualHint.SmartPropertyGrid.PropertyLookAttribute(typeof(PropertyCheckboxLook))]
        [DisplayName("v1_uv_sv_fault (b[0])")]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs(new string[] {
            "(1'b 1) V1 UV Supervisor fault occurred",
            "(1'b 0) no fault" })
        ]

        public bool v1_uv_sv_fault
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return fieldV1UVLimit.GetValueAsBool(dataValue); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { fieldV1UVLimit.SetValueAsBool(dataValue, value); }
        }

        /// <summary>
        /// Builds a fresh array on each call, most significant field first, in the same order as
        /// the static constructor. It relies on the static constructor having already run;
        /// otherwise every entry would be null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static FieldDef[] calcFields()
        {
            _fieldDefs = new FieldDef[] {
                fieldSequenceChannelFault ,
                fieldSupervisorFaultStatus,
                fieldV6OVLimit,
                fieldV6UVLimit,
                fieldV5OVLimit,
                fieldV5UVLimit,
                fieldV4OVLimit,
                fieldV4UVLimit,
                fieldV3OVLimit,
                fieldV3UVLimit,
                fieldV2OVLimit,
                fieldV2UVLimit,
                fieldV1OVLimit,
                fieldV1UVLimit,
            };
            // The stored and returned arrays are the same reference. _fieldDefs points at the
            // array of the latest construction only.
            return _fieldDefs;
        }

        /// <summary>
        /// updateColors runs before the text is built, so the field colors match the value being
        /// reported. Reading this string therefore recolors every field.
        /// </summary>
        public override string ValueString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                updateColors();
                // X4 pads to at least four upper-case hex digits. A value of 0x1A05 gives
                // "STATUS_HISTORY: 0x1A05", and 5 gives "STATUS_HISTORY: 0x0005".
                return "STATUS_HISTORY: 0x" + UShortVal.ToString("X4");
            }
        }

        /// <summary>
        /// Sets a separate color for each of the fourteen fields: bad when the channel is nonzero
        /// or a flag is set, good otherwise. For 0x1004 (bits 12 and 2), sv_fault_status and
        /// v2_uv_sv_fault turn bad and the other twelve stay good. Each flag reads its property
        /// afresh from dataValue.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void updateColors()
        {
            // Both colors are fetched once per refresh and reused for all fourteen calls below.
            var goodC = PmbusConstants.ColorDefs.GetColor(PmbusConstants.ColorDefs.eStatusColor.GoodColor);
            var badC = PmbusConstants.ColorDefs.GetColor(PmbusConstants.ColorDefs.eStatusColor.BadColor);

            // The channel is judged as a whole number rather than bit by bit, so any value from 1
            // to 7 marks it bad.
            setFieldColor(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(198154), sf_channel != 0 ? badC : goodC);
            setFieldColor(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(198200), sv_fault_status == true ? badC : goodC);

            // Flags are colored in groups, OV first and then UV, each from V1 to V6, the reverse
            // of their bit order. Each flag's color depends only on its own bit.
            setFieldColor(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(198250), v1_ov_sv_fault == true ? badC : goodC);
            setFieldColor(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(198296), v2_ov_sv_fault == true ? badC : goodC);
            setFieldColor(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(198342), v3_ov_sv_fault == true ? badC : goodC);
            setFieldColor(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(198388), v4_ov_sv_fault == true ? badC : goodC);
            setFieldColor(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(198434), v5_ov_sv_fault == true ? badC : goodC);
            setFieldColor(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(198480), v6_ov_sv_fault == true ? badC : goodC);

            // The UV group follows the same rule as the OV group above: a set bit gives bad, a
            // clear bit gives good.
            setFieldColor(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(198528), v1_uv_sv_fault == true ? badC : goodC);
            setFieldColor(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(198574), v2_uv_sv_fault == true ? badC : goodC);
            setFieldColor(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(198620), v3_uv_sv_fault == true ? badC : goodC);
            setFieldColor(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(198666), v4_uv_sv_fault == true ? badC : goodC);
            setFieldColor(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(198712), v5_uv_sv_fault == true ? badC : goodC);
            setFieldColor(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(198758), v6_uv_sv_fault == true ? badC : goodC);
        }
    }
}
