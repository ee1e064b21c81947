/*
 * Chip description loaded from and saved to an XML file, holding the name, description,
 * manufacturer name, channel count and register definitions. Because it implements
 * IXmlSerializable, XmlSerializer hands the work to ReadXml and WriteXml rather than using the
 * member attributes. ReadXml reads the chip attributes and then passes each Register element to
 * XmlRegDef.ReadXml.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Linear.Common.RegisterMapping
{
    [Serializable]
    [XmlRoot("Chip")]
    public class XmlChipDef : System.Xml.Serialization.IXmlSerializable
    {
        string _chipName;
        string _description;
        string _mfrChipName;
        int _numChans;
        XmlRegDef[] _registers;

        /// <summary>
        /// These defaults survive a read when the description or numChans attribute is absent or
        /// empty, because ReadXml overwrites them only when present.
        /// </summary>
        public XmlChipDef()
        {
            _description = string.Empty;
            _numChans = 1;
        }

        public string ChipName
        {
            get { return _chipName; }
            set { _chipName = value; }
        }
        
        [XmlElement("Register")]
        public XmlRegDef[] Registers
        {
            get { return _registers; }
            set { _registers = value; }
        }

        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        public string MfrChipName
        {
            get { return _mfrChipName; }
            set { _mfrChipName = value; }
        }

        public int NumChans
        {
            get { return _numChans; }
            set { _numChans = value; }
        }

        public static XmlChipDef CreateFromFile(string filename)
        {
            using (StreamReader reader = new StreamReader(filename))
            {
                XmlSerializer xs = new XmlSerializer(typeof(XmlChipDef));
                // XmlRoot("Chip") names the root element, and Deserialize calls ReadXml positioned
                // on it.
                return (XmlChipDef)xs.Deserialize(reader);
            }
        }

        public void SaveToFile(string filename)
        {
            using (StreamWriter writer = new StreamWriter(filename))
            {
                XmlSerializer xs = new XmlSerializer(typeof(XmlChipDef));
                xs.Serialize(writer, this);
            }
        }

        #region IXmlSerializeable

        public System.Xml.Schema.XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(System.Xml.XmlReader reader)
        {
            // GetAttribute returns null for an absent attribute, so only name can end up null
            // here. A non-numeric numChans makes int.Parse throw.
            _chipName = reader.GetAttribute("name");
            var attr = reader.GetAttribute("description");
            if (!string.IsNullOrEmpty(attr))
                _description = attr;

            attr = reader.GetAttribute("mfrChipName");
            if (!string.IsNullOrEmpty(attr))
                _mfrChipName = attr;

            attr = reader.GetAttribute("numChans");
            if (!string.IsNullOrEmpty(attr))
                _numChans = int.Parse(attr);
            
            List<XmlRegDef> regs = new List<XmlRegDef>();
            // If no Register element exists, the loop is skipped and Registers becomes an empty
            // array rather than null.
            if (reader.ReadToDescendant("Register"))
            {
                do
                {
                    XmlRegDef reg = new XmlRegDef();
                    reg.ReadXml(reader);
                    regs.Add(reg);
                } while (reader.ReadToNextSibling("Register"));
            }

            _registers = regs.ToArray();
        }

        public void WriteXml(System.Xml.XmlWriter writer)
        {
            // Writes name, description, mfrChipName, numChans and the registers.
            writer.WriteAttributeString("name", _chipName);
            writer.WriteAttributeString("description", _description);
            writer.WriteAttributeString("mfrChipName", _mfrChipName);
            writer.WriteAttributeString("numChans", _numChans.ToString());
            // XmlSerializer has already opened the Chip element. Attributes must precede child
            // elements, so the registers come last, and each XmlRegDef writes its own Register
            // element.
            foreach (var reg in _registers)
            {
                reg.WriteXml(writer);
            }
        }

        #endregion
    }
}
