/*
 * Sets up ElveFenBase for two pages with packing code 0x7200. It pads the image to 224 bytes
 * instead of the base's 512 and adds command 0xC2 as a byte-wide private command.
 */
using System;
using System.Collections.Generic;
using Linear.common.mh.LabInterfaces;

namespace Linear.Common.ObderenPackingLibrary
{
    public class Obderen2972PackingLibrary : ElveFenBase
    {

        public Obderen2972PackingLibrary(SortedDictionary<int, CommandInfo> commandInfos, bool justInit, byte privateInit) : base(commandInfos, 2, 0x7200, justInit, privateInit) { }

        protected override int NUM_PADDED_BYTES => 224;


        private List<CommandInfo> _myPrivateCommands = new List<CommandInfo>();

        protected override IEnumerable<CommandInfo> privateCommands
        {
            get
            {
                // This iterator body runs each time privateCommands is enumerated, not at
                // construction, so the field is replaced on every enumeration.
                _myPrivateCommands = new List<CommandInfo>();
                _myPrivateCommands.Add(new CommandInfo(0xC2, PMBusDataType.Byte, true));
                foreach (var cmd in _myPrivateCommands) { yield return cmd; }
            }
        }

    }
}
