/*
 * Exposes a read-only sequence of CommandInfo entries covering every NVM block command.
 */
using System.Collections.Generic;

namespace Linear.Common.ms.obderen2974.ElveFen
{
    public interface IProvideNvmBlockCommandInfo
    {
        IEnumerable<CommandInfo> AllNvmBlockCommands { get; }
    }
}
