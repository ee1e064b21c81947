/*
 * Converts a 16-bit power telemetry word between its raw code and watts, using the sense
 * resistance and power scale factor from the FieldValuePair's working modes. ValueInWatts and
 * ValueString go through bitsToWatts. The setter and ParseFrom go through wattsToBits, which
 * clamps the value to the 16-bit code range before rounding. The step size comes from the _vref
 * field on each read, and the scaling multiplies by the scale factor and divides by the sense
 * resistance, the reverse of the arrangement in the one-byte alarm model.
 */
using System;
using Linear.Common.Utilities;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{

    using OBDEREN.PRINOMEX.PropertyStuff;
    using System.ComponentModel;
    using VisualHint.SmartPropertyGrid;
    using System.Runtime.CompilerServices;

    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class Obderen4284PowerTelemetryRegModel : RegisterModelBase
    {
        public Obderen4284PowerTelemetryRegModel(string regName, FieldValuePair fvp)
            : base(regName, fvp, calcFields())
        {
        }

        private static FieldDef[] _fieldDefs;
        private static FieldDef _fieldAll;
        private float _vref;

        [MethodImpl(MethodImplOptions.NoInlining)]
        static Obderen4284PowerTelemetryRegModel()
        {
            // A single field 16 bits wide, topped at bit 15, covers the whole word.
            _fieldAll = new FieldDef(15, 16);
        }

        [SortedProperty(1)]
        [TypeConverter(typeof (SciPowerConverter3))]
        [DisplayName("Value in Watts (W)")]
        public double ValueInWatts
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                ushort bits = _fieldAll.GetValue(dataValue);
                return bitsToWatts(bits);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                ushort bits = wattsToBits(value);
                _fieldAll.SetValue(dataValue, bits);
            }
        }

        [DisplayName("VSense Used for Power")]
        [SortedProperty(4)]
        [PropertyDisable]
        public string SenseValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // This only reports the setting; neither conversion in this class reads
                // HS_UseDrnsForPower.
                return string.Format("{0}", _fvp.WorkingModes.HS_UseDrnsForPower ? "Drns" : "Sense");
            }
        }

        public override string ValueString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return string.Format("{0}", NumUtil.FormatNum(ValueInWatts, 3, "W", false));
            }
        }

        protected float VREF
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _vref;
            }
        }

        protected float LSB_SIZE
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // One code step is VREF divided by 2^16, so code 65535 corresponds to 65535/65536
                // of VREF before scaling.
                return _vref / 65536f;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override ushort? ParseFrom(string strVal)
        {
            try
            {
                // Any exception from parsing or converting ends in the catch below, so bad text
                // yields null instead of an exception.
                double watts = NumUtil.ParseNum(strVal);
                return wattsToBits(watts);
            }
            catch (Exception)
            {
                return null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected double bitsToWatts(ushort wordVal)
        {
            // watts = round(code × LSB_SIZE × HS_KPowerScaleFactor ÷ HSRSenseValue, 3 decimals);
            // with code 0 the result is 0.
            return Math.Round(wordVal * LSB_SIZE * _fvp.WorkingModes.HS_KPowerScaleFactor / _fvp.WorkingModes.HSRSenseValue, 3);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static FieldDef[] calcFields()
        {
            _fieldDefs = new FieldDef[] { _fieldAll };
            return _fieldDefs;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ushort wattsToBits(double value)
        {
            // Dividing by the scale factor and multiplying by the sense resistance reverses
            // bitsToWatts, leaving a value equal to code × LSB_SIZE.
            double scaled = value / _fvp.WorkingModes.HS_KPowerScaleFactor * _fvp.WorkingModes.HSRSenseValue;
            // bitsToWatts(0) is 0, so any negative input clamps to code 0.
            double minimum = bitsToWatts(0);
            // The upper bound undoes the scaling on the watts for code 65535, so an input above
            // full scale clamps to about 65535 × LSB_SIZE rather than wrapping in the ushort cast.
            double clamped = Math.Min(bitsToWatts(65535) / _fvp.WorkingModes.HS_KPowerScaleFactor * _fvp.WorkingModes.HSRSenseValue, scaled);
            clamped = Math.Max(minimum, clamped);
            // Math.Round with no mode rounds to the nearest code, and a value exactly halfway goes
            // to the even code.
            return (ushort)Math.Round(clamped / LSB_SIZE);
        }
    }
}
