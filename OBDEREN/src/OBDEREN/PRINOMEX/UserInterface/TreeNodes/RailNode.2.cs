/*
 * Represents a multiphase rail group as a leaf node in the UI tree. Selecting the node makes it
 * the overview page's selected item. Unregistering goes through UnregisterSelf and updates the
 * icon only on success. The class also exposes chip event methods keyed by chip GUID.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using OBDEREN.PRINOMEX.UserInterface.Properties;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus.SMBus;
using OBDEREN.PRINOMEX.UserInterface.Menus;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using OBDEREN.PRINOMEX.UserInterface.Commands.TreeNodes;
using OBDEREN.PRINOMEX.Domain;

namespace OBDEREN.PRINOMEX.UserInterface.TreeNodes
{
  [SuppressMessage("Microsoft.Interoperability", "CA1405:ComVisibleTypeBaseTypesShouldBeComVisible", Justification="Required by Windows Forms")]
  public class RailNode : LeafNode<MultiphaseRailGroup>
  {
    public override void Unregister()
    {
      // HierarchyNode returns null here, so the result rests on how UnregisterSelf handles a null
      // node. A false result skips the icon update.
      if(!UnregisterSelf(HierarchyNode))
        return;
      updateIcon();
    }

    private void updateLabel()
    {
    }

    /// <summary>
    /// Yields a one-character string holding U+0278, Latin small letter phi. It is static and
    /// protected, so derived node types can use it without an instance.
    /// </summary>
    protected static string phi{get { return "\u0278"; }}

    protected override OBDEREN.PRINOMEX.Domain.IProjectHierarchy projectHierarchy
    {
      get { return null; }
    }

    public IHierarchyNode HierarchyNode
    {
      get { return null; }
    }

    public override void BeforeSelect()
    {
      // Writes through the MainWindow singleton, so that instance and its OverviewPage must exist
      // before any rail node is selected.
      MainWindow.instance.OverviewPage.SelectedItem = this;
    }

    /// <summary>
    /// RefreshImages and Unregister both go through updateIcon, so any change to this node's icon
    /// belongs in that one method.
    /// </summary>
    public override void RefreshImages()
    {
      updateIcon();
    }

    public override MenuItemMemento CommandMemento()
    {
      return null;
    }

    protected override void updateIcon()
    {
    }

    public void OnlineChanged(Guid chipId, bool online)
    {
    }

    public void Found(Guid chipId)
    {
    }

    public void Lost(Guid chipId)
    {
    }

    public void ConnectionStateChanged(Guid chipId, eChipConnectionState state)
    {
    }

    public void RegistersChanged(Guid chipId)
    {
    }
  }
}
