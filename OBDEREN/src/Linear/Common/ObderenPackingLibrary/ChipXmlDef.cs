/*
 * XML root Chip whose repeated Reg elements deserialize into RegEntries.
 */
using System;
using System.Xml.Serialization;

namespace Linear.Common.ObderenPackingLibrary
{
    [Serializable]
    [XmlRoot("Chip")]
    public class ChipXmlDef
    {
        [XmlElement("Reg")]
        public RegEntry[] RegEntries;
    }
}
