/*
 * Forwards the command table, page count, packing code and init flags unchanged to
 * GxEccCrc16PackingLibraryBase and adds no private commands of its own.
 */
using System.Collections.Generic;
using Linear.common.mh.LabInterfaces;

namespace Linear.Common.ObderenPackingLibrary
{
    public class Obderen7880PackingLibrary : GxEccCrc16PackingLibraryBase
    {
        public Obderen7880PackingLibrary(SortedDictionary<int, CommandInfo> commandInfos, int nPages, ushort packingCode,
            bool justInit, byte privateInit) : base(commandInfos, nPages, packingCode, justInit, privateInit)
        {
        }

        protected override IEnumerable<CommandInfo> privateCommands
        {
            get
            {
                // A fresh empty list is assigned on each read, so the enumeration yields nothing.
                _myPrivateCommands = new List<CommandInfo>();
                foreach (var ci in _myPrivateCommands)
                {
                    yield return ci;
                }
            }
        }

        List<CommandInfo> _myPrivateCommands = new List<CommandInfo>();
    }
}
