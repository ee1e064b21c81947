/*
 * Keeps the toolbar and context menu in step with the tree selection. It asks the builder for a
 * node's commands, disposes the existing items and adds a new MenuButton for each command. The
 * static GuiMode is read by the MenuButton constructor for sizing, so changing it forces a rebuild
 * for the last selected node. The Update methods forward to every MenuButton on the toolbar, then
 * redraw the strip.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using OBDEREN.PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using OBDEREN.PRINOMEX.UserInterface.TreeNodes;

namespace OBDEREN.PRINOMEX.UserInterface.Menus
{
	/// <summary>
	/// This class is responsible for keeping the context menu and toolbar icons
	/// in sync with the selected item on the tree.
	/// It accomplishes this by getting a list of commands from the NodeCommandBuilder,
	/// then adding the commands to the respective pieces of UI.
	/// </summary>
	public class MenuManager
	{
		private readonly INodeCommandBuilder m_builder;
		private readonly ContextMenuStrip m_contextMenu;
		private readonly ToolStrip m_mainStrip;
		private ITreeNode m_lastSelectedNode;
		/// <summary>
		/// Static, so it is shared by every MenuManager and read by each MenuButton.
		/// </summary>
		private static MenuRegistry.eGuiMode _guiMode=MenuRegistry.eGuiMode.Normal;

		#region Constructors

		public MenuManager(ToolStrip mainStrip, ContextMenuStrip contextMenu)
			: this(new NodeCommandBuilder(), mainStrip, contextMenu)
		{
		}

		public MenuManager(INodeCommandBuilder builder, ToolStrip mainStrip, ContextMenuStrip contextMenu)
		{
			m_builder=builder;
			m_mainStrip=mainStrip;
			m_contextMenu=contextMenu;
		}

		#endregion

		public static MenuRegistry.eGuiMode GuiMode {
			get { return _guiMode; }
		}
			
		public void UpdateEmphasis()
		{
			foreach (var obj in this.m_mainStrip.Items)
			{
				if (obj is MenuButton)
				{
					(obj as MenuButton).UpdateEmphasis();
				}
			}
			// Update makes the strip repaint the areas the buttons invalidated right away.
			this.m_mainStrip.Update();
		}

		public void UpdateValid()
		{
			foreach (var obj in m_mainStrip.Items)
			{
				if (obj is MenuButton)
				{
					(obj as MenuButton).UpdateValid();
				}
			}
			m_mainStrip.Update();
		}

		public void UpdatePictures()
		{
			foreach (var obj in m_mainStrip.Items)
			{
				if (obj is MenuButton)
				{
					(obj as MenuButton).UpdatePicture();
				}
			}
			m_mainStrip.Update();
		}

		public void ContextMenuRequested(ITreeNode node)
		{
			var commands = m_builder.BuildCommands(node);
			var lst = new List<ToolStripItem>();
			// Items are copied out first so each one can be disposed after the collection is
			// cleared.
			foreach (ToolStripItem tsi in m_contextMenu.Items)
			{
				lst.Add(tsi);
			}
			m_contextMenu.Items.Clear();
			foreach (var tsi in lst)
			{
				tsi.Dispose();
			}
			foreach (ICommand cmd in commands)
			{
				var button = MenuButton.CreateButtonForContext(cmd);
				// ImageAndText makes MenuButton.OnPaint fall back to base painting.
				button.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
				m_contextMenu.Items.Add(button);
			}
		}
			
		public void GuiModeChanged(MenuRegistry.eGuiMode mode) {
			// The mode is stored before the forced rebuild so that new buttons pick up the new
			// size.
			_guiMode=mode;
			NodeSelected(m_lastSelectedNode, true);
		}

		public void NodeSelected(ITreeNode node, bool forceUpdate)
		{
			// The toolbar is rebuilt only when the selected node changes, unless forceUpdate is
			// set.
			if ( (node!=m_lastSelectedNode) | forceUpdate)
			{
				var commands = m_builder.BuildCommands(node);
				displayCommands(commands);
				m_lastSelectedNode=node;
			}
		}

		private void displayCommands(List<ICommand> commands)
		{
			m_mainStrip.SuspendLayout();
			var lst = new List<ToolStripItem>();
			foreach (ToolStripItem tsi in m_mainStrip.Items)
			{
				lst.Add(tsi);
			}
			m_mainStrip.Items.Clear();
			foreach (var tsi in lst)
			{
				tsi.Dispose();
			}
			foreach (ICommand cmd in commands)
			{
				// Commands hidden from the toolbar are skipped; a SepBefore attribute, inherited
				// ones included, adds two separators before the button.
				if (cmd.VisibleInToolbar)
				{
					if (cmd.GetType().GetCustomAttributes(typeof(SepBeforeAttribute), true).Length>0)
					{
						m_mainStrip.Items.Add(new ToolStripSeparator());
						m_mainStrip.Items.Add(new ToolStripSeparator());
					}
					var button=new MenuButton(cmd);
					m_mainStrip.Items.Add(button);
				}
			}
			m_mainStrip.ResumeLayout(true);
		}
	}
}
