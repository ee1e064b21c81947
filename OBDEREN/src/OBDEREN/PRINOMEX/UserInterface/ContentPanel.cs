/*
 * Hosts screens in a tab control. Each presenter-backed screen lives in a ContentTab, while plain
 * TabPages hold register and telemetry views that the refresh methods find by scanning pages and
 * testing control types. Presenters are added to an event publisher when opened and removed when
 * their tab closes. The publisher is resolved in OnLoad, so OpenScreen and Close need the control
 * to have loaded first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Linear.Common;
using OBDEREN.PRINOMEX.Engine;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using OBDEREN.PRINOMEX.UserInterface.ScreenWorkflow;
using OBDEREN.PRINOMEX.UserInterface.Suites;
using OBDEREN.PRINOMEX.UserInterface.Controls;

namespace OBDEREN.PRINOMEX.UserInterface
{
	public class ContentPanel : UserControl, IContentPanel
	{
		public ContentPanel()
		{
			_latch = new Latch();
			InitializeComponent();

			// User painting with double buffering, all done in WM_PAINT, draws the panel
			// off-screen in one pass so it does not flicker.
			SetStyle(ControlStyles.UserPaint | ControlStyles.DoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
			TabControl.SelectedIndexChanged += new EventHandler(TabControl_SelectedIndexChanged);
		}

		public SafeTabControl TabControl
		{
			get { return _tabControl; }
		}

		public bool HasDevicePagePresenter
		{
			get { return findDevicePagePresenter() != null; }
		}

		public IDevicePagePresenter DevicePagePresenter
		{
			get { return findDevicePagePresenter(); }
		}

		public int TabCount
		{
			get { return _tabControl.TabCount; }
		}

		public ContentTab SelectedContentTab
		{
			get { return _tabControl.SelectedTabSafe as ContentTab; }
		}

		public TabPage SelectedTab
		{
			get { return _tabControl.SelectedTabSafe; }
		}

		/// <summary>
		/// Null when nothing is selected or the selected page is a plain TabPage, because only a
		/// ContentTab tracks an active control.
		/// </summary>
		public Control SelectedControl
		{
			get
			{
				ContentTab tab = SelectedContentTab;
				if (tab == null)
					return null;
				return tab.ActiveControl;
			}
		}

		/// <summary>
		/// True when the selected page is a plain TabPage and some plain page holds an all-pages
		/// register view, not necessarily the selected page.
		/// </summary>
		private bool allPagesInSystemTabIsVisible
		{
			get
			{
				return TabControl.SelectedTabSafe != null &&
					!(TabControl.SelectedTabSafe is ContentTab) &&
					(findAllPagesInSystemTab() != null);

			}
		}

		/// <summary>
		/// Only the first control of the selected plain page is tested.
		/// </summary>
		private bool telemetryTabIsSelected
		{
			get
			{
				return TabControl.SelectedTabSafe != null &&
					!(TabControl.SelectedTabSafe is ContentTab) &&
					TabControl.SelectedTabSafe.Controls.Count > 0 &&
					TabControl.SelectedTabSafe.Controls[0] is IDeviceTelemetryRegisterView;
			}
		}

		public ContentTab FindTab(IPresenter presenter)
		{
			foreach (TabPage page in TabControl.TabPages)
				if (page is ContentTab && presenter == ((ContentTab)page).Presenter)
					return (ContentTab)page;
			return null;
		}

		#region non-destructive locally acting IContentPanel methods

		/// <summary>
		/// Both displays can refresh in one call: the all-pages view whenever any plain page is
		/// selected, the telemetry view only when its own page is selected.
		/// </summary>
		public void RefreshTelemetryStatus()
		{
			if (allPagesInSystemTabIsVisible)
				findAllPagesInSystemTab().RefreshTelemetryStatusDisplay();
			if (telemetryTabIsSelected)
				findTelemetryTab().RefreshTelemetryStatusDisplay();
		}

		public void RefreshRegisterDisplay()
		{
			if (allPagesInSystemTabIsVisible)
				findAllPagesInSystemTab().RefreshRegisterDisplay();
		}

		public void RebuildRegisterDisplay()
		{
			if (allPagesInSystemTabIsVisible)
				findAllPagesInSystemTab().RebuildRegisterDisplay();
		}

		public void CloseDevicePresenterTabs()
		{
			ContentTab tab = findDevicePageTab();
			if (tab != null)
				Close(tab);
		}

		public void SelectTab(TabPage tab)
		{
			foreach (TabPage t in TabControl.TabPages)
			{
				if (tab == t)
				{
					TabControl.SelectedTab = tab;
					break;
				}
			}
		}

		#endregion

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// The flag limits the publisher lookup to the first load, and design mode skips it so
			// the designer never touches the object factory.
			if (!_loaded && !DesignMode)
			{
				_publisher = ObjectFactory.GetInstance<IEventPublisher>();
				_loaded = true;
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			handleMouseDown(this, e);
		}

		void TabControl_SelectedIndexChanged(object sender, EventArgs e)
		{
		}
        
		#region private methods

		private IDevicePagePresenter findDevicePagePresenter()
		{
			foreach (TabPage page in TabControl.TabPages)
			{
				ContentTab tab = page as ContentTab;
				if (tab != null)
					if (tab.Presenter is IDevicePagePresenter)
						return tab.Presenter as IDevicePagePresenter;
			}
			return null;
		}

		/// <summary>
		/// Returns at the first IAllPagesRegisterView in a plain page, cast to
		/// IDevicePageRegisterView; if that cast fails the result is null and later pages are not
		/// searched.
		/// </summary>
		private IDevicePageRegisterView findAllPagesInSystemTab()
		{
			foreach (TabPage page in TabControl.TabPages)
			{
				ContentTab tab = page as ContentTab;
				if (tab == null)
				{
					foreach (Control control in page.Controls)
					{
						if (control is IAllPagesRegisterView)
							return control as IDevicePageRegisterView;
					}
				}
			}
			return null;
		}

		private IDeviceTelemetryRegisterView findTelemetryTab()
		{
			foreach (TabPage page in TabControl.TabPages)
			{
				ContentTab tab = page as ContentTab;
				if (tab == null)
				{
					foreach (Control control in page.Controls)
					{
						if (control is IDeviceTelemetryRegisterView)
							return control as IDeviceTelemetryRegisterView;
					}
				}
			}
			return null;
		}

		private ContentTab findTab(IScreenSubject subject)
		{
			foreach (TabPage page in TabControl.TabPages)
			{
				if (page is ContentTab && ( page as ContentTab ).Presenter.Subject.Equals(subject))
				{
					return page as ContentTab;
				}
			}
			return null;
		}

		private void page_MouseDown(object sender, MouseEventArgs e)
		{
			handleMouseDown(sender as Control, e);
		}

		private void handleMouseDown(Control control, MouseEventArgs e)
		{
		}

		/// <summary>
		/// Requires at least one page; with none the index is -1 and the indexer throws.
		/// </summary>
		private TabPage getLastTab()
		{
			return TabControl.TabPages[TabControl.TabCount - 1];
		}

		#endregion

		private void _tabControl_MouseDown(object sender, MouseEventArgs e)
		{
			handleMouseDown(_tabControl, e);
		}
        
		#region public methods

		public bool IsScreenOpen(IScreenSubject subject)
		{
			ContentTab tab = findTab(subject);
			return tab != null;
		}

		/// <summary>
		/// The presenter becomes a publisher listener even when activate is false; activation runs
		/// inside the latch with layout suspended, so the panel lays out once afterwards.
		/// </summary>
		public void OpenScreen(IPresenter presenter, bool activate)
		{
			_publisher.AddListener(presenter);

		    if (true)
		    {
		        Control view = (Control)presenter.View;
		    }

            IViewContainer viewContainer = ApplicationShell.Instance.GetViewContainer(presenter);
            this.SuspendLayout();
            _latch.RunInsideLatch(delegate {
                if (activate)
                {
                    presenter.Activate(viewContainer);
                }
            });
            this.ResumeLayout(true);
        }

		public void ActivateSubject(IScreenSubject subject)
		{
			ActivateSubject(subject, null);
		}

		public void ActivateSubject(IScreenSubject subject, IPresenter presenter)
		{
			ContentTab tab = findTab(subject);

			// Device-page subjects always reuse the one tab whose presenter is an
			// IDevicePagePresenter, else the subject's own tab, and that tab is retitled "Device".
			if (subject.IsDevicePage)
			{
				tab = findDevicePageTab();
				if (tab == null)
				{
					tab = findTab(subject);
				}
				tab.Text = "Device";
			}

			// A given presenter replaces the tab's current one before activation, which also
			// changes the tab's equality and hash.
			if (presenter != null)
			{
				tab.SetPresenter(presenter);
			}

			tab.Activate();
			// While the telemetry page is selected the tab is activated but not selected, leaving
			// the telemetry view on screen.
			if (!telemetryTabIsSelected)
				TabControl.SelectedTab = tab;
		}

		private ContentTab findDevicePageTab()
		{
			foreach (TabPage page in TabControl.TabPages)
			{
				ContentTab tab = page as ContentTab;
				if (tab != null)
				{
					if (tab.Presenter is IDevicePagePresenter)
					{
						return tab;
					}
				}
			}
			return null;
		}

		public void Close(ContentTab tab)
		{
			// Selection is read before removal, because removing the page changes the selected
			// tab; Equals matches any ContentTab with the same presenter.
			bool isSelected = tab.Equals(TabControl.SelectedTabSafe);
			IPresenter presenter = tab.Presenter;
			presenter.Deactivate();

			_publisher.RemoveListener(presenter);

			_tabControl.TabPages.Remove(tab);

			// Selection moves only if the closed tab was selected, and it goes to the last
			// remaining page: closing the selected first of three tabs selects the old third.
			if (isSelected && _tabControl.TabCount > 0)
			{
				TabPage newSelectedTab = getLastTab();
				TabControl.SelectedTab = newSelectedTab;
			}
		}

		public void CloseAll()
		{
			// Only content tabs have presenters to deactivate; Clear then removes every page,
			// plain ones included.
			foreach (TabPage page in _tabControl.TabPages)
			{
				if (page is ContentTab)
				{
					ContentTab tab = page as ContentTab;
					tab.Presenter.Deactivate();
				}
			}

			_tabControl.TabPages.Clear();
		}

		public void CloseAllButThisOne(ContentTab keepTab)
		{
			// The copy lets Close remove pages from the control while this loop iterates.
			ArrayList tabsToClose = new ArrayList(_tabControl.TabPages);
			// ArrayList.Remove drops only the first page equal to keepTab, and for content tabs
			// equal means same presenter; plain pages are never closed here.
			tabsToClose.Remove(keepTab);
			foreach (TabPage tab in tabsToClose)
			{
				if (tab is ContentTab)
					Close(tab as ContentTab);
			}
		}

		#endregion public methods

		#region Dispose

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Component Designer generated code

		private void InitializeComponent()
		{
            this._tabControl = new OBDEREN.PRINOMEX.UserInterface.Controls.SafeTabControl();
            this.SuspendLayout();
            // 
            // _tabControl
            // 
            this._tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tabControl.Location = new System.Drawing.Point(0, 0);
            this._tabControl.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this._tabControl.Name = "_tabControl";
            this._tabControl.SelectedIndex = 0;
            this._tabControl.Size = new System.Drawing.Size(752, 388);
            this._tabControl.TabIndex = 0;
            this._tabControl.Text = "";
            this._tabControl.MouseDown += new System.Windows.Forms.MouseEventHandler(this._tabControl_MouseDown);
            // 
            // ContentPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._tabControl);
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Name = "ContentPanel";
            this.Size = new System.Drawing.Size(752, 388);
            this.ResumeLayout(false);

		}
		#endregion

		#region Fields

		private bool _loaded;
		private IEventPublisher _publisher;
		private System.ComponentModel.IContainer components;

		private SafeTabControl _tabControl;
		private Latch _latch;

		#endregion

	}
}
