namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    using System;
    using System.ComponentModel;
    using System.Linq;


    using VisualHint.SmartPropertyGrid;
    using Linear.Common.Utilities;

    using OBDEREN.PRINOMEX.PropertyStuff;

    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class Obderen4284AdinDiffTelemetryRegModel : RegisterModelBase
    {
        public Obderen4284AdinDiffTelemetryRegModel(string regName, FieldValuePair fvp)
            : base(regName, fvp, calcFields())
        {
        }

        private static FieldDef[] _fieldDefs;

        private static FieldDef _fieldAll = new FieldDef(15, 16);

        private float _vref = 5.033242188f;

        #region Generated Code
        #region Properties
        #region SMART Properties (appearing on SmartPropertyGrid)
        [TypeConverter(typeof(SciVoltageConverter3))]
        [SortedProperty(3)]
        [DisplayName("Value in Volts (V)")]
        public double ValueInVolts
        {
            get
            {
                ushort rawBits = _fieldAll.GetValue(dataValue);

                double volts = bitsToVolts(rawBits);

                return volts;
            }

            set
            {
                ushort rawBits = voltsToBits(value);
                _fieldAll.SetValue(dataValue, rawBits);
            }
        }

        #region Fields as Value String Required Override
        public override string ValueString
        {
            get
            {
                return string.Format("{0}", NumUtil.FormatNum(ValueInVolts, 3, English2.Ignore_Blank, false));
            }
        }
        #endregion //Value string
        #endregion //Smart Properties
        #endregion //Properties

        #region special calculated field template for generating a custom register
        private static FieldDef[] calcFields()
        {
            _fieldDefs = new FieldDef[] { _fieldAll };

            return _fieldDefs;
        }
        #endregion //special calculated field

        #endregion //of Generated Code

        #region Convert Back and forth between bits and units, and parse string to bits
        protected float VREF { get { return _vref; } }
        protected float LSB_SIZE { get { return VREF / 0x10000; } }

        public override ushort? ParseFrom(string strVal)
        {
            try
            {
                double value = NumUtil.ParseNum(strVal);
                return voltsToBits(value);
            }

            catch (Exception)
            {
                return null;
            }
        }

        protected double bitsToVolts(ushort wordVal)
        {
            return Math.Round((wordVal * LSB_SIZE), 9);
        }

        ushort voltsToBits(double value)
        {
            double minVal = bitsToVolts(0x0000);
            double maxVal = bitsToVolts(0xFFFF);

            double newVal = Math.Min(maxVal, value);
            newVal = Math.Max(minVal, newVal);

            ushort retVal = (ushort)(Math.Round((newVal / LSB_SIZE), 0));
            return retVal;
        }
        #endregion
    }
}
