/*
 * Sets up ElveFenBase for eight pages with packing code 0x7701 and keeps the base's 512-byte
 * padding. It adds two private commands: 0xB5 as a word and 0xE8 as a byte.
 */
using System;
using System.Collections.Generic;
using Linear.common.mh.LabInterfaces;

namespace Linear.Common.ObderenPackingLibrary
{
    public class Obderen2977PackingLibrary :  ElveFenBase
    {
        public Obderen2977PackingLibrary(SortedDictionary<int, CommandInfo> commandInfos, bool justInit, byte privateInit) : base(commandInfos, 8, 0x7701, justInit, privateInit) { }

        private List<CommandInfo> _myPrivateCommands = new List<CommandInfo>();

        protected override IEnumerable<CommandInfo> privateCommands
        {
            get
            {
                // The list is rebuilt on every enumeration rather than at construction, and it
                // yields 0xB5 before 0xE8.
                _myPrivateCommands = new List<CommandInfo>();
                _myPrivateCommands.Add(new CommandInfo(0xB5, PMBusDataType.Word, true));
                _myPrivateCommands.Add(new CommandInfo(0xE8, PMBusDataType.Byte, true));
                foreach (var cmd in _myPrivateCommands) { yield return cmd; }
            }
        }

    }
}
