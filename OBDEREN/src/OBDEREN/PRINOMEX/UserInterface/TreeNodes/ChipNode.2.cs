/*
 * A tree node bound to one chip that also listens to that chip's events: the chip is kept as the
 * node's stored object, and online and connection-state notifications become state and icon
 * updates handed to BeginInvoke rather than applied directly.
 */
using System;
using System.Collections.Generic;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using System.Windows.Forms;
using OBDEREN.PRINOMEX.UserInterface.Commands.TreeNodes;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.UserInterface.Commands.TreeNodes.ContextSensitiveMenus;
using OBDEREN.PRINOMEX.Engine;
using OBDEREN.PRINOMEX.UserInterface.Menus;
using DotNetUtils.Utils;
using Infrastructure;

namespace OBDEREN.PRINOMEX.UserInterface.TreeNodes
{
    /// <summary>
    /// A node controlling a single top level chip object found upon communication initialization.
    /// </summary>
    public class ChipNode : LeafNode<IChip>, IPmbusChipNode, IChipObserver
    {
        // - API members -
        public override void Unregister()
        {
            // Detaches this node from the chip's observers so it gets no further notifications.
            Chip.RemoveObserver(this);
        }

        protected override IProjectHierarchy projectHierarchy
        {
            get { return Chip.ProjectHierarchy; }
        }

        // - ChipNode members -
        public IChip Chip
        {
            get { return StorableNode; }
            set { StorableNode = value; }
        }

        public override bool CanEditLabel()
        {
            return true;
        }

        public IHierarchyNode HierarchyNode
        {
            get { return StorableNode.Hierarchy; }
        }

        public override void BeforeSelect()
        {
        }

        public override void RefreshImages()
        {
        }

        public override MenuItemMemento CommandMemento()
        {
            // Wraps the chip's own command memento so that its callback is invoked with this node;
            // the getter's Invoke is returned as the memento.
            return new MenuItemGetter(Chip.CommandMemento, cb => cb(this)).Invoke;
        }

        protected override void updateIcon()
        {
            updateIcon((int)Chip.ConnectionState);
        }

        // - IChipObserver methods -
        public void OnlineChanged(Guid chipId, bool online)
        {
            // Applies to this node's chip whatever chipId is passed.
            BeginInvoke(new MethodInvoker(() => Chip.Online = online));
        }

        public void Found(Guid chipId)
        {
        }

        public void Lost(Guid chipId)
        {
        }

        public void ConnectionStateChanged(Guid chipId, eChipConnectionState state)
        {
            // Ignores events for other chips; the new state's numeric value is passed on as the
            // icon argument.
            if (chipId == Chip.UniqueId) BeginInvoke((MethodInvoker)(() => updateIcon((int)state)));
        }

        public void RegistersChanged(Guid chipId)
        {
        }

        void IPmbusChipNode.Remove()
        {
        }
    }
}
