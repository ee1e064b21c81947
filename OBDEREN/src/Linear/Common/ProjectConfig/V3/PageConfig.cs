/*
 * Holds one page's settings and register values and reads or writes them as a Page element.
 * ReadXml takes scalar settings from the element's attributes and keeps the constructor's default
 * for any attribute that is absent or empty. It then reads the Reg child elements through
 * RegValue.ReadXml. WriteXml mirrors this and skips most optional attributes while they still hold
 * those defaults, so a default page saves compactly and reloads to the same values. Non-integer
 * numbers pass through the invariant culture in both directions.
 */
using Linear.Common.Interfaces;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace Linear.Common.ProjectConfig.V3
{
  public class PageConfig
  {
    private string _pageName;
    private string _customerComments;
    private string _inputSupplyRail;
    private bool _ignoreInBoardBringUpSequence;
    private int _pageNum;
    /// <summary>
    /// Null until ReadXml runs or RegValues is set, since the constructor does not create it.
    /// WriteXml iterates it without a null check.
    /// </summary>
    private RegValue[] _regValues;
    /// <summary>
    /// Records whether ReadXml found a non-empty PageNum attribute. PageNumDefinedInXml and the
    /// read-only PageNumDefined both expose this same field.
    /// </summary>
    public bool _pageNumDefinedInXml;
    private string _voutDisplayUnit; 
    private double _voutScaleValue; 
    private double _voutOffsetValue;
    private double _ioutScaleValue;
    private double _ioutOffsetValue;
    private double _adcVRef;
    private string _adcUnitName;
    private eSenseType _adcSenseType;
    private bool _adcEnablePolling;
    private int _numSlavePhases;
    private float _slaveToMasterSharingRatio;
    private bool _calculateTotalIOut; 

    public string InputSupplyRail
    {
        get { return this._inputSupplyRail; }
        set { this._inputSupplyRail = value; }
    }

    public bool IgnoreInBoardBringUpSequence
    {
        get { return this._ignoreInBoardBringUpSequence; }
        set { this._ignoreInBoardBringUpSequence = value; }
    }

    public string CustomerComments
    {
         get { return this._customerComments; }
         set { this._customerComments = value; }
    }

    public bool PageNumDefinedInXml { get { return this._pageNumDefinedInXml; } set { this._pageNumDefinedInXml = value; } }

    public bool PageNumDefined { get { return this._pageNumDefinedInXml; } }

    public RegValue[] RegValues { get { return this._regValues; } set { this._regValues = value; } }

    public string PageName { get { return this._pageName; } set { this._pageName = value; } }

    public int PageNum { get { return this._pageNum; } set { this._pageNum = value; } }

    public string VoutDisplayUnit { get { return this._voutDisplayUnit; } set { this._voutDisplayUnit = value; } }
    public double VoutScaleValue { get { return this._voutScaleValue; } set { this._voutScaleValue = value; } } 
    public double VoutOffsetValue { get { return this._voutOffsetValue; } set { this._voutOffsetValue = value; } }
    public double IoutScaleValue { get { return this._ioutScaleValue; } set { this._ioutScaleValue = value; } }
    public double IoutOffsetValue { get { return this._ioutOffsetValue; } set { this._ioutOffsetValue = value; } }
    public double ADCVRef { get { return this._adcVRef; } set { this._adcVRef = value; } }
    public string ADCUnitName { get { return this._adcUnitName; } set { this._adcUnitName = value; } }
    public eSenseType ADCSenseType { get { return this._adcSenseType; } set { this._adcSenseType = value; } }
    public bool ADCEnablePolling { get { return this._adcEnablePolling; } set { this._adcEnablePolling = value; } }
    public int NumSlavePhases { get { return _numSlavePhases; } set { _numSlavePhases = value; } }
    public float SlaveToMasterSharingRatio { get { return _slaveToMasterSharingRatio; } set { _slaveToMasterSharingRatio = value; } }
    public bool CalculateTotalIOut { get { return _calculateTotalIOut; } set { _calculateTotalIOut = value; } }

    /// <summary>
    /// These defaults are the values WriteXml compares against when deciding to omit an attribute,
    /// and the values ReadXml keeps when an attribute is missing. Changing one here without the
    /// matching test in WriteXml changes what gets saved. Fields not set here start at their type
    /// defaults: 0, false, null, or the enum's zero value.
    /// </summary>
    public PageConfig()
    {
      _voutDisplayUnit = "";
      _voutScaleValue = 1; 
      _ioutScaleValue = 1; 
      _adcVRef = 4.096;
      _adcUnitName = "";
      _adcEnablePolling = true; 
      _slaveToMasterSharingRatio = 1; 
    }

    public void ReadXml(XmlReader reader)
    {
      // All attributes are read while the reader is still on the Page element. The Reg loop below
      // moves the reader into the children, and after that GetAttribute would no longer see these
      // attributes.
      _pageName = reader.GetAttribute("Name");

      string pageNumAttr = reader.GetAttribute("PageNum");
      // A missing or empty PageNum leaves _pageNum at its current value (0 on a new object) and
      // marks it undefined. A non-numeric value makes Int32.Parse throw.
      _pageNumDefinedInXml = !String.IsNullOrEmpty(pageNumAttr);
      if (_pageNumDefinedInXml)
      {
        _pageNum = Int32.Parse(pageNumAttr);
      }

      // WriteXml stores the comment escaped with XmlConvert.EncodeLocalName, which replaces
      // characters not allowed in an XML name. For example, a space becomes _x0020_, so "a b" is
      // saved as "a_x0020_b" and DecodeName turns it back.
      _customerComments = XmlConvert.DecodeName(reader.GetAttribute(Tags.CustomerComment));

      string displayUnitAttr = reader.GetAttribute("VoutDisplayUnit");
      if (!String.IsNullOrEmpty(displayUnitAttr))
      {
          _voutDisplayUnit = displayUnitAttr;
      }

      string voutScaleValueAttr = reader.GetAttribute("VoutScaleValue");
      if (!String.IsNullOrEmpty(voutScaleValueAttr))
      {
          // The scale and offset values are parsed as float with the invariant culture, so "1.5"
          // parses the same on any machine. A malformed value throws FormatException.
          _voutScaleValue = float.Parse(voutScaleValueAttr, CultureInfo.InvariantCulture);
      }

      string voutOffsetValueAttr = reader.GetAttribute("VoutOffsetValue");
      if (!String.IsNullOrEmpty(voutOffsetValueAttr))
      {
          _voutOffsetValue = float.Parse(voutOffsetValueAttr, CultureInfo.InvariantCulture);
      }

      string ioutScaleValueAttr = reader.GetAttribute("IoutScaleValue");
      if (!String.IsNullOrEmpty(ioutScaleValueAttr))
      {
          _ioutScaleValue = float.Parse(ioutScaleValueAttr, CultureInfo.InvariantCulture);
      }

      string ioutOffsetValueAttr = reader.GetAttribute("IoutOffsetValue");
      if (!String.IsNullOrEmpty(ioutOffsetValueAttr))
      {
          _ioutOffsetValue = float.Parse(ioutOffsetValueAttr, CultureInfo.InvariantCulture);
      }

      string adcVRef = reader.GetAttribute("ADCVRef");
      if (!String.IsNullOrEmpty(adcVRef))
      {
          _adcVRef = double.Parse(adcVRef, CultureInfo.InvariantCulture);
      }

      string ignoreInBoardBringUpSequence = reader.GetAttribute("IgnoreInBoardBringUpSequence");
      if (!String.IsNullOrEmpty(ignoreInBoardBringUpSequence))
      {
          // bool.Parse accepts "True" or "False" in any letter case, which matches what
          // string.Format writes in WriteXml. Any other text throws FormatException.
          _ignoreInBoardBringUpSequence = bool.Parse(ignoreInBoardBringUpSequence);
      }

      string adcUnitName = reader.GetAttribute("ADCUnitName");
      if (!String.IsNullOrEmpty(adcUnitName))
      {
          _adcUnitName = adcUnitName;
      }

      string adcSenseType = reader.GetAttribute("ADCKRSenseType");
      if (!String.IsNullOrEmpty(adcSenseType))
      {
          // The attribute must hold an eSenseType member name as WriteXml writes it. This
          // Enum.Parse overload is case-sensitive and throws ArgumentException for an unknown
          // name.
          _adcSenseType = (eSenseType)Enum.Parse(typeof(eSenseType), adcSenseType);
      }

      string adcEnablePolling = reader.GetAttribute("ADCEnablePolling");
      if (!String.IsNullOrEmpty(adcEnablePolling))
      {
          _adcEnablePolling = bool.Parse(adcEnablePolling);
      }

      string numSlavePhases = reader.GetAttribute(Tags.NumSlavePhases);
      if (!String.IsNullOrEmpty(numSlavePhases))
      {
          _numSlavePhases = Int32.Parse(numSlavePhases); 
      }

      string calculateTotalIOut = reader.GetAttribute(Tags.CalculateTotalIOut);
      if (!String.IsNullOrEmpty(calculateTotalIOut))
      {
          _calculateTotalIOut = bool.Parse(calculateTotalIOut); 
      }

      string inputSupplyRail = reader.GetAttribute("InputSupplyRail");
      if (!String.IsNullOrEmpty(inputSupplyRail))
      {
          _inputSupplyRail = inputSupplyRail;
      }    

      string slaveToMasterSharingRatio = reader.GetAttribute(Tags.SlaveSharingRatio);
      if (!String.IsNullOrEmpty(slaveToMasterSharingRatio))
      {
          _slaveToMasterSharingRatio = float.Parse(slaveToMasterSharingRatio, CultureInfo.InvariantCulture);
      }            

      List<RegValue> regVals = new List<RegValue>();
      // ReadToDescendant moves to the first Reg element below the page, and each RegValue.ReadXml
      // reads from there. ReadToNextSibling then steps to the next Reg at the same level. With no
      // Reg children the array ends up empty, not null.
      if (reader.ReadToDescendant("Reg"))
      {
        do
        {
          RegValue regVal = new RegValue();
          regVal.ReadXml(reader);
          regVals.Add(regVal);
        }
        while (reader.ReadToNextSibling("Reg"));
      }
      _regValues = regVals.ToArray();
    }

    public void WriteXml(XmlWriter writer)
    {
      // Write the element containing the page information
      writer.WriteStartElement("Page");

      // Write the attributes
      writer.WriteAttributeString("Name", _pageName);
      // PageNum is written every time, even when it was not defined on read. A page saved without
      // one therefore reloads with PageNumDefinedInXml true and page number 0.
      writer.WriteAttributeString("PageNum", _pageNum.ToString());

      // InputSupplyRail is omitted when it is null or empty, and ReadXml treats both of those the
      // same as a missing attribute.
      if (!String.IsNullOrEmpty(_inputSupplyRail))
      {
         writer.WriteAttributeString("InputSupplyRail", _inputSupplyRail);
      }         

      // Always write out this attribute on save.
      writer.WriteAttributeString(Tags.CustomerComment, XmlConvert.EncodeLocalName(_customerComments));

      // Each attribute below is written only when it differs from its constructor default (scale
      // 1, offset 0, ADCVRef 4.096, empty unit names, SenseUndefined, polling on, total IOut off,
      // zero slave phases, ratio 1). These defaults match the fallbacks that ReadXml keeps.
      if (_voutScaleValue != 1.0)
      {
          // Numbers are written and parsed with the invariant culture, so files read back the same
          // on any machine (e.g. "1.5" regardless of the local decimal separator).
          writer.WriteAttributeString("VoutScaleValue", string.Format(CultureInfo.InvariantCulture, "{0}", _voutScaleValue));
      }

      if (_voutDisplayUnit != "")
      {
          writer.WriteAttributeString("VoutDisplayUnit", string.Format("{0}", _voutDisplayUnit));
      }

      if (_voutOffsetValue != 0.0)
      {
          writer.WriteAttributeString("VoutOffsetValue", string.Format(CultureInfo.InvariantCulture, "{0}", _voutOffsetValue));
      }

      if (_ioutScaleValue != 1.0)
      {
          writer.WriteAttributeString("IoutScaleValue", string.Format(CultureInfo.InvariantCulture, "{0}", _ioutScaleValue));
      }

      if (_ioutOffsetValue != 0.0)
      {
          writer.WriteAttributeString("IoutOffsetValue", string.Format(CultureInfo.InvariantCulture, "{0}", _ioutOffsetValue));
      }

      // This exact comparison holds for a reloaded file, because double.Parse of "4.096" gives the
      // same double as the literal, so the default is never written.
      if (_adcVRef != 4.096)    
      {
          writer.WriteAttributeString("ADCVRef", string.Format(CultureInfo.InvariantCulture, "{0}", _adcVRef));
      }

      if (_adcUnitName != "")
      {
          writer.WriteAttributeString("ADCUnitName", string.Format("{0}", _adcUnitName));
      }
      
      if (_adcSenseType != eSenseType.SenseUndefined)
      {
          writer.WriteAttributeString("ADCKRSenseType", string.Format("{0}", _adcSenseType));
      }

      // Polling is written only when it is turned off, as "False", since true is the default.
      // CalculateTotalIOut works the other way and is written only as "True".
      if (_adcEnablePolling == false)
      {
          writer.WriteAttributeString("ADCEnablePolling", string.Format("{0}", _adcEnablePolling));
      }

      if (_calculateTotalIOut == true)
      {
          writer.WriteAttributeString(Tags.CalculateTotalIOut, string.Format("{0}", _calculateTotalIOut));
      }

      if (_numSlavePhases != 0)
      {
          writer.WriteAttributeString(Tags.NumSlavePhases, string.Format("{0}", _numSlavePhases));
      }

      if (_slaveToMasterSharingRatio != 1f)
      {
          writer.WriteAttributeString(Tags.SlaveSharingRatio, string.Format(CultureInfo.InvariantCulture, "{0}", _slaveToMasterSharingRatio));
      }

      // Write the register elements
      foreach (RegValue regVal in _regValues)
      {
        // Each register writes its own child element inside Page, so the registers must come after
        // all attributes. Writing an attribute after a child element makes XmlWriter throw.
        regVal.WriteXml(writer);
      }

      // Close the element following calling all child nodes WriteXml() methods.
      writer.WriteEndElement();
    }
  }
}
