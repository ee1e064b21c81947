/*
 * Tree node whose IChip can be replaced through a setter, with Remove and a read-only
 * IHierarchyNode.
 */
using OBDEREN.PRINOMEX.UserInterface.TreeNodes;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.UserInterface.Commands.TreeNodes
{
    public interface IPmbusChipNode
    {
        IChip Chip   { get; set; }

        IHierarchyNode HierarchyNode { get; }

        void Remove();
    }

}
