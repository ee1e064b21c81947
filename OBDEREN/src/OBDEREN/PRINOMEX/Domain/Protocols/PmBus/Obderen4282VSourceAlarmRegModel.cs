/*
 * Shows a one-byte voltage alarm register in a property grid as a threshold in volts. The
 * threshold is scaled against the full-scale voltage HS_VfsOut from the field value pair's working
 * modes. The static constructor builds the single threshold field definition, and calcFields
 * passes it to the base constructor. Reads convert the raw field through bitsToVolts. Writes and
 * parsed text go through voltsToBits, which clamps before scaling.
 */
using System;
using System.ComponentModel;
using VisualHint.SmartPropertyGrid;
using OBDEREN.PRINOMEX.PropertyStuff;
using Linear.Common.Utilities;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [TypeConverter(typeof(HexFieldsByteRegConverter))]
    public class Obderen4282VSourceAlarmRegModel : RegisterModelByteBase
    {
        public Obderen4282VSourceAlarmRegModel(string regName, FieldValuePair fvp)
            : base(regName, fvp, calcFields())
        {
        }

        #region constructors
        /// <summary>
        /// Runs before the first instance constructor, so _fieldThreshold is already set when
        /// calcFields puts it into the definitions array.
        /// </summary>
        static Obderen4282VSourceAlarmRegModel()
        {
            _fieldThreshold = new FieldDef(15, 16);
        }
        #endregion
        #region properties
        // Fields and properties
        private static FieldDef[] _fieldDefs;
        private static FieldDef _fieldThreshold;
        [SortedProperty(3)]
        [TypeConverter(typeof(SciVoltageConverter3))]
        [DisplayName("Voltage Threshold (V)"), Description("Alarm Threshold in Volts")]
        public double AlarmThresholdVolts
        {
            get
            {
                ushort val = _fieldThreshold.GetValue(dataValue);
                return bitsToVolts(val);
            }
            set
            {
                ushort val = voltsToBits(value);
                _fieldThreshold.SetValue(dataValue, val);
            }
        }

        [SortedProperty(4)]
        [PropertyDisable]
        [DisplayName("VFS (from Vin Mode)")]
        public string Vfs
        {
            get
            {
                return string.Format("{0}", NumUtil.FormatNum(_fvp.WorkingModes.HS_VfsOut, 2, " ", false));
            }
        }

        public override string ValueString
        {
            get
            {
                return String.Format("{0}", NumUtil.FormatNum(AlarmThresholdVolts, 3, " ", false));
            }
        }
        #endregion
        #region methods

        public override byte? ParseByteFrom(string strVal)
        {
            try
            {
                double volts = NumUtil.ParseNum(strVal);
                ushort ourBits = voltsToBits(volts);
                // Any parse or conversion exception is caught, so unparsable text gives null
                // instead of an exception.
                return (byte)ourBits;
            }
            catch (Exception)
            {
                return null;
            }
        }

        protected double bitsToVolts(ushort wordVal)
        {
            // in volts
            double Vfs = _fvp.WorkingModes.HS_VfsOut;
            // Codes 0 to 255 map linearly onto 0 to HS_VfsOut: with HS_VfsOut 10, code 51 gives 51
            // * 10 / 255 = 2.0 V.
            double volts = Math.Round(((double)wordVal) * Vfs / 255, 9);
            return volts;
        }
        #endregion
        #region privates
        private static FieldDef[] calcFields()
        {
            _fieldDefs = new[]
            {
                _fieldThreshold
            };
            return _fieldDefs;
        }

        private ushort voltsToBits(double value)
        {
            double minValue = bitsToVolts(0);
            double maxValue = bitsToVolts(255);
            // Clamps to the voltages of codes 0 and 255. With HS_VfsOut 10, an input of 12 V
            // becomes 10 V and gives code 255, while 2 V gives round(2 / 10 * 255) = 51.
            double clampedVal = Math.Min(maxValue, value);
            clampedVal = Math.Max(minValue, clampedVal);
            var val = (ushort)Math.Round((clampedVal / _fvp.WorkingModes.HS_VfsOut * 255));
            return val;
        }
        #endregion
    }
}
