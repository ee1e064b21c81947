/*
 * A tab page that shows one view control under a toolbar rebuilt from its presenter's commands,
 * and acts as the view container handed to that presenter when activated. Tabs compare and hash by
 * their presenter, so two tabs sharing a presenter are equal.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using OBDEREN.PRINOMEX.UserInterface.ScreenWorkflow;
using OBDEREN.PRINOMEX.UserInterface.Menus;
using Linear.Common;
using OBDEREN.PRINOMEX.UserInterface.Commands;

namespace OBDEREN.PRINOMEX.UserInterface
{
	public class ContentTab : TabPage, IContentTab, IViewContainer
	{
		public ContentTab(IPresenter presenter, Control control)
		{
			BackColor = Color.White;
			_presenter = presenter;
			_toolStrip = new ToolStrip();
			_toolStrip.Dock = DockStyle.Top;
			control.Dock = DockStyle.Fill;
			control.BackColor = Color.White;

			showView(control);
		}

		public IPresenter Presenter
		{
			get { return _presenter; }
		}

		public Control ActiveControl
		{
			get { return _activeControl; }
		}

		public string TitleText
		{
			get { return Text; }
			set { Text = value; }
		}

		public void SetPresenter(IPresenter presenter)
		{
			_presenter = presenter;
		}

		#region IContentTab
		public void ActivateDisplay()
		{}
		#endregion

		/// <summary>
		/// The hash follows the presenter, so SetPresenter changes it; a tab with no presenter
		/// hashes to 0.
		/// </summary>
		public override int GetHashCode()
		{
			if (_presenter == null)
				return 0;
			return _presenter.GetHashCode();
		}

		public override bool Equals(object obj)
		{
			if (this == obj)
				return true;

			ContentTab tab = obj as ContentTab;
			if (tab == null)
				return false;

			if (!object.Equals(_presenter, tab._presenter))
				return false;

			return true;
		}

		#region private and public methods
		/// <summary>
		/// Passes this tab to the presenter as its view container.
		/// </summary>
		public void Activate()
		{
			_presenter.Activate(this);
		}

		/// <summary>
		/// Only records the control; the page's child controls stay as they are.
		/// </summary>
		public void SetControl(Control control)
		{
			_activeControl = control;
		}

		/// <summary>
		/// Clears any previous view so the page holds the toolbar and exactly one view. The view must be a
		/// Control, or _activeControl is null and the next line throws.
		/// </summary>
		private void showView(object view)
		{
			SuspendLayout();
			Controls.Clear();
			_activeControl = view as Control;
			_activeControl.Dock = DockStyle.Fill;
			Controls.Add(_activeControl);
			Controls.Add(_toolStrip);
			// Docking is laid out in reverse z-order, so bringing the fill view to the front lets
			// the toolbar take the top edge first and the view fill the rest.
			_activeControl.BringToFront();
			ResumeLayout();
		}

		public void DisplayMenus(IPresenter presenter)
		{
			CommandSet commands = new CommandSet();
			presenter.ConfigureCommands(commands);

			_toolStrip.SuspendLayout();

			// Items are copied out and cleared before disposal, so disposing never alters the
			// collection being enumerated.
			List<ToolStripItem> oldItems = new List<ToolStripItem>();
			foreach (ToolStripItem item in _toolStrip.Items)
			{
				oldItems.Add(item);
			}
			_toolStrip.Items.Clear();
			foreach (ToolStripItem oldItem in oldItems)
			{
				oldItem.Dispose();
			}

			// Commands not visible in the toolbar get no button.
			foreach (ICommand command in commands.Commands)
			{
			    if (command.VisibleInToolbar)
			    {
			        MenuButton menuButton = new MenuButton(command);
			        menuButton.TextImageRelation = TextImageRelation.ImageBeforeText;
			        _toolStrip.Items.Add(menuButton);
			    }
			}

			_toolStrip.ResumeLayout(true);
		}

		#endregion

	    #region IContentTab implementation
	    public bool IsFocused
	    {
	        get { return Focused; }
	    }
	    bool IContentTab.Visible
	    {
	        get { return Visible; }
	        set { Visible = value; }
	    }
	    event MouseEventHandler IContentTab.MouseDown
	    {
	        add { MouseDown += value; }
	        remove { MouseDown -= value; }
	    }
	    #endregion

		private IPresenter _presenter;
		private Control _activeControl;
		private ToolStrip _toolStrip;
	}
}
