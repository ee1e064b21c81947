namespace Linear.Common.Utilities
{
    using System.IO;
    using System.Collections;
    using System.Collections.Generic;
    using System;
    using OBDEREN.PRINOMEX.Domain.Protocols.SmBus;

    public class CltDc1613Bootloader
    {
		IDc590Device _dc590;
		private static readonly CltDc1613Bootloader _instance = new CltDc1613Bootloader();

        public static CltDc1613Bootloader Instance
        {
            get
            {
                return _instance;
            }
        }

        public void ProgramHexFile(CltIntelHexFile file, IDc590Device dc590)
        {
            _dc590 = dc590;
            _dc590.Connect();
            _dc590.ReceiveTimeoutMs = 5000;
            goBootLoader();
            try
            {
                int recordCount = 1;
                List<byte> oBytes = new List<byte>();
                List<byte> recordBytes = new List<byte>();

                foreach (CltIntelHexRecord record in file.DataRecords)
                {
                    oBytes.Clear();
                    recordBytes.Clear();
                    recordBytes.AddRange(record.RecordBytes);
                    // The record address is sent big-endian, high byte first; only the low 16 bits
                    // exist in a record.
                    byte byte0 = (byte)((record.Address & 0xFF00) >> 8);
                    byte byte1 = (byte)(record.Address & 0xFF);

                    //Start command protocol
                    oBytes.Add(0x50); //protocol header
                    oBytes.Add(0x00); //reserved
                    oBytes.Add(byte0);
                    oBytes.Add(byte1);
                    //End command protocol

                    if (recordBytes.Count > 0)
                    {
                        // Data is padded with zeros to a multiple of 8 bytes, e.g. 13 bytes gets 3
                        // zeros to become 16.
                        if (recordBytes.Count % 8 != 0)
                        {
                            int count = recordBytes.Count;
                            for (int n = 8 - (count % 8); n > 0; n--)
                                recordBytes.Add(0x0);
                        }
                    }

                    oBytes.Add(0x00); //length msb
                    // The length field counts 16-bit words, so 16 padded bytes are sent as 8; one
                    // byte limits this to 510 data bytes.
                    oBytes.Add((byte)(recordBytes.Count / 2)); //length lsb

                    ushort Total = 0;
                    foreach (byte b in recordBytes)
                    {
                        Total += b;
                        oBytes.Add(b);
                    }
                    // Two's complement of the 16-bit byte sum, so the sum plus this value wraps to
                    // zero; bytes 0x01,0x02 give 0xFFFD.
                    Total = (ushort)(~Total + 1);
                    oBytes.Add((byte)((Total & 0xFF00) >> 8));
                    oBytes.Add((byte)(Total & 0xFF));

                    // Copy taken before the ER# branch reuses the command list.
                    List<byte> recordo = new List<byte>(oBytes);
                    // Only non-empty records with an address from 1 to 8191 are sent; others are
                    // still counted in recordCount.
                    if ((record.RecordBytes.Length != 0) && (record.Address != 0) && (record.Address < 8192))
                    {
                        _dc590.WriteBytes(recordo);
                        string res = _dc590.ReceiveString(4);
                        // After NG# two more bytes and then a fresh four-character reply are read,
                        // and that reply decides the outcome.
                        if (res == "NG#")
                        {
                            res = _dc590.ReceiveString(2);
                            res = _dc590.ReceiveString(4);
                        }
                        if (res == "OK#")
                        {
                            System.Diagnostics.Trace.WriteLine(string.Format("Record {0} - Type {1} - Address {2} - Size {3} bytes", recordCount, (byte)record.RecordType, record.Address, record.RecordBytes.Length));
                        }
                        else if (res == "ER#")
                        {

                            oBytes.Clear();
                            oBytes.Add(0x56); //protocol header
                            oBytes.Add(0x00); //reserved
                            oBytes.Add(byte0);
                            oBytes.Add(byte1);
                            oBytes.Add(0x00); //length msb
                            oBytes.Add((byte)(recordBytes.Count / 2)); //length lsb

                            recordo.Clear();
                            recordo.AddRange(oBytes);
                            _dc590.WriteBytes(recordo);
                            // On ER# the same block is read back with header 0x56, one byte per
                            // padded data byte.
                            List<byte> readBytes = _dc590.ReadBytes(recordBytes.Count);
                            int i = 0;
                            foreach (byte b in recordBytes)
                            {
                                byte rb = readBytes[i++];
                                if (rb != b)
                                    throw new Exception(string.Format("Verify failed for record {0} at address {1}", recordCount, record.Address));
                            }
                        }
                        else
                        {
                            // Any reply other than OK# or ER# stops programming; the finally block
                            // still disconnects.
                            throw new Exception("Bad acknowledge message received from DC590 (*** Hold down uc reset on DC590 while programming initiates. ***)");
                        }

                    }
                    recordCount++;
                }
                // Closing command after all records, with address bytes 0x07,0x60 sent twice.
                oBytes.Clear();
                byte finalA0 = 0x07;
                byte finalA1 = 0x60;
                oBytes.Add(0x4a);
                oBytes.Add(0x00);
                oBytes.Add(finalA0);
                oBytes.Add(finalA1);
                oBytes.Add(0x00);
                oBytes.Add(0x00);
                oBytes.Add(finalA0);
                oBytes.Add(finalA1);
                List<byte> reco = new List<byte>(oBytes);
                _dc590.WriteBytes(reco);
            }
            finally
            {
                // Disconnects even when a write or reply check throws.
                dc590.Disconnect();
            }
        }

        /// <summary>
        /// This routine tells the uC to start the bootloader.
        /// </summary>
        private void goBootLoader()
        {
            // Sent once before any record so the microcontroller is in its bootloader when data
            // arrives.
            List<byte> bytes = new List<byte>(new byte[] { 0x24, 0x6D, 0x39 });
            _dc590.WriteBytes(bytes);
        }
    }

    public class CltIntelHexRecord
    {
        public enum eRecordType
        {
            DataRecord = 0x00,
            EofRecord = 0x01,
            ExtendedSegmentAddressRecord = 0x02,
            StartSegmentAddressRecord = 0x03,
            ExtendedLinearAddressRecord = 0x04,
            StartLinearAddressRecord = 0x05
        };

        private byte[] _recordBytes;
        private ushort _address = 0;
        private eRecordType _recordType = eRecordType.DataRecord;
        private int mBytesLeft;

        public CltIntelHexRecord(eRecordType recordType, ushort address, List<byte> recordBytes)
        {
            _recordType = recordType;
            _address = address;
            _recordBytes = recordBytes.ToArray();
        }

        private CltIntelHexRecord()
        {
        }

        /// <summary>
        /// Same field as Address, but this one can be set.
        /// </summary>
        public ushort PageAddress
        {
            get
            {
                return _address;
            }
            set
            {
                _address = value;
            }
        }

        public uint Size
        {
            get
            {
                return (uint)_recordBytes.Length;
            }
        }

        public byte[] Bytes
        {
            get
            {
                return _recordBytes;
            }
        }

        /// <summary>
        /// Pairs bytes little-endian, low byte first; an odd trailing byte is dropped.
        /// </summary>
        public SmBusWord[] Words
        {
            get
            {
                List<SmBusWord> words = new List<SmBusWord>();
                byte local_lsb = 0;
                byte local_msb = 0;

                for (int i = 0; i < _recordBytes.Length; i++)
                {
                    if (0 == i % 2)
                    {
                        local_lsb = _recordBytes[i];
                    }
                    else
                    {
                        local_msb = _recordBytes[i];
                        words.Add(new SmBusWord(local_lsb, local_msb));
                    }
                }

                return words.ToArray();
            }
        }

        public byte[] RecordBytes
        {
            get
            {
                return _recordBytes;
            }
        }

        public ushort Address
        {
            get
            {
                return _address;
            }
        }

        public eRecordType RecordType
        {
            get
            {
                return _recordType;
            }
        }

        public int BytesLeft
        {
            get
            {
                return mBytesLeft;
            }
        }

        /// <summary>
        /// Next write position, derived from the bytes still unfilled.
        /// </summary>
        private int mCurrentByte
        {
            get
            {
                return _recordBytes.Length - mBytesLeft;
            }
        }

        public void AddByte(byte b)
        {
            // BytesLeft is never set above zero here, so with the public constructor this writes
            // past the end of the array and throws.
            _recordBytes[mCurrentByte] = b;
            mBytesLeft--;
        }
    }

    public class CltIntelHexFile
    {
        private string _filename = "";

        private List<CltIntelHexRecord> _hexRecords;

        public List<CltIntelHexRecord> HexRecords
        {
            get
            {
                return _hexRecords;
            }
        }

        public byte WholeFileChecksum
        {
            get
            {
                byte chksum = 0x00;
                foreach (byte b in AllBytes)
                {
                    chksum += b;
                }
                // Two's complement of the byte sum over all records of every type, so the sum plus
                // this value is zero mod 256.
                return (byte)(0 - chksum);
            }
        }

        public byte[] AllBytes
        {
            get
            {
                List<byte> bytes = new List<byte>();
                foreach (CltIntelHexRecord iHexRecord in _hexRecords)
                {
                    bytes.AddRange(iHexRecord.Bytes);
                }

                return bytes.ToArray();
            }
        }

        public IEnumerable<CltIntelHexRecord> DataRecords
        {
            get
            {
                return GetRecordsOfType(CltIntelHexRecord.eRecordType.DataRecord);
            }
        }

        /// <summary>
        /// Lazy: records are filtered when enumerated, reading the list current at that time.
        /// </summary>
        public IEnumerable<CltIntelHexRecord> GetRecordsOfType(CltIntelHexRecord.eRecordType type)
        {
            foreach (CltIntelHexRecord record in this._hexRecords)
            {
                if (record.RecordType == type)
                {
                    yield return record;
                }
            }
        }

        public void ReloadFromStream(StreamReader sr)
        {
            List<CltIntelHexRecord> hexRecords = new List<CltIntelHexRecord>();

            string line = null;
            int lineCount = 1;
            while ((line = sr.ReadLine()) != null)
            {
                line = line.Trim();
                // Lines without a leading colon are skipped but still counted for error messages.
                if (line.StartsWith(":"))
                {
                    uint byteCount = uint.Parse(line.Substring(1, 2), System.Globalization.NumberStyles.HexNumber);
                    ushort address = ushort.Parse(line.Substring(3, 4), System.Globalization.NumberStyles.HexNumber);
                    // The type field is parsed as a decimal name or value, so "00" to "05" map
                    // directly to the enum.
                    CltIntelHexRecord.eRecordType recordType = (CltIntelHexRecord.eRecordType)Enum.Parse(typeof(CltIntelHexRecord.eRecordType), line.Substring(7, 2));
                    uint startPosition = 9;
                    List<byte> data = new List<byte>();
                    byte checksum = (byte)byteCount;
                    checksum += (byte)(address & 0xff);
                    checksum += (byte)((address & 0xff00)>>8);
                    checksum += (byte)recordType;
                    // Data pairs begin at column 9, e.g. byte count 0x10 reads columns 9 to 40.
                    for (int pos = (int)startPosition; pos < startPosition + (2 * byteCount); pos += 2)
                    {
                        byte dataByte = byte.Parse(line.Substring(pos, 2), System.Globalization.NumberStyles.HexNumber);
                        data.Add(dataByte);
                        checksum += dataByte;
                    }

                    // Checksum is taken from the last two characters, not the position after the
                    // data.
                    byte chksum = byte.Parse(line.Substring(line.Length - 2, 2), System.Globalization.NumberStyles.HexNumber);
                    // A valid line's bytes, checksum included, sum to zero mod 256.
                    if (((byte)(chksum + checksum) & 0xFF) != 0)
                    {
                        throw new Exception(string.Format("Parse error on line {0} of file {1}", lineCount, _filename));
                    }

                    hexRecords.Add(new CltIntelHexRecord(recordType, address, data));

                }
                lineCount++;
            }
            // Records are replaced only after the whole stream parses, so a failure leaves the
            // previous list.
            _hexRecords = hexRecords;
        }

        public void ReloadFromFile()
        {
            // Sharing allows reading a file another program still has open for writing.
            using (FileStream fstream = File.Open(_filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                using (StreamReader sr = new StreamReader(fstream))
                {
                    ReloadFromStream(sr);
                }
            }
        }

        public static CltIntelHexFile FromFile(string filename)
        {
            CltIntelHexFile file = new CltIntelHexFile(filename);

            file.ReloadFromFile();

            return file;
        }

        public const int DEFAULT_PAGE_SIZE = 16;
        private CltIntelHexFile(string filename)
        {
            _hexRecords = new List<CltIntelHexRecord>();
            _filename = filename;
        }
    }

    public class Timer
    {
        System.Diagnostics.Stopwatch sw;

        public Timer()
        {
            sw = new System.Diagnostics.Stopwatch();
            // Starts timing at construction; Reset restarts from zero.
            Reset();

        }

        static readonly Timer _timer = new Timer();
        public static Timer Instance
        {
            get
            {
                return _timer;
            }
        }

        public double TimeInSeconds
        {
            get
            {
                return sw.Elapsed.TotalSeconds;
            }
        }

        public void Reset()
        {
            sw.Reset();
            sw.Start();
        }
    }
}
