/*
 * Converts a one-byte power alarm threshold between its raw code and watts, using the sense
 * resistance and power scale factor from the FieldValuePair's working modes. Reads through
 * AlarmThresholdWatts and ValueString go through bitsToWatts. Writes through the setter and
 * ParseByteFrom go through powerToBits, which clamps to the byte range before rounding. Both
 * conversions read WorkingModes at call time, so changing those settings changes the displayed
 * watts for the same stored byte.
 */
using System;
using System.Runtime.CompilerServices;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{

    using OBDEREN.PRINOMEX.PropertyStuff;
    using Linear.Common.Utilities;
    using System.ComponentModel;
    using VisualHint.SmartPropertyGrid;

    [TypeConverter(typeof(HexFieldsByteRegConverter))]
    public class Obderen4284PowerAlarmRegModel : RegisterModelByteBase
    {
        public Obderen4284PowerAlarmRegModel(string regName, FieldValuePair fvp)
            : base(regName, fvp, calcFields())
        {
        }

        private static FieldDef[] _fieldDefs;
        private static FieldDef _fieldThreshold;

        [MethodImpl(MethodImplOptions.NoInlining)]
        static Obderen4284PowerAlarmRegModel()
        {
            // A single field eight bits wide, topped at bit 7, covers the whole byte.
            _fieldThreshold = new FieldDef(7, 8);
        }

        [DisplayName("Current Threshold (W)")]
        [TypeConverter(typeof (SciPowerConverter3))]
        [VisualHint.SmartPropertyGrid.SortedProperty(1)]
        [Description("Alarm Threshold in Watts")]
        public double AlarmThresholdWatts
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                byte bits = (byte)_fieldThreshold.GetValue(dataValue);
                return bitsToWatts(bits);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                byte bits = powerToBits(value);
                _fieldThreshold.SetValue(dataValue, bits);
            }
        }

        [PropertyDisable]
        [SortedProperty(4)]
        [DisplayName("VSense Used for Power")]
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
                return string.Format("{0}", NumUtil.FormatNum(AlarmThresholdWatts, 3, "W", false));
            }
        }

        protected float LSB_SIZE
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0.00026214402f;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override byte? ParseByteFrom(string strVal)
        {
            try
            {
                // Any exception from parsing or converting ends in the catch below, so bad text
                // yields null instead of an exception.
                double watts = NumUtil.ParseNum(strVal);
                return powerToBits(watts);
            }
            catch (Exception)
            {
                return null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected double bitsToWatts(byte bVal)
        {
            // watts = round(code × LSB_SIZE ÷ HSRSenseValue × HS_KPowerScaleFactor, 3 decimals);
            // with code 0 the result is 0.
            return Math.Round(bVal * LSB_SIZE / _fvp.WorkingModes.HSRSenseValue * _fvp.WorkingModes.HS_KPowerScaleFactor, 3);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static FieldDef[] calcFields()
        {
            _fieldDefs = new FieldDef[] { _fieldThreshold };
            return _fieldDefs;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private byte powerToBits(double value)
        {
            // This reverses the scaling in bitsToWatts, leaving a value equal to code × LSB_SIZE.
            double scaled = value / _fvp.WorkingModes.HS_KPowerScaleFactor * _fvp.WorkingModes.HSRSenseValue;
            // bitsToWatts(0) is 0, so any negative input clamps to code 0.
            double minimum = bitsToWatts(0);
            // The upper bound undoes the scaling on the watts for code 255, so an input above full
            // scale clamps to about 255 × LSB_SIZE and does not wrap in the byte cast.
            double clamped = Math.Min(bitsToWatts(255) / _fvp.WorkingModes.HS_KPowerScaleFactor * _fvp.WorkingModes.HSRSenseValue, scaled);
            clamped = Math.Max(minimum, clamped);
            // Math.Round with no mode rounds to the nearest code, and a value exactly halfway goes
            // to the even code.
            return (byte)Math.Round(clamped / LSB_SIZE);
        }
    }
}
