/*
 * Sets up ElveFenBase for four pages with packing code 0x7501 and keeps the base's 512-byte
 * padding. It adds command 0xC2 as a byte-wide private command.
 */
using System;
using System.Collections.Generic;
using Linear.common.mh.LabInterfaces;

namespace Linear.Common.ObderenPackingLibrary
{
    public class Obderen2975PackingLibrary : ElveFenBase
    {

        public Obderen2975PackingLibrary(SortedDictionary<int, CommandInfo> commandInfos, bool justInit, byte privateInit) : base(commandInfos, 4, 0x7501, justInit, privateInit) { }

        private List<CommandInfo> _myPrivateCommands = new List<CommandInfo>();

        protected override IEnumerable<CommandInfo> privateCommands
        {
            get
            {
                // This iterator body runs again on each enumeration, so every pass over
                // privateCommands gets a new list.
                _myPrivateCommands = new List<CommandInfo>();
                _myPrivateCommands.Add(new CommandInfo(0xC2, PMBusDataType.Byte, true));
                foreach (var cmd in _myPrivateCommands) { yield return cmd; }
            }
        }


    }
}
