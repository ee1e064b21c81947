using System.Runtime.CompilerServices;
using OBDEREN.PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.Domain.Family.Pmbus;
using OBDEREN.PRINOMEX.Domain.Family.PowerManager;
using OBDEREN.PRINOMEX.Workspace.Families;

namespace PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Has no state or members yet, and only a parameterless constructor.
    /// </summary>
    public class DefaultValueMap
    {
        [MethodImpl(MethodImplOptions.NoInlining)] public DefaultValueMap()
        {
        }
    }
}
