/*
 * Normalizes device model-number strings and serializes register values to and from a "Reg" XML
 * element. RegValue holds a command id plus either a numeric value or a byte array, chosen by
 * IsByteArray. ReadXml parses hex attributes into those fields, and WriteXml emits them back,
 * using DataLen to pick the hex width or zero-padding. StringValue presents the byte array as
 * text.
 */
using System;
using System.Linq;
using System.Text;

using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml;

namespace Linear.Common.ProjectConfig.V3
{
    public static class ModelNumber
    {
            /// <summary>
            /// Matching ignores case because of ToUpper, but the result keeps the caller's casing:
            /// "ltp8800" becomes "ltp8800A", and "LTP8800A" becomes "LTP8800A2". Unlisted names
            /// pass through unchanged.
            /// </summary>
            public static string FixModelNumber(string modelNumberToFix)
            {
                string modelNumberCorrected;

                switch (modelNumberToFix.ToUpper())
                {
                    case "LTP8800":
                    case "LTP8802":
                    case "LTP8803":
                        modelNumberCorrected = string.Format("{0}A", modelNumberToFix);
                        break;
                    case "LTP8800A":
                        modelNumberCorrected = string.Format("{0}2", modelNumberToFix);
                    break;
                default:
                    modelNumberCorrected = modelNumberToFix;
                    break;
            }
            return modelNumberCorrected;
        }

        public static string FixModelNumberForSave(eModelNumber modelNumberToFix)
        {
            string modelNumberCorrected;

            switch (modelNumberToFix)
            {
                case eModelNumber.LTP8800_1A:
                case eModelNumber.LTP8800_4A:
                case eModelNumber.LTP8802A_1B:
                case eModelNumber.LTP8803_1A:
                    // Drops the last character of the enum name, so LTP8800_1A is saved as
                    // "LTP8800_1". Other members are saved with their full name.
                    modelNumberCorrected = modelNumberToFix.ToString().Substring(0, modelNumberToFix.ToString().Length -1);
                    break;
                default:
                    modelNumberCorrected = modelNumberToFix.ToString();
                    break;
            }

            return modelNumberCorrected;
        }

    }

    [Serializable]
    public class RegValue: IXmlSerializable
    {
        private UInt16 _cmdId;
        private UInt64 _value;
        private byte _dataLen;
        private byte[] _byteArray;
        private bool _isByteArray;

        public ushort CmdId { get => _cmdId; set => _cmdId = value; }
        public ulong Value { get => _value; set => _value = value; }
        public byte DataLen { get => _dataLen; set => _dataLen = value; }
        public bool IsByteArray { get => _isByteArray; set => _isByteArray = value; }

        public byte[] ByteArray { get => _byteArray; set => _byteArray = value; }

        /// <summary>
        /// Returns empty whenever IsByteArray is false. Otherwise NUL bytes become spaces and are
        /// trimmed, so zero padding added by WriteXml disappears from the text.
        /// </summary>
        public string StringValue { get { if (IsByteArray) { return Encoding.Default.GetString(_byteArray).Replace('\0', ' ').Trim(); } else { return string.Empty;} }
            set
            {
                // Only the bytes are replaced; IsByteArray and DataLen are left as they were, so
                // the getter returns this text only once IsByteArray is true.
                _byteArray = Encoding.Default.GetBytes(value);
            }
        }

        public XmlSchema GetSchema() { return null; }

        public void ReadXml(XmlReader reader)
        {
	        // The Id is read in base 16, which accepts the "0x" prefix WriteXml writes. DataLength
	        // is read as decimal.
	        _cmdId = Convert.ToUInt16(reader.GetAttribute("Id"), 16);
	        _dataLen = Convert.ToByte(reader.GetAttribute("DataLength"));
	        // A missing or unparsable IsByteArray attribute means a numeric value. WriteXml omits
	        // the attribute for numeric values, so that case round-trips.
	        if (!Boolean.TryParse(reader.GetAttribute("IsByteArray"), out _isByteArray)) {_isByteArray = false; }
            if (_isByteArray)
            {
                _byteArray = HexStringToByteArray(reader.GetAttribute("Value"));
            }
            else
            {
                _value = Convert.ToUInt64(reader.GetAttribute("Value"), 16);
            }
        }

        public void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement("Reg");
            // Always four hex digits, for example CmdId 33 is written as "0x0021".
            writer.WriteAttributeString("Id", string.Format("0x{0:X4}", _cmdId));

            // For numeric values the width is twice DataLen: DataLen 2 with Value 31 gives
            // "0x001F". A DataLen outside 1 to 8 throws NotSupportedException, but the byte-array
            // branch never checks DataLen.
            if (_isByteArray)
            {
                writer.WriteAttributeString("Value", ByteArrayToHexString(_byteArray, true));
            }
            else if (_dataLen == 1)
	            writer.WriteAttributeString("Value", string.Format("0x{0:X2}", _value));
            else if (_dataLen == 2)
                writer.WriteAttributeString("Value", string.Format("0x{0:X4}", _value));
            else if (_dataLen == 3)
                writer.WriteAttributeString("Value", string.Format("0x{0:X6}", _value));
            else if (_dataLen == 4)
	            writer.WriteAttributeString("Value", string.Format("0x{0:X8}", _value));
            else if (_dataLen == 5)
	            writer.WriteAttributeString("Value", string.Format("0x{0:X10}", _value));
            else if (_dataLen == 6)
	            writer.WriteAttributeString("Value", string.Format("0x{0:X12}", _value));
            else if (_dataLen == 7)
	            writer.WriteAttributeString("Value", string.Format("0x{0:X14}", _value));
            else if (_dataLen == 8)
	            writer.WriteAttributeString("Value", string.Format("0x{0:X16}", _value));
            else
		        throw new NotSupportedException();

            writer.WriteAttributeString("DataLength", string.Format("{0}",_dataLen));
            if (this.IsByteArray)
            {
                writer.WriteAttributeString("IsByteArray", IsByteArray.ToString());
            }
            writer.WriteEndElement();
        }

        private  string ByteArrayToHexString(byte[] arrayToConvert, bool padString)
        {
            // Writes lowercase digits, then appends "00" for each byte the array is short of
            // DataLen: bytes {0x41, 0x42} with DataLen 4 give "0x41420000". A longer array is not
            // cut down.
            var hexBuilder = new StringBuilder("0x");
            for (int byteNo = 0; byteNo < arrayToConvert.Length; byteNo++)
            {
                hexBuilder.AppendFormat("{0:x2}", arrayToConvert[byteNo]);
            }

            if (padString && this.DataLen > 0)
            {
                for (int charNo = arrayToConvert.Length; charNo < this.DataLen; charNo++)
                {
                    hexBuilder.Append("00");
                }
            }

            return hexBuilder.ToString();
        }

        private  byte[] HexStringToByteArray(string stringToConvert)
        {
            // Removes every "0x", not just a leading one. An odd digit count throws, so "0x4142"
            // yields {0x41, 0x42}. Padding written by WriteXml comes back as zero bytes, and the
            // array length may then exceed the original.
            var strippedString = stringToConvert.Replace("0x", "");
            if (strippedString.Length % 2 != 0)
                throw new ArgumentException("The hex string must have an even number of digits.");

            var output = new byte[strippedString.Length / 2];

            for (int i = 0; i < strippedString.Length; i += 2)
            {
                output[i / 2] = Convert.ToByte(strippedString.Substring(i, 2), 16);
            }

            return output;
        }
    }
}
