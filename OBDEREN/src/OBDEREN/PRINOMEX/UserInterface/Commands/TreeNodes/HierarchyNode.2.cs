/*
 * Acts as the root tree node that holds one ChipNode per chip type and routes work to them. New
 * groups go to the chip node whose name matches the group's current chip type. A chip is added
 * only when no chip node with its type is found, and its setup is deferred while this node is
 * inactive. Changing the grouping refilters the tree and restores the earlier selection. Saving,
 * unregistering and image refreshes are passed on to the children.
 */
using System;
using System.Data;
using System.Resources;
using System.Windows.Forms;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using OBDEREN.PRINOMEX.UserInterface.Common.Designers;
using OBDEREN.PRINOMEX.UserInterface.Common.PopUps;
using OBDEREN.PRINOMEX.UserInterface.PopUps;
using OBDEREN.PRINOMEX.UserInterface.PopUps.Charting;
using OBDEREN.PRINOMEX.UserInterface.PopUps.Eeprom;
using OBDEREN.PRINOMEX.UserInterface.PopUps.Importers;
using OBDEREN.PRINOMEX.UserInterface.PopUps.MTP;
using OBDEREN.PRINOMEX.UserInterface.Properties;
using OBDEREN.PRINOMEX.UserInterface.Reflection;
using OBDEREN.PRINOMEX.UserInterface.TreeNodes;
using Linear.Backup;
using Linear.Common.Commands;
using Linear.Common.Interfaces;
using Linear.Common.Linq;
using Linear.Common.Properties;
using Linear.Common.Reflection;
// ReSharper disable RedundantUsingDirective
using Prodige.Debugging;
using RevLib2.Misc;

namespace OBDEREN.PRINOMEX.UserInterface.Commands.TreeNodes {
    public class HierarchyNode : LeafNode<IProjectHierarchy>, IHierarchyNode {
        protected override void preRebuildNodes() {}

        protected override void postRebuildNodes() {}

        /// <summary>
        /// Always returns null, so no project hierarchy is reported through this property.
        /// </summary>
        protected override IProjectHierarchy projectHierarchy {
            get { return null; }
        }

        public override void RefreshImages() {
            setImagesToDefault();
            // Images are reset to their defaults first, and then the alternate image slot is given
            // the project icon.
            Images[NodeConstants.INDX_ALT_IMGS].MyImage = Resources.Project;
        }

        public void Refresh() {
            UpdateFilter();
        }

        public void AddGroup(IGroup group) {
            ChipNode chip = getChipWithName(group.CurrentChip.ChipType);
            // A group whose chip type has no chip node is dropped without any notice.
            if (chip == null)
                return;
            else
                chip.AddGroup(group);
        }

        protected override void updateIcon() {
        }

        /// <summary>
        /// Adds a new chip node to this node based on the chip model.  Used by
        /// low level code.
        /// </summary>
        /// <param name="chip"></param>
        public void AddChip(IChip chip) {
            if (getChipWithName(chip.ChipType) != null) return;//already present

            int flags = NodeFlags.Serializeable;
            // For example, when the node is inactive the flags are Serializeable | DoNotInit, so
            // the ChipNode is set up later rather than now.
            if (Nodes == null || !this.IsActive()) flags |= NodeFlags.DoNotInit;//do it lazily when selected
            ChipNode chipnode = new ChipNode(chip.ChipType, Model.Device, chip.Address, chip, flags);
            if (this.IsActive()) AddNode(chipnode); else AddNode(chipnode, false);
        }

        public void RemoveNode(ChipNode chip) {
            // The revision's link back to the project hierarchy is cleared before the node leaves
            // the tree.
            chip.Model.Group.Revision.ProjectHierarchy = null;
            RemoveNode((ILeafNode)chip);
        }

        public void SaveAll() {
            foreach (ChipNode chip in this.GetNodes<ChipNode>()) chip.SaveAll();
        }

        public static bool IsAny(ILeafNode n) { return true; }

        /// <summary>
        /// If the passed enum has changed, in addition to doing the normal thing,
        /// rebuild ourselves.
        /// </summary>
        public void RebuildFromModel(eGroupBy groupBy) {
            // The selection is captured before UpdateFilter rebuilds the tree under the new
            // grouping, so that it can be selected again afterwards.
            var old_selected_node = this.SelectedNode();
            filter.GroupBy = groupBy;
            this.UpdateFilter();
            old_selected_node.Select();
        }

        private TreeNode findNode(string s) {
            // Node text is compared without regard to case, the first match is returned, and null
            // is returned when nothing matches.
            foreach(TreeNode tn in Nodes)
                if (tn.Text.ToLower() == s.ToLower()) 
                    return tn;
            return null;
        }

        public override void Unregister() {
            // Every child is cast to ChipNode and unregistered before the base class unregisters
            // this node.
            foreach (ChipNode cn in Nodes) cn.Unregister();
            base.Unregister();
        }

        public void RefreshAllImages() {
            // Calls RefreshImages on each node that SilentTraverse visits, casting each node to
            // ILeafNode.
            SilentTraverse(node_ => { ((ILeafNode)node_).RefreshImages(); return false; });
        }


    }
}
