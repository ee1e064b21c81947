/*
 * Builds on GxEccCrc16PackingLibraryBase, and its one override makes the private command set
 * empty.
 */
using System.Collections.Generic;

namespace Linear.Common.ObderenPackingLibrary
{
    public class Obderen3888PackingLibrary : GxEccCrc16PackingLibraryBase
{
    /// <summary>
    /// Forwards commandInfos, nPages, packingCode, justInit and privateInit untouched to the base,
    /// then sets the field to a new empty list.
    /// </summary>
    public Obderen3888PackingLibrary(SortedDictionary<int, CommandInfo> commandInfos,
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
            // This reset runs at the start of each enumeration because the getter is an iterator,
            // so every foreach over privateCommands finishes without items.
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
