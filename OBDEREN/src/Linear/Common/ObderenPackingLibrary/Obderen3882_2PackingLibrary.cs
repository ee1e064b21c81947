/*
 * Specializes GxEccCrc16PackingLibraryBase by overriding privateCommands, and that override yields
 * no commands.
 */
using System.Collections.Generic;

namespace Linear.Common.ObderenPackingLibrary
{
    public class Obderen3882_2PackingLibrary : GxEccCrc16PackingLibraryBase
{
    /// <summary>
    /// Passes every argument unchanged to the base constructor, then sets the field to an empty
    /// list.
    /// </summary>
    public Obderen3882_2PackingLibrary(SortedDictionary<int, CommandInfo> commandInfos,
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
            // The getter is an iterator, so this reset runs when enumeration starts rather than
            // when the property is read, and the loop always walks an empty list.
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
