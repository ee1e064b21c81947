/*
 * Subclasses GxEccCrc16PackingLibraryBase and overrides privateCommands so that it returns an
 * empty command sequence.
 */
using System.Collections.Generic;

namespace Linear.Common.ObderenPackingLibrary
{
    public class Obderen3889PackingLibrary : GxEccCrc16PackingLibraryBase
{
    /// <summary>
    /// Each argument goes to the base constructor unchanged, and afterwards the field holds an
    /// empty list.
    /// </summary>
    public Obderen3889PackingLibrary(SortedDictionary<int, CommandInfo> commandInfos,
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
            // The iterator defers this assignment until enumeration begins, and because the list
            // it assigns is empty, callers always receive an empty sequence.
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
