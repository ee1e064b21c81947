/*
 * A tree node bound to a group of chips: it exposes the group as its stored object, can switch
 * every chip online or offline, and picks one icon from the worst connection state among the
 * chips.
 */
using System;
using System.Linq;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using System.Windows.Forms;
using OBDEREN.PRINOMEX.UserInterface.Commands.TreeNodes;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.UserInterface.Commands.TreeNodes.ContextSensitiveMenus;
using Infrastructure;
using OBDEREN.PRINOMEX.Engine;
using OBDEREN.PRINOMEX.UserInterface.Menus;
using DotNetUtils.Utils;

namespace OBDEREN.PRINOMEX.UserInterface.TreeNodes
{
    /// <summary>
    /// A node corresponding to a collection of chips which form a group.
    /// </summary>
    public class GroupNode : LeafNode<IGroup>
    {
        public override void Unregister()
        {
        }

        protected override IProjectHierarchy projectHierarchy
        {
            get { return Group.ProjectHierarchy; }
        }

        public IGroup Group
        {
            get { return StorableNode; }
            set
            {
                StorableNode = value;
            }
        }

        public IHierarchyNode HierarchyNode
        {
            get { return Group.Hierarchy; }
        }

        public override void BeforeSelect()
        {
        }

        public override void RefreshImages()
        {
        }

        public override MenuItemMemento CommandMemento()
        {
            return new MenuItemGetter(Group.CommandMemento, cb => cb(this)).Invoke;
        }

        public void SetOnline(bool value)
        {
            // Sets each chip in turn; the group is enumerated directly as IChip.
            foreach (IChip iChip in Group)
            {
                iChip.Online = value;
            }
        }

        protected override void updateIcon()
        {
            // Hard errors outrank soft retries: a group holding one SoftRetry chip and one
            // HardError chip gets argument 2, and an empty group, where Any is false, gets 0.
            Action checkChildren = () =>
            {
                var hardError = Group.Any(chip => chip.ConnectionState == eChipConnectionState.HardError);
                if (hardError)
                {
                    updateIcon(2);
                }
                else
                {
                    var softError = Group.Any(chip => chip.ConnectionState == eChipConnectionState.SoftRetry);
                    updateIcon(softError ? 1 : 0);
                }
            };

            // The check runs inside BeginInvoke, so chip states are read when the delegate runs,
            // not when updateIcon is called.
            BeginInvoke(checkChildren);
        }

        public void OnlineChanged(Guid chipId, bool online)
        {
        }

        public void ConnectionStateChanged(Guid chipId, eChipConnectionState state)
        {
            // The chip id and state are ignored; the icon is recomputed from every chip in the
            // group.
            updateIcon();
        }

        public void RegistersChanged(Guid chipId)
        {
        }
    }
}
