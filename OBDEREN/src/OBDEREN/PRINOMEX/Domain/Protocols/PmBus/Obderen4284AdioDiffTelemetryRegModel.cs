/*
 * Converts between a 16-bit raw differential reading and volts. The raw count is multiplied by
 * VREF/65536 and rounded to nine decimal places. The result is exposed as ValueInVolts and as
 * ValueString. Writing or parsing volts goes the other way: the value is clamped to the
 * representable range, then rounded to the nearest count. The static constructor creates the
 * single full-word FieldDef before calcFields hands it to the base.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
  /** ADIODIFF -- ADIO Differential Telemetry Register Model
   * Format is Unsigned, Fractional, input: ADIO1 - ADIO2
   * Value (Volts) = ValueInBits * VREF (20.48V) / 65536 
   * Thus Value = 01 in Hex => 01h = 1 * 0.0003125 = 0.0003125 V
   */
  [System.ComponentModel.TypeConverter(typeof(HexFieldsRegConverter))]
  public class Obderen4284AdioDiffTelemetryRegModel : RegisterModelBase
  {
    public Obderen4284AdioDiffTelemetryRegModel(string regName, FieldValuePair fvp)
        : base(regName, fvp, calcFields())
    {
    }

    private static FieldDef[] _fieldDefs;
    private static FieldDef _fieldAll;
    /// <summary>
    /// A per-instance field, not a constant; LSB_SIZE is derived from it on each read.
    /// </summary>
    private float _vref = 20.48f;
    [System.ComponentModel.DisplayName("Value in Volts (V)"), VisualHint.SmartPropertyGrid.SortedProperty(3), System.ComponentModel.TypeConverter(typeof(SciVoltageConverter3))]
    public double ValueInVolts
    {
      get {
        var wordVal = _fieldAll.GetValue(dataValue);
        return bitsToVolts(wordVal); }
      set {
        // Out-of-range volts are clamped, not rejected: -1 V stores 0 and 25 V stores 65535.
        ushort wordVal = voltsToBits(value);
        _fieldAll.SetValue(dataValue, wordVal);
      }
    }

    public override string ValueString
    {
      get {
        return string.Format("{0}", Linear.Common.Utilities.NumUtil.FormatNum(ValueInVolts, 3));
      }

    }

    protected float VREF
    {
      get { return _vref; }
    }

    protected float LSB_SIZE
    {
      // Computed in float: 20.48f / 65536 = 0.0003125 V per count.
      get { return _vref / 65536; }
    }


    public override ushort? ParseFrom(string strVal)
    {
      try
      {
        // Any exception from parsing yields null; a number that parses but is out of range is
        // clamped instead.
        double bounce = Linear.Common.Utilities.NumUtil.ParseNum(strVal);
        return voltsToBits(bounce);
      }
      catch (Exception)
      {
        return null;
      }

    }

    protected double bitsToVolts(ushort wordVal)
    {
      // Rounding to nine decimals trims float noise from the product; for example, 65535 counts
      // give 20.4796875 V.
      return Math.Round((wordVal * this.LSB_SIZE), 9);
    }


    private ushort voltsToBits(double value)
    {
      double min = bitsToVolts(0);
      double max = bitsToVolts(65535);

      var limitedValue = Math.Min(max, value);
      limitedValue = Math.Max(min, limitedValue);

      // For example, 1.0 V / 0.0003125 = 3200 counts; Math.Round defaults to round-half-to-even
      // for exact midpoints.
      var rBits = (ushort)Math.Round(limitedValue / LSB_SIZE);
      return rBits;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    static Obderen4284AdioDiffTelemetryRegModel()
    {
      // Bits 15 down to 0, sixteen wide, so the field covers the whole word.
      _fieldAll = new FieldDef(15, 16);
    }

    static private FieldDef[] calcFields()
    {
      _fieldDefs = new FieldDef[]{
                _fieldAll
            };
      return _fieldDefs;
    }
  }
}
