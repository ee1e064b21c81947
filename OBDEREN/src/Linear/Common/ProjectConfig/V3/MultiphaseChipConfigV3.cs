/*
 * Stores one chip's multiphase settings, which are an ID, a one-byte address, and frequency, phase
 * and duty values kept as text, and reads or writes them as child elements of one chip element.
 * Instances come from the public constructor or from CreateFromXml. CreateFromXml uses the private
 * constructor and fills the fields directly, since the properties have no setters.
 */
using System;
using System.Xml;
using System.Xml.XPath;

namespace Linear.Common.ProjectConfig.V3
{
  public class MultiphaseChipConfigV3
  {
    #region Fields

    private string _chipId;
    private byte _chipAddress;
    private string _frequencyInkHz;
    private string _phaseConfig;
    private string _maxDuty;

    #endregion

    #region Constructors

    public MultiphaseChipConfigV3(string chipId, byte chipAddress, string frequencyInkHz, string phaseConfig, string MaxDuty)
    {
      _chipId = chipId;
      _chipAddress = chipAddress;
      _frequencyInkHz = frequencyInkHz;
      _phaseConfig = phaseConfig;
      _maxDuty = MaxDuty;
    }

    private MultiphaseChipConfigV3()
    {      
    }

    #endregion

    #region Properties

    public string ChipId
    {
      get { return _chipId; }
    }

    public byte ChipAddress
    {
      get { return _chipAddress; }
    }

    public string FrequencyInkHz
    {
      get { return _frequencyInkHz; }
    }

    public string PhaseConfig
    {
      get { return _phaseConfig; }
    }

    public string MaxDuty
    {
      get { return _maxDuty; }
    }
    #endregion

    #region CreateFromXml Factory Method

    public static MultiphaseChipConfigV3 CreateFromXml(XPathNavigator navigator)
    {
      // The address, ID, frequency and phase elements are required. If SelectSingleNode finds none
      // it returns null, and reading .Value then throws. A hex address above FF, such as "100"
      // (256), makes Convert.ToByte throw OverflowException.
      MultiphaseChipConfigV3 chipConfigV3 = new MultiphaseChipConfigV3();

      // Chip address, stored as hexadecimal
      chipConfigV3._chipAddress = Convert.ToByte(navigator.SelectSingleNode(Tags.MultiPhase.Chip.ChipAddress).Value, 16);

      chipConfigV3._chipId = navigator.SelectSingleNode(Tags.MultiPhase.Chip.ChipId).Value;

      chipConfigV3._frequencyInkHz = navigator.SelectSingleNode(Tags.MultiPhase.Chip.FrequencyInkHz).Value;

      chipConfigV3._phaseConfig = navigator.SelectSingleNode(Tags.MultiPhase.Chip.Phases).Value;

      // MaxDuty is optional, and when the element is absent the field stays null.
      XPathNavigator maxDutyNav = navigator.SelectSingleNode(Tags.MultiPhase.Chip.MaxDuty);
      if (maxDutyNav != null)
      {
          chipConfigV3._maxDuty = maxDutyNav.Value; 
      }

      return chipConfigV3;
    }

    public void WriteXml(XmlWriter writer)
    {
      writer.WriteStartElement(Tags.MultiPhase.ChipConfig);

      writer.WriteElementString(Tags.MultiPhase.Chip.ChipId, _chipId);

      // X2 writes the address as two uppercase hex digits, so 5 becomes "05" and 26 becomes "1A".
      // The base-16 parse in CreateFromXml reads these back to the same byte.
      writer.WriteElementString(Tags.MultiPhase.Chip.ChipAddress, string.Format("{0:X2}", _chipAddress));

      writer.WriteElementString(Tags.MultiPhase.Chip.FrequencyInkHz, _frequencyInkHz);

      writer.WriteElementString(Tags.MultiPhase.Chip.Phases, _phaseConfig);

      writer.WriteElementString(Tags.MultiPhase.Chip.MaxDuty, _maxDuty);

      writer.WriteEndElement();
    }

    #endregion
  }
}
