/*
 * Declares an empty class whose only constructor does nothing and is never inlined.
 */
using System.Runtime.CompilerServices;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace PRINOMEX.Domain.Protocols.PmBus
{
    public class DefaultValueMap
    {
        [MethodImpl(MethodImplOptions.NoInlining)] public DefaultValueMap()
        {
        }
    }
}
