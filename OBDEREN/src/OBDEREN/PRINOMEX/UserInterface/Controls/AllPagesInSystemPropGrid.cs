/*
 * Hosts a low-level all-pages property grid inside a dockable tool panel and forwards most
 * register display calls straight to it. Telemetry refreshes are deferred: a pending flag is set,
 * and a 200 ms UI timer enabled on load refreshes through Invoke when the application is idle and
 * fully online, with _inUpdate blocking nested runs. Inner-grid selection changes are re-raised as
 * SelectedPropsChanged while _propagatingSelectionChange is set, and FocusedSubjectChanged events
 * sync the grid to the focused subject except during that window.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using PropertyGrid=VisualHint.SmartPropertyGrid.PropertyGrid;

using Linear.Common;


using OBDEREN.PRINOMEX;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Engine;
using OBDEREN.PRINOMEX.UserInterface.Suites;
using OBDEREN.PRINOMEX.UserInterface.Prototypes.Controls;
using OBDEREN.PRINOMEX.UserInterface.ScreenWorkflow;
using PRINOMEX.PropertyStuff;
using Prodige.Drawing;
using OBDEREN.PRINOMEX.UserInterface.Commands;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
  // Extended SmartPropertyGrid control.
  // Displays all pages for a selected device or module.

  public class AllPagesInSystemPropGrid : AdjustableToolPanel, IAllPagesRegisterView, IDevicePageRegisterView, IRegisterView, IListener<FocusedSubjectChanged>, IListener<SelectedRegisterChanged>
  {

    /// <summary>
    /// True only while an inner-grid selection change is being re-raised; a FocusedSubjectChanged
    /// arriving in that window is ignored so it does not push a selection back into the grid.
    /// </summary>
    private bool _propagatingSelectionChange = false;

    /// <summary>
    /// Set for the duration of a telemetry refresh; a refresh requested while one is running is
    /// skipped rather than nested.
    /// </summary>
    private bool _inUpdate = false;

    /// <summary>
    /// Set by RefreshTelemetryStatusDisplay and read by each timer tick as one of three conditions
    /// for refreshing.
    /// </summary>
    private bool _pendingUpdate = false;

    /// <summary>
    /// A Windows Forms timer, so Tick runs on the UI thread; it stays stopped until OnLoad enables
    /// it.
    /// </summary>
    private System.Windows.Forms.Timer _updateTimer;

    #region Initialize constructor

    ///  <summary>
    ///  Default Constructor.
    ///  </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public AllPagesInSystemPropGrid()
    {
      _updateTimer = new System.Windows.Forms.Timer();

      this.InitializeComponent();

      _updateTimer.Interval = 200;
      _updateTimer.Tick += new EventHandler(_updateTimer_Tick);

      // Inner-grid selection changes are routed through this handler so they can be re-raised as
      // this panel's SelectedPropsChanged.
      cltLowLevelAllPagesPropertyGrid1.SelectedPropsChanged += new EventHandler(cltLowLevelAllPagesPropertyGrid1_SelectedPropsChanged);

      // Registration through the publisher keeps a reference to this panel; Dispose removes it,
      // so the panel stays listed until it is disposed.
      ObjectFactory.GetInstance<IEventPublisher>().AddListener(this); //I want to know when selection in other grid changes...

      cltLowLevelAllPagesPropertyGrid1.CommentsVisibility = false;

      ColorManager.Instance.ResetColorIndex();

    }

    #endregion

    #region IReportsSelectedProperty

    /// <summary>
    /// Backed by the tab caption: the setter writes TabText and Text and invalidates to repaint, so
    /// the getter also returns what Start set.
    /// </summary>
    public string SelectedPropertyName
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return TabText; }

      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        TabText = value;
        Text = value;
        Invalidate();
      }
    }

    #endregion

    #region IViewRegister

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void HandleEvent(SelectedRegisterChanged subject)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void DecorateAll()
    {
      cltLowLevelAllPagesPropertyGrid1.DecorateAll();
    }

    public OBDEREN.PRINOMEX.UserInterface.Prototypes.Controls.CltLowLevelPropertyGrid Grid
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return cltLowLevelAllPagesPropertyGrid1; }
    }

    public ILeaf SelectionContext
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return cltLowLevelAllPagesPropertyGrid1.SelectedLeaf; }
    }


    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Start(string headerText)
    {
      TabText = this.Text = headerText;
    }

    #endregion

    #region IDevicePageRegisterView Implementation

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void DisplayPageRegisters(OBDEREN.PRINOMEX.Domain.Protocols.PmBus.IDevicePage page)
    {
      cltLowLevelAllPagesPropertyGrid1.DisplayPageRegisters(page);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void RefreshRegisterDisplay()
    {
      cltLowLevelAllPagesPropertyGrid1.RefreshRegisterDisplay();
    }

    /// <summary>
    /// Does not touch the grid; it only marks a refresh as pending for the timer to perform later
    /// on the UI thread.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void RefreshTelemetryStatusDisplay()
    {
      _pendingUpdate = true;
    }

    // some clients want to know when the selection has changed, so this is a way we can tell them.
    public event EventHandler SelectedPropsChanged;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void RebuildRegisterDisplay()
    {
      cltLowLevelAllPagesPropertyGrid1.RebuildRegisterDisplay();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void ClearDisplay()
    {
      Grid.Clear();
      Grid.SelectedObject = null; // We need this because e.g. "RebuildRGisterDisplay" uses the selectedObject and the selected decode mode.
    }


    /// <summary>
    /// Hands the bag to the inner grid, then, when settings review mode is on in the preferences,
    /// decorates all properties so the new contents are decorated too.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void DisplayPropertyMetaBag(MetaPropertyBag bag)
    {
      cltLowLevelAllPagesPropertyGrid1.DisplayPropertyMetaBag(bag);
      updateHeaderInfo();
      if (AppPreferences.Instance.EnableSettingsReviewMode)
      {
        DecorateAll();
      }
    }

    #endregion

    #region Event Listener Interface


    [MethodImpl(MethodImplOptions.NoInlining)]
    public void HandleEvent(FocusedSubjectChanged subject)
    {
      // Outside a re-raise, syncs to the focused subject fetched from the application controller
      // rather than to anything carried by the event argument.
      if (!_propagatingSelectionChange)
        syncSelectionToSubject(ObjectFactory.GetInstance<IApplicationController>().FocusedSubject);
    }

    #endregion

    #region Tab integration (used by SystemSummaryView)

    [MethodImpl(MethodImplOptions.NoInlining)]
    public string GetRegisterSummaryForAllPages()
    {
      return cltLowLevelAllPagesPropertyGrid1.GetRegisterSummaryForAllPages();
    }

    #endregion

    #region Private Methods

    /// <summary>
    /// Enabling the timer only after load means no telemetry tick runs before the control is
    /// loaded.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);
      _updateTimer.Enabled = true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    void cltLowLevelAllPagesPropertyGrid1_SelectedPropsChanged(object sender, EventArgs e)
    {
      {
        _propagatingSelectionChange = true;
        try
        {
          // Records whether focus was inside the panel before notifying, so focus can be given
          // back to the panel if a handler moves it.
          var pres =  this.ContainsFocus;

          if (SelectedPropsChanged != null)
          {
            SelectedPropsChanged(this, new EventArgs());
          }

          if (pres == true)
            this.Focus();
        }
        finally
        {
          // Cleared in finally so that a throwing handler cannot leave focused-subject syncing
          // switched off.
          _propagatingSelectionChange = false;
        }
      }
    }


    [MethodImpl(MethodImplOptions.NoInlining)]
    void DoRefreshTelemetryStatusDisplay()
    {
      // Invoke needs a window handle, so without one, while hidden, or while a refresh is already
      // running, the request is dropped; Invoke then runs the helper synchronously on the UI
      // thread.
      if (!IsHandleCreated) return;
      if (!this.Visible) return;
      if (_inUpdate) return;   //Already handling...
      VoidDelegate f = new VoidDelegate(DoRefreshTelemetryStatusDisplayHelper);
      this.Invoke(f);
    }

    delegate void VoidDelegate();

    [MethodImpl(MethodImplOptions.NoInlining)]
    void DoRefreshTelemetryStatusDisplayHelper()
    {
      // The flag is cleared in finally, so an exception from the grid cannot block later
      // refreshes.
      _inUpdate = true;
      try
      {
        updateTelemetryDisplays();
      }
      finally
      {
        _inUpdate = false;
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    void updateTelemetryDisplays()
    {
      cltLowLevelAllPagesPropertyGrid1.RefreshTelemetryStatusDisplay();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    void _updateTimer_Tick(object sender, EventArgs e)
    {
      // All three conditions must hold; && short-circuits, so IsFullyOnline is queried only when
      // the GUI is idle and a refresh is pending.
      if (
          ObjectFactory.GetInstance<IApplicationController>().GUIIdle &&
        _pendingUpdate
        && 
          ObjectFactory.GetInstance<IApplicationController>().IsFullyOnline)
        DoRefreshTelemetryStatusDisplay();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void updateHeaderInfo()
    {
    }

    /// <summary>
    /// Exceptions from SelectSubject are caught and traced with their message, so they do not
    /// escape the event handler.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void syncSelectionToSubject(IScreenSubject subject)
    {
      try
      {
        cltLowLevelAllPagesPropertyGrid1.SelectSubject(subject);
      }
      catch (Exception e)
      {
        System.Diagnostics.Trace.WriteLine("I was unable to sync to the selected subject: " + e.Message);
      }
    }

    #endregion

    #region Cleanup

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    ~AllPagesInSystemPropGrid()
  {
      ObjectFactory.GetInstance<IEventPublisher>().RemoveListener(this);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected override void Dispose(bool disposing)
  {
    // Managed cleanup runs only when disposing: the panel unregisters first so no more events
    // reach it, then stops and disposes the timer so no tick refreshes a disposed control.
    if (disposing)
    {
      ObjectFactory.GetInstance<IEventPublisher>().RemoveListener(this);
      _updateTimer.Stop();
      _updateTimer.Dispose();
    }
    if (disposing && (components != null))
    {
      components.Dispose();
    }
    base.Dispose(disposing);
  }


    #endregion

    #region Component Designer generated code

    private System.ComponentModel.IContainer components;
    private OBDEREN.PRINOMEX.UserInterface.Prototypes.Controls.CltLowLevelAllPagesPropertyGrid cltLowLevelAllPagesPropertyGrid1;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Label lblSelectedItem;
    private System.Windows.Forms.Panel panelOverview;
    private System.Windows.Forms.Panel panel3;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Splitter splitter1;
    private Prodige.Drawing.Canvas canvas1;
    private OBDEREN.PRINOMEX.UserInterface.Controls.SystemSequencingPlotPicture systemSequencingPlotPicture1;

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AllPagesInSystemPropGrid));
      this.cltLowLevelAllPagesPropertyGrid1 = new OBDEREN.PRINOMEX.UserInterface.Prototypes.Controls.CltLowLevelAllPagesPropertyGrid(this.components);
      this.panel1 = new System.Windows.Forms.Panel();
      this.lblSelectedItem = new System.Windows.Forms.Label();
      this.panelOverview = new System.Windows.Forms.Panel();
      this.canvas1 = new Prodige.Drawing.Canvas();
      this.systemSequencingPlotPicture1 = new OBDEREN.PRINOMEX.UserInterface.Controls.SystemSequencingPlotPicture();
      this.panel3 = new System.Windows.Forms.Panel();
      this.label1 = new System.Windows.Forms.Label();
      this.splitter1 = new System.Windows.Forms.Splitter();
      ((System.ComponentModel.ISupportInitialize)(this.cltLowLevelAllPagesPropertyGrid1)).BeginInit();
      this.cltLowLevelAllPagesPropertyGrid1.SuspendLayout();
      this.panel1.SuspendLayout();
      this.panelOverview.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.systemSequencingPlotPicture1)).BeginInit();
      this.panel3.SuspendLayout();
      this.SuspendLayout();
      // 
      // cltLowLevelUnit1
      // 
      this.cltLowLevelAllPagesPropertyGrid1.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.cltLowLevelAllPagesPropertyGrid1.Controls.Add(this.panel1);
      this.cltLowLevelAllPagesPropertyGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.cltLowLevelAllPagesPropertyGrid1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.cltLowLevelAllPagesPropertyGrid1.Location = new System.Drawing.Point(4, 4);
      this.cltLowLevelAllPagesPropertyGrid1.Name = "cltLowLevelUnit1";
      this.cltLowLevelAllPagesPropertyGrid1.NavigationKeyMode = VisualHint.SmartPropertyGrid.PropertyGrid.NavigationKeyModes.TabKey;
      this.cltLowLevelAllPagesPropertyGrid1.SelectedNotFocusedBackColor = System.Drawing.SystemColors.Control;
      this.cltLowLevelAllPagesPropertyGrid1.Size = new System.Drawing.Size(322, 279);
      this.cltLowLevelAllPagesPropertyGrid1.TabIndex = 0;
      this.cltLowLevelAllPagesPropertyGrid1.TabKeyNavigationMode = ((VisualHint.SmartPropertyGrid.PropertyGrid.TabKeyNavigationModes)((VisualHint.SmartPropertyGrid.PropertyGrid.TabKeyNavigationModes.TabKeyInChildProperties | VisualHint.SmartPropertyGrid.PropertyGrid.TabKeyNavigationModes.TabKeySkipReadonlyProperties)));
      this.cltLowLevelAllPagesPropertyGrid1.Text = "cltLowLevelUnit1";
      this.cltLowLevelAllPagesPropertyGrid1.ToolTipMode = VisualHint.SmartPropertyGrid.PropertyGrid.ToolTipModes.ToolTipsOnValuesAndLabels;
      // 
      // panel1
      // 
      this.panel1.BackColor = System.Drawing.SystemColors.Info;
      this.panel1.Controls.Add(this.lblSelectedItem);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel1.Location = new System.Drawing.Point(0, 0);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(322, 19);
      this.panel1.TabIndex = 3;
      // 
      // lblSelectedItem
      // 
      this.lblSelectedItem.BackColor = System.Drawing.SystemColors.Control;
      this.lblSelectedItem.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblSelectedItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblSelectedItem.Location = new System.Drawing.Point(0, 0);
      this.lblSelectedItem.Name = "lblSelectedItem";
      this.lblSelectedItem.Size = new System.Drawing.Size(322, 19);
      this.lblSelectedItem.TabIndex = 1;
      this.lblSelectedItem.Text = "label1";
      this.lblSelectedItem.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // panelOverview
      // 
      this.panelOverview.Controls.Add(this.panel3);
      this.panelOverview.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panelOverview.Location = new System.Drawing.Point(4, 283);
      this.panelOverview.Name = "panelOverview";
      this.panelOverview.Size = new System.Drawing.Size(322, 220);
      this.panelOverview.TabIndex = 1;
      this.panelOverview.Visible = false;
      // 
      // canvas1
      // 
      this.canvas1.AutoSizePicture = true;
      this.canvas1.BackColor = System.Drawing.SystemColors.Window;
      this.canvas1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.canvas1.Location = new System.Drawing.Point(0, 22);
      this.canvas1.Name = "canvas1";
      this.canvas1.Picture = this.systemSequencingPlotPicture1;
      this.canvas1.PicturePadding = new System.Drawing.Size(0, 0);
      this.canvas1.Size = new System.Drawing.Size(322, 198);
      this.canvas1.TabIndex = 6;
      // 
      // panel3
      // 
      this.panel3.Controls.Add(this.label1);
      this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel3.Location = new System.Drawing.Point(0, 0);
      this.panel3.Name = "panel3";
      this.panel3.Size = new System.Drawing.Size(322, 22);
      this.panel3.TabIndex = 4;
      // 
      // label1
      // 
      this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label1.Location = new System.Drawing.Point(0, 0);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(322, 22);
      this.label1.TabIndex = 3;
      this.label1.Text = "(0.0, 500.0, ...)";
      this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
      this.label1.Visible = false;
      // 
      // splitter1
      // 
      this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.splitter1.Location = new System.Drawing.Point(4, 277);
      this.splitter1.Name = "splitter1";
      this.splitter1.Size = new System.Drawing.Size(322, 6);
      this.splitter1.TabIndex = 2;
      this.splitter1.TabStop = false;
      // 
      // AllPagesInSystemPropGrid
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.ClientSize = new System.Drawing.Size(330, 507);
      this.Controls.Add(this.splitter1);
      this.Controls.Add(this.cltLowLevelAllPagesPropertyGrid1);
      this.Controls.Add(this.panelOverview);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "AllPagesInSystemPropGrid";
      this.Padding = new System.Windows.Forms.Padding(4);
      this.TabText = "Registers";
      this.Text = "Registers";
      this.TitleText = "Registers";
      ((System.ComponentModel.ISupportInitialize)(this.cltLowLevelAllPagesPropertyGrid1)).EndInit();
      this.cltLowLevelAllPagesPropertyGrid1.ResumeLayout(false);
      this.panel1.ResumeLayout(false);
      this.panelOverview.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.systemSequencingPlotPicture1)).EndInit();
      this.panel3.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    #endregion
  }

  }
