/*
 * Tree node contract exposing its IChip and its IHierarchyNode. Both are read-only here, whereas
 * IPmbusChipNode lets the chip be set.
 */
using OBDEREN.PRINOMEX.UserInterface.TreeNodes;
using OBDEREN.PRINOMEX.UserInterface.ScreenWorkflow;

using OBDEREN.PRINOMEX.UserInterface.Commands;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.UserInterface.Commands.TreeNodes
{
    public interface IDevicePageNode
    {
        IChip Chip { get; }
        IHierarchyNode HierarchyNode { get; }
    }
}
