/*
 * Shows device telemetry in a docked property grid, under a header that names the selected page
 * and says whether custom or preset scaling applies. Rebuilds go through
 * RebuildTelemetryDisplayFromPage, which waits until the panel is visible before filling the grid.
 * Refresh requests only set a flag, and a UI timer acts on that flag when the application is idle
 * and fully online. The timer lengthens its own interval when ticks arrive while one is still
 * running, and drops back to 200 ms otherwise. SelectReadVout picks a default register from the
 * supported manufacturer type, and SelectedFilterChanged events rebuild the current page.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Linear;
using Linear.Common;
using Linear.Common.Interfaces;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Engine;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using OBDEREN.PRINOMEX.UserInterface.Prototypes.Controls;
using OBDEREN.PRINOMEX.UserInterface.Suites;
using PRINOMEX;
using PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    /// <summary>
    /// Implements the register-view interfaces mostly by passing calls on to the grid, and
    /// re-raises the grid's selection changes as this panel's own SelectedPropsChanged.
    /// </summary>
    public class TelemetryStatusPanel : AdjustableToolPanel, IDeviceTelemetryRegisterView, IRegisterView, IListener<SelectedFilterChanged>
    {
        /// <summary>
        /// Set when a rebuild is requested while the panel is hidden; OnVisibleChanged replays it
        /// from _devicePage and _isChip and then clears it.
        /// </summary>
        private bool _needsRebuild;
        /// <summary>
        /// Last non-null page given to RebuildTelemetryDisplayFromPage; HandleEvent, the deferred
        /// rebuild, the scaling check and the header all read it.
        /// </summary>
        private IDevicePage _devicePage;
        private bool _isChip;
        /// <summary>
        /// Set by RefreshTelemetryStatusDisplay and consumed by the timer, so any number of
        /// requests between two ticks become one refresh.
        /// </summary>
        private bool _pendingUpdate;
        private Timer _updateTimer;
        /// <summary>
        /// Number of ticks that arrived while _inTick was set; the next full tick multiplies the
        /// interval by one plus this count and then resets it.
        /// </summary>
        private int _bailCount;
        /// <summary>
        /// Guards the tick handler against re-entry; see _bailCount.
        /// </summary>
        private bool _inTick;
        /// <summary>
        /// Guards the refresh against re-entry while updateTelemetryDisplays runs.
        /// </summary>
        private bool _inUpdate;
        /// <summary>
        /// Scaling state last written to lblCustomScale; it starts false to match the label's
        /// initial "Preset Scaling" text, so the label is rewritten only when the state changes.
        /// </summary>
        private bool _custom;
        /// <summary>
        /// True during RebuildTelemetryDisplayFromPage, so selection changes the rebuild causes in
        /// the grid are not forwarded to SelectedPropsChanged.
        /// </summary>
        private bool _rebuilding;
        private IContainer components;
        private CltLowLevelTelemetryPropertyGrid cltLowLevelTelemetryPropertyGrid1;
        private Panel panel1;
        private Label lblSelectedItem;
        private Label lblCustomScale;
        private LinkLabel lblCustomScaleLink;

        /// <summary>
        /// The timer is created before InitializeComponent but not enabled here; OnLoad enables it,
        /// so no refresh runs before the panel is loaded.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TelemetryStatusPanel()
        {
            _updateTimer = new Timer();
            InitializeComponent();
            cltLowLevelTelemetryPropertyGrid1.SelectedPropsChanged += cltLowLevelTelemetryPropertyGrid1_SelectedPropsChanged;
            _updateTimer.Interval = 200;
            // Registers for SelectedFilterChanged. Dispose removes this registration.
            ObjectFactory.GetInstance<IEventPublisher>().AddListener(this);
            _updateTimer.Tick += _updateTimer_Tick;
        }

        /// <summary>
        /// Repeats the listener removal that Dispose performs, for instances that reach
        /// finalization.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        ~TelemetryStatusPanel()
        {
            ObjectFactory.GetInstance<IEventPublisher>().RemoveListener(this);
        }

        public CltLowLevelPropertyGrid Grid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return cltLowLevelTelemetryPropertyGrid1; }
        }

        public string Title
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Telemetry"; }
        }

        /// <summary>
        /// Sets the window text and the dock tab text to the same header.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Start(string headerText)
        {
            TabText = Text = headerText;
        }

        /// <summary>
        /// This overload rebuilds through RebuildTelemetryDisplayFromPage, which brings the
        /// hidden-panel deferral, the header update and the suppression of selection events; the
        /// one-argument overload below goes straight to the grid and does none of these.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DisplayPageRegisters(IDevicePage page, bool isChip)
        {
            RebuildTelemetryDisplayFromPage(page, isChip);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DisplayPageRegisters(IDevicePage page)
        {
            cltLowLevelTelemetryPropertyGrid1.DisplayPageRegisters(page);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RefreshRegisterDisplay()
        {
            cltLowLevelTelemetryPropertyGrid1.RefreshRegisterDisplay();
        }

        /// <summary>
        /// Only marks a refresh as pending; a later timer tick performs it once the GUI is idle and
        /// the application is fully online.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RefreshTelemetryStatusDisplay()
        {
            _pendingUpdate = true;
        }

        /// <summary>
        /// Raised after the grid's selection changes, except while a rebuild is in progress.
        /// </summary>
        public event EventHandler SelectedPropsChanged;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RebuildRegisterDisplay()
        {
            cltLowLevelTelemetryPropertyGrid1.RebuildRegisterDisplay();
        }

        /// <summary>
        /// Empties the grid and drops its selected object; the header labels and the stored page
        /// are left unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClearDisplay()
        {
            Grid.Clear();
            Grid.SelectedObject = null;
        }

        /// <summary>
        /// A null page returns at once and keeps the previous page. When the panel is hidden, only
        /// the page is stored and _needsRebuild is set, so the grid is filled on the next
        /// OnVisibleChanged. The finally block resets _rebuilding on every path, including the
        /// early returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RebuildTelemetryDisplayFromPage(IDevicePage page, bool isChip)
        {
            _rebuilding = true;
            try
            {
                if (page == null) return;

                _devicePage = page;
                _isChip = false;

                if (!Visible)
                {
                    _needsRebuild = true;
                    return;
                }

                cltLowLevelTelemetryPropertyGrid1.DisplayPageRegisters(page, _isChip);
                updateHeaderInfo();
            }
            finally
            {
                _rebuilding = false;
            }
        }

        /// <summary>
        /// Picks the default telemetry register for the single supported manufacturer type and
        /// selects it in the grid, but only if the project defines that command; a missing command
        /// is skipped without notice. Several types share READ_VOUT_REGMODEL.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SelectReadVout()
        {
            if (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Obderen3815 || AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Obderen7131 || AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Obderen7131_1 || AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Ltm4698)
            {
                if (ObjectFactory.GetInstance<IProjectConfigState>().AllUserCommands.ContainsKey(CltPmbusCommand.READ_VOUT_DIRECT_OBDEREN3815.Name))
                {
                    cltLowLevelTelemetryPropertyGrid1.SelectRegister(ObjectFactory.GetInstance<IProjectConfigState>().AllUserCommands[CltPmbusCommand.READ_VOUT_DIRECT_OBDEREN3815.Name], true);
                }
            }

            if (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Obderen4286 || AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Obderen4287)
            {
                if (ObjectFactory.GetInstance<IProjectConfigState>().AllUserCommands.ContainsKey(CltPmbusCommand.READ_VOUT_OBDEREN4286__SLASH__7.Name))
                {
                    cltLowLevelTelemetryPropertyGrid1.SelectRegister(ObjectFactory.GetInstance<IProjectConfigState>().AllUserCommands[CltPmbusCommand.READ_VOUT_OBDEREN4286__SLASH__7.Name], true);
                }
            }

            if (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Obderen3337 || AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Ltm4719)
            {
                if (ObjectFactory.GetInstance<IProjectConfigState>().AllUserCommands.ContainsKey(CltPmbusCommand.VIN_PEAK_OFF_LTM4719.Name))
                {
                    cltLowLevelTelemetryPropertyGrid1.SelectRegister(ObjectFactory.GetInstance<IProjectConfigState>().AllUserCommands[CltPmbusCommand.VIN_PEAK_OFF_LTM4719.Name], true);
                }
            }

            if (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.LT4201)
            {
                if (ObjectFactory.GetInstance<IProjectConfigState>().AllUserCommands.ContainsKey(CltPmbusCommand.READ_VOUT_REGMODEL.Name))
                {
                    cltLowLevelTelemetryPropertyGrid1.SelectRegister(ObjectFactory.GetInstance<IProjectConfigState>().AllUserCommands[CltPmbusCommand.READ_VOUT_REGMODEL.Name], true);
                }
            }

            if (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Lt3074)
            {
                if (ObjectFactory.GetInstance<IProjectConfigState>().AllUserCommands.ContainsKey(CltPmbusCommand.READ_VOUT_REGMODEL.Name))
                {
                    cltLowLevelTelemetryPropertyGrid1.SelectRegister(ObjectFactory.GetInstance<IProjectConfigState>().AllUserCommands[CltPmbusCommand.READ_VOUT_REGMODEL.Name], true);
                }
            }

            if (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Ltm3360A)
            {
                if (ObjectFactory.GetInstance<IProjectConfigState>().AllUserCommands.ContainsKey(CltPmbusCommand.ADC_OUTPUT_LTM3360.Name))
                {
                    cltLowLevelTelemetryPropertyGrid1.SelectRegister(ObjectFactory.GetInstance<IProjectConfigState>().AllUserCommands[CltPmbusCommand.ADC_OUTPUT_LTM3360.Name], true);
                }
            }

            if (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Max20860A || AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Max20860B)
            {
                if (ObjectFactory.GetInstance<IProjectConfigState>().AllUserCommands.ContainsKey(CltPmbusCommand.READ_VOUT.Name))
                {
                    cltLowLevelTelemetryPropertyGrid1.SelectRegister(ObjectFactory.GetInstance<IProjectConfigState>().AllUserCommands[CltPmbusCommand.READ_VOUT.Name], true);
                }
            }

            if (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Max16550 || AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Max16551)
            {
                if (ObjectFactory.GetInstance<IProjectConfigState>().AllUserCommands.ContainsKey(CltPmbusCommand.READ_VOUT_REGMODEL.Name))
                {
                    cltLowLevelTelemetryPropertyGrid1.SelectRegister(ObjectFactory.GetInstance<IProjectConfigState>().AllUserCommands[CltPmbusCommand.READ_VOUT_REGMODEL.Name], true);
                }
            }

            if (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Max16545)
            {
                if (ObjectFactory.GetInstance<IProjectConfigState>().AllUserCommands.ContainsKey(CltPmbusCommand.READ_VOUT_REGMODEL.Name))
                {
                    cltLowLevelTelemetryPropertyGrid1.SelectRegister(ObjectFactory.GetInstance<IProjectConfigState>().AllUserCommands[CltPmbusCommand.READ_VOUT_REGMODEL.Name], true);
                }
            }

            if (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Max17616 || AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Max17616A)
            {
                if (ObjectFactory.GetInstance<IProjectConfigState>().AllUserCommands.ContainsKey(CltPmbusCommand.READ_VOUT_REGMODEL.Name))
                {
                    cltLowLevelTelemetryPropertyGrid1.SelectRegister(ObjectFactory.GetInstance<IProjectConfigState>().AllUserCommands[CltPmbusCommand.READ_VOUT_REGMODEL.Name], true);
                }
            }

            if (ChipInfo.MfrIsADM127x(AppPreferences.Instance.SingleSupportedMfrType))
            {
                if (ObjectFactory.GetInstance<IProjectConfigState>().AllUserCommands.ContainsKey(CltPmbusCommand.READ_VOUT_ADM127X.Name))
                {
                    cltLowLevelTelemetryPropertyGrid1.SelectRegister(ObjectFactory.GetInstance<IProjectConfigState>().AllUserCommands[CltPmbusCommand.READ_VOUT_ADM127X.Name], true);
                }
            }

            // This if/else chain runs on every call, after the separate checks above, and exactly
            // one of its branches is taken.
            if (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Obderen7106 || AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Ltm4710)
            {
                if (ObjectFactory.GetInstance<IProjectConfigState>().AllUserCommands.ContainsKey(CltPmbusCommand.MFR_IOUT_COMMAND_LIVE_OBDEREN7106.Name))
                {
                    cltLowLevelTelemetryPropertyGrid1.SelectRegister(ObjectFactory.GetInstance<IProjectConfigState>().AllUserCommands[CltPmbusCommand.MFR_IOUT_COMMAND_LIVE_OBDEREN7106.Name], true);
                }
            }
            else
            if (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Obderen7841)
            {
                if (ObjectFactory.GetInstance<IProjectConfigState>().AllUserCommands.ContainsKey(CltPmbusCommand.READ_VOUT_DIRECT_OBDEREN7841.Name))
                {
                    cltLowLevelTelemetryPropertyGrid1.SelectRegister(ObjectFactory.GetInstance<IProjectConfigState>().AllUserCommands[CltPmbusCommand.READ_VOUT_DIRECT_OBDEREN7841.Name], true);
                }
            }
            else if ( AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Obderen2970)
            {
                if (ObjectFactory.GetInstance<IProjectConfigState>().AllUserCommands.ContainsKey(CltPmbusCommand.CH0_A_ADC_OBDEREN2970.Name))
                {
                    cltLowLevelTelemetryPropertyGrid1.SelectRegister(ObjectFactory.GetInstance<IProjectConfigState>().AllUserCommands[CltPmbusCommand.CH0_A_ADC_OBDEREN2970.Name], true);
                }
            }
            else if (AppPreferences.Instance.IsStandardPmbusDevice ||AppPreferences.Instance.SingleSupportedMfrType== eMfrType.Lt8665S  )
            {
                // Standard PMBus devices and Lt8665S use the generic READ_VOUT command.
                if (ObjectFactory.GetInstance<IProjectConfigState>().AllUserCommands.ContainsKey(CltPmbusCommand.READ_VOUT.Name))
                {
                    cltLowLevelTelemetryPropertyGrid1.SelectRegister(ObjectFactory.GetInstance<IProjectConfigState>().AllUserCommands[CltPmbusCommand.READ_VOUT.Name], true);
                }
            }
            else
            {
                // Reached for any type the chain does not match; VSOURCE is tried before the
                // Obderen2499 fallback.
                if (ObjectFactory.GetInstance<IProjectConfigState>().AllUserCommands.ContainsKey(CltPmbusCommand.VSOURCE_OBDEREN4281__SLASH__2.Name))
                {
                    cltLowLevelTelemetryPropertyGrid1.SelectRegister(ObjectFactory.GetInstance<IProjectConfigState>().AllUserCommands[CltPmbusCommand.VSOURCE_OBDEREN4281__SLASH__2.Name], true);
                }
                else
                {

                    // Fallback: uses the first user-visible chip of type Obderen2499. Test bench
                    // chips are skipped. The selection goes through the application controller,
                    // not the grid.
                    IProjectHierarchy hier = ObjectFactory.GetInstance<IProjectHierarchy>();
                    if (hier != null)
                    {
                        IChip foundChip = null;
                        // The loop stops at the first Obderen2499 chip. If that chip is a test
                        // bench, nothing is selected, and later chips of the same type are not
                        // examined.
                        foreach (var chip in hier.AllUserVisibleChips)
                        {
                            if(chip.MfrAndRev.MfrType== eMfrType.Obderen2499)
                            {
                                foundChip = chip;
                                break;
                            }
                        }

                        if(foundChip!=null)
                        {

                            if (!foundChip.IsTestBench)
                            {
                                List<FieldValuePair> list = new List<FieldValuePair>();
                                IPagePropertyRegistry ppr = ObjectFactory.GetInstance<IPagePropertyRegistry>();
                                IPhysicalPageRegistry ppg = ObjectFactory.GetInstance<IPhysicalPageRegistry>();
                                // Reads the LT_ADC_FLOAT_VAL field from the chip's first device
                                // page; the selection context then holds this single pair together
                                // with that page.
                                list.Add(ppr.GetPageBag(foundChip.DevicePages[0].PageRef).GetFieldValue(CltPmbusCommand.LT_ADC_FLOAT_VAL.Name));
                                ObjectFactory.GetInstance<IApplicationController>().SetSelectionContext(list, ppg.GetPage(foundChip.DevicePages[0].PageRef));

                            }
                        }
                    }

                }
            }

        }

        /// <summary>
        /// Unlike SelectReadVout, this indexes the command name directly, so the pair's command
        /// must exist in AllUserCommands. Focus then moves to the grid.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SelectTelemetryStatusValue(FieldValuePair pair)
        {
            cltLowLevelTelemetryPropertyGrid1.SelectRegister(ObjectFactory.GetInstance<IProjectConfigState>().AllUserCommands[pair.PmbusCommand.Name], true);
            cltLowLevelTelemetryPropertyGrid1.Focus();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Starts the refresh timer; ticks begin only once the panel has loaded.
            _updateTimer.Enabled = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // Replays a rebuild deferred while the panel was hidden. It runs on any visibility
            // change, and this path does not update the header labels.
            if (_needsRebuild)
            {
                cltLowLevelTelemetryPropertyGrid1.DisplayPageRegisters(_devicePage, _isChip);
                _needsRebuild = false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnDockStateChanged(EventArgs e)
        {
            base.OnDockStateChanged(e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void _updateTimer_Tick(object sender, EventArgs e)
        {
            // A tick that arrives while the previous one is still running is counted and dropped.
            if (_inTick)
            {
                _bailCount++;
                return; // don't reenter
            }

            // Worked example: at 200 ms with two dropped ticks, 200 + 200*2 = 600 ms; at 600 ms
            // with five, the result of 3600 is clamped to 3000. With no dropped ticks, 200 - 100 =
            // 100 is raised to the 200 ms floor, so one clean tick returns the timer to its base
            // rate.
            int interval = 200;
            if (_bailCount > 0)
            {
                interval = _updateTimer.Interval + (_updateTimer.Interval * _bailCount);
                _bailCount = 0;
            }
            else
            {
                interval -= 100;
            }
            interval = Math.Min(3000, interval);
            interval = Math.Max(200, interval);

            if (_updateTimer.Interval != interval)
            {
                _updateTimer.Interval = interval;
            }

            _inTick = true;

            // trigger update after we're sure program is idle
            if (ObjectFactory.GetInstance<IApplicationController>().GUIIdle
                && _pendingUpdate && ObjectFactory.GetInstance<IApplicationController>().IsFullyOnline)
            {
                // The flag is cleared before refreshing, so a request made during the refresh
                // stays pending for a later tick. If the GUI is busy or the device is not fully
                // online, the flag stays set and is checked again on each tick.
                _pendingUpdate = false;
                DoRefreshTelemetryStatusDisplay();
            }

            _inTick = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cltLowLevelTelemetryPropertyGrid1_SelectedPropsChanged(object sender, EventArgs e)
        {
            if (SelectedPropsChanged != null && !_rebuilding)
            {
                SelectedPropsChanged(this, new EventArgs());
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoRefreshTelemetryStatusDisplay()
        {
            // When the panel has no handle, is hidden or is already updating, the refresh is
            // dropped. The tick has already cleared the pending flag, so nothing retries until
            // another refresh is requested.
            if (!IsHandleCreated || !Visible || _inUpdate)
            {
                return;
            }

            // Invoke runs the delegate on the control's UI thread and waits for it; _inUpdate is
            // cleared in finally, so an exception does not block later refreshes.
            this.Invoke(new VoidDelegate(() =>
                {
                    _inUpdate = true;
                    try
                    {
                        updateTelemetryDisplays();
                    }
                    finally
                    {
                        _inUpdate = false;
                    }
                }));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void updateTelemetryDisplays()
        {
            bool custom = false;
            // Custom scaling is read only when the project config has a bag for the page;
            // otherwise it counts as preset scaling.
            if (_devicePage != null && ObjectFactory.GetInstance<IProjectConfigState>().HasBagFor(_devicePage.PageRef))
            {
                custom = _devicePage.WorkingModes.HasCustomScaling;
            }
            if (custom != _custom)
            {
                _custom = custom;
                lblCustomScale.Text = custom ? "Custom Scaling" : "Preset Scaling";
            }
            // The grid refresh runs on every call, whether or not the scaling label changed.
            cltLowLevelTelemetryPropertyGrid1.RefreshTelemetryStatusDisplay();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void lblCustomScaleLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the shell's setup tab.
            ObjectFactory.GetInstance<IApplicationShell>().ShowSetupTab();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void updateHeaderInfo()
        {
            // Both scaling labels are shown only while a page is stored.
            bool visible = _devicePage != null;
            lblCustomScale.Visible = lblCustomScaleLink.Visible = visible;
            if (!visible)
            {
                lblSelectedItem.Text = "No data chosen.";
            }
            else
            {
                // A string argument ignores the custom format, so this yields the page name, or an
                // empty string when the name is null; in that case the chip name is used instead.
                string deviceName = string.Format("{0:Telemetry}", _devicePage.Name);
                if (string.IsNullOrEmpty(deviceName))
                {
                    deviceName = _devicePage.Chip.Name;
                }
                // The empty first argument also ignores its format, so the label shows the device
                // name after a single space: a page named X reads " X".
                lblSelectedItem.Text = string.Format("{0:?} {1}", "", deviceName);
            }
        }

        /// <summary>
        /// Rebuilds from the stored page on every filter change; before any page has been stored it
        /// does nothing, because a null page returns early.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void HandleEvent(SelectedFilterChanged subject)
        {
            RebuildTelemetryDisplayFromPage(_devicePage, _isChip);
        }

        /// <summary>
        /// Unregisters the listener, then stops and disposes the timer so it raises no more ticks,
        /// before disposing the designer components and the base.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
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

        /// <summary>
        /// Designer layout. The grid fills the panel and panel1 docks to the top. Controls added
        /// last are docked first, so panel1 takes the top edge before the grid fills what is left.
        /// Inside panel1 the labels stack from top to bottom as selected item, scaling state, then
        /// settings link.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TelemetryStatusPanel));
            cltLowLevelTelemetryPropertyGrid1 = new OBDEREN.PRINOMEX.UserInterface.Prototypes.Controls.CltLowLevelTelemetryPropertyGrid(components);
            panel1 = new System.Windows.Forms.Panel();
            lblSelectedItem = new System.Windows.Forms.Label();
            lblCustomScale = new System.Windows.Forms.Label();
            lblCustomScaleLink = new System.Windows.Forms.LinkLabel();
            ((ISupportInitialize)cltLowLevelTelemetryPropertyGrid1).BeginInit();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // cltLowLevelTelemetryPropertyGrid1
            // 
            cltLowLevelTelemetryPropertyGrid1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            cltLowLevelTelemetryPropertyGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            cltLowLevelTelemetryPropertyGrid1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cltLowLevelTelemetryPropertyGrid1.Location = new System.Drawing.Point(4, 23);
            cltLowLevelTelemetryPropertyGrid1.Name = "cltLowLevelTelemetryPropertyGrid1";
            cltLowLevelTelemetryPropertyGrid1.NavigationKeyMode = VisualHint.SmartPropertyGrid.PropertyGrid.NavigationKeyModes.TabKey;
            cltLowLevelTelemetryPropertyGrid1.SelectedNotFocusedBackColor = System.Drawing.SystemColors.Control;
            cltLowLevelTelemetryPropertyGrid1.Size = new System.Drawing.Size(390, 465);
            cltLowLevelTelemetryPropertyGrid1.TabIndex = 0;
            cltLowLevelTelemetryPropertyGrid1.TabKeyNavigationMode = VisualHint.SmartPropertyGrid.PropertyGrid.TabKeyNavigationModes.TabKeyInChildProperties | VisualHint.SmartPropertyGrid.PropertyGrid.TabKeyNavigationModes.TabKeySkipReadonlyProperties;
            cltLowLevelTelemetryPropertyGrid1.Text = "cltLowLevelTelemetryPropertyGrid1";
            cltLowLevelTelemetryPropertyGrid1.ToolTipMode = VisualHint.SmartPropertyGrid.PropertyGrid.ToolTipModes.ToolTipsOnValuesAndLabels;
            // 
            // panel1
            // 
            panel1.BackColor = System.Drawing.SystemColors.Info;
            panel1.Controls.Add(lblCustomScaleLink);
            panel1.Controls.Add(lblCustomScale);
            panel1.Controls.Add(lblSelectedItem);
            panel1.Dock = System.Windows.Forms.DockStyle.Top;
            panel1.Location = new System.Drawing.Point(4, 4);
            panel1.Name = "panel1";
            panel1.AutoSize = true;
            panel1.TabIndex = 3;
            // 
            // lblSelectedItem
            // 
            lblSelectedItem.BackColor = System.Drawing.SystemColors.Control;
            lblSelectedItem.Dock = System.Windows.Forms.DockStyle.Top;
            lblSelectedItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblSelectedItem.Location = new System.Drawing.Point(0, 0);
            lblSelectedItem.Name = "lblSelectedItem";
            lblSelectedItem.Size = new System.Drawing.Size(390, 19);
            lblSelectedItem.TabIndex = 1;
            lblSelectedItem.Text = "Telemetry";
            lblSelectedItem.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCustomScale
            // 
            lblCustomScale.BackColor = System.Drawing.SystemColors.Control;
            lblCustomScale.Dock = System.Windows.Forms.DockStyle.Top;
            lblCustomScale.Location = new System.Drawing.Point(0, 0);
            lblCustomScale.Name = "lblCustomScale";
            lblCustomScale.AutoSize = false;
            lblCustomScale.Size = new System.Drawing.Size(800, 19);
            lblCustomScale.TabIndex = 1;
            lblCustomScale.Text = "Preset Scaling";
            lblCustomScale.Visible = true;
            lblCustomScale.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCustomScaleLink
            // 
            lblCustomScaleLink.BackColor = System.Drawing.SystemColors.Control;
            lblCustomScaleLink.Dock = System.Windows.Forms.DockStyle.Top;
            lblCustomScaleLink.Location = new System.Drawing.Point(0, 0);
            lblCustomScaleLink.Name = "lblCustomScaleLink";
            lblCustomScaleLink.Size = new System.Drawing.Size(800, 19);
            lblCustomScale.AutoSize = false;
            lblCustomScaleLink.TabIndex = 1;
            lblCustomScaleLink.Text = "System Settings";
            lblCustomScaleLink.Visible = true;
            lblCustomScaleLink.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            lblCustomScaleLink.LinkClicked += lblCustomScaleLink_LinkClicked;
            // 
            // TelemetryStatusPanel
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            ClientSize = new System.Drawing.Size(398, 492);
            Controls.Add(cltLowLevelTelemetryPropertyGrid1);
            Controls.Add(panel1);
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            Name = "TelemetryStatusPanel";
            Padding = new System.Windows.Forms.Padding(4);
            TabText = "Telemetry";
            Text = "Telemetry";
            TitleText = "Telemetry";
            ((ISupportInitialize)cltLowLevelTelemetryPropertyGrid1).EndInit();
            panel1.ResumeLayout(false);
            ResumeLayout(false);
        }

        /// <summary>
        /// Parameterless delegate passed to Control.Invoke in DoRefreshTelemetryStatusDisplay.
        /// </summary>
        private delegate void VoidDelegate();
    }
}
