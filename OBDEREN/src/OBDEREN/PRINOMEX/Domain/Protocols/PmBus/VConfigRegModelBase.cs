/*
 * Models a 16-bit voltage configuration register as named bit fields for viewing and editing in a
 * property grid, and adds plain holders for threshold coefficients. The static constructor builds
 * the field layout once, and every instance reads and writes its polarity and GPIO-mapping bits
 * through those shared FieldDef objects against the base class's dataValue. Subclasses supply
 * Range. ValueString turns the current bits into a one-line summary, and ExtraLtProdFields turns
 * them into a flat list of names and values keyed by the one-based channel number. ThresholdCoefs
 * stores a gain and offset pair per range, and its derived class passes them through unchanged.
 */
using System.Collections.Generic;
using VisualHint.SmartPropertyGrid;
using System.ComponentModel;
using System;
using OBDEREN.PRINOMEX.Utilities;
using OBDEREN.PRINOMEX.Domain.Protocols;
using System.Linq;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    #region Model

    /// <summary>
    /// Abstract base for one channel's config register; the channel passed in at construction is
    /// kept only to number the entries of ExtraLtProdFields.
    /// </summary>
    [TypeConverter(typeof(HexFieldsRegConverter))]
    public abstract class VConfigRegModelBase : RegisterModelBase, I293xRange
    {
        /// <summary>
        /// The numeric values match the polarity bit, 1 for OV and 0 for UV, so the enum maps
        /// directly onto the one-bit field; SortedProperty lists OV first in the radio buttons.
        /// </summary>
        public enum eComparatorPolarity
        {
            [SortedProperty(0)]
            OV = 1,
            [SortedProperty(1)]
            UV = 0
        }
        /// <summary>
        /// Flag values 1, 2 and 4 fill the three bits of the low-mapping field, so any mix of GPIOs
        /// can be set at once, and 0 means no GPIO.
        /// </summary>
        [Flags]
        public enum eLoMap
        {
            NotMapped = 0,
            Gpio3 = 1 << 2, Gpio2 = 1 << 1, Gpio1 = 1 << 0
        }
        [Flags]
        public enum eHIMap
        {
            NotMapped = 0,
            Gpio3 = 1 <<2 , Gpio2 = 1 << 1 , Gpio1 = 1 << 0
        }

        /// <summary>
        /// Rebuilt by calcFields on each construction; it holds the same static FieldDef objects
        /// every time.
        /// </summary>
        private static FieldDef[] _fieldDefs;
        // ReSharper disable InconsistentNaming
        private static FieldDef fieldReserved;          // [15:10] Reserved
        /// <summary>
        /// Each FieldDef is given its top bit and its width, matching the bit ranges noted beside
        /// it; for example, (9, 2) covers bits 9..8.
        /// </summary>
        protected static FieldDef fieldRange;           // [9:8] Config_Range                   -   00 LowRange, 01 MediumRange, 10 Precision Range 1.0, 11 Precision Range 1.1
        /// <summary>
        /// Overlaps bit 8 of fieldRange, so a write through either field changes what the other
        /// reads.
        /// </summary>
        protected static FieldDef fieldV1Range;         // [8:8] Config_V1_Range (Per 161-11)   -   0 PrecisionRangeV11, 1 PrecisionRangeV10
        private static FieldDef fieldPolarityHighComp;   // The "polarity high comp" portion of the Config Register [7:7] Vn_POL_HI                  -   0 UV, 1 OV
        private static FieldDef fieldPolarityLowComp;    // The "polarity low comp" portion of the Config Register  [6:6] Vn_POL_LO                  -   0 UV, 1 OV
        private static FieldDef fieldMappingHiComp;      // The "mapping high comp" portion of the Config Register  [5:3] COMPn_HI_MAP,3bits
        private static FieldDef fieldMappingLoComp;      // The "mapping low comp" portion of the Config Register   [2:0] COMPn_LO_MAP,3bits
        // ReSharper restore InconsistentNaming
        private e2933Chan _chan;

        /// <summary>
        /// A null fvp passes a null name to the base instead of dereferencing PmbusCommand;
        /// calcFields runs in the base call and relies on the static constructor having filled the
        /// FieldDefs first.
        /// </summary>
        protected VConfigRegModelBase(e2933Chan chan, FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
            _chan = chan;
        }

        #region I293xRangeImplementation

        /// <summary>
        /// Left to subclasses; ValueString and ExtraLtProdFields both read it.
        /// </summary>
        public abstract eRange Range { get; set; }

        /// <summary>
        /// Empty, disabled property that acts as a section heading in the grid; its SortedProperty
        /// value places it before the range settings.
        /// </summary>
        [DisplayName("Comparator Range")]
        [PropertyHeightMultiplier(1)]
        [SortedProperty(0)]
        [PropertyDisable]
            public string SEP0 { get { return ""; } }
        #endregion
        /// <summary>
        /// 1023 is 0x3FF, which covers bits 9..0 and leaves out the reserved bits 15..10.
        /// </summary>
        public override ulong VerificationMask { get { return 1023ul; } }
        public override List<string> ExtraLtProdFields
        {
            get
            {
                // Turns the zero-based channel into a one-based number, so a channel whose value
                // is 0 yields "Channel_1" and "Vn_POL_HI1_CBIT".
                int nn = (int)_chan + 1;
                // Range is written as its integer enum value; each polarity is written as "1" for
                // OV and "0" for UV, after its per-channel and generic names.
                return new List<string>(new[] { "IsVConfigRegModel", string.Format("Channel_{0}", nn), string.Format("Vn_RANGE_CBIT"), ((int)Range).ToString(),
                    string.Format("Vn_POL_HI{0}_CBIT", nn), string.Format("Vn_POL_HI_CBIT"), (PolarityHighCompIsOV == eComparatorPolarity.OV)?"1":"0",
                string.Format("Vn_POL_LO{0}_CBIT", nn), string.Format("Vn_POL_LO_CBIT"),(PolarityLowCompIsOV == eComparatorPolarity.OV)?"1":"0"});
            }
        }

        /// <summary>
        /// Heading for the high-comparator group, which has sort positions 4 and 5.
        /// </summary>
        [DisplayName("High Comparator Configuration")]
        [SortedProperty(3)]
        [PropertyHeightMultiplier(1)]
        [PropertyDisable]
        public string SEP1 { get { return ""; } }
        [Description("b[7] 'Polarity high comp': b[6]=1 for positive polarity \r\n(OV), b[6]=0 for negative polarity (UV). Factory default=1")]
        [DisplayName("Vn_POL_HI")]
        [SortedProperty(4)]
        [PropertyValueDisplayedAs(true, eComparatorPolarity.OV, "(1'b 1) HI comp is OV", eComparatorPolarity.UV, "(1'b 0) HI comp is UV")]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [PropertyFeel("radiobutton")]
        public eComparatorPolarity PolarityHighCompIsOV
        {
            // Reads bit 7 of dataValue through the shared field definition and casts it to OV or
            // UV.
            get { return fieldPolarityHighComp.GetValueAsEnum<eComparatorPolarity>(dataValue); }
            set
            {
                fieldPolarityHighComp.SetValueAsEnum<eComparatorPolarity>(dataValue, value);
            }
        }

        /// <summary>
        /// The checkbox look lets several GPIO flags be chosen together; the value lives in bits
        /// 5..3 per fieldMappingHiComp.
        /// </summary>
        [DisplayName("COMPn_HI Mapping")]
        [Description("b[7:5] Which GPIO(s) the high comparator will map to")]
        [PropertyValueDisplayedAs(true, eHIMap.Gpio3, "HI comp -> GPIO3", eHIMap.Gpio2, "HI comp -> GPIO2", eHIMap.Gpio1, "HI comp -> GPIO1")]
        [SortedProperty(5)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        public eHIMap MapHiComp
        {
            get { return fieldMappingHiComp.GetValueAsEnum<eHIMap>(dataValue); }
            set { fieldMappingHiComp.SetValueAsEnum<eHIMap>(dataValue, value); }
        }

        /// <summary>
        /// Heading for the low-comparator group, which has sort positions 9 and 10.
        /// </summary>
        [VisualHint.SmartPropertyGrid.PropertyHeightMultiplier(1)]
        [DisplayName("Low Comparator Configuration")]
        [SortedProperty(8)]
        [PropertyDisable]
        public string SEP2 { get { return ""; } }
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [SortedProperty(9)]
        [Description("b[7] 'Polarity high comp': b[6]=1 for positive polarity \r\n(OV), b[6]=0 for negative polarity (UV). Factory default=0")]
        [PropertyValueDisplayedAs(true, eComparatorPolarity.OV, "(1'b 1) LO Comp is OV", eComparatorPolarity.UV, "(1'b 0) LO Comp is UV")]
        [DisplayName("Vn_POL_LO")]
        [PropertyFeel("radiobutton")]
        public eComparatorPolarity PolarityLowCompIsOV
        {
            // Reads bit 6 of dataValue, where 1 is OV and 0 is UV.
            get { return fieldPolarityLowComp.GetValueAsEnum<eComparatorPolarity>(dataValue); }
            set
            {
                fieldPolarityLowComp.SetValueAsEnum<eComparatorPolarity>(dataValue, value);
            }
        }

        [DisplayName("COMPn_LO Mapping")]
        [Description("b[7:5] Which GPIO(s) the low comparator will map to")]
        [PropertyValueDisplayedAs(true, eLoMap.Gpio3, "LO comp -> GPIO3", eLoMap.Gpio2, "LO comp -> GPIO2", eLoMap.Gpio1, "LO comp -> GPIO1")]
        [SortedProperty(10)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        public eLoMap MapLoComp
        {
            // Reads bits 2..0 as eLoMap flags; 0 reads as NotMapped.
            get { return fieldMappingLoComp.GetValueAsEnum<eLoMap>(dataValue); }
            set { fieldMappingLoComp.SetValueAsEnum<eLoMap>(dataValue, value); }
        }
        public override string ValueString
        {
            get
            {
                string range = "";

                // Both precision ranges print as "Precision"; any eRange value not listed makes
                // the getter throw instead of returning text.
                switch (Range)
                {
                    case eRange.MediumRange:
                        range = "V1.0 Medium";
                        break;
                    case eRange.LowRange:
                        range = "V1.0 Low";
                        break;
                    case eRange.PrecisionRange10:
                    case eRange.PrecisionRange11:
                        range = "Precision";
                        break;
                    default:
                        throw new NotImplementedException("Indeterminate Range Selection.");
                }

                string hiPol = PolarityHighCompIsOV == eComparatorPolarity.OV ? "OV" : "UV";
                string loPol = PolarityLowCompIsOV == eComparatorPolarity.OV ? "OV" : "UV";
                string hiMap = "None";
                string loMap = "None";

                List<string> whereMapped = new List<string>();

                // Lists the set flags in ascending GPIO order joined by "+", so Gpio3|Gpio1 gives
                // "GPIO1+3"; with no flags the text stays "None".
                if (MapHiComp != 0)
                {
                    hiMap = "GPIO";
                    if ((MapHiComp & eHIMap.Gpio1) != 0) whereMapped.Add("1");
                    if ((MapHiComp & eHIMap.Gpio2) != 0) whereMapped.Add("2");
                    if ((MapHiComp & eHIMap.Gpio3) != 0) whereMapped.Add("3");
                    hiMap += string.Format("{0}", string.Join("+", whereMapped.ToArray()));
                }

                // Cleared so the low comparator's list does not carry the high comparator's GPIO
                // numbers.
                whereMapped.Clear();

                if (MapLoComp != 0)
                {
                    loMap = "GPIO";
                    if ((MapLoComp & eLoMap.Gpio1) != 0) whereMapped.Add("1");
                    if ((MapLoComp & eLoMap.Gpio2) != 0) whereMapped.Add("2");
                    if ((MapLoComp & eLoMap.Gpio3) != 0) whereMapped.Add("3");
                    loMap += string.Format("{0}", string.Join("+", whereMapped.ToArray()));
                }
                // For example, Medium range, high OV on GPIO2, and low UV unmapped give "V1.0
                // Medium Range. Hi Cmp: OV, GPIO2. Lo Cmp: UV, None.".
                return string.Format("{0} Range. Hi Cmp: {1}, {2}. Lo Cmp: {3}, {4}.", range, hiPol, hiMap, loPol, loMap);
            }
        }
        public override string ToString()
        {
            // Prints dataValue as four uppercase hex digits, for example "Config Reg:0x00C5".
            return string.Format("Config Reg:0x{0:X4}", dataValue);
        }
        /// <summary>
        /// Reads the static FieldDefs, so it gives non-null entries only after the static
        /// constructor has run; the runtime guarantees that before the first instance constructor
        /// call.
        /// </summary>
        private static FieldDef[] calcFields()
        {
            _fieldDefs = new[]
            {
                fieldReserved,  fieldRange, fieldPolarityHighComp,
                fieldPolarityHighComp, fieldPolarityLowComp, fieldMappingHiComp, fieldMappingLoComp
            };
            return _fieldDefs;
        }
        /// <summary>
        /// Runs once before any instance is built and sets the layout: bits 15..10 reserved, 9..8
        /// range, 7 and 6 the polarities, then two 3-bit GPIO maps.
        /// </summary>
        static VConfigRegModelBase()
        {
            fieldReserved = new FieldDef(15, 6);        //[15:10] Reserved
            fieldRange = new FieldDef(9, 2);
            fieldV1Range = new FieldDef(8, 1);
            fieldPolarityHighComp = new FieldDef(7, 1); // The "polarity high comp" portion of the Config [7:7] Vn_POL_HI                  -   0 UV, 1 OV
            fieldPolarityLowComp = new FieldDef(6, 1);  // The "polarity low comp" portion of the Config Register[6:6] Vn_POL_LO                  -   0 UV, 1 OV
            fieldMappingHiComp = new FieldDef(5, 3);    // The "mapping high comp" portion of the Config[5:3] COMPn_HI_MAP,3bits
            fieldMappingLoComp = new FieldDef(2, 3);    // The "mapping low comp" portion of the Config Register[2:0] COMPn_LO_MAP,3bits

        }

    }

    #endregion
    #region ViewModel


    /// <summary>
    /// Immutable set of gain and offset values for the high, low and precision ranges.
    /// </summary>
    public class ThresholdCoefs
    {
        float _gainPrecisionRange;
        float _offsetPrecisionRange;
        float _gainHighRange;
        float _offsetHighRange;
        float _gainLowRange;
        float _offsetLowRange;
        /// <summary>
        /// Parameters come in high, low, precision order, which differs from the order the fields
        /// are declared in, so callers must match the signature rather than the field list.
        /// </summary>
        public ThresholdCoefs(float gainHighRange, float offsetHighRange, float gainLowRange, float offsetLowRange, float gainPrecisionRange, float offsetPrecisionRange)
        {
            _gainPrecisionRange = gainPrecisionRange;
            _offsetPrecisionRange = offsetPrecisionRange;
            _gainHighRange = gainHighRange;
            _offsetHighRange = offsetHighRange;
            _gainLowRange = gainLowRange;
            _offsetLowRange = offsetLowRange;
        }
        public float GainHighRange
        {
            get
            {
                return _gainHighRange;
            }
        }
        public float OffsetHighRange
        {
            get
            {
                return _offsetHighRange;
            }
        }
        public float GainLowRange
        {
            get
            {
                return _gainLowRange;
            }
        }
        public float OffsetLowRange
        {
            get
            {
                return _offsetLowRange;
            }
        }
        public float OffsetPrecisionRange
        {
            get
            {
                return _offsetPrecisionRange;
            }
        }
        public float GainPrecisionRange
        {
            get
            {
                return _gainPrecisionRange;
            }
        }
    }
    /// <summary>
    /// Adds nothing to ThresholdCoefs; all six values go to the base unchanged and in the same
    /// order.
    /// </summary>
    public class Obderen2937ThresholdCoefs : ThresholdCoefs
    {
        public Obderen2937ThresholdCoefs(float gainHighRange, float offsetHighRange, float gainLowRange, float offsetLowRange, float gainPrecisionRange, float offsetPrecisionRange) : base(gainHighRange, offsetHighRange, gainLowRange, offsetLowRange, gainPrecisionRange, offsetPrecisionRange)
        {

        }

    }
    #endregion
    #region Dummy

    /// <summary>
    /// Generic over T but holds only a private float, minValue, which starts at zero.
    /// </summary>
    public class MappedValueRangeSettings<T>
    {
        float minValue = 0f;
    }

    #endregion
}
