/*
 * Sets up an ElveFenBase packing library. It forwards the caller's command table and init flags
 * with the fixed base arguments 4 and 0x7501, and adds two private commands: 0xc2 as a byte and
 * 0x38 as a word, each flagged true.
 */
using Linear.common.mh.LabInterfaces;
using System;
using System.Collections.Generic;

namespace Linear.Common.ObderenPackingLibrary
{
    public class Ltm4673PackingLibrary : ElveFenBase
    {
        public Ltm4673PackingLibrary(SortedDictionary<int, CommandInfo> commandInfos, bool justInit, byte privateInit) : base(commandInfos, 4, 0x7501, justInit, privateInit)
        {
        }

        protected override IEnumerable<CommandInfo> privateCommands
        {
            get
            {
                // The list is recreated on every enumeration, so repeated reads yield the same two
                // entries instead of growing.
                _myPrivateCommands = new List<CommandInfo>();
                _myPrivateCommands.Add(new CommandInfo(0xc2, PMBusDataType.Byte, true));
                _myPrivateCommands.Add(new CommandInfo(0x38, PMBusDataType.Word, true));
                foreach (CommandInfo ci in _myPrivateCommands)
                {
                    yield return ci;
                }
            }
        }
        List<CommandInfo> _myPrivateCommands = new List<CommandInfo>();
    }
}
