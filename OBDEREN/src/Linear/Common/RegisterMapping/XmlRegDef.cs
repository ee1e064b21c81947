/*
 * Definition of one register, with its name, command address, protocol and fields, read from and
 * written to a Register XML element. ReadXml parses the attributes of the element the reader is
 * on, then collects each Field child through XmlRegFieldDef.ReadXml. WriteXml emits the Register
 * element itself, unlike XmlChipDef, whose element XmlSerializer writes.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using System.Xml.Schema;
using Linear.Common.Attributes;

namespace Linear.Common.RegisterMapping
{
    [Serializable]
    public class XmlRegDef : System.Xml.Serialization.IXmlSerializable
    {
        string _name;
        byte _commandAddress;
        eProtocol _protocol;                        
        XmlRegFieldDef[] _fields;

        [System.Xml.Serialization.XmlAttribute("name")]
        public string Name
        {
            // The name is trimmed on get, although WriteXml writes the untrimmed field.
            get { return _name.Trim(); }
            set { _name = value; }
        }

        [System.Xml.Serialization.XmlAttribute("commandAddress")]
        public byte CommandAddress
        {
            get { return _commandAddress; }
            set { _commandAddress = value; }
        }

        [System.Xml.Serialization.XmlAttribute("protocol")]
        public eProtocol Protocol
        {
            get { return _protocol; }
            set { _protocol = value; }
        }

        [System.Xml.Serialization.XmlArrayItem("Field")]
        public XmlRegFieldDef[] Fields_
        {
            get { return _fields; }
            set { _fields = value; }
        }

        #region IXmlSerializable

        public System.Xml.Schema.XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(System.Xml.XmlReader reader)
        {
            _name = reader.GetAttribute("name");
            // Base-16 parsing accepts an optional 0x prefix, which matches the format WriteXml
            // uses. Only the low byte is kept, so "0x178" becomes 0x78.
            var tmp = Convert.ToUInt16(reader.GetAttribute("commandAddress"), 16);
            _commandAddress = (byte) (tmp & 0xff);            

            // Enum.Parse accepts a member name or number, and it throws if the protocol attribute
            // is missing.
            _protocol = (eProtocol)Enum.Parse(typeof(eProtocol), reader.GetAttribute("protocol"));

            List<XmlRegFieldDef> fields = new List<XmlRegFieldDef>();
            if (reader.ReadToDescendant("Field"))
            {
                do
                {
                    XmlRegFieldDef fld = new XmlRegFieldDef();
                    fld.ReadXml(reader);
                    fields.Add(fld);
                } while (reader.ReadToNextSibling("Field"));
            }

            _fields = fields.ToArray();
        }

        public void WriteXml(System.Xml.XmlWriter writer)
        {
            writer.WriteStartElement("Register");
            writer.WriteAttributeString("name", _name);
            // x2 gives at least two lowercase hex digits, so 120 is written as 0x78.
            writer.WriteAttributeString("commandAddress", string.Format("0x{0:x2}", _commandAddress));
            writer.WriteAttributeString("protocol", _protocol.ToString());
            foreach (var fld in _fields)
            {
                fld.WriteXml(writer);
            }
            writer.WriteEndElement();
        }

        #endregion
    }
}
