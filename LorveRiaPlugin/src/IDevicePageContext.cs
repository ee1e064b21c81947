/*
 * Identifies the chip stream and page that a framework notification refers to.
 */
using System.Diagnostics;

namespace LorveRia.Plugin
{
    public interface IDevicePageContext
    {
        int ChipStreamIndex { [DebuggerStepThrough] get; }
        int PageNum { [DebuggerStepThrough] get; }
    }
}
