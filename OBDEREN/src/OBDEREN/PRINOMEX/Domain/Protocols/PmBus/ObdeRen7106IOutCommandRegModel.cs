/*
 * Models four byte-wide registers of a 7106 device for a property grid. Each class derives from
 * RegisterModelByteBase and reads and writes bit fields of the inherited dataValue through static
 * FieldDef descriptors. Those descriptors are built in a static constructor before calcFields
 * passes them to the base constructor. The DAC control register holds a range field and a
 * time-per-step field, and through I7106IOutRange it can supply the range that the IOUT command
 * model turns into a gain for converting between signed seven-bit DAC codes and microamps. The
 * other three classes override UShortVal to filter written values before storing them.
 */
using System;
using System.ComponentModel;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [TypeConverter(typeof(HexFieldsByteRegConverter))]
    public partial class ObdeRen7106IOutCommandRegModel : RegisterModelByteBase
    {
        /// <summary>
        /// Bounds of the DAC code: _maxCode caps positive conversions and both bounds feed the
        /// displayed range, while negative conversions clamp at a literal -64 rather than at
        /// _minCode.
        /// </summary>
        private readonly sbyte _minCode;
        private readonly sbyte _maxCode;
        /// <summary>
        /// Replaced on every calcFields call and shared by all instances.
        /// </summary>
        private static FieldDef[] _fieldDefs;
        /// <summary>
        /// Built by the static constructor as FieldDef(6, 7), matching the seven code bits that the
        /// 0x7F verification mask covers.
        /// </summary>
        private static FieldDef fieldIoutValue;
        /// <summary>
        /// Read on every conversion, so changing the range on that object rescales IoutValue
        /// without touching the stored code.
        /// </summary>
        private I7106IOutRange _ioutRange;

        /// <summary>
        /// Defaults the code bounds to -64 and 63, the full span of a signed seven-bit value.
        /// </summary>
        public ObdeRen7106IOutCommandRegModel(string regName, FieldValuePair fvp, I7106IOutRange ioutRange)
            : this(regName, fvp, ioutRange, -64, 63)
        {

        }

        /// <summary>
        /// calcFields runs as a base-constructor argument before these fields are assigned; it sees
        /// a built fieldIoutValue because C# runs the static constructor before the first instance
        /// is created.
        /// </summary>
        public ObdeRen7106IOutCommandRegModel(string regName, FieldValuePair fvp, I7106IOutRange ioutRange, sbyte minCode, sbyte maxCode)
            : base(regName, fvp, calcFields())
        {
            _ioutRange = ioutRange;
            _minCode = minCode;
            _maxCode = maxCode;
        }

        public override ulong VerificationMask
        {
            get
            {
                // Bits 0 to 6, the seven-bit two's-complement DAC code.
                return 0x7F;
            }
        }

        [DisplayName("Resolution and Range")]
        [PropertyHeightMultiplier(1)]
        [SortedProperty(10)]
        [PropertyDisable]
        public string SEP3
        {
            get
            {
                // Empty and disabled, so this row only acts as a heading for the resolution and
                // range entries.
                return "";
            }
        }

        [SortedProperty(11)]
        [DisplayName("DAC Resolution")]
        public string DACResolution
        {
            get
            {
                // Left-aligned in 24 characters with three decimals: Nominal gives 1.000, LowRange
                // 0.250 and HighRange 4.000 uA/step.
                return $"{getResolutionInMicroAmps(),-24:f3}uA/step";
            }
        }

        [DisplayName("DAC Range")]
        [SortedProperty(12)]
        public string DACRange
        {
            get
            {
                // With Nominal gain this shows -64.0 uA to 63.0 uA.
                float minMicroAmps = codeToMicroAmps(_minCode);
                // The bounds pass through the same masking and sign extension as stored codes;
                // with HighRange they give -256.0 to 252.0 uA.
                float maxMicroAmps = codeToMicroAmps(_maxCode);
                return $"range: {minMicroAmps:f1}uA to {maxMicroAmps:f1}uA";
            }
        }

        /// <summary>
        /// Hidden from the grid; IoutValue is the editable view of this same field.
        /// </summary>
        [DisplayName("iout_dac_code")]
        [PropertyValidator(typeof(PropertyValidatorMinMax), new object[] { (sbyte)-64, (sbyte)63 })]
        [PropertyFeel("trackbar")]
        [TrackBarSettings((sbyte)((int)-64), (sbyte)1, (sbyte)10)]
        [Browsable(false)]
        [SortedProperty(2)]
        [Description("b[15:8] 'Specify high threshold': Encodes 255 steps. See applications info. Factory default settings correspond \r\nto 13.2V, 5.5V, 3.63V, 2.75V, 1.98V and 1.65V for channels V1-V6, respectively. ")]
        public sbyte IOutDacCode
        {
            get
            {
                // The cast does no sign extension, but codeToMicroAmps masks to seven bits and
                // sign-extends, so codes 64 to 127 convert to the same currents as -64 to -1.
                return (sbyte)fieldIoutValue.GetValue(dataValue);
            }
            set
            {
                // A negative code widens to its two's-complement ushort, for example -1 becomes
                // 0xFFFF; fitting it into the seven-bit field is left to SetValue.
                fieldIoutValue.SetValue(dataValue, (ushort)value);
            }
        }

        [DisplayName("IDAC Value (uA)")]
        [SortedProperty(2)]
        public float IoutValue
        {
            get
            {
                // Writes round and clamp through microAmpsToCode, so a value may read back
                // differently: 10.4 uA written at Nominal reads back as 10.0.
                return codeToMicroAmps(IOutDacCode);
            }
            set
            {
                IOutDacCode = microAmpsToCode(value);
            }
        }

        private float configGain
        {
            get
            {
                float gain;
                // Codes per microamp for the current range: LowRange 4, Nominal 1, HighRange 0.25.
                // Any other value throws, and the exception reaches every conversion and display
                // property.
                switch(_ioutRange.Range)
                {
                    case e7106IOutRange.LowRange:
                        gain = 4;
                        break;
                    case e7106IOutRange.Nominal:
                        gain = 1;
                        break;
                    case e7106IOutRange.HighRange:
                        gain = 4f / 16;
                        break;
                    default:
                        throw new NotImplementedException("ObdeRen7106IOutCommandRegModel::configGain");
                }
                return gain;
            }
        }

        public override ushort? ParseFrom(string strVal)
        {
            ushort? newValue = null;
            float newC;
            // Parsing follows the current culture; text that does not parse returns null instead
            // of throwing.
            if (float.TryParse(strVal, out newC))
            {
                sbyte newCode = microAmpsToCode(newC);
                // A negative code becomes its two's-complement ushort, for example -5 gives
                // 0xFFFB.
                newValue = (ushort)newCode;
            }

            return newValue;
        }

        public sbyte microAmpsToCode(float microAmps)
        {
            // Math.Round rounds halves to even by default, so 2.5 gives 2. Examples: 10.4 uA at
            // LowRange gives round(41.6) = 42, and 100 uA at HighRange gives 25.
            double code = Math.Round((microAmps - 0) * configGain);

            //code is signed [-128, 127]
            if(code > 0)
                code = Math.Min(_maxCode, code);
            else
                code = Math.Max(-64, code);

            // After clamping, positive results stop at _maxCode and the rest at -64: with the
            // default bounds, 100 uA at Nominal gives 63 and -100 uA gives -64.
            return (sbyte)code;
        }

        public float codeToMicroAmps(sbyte code)
        {
            //code exists in bits [0, 6]
            sbyte code7106 = (sbyte)((int)code & 127);

            //sign-extend the 7-bit code to signed 2's complement
            if ((code7106 & 64) != 0)
            {
                // Setting bit 7 completes the sign extension: 0x7F becomes 0xFF, which is -1, and
                // 0x40 becomes 0xC0, which is -64.
                code7106 = (sbyte)(code7106 | 128);
            }

            // Dividing by the gain inverts microAmpsToCode: code -64 gives -64 uA at Nominal, -16
            // at LowRange and -256 at HighRange.
            return (float)(((float)code7106 / configGain) + 0);
        }

        public override string ToString()
        {
            // Shows the low byte and the converted current, for example "0x0a - 10.0uA" at
            // Nominal.
            return $"0x{this.dataValue.RawUShortVal & 0xff:x2} - {this.ValueString}";
        }

        private static FieldDef[] calcFields()
        {
            // Each construction replaces the static array, whose single entry is the shared
            // FieldDef from the static constructor.
            _fieldDefs = new FieldDef[]
            {
                fieldIoutValue
            };
            return _fieldDefs;
        }

        public override string ValueString
        {
            get
            {
                return $"{this.IoutValue:f1}uA";
            }
        }

        private float getResolutionInMicroAmps()
        {
            // Microamps per code step, the reciprocal of the gain.
            return (1.0f / configGain);
        }

        static ObdeRen7106IOutCommandRegModel()
        {
            fieldIoutValue = new FieldDef(6, 7);
        }
    }

    [TypeConverter(typeof(HexFieldsByteRegConverter))]
    public class Obderen7106MfrChipCtrlRegModel : RegisterModelByteBase
    {
        /// <summary>
        /// The register name is taken from the PMBus command of fvp, or is null when fvp is null.
        /// </summary>
        public Obderen7106MfrChipCtrlRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        /// <summary>
        /// Single-bit fields at bits 2, 1 and 0, built in the static constructor and shared by
        /// every instance.
        /// </summary>
        protected static FieldDef fieldWriteProtect;
        protected static FieldDef fieldBypass;
        protected static FieldDef fieldGpo;

        private static FieldDef[] _fieldDefs;
        [SortedProperty(2)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(0x1) writes inhibited", "(0x0) writes allowed")]
        public bool write_protect
        {
            get
            {
                return fieldWriteProtect.GetValueAsBool(dataValue);
            }
            set
            {
                fieldWriteProtect.SetValueAsBool(dataValue, value);
            }
        }

        [SortedProperty(3)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(0x1) bypass to change VID immediately", "(0x0) use slew-rate control for VID")]
        [PropertyFeel("checkbox")]
        public bool bypass
        {
            get
            {
                return fieldBypass.GetValueAsBool(dataValue);
            }
            set
            {
                fieldBypass.SetValueAsBool(dataValue, value);
            }
        }

        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(0x1) Hi-Z on GPO", "(0x0) GPO pulls open-drain to GND")]
        [SortedProperty(4)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public bool gpo
        {
            get
            {
                return fieldGpo.GetValueAsBool(dataValue);
            }
            set
            {
                fieldGpo.SetValueAsBool(dataValue, value);
            }
        }

        public override ushort UShortVal
        {
            get
            {
                return base.UShortVal;
            }
            set
            {
                // Bits above bit 2 are dropped: 0xFD is stored as 0x05, which sets write protect
                // and GPO and clears bypass.
                ushort newValue = (ushort)(value & VerificationMask);
                base.UShortVal = newValue;
            }
        }

        public override ulong VerificationMask
        {
            get
            {
                return 0x07;
            }
        }

        public override string ValueString
        {
            get
            {
                // For 0x05 this gives "WriteProtect, nobyp, gpointerOn".
                string wp = write_protect ? "WriteProtect" : "nowp";
                string byp = bypass ? "bypass" : "nobyp";
                string gpo_disp = gpo ? "gpointerOn" : "gpointerOff";
                return $"{wp}, {byp}, {gpo_disp}";
            }
        }

        public override string ToString()
        {
            return $"0x{this.dataValue.ByteValue:x2}";
        }

        private static FieldDef[] calcFields()
        {
            _fieldDefs = new FieldDef[]
            {
                fieldWriteProtect, fieldBypass, fieldGpo
            };
            return _fieldDefs;
        }

        static Obderen7106MfrChipCtrlRegModel()
        {
            fieldWriteProtect = new FieldDef(2, 1);
            fieldBypass = new FieldDef(1, 1);
            fieldGpo = new FieldDef(0, 1);
        }
    }

    [TypeConverter(typeof(HexFieldsByteRegConverter))]
    public class Obderen7106MfrDacCtrlRegModel : RegisterModelByteBase, I7106IOutRange
    {
        public Obderen7106MfrDacCtrlRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        /// <summary>
        /// Built as FieldDef(7, 2) and FieldDef(5, 6), the bits that the UShortVal setter treats
        /// through its 0xC0 and 0x3F masks.
        /// </summary>
        protected static FieldDef fieldRange;
        protected static FieldDef fieldTimePerStep;

        private static FieldDef[] _fieldDefs;
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [SortedProperty(5)]
        [PropertyFeel("radiobutton")]
        [DisplayName("IDAC Range")]
        public e7106IOutRange Range
        {
            get
            {
                // Through I7106IOutRange this value can be the range an IOUT command model reads
                // on each conversion, so setting it rescales that model's current.
                return fieldRange.GetValueAsEnum<e7106IOutRange>(dataValue);
            }
            set
            {
                fieldRange.SetValueAsEnum<e7106IOutRange>(dataValue, value);
            }
        }

        [DisplayName("Time Per Step")]
        [SortedProperty(5)]
        public e7106TimePerStep TimePerStep
        {
            get
            {
                return fieldTimePerStep.GetValueAsEnum<e7106TimePerStep>(dataValue);
            }
            set
            {
                fieldTimePerStep.SetValueAsEnum<e7106TimePerStep>(dataValue, value);
            }
        }

        public override ulong VerificationMask
        {
            get
            {
                return 0xff;
            }
        }

        public override ushort UShortVal
        {
            get
            {
                return base.UShortVal;
            }
            set
            {
                ushort newValue = (ushort)(value & VerificationMask);

                // A range field of 3, with both top bits set, is reduced to 2 by clearing bit 6.
                if ((newValue & 0xC0) == 0xC0)
                {
                    newValue &= 0xBF;
                }

                // Time-per-step values above 47 are clamped to 47 and the range bits are kept:
                // 0xFF becomes 0xBF and then 0xAF.
                if ((newValue & 0x3f) > 47)
                {
                    newValue &= 0xC0;
                    newValue |= 47;
                }

                base.UShortVal = newValue;
            }
        }

        public override string ValueString
        {
            get
            {
                string range_disp = "";
                switch (Range)
                {                        
                    case e7106IOutRange.LowRange:
                        range_disp = "range_250uA";
                        break;
                    case e7106IOutRange.Nominal:
                        range_disp = "range_unaltered";
                        break;
                    case e7106IOutRange.HighRange:
                        range_disp = "range_16uA";
                        break;
                    default:
                        // Any range value outside the three cases throws, as configGain does.
                        throw new NotImplementedException("cdouteh3ui");
                }

                float timePerStep = timePerStepEnumToFloat(TimePerStep);
                string time_per_step_disp = string.Format("{0}uS period", timePerStep);

                return string.Format("{0}, {1}", range_disp, time_per_step_disp);
            }
        }

        public override string ToString()
        {
            return $"0x{this.dataValue.ByteValue:x2}";
        }

        private static FieldDef[] calcFields()
        {
            _fieldDefs = new FieldDef[]
            {
                fieldRange, fieldTimePerStep
            };
            return _fieldDefs;
        }

        private float timePerStepEnumToFloat(e7106TimePerStep val)
        {
            // The number is taken from the enum member name: the TimePerStep_ prefix is removed
            // and the rest is split on underscores, so a name such as TimePerStep_2_5 yields 2.5.
            // A value with no defined name makes GetName return null, and Substring then throws.
            string[] pieces = System.Enum.GetName(typeof(e7106TimePerStep), val).Substring("TimePerStep_".Length).Split('_');
            string onlyFloatString = pieces[0] + "." + pieces[1];
            return float.Parse(onlyFloatString);
        }

        static Obderen7106MfrDacCtrlRegModel()
        {
            fieldRange = new FieldDef(7, 2);
            fieldTimePerStep = new FieldDef(5, 6);
        }
    }

    [TypeConverter(typeof(HexFieldsByteRegConverter))]
    public class Obderen7106OperationRegModel : RegisterModelByteBase
    {
        public Obderen7106OperationRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        /// <summary>
        /// Each value is a whole command byte, matching the eight-bit field that fieldOperation
        /// covers.
        /// </summary>
        public enum eObderen7106Operation
        {
            [PropertyValueDisplayedAs("(0x00) Off")]
            Off = 0,
            [PropertyValueDisplayedAs("(0x80) On/Nominal")]
            On = 0x80,
            [PropertyValueDisplayedAs("(0xA8) Margin High")]
            MarginHigh = 0xA8,
            [PropertyValueDisplayedAs("(0x98) Margin Low")]
            MarginLow = 0x98,
        }

        private static FieldDef[] _fieldDefs;
        private static FieldDef fieldOperation;
        public override ushort UShortVal
        {
            get
            {
                return base.UShortVal;
            }
            set
            {
                // Any byte outside the four enum values is stored as Off, because Enum.GetName
                // returns null for undefined values: 0x81 is stored as 0x00. If the check throws,
                // the empty catch also leaves Off.
                eObderen7106Operation newOp = eObderen7106Operation.Off;

                try
                {
                    if(Enum.GetName(typeof(eObderen7106Operation), (eObderen7106Operation)value) != null)
                    {
                        newOp = (eObderen7106Operation)value;
                    }
                }
                catch(Exception)
                {

                }
                

                base.UShortVal = (ushort)newOp;
            }
        }

        public override ulong VerificationMask
        {
            get
            {
                return 0xff;
            }
        }

        [DisplayName("OPERATION")]
        [PropertyFeel("radiobutton")]
        [SortedProperty(2)]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        public eObderen7106Operation OperationValue
        {
            get
            {
                return fieldOperation.GetValueAsEnum<eObderen7106Operation>(dataValue);
            }
            set
            {
                fieldOperation.SetValueAsEnum<eObderen7106Operation>(dataValue, value);
            }
        }

        public override string ValueString
        {
            get
            {
                // The enum prints its member name, for example "Off_NOMINAL_or_MARGIN_HI/LO:
                // MarginLow".
                return $"Off_NOMINAL_or_MARGIN_HI/LO: {OperationValue}";
            }
        }

        public override string ToString()
        {
            // Combines the raw value in hex with ValueString, for example "0x80 :
            // Off_NOMINAL_or_MARGIN_HI/LO: On".
            return $"0x{this.dataValue.RawUShortVal:x2} : {this.ValueString}";
        }

        private static FieldDef[] calcFields()
        {
            _fieldDefs = new FieldDef[]
            {
                fieldOperation
            };
            return _fieldDefs;
        }

        static Obderen7106OperationRegModel()
        {
            // Covers the whole byte, so OperationValue reads the same value that UShortVal
            // filtered.
            fieldOperation = new FieldDef(7, 8);
        }
    }
}
