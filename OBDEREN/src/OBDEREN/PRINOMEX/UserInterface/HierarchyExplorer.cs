/*
 * Shows the project hierarchy in a tree and keeps the tree, the menus and the application
 * controller's selection in step. The HierarchyNode root is built lazily on load and registered
 * with the event publisher. Hierarchy, status and focused-subject events then rebuild nodes,
 * refresh icons or move the tree selection. Tree selection, clicks, focus and label edits push
 * selection back through the application controller and the MenuManager, and StartExplorer
 * supplies both of these. The flags _localAction, _syncingSelection, _internalRefresh, inLabelEdit
 * and _mouseDownInTree stop a change made here from being echoed back. Telemetry updates are only
 * flagged, and a 200 ms timer applies them when the GUI is idle.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using Linear.Common;
using Linear.Common.Interfaces;


using OBDEREN.PRINOMEX.UserInterface.Commands;
using OBDEREN.PRINOMEX.UserInterface.Graphics;
using OBDEREN.PRINOMEX.UserInterface.Menus;
using OBDEREN.PRINOMEX.UserInterface.ScreenWorkflow;
using OBDEREN.PRINOMEX.UserInterface.TreeNodes;
using OBDEREN.PRINOMEX.UserInterface.Commands.TreeNodes;
using OBDEREN.PRINOMEX.Engine;
using OBDEREN.PRINOMEX.Domain;

using OBDEREN.PRINOMEX.UserInterface.Controls;

using PRINOMEX.Engine;

namespace OBDEREN.PRINOMEX.UserInterface
{
	/// <summary>
	/// Displays hardware hierarchy and provides application commands.
	/// </summary>
	public class HierarchyExplorer : UserControl,
		IListener<HierarchyChanged>, IListener<AnyStatusChanged>, ISystemObserver, IListener<FocusedSubjectChanged>
	{
		public class HoldUpdates : System.IDisposable
		{
			private HoldUpdates( TreeView treeView )
			{
			}

			public static HoldUpdates Disposable( TreeView treeView )
			{
				HoldUpdates holdUpdates = new HoldUpdates( treeView );
				return holdUpdates;
			}

			public void Dispose()
			{
			}
		}

		private delegate void VoidDelegate();

		/// <summary>
		/// Set only in StartExplorer; most handlers and the focus overrides dereference it, so
		/// StartExplorer has to run before the tree is used.
		/// </summary>
		private IApplicationController _applicationController;
		private MenuManager _menuManager;
		/// <summary>
		/// Root node of the tree, created by loadIfNecessary; null until the control loads or
		/// HierarchyNode is first read.
		/// </summary>
		private HierarchyNode _hierarchyNode;
		private Latch _latch;
		private bool _unregistered;
		/// <summary>
		/// True while RefreshState or ReadAllInSystem rebuilds nodes, so that treeView_AfterSelect
		/// does not open screens for selections caused by the refresh.
		/// </summary>
		private bool _internalRefresh;
		/// <summary>
		/// Guards treeView_AfterLabelEdit against re-entry and keeps treeView_AfterSelect from
		/// opening screens while a label edit is being applied.
		/// </summary>
		private bool inLabelEdit = false;
		private bool _loaded = false;
		/// <summary>
		/// True while this control pushes its own selection to the controller;
		/// HandleEvent(FocusedSubjectChanged) and selectNodeFromSubject then ignore the echo.
		/// </summary>
		private bool _localAction;
		private Timer _updateTimer;
		/// <summary>
		/// True while selectNodeFromSubject moves the tree selection to match the focused screen,
		/// so treeView_AfterSelect does not open that screen again.
		/// </summary>
		private bool _syncingSelection;
		private bool _mouseDownInTree;
		/// <summary>
		/// Set by NotifyTelemetryStatusUpdated and cleared by the timer tick. Many notifications
		/// inside one 200 ms interval cause only one refresh.
		/// </summary>
		private bool _pendingUpdate;
		private eGroupBy _groupBy;
		/// <summary>
		/// Previous grouping choice; comboBox1_SelectedIndexChanged rebuilds the tree only when the
		/// new choice differs from it.
		/// </summary>
		private eGroupBy _lastGroupBy;
		/// <summary>
		/// The open device-set editor, or null; editDeviceSets uses it to keep only one editor
		/// window open.
		/// </summary>
		private EditAllDeviceSets _editAllDeviceSets;
		/// <summary>
		/// Created once, at 10 point, by updateDeviceSets and shared by every device-set link; the
		/// bold font marks the selected set.
		/// </summary>
		private Font linkLabelNormalFont;
		private Font linkLabelBoldFont;
		private IContainer components;
		private System.Windows.Forms.ContextMenuStrip _contextMenuStrip;
		private StoryTellerTreeView treeView;
		private System.Windows.Forms.ComboBox comboBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
		private System.Windows.Forms.LinkLabel linkLabelAll;
		private System.Windows.Forms.LinkLabel linkLabelEditGroups;

		public HierarchyExplorer()
		{
			this._latch = new Latch();

			this._updateTimer = new Timer();

			this.InitializeComponent();

			// watch these events to catch loss of focus.
			this.treeView.DoubleClick += new System.EventHandler( this.treeView_DoubleClick );
			// MouseDown and MouseUp bracket a click, so the focused-subject handler can tell
			// clicks in the tree from outside changes.
			this.treeView.MouseDown += new MouseEventHandler( this.treeView_MouseDown );
			this.treeView.MouseUp += new System.Windows.Forms.MouseEventHandler( this.treeView_MouseUp );
			this.treeView.MouseHover += new System.EventHandler( this.treeView_MouseHover );

			ImageSource imageSource = new ImageSource();
			System.Windows.Forms.ImageList imageList = imageSource.BuildImageList();
			this.treeView.ImageList = imageList;
			this.treeView.HideSelection = false;

			// see http://msdn.microsoft.com/msdnmag/issues/05/08/NETMatters/
			base.SetStyle( ControlStyles.UserPaint | ControlStyles.Opaque | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true );
			// Combined with the control styles above, painting is double-buffered to limit flicker
			// while many node icons refresh.
			base.DoubleBuffered = true;

			// Telemetry refresh is polled every 200 ms instead of running on each notification.
			// The timer is enabled only in OnLoad.
			this._updateTimer.Interval = 200;
			this._updateTimer.Tick += new System.EventHandler( this._updateTimer_Tick );
		}

		#region Public Members

		public MenuManager MenuManager
		{
			get
			{
				return this._menuManager;
			}
		}

		public HierarchyNode HierarchyNode
		{
			get
			{
				// Reading the root forces the lazy build and event registration, so callers never
				// see it before the control is shown.
				this.loadIfNecessary();
				return (this._hierarchyNode);
			}
		}

		#endregion

		/// <summary>
		/// Flat, depth-first list of the nodes that are both label-editable and device pages,
		/// rebuilt on each read so it reflects the current tree.
		/// </summary>
		private List<TreeNode> allEditableNodes
		{
			get
			{
				List<TreeNode> nodes = new List<TreeNode>();
				foreach ( TreeNode n in this.recursiveListAllEditableNodesInOrder( this.treeView.Nodes ) )
				{
					nodes.Add( n );
				}
				return nodes;
			}
		}

		#region IHierarchyExplorer Members

		public void NotifyPrefsChanged()
		{
		}

		public void LoadProjectFromStream( System.IO.Stream s )
		{
		}

		/// <summary>
		/// Reflect validity forGui-controlled commands.
		/// </summary>
		public void UpdateValid()
		{
			// The selected node's menus are refreshed first, then validity and emphasis are
			// recomputed on top of that state.
			this.updateMenus();
			this._menuManager.UpdateValid();
			this.UpdateEmphasis();
		}

		public void UpdateEmphasis()
		{
			this._menuManager.UpdateEmphasis();
		}

		public void StartExplorer( IApplicationController controller, System.Windows.Forms.ToolStrip mainStrip )
		{
			this._applicationController = controller;
			controller.SetHierarchyExplorer( this );
			// The context menu strip built by the designer is handed to the MenuManager, which
			// fills it per node when a right click arrives.
			this._menuManager = new MenuManager( mainStrip, this._contextMenuStrip );
			this.treeView.SelectedNode = this._hierarchyNode;

			ObjectFactory.GetInstance<IEventPublisher>().AddListener( this );
		}

		#endregion

		#region IListener<HierarchyChanged> Members

		public void HandleEvent( HierarchyChanged subject )
		{
			// Rebuilds the tree from the model grouped by chips, then refreshes icons only when
			// fully online, and finally refreshes menus and the device-set links.
			this._hierarchyNode.RebuildFromModel( eGroupBy.Chips );

			if ( ObjectFactory.GetInstance<IApplicationController>().IsFullyOnline )
			{
				this.DoRefreshTelemetryStatusDisplay();
			}

			this.updateMenus();
			this.updateDeviceSets();
		}

		public void forceUpdateMenus()
		{
			// Passes forceUpdate=true so the MenuManager rebuilds even when the selected node has
			// not changed.
			this.updateMenus( true );
		}

		#endregion

		#region ISystemObserver Members
	   
		public void Handle( SystemOnlineChanged subject )
		{
			this.updateAllIcons();
			this.updateMenus();
		} 
		
		//-------------------------------------------------------------------------------------------------------------
		public void RefreshState()
		{
			// The flag is cleared in finally, so a failing refresh cannot leave
			// treeView_AfterSelect permanently muted.
			this._internalRefresh = true;
			try
			{
				using ( HoldUpdates.Disposable( this.treeView ) )
				{
					this._hierarchyNode.RefreshNodes();
					this.updateMenus();
				}
			}
			finally
			{
				this._internalRefresh = false;
			}
		}

		#endregion

		#region IListener<AnyStatusChanged> Members

		public void HandleEvent( AnyStatusChanged subject )
		{
			// Only images change for a status event, so nodes are not rebuilt; menus are forced
			// because command validity can depend on status.
			this._hierarchyNode.RefreshImages();
			this.forceUpdateMenus();
		}

		#endregion

		#region ISystemObserver Members

		public void ReadAllInSystem()
		{
			this._internalRefresh = true;
			try
			{
				this._hierarchyNode.RefreshImages();
			}
			finally
			{
				this._internalRefresh = false;
			}
		}

		public void ConnectionStatusChanged()
		{
		}

		public void OnlineChanged( bool online )
		{
		}

		public void StupidModeChanged( bool stupidMode )
		{
		}

		#endregion

		#region ISystemObserver Members


		public void NotifyRegisterRefresh()
		{
			this._hierarchyNode.RefreshAllImages();
		}

		public void NotifyTelemetryStatusUpdated()
		{
			// The refresh itself is left to _updateTimer_Tick, so bursts of telemetry updates do
			// not repaint the tree on every call.
			this._pendingUpdate = true;
		}

		public void NotifySystemConnectionStatusChanged( eConnectionStatus newStatus, eUsbDongleType dongleType )
		{
			this._hierarchyNode.RefreshAllImages();
		}

		public void NotifySystemVoutRepresentationChanged()
		{
			this.forceUpdateMenus();
		}

		#endregion

		#region ISytemObserver Test Code

		public static bool IsDevicePage( ILeafNode n )
		{
			if ( n.ScreenSubject.IsDevicePage == true )
				return true;

			return false;
		}

		public void UpdateMenus()
		{
			this.updateMenus();
		}

		#endregion

		#region IListener<FocusedSubjectChanged> Members

		public void HandleEvent( FocusedSubjectChanged subject )
		{
			// Ignore subject changed events that may have been caused by us.
			if ( this._mouseDownInTree || this._localAction )
				return;
			// Tree clicks and actions started here also raise this event; the check above drops
			// those so the selection is not moved twice.
			this.selectNodeFromSubject( this._applicationController.FocusedSubject );
		}

		#endregion

		#region Keyboard Shortcuts

		public void SelectNextChip()
		{
			// Moves to the next editable device-page node, wrapping from the last to the first.
			TreeNode n2 = this.findNextEditableWithWrap();
			this.treeView.SelectedNode = n2;
		}

		public System.Drawing.Point GetScreenPointOfPageInTree( Linear.Common.Interfaces.IPageRef pageRef )
		{
			System.Drawing.Point p = new Point();

			// Invoke runs the lookup on the control's UI thread, so this method can be called from
			// a worker thread and still read node bounds.
			Invoke((VoidDelegate) delegate {
							TreeNode tn1 = findPageRef( treeView.Nodes, pageRef );
							if ( tn1 != null )
							{
								// Takes the centre of the node's bounds in tree coordinates and
								// converts it to tree-screen and then to this control's client
								// coordinates. For example, Left 10, Width 100, Top 40, Height 16
								// gives (60, 48) in the tree.
								p = this.PointToClient( treeView.PointToScreen( new System.Drawing.Point( tn1.Bounds.Left + tn1.Bounds.Width / 2, tn1.Bounds.Top + tn1.Bounds.Height / 2 ) ) );
							}
							else
							{
								// When no tree node holds the page, falls back to the centre of
								// this control's Bounds.
								p = new System.Drawing.Point( this.Bounds.Left + this.Bounds.Width / 2, this.Bounds.Top + this.Bounds.Height / 2 );
							}
							// The point handed back to the caller is in screen coordinates in both
							// branches.
							p = this.PointToScreen( p );
			});

			return p;
		}

		#endregion


		protected override void OnEnter(System.EventArgs e)
		{
			base.OnEnter (e);

			// Implement the set focus policy for the hierarchy explorer and all it's controls.
			ITreeNode node = this.treeView.SelectedNode as ITreeNode;
			// Entering the control republishes the selected node's subject so the rest of the
			// application follows the tree. _localAction stops the resulting focus event from
			// being handled here.
			if ( node != null )
			{
				this._localAction = true;
				this._applicationController.SetSelectionContextFromLeaf( node.CommandMemento().Subject );
				this._localAction = false;
			}
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus (e);

			// Implement the set focus policy for the hierarchy explorer and all it's controls.
			ITreeNode node = this.treeView.SelectedNode as ITreeNode;
			// Same policy as OnEnter, for focus that arrives without an Enter event.
			if ( node != null )
			{
				this._localAction = true;
				this._applicationController.SetSelectionContextFromLeaf( node.CommandMemento().Subject );
				this._localAction = false;
			}
		}

		protected override void OnLoad(System.EventArgs e)
		{
			base.OnLoad (e);
			this.loadIfNecessary();
			// The timer starts only after the root exists, because the tick refreshes
			// _hierarchyNode.
			this._updateTimer.Enabled = true;
		}

		#region implementation members

		#region Construction/Destruction

		~HierarchyExplorer()
		{
			this.unregister();
		}
		
		private void unregister()
		{
			// Makes unregistering idempotent, so a second call does not ask the publisher to drop
			// the listener twice.
			if ( this._unregistered == true )
			{
				return;
			}
			ObjectFactory.GetInstance<IEventPublisher>().UnRegister( this );
			ObjectFactory.GetInstance<IEventPublisher>().RemoveListener( this );
			this._unregistered = true;
		}

		protected override void Dispose( bool disposing )
		{
			if ( disposing && ( this.components != null ) )
			{
				this.components.Dispose();
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( HierarchyExplorer ) );
			this._contextMenuStrip = new System.Windows.Forms.ContextMenuStrip( this.components );
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.linkLabelAll = new System.Windows.Forms.LinkLabel();
			this.linkLabelEditGroups = new System.Windows.Forms.LinkLabel();
			this.treeView = new OBDEREN.PRINOMEX.UserInterface.Controls.StoryTellerTreeView();
			this.tableLayoutPanel1.SuspendLayout();
			this.flowLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// _contextMenuStrip
			// 
			this._contextMenuStrip.Name = "_contextMenuStrip";
			this._contextMenuStrip.Size = new System.Drawing.Size(61, 4);
			// 
			// comboBox1
			// 
			this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox1.FormattingEnabled = true;
			this.comboBox1.Items.AddRange( new object[] {
            "Chips",
            "Groups"} );
			this.comboBox1.Location = new System.Drawing.Point(69, 3);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(121, 21);
			this.comboBox1.TabIndex = 1;
			this.comboBox1.SelectedIndexChanged += new System.EventHandler( this.comboBox1_SelectedIndexChanged );
			// 
			// label1
			// 
			this.label1.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(9, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(54, 13);
			this.label1.TabIndex = 2;
			this.label1.Text = "Group By:";
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 23.23944F ) );
			this.tableLayoutPanel1.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 76.76057F ) );
			this.tableLayoutPanel1.Controls.Add( this.comboBox1, 1, 0 );
			this.tableLayoutPanel1.Controls.Add( this.label1, 0, 0 );
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 73);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 1;
			this.tableLayoutPanel1.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 50F ) );
			this.tableLayoutPanel1.Size = new System.Drawing.Size(284, 31);
			this.tableLayoutPanel1.TabIndex = 3;
			this.tableLayoutPanel1.Visible = false;
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.AutoScroll = true;
			this.flowLayoutPanel1.Controls.Add( this.linkLabelAll );
			this.flowLayoutPanel1.Controls.Add( this.linkLabelEditGroups );
			this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(2);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Size = new System.Drawing.Size(284, 73);
			this.flowLayoutPanel1.TabIndex = 4;
			// 
			// linkLabelAll
			// 
			this.linkLabelAll.AutoSize = true;
			this.linkLabelAll.Location = new System.Drawing.Point(2, 0);
			this.linkLabelAll.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.linkLabelAll.Name = "linkLabelAll";
			this.linkLabelAll.Size = new System.Drawing.Size(18, 13);
			this.linkLabelAll.TabIndex = 0;
			this.linkLabelAll.TabStop = true;
			this.linkLabelAll.Text = "All";
			this.linkLabelAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler( this.linkLabelAll_LinkClicked );
			// 
			// linkLabelEditGroups
			// 
			this.linkLabelEditGroups.AutoSize = true;
			this.linkLabelEditGroups.Location = new System.Drawing.Point(24, 0);
			this.linkLabelEditGroups.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.linkLabelEditGroups.Name = "linkLabelEditGroups";
			this.linkLabelEditGroups.Size = new System.Drawing.Size(77, 13);
			this.linkLabelEditGroups.TabIndex = 1;
			this.linkLabelEditGroups.TabStop = true;
			this.linkLabelEditGroups.Text = " Edit Device Sets";
			this.linkLabelEditGroups.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler( this.linkLabelEditGroups_LinkClicked );
			// 
			// treeView
			//
			this.treeView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeView.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
			this.treeView.FullRowSelect = true;
			this.treeView.HideSelection = false;
			this.treeView.HotTracking = true;
			this.treeView.Location = new System.Drawing.Point(0, 104);
			this.treeView.Margin = new System.Windows.Forms.Padding(2);
			this.treeView.Name = "treeView";
			this.treeView.SelectedNodes = ((System.Collections.ArrayList) (resources.GetObject( "treeView.SelectedNodes" )));
			this.treeView.Size = new System.Drawing.Size(284, 246);
			this.treeView.TabIndex = 0;
			this.treeView.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler( this.treeView_NodeMouseDoubleClick );
			this.treeView.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler( this.treeView_AfterLabelEdit );
			this.treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler( this.treeView_AfterSelect );
			this.treeView.ControlAdded += new System.Windows.Forms.ControlEventHandler( this.treeView_ControlAdded );
			this.treeView.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler( this.treeView_NodeMouseClick );
			this.treeView.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler( this.treeView_BeforeLabelEdit );
			this.treeView.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler( this.treeView_BeforeSelect );
			this.treeView.KeyDown += new System.Windows.Forms.KeyEventHandler( this.treeView_KeyDown );
			// 
			// HierarchyExplorer
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add( this.treeView );
			this.Controls.Add( this.tableLayoutPanel1 );
			this.Controls.Add( this.flowLayoutPanel1 );
			this.Margin = new System.Windows.Forms.Padding(2);
			this.Name = "HierarchyExplorer";
			this.Size = new System.Drawing.Size(284, 350);
			this.tableLayoutPanel1.ResumeLayout( false );
			this.tableLayoutPanel1.PerformLayout();
			this.flowLayoutPanel1.ResumeLayout( false );
			this.flowLayoutPanel1.PerformLayout();
			this.ResumeLayout( false );

		}

		#endregion

		#endregion

		private void _updateTimer_Tick( object sender, System.EventArgs e )
		{
			// All four conditions must hold. Otherwise the pending flag stays set and the next
			// tick tries again, so a refresh is deferred rather than lost.
			if ( ObjectFactory.GetInstance<IApplicationController>().GUIIdle && this._pendingUpdate
				&& ObjectFactory.GetInstance<IApplicationController>().IsFullyOnline
				&& ObjectFactory.GetInstance<IApplicationController>().LoadingNewProject == false )
			{
				// Cleared before refreshing, so a notification that arrives during the refresh is
				// kept for the next tick.
				this._pendingUpdate = false;
				this.DoRefreshTelemetryStatusDisplay();
			}
		}

		private void DoRefreshTelemetryStatusDisplay()
		{
			// Skips the icon refresh while the application is shutting down.
			if ( this._applicationController.ShuttingDown == false )
			{
				this._hierarchyNode.RefreshAllImages();
				this.UpdateEmphasis();
			}
		}

		#region Event Handlers

		private void treeView_MouseHover( object sender, System.EventArgs e )
		{
			ITreeNode node = this.treeView.SelectedNode as ITreeNode;
			if ( node != null )
			{
				// Hover uses the selected node, not the node under the pointer, and passes the
				// cursor position along with its subject.
				this._applicationController.SetHoverContextFromLeaf( node.CommandMemento().Subject, Cursor.Position );
			}
		}

		private void treeView_MouseUp( object sender, MouseEventArgs e )
		{
			// Handle the case that someone tabs to the tree view and use the arrow keys to change selection instead of clicking.
			if ( this._mouseDownInTree )
			{
				ITreeNode node = this.treeView.SelectedNode as ITreeNode;
				if ( node != null )
				{
					// Applies the selection that the click produced once the mouse is released.
					this._applicationController.SetSelectionContextFromLeaf( node.CommandMemento().Subject );
				}
			}
			this._mouseDownInTree = false;
		}

		private void treeView_MouseDown( object sender, MouseEventArgs e )
		{
			this._mouseDownInTree = true;
		}

		private void treeView_DoubleClick( object sender, System.EventArgs e )
		{
		}

		#endregion

		private void loadIfNecessary()
		{
			// Runs once, and never in the designer, where ObjectFactory services would not be set
			// up.
			if ( this._loaded == false && this.DesignMode == false )
			{
				this._hierarchyNode = new HierarchyNode( ObjectFactory.GetInstance<OBDEREN.PRINOMEX.Domain.IProjectHierarchy>() );
				this.treeView.Nodes.Add( this._hierarchyNode );

				IEventPublisher eventPublisher = ObjectFactory.GetInstance<IEventPublisher>();
				eventPublisher.AddListener( this );
				// Registers both as an event listener and for system events; unregister undoes
				// both.
				eventPublisher.RegisterForSystemEvents( this );
				this._loaded = true;
			}
		}

		private void treeView_NodeMouseClick( object sender, System.Windows.Forms.TreeNodeMouseClickEventArgs e )
		{
			if ( e.Button == MouseButtons.Right )
			{
				ITreeNode node = (ITreeNode) e.Node;

				this._menuManager.ContextMenuRequested( node );
				// The MenuManager fills the context strip for this node before the strip is shown
				// at the click location.
				this._contextMenuStrip.Show( this, e.Location );
			}
		}

		private void treeView_NodeMouseDoubleClick( object sender, System.Windows.Forms.TreeNodeMouseClickEventArgs e )
		{
			ITreeNode node = (ITreeNode) e.Node;

			this._applicationController.OpenScreenFromNode( node );
		}

		/// <summary>
		/// Prepare menu commands for node before it is selected.
		/// </summary>
		private void treeView_BeforeSelect( object sender, System.Windows.Forms.TreeViewCancelEventArgs e )
		{
			// Non-ITreeNode nodes are refused by cancelling the selection. For valid nodes the
			// menus and selection context are prepared before the tree commits the change.
			ITreeNode node = e.Node as ITreeNode;
			try
			{
				if ( node != null )
				{
					node.BeforeSelect();
					this._applicationController.SetSelectionContextFromLeaf( node.CommandMemento().Subject );
					this._menuManager.NodeSelected( node, true );
				}
				else
					e.Cancel = true;
			}
			catch ( System.NullReferenceException )
			{
				// Writes to the trace which of the references used above were null, then rethrows
				// so the exception still propagates.
				Trace.WriteLine(string.Format("error trapped in treeView_BeforeSelect - e.node [{0}], e.node.CommandMemento[{1}], _applicationController[{2}], _menuManager[{3}]",
					node == null ? "is null" : "NOT null",
					node.CommandMemento() == null ? "is null" : "NOT null",
					_applicationController == null ? "is null" : "NOT null",
					_menuManager == null ? "is null" : "NOT null"));
				throw;
			}
		}

		private void treeView_BeforeLabelEdit( object sender, System.Windows.Forms.NodeLabelEditEventArgs e )
		{
			ITreeNode n = (ITreeNode) e.Node;
			if ( n != null && n.ScreenSubject != null )
			{
				// Starting to edit a chip label switches the customer-reference-designator
				// preference on and saves it. The branch below then applies to every chip.
				if ( n.ScreenSubject.IsDeviceChip == true && global::PRINOMEX.PropertyStuff.AppPreferences.Instance.UseCustomerReferenceDesignators == false )
				{
					global::PRINOMEX.PropertyStuff.AppPreferences.Instance.UseCustomerReferenceDesignators = true;
					global::PRINOMEX.PropertyStuff.AppPreferences.Instance.SaveToPersistence();
				}

				if ( n.ScreenSubject.IsDeviceChip == true && global::PRINOMEX.PropertyStuff.AppPreferences.Instance.UseCustomerReferenceDesignators == true )
				{
					// Puts the chip name without its address into the edit box, so the user edits
					// only the designator part.
					e.Node.Text = n.ScreenSubject.DevicePage.Chip.NameWithoutAddress;
					this.treeView.Update();
					return;
				}
				else if ( n.ScreenSubject.IsDevicePage == true )
				{
					IProjectConfigState configState = ObjectFactory.GetInstance<IProjectConfigState>();
					if ( configState.HasMultiphaseConfig == true )
					{
						MultiphaseRailGroup railGroup = configState.MultiphaseConfigState.GetRailForChan( n.ScreenSubject.DevicePage );
						if ( railGroup != null )
						{
							// A device page that belongs to a multiphase rail is edited under the
							// rail's name instead of its own label.
							e.Node.Text = railGroup.RailName;
						}
					}
				}
			}

			// Editing is refused for nodes whose CanEditLabel is false, even after the text
			// changes above.
			e.CancelEdit = ( n.CanEditLabel() == false );
		}

		private void treeView_AfterLabelEdit( object sender, NodeLabelEditEventArgs e )
		{
			// A null label means the edit was cancelled, and an unchanged label needs no work.
			if ( e.Label != null && e.Label != e.Node.Text )
			{
				// Prevent us from processing the event we may cause by changing the label name.
				if ( inLabelEdit == true )
				{
					return;
				}
				inLabelEdit = true;
				try
				{
					TreeNode node = e.Node;
					if ( e.Label != null )
					{
						ITreeNode itn = e.Node as ITreeNode;
						if ( itn != null )
						{
							// Only nodes whose command subject is a TaggedLeaf are renamed; other
							// nodes keep their old label.
							TaggedLeaf taggedLeaf = itn.CommandMemento().Subject as TaggedLeaf;
							if ( taggedLeaf != null )
							{
								TreeView tv = node.TreeView;
								bool renameMPRail = false;
								MultiphaseRailGroup railGroup = null;
								if ( itn.ScreenSubject.IsDevicePage )
								{
									IProjectConfigState configState = ObjectFactory.GetInstance<IProjectConfigState>();
									if ( configState.HasMultiphaseConfig == true )
									{
										railGroup = configState.MultiphaseConfigState.GetRailForChan( itn.ScreenSubject.DevicePage );
										if ( railGroup != null )
										{
											renameMPRail = true;
										}
									}
								}

								// A rename takes one of three paths. A chip under customer
								// designators stores the new text as its designator and shows the
								// chip's full name. A multiphase rail channel renames the whole
								// rail and refreshes the tree. Any other leaf takes the new text
								// as its own name.
								if ( global::PRINOMEX.PropertyStuff.AppPreferences.Instance.UseCustomerReferenceDesignators == true && itn.ScreenSubject.IsDeviceChip == true )
								{
									itn.ScreenSubject.DevicePage.Chip.CustomerReferenceDesignator = e.Label;
									e.Node.Text = itn.ScreenSubject.DevicePage.Chip.Name;
								}
								else if ( renameMPRail == true )
								{
									railGroup.RailName = e.Label;
									IProjectConfigState configState = ObjectFactory.GetInstance<IProjectConfigState>();
									// The rail name is copied into the project config state, and
									// RefreshState then redraws every node that shows the rail.
									configState.MultiphaseConfigState.CopyWizardSettingsToConfigState( configState as ProjectConfigState );

									this.RefreshState();
								}
								else
								{
									e.Node.Text = e.Label;
									taggedLeaf.Name = e.Label;
									node= tv.SelectedNode;
								}

								// Actually force the selection. Interesting. We need the deselect before the select
								// because SelectedNode = node if node is already selected will just return and do nothing.
								// Kind of confusing, but necessary here.
								if ( node != null )
								{
									// Re-raises BeforeSelect for the node, so the selection
									// context and menus pick up the new name. AfterSelect stays
									// muted because inLabelEdit is still true.
									tv.SelectedNode = null;
									tv.SelectedNode = node;
								}
							}
						}

						// automatically select the next editable node after editing a designator - awesome feature!
						if ( itn.ScreenSubject.IsDevicePage == true )
						{
							// After a device page is renamed, the edit moves to the next editable
							// device page and starts there, so the user can rename nodes one after
							// another.
							TreeNode nextNode = this.findNextEditNode( node );
							if ( nextNode != null )
							{
								this.treeView.SelectedNode = nextNode;
								this.treeView.StartLabelEdit();
							}
						}
					}

				}
				finally
				{
					inLabelEdit = false;
				}
			}
		}

		private TreeNode findNextEditNode( TreeNode refNode )
		{
			TreeNode candidateNode = this.findNextEditableWithWrap( refNode );
			return candidateNode;
		}

		private TreeNode firstChildEditable( TreeNode n )
		{
			foreach ( TreeNode child in n.Nodes )
			{
				if ( this.isEditable( child ) == true )
					return child;
				TreeNode candidate = this.firstChildEditable( child );
				if ( candidate != null )
					return candidate;
			}
			return null;
		}

		private bool isEditable( TreeNode child )
		{
			return child is ITreeNode && ( child as ITreeNode ).CanEditLabel() == true;
		}

		private TreeNode firstNode( TreeView v )
		{
			return v.Nodes[0];
		}

		private TreeNode topParent( TreeNode n )
		{
			if ( n.Parent == null )
				return n;
			return topParent( n.Parent );
		}

		private TreeNode findNextEditableWithWrap()
		{
			return findNextEditableWithWrap( treeView.SelectedNode );
		}

		private IEnumerable<TreeNode> recursiveListAllEditableNodesInOrder( TreeNodeCollection nodes )
		{
			foreach( TreeNode n in nodes )
			{
				// Only editable device pages are yielded, in pre-order: a parent comes before its
				// children, and siblings keep tree order.
				if ( this.isEditable( n ) == true && ( n as ITreeNode ).ScreenSubject.IsDevicePage == true )
				{
					yield return n;
				}

				foreach( TreeNode child in this.recursiveListAllEditableNodesInOrder( n.Nodes ) )
					yield return child;
			}
		}

		private TreeNode findNextEditableWithWrap( TreeNode n )
		{
			List<TreeNode> allList = this.allEditableNodes;
			for( int i = 0; i < allList.Count; i++ )
			{
				// Nodes are matched on index, text and full path together rather than by
				// reference. A node rebuilt with the same place and label is still found after a
				// refresh; the selected node a refresh left out of the tree (Mono keeps it selected
				// when its parent goes) has no full path and is matched on index and text.
				if ( allList[i].Index == n.Index && allList[i].Text == n.Text &&
					( n.TreeView == null || allList[i].FullPath.Equals( n.FullPath ) ) )
				{
					// Wraps to the first node after the last. With editable nodes A, B, C and n
					// matching C (i = 2), A is returned.
					if ( i < allList.Count - 1 )
						return allList[i + 1];
					else
						return allList[0];
				}
			}
			// If n matches no editable node, n itself is returned, so callers keep the current
			// selection.
			return n;
		}

		private void treeView_ControlAdded( object sender, ControlEventArgs e )
		{
		}

		private void updateMenus()
		{
			updateMenus( false );
		}

		private void updateMenus( bool forceUpdate )
		{
			if ( this.treeView.SelectedNode != null )
			{
				// Every selected node is cast to ITreeNode here, so the tree is expected to hold
				// only ITreeNode nodes.
				ITreeNode n = (ITreeNode) this.treeView.SelectedNode;

				// Must call beforeSelect for the "valid" check below to be good.
				n.BeforeSelect();
				this._menuManager.NodeSelected( n, forceUpdate );
			}
		}

		private void updateAllIcons()
		{
			using ( HoldUpdates.Disposable( this.treeView ) )
			{
				this._hierarchyNode.RefreshNodes();
			}
		}

		private void treeView_AfterSelect( object sender, System.Windows.Forms.TreeViewEventArgs e )
		{
			// A selection opens a screen only when the user made it, with no refresh, selection
			// sync, label edit, online change or shutdown in progress.
			if ( this._internalRefresh == false && this._syncingSelection == false
				&& this._applicationController.OnlineChanging == false
				&& inLabelEdit == false
				&& this._applicationController.ShuttingDown == false )
			{
				// Marks the screen opening as local, so the focused-subject event it raises is not
				// turned back into a tree selection.
				this._localAction = true;
				try
				{
					ITreeNode node = (ITreeNode) e.Node;

					bool isChip = node.ScreenSubject.IsDeviceChip;

					System.Type type = node.GetType();
					const bool FORCE_RELOAD = false;
					this._applicationController.OpenScreenFromNode( node, FORCE_RELOAD );
				}
				finally
				{
					this._localAction = false;
				}
			}
		}

		// Allow us to catch F2 and initiate editing of the node.
		private void treeView_KeyDown( object sender, KeyEventArgs e )
		{
			if ( e.KeyCode == Keys.F2 )
			{
				// F2 starts a label edit only on a selected node that allows it.
				if ( this.treeView.SelectedNode != null && this.isEditable( this.treeView.SelectedNode ) == true )
				{
					this.treeView.StartLabelEdit();
				}
			}

			if ( e.KeyCode == Keys.Delete )
			{
				if ( this.treeView.SelectedNode != null && this.treeView.SelectedNode is ChipNode )
				{
					// Delete acts only when a ChipNode is selected and asks the application
					// controller to remove its chip.
					ObjectFactory.GetInstance<IApplicationController>().RemoveChip( ( this.treeView.SelectedNode as ChipNode ).Chip );
					this.treeView.StartLabelEdit();
				}
			}
		}

		// Select the node corresponding to the subject referenced by the scren that is focused first.
		private void selectNodeFromSubject( IScreenSubject subject )
		{
			if ( this._applicationController.FocusedSubject == null )
				return;

			if ( this._syncingSelection == true || this._localAction == true )
				return;

			this._syncingSelection = true;
			try
			{
				ITreeNode curSelectedNode = this.treeView.SelectedNode as ITreeNode;
				// The selection moves only when it differs from the subject, which avoids a
				// redundant select and its events.
				if ( curSelectedNode == null || curSelectedNode.ScreenSubject.Equals( subject ) == false )
				{
					TreeNode tn = this.findSubject( this.treeView.Nodes, subject );
					if ( tn != null )
					{
						this.treeView.SelectedNode = tn;
					}
				}
			}
			finally
			{
				this._syncingSelection = false;
			}
		}

		//-------------------------------------------------------------------------------------------------------------
		private TreeNode findSubject( TreeNodeCollection nodes, IScreenSubject subject )
		{
			TreeNode node = null;
			foreach ( TreeNode n in nodes )
			{
				// Depth-first search that returns the first node whose subject equals the given
				// one, or null. Every node is cast to ITreeNode.
				if ( ( (ITreeNode) n ).ScreenSubject.Equals( subject ) == true )
				{
					node = n;
					break;
				}

				node = findSubject( n.Nodes, subject );
				if ( node != null )
				{
					break;
				}
			}
			return ( node );
		}

		//-------------------------------------------------------------------------------------------------------------
		private TreeNode findPageRef( TreeNodeCollection nodes, Linear.Common.Interfaces.IPageRef pageRef )
		{
			TreeNode node = null;
			foreach( TreeNode n in nodes )
			{
				// Compares page references only on device-page nodes, depth-first, and returns the
				// first match or null.
				if ( ( (ITreeNode ) n ).ScreenSubject.IsDevicePage == true && ( (ITreeNode ) n ).ScreenSubject.DevicePage.PageRef.Equals( pageRef ) == true)
				{
					node = n;
					break;
				}

				node = findPageRef( n.Nodes, pageRef );
				if ( node != null )
				{
					break;
				}
			}
			return ( node );
		}

		private void comboBox1_SelectedIndexChanged( object sender, System.EventArgs e )
		{
			// "Chips" selects chip grouping. Any other item, including "Groups", selects
			// eGroupBy.Rails.
			bool chips = comboBox1.SelectedItem.ToString() == "Chips";

			if ( chips == true )
			{
				this._groupBy = eGroupBy.Chips;
			}
			else
			{
				this._groupBy = eGroupBy.Rails;
			}

			if ( this._groupBy != this._lastGroupBy )
			{
				// The controller's grouping is updated before the rebuild, and icons are refreshed
				// afterwards for the new nodes.
				ObjectFactory.GetInstance<IApplicationController>().GroupBy = this._groupBy;

				this._hierarchyNode.RebuildFromModel( this._groupBy );
				this.updateAllIcons();
			}
			
			this._lastGroupBy = this._groupBy;
		}

		private void linkLabelEditGroups_LinkClicked( object sender, LinkLabelLinkClickedEventArgs e )
		{
			this.editDeviceSets();
		}

		private void editDeviceSets()
		{
			// A second click on the link brings the open editor to the front instead of opening
			// another one.
			if ( this._editAllDeviceSets == null )
			{
				this._editAllDeviceSets = new EditAllDeviceSets();
				this._editAllDeviceSets.Closed += new System.EventHandler( _editAllDeviceSets_Closed );
				this._editAllDeviceSets.Show( this );
			}
			else
			{
				this._editAllDeviceSets.BringToFront();
			}
		}

		private void _editAllDeviceSets_Closed( object sender, EventArgs e )
		{
			// Detaches the handler and forgets the editor, so the next click creates a new one.
			// The links are then rebuilt to show any changes made in the editor.
			this._editAllDeviceSets.Closed -= new System.EventHandler( _editAllDeviceSets_Closed );
			this._editAllDeviceSets = null;
			this.updateDeviceSets();
		}

		/// <summary>
		/// Call when device set changes in device set edit dialog. Refreshes the device set links.
		/// </summary>
		private void updateDeviceSets()
		{
			// Remove any click handlers we have previously added before clearing the control list and
			// whacking any memory associated with the device set linkLabel.
			foreach( System.Windows.Forms.Control c in this.flowLayoutPanel1.Controls )
			{
				if ( c is LinkLabel && c != this.linkLabelAll && c != this.linkLabelEditGroups )
				{
					c.Click -= new EventHandler( this.deviceSetLink_Click );
				}
			}
			// Clearing also removes the two fixed links, which are added back below, at the start
			// and the end.
			this.flowLayoutPanel1.Controls.Clear();

			if ( this.linkLabelNormalFont == null )
			{
				LinkLabel lb = new LinkLabel();
				this.linkLabelBoldFont = new Font( lb.Font.FontFamily, 10, FontStyle.Bold );
				this.linkLabelNormalFont = new Font( lb.Font.FontFamily, 10, FontStyle.Regular );
			}

			this.flowLayoutPanel1.Controls.Add( this.linkLabelAll );

			IProjectConfigState projectConfigState = ObjectFactory.GetInstance<IProjectConfigState>();
			// "All" counts as selected when there are no device sets at all or when none is
			// selected; it is then drawn bold on yellow.
			bool allSet = projectConfigState.HasAnyDeviceSets == false ? true : projectConfigState.DeviceSetsConfig.SelectedDeviceSet == null;
			this.linkLabelAll.Font = allSet == true ? linkLabelBoldFont : linkLabelNormalFont;
			this.linkLabelAll.BackColor = allSet == true ? System.Drawing.Color.Yellow : System.Drawing.SystemColors.Control;

			if ( projectConfigState.HasAnyDeviceSets == true )
			{
				foreach( OBDEREN.PRINOMEX.Domain.DeviceSet ds in projectConfigState.DeviceSetsConfig.DeviceSets )
				{
					LinkLabel lb = new LinkLabel();
					bool selected = ds == projectConfigState.DeviceSetsConfig.SelectedDeviceSet;

					lb.Font = selected == true ? linkLabelBoldFont : linkLabelNormalFont;
					lb.AutoSize = true;
					lb.BackColor = selected == true ? System.Drawing.Color.Yellow : System.Drawing.SystemColors.Control;
					lb.Text = ds.DeviceSetName;
					// The DeviceSet is kept in Tag so deviceSetLink_Click can find the set from
					// the clicked label.
					lb.Tag = ds;
					lb.Click += new EventHandler( deviceSetLink_Click );

					this.flowLayoutPanel1.Controls.Add( lb );
				}
			}		

			this.flowLayoutPanel1.Controls.Add( this.linkLabelEditGroups );
		}

		private void deviceSetLink_Click( object sender, EventArgs e )
		{
			if ( sender is LinkLabel )
			{
				OBDEREN.PRINOMEX.Domain.DeviceSet ds = ( sender as LinkLabel ).Tag as OBDEREN.PRINOMEX.Domain.DeviceSet;
				if ( ds != null )
				{
					selectDeviceSet( ds );
				}
			}
			// Links are rebuilt after each click so the bold and yellow highlight moves to the new
			// selection.
			this.updateDeviceSets();
		}

		private void linkLabelAll_LinkClicked( object sender, LinkLabelLinkClickedEventArgs e )
		{
			selectDeviceSet( null );
			this.updateDeviceSets();
		}

		private void selectDeviceSet( OBDEREN.PRINOMEX.Domain.DeviceSet set )
		{
			// A light yellow tree background shows that a device set is filtering the view; white
			// means all devices are shown.
			this.treeView.BackColor = set == null ? System.Drawing.Color.White : System.Drawing.Color.LightYellow;
			ObjectFactory.GetInstance<IApplicationController>().SelectDeviceSet( set );
		}

    }
}
