/*
 * Describes one PMBus command entry read from XML. ReadXml fills the command code, name, NVM
 * space, protocol and paged flag from the attributes of a PMBUS_CMD element, and the properties
 * expose those fields. WriteXml writes nothing, so an entry can be deserialized but not written
 * back out.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Linear.Common.ObderenPackingLibrary
{
    [Serializable]
    public class RegEntry : IXmlSerializable
    {
        public enum eEepromSpace
        {
            None,
            User,
            Factory,
            OBDEREN,
        };
        public enum eProtocol
        {
            ReadWriteByte,
            SendCommand,
            ReadByte,
            ReadWord,
            ReadWriteWord,
            ReadBlock,
            ReadWriteBlock,
            ReadWriteCommand,
            NoReadWriteBlock,
            NoReadWriteWord,
            NoReadWriteByte,
        };

        public class Tags
        {
            public const string Cmd = "cmd";
            public const string Name = "name";
            public const string Eeprom = "eeprom";
            public const string Type = "type";
            public const string Paged = "paged";
            public const string Protocol = "protocol";
        }

        #region Data Members
        private Byte _cmd;
        private eEepromSpace _eeprom;
        private String _name;
        private bool _paged;
        private eProtocol _protocol;
        #endregion

        #region Public Methods
        public Byte Cmd
        {
            get { return (_cmd); }
            set { _cmd = value; }
        }
        public String Name
        {
            get { return (_name); }
            set { _name = value; }
        }
        public eEepromSpace Eeprom
        {
            get { return (_eeprom); }
            set { _eeprom = value; }
        }
        public eProtocol Protocol { get { return (_protocol); } set { _protocol = value; } }
        public bool Paged { get { return (_paged); } set { _paged = value; } }
        #endregion

        #region IXmlSerializable Members
        public XmlSchema GetSchema()
        {
            return (null);
        }

        public void ReadXml(XmlReader reader)
        {
            // Only a PMBUS_CMD element is read; for any other node every field keeps its default.
            if (reader.MoveToContent() == XmlNodeType.Element && reader.LocalName == "PMBUS_CMD")
            {
                // The Code attribute is parsed as hexadecimal, so "1F" gives 31; anything above FF
                // throws an OverflowException.
                _cmd = Convert.ToByte(reader.GetAttribute("Code"), 16);
                _name = reader.GetAttribute("Name");
                // Enum.Parse is case-sensitive here and throws if the attribute is missing or
                // names no member, so "User" maps to eEepromSpace.User.
                _eeprom = (eEepromSpace)Enum.Parse(typeof(eEepromSpace), reader.GetAttribute("NVM_Type"));
                _protocol = (eProtocol)Enum.Parse(typeof(eProtocol), reader.GetAttribute("ProtocolType"));
                // A missing Paged attribute is null, which Convert.ToBoolean turns into false.
                _paged = Convert.ToBoolean(reader.GetAttribute("Paged"));
                // Consumes the whole element, children included, so the reader ends past it.
                reader.ReadOuterXml();
            }
        }

        public void WriteXml(XmlWriter writer)
        {
        }
        #endregion

        #region Private Methods
        private void parseXmlAttribute(string attr, ref string val)
        {
        }
        #endregion
    }
}
