/*
 * Models a one-byte alarm-threshold register whose single 8-bit field holds a code converted to
 * and from volts. One code step is the reference voltage divided by 256, times an optional
 * external scale from a delegate. Volts going the other way are divided by that scale, clamped to
 * codes 0 to 255 and rounded. AlarmThresholdVolts and ParseByteFrom both go through this
 * conversion.
 */
using System;
using System.Linq;
using System.ComponentModel;
using Linear.Common.Utilities;
using OBDEREN.PRINOMEX.PropertyStuff;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public class Obderen4284AlarmRegisterModelBase : RegisterModelByteBase
    {
        private static FieldDef[] _fieldDefs;
        /// <summary>
        /// The single field covering the whole byte; calcFields hands it to the base class as the
        /// register's only field.
        /// </summary>
        private static FieldDef _fieldThreshold = new FieldDef(7, 8);

        private ScaleDelegate _scaleDelegate;
        private float _vref;

        /// <summary>
        /// vref sets the step size through LSB_SIZE, and scale may be null, in which case EXT_SCALE
        /// falls back to 1.
        /// </summary>
        public Obderen4284AlarmRegisterModelBase(string regName, FieldValuePair fvp, float vref, ScaleDelegate scale)
            : base(regName, fvp, calcFields())
        {
            _vref = vref;
            _scaleDelegate = scale;
        }

        public override string ValueString
        {
            get
            {
                return string.Format(
                    "{0}V", NumUtil.FormatNum(AlarmThresholdVolts,3,"sci1"));
            }
        }

        /// <summary>
        /// Alarm Threshold as a voltage
        /// </summary>
        [Description("Alarm Threshold in Volts")]
        [DisplayName("Voltage Threshold (V)")]
        [TypeConverter(typeof(SciVoltageConverter3))]
        [SortedProperty(3)]
        public double AlarmThresholdVolts
        {
            get
            {
                byte b = (byte)_fieldThreshold.GetValue(dataValue);
                return bitsToVolts(b);
            }
            set
            {
                ushort b = voltsToBits(value);
                _fieldThreshold.SetValue(dataValue, b);
            }
        }

        protected float VREF { get { return _vref; } }
        protected float LSB_SIZE { get { return _vref / 256; } }

        // Can optionally implement an "external" scale
        protected double EXT_SCALE
        {
            get
            {
                if (_scaleDelegate != null)
                {
                    return _scaleDelegate();
                }
                return 1;
            }
        }

        /// <summary>
        /// This method overrides the one in the Base class
        /// </summary>
        public override byte? ParseByteFrom(string strVal)
        {
            try
            {
                double volts = NumUtil.ParseNum(strVal);
                // Unparsable text yields null instead of throwing, while out-of-range volts are
                // clamped to code 0 or 255 rather than rejected.
                return voltsToBits(volts);
            }
            catch (Exception)
            {
                return null;
            }
        }

        protected double bitsToVolts(byte bVal)
        {
            // Example: vref 2.048 gives a step of 0.008 V, so code 100 with no scale is 0.8 V; the
            // result is rounded to 9 decimal places.
            return Math.Round(bVal * LSB_SIZE * EXT_SCALE, 9);
        }

        private static FieldDef[] calcFields()
        {
            _fieldDefs = new FieldDef[]
            {
                _fieldThreshold
            };

            return _fieldDefs;
        }

        private byte voltsToBits(double value)
        {
            // Example: vref 2.048 and scale 2 with 3.0 V in gives 1.5 V adjusted, then 1.5 / 0.008
            // = 187.5, which Math.Round sends to the even 188.
            double adjusted = value / EXT_SCALE;

            // The clamp bounds are the unscaled volts for codes 0 and 255.
            double bMin = 0 * LSB_SIZE;
            double bMax = 255 * LSB_SIZE;
            double vCal = Math.Min(bMax, adjusted);
            vCal = Math.Max(bMin, vCal);
            return (byte)Math.Round(vCal / LSB_SIZE);
        }
    }
}
