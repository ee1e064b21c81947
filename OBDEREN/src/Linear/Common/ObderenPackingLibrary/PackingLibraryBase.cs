using System;
using System.Collections.Generic;
using Linear.common.mh.LabInterfaces;
using Linear.Common.Interfaces;
using System.Runtime.CompilerServices;

namespace Linear.Common.ObderenPackingLibrary
{
  public abstract partial class PackingLibraryBase: PackingLibraryCommonBase, INVMData, IPMBusDeviceCommandInformation
  {
        private SortedDictionary<int, CommandInfo> _commandList;

        /// <summary>
        /// Used to compute PEC Bytes when a command's data length (1 or 2) is not an integer
        /// multiple of 32 bytes, and also overall nvm length, will match real part to keep PEC
        /// same on NVM dump.
        /// </summary>
        protected PECCalc _peccalc;

        protected CommandInfo ciFill; // FILL_DATA_BYTE

        /// <summary>
        /// Abstract method to be implemented by derived classes to pack a 1 or 2 byte command
        /// </summary>
        /// <param name="rawBytes">Byte list to receive command data.  Don't forget PEC bytes if
        /// length of command is not a multiple of 32 bytes</param>
        /// <param name="commandInfo">Command Info struct for called command</param>
        /// <param name="page">Page to be packed if the command is paged</param>
        protected abstract void packCommandData(List<byte> rawbytes, CommandInfo commandInfo, int page);

        /// <summary>
        /// Constructor, builds data structure tied to the device.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected PackingLibraryBase(SortedDictionary<int, CommandInfo> commandList, int nPages, ushort packingCode, bool justInit, byte privateInit)
            : base(nPages, packingCode, justInit, privateInit)
        {
            // One calculator is shared by every addByte call, so the checksum state carries across
            // commands until a check byte is emitted.
            _peccalc = new PECCalc();
            // Fill entry with code 0xFF, one byte wide and not paged; derived packers can use it
            // to pad the image.
            ciFill = new CommandInfo(0xFF, PMBusDataType.Byte, false);

            // The setter runs during base construction, so a privateCommands override runs before
            // any derived constructor body.
            CommandList = commandList;
        }
        /// <summary>
        /// The command table and the per-command, per-page value store are always rebuilt together,
        /// with every page starting at 0.
        /// </summary>
        protected SortedDictionary<int, CommandInfo> CommandList
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // When no table is set, it is taken from getCommandInfo; this path does not merge
                // privateCommands.
                if (_commandList == null)
                {
                    _commandList = getCommandInfo();

                    _commandData = new SortedDictionary<int, SortedDictionary<int,ushort>>();
                    foreach (KeyValuePair<int, CommandInfo> kvp in _commandList)
                    {
                        _commandData.Add(kvp.Key, new SortedDictionary<int, ushort>());
                        for (int i = 0; i < _numPages; i++)
                            _commandData[kvp.Key].Add(i, 0);
                    }
                }
                return _commandList;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _commandList = value;
                _commandData = new SortedDictionary<int, SortedDictionary<int, ushort>>();
                if (_commandList != null)
                {
                    foreach (KeyValuePair<int, CommandInfo> kvp in _commandList)
                    {
                        _commandData.Add(kvp.Key, new SortedDictionary<int, ushort>());
                        for (int i = 0; i < _numPages; i++)
                            _commandData[kvp.Key].Add(i, 0);
                    }

                    // Private commands are added only when their code is not already listed, so a
                    // caller entry with the same code wins. They are added to the dictionary that
                    // was passed in.
                    foreach (CommandInfo ci in privateCommands)
                    {
                        if (!_commandData.ContainsKey(ci.CommandCode))
                        {
                            _commandList.Add(ci.CommandCode, ci);
                            _commandData.Add(ci.CommandCode, new SortedDictionary<int, ushort>());
                            for (int i = 0; i < _numPages; i++)
                                _commandData[ci.CommandCode].Add(i, 0);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Extra commands a derived device merges into the table. Because it is read during
        /// construction, an override must not depend on derived fields set in its constructor.
        /// </summary>
        protected virtual IEnumerable<CommandInfo> privateCommands
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                yield break;
            }
        }


        #region IPMBusDeviceCommandInformation Members
        /// <summary>
        /// Based on command in "command", returns true if command is paged
        /// </summary>
        /// <param name="commandLocation">Location of command</param>
        /// <returns>Paged status</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool CommandPaged(int commandLocation)
        {
            // Throws KeyNotFoundException for a code not in the table.
            return CommandList[commandLocation].Paged;
        }

        /// <summary>
        /// Based on command in "command", returns type of data in command
        /// </summary>
        /// <param name="commandLocation">command of interest</param>
        /// <returns>Type of data associated with command</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PMBusDataType CommandType(int commandLocation)
        {
            return CommandList[commandLocation].DataType;
        }

        #endregion

        /// <summary>
        /// Adds a byte to the list for the NVM image, also builds another list for input to PEC computation.
        /// </summary>
        /// <param name="rawbytes">list for all data to be written to the NVM image file</param>
        /// <param name="byteVal">value of byte to write</param>
        /// <param name="commandInfo">Command Info structure for byte being written (not used in CPackLib)</param>
        /// <param name="page">Page for byte being written (not used in CPackLib)</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void addByte(List<byte> rawbytes, byte byteVal, CommandInfo commandInfo, int page)
        {
            rawbytes.Add(byteVal);
            _peccalc.AddByte(byteVal);
            // Add PEC byte after 32 bytes
            if ((rawbytes.Count %32) == 31)
            {
                rawbytes.Add(_peccalc.GetTxPEC());
                _peccalc.Clear();
            }
        }


        /// <summary>
        /// Default returns the current table; derived classes override it to supply the device's
        /// table when none was set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual SortedDictionary<int, CommandInfo> getCommandInfo()
        {
            return _commandList;
        }
    }
}
