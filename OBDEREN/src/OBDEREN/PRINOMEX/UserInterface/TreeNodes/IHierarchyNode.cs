/*
 * The tree's root. It adds chips and groups, removes chip nodes, searches leaves by predicate,
 * saves, refreshes, and rebuilds from the model grouped by eGroupBy.
 */
using System.Collections.Generic;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using Linear.Common.Interfaces;

namespace OBDEREN.PRINOMEX.UserInterface.TreeNodes
{
    public interface IHierarchyNode
    {
        void AddChip(IChip chip);
        void RemoveNode(ChipNode node);
        IList<ILeafNode> FindNodes(System.Predicate<ILeafNode> predicate);
        void SaveAll();
        void RebuildFromModel(eGroupBy groupBy);
        void RefreshImages();
        void RefreshNodes();
        void Refresh();
        void AddGroup(IGroup group);
    }
}
