/*
 * Derives from GxEccCrc16PackingLibraryBase and contributes an empty private command sequence to
 * it.
 */
using System.Collections.Generic;

namespace Linear.Common.ObderenPackingLibrary
{
    public class Obderen3886_1PackingLibrary : GxEccCrc16PackingLibraryBase
{
    /// <summary>
    /// All five arguments are forwarded as given to the base, and the field starts as an empty
    /// list.
    /// </summary>
    public Obderen3886_1PackingLibrary(SortedDictionary<int, CommandInfo> commandInfos,
                                     int nPages, ushort packingCode,
                                     bool justInit,
                                     byte privateInit)
        : base(commandInfos, nPages, packingCode, justInit, privateInit)
{
    _myPrivateCommands = new List<CommandInfo>();
}

        protected override IEnumerable<CommandInfo> privateCommands
    {
        get
        {
            // The yield makes this body run lazily, so the field is replaced by a fresh empty list
            // each time enumeration begins, and no command is ever yielded.
            _myPrivateCommands = new List<CommandInfo>();
            foreach (var commandInfo in _myPrivateCommands)
            {
                yield return commandInfo;
            }
        }
    }
    
    private List<CommandInfo> _myPrivateCommands;
}
}
