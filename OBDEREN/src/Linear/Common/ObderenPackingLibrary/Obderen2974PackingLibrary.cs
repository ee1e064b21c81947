/*
 * Sets up ElveFenBase for four pages with packing code 0x7403 and keeps the base's 512-byte
 * padding. It adds two private commands: 0xB5 as a word and 0xE8 as a byte.
 */
using System;
using System.Collections.Generic;
using Linear.common.mh.LabInterfaces;

namespace Linear.Common.ObderenPackingLibrary
{
    public class Obderen2974PackingLibrary : ElveFenBase
    {
        public Obderen2974PackingLibrary(SortedDictionary<int, CommandInfo> commandInfos, bool justInit, byte privateInit) : base(commandInfos, 4, 0x7403, justInit, privateInit) { }

        private List<CommandInfo> _myPrivateCommands = new List<CommandInfo>();

        protected override IEnumerable<CommandInfo> privateCommands
        {
            get
            {
                // The list is rebuilt on every enumeration and yields in the order added, 0xB5
                // before 0xE8.
                _myPrivateCommands = new List<CommandInfo>();
                _myPrivateCommands.Add(new CommandInfo(0xB5, PMBusDataType.Word, true));
                _myPrivateCommands.Add(new CommandInfo(0xE8, PMBusDataType.Byte, true));
                foreach (var cmd in _myPrivateCommands) { yield return cmd; }
            }
        }

    }
}
