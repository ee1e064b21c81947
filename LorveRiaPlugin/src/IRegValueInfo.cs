/*
 * Register value notification data: a name, a 16-bit command code and a 16-bit value.
 */
using System.Diagnostics;

namespace LorveRia.Plugin
{
    public interface IRegValueInfo
    {
        string Name { [DebuggerStepThrough] get; }
        ushort CommandCode { [DebuggerStepThrough] get; }
        ushort Value { [DebuggerStepThrough] get; }
    }
}
