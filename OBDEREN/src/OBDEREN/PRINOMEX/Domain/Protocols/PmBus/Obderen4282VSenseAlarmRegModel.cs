/*
 * Models a one-byte VSENSE alarm register whose threshold code maps linearly to sense voltage, at
 * 40e-3/255 V per code. The same code is shown as volts and as current, which is volts divided by
 * the working-mode HSRSenseValue. Both setters clamp their input to what codes 0 and 255 represent
 * before converting back, so the stored code stays within 0..255. Typed text is parsed as current,
 * and ValueString shows current to three decimals.
 */
using Linear.Common.Utilities;
using OBDEREN.PRINOMEX.PropertyStuff;
using System;
using System.ComponentModel;
using System.Linq;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [TypeConverter(typeof(HexFieldsByteRegConverter))]
    public class Obderen4282VSenseAlarmRegModel : RegisterModelByteBase
    {
        public Obderen4282VSenseAlarmRegModel(string regName, FieldValuePair fvp)
            : base(regName, fvp, calcFields())
        {
        }


        static FieldDef[] _fieldDefs = null;
        static FieldDef _fieldThreshold = new FieldDef(15, 16); //nominal 40mV = 255 (8 bits), see spec for more info.

        /// <summary>
        /// This shares _fieldThreshold with AlarmThresholdVolts, so setting either one changes both
        /// views.
        /// </summary>
        [SortedProperty(1)]
        [Description("Alarm Threshold in Amps")]
        [TypeConverter(typeof(SciCurrentConverter3))]
        [DisplayName("Current Threshold (A)")]
        public double AlarmThresholdAmps
        {
            get
            {
                ushort wordVal = _fieldThreshold.GetValue(dataValue);
                return bitsToCurrent(wordVal);
            }
            set
            {
                ushort wordVal = currentToBits(value);
                _fieldThreshold.SetValue(dataValue, wordVal);
            }
        }

        [SortedProperty(3)]
        [Description("Alarm Threshold in Volts")]
        [DisplayName("Voltage Threshold (V)")]
        [TypeConverter(typeof(SciVoltageConverter3))]
        public double AlarmThresholdVolts
        {
            get
            {
                ushort wordVal = _fieldThreshold.GetValue(dataValue);
                return bitsToVolts(wordVal);
            }
            set
            {
                ushort wordVal = voltsToBits(value);
                _fieldThreshold.SetValue(dataValue, wordVal);
            }
        }

        [SortedProperty(4)]
        [DisplayName("R(SENSE) Value")]
        [PropertyDisable]
        public String RSenseValue
        {
            get
            {
                return String.Format("{0} mΩ", NumUtil.FormatNum(_fvp.WorkingModes.HSRSenseValue, 2));
            }
        }

        public override string ValueString
        {
            get
            {
                return String.Format("{0} A", NumUtil.FormatNum(this.AlarmThresholdAmps, 3));
            }
        }

        public override Byte? ParseByteFrom(String strVal)
        {
            try
            {
                double amps = NumUtil.ParseNum(strVal);

                // Parsed text is taken as amps, not volts, and currentToBits clamps it before the
                // byte cast.
                return (byte)currentToBits(amps);
                
            }
            catch (Exception)
            {
                return null;
            }
        }

        protected double bitsToVolts(ushort wordVal)
        {
            // Example: code 255 gives 0.04 V, and code 128 gives 0.020078431 V after rounding to 9
            // decimals.
            return Math.Round(wordVal * 40e-3 / 255, 9);
        }

        protected double bitsToCurrent(ushort wordVal)
        {
            // The result is rounded to 3 decimals. Example: with HSRSenseValue 2, code 255 gives
            // 0.02, and code 128 gives 0.0100392, which rounds to 0.010.
            return Math.Round((wordVal * 40e-3 / 255) / _fvp.WorkingModes.HSRSenseValue, 3);
        }

        private static FieldDef[] calcFields()
        {
            _fieldDefs = new FieldDef[]
            {
                _fieldThreshold
            };
            return _fieldDefs;
        }

        private ushort voltsToBits(double value)
        {
            //security: clamp the value to valid range
            double min = bitsToVolts(0);
            double max = bitsToVolts(255);
            // Example: 0.05 V is clamped down to 0.04 V, which encodes as 255.
            double tmpValue = Math.Min(max, value);
            tmpValue = Math.Max(min, tmpValue);

            // see spec for VSENSE_CONFIG for formula
            return (ushort)Math.Round((tmpValue / 40e-3) * 255);
        }

        /// <summary>
        /// This is the inverse of bitsToCurrent. Example: with HSRSenseValue 2, 0.01 gives
        /// 0.01/0.04*255*2 = 127.5, which rounds to 128.
        /// </summary>
        private ushort currentToBits(double value)
        {
            //security: clamp the value to valid range
            double min = bitsToCurrent(0);
            // The bounds come from bitsToCurrent, so they carry its 3-decimal rounding.
            double max = bitsToCurrent(255);
            double tmpValue = Math.Min(max, value);
            tmpValue = Math.Max(min, tmpValue);

            // see spec for VSENSE_CONFIG for formula
            return (ushort)Math.Round((tmpValue / 40e-3) * 255 * _fvp.WorkingModes.HSRSenseValue);
        }

    }
}
