/*
 * Builds a tree of device pages for power dependencies, where each node keeps its page, its
 * children and a link to its parent. AddChild sets both directions of the link, Find searches
 * downward from a node and DependsOn climbs the parent links.
 */
using System.Collections.Generic;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.Domain
{
    public class DependencyNode
    {
        List<DependencyNode> _children;
        DependencyNode _parent;
        IDevicePage _page;

        public DependencyNode(IDevicePage page)
        {
            _children = new List<DependencyNode>();
            _page = page;
        }

        public IDevicePage DevicePage
        {
            get { return _page; }
        }

        public List<DependencyNode> Children
        {
            get { return _children; }
        }

        public DependencyNode Parent
        {
            get { return _parent; }
            set { _parent = value; }
        }
        /// <summary>
        /// Also sets the child's Parent, which is the link DependsOn climbs.
        /// </summary>
        internal void AddChild(DependencyNode node)
        {
            _children.Add(node);
            node.Parent = this;
        }

        /// <summary>
        /// Depth-first search: checks this node, then each child in list order, and returns the
        /// first match or null; pages are compared by reference.
        /// </summary>
        public DependencyNode Find(IDevicePage pageToFind)
        {
            DependencyNode retValue = null;

            if (DevicePage == pageToFind)
            {
                retValue = this;
            }
            else
            {
                foreach (DependencyNode dn in _children)
                {
                    retValue = dn.Find(pageToFind);
                    if (retValue != null)
                    {
                        break;
                    }
                }
            }
            return retValue;
        }

        /// <summary>
        /// True if any ancestor holds the page, not only the direct parent: for A over B over C,
        /// C.DependsOn(A) sees that B is not A, then asks B, whose parent is A. A root returns
        /// false.
        /// </summary>
        public bool DependsOn(IDevicePage page)
        {
            bool retValue = false;

            if (_parent != null)
            {
                if (_parent._page == page)
                {
                    retValue = true;
                }
                else
                {
                    retValue = _parent.DependsOn(page);
                }
            }

            return retValue;
        }
    }
}
