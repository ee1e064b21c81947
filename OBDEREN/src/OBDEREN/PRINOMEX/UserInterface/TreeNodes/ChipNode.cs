/*
 * Shows one chip as a tree node. Its icon reflects the chip's live state, and it has one child
 * node for each shown device page. Every chip observer callback (online, found, lost, connection
 * and register changes) ends in RefreshImages, which redraws this node, then each child, then the
 * parent hierarchy node. Unregister undoes the event publisher registration, and the finalizer
 * calls it only if it has not already run.
 */
using System;
using System.Collections.Generic;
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
using PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.UserInterface.TreeNodes
{
	public partial class ChipNode : LeafNode<IChip>, IPmbusChipNode, IChipObserver
	{
		private object _locker;
		private IChip _chip;
		/// <summary>
		/// Set by Unregister so the finalizer does not remove the listener and the chip
		/// registration a second time.
		/// </summary>
		private bool _unregistered;

		public IChip Chip
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => _chip;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => _chip = value;
		}

		/// <summary>
		/// Null when the node has no parent or when the parent is not an IHierarchyNode;
		/// RefreshImages checks for this before using it.
		/// </summary>
		public IHierarchyNode HierarchyNode
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => Parent as IHierarchyNode;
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
			eventPublisher.RemoveListener(this);
			eventPublisher.UnRegister(this, _chip);
			_unregistered = true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool CanEditLabel()
		{
			// Whether the label can be edited depends only on the global preference for customer
			// reference designators, not on anything about this chip.
			return AppPreferences.Instance.UseCustomerReferenceDesignators;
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
			// Every child must implement ILeafNode, because the foreach casts each entry and
			// throws on any other TreeNode type.
			foreach (ILeafNode node in Nodes)
			{
				node.RefreshImages();
			}

			// Refreshes upward so the hierarchy node's images are redrawn after this chip's.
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
			// Unlike the other callbacks, a lost chip also has its cache writes marked as needed
			// before the redraw.
			Chip.MarkUpdateCacheWritesAsNeeded();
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
			// The checks run in priority order and the first match wins. Offline (not online,
			// polling off or communication off) comes first, then not found, then unknown status,
			// then faults, then warnings, then good. For faults, warnings and good, AllOutputsOn
			// picks the ON or OFF variant. Example: a chip that is online and found, with known
			// status, no faults, a warning and one output off, gets WARN_OUTPUT_OFF.
			if (!_chip.Online || !_chip.EnablePolling || !_chip.EnableCommunication)
			{
				resrId = PmbusConstants.NODE_OFFLINE;
			}
			else if (!_chip.Found)
			{
				resrId = PmbusConstants.NODE_NOT_FOUND;
			}
			else if (!_chip.StatusIsKnown)
			{
				resrId = PmbusConstants.NODE_ONLINE_STATUS_UNKOWN;
			}
			else if (_chip.AnyFaults)
			{
				if (_chip.AllOutputsOn)
				{
					resrId = PmbusConstants.NODE_ONLINE_STATUS_BAD_OUTPUT_ON;
				}
				else
				{
					resrId = PmbusConstants.NODE_ONLINE_STATUS_BAD_OUTPUT_OFF;
				}
			}
			else if (_chip.AnyWarns)
			{
				if (_chip.AllOutputsOn)
				{
					resrId = PmbusConstants.NODE_ONLINE_STATUS_WARN_OUTPUT_ON;
				}
				else
				{
					resrId = PmbusConstants.NODE_ONLINE_STATUS_WARN_OUTPUT_OFF;
				}
			}
			else if (_chip.AllOutputsOn)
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
		private void buildRailNodes()
		{
			var pageIndex = 0;
			foreach (var page in _chip.ShownDevicePages)
			{
				if (string.IsNullOrEmpty(page.Name))
				{
					// Fills in blank page names. The first two chip kinds number pages from 1 and
					// all others from 0, so the third page is numbered 3 or 2.
					if (_chip.GetChipInfo.Is293x)
					{
						page.Name = string.Format(kQIDpGJZohJ3hwkQOM.eHKWi70hB(375280), _chip.NameWithoutAddress, pageIndex + 1);
					}
					else if (_chip.GetChipInfo.MfrType == Linear.Common.Interfaces.eMfrType.Obderen2937)
					{
						page.Name = string.Format(kQIDpGJZohJ3hwkQOM.eHKWi70hB(375300), _chip.NameWithoutAddress, pageIndex + 1);
					}
					else
					{
						page.Name = string.Format(kQIDpGJZohJ3hwkQOM.eHKWi70hB(59120), _chip.NameWithoutAddress, pageIndex);
					}
				}

				var railNode = new DevicePageNode(page);
				Nodes.Add(railNode);
				// Expand runs after each added page, so the node opens whenever it has at least
				// one page.
				Expand();
				pageIndex++;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		~ChipNode()
		{
			if (!_unregistered)
			{
				Unregister();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void IPmbusChipNode.Remove()
		{
			// Forwards the interface's Remove to TreeNode.Remove, which detaches this node from
			// its tree.
			Remove();
		}
	}
}
