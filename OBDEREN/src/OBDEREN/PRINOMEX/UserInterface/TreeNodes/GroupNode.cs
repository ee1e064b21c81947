/*
 * Shows a group of chips as a tree node that nests sub-groups, chips and device pages, with an
 * icon that summarizes all members. buildChildNodes adds visible sub-groups first, then chips,
 * then pages, and drops any sub-group or chip node that ends up with no children. Refreshes go
 * down to every child and up to the nearest HierarchyNode ancestor. SetOnline pushes an online
 * flag to every chip in the group.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Linear.Common;
using OBDEREN;
using OBDEREN.PRINOMEX.UserInterface.Commands.TreeNodes;
using OBDEREN.PRINOMEX.UserInterface.Menus;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Engine;
using OBDEREN.PRINOMEX.Domain;
using lJ0JeNlhA6HyY5T4sa;
using PRINOMEX;
using PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.UserInterface.TreeNodes
{
	public partial class GroupNode : LeafNode<IGroup>
	{
		private bool _unregistered;

		private IGroup _group;

		public IGroup Group
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => _group;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => _group = value;
		}

		public IHierarchyNode HierarchyNode
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				TreeNode m = Parent;
				// Walks up through any number of ancestors, such as enclosing groups, and returns
				// null if no HierarchyNode is found before the root.
				while (m != null && !(m is global::OBDEREN.PRINOMEX.UserInterface.Commands.TreeNodes.HierarchyNode))
				{
					m = m.Parent;
				}

				if (m != null && m is global::OBDEREN.PRINOMEX.UserInterface.Commands.TreeNodes.HierarchyNode)
				{
					return m as IHierarchyNode;
				}

				return null;
			}
		}

		protected override IProjectHierarchy projectHierarchy
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => Subject.Hierarchy;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Unregister()
		{
			var eventPublisher = ObjectFactory.GetInstance<IEventPublisher>();
			// Only the listener is removed here; unlike ChipNode, there is no per-chip
			// registration to undo.
			eventPublisher.RemoveListener(this);
			_unregistered = true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void BeforeSelect()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void RefreshImages()
		{
			base.RefreshImages();
			updateIcon();
			foreach (ILeafNode node in Nodes)
			{
				node.RefreshImages();
			}

			if (HierarchyNode != null)
			{
				HierarchyNode.RefreshImages();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override MenuItemMemento CommandMemento()
		{
			var result = base.CommandMemento();
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetOnline(bool value)
		{
			// Each chip in AllChips gets the new flag, and its cached status and last-written
			// cache are invalidated along with it.
			foreach (var currChip in Subject.AllChips)
			{
				currChip.Online = value;
				currChip.InvalidateStatus();
				currChip.InvalidateLastWrittenCache();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void OnlineChanged(Guid chipId, bool online)
		{
			RefreshImages();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ConnectionStateChanged(Guid chipId, eChipConnectionState state)
		{
			RefreshImages();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void RegistersChanged(Guid chipId)
		{
			RefreshImages();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void updateIcon()
		{
			string resrId = PmbusConstants.NODE_OFFLINE;
			// Uses the same priority order as a single chip, but over aggregates. The group is
			// offline unless all members are online and polling, and not found unless all are
			// found. After that come unknown status, faults, warnings and good, with AllOutputsOn
			// choosing ON or OFF. Example: all members online, polling, found and known, no faults
			// or warnings, and one output off gives GOOD_OUTPUT_OFF.
			if (!Subject.AllOnline || !Subject.AllEnabledPolling)
			{
				resrId = PmbusConstants.NODE_OFFLINE;
			}
			else if (!Subject.AllFound)
			{
				resrId = PmbusConstants.NODE_NOT_FOUND;
			}
			else if (!Subject.AllStatusKnown)
			{
				resrId = PmbusConstants.NODE_ONLINE_STATUS_UNKOWN;
			}
			else if (Subject.AnyFaults)
			{
				if (Subject.AllOutputsOn)
				{
					resrId = PmbusConstants.NODE_ONLINE_STATUS_BAD_OUTPUT_ON;
				}
				else
				{
					resrId = PmbusConstants.NODE_ONLINE_STATUS_BAD_OUTPUT_OFF;
				}
			}
			else if (Subject.AnyWarns)
			{
				if (Subject.AllOutputsOn)
				{
					resrId = PmbusConstants.NODE_ONLINE_STATUS_WARN_OUTPUT_ON;
				}
				else
				{
					resrId = PmbusConstants.NODE_ONLINE_STATUS_WARN_OUTPUT_OFF;
				}
			}
			else if (Subject.AllOutputsOn)
			{
				resrId = PmbusConstants.NODE_ONLINE_STATUS_GOOD_OUTPUT_ON;
			}
			else
			{
				resrId = PmbusConstants.NODE_ONLINE_STATUS_GOOD_OUTPUT_OFF;
			}

			changeIcon(resrId);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void buildChildNodes()
		{
			var index = 0;
			foreach (var currGroup in Subject.Groups)
			{
				// A sub-group is skipped unless some member should show. It also needs a polling
				// member or the preference to display offline devices.
				if (!currGroup.AnyShouldShow)
				{
					continue;
				}

				if (currGroup.AnyEnablePolling || AppPreferences.Instance.DisplayOfflineDevicesInSystemTree)
				{
					var groupNode = new GroupNode(currGroup);

					// A node whose construction produced no children is discarded. Kept nodes get
					// this node's hierarchy and the hierarchy's AnyOnline state before being
					// added.
					if (groupNode.Nodes.Count > 0)
					{
						currGroup.Hierarchy = projectHierarchy;
						currGroup.SetOnline(projectHierarchy.AnyOnline);
						Nodes.Add(groupNode);
					}
				}
			}

			foreach (var currChip in Subject.Chips)
			{
				// Test-bench chips are never listed, whatever the preferences.
				if (!currChip.ShouldShow || currChip.IsTestBench)
				{
					continue;
				}

				if (currChip.EnablePolling || AppPreferences.Instance.DisplayOfflineDevicesInSystemTree)
				{
					var chipNode = new ChipNode(currChip);

					if (chipNode.Nodes.Count > 0)
					{
						currChip.Hierarchy = projectHierarchy;
						currChip.Online = projectHierarchy.AnyOnline;
						Nodes.Add(chipNode);
					}
				}
			}

			index = 0;
			foreach (var currPage in Subject.Pages)
			{
				if (string.IsNullOrEmpty(currPage.Name))
				{
					// Blank page names use a zero-based index that counts only this group's pages.
					currPage.Name = string.Format(kQIDpGJZohJ3hwkQOM.eHKWi70hB(59120), currPage.Chip.NameWithoutAddress, index);
				}

				var pageNode = new DevicePageNode(currPage);
				Nodes.Add(pageNode);
				Expand();
				index++;
			}

			// Expands once more at the end so the node opens even when the group has no pages of
			// its own.
			Expand();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		~GroupNode()
		{
			if (!_unregistered)
			{
				Unregister();
			}
		}
	}
}
