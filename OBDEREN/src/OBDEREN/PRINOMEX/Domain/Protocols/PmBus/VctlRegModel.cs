/*
 * Models a 16-bit voltage-alert configuration register as a set of named bit fields that can be
 * edited in a property grid. Each class reads and writes the shared `dataValue` through static
 * `FieldDef` descriptors, so every getter decodes bits and every setter patches them in place. The
 * first class builds its own field table and hands it to the base constructor. The other two
 * derive from `VConfigRegModelBase` and differ in how Range is exposed and in the summary text
 * `ValueString` produces. The attributes set each property's order, name, description and checkbox
 * or radio editor in the grid.
 */
using System.ComponentModel;
using System;
using System.Collections.Generic;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// VCTL register (Voltage Alert) 0x42h
    /// </summary>
    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class VConfigObderen2936RegModel : RegisterModelBase, I293xRange
    {
        /// <summary>
        /// Static, so one array is shared by every instance. `calcFields` overwrites it each time
        /// an instance is constructed.
        /// </summary>
        private static FieldDef[] _fieldDefs;

        /// <summary>
        /// The first argument is the top bit and the second is the width, as the descriptions show.
        /// Here (15, 3) covers b[15:13], and (9, 2) below covers b[9:8].
        /// </summary>
        private static FieldDef fieldReserved = new FieldDef(15, 3);
        private static FieldDef fieldLatchCmpNOutput = new FieldDef(12, 1);
        private static FieldDef fieldMapHighCompToCmpN = new FieldDef(11, 1);
        private static FieldDef fieldMapLowCompToCmpN = new FieldDef(10, 1);
        /// <summary>
        /// A two-bit field, so it decodes to one of four values, 0 to 3. Per the description, both
        /// 10 and 11 mean precision range.
        /// </summary>
        private static FieldDef fieldRange = new FieldDef(9, 2);
        private static FieldDef fieldPolarityHighComp = new FieldDef(7, 1);
        private static FieldDef fieldPolarityLowComp = new FieldDef(6, 1);
        private static FieldDef fieldMapHighCompToGpio3 = new FieldDef(5, 1);
        private static FieldDef fieldMapHighCompToGpio2 = new FieldDef(4, 1);
        private static FieldDef fieldMapHighCompToGpio1 = new FieldDef(3, 1);
        private static FieldDef fieldMapLowCompToGpio3 = new FieldDef(2, 1);
        private static FieldDef fieldMapLowCompToGpio2 = new FieldDef(1, 1);
        private static FieldDef fieldMapLowCompToGpio1 = new FieldDef(0, 1);
        #region private fields
        /// <summary>
        /// The channel given to the constructor, kept for the life of the instance.
        /// </summary>
        private e2933Chan _chan;
        #endregion private fields

        /// <summary>
        /// `calcFields` is static and runs inside the base initializer, so the field table exists
        /// before the base constructor uses it. When `fvp` is null, the register name passed to the
        /// base is null too.
        /// </summary>
        public VConfigObderen2936RegModel(e2933Chan chan, FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
            _chan = chan;
        }


        #region RegisterModelBase members
        /// <summary>
        /// value to use when writing (verifying) to a register
        /// </summary>
        public override UInt64 VerificationMask { get { return 0x1FFF; } }

        /// <summary>
        /// Read-only and disabled in the grid. It returns a fixed display string instead of
        /// decoding bits 15..13 from `dataValue`.
        /// </summary>
        [SortedProperty(1)]
        [PropertyDisable]
        [Description("b[15:13] 'Reserved': ignore")]
        public string RESERVED15_13 { get { return "b110"; } }

        /// <summary>
        /// A single-bit flag at b[12]. The getter returns true when the bit is 1, and the setter
        /// writes 1 or 0 into `dataValue` without touching any other bit.
        /// </summary>
        [SortedProperty(2)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [Description("b[12] 'latch_cmpn_output': b[12]=1 CMP# output will be latched. b[12]=0 CMP# output will NOT be latched")]
        [PropertyValueDisplayedAs("(1'b 1) CMPN latched", "(1'b 0) CMPN NOT latched")]
        [DisplayName("latch_cmpn_output")]
        [PropertyFeel("checkbox")]
        public bool LatchCmpNOutput { get { return fieldLatchCmpNOutput.GetValueAsBool(dataValue); } set { fieldLatchCmpNOutput.SetValueAsBool(dataValue, value); } }

        [SortedProperty(3)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [Description("b[11] 'map_high_comp_to_cmpn': b[11]=1 High Comp will be mapped to CMP#. b[11]=0 High Comp will NOT be mapped to CMP#")]
        [PropertyValueDisplayedAs("(1'b 1) mapped", "(1'b 0) NOT mapped")]
        [DisplayName("map_high_comp_to_cmpn")]
        [PropertyFeel("checkbox")]
        public bool MapHighCompToCmpn { get { return fieldMapHighCompToCmpN.GetValueAsBool(dataValue); } set { fieldMapHighCompToCmpN.SetValueAsBool(dataValue, value); } }

        [SortedProperty(4)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [Description("b[10] 'map_hi_comp_to_cmpn': b[10]=1 Low Comp will be mapped to CMP#. b[10]=0 Low Comp will NOT be mapped to CMP#")]
        [PropertyValueDisplayedAs("(1'b 1) mapped", "(1'b 0) NOT mapped")]
        [DisplayName("map_low_comp_to_cmpn")]
        [PropertyFeel("checkbox")]
        public bool MapLowCompToCmpn { get { return fieldMapLowCompToCmpN.GetValueAsBool(dataValue); } set { fieldMapLowCompToCmpN.SetValueAsBool(dataValue, value); } }

        /// <summary>
        /// Decodes b[9:8] into `eRange` through `fieldRange`. The setter writes the enum's numeric
        /// value back into those two bits only.
        /// </summary>
        [SortedProperty(5)]
        [Description("b[9:8] 'Range': 00=Medium Range, 01=Low Range, \r\n" +
            "10&11=Precision Range. Factory defaults are 00 on V1-V3 and 01 on V4-V6")]
        [DisplayName("Vn_RANGE")]
        public eRange Range { get { return fieldRange.GetValueAsEnum<eRange>(dataValue); } set { fieldRange.SetValueAsEnum<eRange>(dataValue, value); } }

        /// <summary>
        /// True means bit 7 is set, which the display text labels as OV (positive polarity). False
        /// is shown as UV.
        /// </summary>
        [SortedProperty(6)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [Description("b[7] 'Polarity high comp': b[6]=1 for positive polarity \r\n" +
            "(OV), b[6]=0 for negative polarity (UV). Factory default=1")]
        [PropertyValueDisplayedAs("(1'b 1) OV (positive polarity)", "(1'b 0) UV (negative polarity)")]
        [DisplayName("Vn_POL_HI")]
        [PropertyFeel("checkbox")]
        public bool PolarityHighCompIsOV { get { return fieldPolarityHighComp.GetValueAsBool(dataValue); }
            set { fieldPolarityHighComp.SetValueAsBool(dataValue, value); } }

        /// <summary>
        /// Same layout as the high-comparator polarity, but backed by the single bit at b[6].
        /// </summary>
        [SortedProperty(7)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [Description("b[7] 'Polarity high comp': b[6]=1 for positive polarity \r\n" +
            "(OV), b[6]=0 for negative polarity (UV). Factory default=0")]
        [PropertyValueDisplayedAs("(1'b 1) OV (positive polarity)", "(1'b 0) UV (negative polarity)")]
        [DisplayName("Vn_POL_LO")]
        [PropertyFeel("checkbox")]
        public bool PolarityLowCompIsOV
        {
            get { return fieldPolarityLowComp.GetValueAsBool(dataValue); }
            set { fieldPolarityLowComp.SetValueAsBool(dataValue, value); }
        }

        /// <summary>
        /// Bits 5..3 route the high comparator to GPIO3..GPIO1, and bits 2..0 below do the same for
        /// the low comparator. Each bit is independent, so any combination of GPIOs can be set.
        /// </summary>
        [SortedProperty(8)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [Description("b[5] 'map_high_comp_to_gpio3': b[5]=1 GPIO3 responds to tripping of high comp. b[5]=0 GPIO3 ignores tripping of high comp")]
        [PropertyValueDisplayedAs("(1'b 1) mapped", "(1'b 0) NOT mapped")]
        [DisplayName("map_high_comp_to_gpio3")]
        [PropertyFeel("checkbox")]
        public bool MapHighCompToGpio3 { get { return fieldMapHighCompToGpio3.GetValueAsBool(dataValue); } set { fieldMapHighCompToGpio3.SetValueAsBool(dataValue, value); } }

        [SortedProperty(9)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [Description("b[4] 'map_high_comp_to_gpio2': b[4]=1 GPIO2 responds to tripping of high comp. b[4]=0 GPIO2 ignores tripping of high comp")]
        [PropertyValueDisplayedAs("(1'b 1) mapped", "(1'b 0) NOT mapped")]
        [DisplayName("map_high_comp_to_gpio2")]
        [PropertyFeel("checkbox")]
        public bool MapHighCompToGpio2 { get { return fieldMapHighCompToGpio2.GetValueAsBool(dataValue); } set { fieldMapHighCompToGpio2.SetValueAsBool(dataValue, value); } }

        [SortedProperty(10)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [Description("b[3] 'map_high_comp_to_gpio1': b[3]=1 GPIO1 responds to tripping of high comp. b[3]=0 GPIO1 ignores tripping of high comp")]
        [PropertyValueDisplayedAs("(1'b 1) mapped", "(1'b 0) NOT mapped")]
        [DisplayName("map_high_comp_to_gpio1")]
        [PropertyFeel("checkbox")]
        public bool MapHighCompToGpio1 { get { return fieldMapHighCompToGpio1.GetValueAsBool(dataValue); } set { fieldMapHighCompToGpio1.SetValueAsBool(dataValue, value); } }

        [SortedProperty(11)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [Description("b[2] 'map_low_comp_to_gpio3': b[2]=1 GPIO3 responds to tripping of low comp. b[2]=0 GPIO3 ignores tripping of low comp")]
        [PropertyValueDisplayedAs("(1'b 1) mapped", "(1'b 0) NOT mapped")]
        [DisplayName("map_low_comp_to_gpio3")]
        [PropertyFeel("checkbox")]
        public bool MapLowCompToGpio3 { get { return fieldMapLowCompToGpio3.GetValueAsBool(dataValue); } set { fieldMapLowCompToGpio3.SetValueAsBool(dataValue, value); } }

        [SortedProperty(12)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [Description("b[1] 'map_low_comp_to_gpio2': b[1]=1 GPIO2 responds to tripping of low comp. b[1]=0 GPIO2 ignores tripping of low comp")]
        [PropertyValueDisplayedAs("(1'b 1) mapped", "(1'b 0) NOT mapped")]
        [DisplayName("map_low_comp_to_gpio2")]
        [PropertyFeel("checkbox")]
        public bool MapLowCompToGpio2 { get { return fieldMapLowCompToGpio2.GetValueAsBool(dataValue); } set { fieldMapLowCompToGpio2.SetValueAsBool(dataValue, value); } }

        [SortedProperty(13)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [Description("b[0] 'map_low_comp_to_gpio1': b[0]=1 GPIO1 responds to tripping of low comp. b[0]=0 GPIO1 ignores tripping of low comp")]
        [PropertyValueDisplayedAs("(1'b 1) mapped", "(1'b 0) NOT mapped")]
        [DisplayName("map_low_comp_to_gpio1")]
        [PropertyFeel("checkbox")]
        public bool MapLowCompToGpio1 { get { return fieldMapLowCompToGpio1.GetValueAsBool(dataValue); } set { fieldMapLowCompToGpio1.SetValueAsBool(dataValue, value); } }


        /// <summary>
        /// Builds a short label from the decoded Range followed by a trailing space. For example, a
        /// Range of `LowRange` yields "Vlow ", and both precision codes yield "Vprec ".
        /// </summary>
        public override string ValueString
        {
            get {
                string s = "";
                switch (Range)
                {
                    case eRange.MediumRange:
                        s = "Vmed"; break;
                    case eRange.LowRange:
                        s = "Vlow"; break;
                    case eRange.PrecisionRange10:
                    case eRange.PrecisionRange11:
                        s = "Vprec"; break;
                    default:
                        // Reached only if the decoded value matches none of the four listed
                        // members. Reading `ValueString` then throws instead of returning text.
                        throw new NotImplementedException("setting the displayed string");
                }
                return s + " ";
            }
        }


        /// <summary>
        /// Shows the raw register value followed by "h" and a fixed label. Its exact appearance
        /// depends on how `dataValue` formats itself.
        /// </summary>
        public override string ToString()
        {
            return string.Format("Vn {0}h (ConfigReg Obderen2936)", dataValue);
        }
        #endregion RegisterModelBase members


        #region private methods
        /// <summary>
        /// Lists the static descriptors from the top bit down and caches them in `_fieldDefs`
        /// before returning them. Every call replaces the shared array with a new one.
        /// </summary>
        private static FieldDef[] calcFields()
        {
            _fieldDefs = new FieldDef[] { fieldReserved, fieldLatchCmpNOutput, fieldMapHighCompToCmpN, fieldMapLowCompToCmpN, fieldRange, fieldPolarityHighComp, fieldPolarityHighComp,
                fieldPolarityLowComp, fieldMapHighCompToGpio3, fieldMapHighCompToGpio2, fieldMapHighCompToGpio1, fieldMapLowCompToGpio3, fieldMapLowCompToGpio2, fieldMapLowCompToGpio1};
            return _fieldDefs;
        }

        #endregion private methods
    }

    /// <summary>
    /// VCTL register (Voltage Alert) 0x42h
    /// </summary>
    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class VConfigRegModel : VConfigRegModelBase
    {
        #region public constructors
        /// <summary>
        /// Constructor
        /// </summary>
        public VConfigRegModel(e2933Chan chan, FieldValuePair fvp)
            : base(chan, fvp)
        {
        }

        #endregion public constructors


        #region public methods
        /// <summary>
        /// Uses the same b[9:8] bits as the base `fieldRange`. This override changes only the grid
        /// presentation, to radio buttons placed second in the sort order.
        /// </summary>
        [SortedProperty(2)]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [PropertyFeel("radiobutton")]
        [Description("b[9:8] 'Range': 00=Medium Range, 01=Low Range, \r\n" +
            "10&11=Precision Range. Factory defaults are 00 on V1-V3 and 01 on V4-V6")]
        [DisplayName("Vn_RANGE")]
        public override eRange Range { get { return fieldRange.GetValueAsEnum<eRange>(dataValue); } set { fieldRange.SetValueAsEnum<eRange>(dataValue, value); } }
        #endregion public methods
    }

    /// <summary>
    /// VCTL register (Voltage Alert) 0x42h
    /// </summary>
    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class V1ConfigRegModel : VConfigRegModelBase
    {
        #region public constructors
        /// <summary>
        /// Constructor
        /// </summary>
        public V1ConfigRegModel(e2933Chan chan, FieldValuePair fvp)
            : base(chan, fvp)
        {
        }

        #endregion public constructors


        #region public methods
        /// <summary>
        /// for OBDEREN2935 Range is 1-bit. Use RangeV1
        /// </summary>
        [SortedProperty(2)]
        [Browsable(false)]
        public override eRange Range { get { return fieldRange.GetValueAsEnum<eRange>(dataValue); } set { fieldRange.SetValueAsEnum<eRange>(dataValue, value); } }

        public override string ValueString
        {
            get
            {
                string s = "";
                // Uses the V1 interpretation of the range bits rather than `Range`, and throws for
                // any value outside the two named members.
                switch (RangeV1)
                {
                    case eV1Range.HighRange:
                        s = "Vhi"; break;
                    case eV1Range.MediumRange:
                        s = "Vmed"; break;
                    default:
                        throw new NotImplementedException("setting the displayed string");
                }
                string s2;
                // Each polarity becomes "(+OV)" when it equals `eComparatorPolarity.OV`, and
                // "(-UV)" for any other value.
                s2 = (PolarityHighCompIsOV == eComparatorPolarity.OV) ? "(+OV)" : "(-UV)";
                string s3;
                s3 = (PolarityLowCompIsOV == eComparatorPolarity.OV) ? "(+OV)" : "(-UV)";


                string sHi = "";
                string sLo = "";
                List<string> ls = new List<string>();
                // `MapHiComp` is tested as a flag set. Each GPIO bit present appends its name in
                // fixed order GPIO1, GPIO2, GPIO3, so the high and low results can be compared at
                // a glance.
                if (MapHiComp != eHIMap.NotMapped)
                {
                    sHi = "mapped";
                    if ((MapHiComp & eHIMap.Gpio1) != 0) ls.Add("GPIO1");
                    if ((MapHiComp & eHIMap.Gpio2) != 0) ls.Add("GPIO2");
                    if ((MapHiComp & eHIMap.Gpio3) != 0) ls.Add("GPIO3");
                    sHi += string.Format("({0})", string.Join("|", ls.ToArray()));
                }

                // The list is reused for the low comparator, so it must be emptied first.
                // Otherwise the high comparator's GPIO names would appear again in the low text.
                ls.Clear();
                if (MapLoComp != eLoMap.NotMapped)
                {
                    sLo = "mapped";
                    if ((MapLoComp & eLoMap.Gpio1) != 0) ls.Add("GPIO1");
                    if ((MapLoComp & eLoMap.Gpio2) != 0) ls.Add("GPIO2");
                    if ((MapLoComp & eLoMap.Gpio3) != 0) ls.Add("GPIO3");
                    sLo += string.Format("({0})", string.Join("|", ls.ToArray()));
                }

                // Example: medium range, high polarity OV mapped to GPIO1 and GPIO3, low polarity
                // UV with nothing mapped gives "Vmed Hi(+OV)=mapped(GPIO1|GPIO3) Lo(-UV)=". An
                // unmapped comparator leaves the text after "=" empty.
                return string.Format("{0} Hi{1}={2} Lo{3}={4}", s,
                    s2, sHi,
                    s3, sLo);

            }
        }

        /// <summary>
        /// For OBDEREN2935, we must setting Range is supported.
        /// </summary>
        [Browsable(false)]
        public override ushort UShortVal { get { return (ushort)(_fvp.CurrentValue.WordValue.EntireWord & 0xFDFF); } set { _fvp.CurrentValue.WordValue.EntireWord = (ushort)(value & 0xFDFF); } }

        /// <summary>
        /// Shown in place of the hidden `Range` property. The getter decodes through `fieldV1Range`
        /// into `eV1Range`, whose named values are listed in the description.
        /// </summary>
        [SortedProperty(2)]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [PropertyFeel("radiobutton")]
        [Description("b[9:8] 'Range': 00=High Range, 01=Medium Range")]
        [DisplayName("Vn_RANGE")]
        public eV1Range RangeV1 { get { return fieldV1Range.GetValueAsEnum<eV1Range>(dataValue); } 
            // The setter first clears bit 9 of the raw value, since 0xFDFF has every bit set
            // except bit 9. For example, a raw 0x0300 becomes 0x0100. It then writes the new value
            // through `fieldRange`.
            set { dataValue.RawUShortVal = (ushort)(dataValue.RawUShortVal & 0xFDFF); fieldRange.SetValueAsEnum<eV1Range>(dataValue, value); } }
        #endregion public methods
    }
}
