using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.Domain
{
    public abstract class Visitor : IVisitor
    {
        /// <summary>
        /// Walks depth-first: start hook, optional AcceptVisitor, then all children, then end hook,
        /// in that order for every leaf.
        /// </summary>
        public void VisitLeaf(ILeaf leaf)
        {
            startLeaf(leaf);

            // Children are still visited when a leaf is not of interest; this only skips the
            // leaf's own dispatch.
            if (isInterested(leaf))
                leaf.AcceptVisitor(this);

            foreach (ILeaf childLeaf in leaf.ChildLeaves)
            {
                VisitLeaf(childLeaf);
            }

            endLeaf(leaf);
        }

        /// <summary>
        /// Called for all leaves before leaf.AcceptVisitor is called.
        /// </summary>
        protected virtual void startLeaf(ILeaf leaf)
        {
        }

        /// <summary>
        /// Called for all leaves after leaf.AcceptVisitor is called.
        /// </summary>
        protected virtual void endLeaf(ILeaf leaf)
        {
        }

        /// <summary>
        /// Used to determine when leaf.AcceptVisitor is called
        /// </summary>
        protected virtual bool isInterested(ILeaf leaf)
        {
            return true;
        }

        #region IVisitor Members

        public abstract void ProcessHierarchy(IProjectHierarchy hierarchy);

        public abstract void ProcessRail(MultiphaseRailGroup railGroup);

        public abstract void ProcessChip(IChip chip);

        public abstract void ProcessDevicePage(IDevicePage devicePage);

        public abstract void ProcessGroup(IGroup group);


        #endregion
    }
}
