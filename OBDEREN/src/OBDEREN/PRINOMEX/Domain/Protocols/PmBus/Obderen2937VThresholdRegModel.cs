/*
 * Converts a 16-bit register holding two 8-bit threshold codes (Description labels them b[15:8]
 * and b[7:0]) to and from volts, and shows them in a property grid as OV and UV comparator
 * thresholds. The volt properties ov_threshold and uv_threshold are what the user sees. They
 * convert through codeToVolts and voltsToCode into the hidden byte properties, which read and
 * write dataValue through the shared static FieldDefs. Each conversion reads the channel's current
 * range from the I2937Range on every call, takes the gain and offset for that range from
 * ThresholdCoefs, and applies the scale factor and offset from the FieldValuePair's WorkingModes.
 * The range is not captured at construction, so a later range change alters every value the model
 * shows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VisualHint.SmartPropertyGrid;
using System.ComponentModel;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class Obderen2937VThresholdRegModel : RegisterModelBase
    {
        /// <summary>
        /// Shared by every instance. calcFields overwrites it on each construction with the same
        /// two static FieldDefs.
        /// </summary>
        private static FieldDef[] _fieldDefs = null;

        /// <summary>
        /// Both FieldDefs are static and shared by every instance. They hold no data of their own;
        /// each call works on the dataValue passed in.
        /// </summary>
        private static FieldDef fieldHighThreshold = new FieldDef(15, 8);
        private static FieldDef fieldLowThreshold = new FieldDef(7, 8);

        public override ulong VerificationMask { get { return 0xffff; } }

        public override List<string> ExtraLtProdFields
        {
            get
            {
                // Parses the single character at index 12 of RegName as the channel digit. A
                // RegName shorter than 13 characters throws ArgumentOutOfRangeException, and a
                // non-digit throws FormatException. The list pairs the upper-bound name with
                // ov_threshold and the lower-bound name with uv_threshold, both in volts,
                // formatted with float.ToString under the current culture.
                var aidx = int.Parse(RegName.Substring(12, 1));
                return new List<string>
                {
                    "LplotName",
                    string.Format("Lbounds_UL{0}" , aidx),
                    string.Format("LplotValue"),
                    ov_threshold.ToString(),
                    string.Format("Lbounds_LL{0}",aidx),
                    string.Format("LplotValue"),
                    uv_threshold.ToString()
                };
            }
        }

        #region properties
        /// <summary>
        /// Empty, disabled rows whose DisplayName serves as a group heading. With SortedProperty
        /// the grid order is SEP1 (1), ov_threshold (2), SEP2 (4), uv_threshold (5), SEP3 (10),
        /// then ThresholdLSB, ThresholdRange and ThresholdScaling (11 to 13).
        /// </summary>
        [DisplayName("Threshold Resolution and Range")]
        [PropertyHeightMultiplier(1)]
        [SortedProperty(10)]
        [PropertyDisable]
        public string SEP3 { get { return ""; } }

        /// <summary>
        /// Hidden from the grid (Browsable false). The raw code is edited only through
        /// ov_threshold, and the validator's 0 to 255 range covers every byte value.
        /// </summary>
        [DisplayName("ov_threshold")]
        [SortedProperty(1)]
        [Browsable(false)]
        [Description("b[15:8] 'Specify high threshold': Encodes 255 steps. See applications info. Factory default settings correspond \r\nto 13.2V, 5.5V, 3.63V, 2.75V, 1.98V and 1.65V for channels V1-V6, respectively. ")]
        [PropertyFeel("trackbar")]
        [TrackBarSettings(1f, 1f, 10f)]
        [PropertyValidator(typeof(PropertyValidatorMinMax), (byte)0, (byte)255)]
        public byte HighThreshold
        {
            // The setter changes only this field's bits in dataValue, so the low threshold is left
            // as it was.
            get { return (byte)fieldHighThreshold.GetValue(dataValue); }
            set
            {
                fieldHighThreshold.SetValue(dataValue, value);
            }
        }

        [DisplayName("uv_threshold")]
        [SortedProperty(02)]
        [Browsable(false)]
        [Description("b[7:0] 'Specify low threshold': Encodes 255 steps. See applications info. Factory default settings correspond \r\nto 13.2V, 5.5V, 3.63V, 2.75V, 1.98V and 1.65V for channels V1-V6, respectively. ")]
        [PropertyFeel("trackbar")]
        [TrackBarSettings(1f, 1f, 10f)]
        [PropertyValidator(typeof(PropertyValidatorMinMax), (byte)0, (byte)255)]
        public byte LowThreshold
        {
            get { return (byte)fieldLowThreshold.GetValue(dataValue); }
            set
            {
                fieldLowThreshold.SetValue(dataValue, value);
            }
        }

        [DisplayName("Threshold LSB size")]
        [SortedProperty(11)]
        public string ThresholdLSB
        {
            // The volts-per-code step from getThresholdResolution, shown in millivolts. With gain
            // 10 and scale factor 2, the step is 0.2 V and the text reads "200.000 mV".
            get { return string.Format("{0:####0.000} mV", getThresholdResolution() * 1000f); }
        }

        [DisplayName("Threshold Range")]
        [SortedProperty(12)]
        public string ThresholdRange
        {
            get
            {
                // The endpoints are codes 0 and 255 under the current range. With gain 10, config
                // offset 0.5, scale 2 and vout offset 0.1, this gives 1.1 V to 52.1 V.
                double voutMin = codeToVolts(0);
                double voutMax = codeToVolts(255);
                return string.Format("{0} V to {1} V. Scale {2}, Offset {3} V", voutMin, voutMax, _fvp.WorkingModes.TotalVoutScaleFactor, _fvp.WorkingModes.VoutOffsetValue);
            }
        }

        [DisplayName("Threshold Scaling")]
        [SortedProperty(13)]
        public string ThresholdScaling
        {
            get
            {
                var voutMin = codeToVolts(0);
                var voutMax = codeToVolts(255);

                return string.Format("Scale {0}, Offset {1} V", _fvp.WorkingModes.TotalVoutScaleFactor, _fvp.WorkingModes.VoutOffsetValue);
            }
        }



        [DisplayName("OV Comparator")]
        [SortedProperty(1)]
        [PropertyHeightMultiplier(1)]
        [PropertyDisable]
        public string SEP1 { get { return ""; } }

        [SortedProperty(2)]
        public float ov_threshold
        {
            // Writes are quantized, so a read can differ from the value just set. In the example
            // setup, setting 21.15 V stores code 100, which reads back as 21.1 V.
            get { return codeToVolts(HighThreshold); }
            set { HighThreshold = voltsToCode(value); }
        }

        [DisplayName("UV Comparator")]
        [SortedProperty(4)]
        [PropertyHeightMultiplier(1)]
        [PropertyDisable]
        public string SEP2 { get { return ""; } }

        [SortedProperty(5)]
        public float uv_threshold
        {
            get { return codeToVolts(LowThreshold); }
            set { LowThreshold = voltsToCode(value); }
        }

        public override string ValueString
        {
            get
            {
                // Lists UV first, whereas ToString lists OV first and adds the raw register in
                // hex.
                return string.Format(@"UV: {0:####0.00000}V OV:{1:####0.00000}V", codeToVolts(LowThreshold), codeToVolts(HighThreshold));
            }
        }
        #endregion

       
        /// <summary>
        /// Per-instance conversion inputs set by the constructor. They are assigned after the base
        /// constructor has run.
        /// </summary>
        private ThresholdCoefs _coefs;
        private I2937Range _vrange;
        private int _chan;

        public Obderen2937VThresholdRegModel(FieldValuePair fvp, int chan, ThresholdCoefs coefs, I2937Range vrange)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
            _chan = chan;
            _coefs = coefs;
            _vrange = vrange;
        }

        /// <summary>
        /// Chosen per call from the range _vrange reports for _chan. Both precision polarities
        /// share the same gain, and any other range value throws NotImplementedException.
        /// </summary>
        private float configGain
        {
            get
            {
                float configGain = 1.0f;
                switch (_vrange.GetRangeForChan(_chan))
                {
                    case eObderen2937Range.HighRange:
                        configGain = _coefs.GainHighRange;
                        break;
                    case eObderen2937Range.LowRange:
                        configGain = _coefs.GainLowRange;
                        break;
                    case eObderen2937Range.PrecisionRangeNegativePolarity:
                    case eObderen2937Range.PrecisionRangePositivePolarity:
                        configGain = _coefs.GainPrecisionRange;
                        break;
                    default:
                        throw new NotImplementedException("file a bug report");
                }

                return configGain;
            }
        }

        /// <summary>
        /// Chosen by the same range switch as configGain, so the gain and offset always come from
        /// the same range.
        /// </summary>
        private float configOffset
        {
            get
            {
                float configOffset = 0.0f;
                switch (_vrange.GetRangeForChan(_chan))
                {
                    case eObderen2937Range.HighRange:
                        configOffset = _coefs.OffsetHighRange;
                        break;
                    case eObderen2937Range.LowRange:
                        configOffset = _coefs.OffsetLowRange;
                        break;
                    case eObderen2937Range.PrecisionRangeNegativePolarity:
                    case eObderen2937Range.PrecisionRangePositivePolarity:
                        configOffset = _coefs.OffsetPrecisionRange;
                        break;
                    default:
                        throw new NotImplementedException("file a bug report");
                }

                return configOffset;
            }
        }


        public override string ToString()
        {
            return string.Format(@"{0:X4} OV: {1:####0.00000}V UV:{2:####0.00000}V", dataValue,codeToVolts(HighThreshold), codeToVolts(LowThreshold));
        }

        /// <summary>
        /// Runs inside the base-constructor argument, before the instance exists, so it can only
        /// touch static state.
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

        private byte voltsToCode(float volts)
        {
            // Inverts codeToVolts: subtract VoutOffsetValue, divide by TotalVoutScaleFactor,
            // subtract configOffset, multiply by configGain, then round. Math.Round sends
            // midpoints to the even neighbour. Example: gain 10, config offset 0.5, scale 2, vout
            // offset 0.1, and 21.1 V gives ((21.1 − 0.1) / 2 − 0.5) × 10 = 100.
            double codeD = Math.Round(((volts - _fvp.WorkingModes.VoutOffsetValue) / _fvp.WorkingModes.TotalVoutScaleFactor - configOffset) * configGain);
            // Clamps to 0..255 before the byte cast so out-of-range volts saturate instead of
            // wrapping. In the example setup, 60 V gives 294, which becomes 255.
            codeD = Math.Max(0, codeD);
            codeD = Math.Min(255, codeD);
            byte code = (byte)codeD;
            return code;
        }


        private float getThresholdResolution()
        {
            // The volts per code step is TotalVoutScaleFactor divided by configGain, which is the
            // slope of codeToVolts.
            float voutScaleFactorInverse = (float)((1.0f / configGain) * _fvp.WorkingModes.TotalVoutScaleFactor);
            return voutScaleFactorInverse;
        }

        private float getThresholdAccuracy(byte thr)
        {
            var voutMax = codeToVolts(0xff);
            var vout = codeToVolts(thr);
            var rat = vout / voutMax;
            if (vout >= 1 / 6.0)
            {
                if (rat <= 1 / 3.0)
                    return 3.0f;
                else if (rat <= 0.5f)
                    return 1.5f;
                else if (rat <= 1)
                    return 1.0f;

                throw new NotImplementedException();
            }

            throw new NotImplementedException();
        }


        private float codeToVolts(byte code)
        {
            // The result is (code / gain + config offset) × scale + vout offset. In the example
            // setup, code 100 gives (10 + 0.5) × 2 + 0.1 = 21.1 V.
            var ret = (code / configGain + configOffset) * _fvp.WorkingModes.TotalVoutScaleFactor + _fvp.WorkingModes.VoutOffsetValue;
            return (float)ret;
        }
    }
}
