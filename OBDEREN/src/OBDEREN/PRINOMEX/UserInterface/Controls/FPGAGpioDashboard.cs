/*
 * A white, fill-docked dashboard panel with a 190-pixel canvas docked across the top and a second
 * canvas filling the rest. The constructor runs the designer setup first and then applies layout
 * in two passes. The second pass overrides the size and decides which child picture stays visible.
 * The panel also acts as a listener for chip polling-loop events, and it owns a WinForms timer
 * that Dispose releases.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Linear.Common.Interfaces;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Engine;
using PRINOMEX;
using PRINOMEX.Engine;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    public partial class FPGAGpioDashboard : AdjustableToolPanel, IListener<NotifyChipPollingLoopEvent>
    {
        private IChip _chip;
        private Boolean _unregistered;

        private System.Windows.Forms.Timer _updateTimer;
        private eMfrType _lastMfrType;
        private bool _setPicture;
        private Voens voens1;
        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.Label lblSelectAChip;
        private FPGAGpioControllerPicture _dashboardPicture;
        private GlobalPads globalPads1;
        private bool _pendingUpdate;
        private System.ComponentModel.IContainer components;
        private SequencingDesignerPicture sequencingDesignerPicture1;
        private Prodige.Drawing.Canvas canvas1;
        private Prodige.Drawing.Canvas canvas2;

        public FPGAGpioDashboard()
        {
            InitializeComponent();

            //set up the main display for the dashboard
#region -- voens properties ---
            BackColor = Color.White;
            Location = new System.Drawing.Point(2, 25);
            Size = new System.Drawing.Size(983, 504);
            Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            // With Dock set to Fill, the parent's layout places and sizes the panel, so the
            // Location, Size and Anchor values set here are overridden whenever docking applies.
            Dock = DockStyle.Fill;
            sequencingDesignerPicture1.Hide();
            globalPads1.Hide();
            canvas2.Dock = DockStyle.Fill;
            canvas1.Show();
            // canvas1 takes a fixed 190-pixel strip across the top with scrolling off, and
            // canvas2, docked to Fill, takes the remaining height.
            canvas1.Dock = DockStyle.Top;
            canvas1.ScrollPolicy = Prodige.Drawing.ScrollBarPolicy.Off;
            canvas1.Location = new System.Drawing.Point(0, 0);
            canvas1.Size = new System.Drawing.Size(983, 190);
            // Assigning Parent adds canvas1 to this panel's Controls collection, which is what
            // lets its Top docking apply inside the panel.
            canvas1.Parent = this;

            canvas2.ScrollPolicy = Prodige.Drawing.ScrollBarPolicy.Off;

            _chip = null;
            // The picture is created here while _chip is still null, so it exists before any chip
            // is assigned.
            _dashboardPicture = new FPGAGpioControllerPicture();

            _updateTimer = new System.Windows.Forms.Timer();
#endregion

#region --v4 --
            // Replaces the 983x504 size set in the first pass, so the size kept is 983x484.
            Size = new System.Drawing.Size(983, 484);

            // The net result of both passes is that voens1 and sequencingDesignerPicture1 end
            // hidden, while globalPads1, hidden in the first pass, ends shown.
            this.voens1.Hide();
            this.sequencingDesignerPicture1.Hide();
            this.globalPads1.Show();
#endregion --v4 --
        }
        protected override void OnLoad(EventArgs e)
        {
        }

        private void ApplyThemeColors()
        {
        }

        private void _updateTimer_Tick(object sender, EventArgs e)
        {
        }

        #region -- external methods --
        public void SetSelectedChip(IChip chip)
        {
        }

        private void EditDisplayedStatus(bool show)
        {
        }

        public void RefreshTelemetryStatusInfo()
        {
        }
        #endregion

        #region IListener<NotifyChipPollingLoopEvent>
        /// <summary>
        /// Called for each NotifyChipPollingLoopEvent passed to this listener; the body is empty,
        /// so polling-loop events change nothing on the panel.
        /// </summary>
        public void HandleEvent(NotifyChipPollingLoopEvent subject)
        {

        }

        #endregion IListener<NotifyChipPollingLoopEvent>

        #region Cleanup/Dispose

        /// <summary>
        /// Disposes components and the timer, then calls base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed children are released only on an explicit Dispose. On the finalizer path
            // disposing is false, and only the base cleanup runs.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
                if (_updateTimer != null)
                    _updateTimer.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion Cleanup/Dispose

        /// <summary>
        /// A nested contract for a dashboard picture: redraw from a color map and a chip, plus a
        /// gradient on/off switch.
        /// </summary>
        public interface IChipDashboardPicture
        {
            void UpdateChipStatus(ColorMap c, IChip chip);

            bool EnableGradientDisplay { get; set; }
        }
    }
}
