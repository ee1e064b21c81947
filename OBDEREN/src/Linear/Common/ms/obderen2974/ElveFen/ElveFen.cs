namespace Linear.Common.ms.obderen2974.ElveFen
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Xml;
    using System.Xml.Serialization;
    using Linear.common.mh.LabInterfaces;
    using Linear.common.my.timestamped;
    using Linear.common.my.utilities;

    /// <summary>
    /// This class packages LTM4686 NVM bytes.
    /// </summary>
    public class Ltm4686PackingLibrary : GxEccPackingLibrary, IProvideNvmBlockCommandInfo
    {
        private List<CommandInfo> _myPrivateCommands;

        private SortedDictionary<int, CommandInfo> _nvmCommands;

        /// <summary>
        /// Gets the all NVM block commands.
        /// </summary>
        public IEnumerable<CommandInfo> AllNvmBlockCommands
        {
            get
            {
                foreach (var command in this._nvmCommands.Values)
                {
                    yield return command;
                }
            }
        }

        /// <summary>
        /// Gets the commands.
        /// </summary>
        protected override IEnumerable<CommandInfo> privateCommands
        {
            get
            {
                foreach (var command in this._myPrivateCommands)
                {
                    yield return command;
                }
            }
        }

        /// <summary>
        /// Adds the nvm command.
        /// </summary>
        /// <param name="cmd">The command.</param>
        /// <param name="type">Type of the.</param>
        /// <param name="name">The name.</param>
        /// <param name="paged">if set to <c>true</c> [paged].</param>
        private void addNvmCommand(byte cmd, PMBusDataType type, string name, bool paged)
        {
            // Only commands already registered as VariableSizeCommand are added; commands with
            // other types or unknown names are skipped without any error.
            CommandInfo commandInfo = this[name];
            if (commandInfo is VariableSizeCommand)
            {
                commandInfo.settings.isEeprom = true;
                commandInfo.settings.requiresPaging = paged;
                // SortedDictionary.Add throws if the same command code is registered twice.
                this._nvmCommands.Add(cmd, commandInfo);
            }
        }

        /// <summary>
        /// Adds the private nvm command.
        /// </summary>
        /// <param name="cmd">The command.</param>
        /// <param name="type">The type.</param>
        /// <param name="name">The name.</param>
        /// <param name="paged">if set to <c>true</c> [paged].</param>
        private void addPrivateNvmCommand(byte cmd, PMBusDataType type, string name, bool paged)
        {
            CommandInfo commandInfo = this[name];
            if (commandInfo == null)
            {
                // A name that is not found creates a new command, so private NVM entries are
                // always added.
                commandInfo = new VariableSizeCommand(cmd, name, type);
            }

            commandInfo.settings.isEeprom = true;
            commandInfo.settings.requiresPaging = paged;
            this._nvmCommands.Add(cmd, commandInfo);
        }
    }

    public class Obderen3889PackingLibrary : GxEccPackingLibrary
    {
        private List<CommandInfo> _myPrivateCommands;

        protected override IEnumerable<CommandInfo> privateCommands
        {
            get
            {
                foreach (CommandInfo commandInfo in this._myPrivateCommands)
                {
                    yield return commandInfo;
                }
            }
        }

        /// <summary>
        /// Two pad bytes are used here instead of the base class's 19.
        /// </summary>
        protected override int NUM_PADDED_BYTES
        {
            get
            {
                // we need an extra pad byte to internally align the NVM data.
                // These chips are packed "top down" so the extra byte
                // will be at the end of NVM.
                return 2;
            }
        }

        public override void addByte(List<byte> rawbytes, byte byteVal, CommandInfo commandInfo, int page)
        {
            // Unused_8f stores its data as two bytes with a zero high byte before the normal add;
            // this alignment depends on the extra pad byte.
            if (commandInfo.Name.Equals("Unused_8f"))
            {
                var extraByte = new byte[2];
                extraByte[0] = byteVal;
                extraByte[1] = 0;
                commandInfo.SetData(extraByte, CommandInfo.eDataRep.Raw);
            }

            base.addByte(rawbytes, byteVal, commandInfo, page);
        }
    }

    /// <summary>
    /// Unlike the DC2653 meta data, these chips lay out the eeprom bytes in
    /// word format.  ie: 0xAABB is byte 0 to 1.  The DC2653 metadata
    /// is written in byte format.  The commands will have to be dived up.
    /// </summary>
    public class GxEccPackingLibrary : GxPackingLibrary
    {
        /// <summary>
        /// User space starts at address 0 in this class family.
        /// </summary>
        protected override byte startOfUserSpace
        {
            get
            {
                return 0x0;
            }
        }
    }

    /// <summary>
    ///    Class GxPackingLibrary is parent for all data repositories that deal with the ms devices.
    /// </summary>
    public class GxPackingLibrary : PackingLibraryBase
    {
        #region Constants and Fields
        private List<CommandInfo> _myPrivateCommands;

        private CommandInfo _lastCommandInfo;

        private int _byteNumOfCommand;

        private Dictionary<int, byte[]> _commandBlocks;

        private int _byteNum;

        private bool _traceMap;

        private Dictionary<int, string> _codeToXmlName;

        private ChipXmlDef _chipXmlDef;
        #endregion

        #region Properties
        /// <summary>
        /// Gets the location in NVM where user data can begin to be stored.
        /// </summary>
        protected virtual byte startOfUserSpace
        {
            get
            {
                return 0x0;
            }
        }

        /// <summary>
        /// Gets the number of padded bytes to add
        /// </summary>
        protected virtual int NUM_PADDED_BYTES
        {
            get
            {
                return 19;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Packages the data according to each data repository needs
        /// </summary>
        /// <param name="rawbytes">List to accept the packaged data in</param>
        /// <param name="commandInfo">CommandInfo class containing command information</param>
        /// <param name="page">Integer page value</param>
        protected override void packBlockData(List<byte> rawbytes, CommandInfo commandInfo, int page)
        {
            // Without a chip XML definition, packing falls back to the flags on CommandInfo in the
            // else branch below; with one, only registers named in the XML are packed.
            if(this._chipXmlDef != null)
            {
                // The match is by exact, case-sensitive name; when several entries share a name,
                // the first one wins.
                RegEntry regEntry
                    = this._chipXmlDef.RegEntries
                        .FirstOrDefault(s => s.Name.Equals(commandInfo.Name));

                // An unlisted register, one with no EEPROM space, or a non-OBDEREN register whose
                // protocol is not a NoReadWrite variant is skipped without writing anything.
                if (regEntry != null)
                {
                    if (regEntry.Eeprom != RegEntry.eEepromSpace.None)
                    {
                        if (regEntry.Eeprom != RegEntry.eEepromSpace.OBDEREN)
                        {
                            switch (regEntry.Protocol)
                            {
                                case RegEntry.eProtocol.NoReadWriteByte:
                                case RegEntry.eProtocol.NoReadWriteBlock:
                                case RegEntry.eProtocol.NoReadWriteWord:
                                    break;
                                default:
                                    return;
                            }
                        }
                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    return;
                }

                byte[] data = new byte[0];
                switch (regEntry.Protocol)
                {
                    case RegEntry.eProtocol.NoReadWriteByte:
                    case RegEntry.eProtocol.ReadWriteByte:
                        // The start marker and the command code are written only when the stream
                        // is still empty, so a byte register that is not first adds just its data
                        // bytes.
                        if (rawbytes.Count == 0)
                        {
                            rawbytes.Add((byte)StartingFrom(0));
                            rawbytes.Add(regEntry.Cmd); // always include the CMD even when empty data
                        }

                        data = commandInfo.GetBytes(CommandInfo.eDataRep.Raw);
                        break;

                    case RegEntry.eProtocol.NoReadWriteBlock:
                    case RegEntry.eProtocol.ReadWriteBlock:
                        data = commandInfo.GetBytes(CommandInfo.eDataRep.Raw);
                        // Block registers write the command code and then a length byte taken from
                        // the raw data, e.g. a 4-byte block adds cmd, 0x04 and then four data
                        // bytes.
                        rawbytes.Add(regEntry.Cmd);
                        rawbytes.Add((byte)data.Length);
                        break;

                    case RegEntry.eProtocol.NoReadWriteWord:
                    case RegEntry.eProtocol.ReadWriteWord:
                        data = commandInfo.GetBytes(CommandInfo.eDataRep.Raw);
                        rawbytes.Add(regEntry.Cmd);
                        break;
                }

                // Each byte goes through addByte so that overrides (such as the Unused_8f padding)
                // and the byte-count logic can run.
                foreach (byte b in data)
                {
                    this.addByte(rawbytes, b, commandInfo, page);
                }
            }
            else
            {
                // Direct, reserved, write-only and virtual commands and the checksum never reach
                // the stream in this path.
                if (commandInfo.IsDirect || commandInfo.IsReserved || commandInfo.IsWrOnly
                    || commandInfo.IsVirtual || commandInfo.Name.Equals("Cksum"))
                {
                    return;
                }

                if (rawbytes.Count == 0)
                {
                    rawbytes.Add((byte)this.StartingFrom(0));
                    // When the stream is empty, a non-MFR command writes the start marker and its
                    // code before its data bytes, as a byte register does in the XML path above.
                    if (!commandInfo.IsMfrBlock)
                    {
                        rawbytes.Add(commandInfo.Code); // always include the CMD even when empty data
                    }
                }

                foreach (byte b in commandInfo.GetBytes(CommandInfo.eDataRep.Raw))
                {
                    this.addByte(rawbytes, b, commandInfo, page);
                }
            }
        }

        /// <summary>
        /// Adds the byte.
        /// </summary>
        /// <param name="rawbytes">The rawbytes.</param>
        /// <param name="byteVal">The byte val.</param>
        /// <param name="commandInfo">The command info.</param>
        /// <param name="page">The page.</param>
        public override void addByte(List<byte> rawbytes, byte byteVal, CommandInfo commandInfo, int page)
        {
            // _byteNum is reset to 0 by packCommandData, so "== 1" is true only for the first data
            // byte of each command.
            if (commandInfo.IsVariableLength)
            {
                // 0x15 and 0x16 don't list this in assuming 0x17
                if (++this._byteNum == 1 && commandInfo.FullCommandImpliesByteCountByte)
                {
                    rawbytes.Add(byteVal);
                }
            }
            else if (commandInfo.FullCommandImpliesByteCountByte)
            {
                // A fixed-size command that implies a byte-count byte gets DataSize inserted
                // before its first byte, e.g. a 2-byte command adds 0x02, b0, b1.
                if (++this._byteNum == 1)
                {
                    rawbytes.Add((byte)commandInfo.DataSize);
                }
            }

            rawbytes.Add(byteVal);
        }

        /// <summary>
        /// Adds chip-specific additional bytes
        /// </summary>
        /// <param name="rawbytes">List containing bytes to be written to chip</param>
        /// <param name="commandInfo">CommandInfo class containing command information</param>
        /// <param name="page">Integer page value</param>
        public override void packCommandData(List<byte> rawbytes, CommandInfo commandInfo, int page)
        {
            // The byte counter must be reset before packing, because addByte and the endCommand
            // check below both read it per command.
            this._lastCommandInfo = commandInfo;
            this._byteNum = 0;

            this.packBlockData(rawbytes, commandInfo, page);

            if (this._traceMap)
            {
                string vname = commandInfo.Name;
                if (commandInfo is VariableSizeCommand)
                {
                    vname = "/" + vname;
                }

                // Some (hack!) patches
                if (this._codeToXmlName == null)
                {
                    this._codeToXmlName = new Dictionary<int, string>();
                    this._codeToXmlName[0xd3] = "NVM_UNLOCK";
                    this._codeToXmlName[0xfe] = "NVM_UNLOCK";
                }

                string xmlName = null;
                this._codeToXmlName.TryGetValue((int)commandInfo.Code, out xmlName);
                if (xmlName == null)
                {
                    xmlName = vname; // xml names have a / prepended.
                }

                vname += $" /{xmlName}";

                // The offset is logged in bytes: WordData holds words, so 10 words are logged as
                // 0x0014.
                this._myLogger.trace($"Pack.offset {vname}", $"0x{this.WordData.Count() * 2:X4}");
            }

            // byte num is only valid for the 0x05 command or a command stream like pmbus revion 0x98
            bool endCommand = false;
            if (commandInfo.IsVariableLength)
            {
                // For a variable-length command, endCommand becomes true once the number of bytes
                // added reaches its DataSize.
                endCommand = this._byteNum >= (byte)commandInfo.DataSize;
            }

            // The slice starts at this command's address in the active hash table and runs to the
            // end of the stream, and it is stored once for each key.
            if ((((0x77 == commandInfo.Code) || endCommand) && this.WordData.Length > 0)
                && this._activeHashTable != null && this._activeHashTable.Count > 0)
            {
                // this is an NVM block of multiple 1, 2, 4, or 5 byte commands 
                // command 0x15 will call this routine as well
                if (!this._commandBlocks.ContainsKey(this._byteNumOfCommand))
                {
                    // we've found and new command to add to the block
                    var thebytes = new byte[rawbytes.Count - this._activeHashTable[commandInfo].Address];

                    // now look through the stream to see where we pick it up
                    Array.Copy(rawbytes.ToArray(), this._activeHashTable[commandInfo].Address, thebytes, 0, rawbytes.Count - this._activeHashTable[commandInfo].Address);

                    this._commandBlocks[this._byteNumOfCommand] = thebytes;
                }
            }

            // Command 0x39 chooses which block key (0x1F or 0x3F) later slices go into, so it has
            // to be packed before the commands whose bytes belong to that block.
            if (commandInfo.Code == 0x39)
            {
                var firstByte = rawbytes[this._activeHashTable[commandInfo].Address];
                switch (firstByte)
                {
                    case 0x3F:
                    case 0x1F:
                        this._byteNumOfCommand = firstByte;
                        break;
                }
            }
        }

        /// <summary>
        /// OBDEREN2977
        /// Adds the command block.
        /// </summary>
        /// <param name="commandLocation">The command location.</param>
        /// <param name="data">The data.</param>
        public override void SetCommandBlock(int commandLocation, byte[] data)
        {
            // Only the 0x1F and 0x3F locations are accepted; other locations are ignored without
            // any error.
            if (commandLocation == 0x1f || commandLocation == 0x3f)
            {
                this._commandBlocks[commandLocation] = data;
            }
        }

        /// <summary>
        /// OBDEREN2977
        /// Traces the generated map.
        /// </summary>
        public void TraceGeneratedMap(string xmlFile)
        {
            // The XML is loaded first because packBlockData filters and orders registers through
            // _chipXmlDef.
            using (Stream stream = new StreamReader(xmlFile).BaseStream)
            {
                this._chipXmlDef = this.deserializeChipXmlDef(stream);
            }

            // Tracing stays on only for the duration of this call and is turned off again at the
            // end.
            this._traceMap = true;
            this._myLogger.traceReset();
            // The order of these calls sets the packed layout that is traced, so reordering them
            // shifts every traced offset.
            var rawbytes = new List<byte>();
            this.packCommandData(rawbytes, this["Mfr_Special_ID"], 0);
            this.packCommandData(rawbytes, this["Mfr_Power_Good_assert_limit_pos"], 0);
            this.packCommandData(rawbytes, this["Mfr_Power_Good_assert_limit_neg"], 0);
            this.packCommandData(rawbytes, this["Mfr_Power_Good_negate_limit_pos"], 0);
            this.packCommandData(rawbytes, this["Mfr_Power_Good_negate_limit_neg"], 0);
            this.packCommandData(rawbytes, this["GPIO_Min_Low_Deglitch_Period"], 0);
            this.packCommandData(rawbytes, this["GPIO_Supply_Fault_Propagation"], 0);
            this.packCommandData(rawbytes, this["Switch_Threshold"], 0);
            this.packCommandData(rawbytes, this["Validation_Min_Low_Deglitch_Period_1"], 0);
            this.packCommandData(rawbytes, this["Validation_Min_Low_Deglitch_Period_2"], 0);
            this.packCommandData(rawbytes, this["Manual_OPERATION"], 0);
            this.packCommandData(rawbytes, this["Status"], 0);
            this.packCommandData(rawbytes, this["VIN_ON"], 0);
            this.packCommandData(rawbytes, this["VIN_OFF"], 0);
            this.packCommandData(rawbytes, this["IOUT_CAL_GAIN_1"], 0);
            this.packCommandData(rawbytes, this["IOUT_CAL_GAIN_2"], 0);
            this.packCommandData(rawbytes, this["Unused_2c"], 0);
            this.packCommandData(rawbytes, this["Unused_2d"], 0);
            this.packCommandData(rawbytes, this["Unused_2e"], 0);
            this.packCommandData(rawbytes, this["Mfr__Specific_5"], 0);
            this.packCommandData(rawbytes, this["Mfr_eedblo"], 0);
            this.packCommandData(rawbytes, this["Mfr_eedbhi"], 0);
            this.packCommandData(rawbytes, this["Unused_33"], 0);
            this.packCommandData(rawbytes, this["SMBALERT_MASK_10"], 0);
            this.packCommandData(rawbytes, this["SMBALERT_MASK_1A"], 0);
            this.packCommandData(rawbytes, this["SMBALERT_MASK_20"], 0);
            this.packCommandData(rawbytes, this["SMBALERT_MASK_22"], 0);
            this.packCommandData(rawbytes, this["SMBALERT_MASK_24"], 0);
            this.packCommandData(rawbytes, this["Mfr_PADS"], 0);
            this.packCommandData(rawbytes, this["Max_Temp_1"], 0);
            this.packCommandData(rawbytes, this["Min_Temp_1"], 0);
            this.packCommandData(rawbytes, this["Min_VOUT"], 0);
            this.packCommandData(rawbytes, this["Max_VOUT"], 0);
            this.packCommandData(rawbytes, this["Min_VIN"], 0);
            this.packCommandData(rawbytes, this["Max_VIN"], 0);
            this.packCommandData(rawbytes, this["Max_IOUT"], 0);
            this.packCommandData(rawbytes, this["Min_IOUT"], 0);
            this.packCommandData(rawbytes, this["Max_IIN"], 0);
            this.packCommandData(rawbytes, this["Min_IIN"], 0);
            this.packCommandData(rawbytes, this["Ttrim"], 0);
            this.packCommandData(rawbytes, this["VIN_CAL_GAIN"], 0);
            this.packCommandData(rawbytes, this["IOUT_CAL_GAIN_TAU_INV"], 0);
            this.packCommandData(rawbytes, this["Mfr_configALL"], 0);
            this.packCommandData(rawbytes, this["User_Data_00"], 0);
            this.packCommandData(rawbytes, this["User_Data_01"], 0);
            this.packCommandData(rawbytes, this["User_Data_02"], 0);
            this.packCommandData(rawbytes, this["User_Data_03"], 0);
            this.packCommandData(rawbytes, this["User_Data_04"], 0);
            this.packCommandData(rawbytes, this["User_Data_05"], 0);
            this.packCommandData(rawbytes, this["User_Data_06"], 0);
            this.packCommandData(rawbytes, this["User_Data_07"], 0);
            this.packCommandData(rawbytes, this["User_Data_08"], 0);
            this.packCommandData(rawbytes, this["User_Data_09"], 0);
            this.packCommandData(rawbytes, this["User_Data_0A"], 0);
            this.packCommandData(rawbytes, this["User_Data_0B"], 0);
            this.packCommandData(rawbytes, this["User_Data_0C"], 0);
            this.packCommandData(rawbytes, this["User_Data_0D"], 0);
            this.packCommandData(rawbytes, this["User_Data_0E"], 0);
            this.packCommandData(rawbytes, this["User_Data_0F"], 0);
            this.packCommandData(rawbytes, this["OPERATION"], 0);
            this.packCommandData(rawbytes, this["ON_OFF_CONFIG"], 0);
            this.packCommandData(rawbytes, this["Unused_03"], 0);
            this.packCommandData(rawbytes, this["Unused_06"], 0);
            this.packCommandData(rawbytes, this["CLEAR_FAULTS"], 0);
            this.packCommandData(rawbytes, this["Unused_0A"], 0);
            this.packCommandData(rawbytes, this["PAGE_PLUS_WRITE"], 0);
            this.packCommandData(rawbytes, this["Unused_11"], 0);
            this.packCommandData(rawbytes, this["STORE_USER_ALL"], 0);
            this.packCommandData(rawbytes, this["RESTORE_USER_ALL"], 0);
            this.packCommandData(rawbytes, this["Unused_43"], 0);
            this.packCommandData(rawbytes, this["Unused_7f"], 0);
            this.packCommandData(rawbytes, this["Unused_8d"], 0);
            this.packCommandData(rawbytes, this["Unused_8f"], 0);
            this.packCommandData(rawbytes, this["Cksum"], 0);

            // The commit entries come last so they follow all of the data they close.
            this.packCommandData(rawbytes, this["commit0x1f"], 0);
            this.packCommandData(rawbytes, this["commit0x3f"], 0);

            var traceMap = new TraceLog(this._myLogger);

            var kk = this.range;
            // The dictionary is keyed by byte value, so entries with the same value overwrite each
            // other and only the last one is traced.
            var sortedDict = new Dictionary<int, string>();
            foreach (var kv in kk)
            {
                if (kv.Value.Key is NumCommand)
                {
                    sortedDict[kv.Value.Value] = $"add byte value 0x{kv.Value.Value:X2} for command {kv.Value.Key.ToString()}";
                }
                else
                {
                    var nc = new NumCommand(kv.Value.Key.getIntCode(0), true, this.FamilyName);
                    sortedDict[kv.Value.Value] = $"add byte value 0x{kv.Value.Value:X2} for command {nc.ToString()}";
                }
            }

            foreach (var kv in sortedDict)
            {
                traceMap.trace("", kv.Value);
            }

            this._traceMap = false;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Reads the chip definition from an XML stream.
        /// </summary>
        /// <param name="stream">The XML stream.</param>
        /// <returns>The chip definition.</returns>
        private ChipXmlDef deserializeChipXmlDef(Stream stream)
        {
            var xmlSerializer = new XmlSerializer(typeof(ChipXmlDef));
            // DTDs are prohibited and no resolver is used, so the XML cannot pull in external
            // entities.
            var settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
            using (XmlReader reader = XmlReader.Create(stream, settings))
            {
                return (ChipXmlDef)xmlSerializer.Deserialize(reader);
            }
        }

        #endregion
    }


    [Serializable]
    [XmlRoot("Chip")]
    public class ChipXmlDef
    {
        #region Constants and Fields
        [XmlElement("Reg")]
        public RegEntry[] RegEntries;
        #endregion
    }

    #region Xml Serializing data

    [Serializable]
    public struct HexXmlByte : IXmlSerializable
    {
        #region Constants and Fields
        private byte _value;
        #endregion

        #region Constructors and Destructors
        public HexXmlByte(byte v)
        {
            this._value = v;
        }
        #endregion

        #region Explicit Interface Methods
        System.Xml.Schema.XmlSchema IXmlSerializable.GetSchema()
        {
            return (null);
        }

        void IXmlSerializable.ReadXml(System.Xml.XmlReader reader)
        {
            string hex = reader.ReadElementContentAsString();
            // The value is parsed as a 16-bit hex number and cast down to a byte, so higher bits
            // are lost, e.g. "1FF" becomes 0xFF.
            ushort intn = Convert.ToUInt16(hex, 16);
            this._value = (byte)intn;
        }

        void IXmlSerializable.WriteXml(System.Xml.XmlWriter writer)
        {
            // Writes out a Hex string formatted for an Xml stream.
            writer.WriteString(this._value.ToString("X2"));
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Convert the custom HexPropertyValue type to its underlying type when being assigned
        /// to a variable of a non-custom type (e.g. byte b = myHexProp;)
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static implicit operator byte(HexXmlByte v)
        {
            return v._value;
        }

        /// <summary>
        /// Convert the base property value type to the custom HexPropertyValue type when being assigned
        /// to a variable of a custom type (e.g. HexPropertyValue p = myBytePropInstance)
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static implicit operator HexXmlByte(byte v)
        {
            var hv = new HexXmlByte(v);
            return hv;
        }
        #endregion
    }

    /// <summary>
    /// Register entry of the chip XML definition.
    /// </summary>
    [Serializable]
    public class RegEntry : IXmlSerializable
    {
        public class Tags
        {
            public const string Cmd = "cmd";

            public const string Name = "name";

            public const string Eeprom = "eeprom";

            public const string Type = "type";

            public const string Paged = "paged";

            public const string Protocol = "protocol";
        }

        public enum eProtocol
        {
            ReadWriteByte = 0,

            SendCommand,

            ReadByte,

            ReadWord,

            ReadWriteWord,

            ReadBlock,

            ReadWriteBlock,

            ReadWriteCommand,
            NoReadWriteBlock,
            NoReadWriteWord,
            NoReadWriteByte
        }

        public enum eEepromSpace
        {
            None = 0,
            User = 1,
            Factory = 2,
            OBDEREN = 3,
        }

        #region Constants and Fields
        private byte _cmd;
        private string _name;
        private eEepromSpace _eeprom;
        private eProtocol _protocol;
        private bool _paged;
        #endregion

        #region Properties
        public byte Cmd
        {
            get
            {
                return this._cmd;
            }
            set
            {
                this._cmd = value;
            }
        }

        public string Name
        {
            get
            {
                return this._name;
            }
            set
            {
                this._name = value;
            }
        }

        public eEepromSpace Eeprom
        {
            get
            {
                return this._eeprom;
            }
            set
            {
                this._eeprom = value;
            }
        }

        public eProtocol Protocol
        {
            get
            {
                return this._protocol;
            }
            set
            {
                this._protocol = value;
            }
        }

        public bool Paged
        {
            get
            {
                return this._paged;
            }
            set
            {
                this._paged = value;
            }
        }
        #endregion

        #region Public Methods
        public System.Xml.Schema.XmlSchema GetSchema()
        {
            return null;
        }

        private void parseXmlAttribute(string attr, ref string val)
        {
        }

        public void ReadXml(System.Xml.XmlReader reader)
        {
            // Attributes that are missing stay empty strings, and the parse calls below then throw
            // on them.
            string cmd = "", type = "", name = "", paged = "", protocl = "", eep = "";
            if (reader.HasAttributes)
            {
                while (reader.MoveToNextAttribute())
                {
                    switch (reader.Name)
                    {
                        case Tags.Cmd:
                            cmd = reader.ReadContentAsString();
                            break;

                        case Tags.Type:
                            type = reader.ReadContentAsString();
                            break;

                        case Tags.Name:
                            name = reader.ReadContentAsString();
                            break;

                        case Tags.Paged:
                            paged = reader.ReadContentAsString();
                            break;

                        case Tags.Protocol:
                            protocl = reader.ReadContentAsString();
                            break;

                        case Tags.Eeprom:
                            eep = reader.ReadContentAsString();
                            break;
                    }
                }
            }

            // This returns to the element and skips it, so the reader moves past the whole Reg
            // element, including any child content.
            reader.MoveToElement();
            reader.Skip();

            this.parseXmlAttribute("name", ref name);
            this.parseXmlAttribute("cmd", ref cmd);
            this.parseXmlAttribute("eeprom", ref eep);
            this.parseXmlAttribute("type", ref type);
            this.parseXmlAttribute("paged", ref paged);
            this.parseXmlAttribute("protocol", ref protocl);

            // cmd is read as hex without a prefix, e.g. "D3" gives 0xD3.
            this._cmd = Convert.ToByte(cmd, 16);
            this._eeprom = (eEepromSpace)Enum.Parse(typeof(eEepromSpace), eep);
            this._name = name;
            // bool.Parse accepts true and false in any letter case, which matches the lower-case
            // value written by WriteXml.
            this._paged = bool.Parse(paged);
            this._protocol = (eProtocol)Enum.Parse(typeof(eProtocol), protocl);
        }

        public void WriteXml(System.Xml.XmlWriter writer)
        {
            writer.WriteAttributeString(Tags.Name, this._name);
            writer.WriteAttributeString(Tags.Cmd, this._cmd.ToString("X2"));
            writer.WriteAttributeString(Tags.Eeprom, this._eeprom.ToString());
            writer.WriteAttributeString(Tags.Paged, this._paged.ToString().ToLower());
            writer.WriteAttributeString(Tags.Protocol, this._protocol.ToString());
        }
        #endregion
    }
    #endregion
}
