using System;
using System.Globalization;
using System.Windows.Forms;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    /// <summary>
    /// Dock panel of the DAC and ADC demo: the live voltage source picture and the DAC values the
    /// test bench last set, with the calibration status of the source. Refreshes are only flagged
    /// here and drawn by the panel's timer.
    /// </summary>
    public class LiveVSource : AdjustableToolPanel
    {
        private Prodige.Drawing.Canvas canvas1;
        private LiveVSourcePicture liveVSourcePicture1;
        private ListBox lstDacValues;
        private Label lblCalStatus;
        private Timer _updateTimer;
        private double[] _dacValues = new double[0];
        private bool _calibrated;
        private bool _pendingUpdate;

        public LiveVSource()
        {
            InitializeComponent();
            _updateTimer = new Timer();
            _updateTimer.Interval = 200;
            _updateTimer.Tick += _updateTimer_Tick;
            ResetCalStatus();
        }

        public void SetDacValues(double[] dacValues)
        {
            _dacValues = dacValues ?? new double[0];
            _calibrated = true;
            _pendingUpdate = true;
        }

        /// <summary>
        /// Forgets the calibration, so the source reads uncalibrated until new DAC values arrive.
        /// </summary>
        public void ResetCalStatus()
        {
            _calibrated = false;
            _pendingUpdate = true;
            if (IsHandleCreated)
            {
                updateGui();
            }
        }

        public void RefreshTelemetryStatusInfo()
        {
            _pendingUpdate = true;
        }

        /// <summary>
        /// The panel holds no settings of its own; the DAC values come from the test bench.
        /// </summary>
        public void UpdateSettingsFromGUI()
        {
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            _updateTimer.Enabled = true;
            updateGui();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _updateTimer.Dispose();
            }
            base.Dispose(disposing);
        }

        private void _updateTimer_Tick(object sender, EventArgs e)
        {
            if (_pendingUpdate)
            {
                updateGui();
            }
        }

        private void updateGui()
        {
            _pendingUpdate = false;
            lblCalStatus.Text = _calibrated ? "Calibrated" : "Not calibrated";
            lstDacValues.BeginUpdate();
            lstDacValues.Items.Clear();
            for (int i = 0; i < _dacValues.Length; i++)
            {
                lstDacValues.Items.Add(string.Format(CultureInfo.CurrentCulture, "DAC {0}: {1:0.000} V", i, _dacValues[i]));
            }
            lstDacValues.EndUpdate();
            canvas1.Invalidate();
        }

        private void InitializeComponent()
        {
            this.canvas1 = new Prodige.Drawing.Canvas();
            this.liveVSourcePicture1 = new LiveVSourcePicture();
            this.lstDacValues = new ListBox();
            this.lblCalStatus = new Label();
            this.SuspendLayout();
            // 
            // canvas1
            // 
            this.canvas1.Dock = DockStyle.Fill;
            this.canvas1.Name = "canvas1";
            this.canvas1.Picture = this.liveVSourcePicture1;
            // 
            // lstDacValues
            // 
            this.lstDacValues.Dock = DockStyle.Right;
            this.lstDacValues.Name = "lstDacValues";
            this.lstDacValues.Width = 160;
            // 
            // lblCalStatus
            // 
            this.lblCalStatus.Dock = DockStyle.Top;
            this.lblCalStatus.Name = "lblCalStatus";
            // 
            // LiveVSource
            // 
            this.ClientSize = new System.Drawing.Size(480, 320);
            this.Controls.Add(this.canvas1);
            this.Controls.Add(this.lstDacValues);
            this.Controls.Add(this.lblCalStatus);
            this.Name = "LiveVSource";
            this.TabText = "Live V Source";
            this.Text = "Live V Source";
            this.ResumeLayout(false);
        }
    }
}
