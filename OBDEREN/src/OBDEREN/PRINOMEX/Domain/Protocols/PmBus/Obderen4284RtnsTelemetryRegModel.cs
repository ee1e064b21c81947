/*
 * Treats the whole 16-bit register as an unsigned code and shows it in volts: code × 2.048/65536 ×
 * the working mode's k1 factor. ValueInVolts, ValueString and ParseFrom all go through bitsToVolts
 * and voltsToBits, and k1 is read from _fvp on each call.
 */
using System;
using System.Linq;
using System.ComponentModel;
using OBDEREN.PRINOMEX.PropertyStuff;
using Linear.Common.Utilities;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
  [TypeConverter(typeof(HexFieldsRegConverter))]
	public class Obderen4284RtnsTelemetryRegModel : RegisterModelBase
	{
		public Obderen4284RtnsTelemetryRegModel(string regName, FieldValuePair fvp)
		    : base(regName, fvp, calcFields())
		{
		}

    static FieldDef[] _fieldDefs;

    static FieldDef _fieldAll = new FieldDef(15, 16);

    private static FieldDef[] calcFields()
    {
      _fieldDefs = new FieldDef[]
      { 
        _fieldAll
      };
      return _fieldDefs;
    }

    [DisplayName("Value in Volts (V)")]
    [TypeConverter(typeof(SciVoltageConverter3))]
    [SortedProperty(3)]
    public double ValueInVolts
    {
      get 
      {
        ushort wordVal = _fieldAll.GetValue(dataValue);
        return bitsToVolts(wordVal);
      }
      set 
      { 
        ushort wordVal = voltsToBits(value);
        _fieldAll.SetValue(dataValue, wordVal);
      }
    }
    
    [DisplayName("Scale Factor (k1)")]
    [PropertyDisable]
    [SortedProperty(4)]
    public string K1ScaleFactor
    {
      get { return String.Format("{0}", _fvp.WorkingModes.HS_K1RtnsScaleFactor); }
    }

    protected float VREF
    {
      get { return _vref; }
    }
    
    protected float LSB_SIZE
    {
      // 2.048 / 65536 = 0.00003125 V per code, computed in float.
      get { return _vref / (1 << 16); }
    }

    private float _vref = 2.048f;

    public override string ValueString
    {
      get { return string.Format("[{0}]", NumUtil.FormatNum(ValueInVolts, 3, "V", false)); }
    }
    
    /// <summary>
    /// Any exception from parsing or conversion yields null instead of propagating.
    /// </summary>
    public override ushort? ParseFrom(string strVal)
    {
      try
      {
        double volts = NumUtil.ParseNum(strVal);
        return voltsToBits(volts);
      }
      catch (Exception)
      {
        return null;
      }
    }
    
    /// <summary>
    /// Example with k1 = 1: code 0x8000 (32768) gives 32768 × 0.00003125 = 1.024 V, then rounded to
    /// 9 decimals.
    /// </summary>
    protected double bitsToVolts(ushort wordVal)
    {
      return Math.Round((wordVal * LSB_SIZE) * _fvp.WorkingModes.HS_K1RtnsScaleFactor, 9);
    }
    
    /// <summary>
    /// Divides out k1, clamps to what codes 0..0xFFFF can show (0 to about 2.04797 before k1), then
    /// rounds to the nearest code; with k1 = 1, 1.5 V gives 48000 (0xBB80), and 3 V clamps to
    /// 65535.
    /// </summary>
    private ushort voltsToBits(double value)
    {
      double v = value / _fvp.WorkingModes.HS_K1RtnsScaleFactor;
      double vMin = bitsToVolts(0) / _fvp.WorkingModes.HS_K1RtnsScaleFactor;
      double vMax = bitsToVolts(0xffff) / _fvp.WorkingModes.HS_K1RtnsScaleFactor;
      v = Math.Min(vMax, v);
      v = Math.Max(vMin, v);
      return (ushort)Math.Round(v / LSB_SIZE);
    }

  }
}
