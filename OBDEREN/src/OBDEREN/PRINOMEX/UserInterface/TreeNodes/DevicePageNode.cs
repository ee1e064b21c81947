/*
 * Shows one device page as a tree leaf. Its icon combines the owning chip's connection state with
 * the page's own status and output state. It refreshes neither children nor parents; the chip,
 * group or rail node above it drives that through its own RefreshImages.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Linear.Common;
using OBDEREN;
using OBDEREN.PRINOMEX.UserInterface.Commands.TreeNodes;
using OBDEREN.PRINOMEX.UserInterface.Menus;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Domain;
using PRINOMEX;

namespace OBDEREN.PRINOMEX.UserInterface.TreeNodes
{
	public partial class DevicePageNode : LeafNode<IDevicePage>
	{
		private IDevicePage _devicePage;

		protected override IProjectHierarchy projectHierarchy
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => Subject.Hierarchy;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool CanEditLabel()
		{
			var projConfig = ObjectFactory.GetInstance<IProjectConfigState>();

			// A page claimed by a multiphase rail cannot be renamed, since RailNode overwrites
			// those names. A page can be edited when there is no multiphase config or when no rail
			// claims it.
			if (projConfig.HasMultiphaseConfig)
			{
				var rail = projConfig.MultiphaseConfigState.GetRailForChan(_devicePage);
				if (rail != null)
				{
					return false;
				}
			}

			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void RefreshImages()
		{
			base.RefreshImages();
			updateIcon();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override MenuItemMemento CommandMemento()
		{
			var result = base.CommandMemento();
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Unregister()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void updateIcon()
		{
			var resrId = PmbusConstants.NODE_OFFLINE;
			IChip parentChip = null;
			// The chip-level checks use the parent ChipNode's chip when the page sits under one.
			// Otherwise they use the page's own Chip, as for pages under a group or rail node.
			if (Parent is ChipNode)
			{
				parentChip = (Parent as ChipNode).Subject;
			}
			else
			{
				parentChip = this.Subject.Chip;
			}

			if (!parentChip.Online || !parentChip.EnablePolling || !parentChip.EnableCommunication)
			{
				resrId = PmbusConstants.NODE_OFFLINE;
			}
			else if (!parentChip.Found)
			{
				resrId = PmbusConstants.NODE_NOT_FOUND;
			}
			else if (!Subject.StatusKnown)
			{
				resrId = PmbusConstants.NODE_ONLINE_STATUS_UNKOWN;
			}
			else if (Subject.AnyFaults)
			{
				if (Subject.WorkingConfig.IsOutputEnabled())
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
				if (Subject.WorkingConfig.IsOutputEnabled())
				{
					resrId = PmbusConstants.NODE_ONLINE_STATUS_WARN_OUTPUT_ON;
				}
				else
				{
					resrId = PmbusConstants.NODE_ONLINE_STATUS_WARN_OUTPUT_OFF;
				}
			}
			else if (Subject.WorkingConfig.IsOutputEnabled())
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
		~DevicePageNode()
		{
		}

		public IChip Chip
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => Parent as IChip;
		}

		public IHierarchyNode HierarchyNode
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => Parent.Parent as IHierarchyNode;
		}
	}
}
