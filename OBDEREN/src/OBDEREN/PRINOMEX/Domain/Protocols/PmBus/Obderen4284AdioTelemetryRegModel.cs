/*
 * Converts between the 16-bit raw reading of one selected ADIO channel and volts, as a
 * property-grid value. The inherited dataValue holds the word, and a single static FieldDef
 * covering all sixteen bits reads and writes it. Reading multiplies the count by VREF/65536 and
 * rounds to nine decimals. Writing and ParseFrom clamp the volts into 0 to 65535 counts' worth,
 * then round to the nearest count. The static constructor creates that FieldDef before any
 * constructor's base call runs calcFields.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using OBDEREN.PRINOMEX.PropertyStuff;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
  /** ADIO -- ADIO Telemetry Register Model
   * Format is Unsigned, Fractional, input from selected ADIO channel - either 1 , 2 , 3 , or 4
   * Value (Volts) = ValueInBits * VREF (20.48V) / 65536 
   * Thus Value = 01 in Hex => 01h = 1 * 0.0003125 = 0.0003125 V
   * 
   */
  [System.ComponentModel.TypeConverter(typeof(HexFieldsRegConverter))]
  public class Obderen4284AdioTelemetryRegModel : RegisterModelBase
  {
    public Obderen4284AdioTelemetryRegModel(string regName, FieldValuePair fvp)
        : base(regName, fvp, calcFields())
    {
    }


    #region Static Part

    /// <summary>
    /// Static, so every construction rebuilds this one-element array around the same shared
    /// _fieldAll.
    /// </summary>
    private static FieldDef[] _fieldDefs;
    private static FieldDef _fieldAll;
    /// <summary>
    /// A per-instance field that feeds LSB_SIZE; the conversions below read it through that
    /// property rather than directly.
    /// </summary>
    private float _vref = 20.48f;

    #endregion Static Part

    #region Instance Part

    #region Property Definition Section

    /******************* Data Property (bit-level support) ************************/
    [SortedProperty(3), System.ComponentModel.DisplayName("Value in Volts (V)"), System.ComponentModel.TypeConverter(typeof(SciVoltageConverter3))]
    public double ValueInVolts
    {
      get {
        // The full 16-bit word read through _fieldAll; for example, 0x0001 gives 0.0003125 V.
        var wordVal = _fieldAll.GetValue(dataValue);
        return bitsToVolts(wordVal); }
      set {
        ushort wordVal = voltsToBits(value);
        // Stores the clamped, rounded count, so reading back can differ from what was written by
        // up to half an LSB.
        _fieldAll.SetValue(dataValue, wordVal);
      }
    }

    #region Parsing and simple description

    // "Human-readable" simple text string, possibly multi-line...
    override public string ValueString
    {
      get
      {
        // Formats the volts from ValueInVolts with three as the digit argument, not the raw hex
        // word.
        return string.Format("{0}", Linear.Common.Utilities.NumUtil.FormatNum(ValueInVolts, 3));
      }

    }

    protected float VREF
    {
      get { return _vref; }
    }

    protected float LSB_SIZE
    {
      get { return _vref / 65536; }
    }


    /// <summary>
    /// Returns null only when parsing throws; otherwise the result is always a valid count, because
    /// voltsToBits clamps.
    /// </summary>
    public override ushort? ParseFrom(string strVal)
    {
      try
      {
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
      // LSB_SIZE is a float, so the product is computed in float; rounding to nine decimals after
      // widening to double hides that noise.
      return Math.Round((wordVal * this.LSB_SIZE), 9);
    }


    private ushort voltsToBits(double value)
    {
      // The limits are taken from the same conversion as reads, so the clamp matches exactly what
      // 0 and 65535 display as: 0 V and 20.4796875 V.
      double min = bitsToVolts(0);
      double max = bitsToVolts(65535);

      var limitedValue = Math.Min(max, value);
      limitedValue = Math.Max(min, limitedValue);

      // The cast cannot overflow, since the clamp keeps the quotient within 0 to 65535; for
      // example, 2.5 V / 0.0003125 = 8000.
      var rBits = (ushort)Math.Round(limitedValue / LSB_SIZE);
      return rBits;
    }
    #endregion
    #endregion Property Definition Section

    #region Constructor Section
    [MethodImpl(MethodImplOptions.NoInlining)]
    static Obderen4284AdioTelemetryRegModel()
    {
      // A 16-bit field whose top bit is 15, so the whole word is one value.
      _fieldAll = new FieldDef(15, 16);
    }

    // static calc of _fieldDefs ...
    static private FieldDef[] calcFields()
    {
      // _fieldAll is already set by the static constructor when the instance constructor's base
      // call reaches here.
      _fieldDefs = new FieldDef[]{
                _fieldAll
            };
      return _fieldDefs;
    }
    #endregion
    #endregion Instance Part
  }
}
