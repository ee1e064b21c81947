/*
 * A dockable tool panel for DCR autocal on one device page: a top strip holds a rail label and two
 * autocal buttons, and a rich text box fills the rest. The constructor builds the controls, puts
 * the GUI in its offline state and sets up a 500 ms timer, which OnLoad starts before it picks the
 * channel from the focused tree subject. Telemetry refresh requests only raise a flag, and the
 * timer tick acts on that flag. Selecting a channel stores the page, retitles the panel and
 * updates the GUI with the current online state.
 */
using System;
using System.Windows.Forms;
using Linear.Common;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using OBDEREN.PRINOMEX.UserInterface.Controls;
using Button = System.Windows.Forms.Button;

namespace OBDEREN.PRINOMEX.UserInterface.Dialogs
    {
    public class Obderen3883DCRAutoCal: AdjustableToolPanel, IDCRAutocal, IDialogControl
        {

        /// <summary>
        /// Gives the host the results box as this panel's bottom-right control.
        /// </summary>
        public Control BottomRightControl
            {
            get
                {
                return this.rtfAutocalResults;
                }
            }


        /// <summary>
        /// A Windows Forms timer, so Tick runs on the UI thread; it is not enabled until OnLoad.
        /// </summary>
        private Timer _updateTimer = new Timer();
        public Obderen3883DCRAutoCal()
            {
            InitializeComponent();
            updateGUI(false);

            _updateTimer.Interval = 500;
            _updateTimer.Tick += new EventHandler(_updateTimer_Tick);
            }

        /// <summary>
        /// Only marks a refresh as due, so any number of calls within one 500 ms tick lead to at
        /// most one refresh.
        /// </summary>
        public void RefreshTelemetryStatusInfo()
            {
            _pendingUpdate = true;
            }

        private IDevicePage _page = null;
        private bool _pendingUpdate = false;

        public void SetSelectedChannel(IDevicePage page)
            {
            _page = page;
            setTabText();
            bool isOnline = ObjectFactory.GetInstance<IApplicationController>().SystemOnline;
            this.updateGUI(isOnline);
            }

        public void InitDisplay()
            {
            updateGUI(false);
            }



        #region Events

        public event VoidHandler OnChange;
        public event VoidHandler OnDone;
        #endregion Events

        protected override void OnLoad(EventArgs e)
            {
            base.OnLoad(e);
            _updateTimer.Enabled = true;
            // The panel opens on the channel selected in the tree (a chip's first page).
            updateSelectedChannel();
            }


        private void _updateTimer_Tick(object sender, EventArgs e)
            {
            // While the system is not fully online the flag stays set, so the refresh happens on
            // the first tick after it comes online.
            if (_pendingUpdate && ObjectFactory.GetInstance<IApplicationController>().IsFullyOnline)
                {
                // The flag is cleared before refreshing, so a request made during the refresh is
                // kept for the next tick.
                _pendingUpdate = false;
                DoRefreshTelemetryStatusDisplay();
                }
            }

        private void DoRefreshTelemetryStatusDisplay()
            {
            }

        private void setTabText()
            {
            string txt = "ObdeRen3883 DCR Autocal";
            if (_page != null)
                {
                txt = string.Format("Obderen3883 [{0}] DCR Autocal", _page.Name);
                }
            // The dock tab and the window caption always carry the same title. For example, a page
            // named "A" gives "Obderen3883 [A] DCR Autocal".
            TabText = Text = txt;
            }

        private void updateGUI(bool isOnline)
            {
            }

        /// <summary>
        /// A focused page or chip both pass FocusedSubject.DevicePage; no focus or any other
        /// subject gives null and the plain "ObdeRen3883 DCR Autocal" title.
        /// </summary>
        private void updateSelectedChannel()
            {
            IApplicationController controller = ObjectFactory.GetInstance<IApplicationController>();
            if (controller.FocusedSubject != null && controller.FocusedSubject.IsDevicePage)
                {
                SetSelectedChannel(controller.FocusedSubject.DevicePage);
                }
            else if (controller.FocusedSubject != null && controller.FocusedSubject.IsDeviceChip)
                {
                SetSelectedChannel(controller.FocusedSubject.DevicePage);
                }
            else
                {
                SetSelectedChannel(null);
                }
            }



        protected override void Dispose(bool disposing)
            {
            if (disposing && (components != null))
                {
                components.Dispose();
                }
            base.Dispose(disposing);
            }

        #region Designer

        private System.ComponentModel.IContainer components = null;
        private RichTextBox rtfAutocalResults;
        private Panel panel1;
        private Label lblSelectedRail;
        private Button btnAutoCal;
        private Button btnAutocalAllInSystem;

        /// <summary>
        /// The fill box is added before the top panel because docking runs in reverse add order, so
        /// the panel takes the top 80 pixels and the box fills what remains.
        /// </summary>
        private void InitializeComponent()
            {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Obderen3883DCRAutoCal));
            this.rtfAutocalResults = new RichTextBox();
            this.panel1 = new Panel();
            this.btnAutoCal = new Button();
            this.lblSelectedRail = new Label();
            this.btnAutocalAllInSystem = new Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // rtfAutocalResults
            // 
            this.rtfAutocalResults.Dock = DockStyle.Fill;
            this.rtfAutocalResults.Location = new System.Drawing.Point(0, 80);
            this.rtfAutocalResults.Name = "rtfAutocalResults";
            this.rtfAutocalResults.Size = new System.Drawing.Size(369, 256);
            this.rtfAutocalResults.TabIndex = 1;
            this.rtfAutocalResults.Text = "";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnAutocalAllInSystem);
            this.panel1.Controls.Add(this.lblSelectedRail);
            this.panel1.Controls.Add(this.btnAutoCal);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(369, 80);
            this.panel1.TabIndex = 2;
            // 
            // btnAutoCal
            // 
            this.btnAutoCal.Location = new System.Drawing.Point(15, 26);
            this.btnAutoCal.Name = "btnAutoCal";
            this.btnAutoCal.Size = new System.Drawing.Size(90, 48);
            this.btnAutoCal.TabIndex = 7;
            this.btnAutoCal.Text = "Autocal Selected";
            this.btnAutoCal.UseVisualStyleBackColor = true;
            // 
            // lblSelectedRail
            // 
            this.lblSelectedRail.AutoSize = true;
            this.lblSelectedRail.Location = new System.Drawing.Point(12, 9);
            this.lblSelectedRail.Name = "lblSelectedRail";
            this.lblSelectedRail.Size = new System.Drawing.Size(73, 13);
            this.lblSelectedRail.TabIndex = 8;
            this.lblSelectedRail.Text = "Selected Rail:";
            // 
            // btnAutocalAllInSystem
            // 
            this.btnAutocalAllInSystem.Location = new System.Drawing.Point(122, 26);
            this.btnAutocalAllInSystem.Name = "btnAutocalAllInSystem";
            this.btnAutocalAllInSystem.Size = new System.Drawing.Size(132, 48);
            this.btnAutocalAllInSystem.TabIndex = 9;
            this.btnAutocalAllInSystem.Text = "Autocal All In System";
            this.btnAutocalAllInSystem.UseVisualStyleBackColor = true;
            // 
            // Obderen3883DCRAutoCal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(369, 336);
            this.Controls.Add(this.rtfAutocalResults);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Obderen3883DCRAutoCal";
            this.Text = "ObdeRen3883 DCR Autocal";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            }

        #endregion Designer

        }
    }
