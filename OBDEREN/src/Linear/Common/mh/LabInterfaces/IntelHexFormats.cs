/*
 * Reads and writes Intel HEX text for one contiguous byte array and its starting address.
 * IntelHex386Format handles 32-bit addresses through extended segment (type 2) and extended linear
 * (type 4) records, and IntelHex8Format handles plain 16-bit data records. Both readers scan a
 * seekable stream twice: the first pass finds the address span and the second copies record bytes
 * into a zero-filled array sized to that span. Both writers split the array into data records of
 * OuputLineLength bytes and finish with an end-of-file record. IntelHex386Line parses and formats
 * one record, using IntelHex8Line's checksum routine.
 */
namespace Linear.common.mh.LabInterfaces
{
	using System;
	using System.IO;
	using System.Globalization;

	/// <summary>
	/// Holds the image as a byte array whose first element sits at startingAddress; gaps between
	/// records read from a file stay zero.
	/// </summary>
	public class IntelHex386Format {
		/// <summary>
		/// Makes an empty zero-filled image of dataSize bytes; the starting address stays 0 until
		/// StartingAddress is set.
		/// </summary>
		public IntelHex386Format(int dataSize) {
			outputLineLength = 16;
			this.data = new byte[dataSize];
		}

		/// <summary>
		/// Packs 16-bit words into bytes, two per word, so the image is twice shortData.Length
		/// long; 0x1234 becomes 12 34 when bigEndian is true and 34 12 otherwise.
		/// </summary>
		public IntelHex386Format(long startingAddress, UInt16[] shortData, bool bigEndian) {
			outputLineLength = 16;
			if (shortData == null) {
				throw new ArgumentNullException("shortData array is null");
			}
			if (startingAddress < 0) {
				throw new ApplicationException("Starting address is negative");
			}
			// Rejects an image whose end would pass 0xFFFFFFFF, the highest address a record can
			// hold.
			if (startingAddress + shortData.Length * 2 > UInt32.MaxValue) {
				throw new ApplicationException("Starting address/Data size combination will go past the 32-bit boundary");
			}
			this.data = new byte[shortData.Length * 2];
			int i = 0;
			for (int j = 0; j < shortData.Length; j++) {
				if (bigEndian) {
					this.data[i++] = (byte)((shortData[j] >> 8) & 0xFF);
					this.data[i++] = (byte)((shortData[j]) & 0xFF);
				} else {
					this.data[i++] = (byte)((shortData[j]) & 0xFF);
					this.data[i++] = (byte)((shortData[j] >> 8) & 0xFF);
				}
			}
			this.startingAddress = startingAddress;
		}
		public IntelHex386Format(StreamReader inputFile) {
			outputLineLength = 16;
			long	dataCount = 0;
			// Starts at the largest value so the first data record always lowers it; if the file
			// has no data records the span check below fails and the constructor throws.
			long	startingAddress = UInt32.MaxValue;
			long	endingAddress = 0;
			long	currentBaseAddress = 0;
			int lineNum = 1;

			// Rewinding means the reader must sit on a seekable stream, and the same rewind lets
			// the second pass re-read every record.
			inputFile.BaseStream.Position = 0;
			while (!inputFile.EndOfStream) {
				try {
					IntelHex386Line	newLine;

					string	nextLine = inputFile.ReadLine();
					// Lines that are empty, one character long or not starting with ':' are
					// skipped, so blank lines and other text between records are ignored.
					if ((nextLine.Length > 1) && (nextLine[0] == ':')) {
						newLine = new IntelHex386Line(nextLine);

						long	thisAddress;
						switch (newLine.FrameType) {
							// A data record's absolute address is the last base address plus its
							// 16-bit offset; for a base of 0x10000 and offset 0x0020 it is
							// 0x10020.
							case 0 :
								thisAddress = currentBaseAddress;
								thisAddress += newLine.Address;
								if (thisAddress < startingAddress) {
									startingAddress = thisAddress;
								}
								if (thisAddress + newLine.Length - 1 > endingAddress) {
									endingAddress = thisAddress + newLine.Length - 1;
								}
								dataCount += newLine.Length;
								break;
							case 2 :
								// The parsed Address of a type 2 record already holds segment
								// times 16 and that of a type 4 record holds the upper word times
								// 65536, so both become the new base as is.
								currentBaseAddress = newLine.Address;
								break;
							case 4 :
								currentBaseAddress = newLine.Address;
								break;
							default :
								break;
						}
					}
				}
				catch (Exception ex) {
					// Any parse or checksum failure is rethrown with the 1-based line number,
					// which counts skipped lines too.
					throw new ApplicationException(String.Format("File read error at line {0}", lineNum), ex);
				}
				lineNum++;
			}

			// Overlapping records make the byte count larger than the span and are rejected; for
			// records at 0x100 and 0x120 of 16 bytes each the span 0x100..0x12F holds 48 bytes
			// against a count of 32, which passes.
			if ((endingAddress - startingAddress + 1) < dataCount) {
				throw new ApplicationException("Count of number of data bytes is incorrect");
			}

			// The second pass starts again from base 0, as the first pass did, until a type 2 or
			// type 4 record sets it.
			currentBaseAddress = 0;
			data = new byte[endingAddress - startingAddress + 1];
			this.startingAddress = startingAddress;
			inputFile.BaseStream.Position = 0;
			lineNum = 1;
			long	currentAddress = 0;
			while (!inputFile.EndOfStream) {
				try {
					IntelHex386Line	newLine;

					string	nextLine = inputFile.ReadLine();
					if ((nextLine.Length > 1) && (nextLine[0] == ':')) {
						newLine = new IntelHex386Line(nextLine);
						switch (newLine.FrameType) {
						case 0:
							// Turns the absolute address into an index in data; the first pass
							// guarantees it lies between 0 and the span length.
							currentAddress = currentBaseAddress + newLine.Address - startingAddress;
							for (int i = 0; i < newLine.Length; i++) {
								data[currentAddress + i] = newLine.Data[i];
							}
							break;
						case 2:
							currentBaseAddress = newLine.Address;
							break;
						case 4:
							currentBaseAddress = newLine.Address;
							break;
						default:
							break;
						}
					}
				}
				catch (Exception ex) {
					throw new ApplicationException(String.Format("File read error at line {0}", lineNum), ex);
				}
				lineNum++;
			}
		}

		/// <summary>
		/// Writes a type 4 record before each 64 KB window the data touches, then the window's data
		/// records, then an end-of-file record.
		/// </summary>
		public void WriteFile(System.IO.TextWriter hexFile) {
			// Images reaching past 0xFFFFFF are refused here, although StartingAddress accepts
			// values up to 0xFFFFFFFF.
			if (
				this.startingAddress +
				this.data.Length >
				0xFFFFFF
				) {
				throw new ApplicationException("Starting Address + number of datapoints will exceed the 24-bit boundary");
			}

			IntelHex386Line	newLine;
			long			currentAddress = this.startingAddress;
			long			dataCount = 0;
			do {
				// The null data sets the frame type to 0 through the Data setter, so the type must
				// be set to 4 after it.
				newLine = new IntelHex386Line(currentAddress, null);
				newLine.FrameType = 4;
				long baseAddress = currentAddress & 0xFFFF0000;
				// Counts the bytes left in the current 64 KB window; from 0x1FFF0 this is 0x10 and
				// from 0x20000 it is 0x10000.
				long startDataCount = baseAddress +
					0x10000 -
					currentAddress;
				long endDataCount = dataCount +
					startDataCount;
				if (endDataCount > this.data.Length) {
					endDataCount = this.data.Length;
				}

				// The type 4 record is left out only when the whole image fits in window 0, giving
				// a file with data records alone.
				if (((baseAddress & 0xFFFF0000) != 0) ||
					((endDataCount - dataCount) < this.data.Length)) {
					hexFile.WriteLine(newLine.ToString());
				}

				// Each inner pass emits one record of at most outputLineLength bytes, cut short at
				// the end of the data or of the window; with start 0x1FFF0 and 0x20 bytes, records
				// go to 0x1FFF0 and, after a new type 4 record, to 0x20000.
				long newLength = this.outputLineLength;
				while (
					(dataCount < endDataCount) &&
					(newLength > 0)
					) {
					newLength = this.outputLineLength;
					if ((this.data.Length - dataCount) <
						this.outputLineLength) {
						newLength = this.data.Length - dataCount;
					}
					if (newLength + dataCount > endDataCount) {
						newLength = endDataCount - dataCount;
					}
					if (newLength > 0) {
						// The record address is startingAddress plus dataCount, the same value as
						// currentAddress at this point.
						newLine = new IntelHex386Line(this.startingAddress,
							dataCount, newLength, this.data);
						hexFile.WriteLine(newLine.ToString());
						dataCount += newLength;
						currentAddress += newLength;
					}
				}
			} while ( dataCount < this.data.Length);
			newLine = new IntelHex386Line();
			hexFile.WriteLine(newLine.ToString());
		}

		public byte[]	Data {
			get {
				return this.data;
			}
			set {
				this.data = value;
			}
		}

		/// <summary>
		/// Limits the start to the 32-bit range that Address in IntelHex386Line accepts.
		/// </summary>
		public long StartingAddress {
			get {
				return this.startingAddress;
			}
			set {
				if (value < 0) {
					throw new ApplicationException("Starting address cannot be less than 0");
				}
				if (value > UInt32.MaxValue) {
					throw new ApplicationException("Starting address cannot be greater than 0xFFFFFFFF");
				}
				this.startingAddress = value;
			}
		}

		/// <summary>
		/// Bounded to 1..255 because one record's byte count field is a single byte.
		/// </summary>
		public int OuputLineLength {
			get {
				return this.outputLineLength;
			}
			set {
				if (value < 1 || value > 0xFF) {
					throw new ApplicationException("Output Line Length must be between 1 and 255");
				}
				this.outputLineLength = value;
			}
		}

		byte[]	data;
		long	startingAddress;
		int		outputLineLength;
	}

	/// <summary>
	/// Stores one record as an absolute address, a record type and its data bytes; for types 2 and
	/// 4, Address holds the full base address, not the raw field.
	/// </summary>
	class IntelHex386Line {
		/// <summary>
		/// Builds the end-of-file record, type 1 with address 0 and no data.
		/// </summary>
		internal IntelHex386Line() {
			this.Address = 0;
			this.FrameType = 1;
			this.data = null;
		}

		/// <summary>
		/// Copies length bytes from data starting at offset into a data record at startingAddress
		/// plus offset.
		/// </summary>
		internal IntelHex386Line(long startingAddress, long offset, long length, byte[] data) {
			if (offset > data.Length) {			// dataCount value has been verified at the top level.
				throw new ArgumentOutOfRangeException("Data offset cannot be greater than Data length", "ppgParameters");
			}
			if ((offset + length) > data.Length) {			// dataCount value has been verified at the top level.
				throw new ArgumentOutOfRangeException("ppgParameters", "Data length calculation invalid");
			}
			if (length < 0) {
				throw new ArgumentOutOfRangeException("ppgParameters", "Data length cannot be negative");
			}
			if (length > 0xFF) {
				throw new ArgumentOutOfRangeException("ppgParameters", "Data length cannot be greater than 255");
			}

			this.Address = startingAddress + offset;
			byte[]	newData = new byte[length];
			for (int i= 0; i < length; i++) {
				newData[i] = data[offset + i];
			}
			this.FrameType = 0;
			this.Data = newData;
		}

		/// <summary>
		/// The Data setter runs after FrameType is set and overwrites it, giving 0 for null or
		/// non-empty data and 1 for an empty array.
		/// </summary>
		internal IntelHex386Line(long address, byte[] data) {
			this.Address = address;
			this.FrameType = 0;
			this.Data = data;
		}

		internal IntelHex386Line(string inputLine) {
			if (inputLine == null) {
				throw new ArgumentNullException("inputLine");
			}
			// Eleven characters is the shortest record: ':', two count digits, four address
			// digits, two type digits and two checksum digits.
			if (inputLine.Length < 11) {
				throw new ApplicationException("Input line of text is too short: Must be 11 characters minimum");
			}
			if (inputLine[0] != ':') {	
				throw new ApplicationException("Line must start with the ':' character");
			}

			int checksum;
			int bytesInLine;
			long targetAddress;
			try {
				bytesInLine = Int32.Parse(inputLine.Substring(1, 2), NumberStyles.HexNumber);
				targetAddress = Int64.Parse(inputLine.Substring(3, 4), NumberStyles.HexNumber);
				this.FrameType = Int32.Parse(inputLine.Substring(7, 2), NumberStyles.HexNumber);
				// Covers the colon, header, data and checksum byte; for 16 data bytes the first 43
				// characters are checked, and a valid line checks to 0.
				int	checksumOffset = 11 + bytesInLine * 2;
				checksum = IntelHex8Line.CalculateCheckSum(inputLine.Substring(0, checksumOffset));
			}
			catch (Exception ex) {
				throw new ApplicationException("Parsing error", ex);
			}
			if (checksum != 0) {
				throw new ApplicationException("Invalid line checksum");
			}
			// Types 2 and 4 read their four-digit data field as a segment times 16 or an upper
			// word times 65536; any other type than 0, 1, 2 and 4 is rejected.
			switch (this.frameType) {
				case 0:
					if (bytesInLine <= 0) {
						throw new ApplicationException("Data count cannot be less than 1 for Record Type 0");
					}
					this.Address = targetAddress;
					// Writes the field directly so the frame type parsed above is kept, which the
					// Data setter would reset.
					this.data = new byte[bytesInLine];
					for (int i = 0; i < bytesInLine; i++) {
						int tempVal = Int32.Parse(inputLine.Substring(9 + i * 2, 2), NumberStyles.HexNumber);
						this.data[i] = (byte) (tempVal & 0xFF);
					}
					break;
				case 1:
					if (bytesInLine != 0) {
						throw new ApplicationException("Data count must be zero for Record Type 1");
					}
					this.Address = targetAddress;
					this.data = null;
					break;
				case 2:
					if (bytesInLine != 2) {
						throw new ApplicationException("Data count must be 2 for Record Type 2");
					}
					this.Address = (Int64.Parse(inputLine.Substring(9, 4), NumberStyles.HexNumber) * 16);
					this.data = null;
					break;
				case 4:
					if (bytesInLine != 2) {
						throw new ApplicationException("Data count must be 2 for Record Type 4");
					}
					this.Address = (Int64.Parse(inputLine.Substring(9, 4), NumberStyles.HexNumber) * 65536);
					this.data = null;
					break;
				default:
					throw new ApplicationException("Illegal record type");
			}
		}

		/// <summary>
		/// Formats the record as ':', count, address, type, data and checksum in lowercase hex.
		/// </summary>
		public override string ToString() {
			string outputString = ":";
			int lineLength = 0;
			long localAddress;
			long upperAddress = 0;
			switch (this.FrameType) {
				case 2:
					localAddress = 0;
					// Segment address is the base divided by 16, so the base must be a multiple of
					// 16 below 0x100000 for the record to read back the same.
					upperAddress = Address / 16;
					if (upperAddress > 0xFFFF) {
						throw new ApplicationException("Address is too large for the default Scratch & Prog format");
					}
					upperAddress &= 0xFFFF;
					lineLength = 2;
					break;
				case 4:
					localAddress = 0;
					// The mask keeps the upper word to 0..0xFFFF, so the check after it cannot
					// fail.
					upperAddress = (Address / 65536) & 0xFFFF;
					if (upperAddress > 0xFFFF) {
						throw new ApplicationException("Address is too large for the default Scratch & Prog format");
					}
					upperAddress &= 0xFFFF;
					lineLength = 2;
					break;
				default:
					// Data and end-of-file records carry only the low 16 bits; the upper bits come
					// from the preceding type 2 or 4 record.
					localAddress = Address & 0xFFFF;
					if (this.data != null) {
						lineLength = this.data.Length;
					}
					break;
			}
			outputString += String.Format("{0:x2}{1:x4}{2:x2}", lineLength, localAddress, this.FrameType);
			if (this.frameType == 2) {
				outputString += String.Format("{0:x4}", upperAddress);
			}
			if (this.frameType == 4) {
				outputString += String.Format("{0:x4}", upperAddress);
			}
			if ((this.data != null) && (this.frameType == 0)) {
				for (int i=0; i<this.data.Length; i++) {
					outputString += String.Format("{0:x2}", this.data[i]);
				}
			}
			// The checksum is the two's complement of the value from CalculateCheckSum: 0x05
			// becomes -5 and then 0xFB, and 0x90 becomes -112, then 112, which is 0x70.
			int checksumStringValue = IntelHex8Line.CalculateCheckSum(outputString);

			if (checksumStringValue > 0x7F) {
				checksumStringValue -= 256;
			}
			checksumStringValue *= -1;
			outputString += String.Format("{0:x2}", (checksumStringValue & 0xFF));

			return outputString;
		}

		/// <summary>
		/// Setting Data also sets the frame type, so callers that need type 2 or 4 set FrameType
		/// afterwards.
		/// </summary>
		internal byte[] Data {
			get {
				return this.data;
			}
			set {
				if (value == null) {
					this.frameType = 0;
				}
				else {
					this.frameType = (value.Length == 0 ? 1 : 0);
					if (value.Length > 0xFF) {
						throw new ApplicationException("Data length is too big");
					}
				}
				this.data = value;

			}
		}

		internal long Address {
			get {
				return this.address;
			}
			set {
				if (value < 0) {
					throw new ArgumentOutOfRangeException("Address", "Address value cannot be negative");
				}
				if (value > 0xFFFFFFFF) {
					throw new ArgumentOutOfRangeException("Address", "Address value cannot be greater than 4,294,967,295");
				}
				this.address = value;
			}
		}

		/// <summary>
		/// Only data records report a length; other types report 0 even when data holds bytes.
		/// </summary>
		internal int Length {
			get {
				if (this.data == null) {
					return 0;
				}
				else if (this.frameType == 1) {
					return 0;
				}
				else if (this.frameType == 2) {
					return 0;
				}
				else if (this.frameType == 4) {
					return 0;
				}
				else {
					return this.data.Length;
				}
			}
		}

		/// <summary>
		/// Only types 0, 1, 2 and 4 are accepted; types 3 and 5 are not handled.
		/// </summary>
		internal int FrameType {
			get {
				return this.frameType;
			}
			set {
				switch (value) {
					case 0:
					case 1:
					case 2:
					case 4:		this.frameType = value;
								break;
					default:	throw new ApplicationException("Illegal frameType value");
				}
			}
		}
		long	address;
		int		frameType;
		byte[]	data;
	}

	/// <summary>
	/// Holds a byte image for 16-bit addresses; reads and writes only data and end-of-file records.
	/// </summary>
	public class IntelHex8Format {
		public IntelHex8Format(int dataSize) {
			outputLineLength = 16;
			this.data = new byte[dataSize];
		}

		public IntelHex8Format(int startingAddress, UInt16[] shortData, bool bigEndian) {
			outputLineLength = 16;
			if (shortData == null) {
				throw new ArgumentNullException("shortData array is null");
			}
			if (startingAddress < 0) {
				throw new ApplicationException("Starting address is negative");
			}
			// The image may end exactly at 0x10000, the top of the 16-bit address space, but not
			// beyond it.
			if (startingAddress + shortData.Length * 2 > 0x10000) {
				throw new ApplicationException("Starting address/Data size combination will go past the 16-bit boundary");
			}
			this.data = new byte[shortData.Length * 2];
			int i = 0;
			for (int j = 0; j < shortData.Length; j++) {
				if (bigEndian) {
					this.data[i++] = (byte)((shortData[j] >> 8) & 0xFF);
					this.data[i++] = (byte)((shortData[j]) & 0xFF);
				} else {
					this.data[i++] = (byte)((shortData[j]) & 0xFF);
					this.data[i++] = (byte)((shortData[j] >> 8) & 0xFF);
				}
			}
			this.startingAddress = startingAddress;
		}

		/// <summary>
		/// Same two-pass scheme as the 32-bit reader, but addresses are taken straight from each
		/// data record with no base address; ignoreCheckSum is passed to each parsed line.
		/// </summary>
		private void ReadFromFile(StreamReader inputFile, bool ignoreCheckSum) {
			int		dataCount = 0;
			// With no data records the span works out negative and the count check throws.
			int		startingAddress = UInt16.MaxValue;
			int		endingAddress = 0;
			int		lineNum = 1;
			inputFile.BaseStream.Position = 0;
			while (!inputFile.EndOfStream) {
				try {
					IntelHex8Line	newLine;

					string	nextLine = inputFile.ReadLine();
					if ((nextLine.Length > 1) && (nextLine[0] == ':')) {
						newLine = new IntelHex8Line(nextLine, ignoreCheckSum);
						if (newLine.FrameType == 0) {
							if (newLine.Address < startingAddress) {
								startingAddress = newLine.Address;
							}
							if (newLine.Address + newLine.Length - 1 > endingAddress) {
								endingAddress = newLine.Address + newLine.Length - 1;
							}
							dataCount += newLine.Length;
						}
					}
				}
				catch (Exception ex) {
					throw new ApplicationException(String.Format("File read error at line {0}", lineNum), ex);
				}
				lineNum++;
			}

			// Rejects overlapping records, whose byte count exceeds the covered span.
			if ((endingAddress - startingAddress + 1) < dataCount) {
				throw new ApplicationException("Count of number of data bytes is incorrect");
			}

			data = new byte[endingAddress - startingAddress + 1];
			this.startingAddress = startingAddress;
			inputFile.BaseStream.Position = 0;
			lineNum = 1;
			while (!inputFile.EndOfStream) {
				try {
					IntelHex8Line	newLine;

					string	nextLine = inputFile.ReadLine();
					if ((nextLine.Length > 1) && (nextLine[0] == ':')) {
						newLine = new IntelHex8Line(nextLine, ignoreCheckSum);
						// Copies every parsed line's Length bytes into data without checking the
						// record type.
						for (int i = 0; i < newLine.Length; i++) {
							data[newLine.Address - startingAddress + i] = newLine.Data[i];
						}
					}
				}
				catch (Exception ex) {
					throw new ApplicationException(String.Format("File read error at line {0}", lineNum), ex);
				}
				lineNum++;
			}
		}

		public IntelHex8Format(StreamReader inputFile) {
			outputLineLength = 16;
			ReadFromFile(inputFile, false);
		}

		public IntelHex8Format(StreamReader inputFile, bool ignoreCheckSum) {
			outputLineLength = 16;
			ReadFromFile(inputFile, ignoreCheckSum);
		}

		/// <summary>
		/// Emits full records of outputLineLength bytes and a shorter last one; 40 bytes at length
		/// 16 give records of 16, 16 and 8 bytes.
		/// </summary>
		public void WriteFile(System.IO.TextWriter hexFile) {
			if (this.startingAddress +
				this.data.Length >
				0x10000) {
				throw new ApplicationException("Starting Address + number of datapoints will exceed the 16-bit boundary");
			}

			int dataCount = 0;
			while (dataCount < this.data.Length) {
				int newLength = this.outputLineLength;
				if ((this.data.Length - dataCount) < this.outputLineLength) {
					newLength = this.data.Length - dataCount;
				}
				IntelHex8Line newLine = new IntelHex8Line(this.startingAddress,
					dataCount, newLength, this.data);
				hexFile.WriteLine(newLine.ToString());
				// Adding the full line length, not newLength, is harmless because only the last
				// record is short and the loop ends after it.
				dataCount += this.outputLineLength;
			}
			IntelHex8Line	newLine1 = new IntelHex8Line();
			hexFile.WriteLine(newLine1.ToString());
		}

		public byte[]	Data {
			get {
				return this.data;
			}
			set {
				this.data = value;
			}
		}

		/// <summary>
		/// Limited to 0..0xFFFF so every record address fits in the four-digit address field.
		/// </summary>
		public int StartingAddress {
			get {
				return this.startingAddress;
			}
			set {
				if (value < 0) {
					throw new ApplicationException("Starting address cannot be less than 0");
				}
				if (value > 0xFFFF) {
					throw new ApplicationException("Starting address cannot be greater than 0xFFFF");
				}
				this.startingAddress = value;
			}
		}

		public int OuputLineLength {
			get {
				return this.outputLineLength;
			}
			set {
				if (value < 1 || value > 0xFF) {
					throw new ApplicationException("Output Line Length must be between 1 and 255");
				}
				this.outputLineLength = value;
			}
		}

		byte[]	data;
		int startingAddress;
		int		outputLineLength;
	}
}
