/*
 * Keeps the root nodes of one or more dependency trees and finds the node holding a given page,
 * remembering each answer by page.
 */
using System.Collections.Generic;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.Domain
{
    public class PowerDependencyGraph
    {
        List<DependencyNode> _rootElements;
        Dictionary<IDevicePage, DependencyNode> _findCache;

        public PowerDependencyGraph()
        {
            _findCache = new Dictionary<IDevicePage, DependencyNode>();
            _rootElements = new List<DependencyNode>();
        }

        public void Add(DependencyNode node)
        {
            _rootElements.Add(node);
        }

        /// <summary>
        /// Searches the roots in the order they were added and keeps the first match. A miss is
        /// cached as null too, so a page asked for before its tree is added keeps returning null.
        /// </summary>
        public DependencyNode GetNode(IDevicePage pageToFind)
        {
            if (!_findCache.ContainsKey(pageToFind))
            {
                DependencyNode retValue = null;

                foreach (DependencyNode rootElement in _rootElements)
                {
                   retValue = rootElement.Find(pageToFind);
                   if (retValue != null)
                   {
                       break;
                   }
                }

                _findCache.Add(pageToFind, retValue);
            }

            return _findCache[pageToFind];

        }
    }
}
