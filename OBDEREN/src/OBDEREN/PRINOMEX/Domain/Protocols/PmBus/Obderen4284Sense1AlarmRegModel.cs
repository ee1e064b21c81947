/*
 * Presents an 8-bit alarm threshold register in two units: volts at 0.000128 V per code, and amps
 * by dividing those volts by the working mode's HSRSense1Value. Both properties read and write the
 * same 8-bit field, so setting either one replaces the other's value, and parsing text goes
 * through the amps path.
 */
using System;
using System.ComponentModel;
using System.Linq;
using OBDEREN.PRINOMEX.PropertyStuff;
using Linear.Common.Utilities;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
  [TypeConverter(typeof(HexFieldsByteRegConverter))]
	public class Obderen4284Sense1AlarmRegModel : RegisterModelByteBase
	{
		public Obderen4284Sense1AlarmRegModel(string regName, FieldValuePair fvp)
		    : base(regName, fvp, calcFields())
		{
		}

    static FieldDef[] _fieldDefs;

    static FieldDef _fieldThreshold = new FieldDef(7, 8);

    private static FieldDef[] calcFields()
    {
      _fieldDefs = new FieldDef[]
      { 
        _fieldThreshold
      };
      return _fieldDefs;
    }

    [SortedProperty(1)]
    [DisplayName("Current Threshold (A)")]
    [Description("Alarm Threshold in Amps")]
    [TypeConverter(typeof(SciCurrentConverter3))]
    public double AlarmThresholdAmps
    {
      get
      {
        byte bVal = (byte)_fieldThreshold.GetValue(dataValue);
        return bitsToCurrent(bVal);
      }
      set
      {
        byte bVal = this.currentToBits(value);
        _fieldThreshold.SetValue(dataValue, bVal);
      }
    }

    [SortedProperty(3)]
    [DisplayName("Voltage Threshold (V)")]
    [Description("Alarm Threshold in Volts")]
    [TypeConverter(typeof(SciVoltageConverter3))]
    public double AlarmThresholdVolts
    {
      get
      {
        byte bVal = (byte)_fieldThreshold.GetValue(dataValue);
        return bitsToVolts(bVal);
      }
      set
      {
        byte? bVal = this.voltsToBits(value);
        _fieldThreshold.SetValue(dataValue, bVal.Value);
      }
    }

    [SortedProperty(4)]
    [DisplayName("RS1 (SENSE1) Value")]
    [PropertyDisable]
    public string RSenseValue
    {
      get { return string.Format("{0} Ω", NumUtil.FormatNum(_fvp.WorkingModes.HSRSense1Value, 2, "Ω", false)); }
    }
    
    public override string ValueString
    {
      get { return string.Format("[{0} A]", NumUtil.FormatNum(this.AlarmThresholdAmps, 3, "", false)); }
    }
    
    /// <summary>
    /// Code 255 gives the largest threshold, 255 × 0.000128 = 0.03264 V.
    /// </summary>
    protected float LSB_SIZE
    {
      get { return 0.000128f; }
    }
    
    /// <summary>
    /// Text is read as a current in amps, not volts; any parse or conversion exception returns
    /// null.
    /// </summary>
    public override byte? ParseByteFrom(string strVal)
    {
      try
      {
        double amps = NumUtil.ParseNum(strVal);
        return currentToBits(amps);
      }
      catch (Exception)
      {
        return null;
      }
    }

    protected double bitsToVolts(byte bVal)
    {
      return Math.Round((bVal * LSB_SIZE), 9);
    }

    /// <summary>
    /// Example: code 100 gives 0.0128 V, and with RS1 = 0.01 Ω that is 1.28 A; amps are rounded to
    /// 3 decimals, volts to 9.
    /// </summary>
    protected double bitsToCurrent(byte bVal)
    {
      return Math.Round((bVal * LSB_SIZE) / _fvp.WorkingModes.HSRSense1Value, 3);
    }
    
    /// <summary>
    /// Clamps to 0..0.03264 V before rounding, so out-of-range input stores 0 or 255.
    /// </summary>
    private byte voltsToBits(double value)
    {
      double vMin = bitsToVolts(0);
      double vMax = bitsToVolts(0xff);
      double v = Math.Min(vMax, value);
      v = Math.Max(vMin, v);
      return (byte)Math.Round(v / LSB_SIZE);
    }
    
    /// <summary>
    /// Clamps to the currents that codes 0..255 can show for the present RS1, then multiplies back
    /// by RS1; for example, 1.28 A with RS1 = 0.01 Ω gives 1.28 / 0.000128 × 0.01 = 100.
    /// </summary>
    private byte currentToBits(double value)
    {
      double vMin = bitsToCurrent(0);
      double vMax = bitsToCurrent(0xff);
      double v = Math.Min(vMax, value);
      v = Math.Max(vMin, v);
      return (byte)Math.Round(v / LSB_SIZE * _fvp.WorkingModes.HSRSense1Value);
    }

  }
}
