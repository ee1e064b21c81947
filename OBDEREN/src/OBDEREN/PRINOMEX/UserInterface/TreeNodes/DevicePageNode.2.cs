/*
 * Shows a device page as a leaf node in the UI tree, wrapping an IDevicePage. Label editing is
 * allowed only when the page has a non-empty name. The icon is always the IC_void resource, and
 * unregistering reapplies it only when UnregisterSelf reports success.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using OBDEREN.PRINOMEX.UserInterface.Menus;
using OBDEREN.PRINOMEX.UserInterface.Properties;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using OBDEREN.PRINOMEX.UserInterface.Commands.TreeNodes;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Domain;

namespace OBDEREN.PRINOMEX.UserInterface.TreeNodes
{
  [SuppressMessage("Microsoft.Interoperability", "CA1405:ComVisibleTypeBaseTypesShouldBeComVisible", Justification="Required by Windows Forms")]
  public class DevicePageNode : LeafNode<IDevicePage>
  {
    public override bool CanEditLabel()
    {
      // A null name and an empty name both block editing, so a page whose name is "" cannot be
      // renamed from the tree.
      return !string.IsNullOrEmpty(Item.PageName);
    }

    protected override IProjectHierarchy projectHierarchy
    {
      get { return null; }
    }

    public override void RefreshImages()
    {
      updateIcon();
    }

    protected override void updateIcon()
    {
      SetIcons(Resources.IC_void);
    }

    public IChip Chip
    {
      get { return null; }
    }

    public IHierarchyNode HierarchyNode
    {
      get { return null; }
    }

    public override MenuItemMemento CommandMemento()
    {
      return null;
    }

    public override void Unregister()
    {
      // HierarchyNode returns null in this class, so what happens here depends on how
      // UnregisterSelf treats a null node. A false result returns before the icon is touched.
      if (!UnregisterSelf(HierarchyNode))
        return;
      updateIcon();
    }
  }
}
