/*
 * Extends GxEccCrc16PackingLibraryBase and overrides privateCommands with a sequence that has no
 * commands.
 */
using System.Collections.Generic;

namespace Linear.Common.ObderenPackingLibrary
{
    public class Obderen3888_1PackingLibrary : GxEccCrc16PackingLibraryBase
{
    /// <summary>
    /// Hands each argument to the base constructor as is, then gives the field an empty list.
    /// </summary>
    public Obderen3888_1PackingLibrary(SortedDictionary<int, CommandInfo> commandInfos,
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
            // Since yield defers this body, the field becomes a new empty list only once a caller
            // starts enumerating, so the loop below yields nothing.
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
