/*
 * Wraps a byte so that XmlSerializer reads and writes it as hex text. Implicit conversions to and
 * from byte let it stand in for a byte field.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Linear.Common.ObderenPackingLibrary
{
    [Serializable]
    public class HexXmlByte : IXmlSerializable
    {
        private byte _value;

        public HexXmlByte()
        {
        }

        public HexXmlByte(byte v)
        {
            _value = v;
        }

        public byte Value
        {
            get { return _value; }
            set { _value = value; }
        }

        #region IXmlSerializable Members

        XmlSchema IXmlSerializable.GetSchema()
        {
            return null;
        }

        void IXmlSerializable.ReadXml(XmlReader reader)
        {
            // Base-16 parsing accepts the 0x prefix that WriteXml writes, so "0x1F" reads back as
            // 31.
            _value = Convert.ToByte(reader.ReadElementContentAsString(), 16);
        }

        void IXmlSerializable.WriteXml(XmlWriter writer)
        {
            writer.WriteValue(string.Format("0x{0:X2}", _value));
        }

        #endregion

        public static implicit operator byte(HexXmlByte v)
        {
            // Converting a null instance throws NullReferenceException.
            return v._value;
        }

        public static implicit operator HexXmlByte(byte v)
        {
            return new HexXmlByte(v);
        }
    }
}
