/*
 * Models a 16-bit voltage-threshold register as two 8-bit comparator codes, high in the upper byte
 * and low in the lower byte, and shows them in a property grid both as raw codes and as volts.
 * Code-to-volt conversions combine the coefficients picked by the current range of the injected
 * range register with the scale factor and offset from the working modes, so one stored code reads
 * as a different voltage when either changes. Every byte property reads and writes the shared
 * dataValue through the static field definitions, and the nested wrapper edits one field of its
 * parent model the same way.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    #region using

    using System;
    using System.Collections.Generic;

    using System.ComponentModel;

    using OBDEREN.PRINOMEX.Domain.Protocols;

    using VisualHint.SmartPropertyGrid;

    #endregion

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class VThrRegModel : RegisterModelBase
    {

        #region fields
        static FieldDef[] _fieldDefs;
        static FieldDef fieldHighThreshold;
        static FieldDef fieldLowThreshold;

        ThresholdCoefs _coefs;
        I293xRange _vConfigReg;
        #endregion

        #region properties
        /// <summary>
        /// All 16 bits are set, so the mask spans both threshold bytes.
        /// </summary>
        public override ulong VerificationMask => 0xFFFF;

        public override List<string> ExtraLtProdFields
        {
            get
            {
                // The channel number is the second character of RegName, so a name such as "V3..."
                // gives 3; int.Parse throws FormatException if that character is not a digit.
                int ch = int.Parse(RegName.Substring(1,1));
                // The entries run in this order: a label, then for the high and then the low
                // threshold a voltage-change command for this channel, a ReadAll, and the
                // threshold in volts as produced by float.ToString.
                return new List<string>
                {
                    "HighThresholdVoltage",
                    string.Format("Change_VOLTAGE {{VOLTAGECHANNEL:D:{0}}} 0.005", ch),
                    string.Format("ReadAll"),
                    HighThresholdVoltage.ToString(),

                    string.Format("Change_VOLTAGE {{VOLTAGECHANNEL:D:{0}}} 0.005", ch),
                    string.Format("ReadAll"),
                    LowThresholdVoltage.ToString()
                };
            }
        }

        #region Resolution and range sub-section in GUI
        [System.ComponentModel.DisplayName("Threshold Resolution and Range")]
        [SortedProperty(10)]
        [PropertyDisable]
        [PropertyHeightMultiplier(1)]
        public string SEP3 => "";

        [SortedProperty(11)]
        [System.ComponentModel.DisplayName("Threshold LSB size")]
        public string ThresholdLSB => string.Format("={0:0.000}mV", getThresholdResolution() * 1000);

        [SortedProperty(12)]
        [System.ComponentModel.DisplayName("Threshold Range")]
        public string ThresholdRange
        {
            get
            {
                // The ends are the volts for codes 0 and 255, so they already include the
                // working-mode scale factor and offset that are printed beside them.
                double first = codeToVolts(0);
                double last = codeToVolts(255);

                return string.Format("{0:0.000}to{1:0.000}V ({2}x{3:+0.000;-0.000}V)",
                    first, last, 
                    _fvp.WorkingModes.TotalVoutScaleFactor, 
                    _fvp.WorkingModes.VoutOffsetValue);
            }
        }

        [System.ComponentModel.DisplayName("Threshold Scaling")]
        [SortedProperty(13)]
        public string ThresholdScaling
        {
            get
            {
                float first = codeToVolts(0);
                float last = codeToVolts(255);

                return string.Format("{0}x{1:+0.000;-0.000}V", 
                    _fvp.WorkingModes.TotalVoutScaleFactor, 
                    _fvp.WorkingModes.VoutOffsetValue);
            }
        }

        #endregion

        #region PmBus Variables in GUI

        [PropertyHeightMultiplier(1)]
        [System.ComponentModel.DisplayName("High Comparator")]
        [SortedProperty(1)]
        [PropertyDisable]
        public string SEP1 => "";

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Description(
            "b[15:8] 'Specify high threshold': Encodes 255 steps. See applications info. Factory default settings correspond \r\n" + 
            "to 13.2V, 5.5V, 3.63V, 2.75V, 1.98V and 1.65V for channels V1-V6, respectively. ")]
        [PropertyFeel("trackbar")]
        [TrackBarSettings((object)1F, (object)1F, (object)10F)]
        [PropertyValidator(typeof(PropertyValidatorMinMax), (byte)0, (byte)255)]
        [SortedProperty(2)]
        [System.ComponentModel.DisplayName("high_threshold")]
        public byte HighThreshold
        {
            // The result is narrowed to byte, which matches the 0 to 255 range that the validator
            // enforces.
            get { return (byte)fieldHighThreshold.GetValue(dataValue); }
            set { fieldHighThreshold.SetValue(dataValue, value); }
        }

        [PropertyHeightMultiplier(1)]
        [System.ComponentModel.DisplayName("Low Comparator")]
        [SortedProperty(4)]
        [PropertyDisable]
        public string SEP2 => "";

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Description(
            "b[7:0] 'Specify low threshold': Encodes 255 steps. See applications info. Factory default settings correspond \r\n" +
            "to 13.2V, 5.5V, 3.63V, 2.75V, 1.98V and 1.65V for channels V1-V6, respectively. ")]
        [PropertyFeel("trackbar")]
        [TrackBarSettings((object)1F, (object)1F, (object)10F)]
        [PropertyValidator(typeof(PropertyValidatorMinMax), (byte)0, (byte)255)]
        [SortedProperty(4)]
        [System.ComponentModel.DisplayName("low_threshold")]
        public byte LowThreshold
        {
            get { return (byte)fieldLowThreshold.GetValue(dataValue); }
            set { fieldLowThreshold.SetValue(dataValue, value); }
        }

        [System.ComponentModel.DisplayName("Vn_THR_HI")]
        [SortedProperty(2)]
        [PmBusUnitType(eUnitType.Voltage)]
        public float HighThresholdVoltage
        {
            get => codeToVolts(HighThreshold);
            // Out-of-range voltages do not fail, because voltsToCode clamps them to code 0 or 255,
            // so the value read back can differ from the value written.
            set => HighThreshold = voltsToCode(value);
        }

        [System.ComponentModel.DisplayName("Vn_THR_LO")]
        [SortedProperty(5)]
        [PmBusUnitType(eUnitType.Voltage)]
        public float LowThresholdVoltage
        {
            get => codeToVolts(LowThreshold);
            set => LowThreshold = voltsToCode(value);
        }
        #endregion

        public override string ValueString => $"Vn_THR_LO={codeToVolts(LowThreshold):0.000}V Vn_THR_HI={codeToVolts(HighThreshold):0.000}V";

        #region inferred from _fvp.WorkingModes_vConfigReg
        private float configGain
        {
            get
            {
                float ret = 1;

                // MediumRange selects the HighRange coefficients, and both precision ranges share
                // one set; any other range throws NotImplementedException, which then surfaces
                // from every conversion and display property.
                switch (_vConfigReg.Range)
                {
                    case eRange.MediumRange:
                        ret = _coefs.GainHighRange;
                        break;
                    case eRange.LowRange:
                        ret = _coefs.GainLowRange;
                        break;
                    case eRange.PrecisionRange10:
                    case eRange.PrecisionRange11:
                        ret = _coefs.GainPrecisionRange;
                        break;
                    default:
                        throw new NotImplementedException();
                }
                return ret;
            }
        }

        private float configOffset
        {
            get
            {
                float ret = 0;

                // This switch must cover the same ranges as configGain, because voltsToCode and
                // codeToVolts always use the two values as a pair.
                switch (_vConfigReg.Range)
                {
                    case eRange.MediumRange:
                        ret = _coefs.OffsetHighRange;
                        break;
                    case eRange.LowRange:
                        ret = _coefs.OffsetLowRange;
                        break;
                    case eRange.PrecisionRange10:
                    case eRange.PrecisionRange11:
                        ret = _coefs.OffsetPrecisionRange;
                        break;
                    default:
                        throw new NotImplementedException();
                }
                return ret;
            }
        }
        #endregion

        #endregion


        #region constructor(s)

        /// <summary>
        /// This runs before any instance is built, so the field definitions exist when calcFields
        /// is evaluated for the base constructor call; the high field is built from (15,8) and the
        /// low from (7,8), matching the b[15:8] and b[7:0] layout given in the descriptions.
        /// </summary>
        static VThrRegModel()
        {
            fieldHighThreshold = new FieldDef(15,8);
            fieldLowThreshold = new FieldDef(7,8);
        }

        public VThrRegModel(string regName, FieldValuePair fvp, ThresholdCoefs coefs, I293xRange vConfigReg)
            : base(regName, fvp, calcFields())
        {
            // Conversions read _vConfigReg.Range on every call, so a later change of range alters
            // the volts shown for the same stored codes.
            _coefs = coefs;
            _vConfigReg = vConfigReg;
        }
        #endregion

        #region methods

        #region public methods

        /// <summary>
        /// This inverts codeToVolts: it removes the working-mode offset and scale, subtracts the
        /// range offset, multiplies by the range gain, then rounds and clamps the result to 0..255.
        /// With gain 100, range offset 0, scale 1 and offset 0, 1.234 V gives 123.4, which rounds
        /// to 123. Math.Round rounds halves to even by default, so 12.5 becomes 12.
        /// </summary>
        public byte voltsToCode(float volts)
        {
            var x = Math.Round(
                ((volts - _fvp.WorkingModes.VoutOffsetValue) / _fvp.WorkingModes.TotalVoutScaleFactor - configOffset) *
                configGain);
            x = Math.Max(0, x);
            x = Math.Min(255, x);
            return (byte)x;
        }

        public float codeToVolts(byte code)
        {
            // With the same settings, code 123 gives 123 / 100 = 1.23 V.
            return (float)((code / configGain + configOffset) * _fvp.WorkingModes.TotalVoutScaleFactor + _fvp.WorkingModes.VoutOffsetValue);
        }

        public override string ToString()
        {
            // The raw register is shown as four hex digits, followed by the high and then the low
            // voltage, which is the reverse of ValueString's order.
            return $"0x{dataValue.RawUShortVal:X4}: Vn_THR_HI={codeToVolts(HighThreshold):0.000} V Vn_THR_LO={codeToVolts(LowThreshold):0.000} V";
        }

        #endregion

        #region private, internal, protected methods
        /// <summary>
        /// The static _fieldDefs is reassigned on every construction, and every instance gets the
        /// same two definitions with the high field first.
        /// </summary>
        private static FieldDef[] calcFields()
        {
            _fieldDefs = new FieldDef[]
            {
                fieldHighThreshold,
                fieldLowThreshold
            };
            return _fieldDefs;
        }

        private float getThresholdResolution()
        {
            // Volts per code step are the inverse of the range gain times the working-mode scale
            // factor; the working-mode offset cancels out of a difference and so is left out.
            return (float)((1F / configGain) * _fvp.WorkingModes.TotalVoutScaleFactor);
        }

        private float getThresholdAccuracy(byte thr)
        {
            // The accuracy band depends on where the threshold sits as a fraction of the
            // full-scale voltage at code 255.
            var maxThreshold = codeToVolts(255);
            var thrVoltage   = codeToVolts(thr);

            // Factory default settings correspond to 13.2V,
            // 5.5V, 3.63V, 2.75V, 1.98V and 1.65V for channels V1-V6, respectively
            // Accuracy applies over the voltage range of VOUT = 0.185V to the maximum
            // threshold setting shown in Table 1. Any threshold, programmed with less than
            // 5.555mV of hysteresis, defaults to the 5.555mV minimum hysteresis. Typical
            // accuracies from 0.5V have a 2 orders of magnitude lower FAIL rate compared
            // to OBDEREN2974 / OBDEREN2980 / FENVANIX / OBDEREN3883. This applies when UV / OV faults
            // are band-gap triggered. Precision rangings are
            // taken DNL into account.					

            // The full scale code(255) is „valid‟ and always 1.65V, 2V, 3V, 4.88V
            // in low, med, hi-res and precision ranging respectively.

            var pctThreshold = thrVoltage / maxThreshold;

            // Thresholds below 1/6 V throw. Above that, a 2 V full scale with a 0.8 V threshold
            // gives a fraction of 0.4, which falls in the 1.5% band.
            if ( thrVoltage >= (1.0 / 6) )
            {
                if (pctThreshold <= 1/3F )
                {
                    return 3;
                }
                else if (pctThreshold <= 1/2F)
                {
                    return 1.5F;
                }
                else if (pctThreshold <= 1F)
                {
                    return 1.0F;
                }
                else
                {
                    throw new NotImplementedException();
                }
            }
            else
            {
                throw new NotImplementedException(); // not valid below 0.166V
            }
        }
        #endregion

        #endregion

        /// <summary>
        /// Exposes one threshold field of a parent model as its own grid object; its reads and
        /// writes go to the parent's dataValue, and as a nested class it can call the private
        /// getThresholdAccuracy.
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public class VoltageTHresholdAndAccuracy
        {
            #region fields
            VThrRegModel _model;
            FieldDef _fieldDef;
            #endregion

            #region constructor(s)
            public VoltageTHresholdAndAccuracy(VThrRegModel model, FieldDef fieldDef)
            {
                _model = model;
                _fieldDef = fieldDef;
            }
            #endregion

            #region properties

            [SortedProperty(1)]
            [System.ComponentModel.Browsable(false)]
            [System.ComponentModel.Description(
                "b[15:8] 'Specify high threshold': Encodes 255 steps. See applications info. Factory default settings correspond \r\n" +
                "to 13.2V, 5.5V, 3.63V, 2.75V, 1.98V and 1.65V for channels V1-V6, respectively. ")]
            [PropertyFeel("trackbar")]
            [TrackBarSettings((object)1F, (object)1F, (object)10F)]
            [PropertyValidator(typeof(PropertyValidatorMinMax), (byte)0, (byte)255)]
            [System.ComponentModel.DisplayName("high_threshold")]
            public byte Threshold
            {
                get { return (byte)_fieldDef.GetValue(_model.dataValue); }
                set { _fieldDef.SetValue(_model.dataValue, value); }
            }

            [SortedProperty(1)]
            public float ThresholdVoltage
            {
                get => _model.codeToVolts(Threshold);
                set => Threshold = _model.voltsToCode(value);
            }

            [SortedProperty(2)]
            public string ThresholdAccuracy => $"± {_model.getThresholdAccuracy(Threshold)}%";
            #endregion
        }
    }
}
