/*
 * Gives access to every Nvm block command as an enumerable of CommandInfo.
 */
using System.Collections.Generic;

namespace Linear.Common.ObderenPackingLibrary
{
    public interface IProvideNvmBlockCommandInfo
    {
        IEnumerable<CommandInfo> AllNvmBlockCommands { get; }
    }
}
