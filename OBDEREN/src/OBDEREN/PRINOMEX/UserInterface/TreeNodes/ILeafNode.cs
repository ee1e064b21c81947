/*
 * A tree node wrapping an ILeaf. It refreshes its children synchronously or asynchronously and
 * updates images. FindNodes returns matches, while GatherNodes appends them to a list the caller
 * supplies.
 */
using System.Collections.Generic;
using OBDEREN.PRINOMEX.Domain;

namespace OBDEREN.PRINOMEX.UserInterface.TreeNodes
{
    public interface ILeafNode : ITreeNode
    {
        ILeaf Leaf { get; }
        string Text { get; }
        void RefreshNodesAsynch();
        void RefreshNodes();
        void RefreshImages();
        void RefreshJustNodeImage();
        void EnsureVisible();
        void Expand();
        IList<ILeafNode> FindNodes(System.Predicate<ILeafNode> predicate);
        void GatherNodes(System.Predicate<ILeafNode> predicate, List<ILeafNode> list);
        void Unregister();
    }
}
