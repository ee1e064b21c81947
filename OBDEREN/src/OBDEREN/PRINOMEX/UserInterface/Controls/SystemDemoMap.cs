/*
 * Shows a dockable board map window that hosts a TestBoardMap picture inside a BoardMapCanvas and
 * passes touch gestures, clicks and view-selector focus changes on to the map. Telemetry redraws
 * are deferred: RefreshTelemetryStatusInfo only raises a flag. A 200 ms timer, started in OnLoad,
 * then pushes telemetry from the providers given to SetTelemetryProviders into the map and canvas
 * once the application controller reports fully online. Clicking empty space refits the view to
 * the whole system. Double-clicking the map's full-screen spot floats the window over the screen's
 * working area or docks it back as a document.
 */
using Linear.Common;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    /// <summary>
    /// Implements IViewSelectorWatcher so that the map's view selector can report focus changes
    /// back to this window.
    /// </summary>
    public class SystemDemoMap : MultitouchForm , TestBoardMap.IViewSelectorWatcher
    {
        /// <summary>
        /// Selected chip, null until SetSelectedChip is called; it is read only to build the tab
        /// title.
        /// </summary>
        IChip _chip;
        bool _fullScreen;
        /// <summary>
        /// Stays null until SetTelemetryProviders is called, and every telemetry refresh is skipped
        /// while it is null.
        /// </summary>
        List<TestBoardMap.IChannelTelemetryProvider> _providers;
        /// <summary>
        /// Its interval is set in the constructor, but it only starts ticking in OnLoad.
        /// </summary>
        Timer _updateTimer = new Timer();
        Linear.Common.Interfaces.eMfrType _lastMfrType;
        ColorMap _colorMap = new ColorMap();
        /// <summary>
        /// Set by RefreshTelemetryStatusInfo and cleared by the timer only once the system is fully
        /// online, so a request made while offline is held until then.
        /// </summary>
        bool _pendingUpdate;
        /// <summary>
        /// Gates zoom and pan handling; it starts true and no shown code changes it.
        /// </summary>
        bool _decodingGestures = true;

        public SystemDemoMap()
        {
            InitializeComponent();
            _updateTimer.Interval = 200;

            // canvas1 is the visible surface for the map; canvasBoardMap shows the same picture
            // but is created hidden.
            canvas1.Picture = testBoardMap1;
            canvas1.OverlayVisible = true;
            panelMain.Click += panelMain_Click;
            _updateTimer.Tick += _updateTimer_Tick;
            canvas1.Click += _canvas1_Click;
            canvas1.DoubleClick += canvas1_DoubleClick;
        }

        public string StatusText 
        {
            get
            {
                return canvas1.StatusText;
            }
            set
            {
                canvas1.StatusText = value;
            }
        }

        public TestBoardMap.IViewSelector ViewSelector
        {
            get
            {
                return testBoardMap1.ViewSelector;
            }
            set
            {
                // Registering this window as the selector's watcher is what makes the selector
                // call OnFocusChanged later.
                testBoardMap1.ViewSelector = value;
                if(value != null)
                {
                    value.ViewSelectorWatcher = this;
                }
            }
        }

        public bool DemoMode
        {
            get
            {
                return testBoardMap1.DemoMode;
            }
            set
            {
                testBoardMap1.DemoMode = value;
            }
        }

#region Touch and gestures
        public override void OnGestureZoom(Point ptCenter, float scaleFactor)
        {
            if(_decodingGestures)
            {
                base.OnGestureZoom(ptCenter, scaleFactor);
                // The base form handles the gesture first, then the map scales about the pinch
                // centre.
                testBoardMap1.ScaleAround(ptCenter, scaleFactor);
            }
            
        }

        public override void OnGesturePan(System.Drawing.Point ptStart, System.Drawing.Point ptEnd)
        {
            if(_decodingGestures)
            {
                base.OnGesturePan(ptStart, ptEnd);
                testBoardMap1.Pan(ptStart , ptEnd);
            }
        }

        #endregion Touch and gestures

        #region IViewSelectorWatcher
        /// <summary>
        /// The info argument is not used; the map re-reads its focus from its own selector.
        /// </summary>
        public void OnFocusChanged(TestBoardMap.GUIFocusInfo info)
        {
            testBoardMap1.UpdateFromViewSelector();
        }
        #endregion IViewSelectorWatcher
        /// <summary>
        /// Keeps the list reference without copying it, so changes made to the list later show up
        /// on the next refresh.
        /// </summary>
        public void SetTelemetryProviders(List<TestBoardMap.IChannelTelemetryProvider> providers)
        {
            _providers = providers;
        }
        #region IChannelActionWatcher
        public void SetControlActionWatchers(List<TestBoardMap.IControlActionWatcher> watchers)
        {
            testBoardMap1.SetControlActionWatchers(watchers);
        }
        #endregion IChannelActionWatcher

        #region IChipSelectionWatcher

        /// <summary>
        /// Order: store the chip, retitle the tab, refresh the shared color map, then update panel
        /// visibility.
        /// </summary>
        public void SetSelectedChip(IChip chip)
        {
            _chip = chip;
            setTabText();
            ColorMap.UpdateColorMap();

            bool online = ObjectFactory.GetInstance<IApplicationController>().SystemOnline;
            updateGUI(online);

        }
        #endregion IChipSelectionWatcher



        #region Per-chip color themes

        /// <summary>
        /// Several calls within one 200 ms tick collapse into a single redraw on the next
        /// qualifying tick.
        /// </summary>
        public void RefreshTelemetryStatusInfo()
        {
            _pendingUpdate = true;
        }

        public void RebuildFromHierarchy(IProjectHierarchy subject)
        {
            try
            {
                // The finally block restores the normal cursor even if the rebuild throws.
                Application.UseWaitCursor = true;
                testBoardMap1.RebuildFromHierarchy(subject);
            }
            finally
            {
                Application.UseWaitCursor = false;
            }

        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            testBoardMap1.FitViewToSystem();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            _updateTimer.Enabled = true;
            // The first build uses the project hierarchy resolved from ObjectFactory; later builds
            // come through RebuildFromHierarchy.
            testBoardMap1.RebuildFromHierarchy(ObjectFactory.GetInstance<IProjectHierarchy>());
        }

        protected override void OnTouchMove(object sender, MultitouchForm.WMTouchEventArgs args)
        {
            base.OnTouchMove(sender, args);
            testBoardMap1.OnTouchMove(sender, args);
        }

        protected override void OnTouchUp(object sender, MultitouchForm.WMTouchEventArgs args)
        {
            base.OnTouchMove(sender, args);
            testBoardMap1.OnTouchUp(sender, args);
        }

        private void canvas1_DoubleClick(object sender, EventArgs e)
        {
            // Only mouse double-clicks are handled, and the toggle runs only when the point hits
            // the map's full-screen area.
            if(e is MouseEventArgs)
            {
                var mouseEvent = e as MouseEventArgs;
                if (testBoardMap1.HitTestToggleFullScreen(mouseEvent.Location))
                {
                    toggleFullscreen();
                }
            }
        }

        private void toggleFullscreen()
        {
            // The state comes from DockState, not the stored flag. For example, a window docked as
            // Document reads false, flips to true, and floats over the working area; a floating
            // window flips to false and docks back.
            _fullScreen = (this.DockState == WeifenLuo.WinFormsUI.Docking.DockState.Float);
            _fullScreen = !_fullScreen;
            if (_fullScreen)
            {
                Rectangle rect = Screen.FromControl(this).WorkingArea;
                this.FloatAt(rect);
            }
            else
            {
                this.DockState = WeifenLuo.WinFormsUI.Docking.DockState.Document;
            }
            // The window size has changed, so the map is refit to the new area.
            testBoardMap1.FitViewToSystem();
        }

        private void _canvas1_Click(object sender, EventArgs e)
        {
            if (e is MouseEventArgs)
            {
                var mouseEvent = e as MouseEventArgs;
                Prodige.Drawing.Element element;
                // A null element means no map element lies under the click.
                testBoardMap1.HitTest((Prodige.Drawing.Vector)mouseEvent.Location, out element);
                if (null == element)
                {
                    // Clicked on the background
                    testBoardMap1.FitViewToSystem();
                }
            }
        }

        private void panelMain_Click(object sender, EventArgs e)
        {
            testBoardMap1.FitViewToSystem();
        }

        public interface IChipDashboardPicture
        {
            bool EnableGradientDisplay { get; set; }
            void UpdateChipStatus(ColorMap c, IChip chip);
        }
        private void setTabText()
        {
            // For example, a selected chip named U1 gives "Board Map - U1"; with no chip, the
            // title is the plain default.
            string titleText = "Board Map";
            if (null != _chip)
            {
                titleText = string.Format("Board Map - {0}", _chip.Name);
            }
            this.TabText = this.Text = titleText;
        }

        private void _updateTimer_Tick(object sender, EventArgs e)
        {
            // The flag is cleared only when this check passes, so a failed check leaves the
            // request pending for a later tick.
            if(_pendingUpdate && ObjectFactory.GetInstance<IApplicationController>().IsFullyOnline)
            {
                _pendingUpdate = false;
                DoRefreshTelemetryStatusDisplay();
            }
        }

        void DoRefreshTelemetryStatusDisplay()
        {
            // Telemetry is drawn only when providers are set, the application is in demo mode, and
            // the fast-monitor preference is off.
            if (null != _providers &&
                ObjectFactory.GetInstance<IApplicationController>().DemoMode &&
                false == global::PRINOMEX.PropertyStuff.AppPreferences.Instance.FastMonitorEnabled)
            {

                testBoardMap1.UpdateTelemetry(_providers);
                // The map is updated first, because the canvas reads the selected channel's
                // telemetry through it.
                canvas1.UpdateSelectedChannelTelemetry(_providers, testBoardMap1);

            }
        }

        /// <summary>
        /// Updates the GUI.
        /// </summary>
        private void updateGUI(bool isOnline)
        {
            bool hideLabel = true;

            panelMain.Visible = hideLabel;
        }

        private void boardToolbar1_OnActiveToolChanged(object sender, EventArgs e)
        {
            // Keeps the application-wide tool and the map's tool the same, so both always use the
            // toolbar's choice.
            ObjectFactory.GetInstance<IApplicationController>().SelectedTool = boardToolbar1.ActiveTool;
            testBoardMap1.SelectedTool = boardToolbar1.ActiveTool;
        }

#endregion

        #region Disposal and Windows Controls Generated Code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only designer-created components are disposed here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemDemoMap));
            globalPads1 = new OBDEREN.PRINOMEX.UserInterface.Controls.GlobalPads();
            voens1 = new OBDEREN.PRINOMEX.UserInterface.Controls.Voens();
            panelMain = new System.Windows.Forms.Panel();
            canvasBoardMap = new OBDEREN.PRINOMEX.UserInterface.Controls.BoardMapCanvas();
            testBoardMap1 = new OBDEREN.PRINOMEX.UserInterface.Controls.TestBoardMap();
            canvasToolbar = new Prodige.Drawing.Canvas();
            boardToolbar1 = new OBDEREN.PRINOMEX.UserInterface.Controls.BoardToolbar();
            canvas1 = new OBDEREN.PRINOMEX.UserInterface.Controls.BoardMapCanvas();
            sequencingDesignerPicture1 = new OBDEREN.PRINOMEX.UserInterface.Controls.SequencingDesignerPicture();
            lblSelectAChip = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)globalPads1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)voens1).BeginInit();
            panelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)testBoardMap1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)boardToolbar1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)sequencingDesignerPicture1).BeginInit();
            SuspendLayout();
            // 
            // panelMain
            // 
            panelMain.Controls.Add(canvasBoardMap);
            panelMain.Controls.Add(canvas1);
            panelMain.Controls.Add(canvasToolbar);
            panelMain.BackColor = System.Drawing.Color.Black;
            panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            panelMain.Location = new System.Drawing.Point(0, 0);
            panelMain.Name = "panelMain";
            panelMain.Size = new System.Drawing.Size(911, 367);
            panelMain.TabIndex = 7;
            // 
            // canvasBoardMap
            // 
            canvasBoardMap.BackColor = Color.Black;
            canvasBoardMap.Dock = System.Windows.Forms.DockStyle.Fill;
            canvasBoardMap.Picture = testBoardMap1;
            canvasBoardMap.Location = new System.Drawing.Point(0, 54);
            canvasBoardMap.Name = "canvasBoardMap";
            canvasBoardMap.Size = new System.Drawing.Size(911, 313);
            canvasBoardMap.TabIndex = 1;
            canvasBoardMap.Visible = false;
            // 
            // testBoardMap1
            //             
            testBoardMap1.MaxZoomFactor = 20F;
            testBoardMap1.MinZoomFactor = 0.1F;
            testBoardMap1.SelectedTool = BoardToolbar.eActiveTool.Navigator;
            testBoardMap1.ViewSelector = null;
            // 
            // canvasToolbar
            // 
            canvasToolbar.AutoSizePicture = true;
            canvasToolbar.BackColor = System.Drawing.Color.Black;
            canvasToolbar.Dock = System.Windows.Forms.DockStyle.Top;
            canvasToolbar.Location = new System.Drawing.Point(0, 0);
            canvasToolbar.Name = "canvasToolbar";
            canvasToolbar.Picture = boardToolbar1;
            canvasToolbar.PicturePadding = new System.Drawing.Size(0, 0);
            canvasToolbar.Size = new System.Drawing.Size(911, 54);
            canvasToolbar.TabIndex = 2;
            canvasToolbar.Visible = false;
            // 
            // boardToolbar1
            // 
            boardToolbar1.ActiveTool = BoardToolbar.eActiveTool.Navigator;
            boardToolbar1.OnActiveToolChanged += boardToolbar1_OnActiveToolChanged;
            // 
            // canvas1
            // 
            canvas1.BackColor = Color.Black;
            canvas1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            canvas1.Dock = System.Windows.Forms.DockStyle.Fill;
            canvas1.Location = new System.Drawing.Point(0, 54);
            canvas1.Name = "canvas1";
            canvas1.PicturePadding = new System.Drawing.Size(5, 5);
            canvas1.Size = new System.Drawing.Size(911, 313);
            canvas1.TabIndex = 0;
            // 
            // lblSelectAChip
            // 
            lblSelectAChip.Dock = System.Windows.Forms.DockStyle.Fill;
            lblSelectAChip.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblSelectAChip.Location = new System.Drawing.Point(0, 0);
            lblSelectAChip.Name = "lblSelectAChip";
            lblSelectAChip.Size = new System.Drawing.Size(911, 367);
            lblSelectAChip.TabIndex = 8;
            lblSelectAChip.Text = "Select a chip";
            lblSelectAChip.Visible = false;
            // 
            // SystemDemoMap
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            ClientSize = new System.Drawing.Size(911, 367);
            Controls.Add(panelMain);
            Controls.Add(lblSelectAChip);
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            Name = "SystemDemoMap";
            TabText = "Board Map";
            Text = "Board Map";
            TitleText = "Board Map";
            ((System.ComponentModel.ISupportInitialize)globalPads1).EndInit();
            ((System.ComponentModel.ISupportInitialize)voens1).EndInit();
            panelMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)testBoardMap1).EndInit();
            ((System.ComponentModel.ISupportInitialize)boardToolbar1).EndInit();
            ((System.ComponentModel.ISupportInitialize)sequencingDesignerPicture1).EndInit();
            ResumeLayout(false);

        }

        /// <summary>
        /// Designer-created fields. canvasBoardMap, canvasToolbar and lblSelectAChip start hidden,
        /// so canvas1 is the visible drawing surface.
        /// </summary>
        private System.Windows.Forms.Label lblSelectAChip;
        private GlobalPads globalPads1;
        private Voens voens1;
        private BoardMapCanvas canvas1;
        private System.Windows.Forms.Panel panelMain;
        private BoardMapCanvas canvasBoardMap;
        private SequencingDesignerPicture sequencingDesignerPicture1;
        private TestBoardMap testBoardMap1;
        private Prodige.Drawing.Canvas canvasToolbar;
        private BoardToolbar boardToolbar1;
        private System.ComponentModel.IContainer components;

        #endregion

    }
}
