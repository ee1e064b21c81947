/*
 * Represents the root node of the system tree and rebuilds its child nodes from the project model.
 * RebuildFromModel unregisters every existing node, clears the tree, and then adds either one
 * RailNode per multiphase rail group or one GroupNode per visible group, depending on the
 * requested grouping. preRebuildNodes and postRebuildNodes must run as a pair around a rebuild:
 * the first records the selected node's position as a stack of child indices, and the second walks
 * that stack to select the same position again. The node's icon is chosen from the aggregate
 * online, found, fault and warning state of the hierarchy it wraps.
 */
namespace OBDEREN.PRINOMEX.UserInterface.Commands.TreeNodes
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Domain;
    using Domain.Protocols.PmBus;
    using Linear.Common;
    using Linear.Common.Interfaces;
    using OBDEREN.PRINOMEX.UserInterface.TreeNodes;

    public partial class HierarchyNode : LeafNode<IProjectHierarchy>, IHierarchyNode
    {
        #region Fields

        /// <summary>
        /// Child indices from the selected node up to its top-level ancestor, with the deepest
        /// index pushed first. It is filled by preRebuildNodes and emptied by postRebuildNodes.
        /// </summary>
        private Stack<int> _oldSelection;

        #endregion

        #region Properties

        /// <value>The project hierarchy.</value>
        protected override IProjectHierarchy projectHierarchy => Subject;

        #endregion

        #region Methods

        /// <summary>
        /// Runs the base refresh first and then picks this node's own status icon, so the status
        /// icon is applied last.
        /// </summary>
        public override void RefreshImages()
        {
            base.RefreshImages();
            this.updateIcon();
        }

        public void Refresh()
        {
            RefreshImages();
        }

        public void AddGroup(IGroup group)
        {
            if (group == null)
            {
                throw new ArgumentNullException("group");
            }

            Subject.AddGroup(group);
        }

        /// <summary>
        /// Filter passed to GatherNodes. It returns true for every node, so nothing is excluded.
        /// </summary>
        public static bool IsAny(ILeafNode n)
        {
            return true;
        }

        /// <summary>
        /// The whole tree is rebuilt between BeginUpdate and EndUpdate, so the control does not
        /// redraw for each node that is removed or added. With any other grouping value, or with
        /// Rails grouping and no multiphase state, the tree is left with no children.
        /// </summary>
        public void RebuildFromModel(eGroupBy groupBy)
        {
            TreeView.BeginUpdate();

            // All models in the tree are going to be rebuilt, therefore need
            // to step through them and unregister the event handlers.
            List<ILeafNode> oldTreeViewObjects = new List<ILeafNode>();

            bool wasEditing = false;
            TreeNode selectedNode = null;
            string selectedNodeFullPath = null;

            GatherNodes(IsAny, oldTreeViewObjects);

            selectedNode = TreeView.SelectedNode;
            // Mono keeps a node taken out of the tree (a page of a removed chip) as the selected one.
            if (selectedNode != null && selectedNode.TreeView != null)
            {
                wasEditing = selectedNode.IsEditing;
                selectedNodeFullPath = selectedNode.FullPath;
            }

            foreach (ILeafNode model in oldTreeViewObjects)
            {
                // Unregistering happens before Nodes.Clear, while every old node can still be
                // reached through the gathered list.
                model.Unregister();
            }

            Nodes.Clear();

            // Add everything back
            var state = ObjectFactory.GetInstance<IProjectConfigState>().MultiphaseConfigState;

            if (groupBy == eGroupBy.Rails && state != null)
            {
                foreach (var rail in state.RailGroups)
                {
                    var railNode = new RailNode(rail);

                    // Each rail is bound to this hierarchy and takes its online flag from whether
                    // any device in the hierarchy is online.
                    rail.Hierarchy = this.projectHierarchy;
                    rail.Online = this.projectHierarchy.AnyOnline;

                    this.Nodes.Add(railNode);
                    this.Expand();
                }
            }
            else if (groupBy == eGroupBy.SmbaddressAndAlias)
            {
                var controller = ObjectFactory.GetInstance<IApplicationController>();
                
                foreach (var group in Subject.AllGroups)
                {
                    // A group is hidden if none of its members should show. It is also hidden if
                    // none of its members poll, unless the preference to display offline devices
                    // is set.
                    if (!group.AnyShouldShow)
                    {
                        continue;
                    }

                    if (!group.AnyEnablePolling && !global::PRINOMEX.PropertyStuff.AppPreferences.Instance.DisplayOfflineDevicesInSystemTree)
                    {
                        continue;
                    }

                    var groupNode = new GroupNode(group);
                    group.Hierarchy          = this.projectHierarchy;
                    group.SetOnline(controller.SystemOnline);
                    this.Nodes.Add(groupNode);
                    this.Expand();
                }
            }


            TreeView.EndUpdate();
        }

        /// <summary>
        /// The root registers nothing, so there is nothing to undo here.
        /// </summary>
        public override void Unregister()
        {
        }

        public void RefreshAllImages()
        {
            List<ILeafNode> allNodes = new List<ILeafNode>();
            GatherNodes(IsAny, allNodes);

            foreach (ILeafNode node in allNodes)
            {
                node.RefreshJustNodeImage();
            }

            // After every gathered node has been refreshed, this node's own image is refreshed
            // last.
            RefreshJustNodeImage();
        }

        // This is used to ensure the same object is selected upon rebuilding tree control following mux/switch
        protected override void preRebuildNodes()
        {
            ObjectFactory.GetInstance<IApplicationController>().PreRebuildNodes();

            // Any stale path is cleared first, so an empty stack means nothing was selected.
            _oldSelection.Clear();

            if (TreeView.SelectedNode == null)
            {
                return;
            }

            TreeNode node = TreeView.SelectedNode;
            // The loop stops at a node with no parent. For example, if root.Nodes[2].Nodes[1] is
            // selected, 1 is pushed and then 2, and the top-level index is never recorded.
            while (node.Parent != null)
            {
                _oldSelection.Push(node.Index);
                node = node.Parent;
            }
        }

        /// <summary>
        /// Restoring always starts from the first top-level node. Continuing the example, popping 2
        /// and then 1 selects Nodes[0].Nodes[2].Nodes[1].
        /// </summary>
        protected override void postRebuildNodes()
        {
            TreeNode node = null;
            if (TreeView.Nodes.Count > 0)
            {
                node = TreeView.Nodes[0];
            }

            // node stays null when the tree is empty, which the loop checks before using
            // node.Nodes.
            while (_oldSelection.Count > 0)
            {
                int old = _oldSelection.Pop();

                // protect against a the tree being empty
                if (node == null || node.Nodes.Count <= old)
                {
                    // If a recorded index no longer exists after the rebuild, the selection is
                    // left unchanged rather than selecting a partial match.
                    node = null;
                    break;
                }

                node = node.Nodes[old];
            }

            if (node != null)
            {
                TreeView.SelectedNode = node;
            }

            ObjectFactory.GetInstance<IApplicationController>().PostRebuildNodes();
        }

        /// <summary>
        /// Checks run in priority order: not all online, then not all found, then status unknown,
        /// then faults, then warnings. The last three choose an output-on or output-off variant
        /// from AllOutputsOn.
        /// </summary>
        protected override void updateIcon()
        {
            string iconToShow = PmbusConstants.NODE_OFFLINE;
            if (Subject.AllOnline == false)
            {
                iconToShow = PmbusConstants.NODE_OFFLINE;
            }
            else if (Subject.AllFound == false)
            {
                iconToShow = PmbusConstants.NODE_NOT_FOUND;
            }
            else if (Subject.AllStatusKnown == false)
            {
                iconToShow = PmbusConstants.NODE_ONLINE_STATUS_UNKOWN;
            }
            else if (Subject.AnyFaults)
            {
                iconToShow = Subject.AllOutputsOn ? PmbusConstants.NODE_ONLINE_STATUS_BAD_OUTPUT_ON : PmbusConstants.NODE_ONLINE_STATUS_BAD_OUTPUT_OFF;
            }
            else if (Subject.AnyWarns)
            {
                iconToShow = Subject.AllOutputsOn ? PmbusConstants.NODE_ONLINE_STATUS_WARN_OUTPUT_ON : PmbusConstants.NODE_ONLINE_STATUS_WARN_OUTPUT_OFF;
            }
            else
            {
                iconToShow = Subject.AllOutputsOn ? PmbusConstants.NODE_ONLINE_STATUS_GOOD_OUTPUT_ON : PmbusConstants.NODE_ONLINE_STATUS_GOOD_OUTPUT_OFF;
            }

            changeIcon(iconToShow);
        }

        // Given \ separated path, include the root project.
        // Empty string returns the root node.
        private TreeNode findNodeFullPath(string selectedNodeFullPath)
        {
            // For example, "A\B" looks for a child "A" of the first top-level node and then a
            // child "B" under it. A segment with no matching child leaves the candidate where it
            // is, and the search continues with the next segment. An empty tree returns null.
            var selectedNodeFullPathArray = selectedNodeFullPath.Split('\\');

            TreeNode candidateNode = null;
            if (TreeView.Nodes.Count > 0)
            {
                candidateNode = TreeView.Nodes[0];
                foreach (var selectedNodeName in selectedNodeFullPathArray)
                {
                    // Search level
                    foreach (TreeNode childNodeAtLevel in candidateNode.Nodes)
                    {
                        if (childNodeAtLevel.Text == selectedNodeName)
                        {
                            candidateNode = childNodeAtLevel;
                            break;
                        }
                    }
                }
            }
            return candidateNode;
        }

        public void AddChip(IChip chip)
        {
            if (chip == null)
            {
                throw new ArgumentNullException("chip");
            }

            Subject.AddChip(chip);
        }

        /// <summary>
        /// Removes only the tree node and leaves the model in Subject untouched.
        /// </summary>
        public void RemoveNode(ChipNode chip)
        {
            Nodes.Remove(chip);
        }

        public void SaveAll()
        {
            Subject.SaveAll();
        }

        #endregion
    }
}
