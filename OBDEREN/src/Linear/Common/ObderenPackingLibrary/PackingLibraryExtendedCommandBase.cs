using System;
using System.Collections.Generic;

using Linear.common.mh.LabInterfaces;
using Linear.Common.Interfaces;
using System.Runtime.CompilerServices;

namespace Linear.Common.ObderenPackingLibrary
{
    /// <summary>
    /// Same behavior as PackingLibraryBase, but the table holds ExtendedCommandInfo entries. It has
    /// no shared check-byte calculator or fill entry of its own.
    /// </summary>
    public abstract class PackingLibraryExtendedCommandBase : PackingLibraryCommonBase, INVMData, IPMBusDeviceCommandInformation
    {
        private SortedDictionary<int, ExtendedCommandInfo> _commandList;

        /// <summary>
        /// *NEW*
        /// Abstract method to be implemented by derived classes to pack a 1 or 2 byte command
        /// </summary>
        /// <param name="rawBytes">Byte list to receive command data.  Don't forget PEC bytes if
        /// length of command is not a multiple of 32 bytes</param>
        /// <param name="commandInfo">Command Info struct for called command</param>
        /// <param name="page">Page to be packed if the command is paged</param>
        protected abstract void packCommandData(List<byte> rawbytes, ExtendedCommandInfo commandInfo, int page);

        /// <summary>
        /// Constructor, builds data structure tied to the device.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected PackingLibraryExtendedCommandBase(SortedDictionary<int, ExtendedCommandInfo> commandList, int nPages, ushort packingCode, bool justInit, byte privateInit)
            : base(nPages, packingCode, justInit, privateInit)
        {
            // The setter runs during base construction, so the virtual privateCommands is read
            // before any derived constructor body.
            CommandList = commandList;
        }

        /// <summary>
        /// The command table and the value store are rebuilt together, with every page of every
        /// command starting at 0.
        /// </summary>
        protected SortedDictionary<int, ExtendedCommandInfo> CommandList
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // A table taken from getCommandInfo here does not get privateCommands merged in.
                if (_commandList == null)
                {
                    _commandList = getCommandInfo();

                    _commandData = new SortedDictionary<int, SortedDictionary<int, ushort>>();
                    foreach (KeyValuePair<int, ExtendedCommandInfo> kvp in _commandList)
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
                    foreach (KeyValuePair<int, ExtendedCommandInfo> kvp in _commandList)
                    {
                        _commandData.Add(kvp.Key, new SortedDictionary<int, ushort>());
                        for (int i = 0; i < _numPages; i++)
                            _commandData[kvp.Key].Add(i, 0);
                    }

                    // Only codes not already present are added, and they go into the caller's
                    // dictionary, so an existing entry for a code is kept.
                    foreach (ExtendedCommandInfo ci in privateCommands)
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
        /// Empty by default. An override is read during base construction and must not rely on
        /// derived fields.
        /// </summary>
        protected virtual IEnumerable<ExtendedCommandInfo> privateCommands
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

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual SortedDictionary<int, ExtendedCommandInfo> getCommandInfo()
        {
            return _commandList;
        }
    }
}
