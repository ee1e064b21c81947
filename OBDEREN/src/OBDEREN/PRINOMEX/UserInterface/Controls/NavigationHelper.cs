/*
 * Hosts a two-level navigation bar: a top bar with a demo pane, a chips pane and a power-rails
 * pane, and, inside the demo pane, a second bar of demo task panes. The constructor rebuilds the
 * top bar's pane list from _demoVisible. Selections reach the application controller only after
 * StartupComplete sets the flag, and SetPowerRailsExplorer is what calls it. After that, a
 * top-level selection sets the controller's DemoMode, and a demo-pane selection sets its DemoTask
 * and reconfigures the one operation picture that two canvases share. Inertia pans step between
 * three demo panes, and picking an operation either queues it on the controller or sends it to the
 * watchers under one comms lock.
 */
using System;
// ReSharper disable PossibleNullReferenceException
using System.Collections.Generic;

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

using Itchin.Winforms.Controls_F2;
using Linear.Common;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using OBDEREN.PRINOMEX.UserInterface.Properties;
using PRINOMEX.PropertyStuff;
using Prodige.Drawing;
using Prodige.Drawing.Styles;
using Timer = System.Windows.Forms.Timer;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    public class NavigationHelper : MultitouchEnabledControl
    {
        /// <summary>
        /// Each tick, once the timer is running, clears _swiping, one second apart.
        /// </summary>
        private Timer _panHoldoffTimer = new Timer();


        /// <summary>
        /// Latch set by the first inertia pan event; cleared by a direct pan or a timer tick.
        /// </summary>
        private bool        _swiping;
        /// <summary>
        /// True means forward; recorded only from the most recent direct (non-inertia) pan.
        /// </summary>
        private bool        _lastSwipeDirection;


        /// <summary>
        /// Starts true and is read by the constructor before any setter can run, so the initial
        /// layout includes the demo pane; the DemoVisible setter can hide it later.
        /// </summary>
        private bool        _demoVisible = true;
        /// <summary>
        /// Gate for both ItemSelected handlers; false from construction until StartupComplete runs.
        /// </summary>
        private bool        _startupComplete;

        private bool _iInitiated;
        private BoardToolbar.eActiveTool _activeTool;

        public NavigationHelper()
        {
            // Must run first, because every pane and canvas field used below is created there.
            InitializeComponent();

            if (_demoVisible)
            {
                navigationBar1.Controls.Add(navbarAutoDemo);
            }
            navigationBar1.Controls.Add(navbarChips);
            navigationBar1.Controls.Add(navbarPowerRails);


            // Rebuilds the panel list so that the demo pane is present and first only when
            // _demoVisible. The designer code always adds it first.
            navigationBar1.Panels.Clear();

            if (_demoVisible)
            {
                navigationBar1.Panels.Add(navbarAutoDemo);
            }
            navigationBar1.Panels.Add(navbarChips);
            navigationBar1.Panels.Add(navbarPowerRails);

            // Overrides the designer's selection of the demo pane. _startupComplete is still false
            // here, so this selection does not change the controller's DemoMode.
            navigationBar1.SelectedItem = navbarChips;
            // Two visible headers with the demo pane present, one without it.
            navigationBar1.VisibleItems = _demoVisible ? 2 : 1;
            // Hides the margin-trim pane in the demo bar; selectNextDemoTab leaves it out too, so
            // a swipe never lands on it.
            demoPanelMarginTrim.Hidden = true;

            // Milliseconds, so the latch clears within a second of a tick cycle.
            _panHoldoffTimer.Interval = 1000;
            _panHoldoffTimer.Tick += _panHoldoffTimer_Tick;
        }

        /// <summary>
        /// Clears the swipe latch, so a later inertia pan can switch panes again.
        /// </summary>
        private void _panHoldoffTimer_Tick(object sender, EventArgs e)
        {
            if (_swiping)
            {
                _swiping = false;
            }
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }
        
        public override void OnGesturePan(Point ptFirst, Point ptSecond, bool inertia)
        {
            base.OnGesturePan(ptFirst, ptSecond, inertia);

            // Only the Y component of delt is used below.
            Vector delt = delta(ptFirst, ptSecond);

            if(inertia)
            { 
                // The _swiping latch makes one inertia phase switch exactly one pane, however many
                // inertia pan events follow. The next non-inertia pan or a timer tick clears it.
                if (!_swiping)
                {
                    _swiping = true;
                    selectNextDemoTab(_lastSwipeDirection);
                }
            }
            else
            {
                _swiping = false;
                // Only direct finger pans set the direction: upward motion (negative Y) means
                // forward. The inertia phase then reuses the direction recorded here.
                _lastSwipeDirection = delt.Y < 0;
            }
        }

        /// <summary>
        /// Steps one demo pane forward (b true) or back, clamped at the ends with no wrap. Only the
        /// on/off, sequencing and fault-management panes take part, so swipes never reach setup or
        /// margin trim. If neither of those three is selected, the loop ends with i equal to Count,
        /// 3. A forward step clamps that to 2 and a back step gives 2, so either way the
        /// fault-management pane is shown.
        /// </summary>
        private void selectNextDemoTab(bool b)
        {
            // Built anew on each call; the list order is the swipe order: on/off, sequencing,
            // fault management.
            List<NavigationBarPane> panes = new List<NavigationBarPane>();
            panes.Add(demoPanelOnOff);
            panes.Add(demoPanelSequencing);
            panes.Add(demoPanelFaultManagement);

            int i = 0;
            // After the loop, i is the selected pane's index, or Count when no listed pane is
            // selected.
            foreach (NavigationBarPane pane in panes)
            {
                if (pane == navbarDemo.SelectedItem)
                {
                    break;
                }
                i++;
            }

            System.Diagnostics.Trace.WriteLine("selectNextDemoTab " + i);

            // Example: from sequencing (i=1) forward gives 2, fault management; from on/off (i=0)
            // back gives -1, clamped to 0.
            if (b)
            {
                i++;

                if (i > panes.Count - 1)
                {
                    i = panes.Count - 1;
                }
            }
            else
            {
                i--;

                if (i < 0)
                {
                    i = 0;
                }
            }

            System.Diagnostics.Trace.WriteLine("selectNextDemoTab " + i);

            navbarDemo.SelectedItem = panes[i];
        }

        /// <summary>
        /// Replaces any previous explorer in the chips pane and fills the pane with the new one.
        /// </summary>
        public void SetChipExplorer(HierarchyExplorer explorer)
        {
            navbarChips.Controls.Clear();
            navbarChips.Controls.Add(explorer);

            // Fill docking makes the explorer take the whole chips pane whatever size it had
            // before.
            explorer.Dock = DockStyle.Fill;

        }
        /// <summary>
        /// The flag is set before the setup pane is selected, so that selection passes the
        /// _startupComplete guards in the ItemSelected handlers.
        /// </summary>
        public void StartupComplete()
        {
            _startupComplete = true;
            navbarDemo.SelectedItem = demoPanelSetup;
            updateDemoPanels();
        }
        /// <summary>
        /// Only the setter changes this after construction; the pane list built by the constructor
        /// is not rebuilt.
        /// </summary>
        public bool DemoVisible
        {
            get { return _demoVisible; }
            // Hides the demo pane and adjusts the header count, but does not change the current
            // selection.
            set
            {
                _demoVisible = value;
                navbarAutoDemo.Hidden = !value;
                navigationBar1.VisibleItems = value ? 2 : 1;
            }
        }
        /// <summary>
        /// True only while the demo pane is the selected top-level pane. Setting it false always
        /// selects the chip explorer.
        /// </summary>
        public bool DemoMode
        {
            get { return navigationBar1.SelectedItem == navbarAutoDemo; }
            set
            {
                if (value)
                {
                    navigationBar1.SelectedItem = navbarAutoDemo;
                }
                else
                {
                    navigationBar1.SelectedItem = navbarChips;
                }
            }
        }

        public enum eSequencingPattern
        {
            OutsideIn, InsideOut, ClockwiseLoop
        }
        public void SetPowerRailsExplorer(Control c)
        {
            // The designer creates this pane hidden; this is the only place in this class that
            // reveals it.
            navbarPowerRails.Hidden = false;
            c.Dock = DockStyle.Fill;
            navbarPowerRails.Controls.Clear();
            navbarPowerRails.Controls.Add(c);
            // Forces two visible headers even when the demo pane is hidden.
            navigationBar1.VisibleItems = 2;
            // Installing the power-rail explorer is what marks startup complete here, so it should
            // be called once startup work is finished.
            StartupComplete();
        }


        private void navigationBar1_TabIndexChanged(object sender, EventArgs e)
        {

        }

        private void navigationBar1_ItemSelected(NavigationBarPane Panel)
        {
            // Before StartupComplete, selection changes made during construction must not push
            // DemoMode into the application controller.
            if (_startupComplete)
            {
                // Tests navigationBar1.SelectedItem, not the Panel argument, to decide the mode.
                if (navigationBar1.SelectedItem == navbarAutoDemo)
                {
                    // We are going into "demo mode"
                    ObjectFactory.GetInstance<IApplicationController>().DemoMode = true;
                }
                else // other item like "chips", "powerRails"
                {
                    ObjectFactory.GetInstance<IApplicationController>().DemoMode = false;
                }
            }
        }


        private void navbarDemo_TabIndexChanged(object sender, EventArgs e)
        {

        }

        private void operatoinChoicePicture1_OperationChanged(object sender, EventArgs e)
        {
            // The controller's selected tool decides whether the operation is sent now or left
            // pending.
            IApplicationController command = ObjectFactory.GetInstance<IApplicationController>();

            // With the ActOne tool, the operation is only handed to the controller as a pending
            // demo action and nothing is sent here.
            if (command.SelectedTool == BoardToolbar.eActiveTool.ActOne)
            {
                command.DemoOperation = operatoinChoicePicture1.Operation;
                command.DemoAction = BoardToolbar.eDemoAction.SetOperation;
            }
            else
            {
                // An empty list means nothing is sent and no status text is shown.
                List<TestBoardMap.IControlActionWatcher> watchers = command.GetAltitudeAppropriateControlActionWatchers();

                // The Count check guarantees that watchers[0] exists for the system-wide calls
                // below.
                if (watchers.Count > 0)
                {
                    Domain.Protocols.PmBus.eOperation ope = operatoinChoicePicture1.Operation;

                    // Computed once and used in both the starting and the finished status text.
                    string niceOperatoinName = NiceOperatoinName(ope);
                    ObjectFactory.GetInstance<IApplicationController>().SetDemoStatusOverlayText(string.Format("Commencing {0}", niceOperatoinName));

                    // All per-watcher operations and the single system operation go out under one
                    // comms lock. Other traffic therefore cannot interleave with them.
                    using (ObjectFactory.GetInstance<IProjectHierarchy>().DisposableLockWithComms)
                    {
                        foreach (TestBoardMap.IControlActionWatcher wacher in watchers)
                        {
                            wacher.SetOperation(ope);
                        }

                        // The system operation and MarkAllClean are issued once, through the first
                        // watcher only, after every watcher has its own operation set.
                        watchers[0].SetSystemOperation(ope);

                        watchers[0].MarkAllClean();
                    }



                    // Clearing the selection after sending allows the same operation to be picked
                    // again.
                    operatoinChoicePicture1.ClearSelection();
                    string result = "Done.";
                    // For an operation with no entry in NiceOperatoinName, the status reads "
                    // Done." with an empty name.
                    ObjectFactory.GetInstance<IApplicationController>().SetDemoStatusOverlayText(string.Format("{0} {1}", niceOperatoinName, result));
                }
            }
        }

        /// <summary>
        /// Maps an operation to its status-overlay phrase; for MarginLow the overlay reads
        /// "Commencing Low Margin", then "Low Margin Done.".
        /// </summary>
        private string NiceOperatoinName(Domain.Protocols.PmBus.eOperation operationSelected)
        {
            switch (operationSelected)
            {
                case Domain.Protocols.PmBus.eOperation.ImmediateOff:
                    return "Shutting Down Now";
                case Domain.Protocols.PmBus.eOperation.MarginHigh:
                    return "High Margin";
                case Domain.Protocols.PmBus.eOperation.MarginHighIgnoreFaults:
                    return "Forced High Margin";
                case Domain.Protocols.PmBus.eOperation.MarginLow:
                    return "Low Margin";
                case Domain.Protocols.PmBus.eOperation.MarginLowIgnoreFaults:
                    return "Forced Low Margin";
                case Domain.Protocols.PmBus.eOperation.On:
                    return "Turning On";
                case Domain.Protocols.PmBus.eOperation.SoftOff:
                    return "Begin SoftOff";
                // Unlisted operations map to an empty string rather than throwing.
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Needs both _startupComplete here and AppPreferences.Instance.StartupComplete inside
        /// updateDemoPanels before DemoTask changes.
        /// </summary>
        private void navbarDemo_ItemSelected(NavigationBarPane Panel)
        {
            if (_startupComplete)
            {
                updateDemoPanels();
            }
        }

        /// <summary>
        /// Sets the controller's DemoTask from the selected demo pane. It does nothing until the
        /// application preferences report startup complete, so an early call leaves DemoTask
        /// unchanged.
        /// </summary>
        private void updateDemoPanels()
        {
            if (!AppPreferences.Instance.StartupComplete)
            {
                return;
            }

            // Setup is the fallback when the selected pane matches none of the known panes.
            eDemoTask task = eDemoTask.Setup;

            if (navbarDemo.SelectedItem == demoPanelSetup)
            {
                task = eDemoTask.Setup;
            }
            else if (navbarDemo.SelectedItem == demoPanelOnOff)
            {
                // One operation picture is shared by the on/off and margin-trim canvases. Each
                // time, it must be re-attached to the visible canvas and have its buttons
                // reconfigured.
                canvasOffOn.Picture = operatoinChoicePicture1;
                
                operatoinChoicePicture1.ShowSequenceOffButton = true;
                operatoinChoicePicture1.ShowSequenceOnButton = true;
                operatoinChoicePicture1.ShowMarginHighButton = true;
                operatoinChoicePicture1.ShowImmediateOffButton = false;
                operatoinChoicePicture1.ShowMarginLowButton = true;

                task = eDemoTask.OffOnMargin;
            }
            else if (navbarDemo.SelectedItem == demoPanelSequencing)
            {
                task = eDemoTask.Sequencing;
            }
            else if (navbarDemo.SelectedItem == demoPanelMarginTrim)
            {
                // The margin-trim pane hides sequence-off but keeps sequence-on, unlike the on/off
                // pane.
                canvasMarginTrim.Picture = operatoinChoicePicture1;

                operatoinChoicePicture1.ShowMarginHighButton = true;
                operatoinChoicePicture1.ShowMarginLowButton = true;
                operatoinChoicePicture1.ShowSequenceOffButton = false;
                operatoinChoicePicture1.ShowSequenceOnButton = true;
                operatoinChoicePicture1.ShowImmediateOffButton = false;

                task = eDemoTask.MarginTrim;
            }
            else if (navbarDemo.SelectedItem == demoPanelFaultManagement)
            {
                task = eDemoTask.FaultManagement;
            }

            // Each call that passes the preferences check ends here, so DemoTask is reassigned
            // even when the selection has not changed.
            ObjectFactory.GetInstance<IApplicationController>().DemoTask = task;
        }

        /// <summary>
        /// Forwards to the fault-management picture shown on the fault-management demo pane.
        /// </summary>
        public void RefreshTelemetryStatusDisplay()
        {
            faultManagement1.RefreshTelemetryStatusDisplay();
        }

        /// <summary>
        /// Disposes the designer container first, then lets the base class release the control
        /// itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It selects the demo pane on the top bar and the setup pane on the demo
        /// bar, and all of this runs while _startupComplete is false, so neither ItemSelected
        /// handler pushes anything to the controller. The demo bar lists setup, on/off, sequencing,
        /// margin trim and fault management, showing four headers. The operation picture starts
        /// with immediate-off shown and both margin buttons hidden, until updateDemoPanels sets its
        /// buttons for the visible canvas.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(NavigationHelper));
            RenderAppearance renderAppearance1 = new RenderAppearance();
            this.navigationBar1 = new NavigationBar();
            this.navbarAutoDemo = new NavigationBarPane();
            this.navbarDemo = new MyNavbar(this.components);
            this.demoPanelOnOff = new NavigationBarPane();
            this.canvasOffOn = new Canvas();
            this.operatoinChoicePicture1 = new OperatoinChoicePicture();
            this.panel3 = new Panel();
            this.textBox1 = new TextBox();
            this.demoPanelSequencing = new NavigationBarPane();
            this.canvasSequencingPattern = new Canvas();
            this.simpleSequencingOptions1 = new SimpleSequencingOptions();
            this.demoPanelMarginTrim = new NavigationBarPane();
            this.canvasMarginTrim = new Canvas();
            this.demoPanelFaultManagement = new NavigationBarPane();
            this.canvasFaultManagement = new Canvas();
            this.faultManagement1 = new FaultManagement();
            this.demoPanelSetup = new NavigationBarPane();
            this.canvas1 = new Canvas();
            this.demoSetup1 = new DemoSetup();
            this.panel1 = new Panel();
            this.label1 = new Label();
            this.panel2 = new Panel();
            this.navbarChips = new NavigationBarPane();
            this.navbarPowerRails = new NavigationBarPane();
            this.navigationBar1.SuspendLayout();
            this.navbarAutoDemo.SuspendLayout();
            this.navbarDemo.SuspendLayout();
            this.demoPanelOnOff.SuspendLayout();
            ((ISupportInitialize)(this.operatoinChoicePicture1)).BeginInit();
            this.panel3.SuspendLayout();
            this.demoPanelSequencing.SuspendLayout();
            ((ISupportInitialize)(this.simpleSequencingOptions1)).BeginInit();
            this.demoPanelMarginTrim.SuspendLayout();
            this.demoPanelFaultManagement.SuspendLayout();
            ((ISupportInitialize)(this.faultManagement1)).BeginInit();
            this.demoPanelSetup.SuspendLayout();
            ((ISupportInitialize)(this.demoSetup1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // navigationBar1
            // 
            this.navigationBar1.AlphaSettings.HoverItemAlpha = 70;
            this.navigationBar1.AlphaSettings.SelectedItemAlpha = 100;
            this.navigationBar1.AlphaSettings.UnselectedItemAlpha = 70;
            this.navigationBar1.AlphaSettings.UseAlphaSettings = false;
            this.navigationBar1.Controls.Add(this.navbarAutoDemo);
            this.navigationBar1.Controls.Add(this.navbarChips);
            this.navigationBar1.Controls.Add(this.navbarPowerRails);
            this.navigationBar1.Cursor = Cursors.Default;
            this.navigationBar1.DesignTimeEdit = true;
            this.navigationBar1.DisplayHeader = false;
            this.navigationBar1.Dock = DockStyle.Fill;
            this.navigationBar1.HeaderFont = new Font("", 10F, FontStyle.Bold);
            this.navigationBar1.HeaderForeColor = Color.White;
            this.navigationBar1.HeaderTextalignment = ContentAlignment.MiddleLeft;
            this.navigationBar1.Location = new Point(0, 0);
            this.navigationBar1.Logo.Alpha = 20;
            this.navigationBar1.Logo.DisplayLogo = false;
            this.navigationBar1.Logo.Image = Resources.glb_logo;
            this.navigationBar1.LogoImagePosition = ContentAlignment.BottomRight;
            this.navigationBar1.Name = "";
            this.navigationBar1.Panels.Add(this.navbarAutoDemo);
            this.navigationBar1.Panels.Add(this.navbarChips);
            this.navigationBar1.Panels.Add(this.navbarPowerRails);
            this.navigationBar1.SelectedForecolor = Color.Black;
            this.navigationBar1.SelectedItem = this.navbarAutoDemo;
            this.navigationBar1.ShowAddRemoveMenu = false;
            this.navigationBar1.ShowMenuButton = false;
            this.navigationBar1.Size = new Size(280, 635);
            this.navigationBar1.TabIndex = 0;
            this.navigationBar1.Text = "";
            this.navigationBar1.ThemeFormat.BorderColor = SystemColors.ControlDark;
            this.navigationBar1.ThemeFormat.HeaderColorOne = SystemColors.ControlLight;
            this.navigationBar1.ThemeFormat.HeaderColorTwo = Color.FromArgb(190, 187, 175);
            this.navigationBar1.ThemeFormat.HotColorOne = Color.RoyalBlue;
            this.navigationBar1.ThemeFormat.HotColorTwo = Color.LightSteelBlue;
            this.navigationBar1.ThemeFormat.NormalColorOne = Color.FromArgb(246, 245, 237);
            this.navigationBar1.ThemeFormat.NormalColorTwo = SystemColors.Control;
            this.navigationBar1.ThemeFormat.SelectedColorOne = Color.OldLace;
            this.navigationBar1.ThemeFormat.SelectedColorTwo = Color.DarkOrange;
            this.navigationBar1.ThemeFormat.SplitterBarColorOne = SystemColors.ControlLight;
            this.navigationBar1.ThemeFormat.SplitterBarColorTwo = Color.FromArgb(190, 187, 175);
            this.navigationBar1.ToolTipTimeOut = 5000;
            this.navigationBar1.VisibleItems = 2;
            this.navigationBar1.ItemSelected += new NavigationBar.ItemSelectedEventHandler(this.navigationBar1_ItemSelected);
            this.navigationBar1.TabIndexChanged += new EventHandler(this.navigationBar1_TabIndexChanged);
            // 
            // navbarAutoDemo
            // 
            this.navbarAutoDemo.BackColor = Color.Gainsboro;
            this.navbarAutoDemo.Caption = "";
            this.navbarAutoDemo.Controls.Add(this.navbarDemo);
            this.navbarAutoDemo.Controls.Add(this.panel1);
            this.navbarAutoDemo.Controls.Add(this.panel2);
            this.navbarAutoDemo.Hidden = false;
            this.navbarAutoDemo.Location = new Point(1, 1);
            this.navbarAutoDemo.MainImagePosition = ContentAlignment.MiddleLeft;
            this.navbarAutoDemo.Name = "";
            this.navbarAutoDemo.Padding = new Padding(2, 0, 2, 0);
            this.navbarAutoDemo.Selected = true;
            this.navbarAutoDemo.Size = new Size(278, 534);
            this.navbarAutoDemo.TabIndex = 0;
            this.navbarAutoDemo.TabStop = true;
            this.navbarAutoDemo.TextAlignment = ContentAlignment.MiddleLeft;
            this.navbarAutoDemo.TextPaddingOffset = new Point(30, 0);
            // 
            // navbarDemo
            // 
            this.navbarDemo.AlphaSettings.HoverItemAlpha = 70;
            this.navbarDemo.AlphaSettings.SelectedItemAlpha = 100;
            this.navbarDemo.AlphaSettings.UnselectedItemAlpha = 70;
            this.navbarDemo.AlphaSettings.UseAlphaSettings = false;
            this.navbarDemo.BackColor = Color.White;
            this.navbarDemo.Controls.Add(this.demoPanelOnOff);
            this.navbarDemo.Controls.Add(this.demoPanelSequencing);
            this.navbarDemo.Controls.Add(this.demoPanelMarginTrim);
            this.navbarDemo.Controls.Add(this.demoPanelFaultManagement);
            this.navbarDemo.Controls.Add(this.demoPanelSetup);
            this.navbarDemo.Cursor = Cursors.Default;
            this.navbarDemo.DesignTimeEdit = true;
            this.navbarDemo.Dock = DockStyle.Fill;
            this.navbarDemo.Font = new Font("", 12F);
            this.navbarDemo.HeaderFont = new Font("", 11F, FontStyle.Bold);
            this.navbarDemo.HeaderForeColor = Color.White;
            this.navbarDemo.HeaderTextalignment = ContentAlignment.MiddleLeft;
            this.navbarDemo.Location = new Point(2, 22);
            this.navbarDemo.Logo.Alpha = 30;
            this.navbarDemo.Logo.DisplayLogo = true;
            this.navbarDemo.Logo.Image = Resources.linear_symbol;
            this.navbarDemo.LogoImagePosition = ContentAlignment.BottomCenter;
            this.navbarDemo.Name = "";
            this.navbarDemo.Panels.Add(this.demoPanelSetup);
            this.navbarDemo.Panels.Add(this.demoPanelOnOff);
            this.navbarDemo.Panels.Add(this.demoPanelSequencing);
            this.navbarDemo.Panels.Add(this.demoPanelMarginTrim);
            this.navbarDemo.Panels.Add(this.demoPanelFaultManagement);
            this.navbarDemo.SelectedForecolor = Color.Red;
            this.navbarDemo.SelectedItem = this.demoPanelSetup;
            this.navbarDemo.ShowAddRemoveMenu = false;
            this.navbarDemo.ShowMenuButton = false;
            this.navbarDemo.Size = new Size(274, 502);
            this.navbarDemo.TabIndex = 0;
            this.navbarDemo.Text = "";
            this.navbarDemo.ThemeFormat.BorderColor = Color.FromArgb(0, 45, 150);
            this.navbarDemo.ThemeFormat.HeaderColorOne = Color.FromArgb(81, 128, 208);
            this.navbarDemo.ThemeFormat.HeaderColorTwo = Color.FromArgb(10, 57, 138);
            this.navbarDemo.ThemeFormat.HotColorOne = Color.FromArgb(248, 216, 126);
            this.navbarDemo.ThemeFormat.HotColorTwo = Color.FromArgb(240, 160, 38);
            this.navbarDemo.ThemeFormat.NormalColorOne = Color.FromArgb(197, 221, 250);
            this.navbarDemo.ThemeFormat.NormalColorTwo = Color.FromArgb(128, 167, 225);
            this.navbarDemo.ThemeFormat.SelectedColorOne = Color.FromArgb(240, 160, 38);
            this.navbarDemo.ThemeFormat.SelectedColorTwo = Color.FromArgb(248, 216, 126);
            this.navbarDemo.ThemeFormat.SplitterBarColorOne = Color.FromArgb(81, 128, 208);
            this.navbarDemo.ThemeFormat.SplitterBarColorTwo = Color.FromArgb(10, 57, 138);
            this.navbarDemo.ToolTipTimeOut = 5000;
            this.navbarDemo.VisibleItems = 4;
            this.navbarDemo.ItemSelected += new NavigationBar.ItemSelectedEventHandler(this.navbarDemo_ItemSelected);
            this.navbarDemo.TabIndexChanged += new EventHandler(this.navbarDemo_TabIndexChanged);
            // 
            // demoPanelOnOff
            // 
            this.demoPanelOnOff.Caption = "";
            this.demoPanelOnOff.Controls.Add(this.canvasOffOn);
            this.demoPanelOnOff.Controls.Add(this.panel3);
            this.demoPanelOnOff.Hidden = false;
            this.demoPanelOnOff.Image = (Image)resources.GetObject("");
            this.demoPanelOnOff.Location = new Point(1, 27);
            this.demoPanelOnOff.MainImagePosition = ContentAlignment.MiddleLeft;
            this.demoPanelOnOff.Name = "";
            this.demoPanelOnOff.Selected = true;
            this.demoPanelOnOff.Size = new Size(272, 439);
            this.demoPanelOnOff.TabIndex = 0;
            this.demoPanelOnOff.TabStop = true;
            this.demoPanelOnOff.TextAlignment = ContentAlignment.MiddleLeft;
            this.demoPanelOnOff.TextPaddingOffset = new Point(30, 0);
            this.demoPanelOnOff.ToolbarImage = (Image)resources.GetObject("");
            // 
            // canvasOffOn
            // 
            this.canvasOffOn.AutoSizePicture = true;
            this.canvasOffOn.BackColor = SystemColors.Window;
            this.canvasOffOn.Dock = DockStyle.Fill;
            this.canvasOffOn.Location = new Point(0, 54);
            this.canvasOffOn.Name = "";
            this.canvasOffOn.Picture = this.operatoinChoicePicture1;
            this.canvasOffOn.PicturePadding = new Size(0, 0);
            this.canvasOffOn.Size = new Size(272, 385);
            this.canvasOffOn.TabIndex = 1;
            // 
            // operatoinChoicePicture1
            // 
            this.operatoinChoicePicture1.Operation = Domain.Protocols.PmBus.eOperation.On;
            renderAppearance1.CompositingQuality = CompositingQuality.AssumeLinear;
            renderAppearance1.PixelOffsetMode = PixelOffsetMode.Half;
            renderAppearance1.SmoothingMode = SmoothingMode.AntiAlias;
            this.operatoinChoicePicture1.RenderAppearance = renderAppearance1;
            this.operatoinChoicePicture1.ShowImmediateOffButton = true;
            this.operatoinChoicePicture1.ShowMarginHighButton = false;
            this.operatoinChoicePicture1.ShowMarginLowButton = false;
            this.operatoinChoicePicture1.ShowSequenceOffButton = true;
            this.operatoinChoicePicture1.ShowSequenceOnButton = true;
            this.operatoinChoicePicture1.OperationChanged += new EventHandler(this.operatoinChoicePicture1_OperationChanged);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.textBox1);
            this.panel3.Dock = DockStyle.Top;
            this.panel3.Location = new Point(0, 0);
            this.panel3.Name = "";
            this.panel3.Size = new Size(272, 54);
            this.panel3.TabIndex = 0;
            this.panel3.Visible = false;
            // 
            // textBox1
            // 
            this.textBox1.Dock = DockStyle.Fill;
            this.textBox1.Font = new Font("", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBox1.Location = new Point(0, 0);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "";
            this.textBox1.Size = new Size(272, 54);
            this.textBox1.TabIndex = 0;
            this.textBox1.Text = "";
            this.textBox1.Visible = false;
            // 
            // demoPanelSequencing
            // 
            this.demoPanelSequencing.Caption = "";
            this.demoPanelSequencing.Controls.Add(this.canvasSequencingPattern);
            this.demoPanelSequencing.Hidden = false;
            this.demoPanelSequencing.Image = (Image)resources.GetObject("");
            this.demoPanelSequencing.Location = new Point(1, 29);
            this.demoPanelSequencing.MainImagePosition = ContentAlignment.MiddleLeft;
            this.demoPanelSequencing.Name = "";
            this.demoPanelSequencing.Selected = false;
            this.demoPanelSequencing.Size = new Size(342, 323);
            this.demoPanelSequencing.TabIndex = 1;
            this.demoPanelSequencing.TabStop = true;
            this.demoPanelSequencing.TextAlignment = ContentAlignment.MiddleLeft;
            this.demoPanelSequencing.TextPaddingOffset = new Point(30, 0);
            // 
            // canvasSequencingPattern
            // 
            this.canvasSequencingPattern.AutoSizePicture = true;
            this.canvasSequencingPattern.BackColor = SystemColors.Window;
            this.canvasSequencingPattern.Dock = DockStyle.Fill;
            this.canvasSequencingPattern.Location = new Point(0, 0);
            this.canvasSequencingPattern.Name = "";
            this.canvasSequencingPattern.Picture = this.simpleSequencingOptions1;
            this.canvasSequencingPattern.PicturePadding = new Size(0, 0);
            this.canvasSequencingPattern.Size = new Size(342, 323);
            this.canvasSequencingPattern.TabIndex = 4;
            // 
            // demoPanelMarginTrim
            // 
            this.demoPanelMarginTrim.Caption = "";
            this.demoPanelMarginTrim.Controls.Add(this.canvasMarginTrim);
            this.demoPanelMarginTrim.Hidden = false;
            this.demoPanelMarginTrim.Image = (Image)resources.GetObject("");
            this.demoPanelMarginTrim.Location = new Point(1, 27);
            this.demoPanelMarginTrim.MainImagePosition = ContentAlignment.MiddleLeft;
            this.demoPanelMarginTrim.Name = "";
            this.demoPanelMarginTrim.Selected = false;
            this.demoPanelMarginTrim.Size = new Size(342, 343);
            this.demoPanelMarginTrim.TabIndex = 2;
            this.demoPanelMarginTrim.TabStop = true;
            this.demoPanelMarginTrim.TextAlignment = ContentAlignment.MiddleLeft;
            this.demoPanelMarginTrim.TextPaddingOffset = new Point(30, 0);
            this.demoPanelMarginTrim.ToolbarImage = (Image)resources.GetObject("");
            this.demoPanelMarginTrim.Visible = false;
            // 
            // canvasMarginTrim
            // 
            this.canvasMarginTrim.BackColor = SystemColors.Window;
            this.canvasMarginTrim.Dock = DockStyle.Fill;
            this.canvasMarginTrim.Location = new Point(0, 0);
            this.canvasMarginTrim.Name = "";
            this.canvasMarginTrim.Size = new Size(342, 343);
            this.canvasMarginTrim.TabIndex = 0;
            // 
            // demoPanelFaultManagement
            // 
            this.demoPanelFaultManagement.Caption = "";
            this.demoPanelFaultManagement.Controls.Add(this.canvasFaultManagement);
            this.demoPanelFaultManagement.Hidden = false;
            this.demoPanelFaultManagement.Image = (Image)resources.GetObject("");
            this.demoPanelFaultManagement.Location = new Point(1, 26);
            this.demoPanelFaultManagement.MainImagePosition = ContentAlignment.MiddleLeft;
            this.demoPanelFaultManagement.Name = "";
            this.demoPanelFaultManagement.Selected = false;
            this.demoPanelFaultManagement.Size = new Size(342, 344);
            this.demoPanelFaultManagement.TabIndex = 3;
            this.demoPanelFaultManagement.TabStop = true;
            this.demoPanelFaultManagement.TextAlignment = ContentAlignment.MiddleLeft;
            this.demoPanelFaultManagement.TextPaddingOffset = new Point(30, 0);
            // 
            // canvasFaultManagement
            // 
            this.canvasFaultManagement.AutoSizePicture = true;
            this.canvasFaultManagement.BackColor = SystemColors.Window;
            this.canvasFaultManagement.Dock = DockStyle.Fill;
            this.canvasFaultManagement.Location = new Point(0, 0);
            this.canvasFaultManagement.Name = "";
            this.canvasFaultManagement.Picture = this.faultManagement1;
            this.canvasFaultManagement.PicturePadding = new Size(0, 0);
            this.canvasFaultManagement.Size = new Size(342, 344);
            this.canvasFaultManagement.TabIndex = 0;
            // 
            // demoPanelSetup
            // 
            this.demoPanelSetup.Caption = "";
            this.demoPanelSetup.Controls.Add(this.canvas1);
            this.demoPanelSetup.Hidden = false;
            this.demoPanelSetup.Location = new Point(1, 27);
            this.demoPanelSetup.MainImagePosition = ContentAlignment.MiddleLeft;
            this.demoPanelSetup.Name = "";
            this.demoPanelSetup.Selected = true;
            this.demoPanelSetup.Size = new Size(272, 311);
            this.demoPanelSetup.TabIndex = 4;
            this.demoPanelSetup.TextAlignment = ContentAlignment.MiddleLeft;
            this.demoPanelSetup.TextPaddingOffset = new Point(30, 0);
            // 
            // canvas1
            // 
            this.canvas1.AutoSizePicture = true;
            this.canvas1.BackColor = SystemColors.Window;
            this.canvas1.Dock = DockStyle.Fill;
            this.canvas1.Location = new Point(0, 0);
            this.canvas1.Name = "";
            this.canvas1.Picture = this.demoSetup1;
            this.canvas1.PicturePadding = new Size(0, 0);
            this.canvas1.Size = new Size(272, 311);
            this.canvas1.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.OldLace;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(2, 0);
            this.panel1.Name = "";
            this.panel1.Padding = new Padding(4);
            this.panel1.Size = new Size(274, 22);
            this.panel1.TabIndex = 1;
            this.panel1.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = DockStyle.Fill;
            this.label1.Font = new Font("", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(4, 4);
            this.label1.Name = "";
            this.label1.Size = new Size(113, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "";
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.OldLace;
            this.panel2.Dock = DockStyle.Bottom;
            this.panel2.Location = new Point(2, 524);
            this.panel2.Name = "";
            this.panel2.Size = new Size(274, 10);
            this.panel2.TabIndex = 3;
            // 
            // navbarChips
            // 
            this.navbarChips.Caption = "";
            this.navbarChips.Hidden = false;
            this.navbarChips.Location = new Point(1, 26);
            this.navbarChips.MainImagePosition = ContentAlignment.MiddleLeft;
            this.navbarChips.Name = "";
            this.navbarChips.Selected = false;
            this.navbarChips.Size = new Size(220, 509);
            this.navbarChips.TabIndex = 1;
            this.navbarChips.TabStop = true;
            this.navbarChips.TextAlignment = ContentAlignment.MiddleLeft;
            this.navbarChips.TextPaddingOffset = new Point(30, 0);
            // 
            // navbarPowerRails
            // 
            this.navbarPowerRails.Caption = "";
            this.navbarPowerRails.Hidden = true;
            this.navbarPowerRails.Location = new Point(0, 0);
            this.navbarPowerRails.MainImagePosition = ContentAlignment.MiddleLeft;
            this.navbarPowerRails.Name = "";
            this.navbarPowerRails.Selected = false;
            this.navbarPowerRails.Size = new Size(200, 100);
            this.navbarPowerRails.TabIndex = 2;
            this.navbarPowerRails.TextAlignment = ContentAlignment.MiddleLeft;
            this.navbarPowerRails.TextPaddingOffset = new Point(30, 0);
            // 
            // NavigationHelper
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.navigationBar1);
            this.Name = "";
            this.Size = new Size(280, 635);
            this.navigationBar1.ResumeLayout(false);
            this.navbarAutoDemo.ResumeLayout(false);
            this.navbarDemo.ResumeLayout(false);
            this.demoPanelOnOff.ResumeLayout(false);
            ((ISupportInitialize)(this.operatoinChoicePicture1)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.demoPanelSequencing.ResumeLayout(false);
            ((ISupportInitialize)(this.simpleSequencingOptions1)).EndInit();
            this.demoPanelMarginTrim.ResumeLayout(false);
            this.demoPanelFaultManagement.ResumeLayout(false);
            ((ISupportInitialize)(this.faultManagement1)).EndInit();
            this.demoPanelSetup.ResumeLayout(false);
            ((ISupportInitialize)(this.demoSetup1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Designer container released in Dispose.
        /// </summary>
        private IContainer components;
        private NavigationBar navigationBar1;
        private NavigationBarPane navbarAutoDemo;
        private NavigationBarPane navbarChips;
        private NavigationBarPane navbarPowerRails;
        /// <summary>
        /// Second-level bar inside the demo pane; its ItemSelected drives updateDemoPanels.
        /// </summary>
        private MyNavbar navbarDemo;
        private Panel panel1;
        private Label label1;
        private NavigationBarPane demoPanelOnOff;
        private NavigationBarPane demoPanelSequencing;
        private NavigationBarPane demoPanelMarginTrim;
        private NavigationBarPane demoPanelFaultManagement;
        private Panel panel2;
        private Panel panel3;
        private TextBox textBox1;
        private Canvas canvasOffOn;
        /// <summary>
        /// Shared by canvasOffOn and canvasMarginTrim; updateDemoPanels attaches it to whichever of
        /// the two is selected.
        /// </summary>
        private OperatoinChoicePicture operatoinChoicePicture1;
        private Canvas canvasFaultManagement;
        /// <summary>
        /// Target of RefreshTelemetryStatusDisplay.
        /// </summary>
        private FaultManagement faultManagement1;
        private Canvas canvasMarginTrim;
        private Canvas canvasSequencingPattern;
        private SimpleSequencingOptions simpleSequencingOptions1;
        private NavigationBarPane demoPanelSetup;
        private Canvas canvas1;
        private DemoSetup demoSetup1;
    }
}
