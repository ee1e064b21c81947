/*
 * Models two LTM3360 registers for the property grid. The ADC output model scales a raw field by
 * 0.0039 V per count. When the live ADC select register picks input 0, it also turns that voltage
 * into amps through the working modes' sense value. The voltage model supplies m, r, b and sign
 * settings, which the base's codeToValue and valueToCode use to convert between code and
 * millivolts.
 */
using System.ComponentModel;
using VisualHint.SmartPropertyGrid;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
  #region --- class LTM3360AdcOutputRegModel ---
  [TypeConverter(typeof(HexFieldsRegConverter))]
  public class LTM3360AdcOutputRegModel : RegisterModelLongFieldsBase
  {
      public LTM3360AdcOutputRegModel(FieldValuePair fvp)
          : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
      {
      }

    private static FieldDefLong[] _FieldDefLongs;
    private static readonly FieldDefLong _adcOutput = new FieldDefLong(7, 8);

    #region --- methods ---
    private static FieldDefLong[] calcFields()
    {
      _FieldDefLongs = new[] { _adcOutput };
      return _FieldDefLongs;
    }

    #endregion methods obj

    [SortedProperty(1)]
    public string ADC_OUTPUT_VOLTAGE { get { return (_adcOutput.GetValue(dataValue) * .0039).ToString("E3") + " V"; } }

    [SortedProperty(2)]
    public string ADC_OUTPUT_CURRENT
    {
      get
      {
        if (IsAmpsValid() == true)
        {
          // Amps are the volts divided by HSRSense1Value times 0.000002725; 200 counts with a
          // sense value of 1000 give 0.78 / 0.002725, about 286 A.
          return ((_adcOutput.GetValue(dataValue) * .0039) / (Fvp.WorkingModes.HSRSense1Value * .000002725)).ToString("E3") + " A";
        }
        else
        {
          return "not selected";
        }
      }
    }

    /// <summary>
    /// Returns amps when IsAmpsValid holds and volts otherwise, so callers need IsAmpsValid to know
    /// the unit.
    /// </summary>
    public double RealWorldValue()
    {
      if (IsAmpsValid() == true)
      {
        return ((_adcOutput.GetValue(dataValue) * .0039) / (Fvp.WorkingModes.HSRSense1Value * .000002725));
      }
      return (_adcOutput.GetValue(dataValue) * .0039);
    }

    /// <summary>
    /// False when the select register is missing or is not an LTM3360AdcSelectRegModel; true only
    /// for eAdcSelect_0.
    /// </summary>
    public bool IsAmpsValid()
    {
      FieldValuePair fvpTmp = _fvp.WorkingModes.GetFieldValuePair(CltPmbusCommand.ADC_SELECT_LIVE_LTM3360.Name);
      if (fvpTmp != null)
      {
        LTM3360AdcSelectRegModel rmTmp = fvpTmp.RegModel as LTM3360AdcSelectRegModel;
        if (rmTmp != null)
        {
          if (rmTmp.ADC_SEL_IN == LTM3360AdcSelectRegModel.eAdcSelect.eAdcSelect_0)
            return true;
        }

      }
      return false;
    }

    public override string ValueString { get { return string.Format(""); } }

  }
  #endregion --- calss LTM3360AdcOutputRegModel ---

  #region ---- class LTM3360VoltageRegModel (ADC Vset, Min Vset, Max Vset) ----

  [TypeConverter(typeof(HexFieldsRegConverter))]
  public class LTM3360VoltageRegModel : RegisterModelDirectBase
  {
    #region -------- constructors --------
    public LTM3360VoltageRegModel(FieldValuePair fvp) : base(fvp)
    {
      minValue = 74;
      maxValue = 255;
    }

    #endregion constructors -------

    #region -------- other props --------
    protected override float m { get { return 4.012F; } }
    protected override int r { get { return 0; } }
    protected override float b { get { return 0; } }

    protected override bool twosComps { get { return true; } }
    protected override string unit { get { return "mV"; } }

    /// <summary>
    /// Hidden from the grid and shown through ValueString instead; setting it stores the converted
    /// code back into codeValue.
    /// </summary>
    [PropertyHide]
    [SortedProperty(3)]
    [DisplayName("Value in mVolts (mV)")]
    public double RealWorldValue { get { return codeToValue(codeValue); } set { codeValue = valueToCode(value); } }

    public override string ValueString
    {
      get { return string.Format("{0} mV", RealWorldValue); }
    }

    #endregion other props -------

  }
  #endregion ---- cass LTM3360VoltageRegModel (ADC Vset, Min Vset, Max Vset)
}
