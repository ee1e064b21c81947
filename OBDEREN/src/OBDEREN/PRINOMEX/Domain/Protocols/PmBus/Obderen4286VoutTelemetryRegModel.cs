/*
 * Models a 16-bit output-voltage telemetry word as a voltage, treating the whole word as one
 * field. ValueInVolts converts it with bitsToVolts: the bits times LSB_SIZE times the working
 * mode's k1 scale factor. voltsToBits does the reverse with clamping. ParseFrom and ValueString
 * use the same two conversions for text input and output.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    using OBDEREN.PRINOMEX.PropertyStuff;
    using Linear.Common.Utilities;
    using System;
    using System.ComponentModel;
    using System.Management.Instrumentation;
    using System.Runtime.CompilerServices;
    using VisualHint.SmartPropertyGrid;

    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class Obderen4286VoutTelemetryRegModel : RegisterModelBase
    {
        public Obderen4286VoutTelemetryRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        private static FieldDef[] _fieldDefs;
        private static FieldDef _fieldAll;
        /// <summary>
        /// The 2.048 V full scale of a single-ended reading, as in the 4284 single-ended models.
        /// </summary>
        private float _vref = 2.048f;

        /// <summary>
        /// Reading and writing both use the working mode's current k1, so changing k1 changes the
        /// volts shown for the same stored bits.
        /// </summary>
        [DisplayName("Value in Volts (V)"), TypeConverter(typeof(SciVoltageConverter3)), SortedProperty(3)]
        public double ValueInVolts
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                ushort uInt16Val = _fieldAll.GetValue(base.dataValue);
                return this.bitsToVolts(uInt16Val);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                ushort num = this.voltsToBits(value);
                _fieldAll.SetValue(base.dataValue, num);
            }
        }

        /// <summary>
        /// Read-only text of the k1 factor that both conversions multiply or divide by.
        /// </summary>
        [PropertyDisable, DisplayName("Scale Factor (k1)"), SortedProperty(4)]
        public string K1ScaleFactor =>
            $"{base._fvp.WorkingModes.HS_K1RtnsScaleFactor}";

        public override string ValueString =>
            $"{NumUtil.FormatNum(this.ValueInVolts, 3, "", false)}";

        protected float VREF =>
            this._vref;

        /// <summary>
        /// 2.048 / 65536, which is 31.25 µV per count before k1 scaling.
        /// </summary>
        protected float LSB_SIZE =>
            (this._vref / 65536f);

        /// <summary>
        /// The product is computed in float and only then widened to double and rounded to 9
        /// decimals. Example with k1 = 10: 32768 × 31.25 µV = 1.024 V, and times 10 gives 10.24 V.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected double bitsToVolts(ushort wordVal) => 
            Math.Round((double) ((((float) wordVal) * this.LSB_SIZE) * base._fvp.WorkingModes.HS_K1RtnsScaleFactor), 9);

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static FieldDef[] calcFields() => 
            (_fieldDefs = new FieldDef[] { _fieldAll });

        /// <summary>
        /// Returns the raw word, not volts. Text that NumUtil.ParseNum rejects gives null, while
        /// numbers out of range are clamped by voltsToBits rather than rejected.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override ushort? ParseFrom(string strVal)
        {
            try
            {
                double num = NumUtil.ParseNum(strVal);
                return new ushort?(this.voltsToBits(num));
            }
            catch (Exception)
            {
                return null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ushort voltsToBits(double value)
        {
            // Clamps against bitsToVolts(0) and bitsToVolts(0xffff) with k1 divided out of them,
            // so both sides of the clamp use the same scale as d.
            double d = value / base._fvp.WorkingModes.HS_K1RtnsScaleFactor;
            double a = this.bitsToVolts(0) / base._fvp.WorkingModes.HS_K1RtnsScaleFactor;
            double min = Math.Min(this.bitsToVolts(0xffff) / base._fvp.WorkingModes.HS_K1RtnsScaleFactor, d);
            min = Math.Max(a, min);
            // Example with k1 = 10: 10.24 V becomes 1.024, stays inside the clamp and divides to
            // 32768. 30 V becomes 3.0, clamps to the top reading of about 2.04797 and gives 65535.
            // A negative value clamps to 0.
            return (ushort) Math.Round((double) (min / ((double) this.LSB_SIZE)));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static Obderen4286VoutTelemetryRegModel()
        {
            // Top bit 15 and 16 bits wide, so the field covers the whole word.
            _fieldAll = new FieldDef(15, 0x10);
        }
    }
}
