using System.Collections.Generic;
using Linear.Common;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Engine;
using OBDEREN.PRINOMEX.UserInterface.Commands.TreeNodes;

namespace OBDEREN.PRINOMEX.UserInterface.TreeNodes
{
	// Constructors of the tree nodes. Each node shows its subject's name; the nodes that are
	// listeners register here what their Unregister releases.

	public partial class ChipNode
	{
		public ChipNode(IChip chip)
			: base(chip.Name, chip)
		{
			_locker = new object();
			_chip = chip;
			var eventPublisher = ObjectFactory.GetInstance<IEventPublisher>();
			eventPublisher.AddListener(this);
			eventPublisher.RegisterForChipEvents(this, chip);
			buildRailNodes();
		}
	}

	public partial class GroupNode
	{
		public GroupNode(IGroup group)
			: base(group.Name, group)
		{
			_group = group;
			ObjectFactory.GetInstance<IEventPublisher>().AddListener(this);
			buildChildNodes();
		}
	}

	public partial class DevicePageNode
	{
		public DevicePageNode(IDevicePage devicePage)
			: base(devicePage.Name, devicePage)
		{
			_devicePage = devicePage;
		}
	}

	public partial class RailNode
	{
		public RailNode(MultiphaseRailGroup railGroup)
			: base(railGroup.RailName, railGroup)
		{
			_railGroup = railGroup;
			buildPhaseNodes();
		}
	}
}

namespace OBDEREN.PRINOMEX.UserInterface.Commands.TreeNodes
{
	public partial class HierarchyNode
	{
		public HierarchyNode(IProjectHierarchy hierarchy)
			: base(hierarchy)
		{
			_oldSelection = new Stack<int>();
		}
	}
}
