using System.Xml;
using System.Collections.Generic;

namespace Linear.Common.ProjectConfig.V3
{
  /// <summary>
  /// Register values that apply to the whole project, saved as "Reg" children of a "Global"
  /// element.
  /// </summary>
  public class GlobalConfig
  {
    private RegValue[] _regValues;

    public RegValue[] RegValues
    {
      get { return this._regValues; }
      set { this._regValues = value; }
    }

    public void ReadXml(XmlReader reader)
    {
      // Register Values are children elements
      List<RegValue> regVals = new List<RegValue>();
      // Expects the reader to be on the Global element; with no Reg children the result is an
      // empty array.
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
      // Write the element containing the global information
      writer.WriteStartElement("Global");

      // Write the register elements
      foreach (RegValue regVal in _regValues)
      {
        regVal.WriteXml(writer);
      }

      // Close the element following calling all child nodes WriteXml() methods.
      writer.WriteEndElement();
    }
  }
}
