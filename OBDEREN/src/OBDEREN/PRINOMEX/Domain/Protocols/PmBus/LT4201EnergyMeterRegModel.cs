/*
 * Builds a read-only energy-meter view. The register defines no bit fields of its own, and every
 * shown property is worked out again on each read. The energy comes from the field value pair. The
 * counter, the sample count and the time come from the MFR_READ_EIN_EXT_LT4201 value held in the
 * page's working modes. Average power divides energy by time, so it repeats both lookups.
 */
using System;
using System.ComponentModel;
using VisualHint.SmartPropertyGrid;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
  #region --- class LT4201EnergyMeterRegModel ---
  [TypeConverter(typeof(HexFields6ByteRegConverter))]
  public class LT4201EnergyMeterRegModel : RegisterModelLongFieldsBase
  {
      /// <summary>
      /// A null pair passes a null name to the base, but every energy property reads _fvp and needs
      /// a non-null pair.
      /// </summary>
      public LT4201EnergyMeterRegModel(FieldValuePair fvp)
          : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
      {
      }

    #region -------- properties --------
    [SortedProperty(1)]
    [PropertyDisable]
    public string ENERGY_JOULES { get { return String.Format("{0} J", Linear.Common.Utilities.NumUtil.FormatNum(totalEnergy, 4, " ", false)); } }

    [SortedProperty(3)]
    [PropertyDisable]
    public string AVG_POWER { get { return String.Format("{0} W", Linear.Common.Utilities.NumUtil.FormatNum(avgPower, 4, "  ", false)); } }

    [SortedProperty(4)]
    [PropertyDisable]
    public string ENERGY_COUNTER { get { return String.Format(@"0x{0:X4}", (long)energyCounter); } }

    [SortedProperty(5)]
    [PropertyDisable]
    public string SAMPLE_COUNT { get { return String.Format("0x{0:X4}", (long)tickCounts); } }

    [SortedProperty(6)]
    [PropertyDisable]
    public string ACCUMULATION_TIME { get { return String.Format("{0} sec", timeInSeconds); } }

    public override string ValueString
    {
      get { return ""; }
    }

    #endregion properties -------

    #region -------- protected properties --------
    protected double totalEnergy { get { return LT4201EnergyMeterConverter.GetEnergyJoules(_fvp); } }
    /// <summary>
    /// The as cast gives null when WorkingModes is not a PagePropertyBag, and GetFieldValue would
    /// then throw.
    /// </summary>
    protected double tickCounts { get { return LT4201EnergyMeterConverter.GetTickCount((_fvp.WorkingModes as PagePropertyBag).GetFieldValue(CltPmbusCommand.MFR_READ_EIN_EXT_LT4201.Name)); } }
    protected double energyCounter { get { return LT4201EnergyMeterConverter.GetEnergyCounter((_fvp.WorkingModes as PagePropertyBag).GetFieldValue(CltPmbusCommand.MFR_READ_EIN_EXT_LT4201.Name)); } }
    protected double timeInSeconds { get { return LT4201EnergyMeterConverter.GetTimeinSeconds((_fvp.WorkingModes as PagePropertyBag).GetFieldValue(CltPmbusCommand.MFR_READ_EIN_EXT_LT4201.Name)); } }
    protected double avgPower { get { return (totalEnergy / timeInSeconds); } }

    #endregion protected properties -------

    #region -------- methods --------

    /// <summary>
    /// Returns an empty definition array, so the base sees no bit fields.
    /// </summary>
    private static FieldDefLong[] calcFields()
    {
      _fieldDefs = new FieldDefLong[]
      {
      };
      return _fieldDefs;
    }
    #endregion -------- methods --------

    #region -------- private members --------
    private static FieldDefLong[] _fieldDefs;
    #endregion -------- private members --------
  }
  #endregion --- calss LT4201EnergyMeterRegModel ---
}
