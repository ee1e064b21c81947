using System;
using System.Globalization;

namespace Linear.common.mh.LabInterfaces
{
    /// <summary>
    /// This class represents an INTEL Hex8 Line.
    /// </summary>
    internal class IntelHex8Line
    {
        #region field(private) members
        /// <summary>
        /// Where the line of data was to be written.
        /// </summary>
        int address;
        /// <summary>
        /// An byte of data used in the header of an HEX8 Line.
        /// The field consists of || Length (1 byte) | Address (2 bytes) | type (1 byte) ||
        /// The Type Offset of 3
        /// This is the frame type of the inteluhex data line.
        /// A frame type of 0 is for data bearing lines.
        /// A frame type of 1 represents the EOF or more to come.
        /// </summary>
        int frameType;
        /// <summary>
        /// The bytes that will be loaded into the image.
        /// </summary>
        byte[] data;
        #endregion

        #region constructors
        /// <summary>
        /// This constructors makes an empty (end of file) 
        /// IntelHex8Line
        /// </summary>
        internal IntelHex8Line()
        {
            Address = 0;
            FrameType = 1;
            data = null;
        }//EOnm

        /// <summary>
        /// startingAddress + offset must stay within 0..0xFFFF, and Address enforces this. A
        /// negative offset is not checked here and fails in the copy.
        /// </summary>
        internal IntelHex8Line(int startingAddress,
            int offset, int length, byte[] data)
        {
            // Checking the range first makes a bad slice throw ArgumentOutOfRangeException before
            // any copy, instead of an index error partway through.
            if (offset > data.Length)
            {
                throw (new ArgumentOutOfRangeException("offs",
                   "The byte array index exceeded the #of elements in the array."));
            }
            else if ((offset + length) > data.Length)
            {
                throw (new ArgumentOutOfRangeException("len",
                    "The byte array ended before the end of the copy was to begin."));
            }
            else if (length < 0)
            {
                throw (new ArgumentOutOfRangeException("len",
                    "The length attribute may not be less than 0."));
            }
            else if (length > 255)
            {
                throw (new ArgumentOutOfRangeException("len",
                       "the length attribute may not exceed 255."));
            }
            // The copy is a new array, so later changes to the caller's buffer don't reach this
            // line.
            this.Address = startingAddress + offset;
            byte[] dataSection = new byte[length];
            for (int i = 0; i < length; i++)
            {
                dataSection[i] = data[offset + i];
            }
            FrameType = 0; //Just in case
            Data = dataSection;
        }//EOM

        /// <summary>
        /// The array is stored as given, not copied.
        /// </summary>
        internal IntelHex8Line(int address, byte[] data)
        {
            this.Address = address;
            this.FrameType = 0; //Just in case...
            this.Data = data;
        }//Eom

        /// <summary>
        /// This (private) function parses out the individual elements of the 
        /// line 
        /// </summary>
        /// <param name="inputLine"></param>
        private void ParseLine(string inputLine, bool ignoreCheckSum)
        {
            // The argument given to ArgumentNullException is used as the parameter name, not as
            // the message.
            if (inputLine == null)
            {
                throw (new ArgumentNullException("Supplied line cannot be null."));
            }
            else if (inputLine.Length < 11) // the minimum sized line.
            {
                throw (new ApplicationException("The # of Characters is too few " +
                    "to be a proper line in an Intel Hex8 File."));
            }
            else if (inputLine[0] != ':')
            {
                throw (new ApplicationException("The leading character of each " +
                    "line is supposed to be a colon ':'"));
            }
            int _LengthofDataSection;
            int _LineCheckSum;
            try
            {
                // A short line that claims more data than it holds fails in Substring here and
                // comes out as an ApplicationException.
                _LengthofDataSection = int.Parse(
                    inputLine.Substring(1, 2),
                    NumberStyles.HexNumber);
                Address = int.Parse(inputLine.Substring(3, 4),
                    NumberStyles.HexNumber);
                FrameType = int.Parse(inputLine.Substring(7, 2),
                    NumberStyles.HexNumber);
                // The record is 1 colon, 8 header hex digits, 2 per data byte and 2 checksum
                // digits, so a 2-byte record spans 11 + 4 = 15 characters. Summing through the
                // checksum digits gives 0 for a correct line.
                int lastchar = 11 + ((_LengthofDataSection) * 2);
                _LineCheckSum = IntelHex8Line.CalculateCheckSum
                    (inputLine.Substring(0, lastchar));
            }
            catch (Exception _Exception)
            {
                throw (new ApplicationException("Caught an exception trying to parse the Intel Hex8 " +
                    "line.", _Exception));
            }//end catch
            if (!(ignoreCheckSum))
            {
                // Because the checksum digits are included in the sum, any nonzero low byte means
                // the line is corrupt.
                if (_LineCheckSum != 0)
                {
                    throw (new ApplicationException(String.Format("The calculated checksum {0:X2} was not 0x00. " +
                        "checksum is in error.", (_LineCheckSum & 0xFF))));
                }
            }//end if ignoreCheckSum
            // Only the field is switched on; FrameType has already limited it to 0 or 1, so the
            // default branch can only be reached if that setter changes.
            switch (frameType)
            {
            case 0:
                if (_LengthofDataSection <= 0)
                {
                    throw (new ApplicationException("A data-containing" +
                        " frame type had a 0 length" +
                        " data section."));
                }
                // The checksum covers the header and data, but parsing the data bytes themselves
                // still happens after the check.
                data = new byte[_LengthofDataSection];
                for (int i = 0; i < (_LengthofDataSection); i++)
                {
                    int _ByteData = int.Parse(
                        inputLine.Substring((9 + (i * 2)), 2),
                        NumberStyles.HexNumber);
                    data[i] = (byte)(_ByteData & 0xFF);
                }
                break;
            case 1:
                // An end-of-file record must carry no data, so a nonzero length is rejected
                // instead of being ignored.
                if (_LengthofDataSection != 0)
                {
                    throw (new ApplicationException("End of file block had a non-zero " +
                        "1ength field."));
                }
                data = null;
                break;
            default:
                throw (new ApplicationException("The Frame Type was something besides 00 or 01"));
            }//EOSelect
        }//EO PraseLine
        #endregion
        #region constructors

        /// <summary>
        /// This Constructor accepts a string, which is the single Intel Hex8 
        /// line. It parses the line, setting the appropriate properties.
        /// </summary>
        /// <param name="inputLine"></param>
        internal IntelHex8Line(string inputLine)
        {
            ParseLine(inputLine, false);
        }//Eon
        /// <summary>
        /// This Constructor accepts a string, which is the single Intel Hex8 
        /// line. It parses the line, setting the appropriate properties. It takes
        /// a boolean flag, which if true, it ignores the checksum error.
        /// </summary>
        /// <param name="inputLine">Intel Hex8 Line</param>
        /// <param name="ignoreCheckSum">If true, disregard any checksum error.</param>
        internal IntelHex8Line(string inputLine, bool ignoreCheckSum)
        {
            ParseLine(inputLine, ignoreCheckSum);
        }//Eon

        #endregion
        #region overridden methods
        public override string ToString()
        {
            String OutputLine = ":";
            int ByteCount = 0;
            if (data != null)
            {
                ByteCount = data.Length;
            }
            OutputLine += String.Format("{0:X2}{1:X4}{2:X2}", ByteCount, Address, FrameType);
            if (data != null)
            {
                for (int i = 0; i < data.Length; i++)
                {
                    OutputLine += String.Format("{0:X2}", data[i]);
                }
            }
            // The running sum is reduced to its low byte, and the two's complement gives the
            // checksum digits. For example, a sum of 0x30 becomes -0x30, which is written as D0.
            int _cs = CalculateCheckSum(OutputLine);
            // Values above 127 are taken as negative first, so the negation and the & 0xFF still
            // yield the two's complement byte.
            if (_cs > 127)
            {
                _cs = _cs - 256;
            }
            _cs = _cs * -1;
            OutputLine += String.Format("{0:X2}", (_cs & 0xFF));
            return OutputLine;
        }
        #endregion

        #region properties
        internal byte[] Data
        {
            get { return (data); }
            set
            {
                // Assigning Data also sets the frame type, so an empty array marks the line as
                // end-of-file and any other array as data. A null value throws here.
                frameType = (value.Length == 0) ? 1 : 0;
                if (value.Length > 255)
                {
                    throw (new ApplicationException("Cannot create a data array " +
                        "larger than 255 bytes"));
                }
                data = value;
            }
        }//eop bytearray
        /// <summary>
        /// This property gets/sets the starting address of the line.
        /// If the address is out of range (less than 0 or 65536 or greater)
        /// an exception is thrown.
        /// </summary>
        internal int Address
        {
            get { return address; }
            set
            {
                if (value < 0)
                {
                    throw (new ArgumentOutOfRangeException("Address",
                    "The address value cannot be less than 0."));
                }
                else if (value > 0xFFFF)
                {
                    throw (new ArgumentOutOfRangeException("Address",
                    "The address value cannot be greater than 0xFFFF."));
                }
                address = value;
            }//eosetter
        }//eopAddress
        /// <summary>
        /// This read only property gets the length of the data section.
        /// this value is determined by the number of data bytes in the data array.
        /// </summary>
        internal int Length
        {
            get
            {
                if (data == null) return (0);
                // An end-of-file line reports length 0 even when data was set.
                if (this.frameType == 1) return (0);//Eof
                return (data.Length);
            }
        }

        /// <summary>
        /// This property determines the type of the line this is.
        /// For our purposes, this value may only be 00 or 01. All other codes represent
        /// either memory segmentation and/or programming start address markers.
        /// Both of these are irrelevant.
        /// </summary>
        internal int FrameType
        {
            get { return frameType; }
            set
            {
                if ((value == 0) || (value == 1))
                {
                    frameType = value;
                }
                else
                {
                    throw (new ApplicationException("The Frame Type must be either 1 for a data" +
                        " bearing line or 0 for an EOF marker"));
                }
            }
        }//EOP
        #endregion
        #region (internal) methods
        /// <summary>
        /// This method calculates the checksum of a line.
        /// It takes all of the hex byte pairs following the initial colon
        /// (length, address, type and data) and sums them. It returns the
        /// least significent byte of this sum.
        /// </summary>
        /// <param name="dataLine">Enire dataline, including the colon,
        /// up to (but not including) the checksum. When computed across the entire
        /// line including the checksum, the result is 0 if the line is correct.</param>
        /// <returns></returns>
        internal static int CalculateCheckSum(string dataLine)
        {
            int CheckSum = 0;

            // The loop starts at 1 to skip the colon and reads pairs. A trailing odd character is
            // not summed.
            for (int i = 1; i <= (dataLine.Length - 2); i += 2)
            {
                // The bytes are summed as signed values; the least significent
                // byte of the sum is the same as for unsigned values.
                try
                {
                    int _ByteData = Int32.Parse(dataLine.Substring(i, 2),
                        NumberStyles.HexNumber);
                    // Summing signed bytes leaves the low byte the same as an unsigned sum, as the
                    // comment inside the loop says.
                    if (_ByteData > 0x7F)
                    {
                        _ByteData = _ByteData - 0x100;
                    }
                    CheckSum += _ByteData;
                }
                catch (Exception _Exception)
                {
                    throw (new ApplicationException("Could not parse a byte of data " +
                        "in CalculateCheckSum.", _Exception));
                }
            }//end for each byte in line
            return (CheckSum & 0xFF);
        }//end CalculateCheckSum
        #endregion
    }//EOCLASS
}//EONamespace
