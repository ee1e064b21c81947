/*
 * Shows a multiphase rail as a tree node with one DevicePageNode per member channel, and renames
 * each channel to describe its phase. The icon summarizes the rail group. Every observer callback
 * leads to RefreshImages, which redraws this node, then each child, then the parent hierarchy
 * node.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Linear.Common;
using lJ0JeNlhA6HyY5T4sa;
using OBDEREN;
using OBDEREN.PRINOMEX.UserInterface.Commands.TreeNodes;
using OBDEREN.PRINOMEX.UserInterface.Menus;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Engine;
using OBDEREN.PRINOMEX.Domain;
using PRINOMEX;

namespace OBDEREN.PRINOMEX.UserInterface.TreeNodes
{
	public partial class RailNode : LeafNode<MultiphaseRailGroup>
	{
		private MultiphaseRailGroup _railGroup;
		private bool _unregistered;

		public IHierarchyNode HierarchyNode
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => Parent as IHierarchyNode;
		}

		/// <summary>
		/// Passed as the last argument when phase names are formatted.
		/// </summary>
		protected static string phi
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => kQIDpGJZohJ3hwkQOM.eHKWi70hB(114314);
		}

		protected override IProjectHierarchy projectHierarchy
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => Subject.Hierarchy;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Unregister()
		{
			// Only records the flag; this class removes no listener, so the finalizer's call does
			// nothing else.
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
		public void OnlineChanged(Guid chipId, bool online)
		{
			RefreshImages();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Found(Guid chipId)
		{
			RefreshImages();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Lost(Guid chipId)
		{
			// Unlike ChipNode.Lost, no cache writes are marked here; the method only refreshes
			// images.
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
			// Offline depends only on AllOnline; unlike the chip and group nodes, there are no
			// polling or communication checks. The rest follows the same order: not found, unknown
			// status, faults, warnings and good, with AllOutputsOn picking ON or OFF. Example: all
			// members online and found, status known, a fault, and all outputs on gives
			// BAD_OUTPUT_ON.
			if (!_railGroup.AllOnline)
			{
				resrId = PmbusConstants.NODE_OFFLINE;
			}
			else if (!_railGroup.AllFound)
			{
				resrId = PmbusConstants.NODE_NOT_FOUND;
			}
			else if (!_railGroup.StatusIsKnown)
			{
				resrId = PmbusConstants.NODE_ONLINE_STATUS_UNKOWN;
			}
			else if (_railGroup.AnyFaults)
			{
				if (_railGroup.AllOutputsOn)
				{
					resrId = PmbusConstants.NODE_ONLINE_STATUS_BAD_OUTPUT_ON;
				}
				else
				{
					resrId = PmbusConstants.NODE_ONLINE_STATUS_BAD_OUTPUT_OFF;
				}
			}
			else if (_railGroup.AnyWarns)
			{
				if (_railGroup.AllOutputsOn)
				{
					resrId = PmbusConstants.NODE_ONLINE_STATUS_WARN_OUTPUT_ON;
				}
				else
				{
					resrId = PmbusConstants.NODE_ONLINE_STATUS_WARN_OUTPUT_OFF;
				}
			}
			else if (_railGroup.AllOutputsOn)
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
		private void buildPhaseNodes()
		{
			var phaseIndex = 0;
			foreach (var page in _railGroup.MemberChannels)
			{
				// Overwrites every member channel name, not just blank ones. The name is built
				// from the rail name, a zero-based phase index, the chip name without address, the
				// page number and phi, so the second channel gets phase index 1.
				page.Name = string.Format(kQIDpGJZohJ3hwkQOM.eHKWi70hB(375322), new object[]
				{
					_railGroup.RailName, phaseIndex,
					page.Chip.NameWithoutAddress, page.PageRef.PageNum, phi
				});
				var phaseNode = new DevicePageNode(page);
				Nodes.Add(phaseNode);
				// Expand follows each added phase, so the rail opens once it has any member.
				Expand();
				phaseIndex++;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		~RailNode()
		{
			if (!_unregistered)
			{
				Unregister();
			}
		}
	}
}
