using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Linear.Common.RegisterMapping
{

	/// <summary>
	/// This class defines a single field within a register.  Either a single
	/// bit, or a range of bits used to decode a variable within a register.
	/// This class can be serialized/de-serialized to/from an XML document.
	/// </summary>
	[Serializable()]
	public class XmlRegFieldDef : IXmlSerializable
	{
		#region Members...
		string			_fieldName;
		int				_hiBit;
		int				_loBit;
		eFieldType		_fieldType;
		#endregion

		#region Public Properties...

        /// <summary>
        /// Return the name of this field.
        /// </summary>
        [XmlAttribute("name")]
        public string FieldName { get { return _fieldName.Trim(); } set { _fieldName = value; } }

        /// <summary>
        /// Return the type of this field.
        /// </summary>
		public eFieldType FieldType { get { return _fieldType; } }

        /// <summary>
        /// The highest bit in the range that defines this register field.
        /// For a single bit field, HiBit == LoBit;
        /// </summary>
        public int HiBit { get { return _hiBit; } }

        /// <summary>
        /// The lowest bit in the range that defines this register field.
        /// For a single bit field, HiBit == LoBit;
        /// </summary>
		public int LoBit { get { return _loBit; } }

		#endregion
		#region Public Methods...

        /// <summary>
        /// No XML schema is provided; always returns null.
        /// </summary>
        public System.Xml.Schema.XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>
        /// Fill this object from the XmlReader
        /// </summary>
        public void ReadXml(XmlReader reader)
        {
            // No trimming is done here; FieldName trims on read, but WriteXml writes the untrimmed
            // name.
            _fieldName = reader.GetAttribute("name");
            string hbrange = reader.GetAttribute("hilo");
            // A value without a colon is a single bit, so HiBit and LoBit both take it.
            if (hbrange.Contains(":") == false)
            {
                _hiBit = _loBit = Int32.Parse(hbrange);
            }
            else
            {
                // Exactly two parts are accepted: "7:4:1" gives three and is rejected, while "7:"
                // or ":4" give two parts and then fail in Int32.Parse.
                string[] hblist = hbrange.Split(new char[] { ':' });
                if (hblist.Length != 2)
                    throw new FormatException(string.Format("Cannot determine HiBit, LoBit from {0}", hbrange));

                _hiBit = Int32.Parse(hblist[0]);
                _loBit = Int32.Parse(hblist[1]);

                // Equal bits are accepted, so "3:3" is the same single-bit field as "3"; only a
                // reversed range such as "4:7" is rejected.
                if (_hiBit < _loBit)
                    throw new FormatException(string.Format("HiBit cannot be less than LoBit from {0}", hbrange));
            }
        }


        /// <summary>
        /// Write this object onto the XML Writer
        /// </summary>
        public void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement("Field");
            writer.WriteAttributeString("name", _fieldName);
            // Always writes the range form, so a single-bit field read from "3" is saved as "3:3",
            // which ReadXml reads back to the same bits.
            writer.WriteAttributeString("hilo", string.Format("{0}:{1}", _hiBit, _loBit));
            writer.WriteEndElement();
        }
		#endregion
	}

}
