/*
 * Packs command values into a byte image and returns it as 16-bit words. WordData walks
 * CommandList and sends each byte through addByte. addByte appends the byte, inserts either a PEC
 * after each 31 bytes or a closing CRC16, and writes a trace line while TraceGeneratedMap runs.
 * Derived classes change the layout only through crcPerPage, NUM_PADDED_BYTES and
 * startOfUserSpace. Block values come from SetCommandBlock; byte and word values come from the
 * base's command data.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Xml.Serialization;

using Linear.Common.Utilities;
using Linear.common.mh.LabInterfaces;

namespace Linear.Common.ObderenPackingLibrary
{
    public class GxPackingLibraryBase : PackingLibraryBase
    {
        /// <summary>
        /// Maps command codes to display names for trace lines. TraceGeneratedMap fills it, keeps
        /// the first name for each code and never clears it.
        /// </summary>
        private readonly Dictionary<int, string> _codeToXmlName;
        private readonly Dictionary<int, byte[]> _commandBlocks;
        private int _byteNum;
        private int _byteNumOfCommand;
        private ChipXmlDef _chipXmlDef;
        private CommandInfo _lastCommandInfo;
        private List<CommandInfo> _myPrivateCommands;
        private bool _traceMap;

        public GxPackingLibraryBase(SortedDictionary<int, CommandInfo> commandInfos, int nPages,
                                    ushort packingCode, bool justInit, byte privateInit)
            : base(commandInfos, nPages, packingCode, justInit, privateInit)
        {
            _codeToXmlName = new Dictionary<int, string>();
            _commandBlocks = new Dictionary<int, byte[]>();
            _myPrivateCommands = new List<CommandInfo>();
        }

        public override ushort[] WordData
        {
            get
            {
                var rawbytes = new List<byte>();
                // The PEC state is reset so that each call packs the image from scratch.
                _peccalc.Clear();
                // Non-paged commands go first, then every paged command for page 0, then for page
                // 1 and so on; each group follows CommandList's enumeration order.
                foreach (var pair in CommandList)
                {
                    if (pair.Value.Paged == false)
                    {
                        packCommandData(rawbytes, pair.Value, 0);
                    }
                }
                for (int page = 0; page < _numPages; page++)
                {
                    foreach (var pair in CommandList)
                    {
                        if (pair.Value.Paged)
                        {
                            packCommandData(rawbytes, pair.Value, page);
                        }
                    }
                }
                // Fill bytes also pass through addByte, so checksums are still inserted. For
                // example, with 192 bytes and a PEC per page, the fill byte that brings the count
                // to 191 gets its PEC as byte 192.
                while (rawbytes.Count < NUM_PADDED_BYTES)
                {
                    addByte(rawbytes, 0xAA, ciFill, 0);
                }

                var words = new List<ushort>();
                // Bytes are paired low byte first, so 0x12, 0x34 give the word 0x3412. An odd
                // final byte would be dropped.
                for (int i = 0; i < (rawbytes.Count / 2); i++)
                {
                    ushort word = rawbytes[2 * i];
                    word |= (ushort) (rawbytes[(2 * i) + 1] << 8);
                    words.Add(word);
                }
                return words.ToArray();
            }
        }

        /// <summary>
        /// True puts a PEC after every 31 data bytes; false puts one CRC16 in the last two bytes of
        /// the padded image.
        /// </summary>
        protected virtual bool crcPerPage
        {
            get { return true; }
        }

        protected virtual byte startOfUserSpace
        {
            get { return 32; }
        }

        protected virtual int NUM_PADDED_BYTES
        {
            get { return 192; }
        }

        /// <summary>
        /// Sealed so that every byte, fill included, goes through checksum insertion and tracing.
        /// </summary>
        protected sealed override void addByte(List<byte> rawbytes, byte byteVal, CommandInfo commandInfo, int page)
        {
            gxAddByte(rawbytes, byteVal, commandInfo, page);
            traceByte(rawbytes[rawbytes.Count - 1], commandInfo, page);
        }

        protected override void packCommandData(List<byte> rawbytes, CommandInfo commandInfo, int page)
        {
            if (commandInfo.Paged)
            {
                string.Format("Paged: {0}", page);
            }
            switch (commandInfo.DataType)
            {
                case PMBusDataType.Byte:
                    addByte(rawbytes, (byte) _commandData[commandInfo.CommandCode][page], commandInfo, page);
                    break;
                case PMBusDataType.Word:
                    var data = _commandData[commandInfo.CommandCode][page];
                    // The high byte is packed first, so 0x1234 gives 0x12 and then 0x34; if it
                    // starts at an even position, WordData turns it into the word 0x3412.
                    addByte(rawbytes, (byte) (data >> 8), commandInfo, page);
                    addByte(rawbytes, (byte) (data & 0xFF), commandInfo, page);
                    break;
                case PMBusDataType.Block:
                    packBlockData(rawbytes, commandInfo, page);
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        public override void SetCommandBlock(int commandLocation, byte[] data)
        {
            // Replaces any earlier block at this location. A new location is also registered as a
            // non-paged block command, so WordData packs it.
            _commandBlocks[commandLocation] = data;
            if (CommandList.ContainsKey(commandLocation) == false)
            {
                CommandList.Add(commandLocation, new CommandInfo((byte)commandLocation, PMBusDataType.Block, false));
            }
        }

        /// <summary>
        /// Writes the image map to Trace by packing the image once with tracing turned on; the
        /// packed words are discarded. Names come from AllNvmBlockCommands when this instance
        /// provides them, and otherwise from the named embedded XML resource.
        /// </summary>
        public void TraceGeneratedMap(string xmlFile)
        {
            if (this is IProvideNvmBlockCommandInfo)
            {
                var provider = this as IProvideNvmBlockCommandInfo;
                foreach (CommandInfo info in provider.AllNvmBlockCommands)
                {
                    if (_codeToXmlName.ContainsKey(info.CommandCode) == false)
                    {
                        _codeToXmlName.Add(info.CommandCode, info.Name);
                    }
                }
            }
            else
            {
                buildCodeLookup(xmlFile);
            }
            _traceMap = true;
            _byteNum = 0;
            _lastCommandInfo = null;
            var data = WordData;
            _traceMap = false;
        }

        protected override void packBlockData(List<byte> rawbytes, CommandInfo commandInfo, int page)
        {
            var data = _commandBlocks[commandInfo.CommandCode];
            // Blocks carry a length prefix, so three data bytes pack as 0x03 followed by the three
            // bytes. A code with no stored block throws KeyNotFoundException.
            addByte(rawbytes, (byte) data.Length, commandInfo, page);
            foreach (var b in data)
            {
                addByte(rawbytes, b, commandInfo, page);
            }
        }

        protected void gxAddByte(List<byte> rawbytes, byte byteVal, CommandInfo commandInfo, int page)
        {
            rawbytes.Add(byteVal);
            _peccalc.AddByte(byteVal);
            if (crcPerPage)
            {
                // When a data byte brings the count to 31, 63 and so on, the PEC of the bytes fed
                // since the last Clear becomes the 32nd byte of that chunk. Each 32-byte chunk is
                // therefore 31 data bytes and one PEC.
                if ((rawbytes.Count % 32) == 31)
                {
                    rawbytes.Add(_peccalc.GetTxPEC());
                    _peccalc.Clear();
                }
            }
            else
            {
                // The check is for equality, so the CRC is added once, when the image is two bytes
                // short of the padded size: at 210 of 212, its low byte and then its high byte
                // complete the image.
                if (rawbytes.Count == (NUM_PADDED_BYTES - 2))
                {
                    var xmodem = new Crc16XModem();
                    // the direction of bits in the bytes seems upside down
                    // so we swap pairs and then the CRC16 reports out as 
                    // expected
                    var bytesArray = rawbytes.ToArray();
                    // Swaps a copy, so the packed bytes keep their order.
                    for (int i = 0; i < bytesArray.Length; i += 2)
                    {
                        var swap = bytesArray[i];
                        bytesArray[i] = bytesArray[i + 1];
                        bytesArray[i + 1] = swap;
                    }
                    ushort crc = xmodem.GetCrc(bytesArray);
                    rawbytes.Add((byte) (crc & 0xFF));
                    rawbytes.Add((byte) (crc >> 8));
                }
            }
        }

        private void traceByte(byte b, CommandInfo commandInfo, int page)
        {
            if (_traceMap)
            {
                // A change of CommandInfo instance restarts the per-command byte count, so the
                // bytes of one command are numbered 0, 1, 2.
                if (_lastCommandInfo != commandInfo)
                {
                    _byteNumOfCommand = 0;
                    _lastCommandInfo = commandInfo;
                }
                // For example, with startOfUserSpace 48 and _byteNum 5: word 2, address 0032, and
                // the odd position gets the label LB.
                int wordNum = _byteNum/2;
                var lowerByte = (_byteNum%2) == 1;
                ushort wordAddress = (ushort) (startOfUserSpace + wordNum);
                var isFillCommand = commandInfo == ciFill;
                string line = string.Format("{0:X4}:{1} - {2}", wordAddress,
                                            lowerByte ? "LB" : "UB",
                                            "FILL");
                if (isFillCommand == false)
                {
                    string name = "UNKNOWN";
                    if (_codeToXmlName.ContainsKey(commandInfo.CommandCode))
                    {
                        name = _codeToXmlName[commandInfo.CommandCode];
                    }
                    line = String.Format("{0:X4}:{1} - [{2}] ({3}) cmd{4}",
                                         wordAddress,
                                         lowerByte ? "LB" : "UB",
                                         name,
                                         commandInfo.Paged ? string.Format("Page:{0}", page) : "",
                                         _byteNumOfCommand);
                }
                Trace.WriteLine(line);
                if (crcPerPage)
                {
                    // Position 30 of each 32 is the last data byte before a PEC. An extra PEC line
                    // is written for the other half of the same word, and the position skips past
                    // it.
                    if (_byteNum % 32 == 30)
                    {
                        lowerByte = !lowerByte;
                        Trace.WriteLine(string.Format("{0:X4}:{1} - {2}", wordAddress, lowerByte ? "LB" : "UB", "PEC"));
                        _byteNum++;
                    }
                }
                _byteNum++;
                _byteNumOfCommand++;
            }
        }

        private ChipXmlDef LoadChipDefFromStream(Stream sr)
        {
            var ser = new XmlSerializer(typeof (ChipXmlDef));
            return (ChipXmlDef) ser.Deserialize(sr);
        }

        private void buildCodeLookup(string xmlResource)
        {
            using (var stream = System.Reflection.Assembly.GetAssembly(typeof (GxPackingLibraryBase))
                                 .GetManifestResourceStream(xmlResource))
            {
                _chipXmlDef = LoadChipDefFromStream(stream);
            }
            foreach (var entry in _chipXmlDef.RegEntries)
            {
                // The first name for a code wins, including names added by earlier calls.
                if (_codeToXmlName.ContainsKey(entry.Cmd) == false)
                {
                    _codeToXmlName.Add(entry.Cmd, entry.Name);
                }
            }
        }
    }
}
