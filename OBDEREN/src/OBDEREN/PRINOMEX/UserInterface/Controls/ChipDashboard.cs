/*
 * Shows a live status diagram for the selected chip inside a tool panel. SetSelectedChip reads the
 * chip's manufacturer type and picks a dashboard for it. That dashboard is either a Picture drawn
 * on canvas1 or a Control docked into panelMain; SetDashboard installs it and updateGUI redraws
 * it. Refresh requests only raise a flag, and a 200 ms timer started on load does the redraw once
 * the application is fully online and idle. updateGUI chooses between the dashboard and a message
 * label from the online state and the chip's info, and passes the shared ColorMap, which blends
 * six fixed colors across a caller's threshold array.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PRINOMEX;
using PRINOMEX.PropertyStuff;
using System.Drawing.Imaging;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Prodige.Drawing;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using Linear.Common;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using Linear.Common.Interfaces;
using static OBDEREN.PRINOMEX.UserInterface.Controls.ChipDashboard;
using Interfaces = Linear.Common.Interfaces;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    public class ChipDashboard : AdjustableToolPanel
    {
        private IChip _chip = null;
        private Timer _updateTimer;
        /// <summary>
        /// Manufacturer type of the last chip whose dashboard was built; a new chip of the same
        /// type reuses the existing dashboard objects instead of creating new ones.
        /// </summary>
        private Linear.Common.Interfaces.eMfrType _lastMfrType;
        /// <summary>
        /// True once a dashboard has actually been installed; while false, each updateGUI call
        /// retries SetDashboard, for example until canvas1 has a window handle.
        /// </summary>
        private bool _setPicture = false;
        /// <summary>
        /// One instance is shared by every dashboard update; it holds no per-instance state, as its
        /// colors are static.
        /// </summary>
        private ColorMap _colorMap = new ColorMap();

        private IChipDashboardPicture _chipDashboardPicture = null;
        private IChipDashboardControl _chipDashboardControl = null;

        /// <summary>
        /// Set by RefreshTelemetryStatusInfo and cleared by the timer tick, so several requests
        /// within one interval collapse into a single redraw.
        /// </summary>
        private bool _pendingUpdate = false;

        /// <summary>
        /// The timer is created before InitializeComponent but stays disabled here; OnLoad enables
        /// it, so no tick fires before the panel is loaded.
        /// </summary>
        public ChipDashboard()
        {
            _updateTimer = new Timer();
            InitializeComponent();
            _updateTimer.Enabled = false;
            _updateTimer.Interval = 200;
            _updateTimer.Tick += new EventHandler(_updateTimer_Tick);
        }

        /// <summary>
        /// A null chip is ignored and leaves the current display unchanged. The chip must have at
        /// least one device page, because page 0's reference is used to look up its chip info. Ends
        /// by refreshing the tab text and redrawing through updateGUI.
        /// </summary>
        public void SetSelectedChip(IChip chip)
        {
            if (chip != null)
            {
                // Cleared on every selection so that SetDashboard runs again below, or later from
                // updateGUI, even when the dashboard objects are reused.
                _setPicture = false;

                IChipInfo chipInfo = Linear.Common.ObjectFactory.GetInstance<IPagePropertyRegistry>().GetChipInfo(chip.DevicePages[0].PageRef);

                eMfrType mfrType = chipInfo.MfrType;

                // Only a change of type rebuilds the dashboard. Both fields are cleared first, so
                // a type matched by no case below leaves neither a picture nor a control, and
                // nothing is drawn.
                if (mfrType != _lastMfrType)
                {
                    _chipDashboardControl = null;
                    _chipDashboardPicture = null;
                    // This family check runs before the switch, so it takes precedence over any
                    // case listed there.
                    if (ChipInfo.MfrIsADM127x(mfrType))
                    {
                        _chipDashboardPicture = new Adm127XChipDashboardPicture();
                    }
                    else
                    {
                        // Many types share one picture class, grouped by case fall-through. Every
                        // case except the last creates a picture for canvas1.
                        switch (mfrType)
                        {
                            case Interfaces.eMfrType.Fenvanix:
                            case Interfaces.eMfrType.Obderen3883:
                            case Interfaces.eMfrType.Ltm4675:
                            case Interfaces.eMfrType.Ltm4676:
                            case Interfaces.eMfrType.Ltm4686:
                            case Interfaces.eMfrType.Ltm4686B:
                            case Interfaces.eMfrType.Ltm4685:
                            case Interfaces.eMfrType.Ltm4676A:
                            case Interfaces.eMfrType.Ltm4677:
                            case Interfaces.eMfrType.Ltm4678:
                            case Interfaces.eMfrType.Ltm4678A:
                            case Interfaces.eMfrType.Ltm4681:
                            case Interfaces.eMfrType.Ltm4682:
                            case Interfaces.eMfrType.Ltm4683:
                            case Interfaces.eMfrType.Ltm4680:
                            case Interfaces.eMfrType.Ltm4700:
                            case Interfaces.eMfrType.Ltm4706:
                            case Interfaces.eMfrType.Ltm4664:
                            case Interfaces.eMfrType.Obderen3882Pre:
                            case Interfaces.eMfrType.Obderen3882:
                            case Interfaces.eMfrType.Obderen3882_1:
                            case Interfaces.eMfrType.Obderen3882_2:
                            case Interfaces.eMfrType.Obderen7883:
                            case Interfaces.eMfrType.Obderen3886:
                            case Interfaces.eMfrType.Obderen3886_1:
                            case Interfaces.eMfrType.Ltm4766:
                            case Interfaces.eMfrType.Obderen3884:
                            case Interfaces.eMfrType.Ltm4699:
                            case Interfaces.eMfrType.Obderen7132:
                            case Interfaces.eMfrType.Obderen3887:
                            case Interfaces.eMfrType.Obderen3889:
                            case Interfaces.eMfrType.Obderen3888:
                            case Interfaces.eMfrType.Obderen3888_1:
                            case Interfaces.eMfrType.Obderen3888_9:
                            case Interfaces.eMfrType.Obderen7880:
                                _chipDashboardPicture = new ChipDashboardPictureFenvanix();
                                break;
                            case Interfaces.eMfrType.Ltm4698:
                            case Interfaces.eMfrType.Obderen3815:
                            case Interfaces.eMfrType.Obderen7131:
                            case Interfaces.eMfrType.Obderen7131_1:
                                _chipDashboardPicture = new ChipDashboardPictureObderen3815();
                                break;
                            case Interfaces.eMfrType.Obderen7841:
                                _chipDashboardPicture = new ChipDashboardPictureObderen7841();
                                break;
                            case Interfaces.eMfrType.Obderen7106:
                            case Interfaces.eMfrType.Ltm4710:
                            case Interfaces.eMfrType.Obderen7842:
                                _chipDashboardPicture = new ChipDashboardPictureObderen7106();
                                break;
                            case Interfaces.eMfrType.Obderen2499:
                                _chipDashboardPicture = new ChipDashboardObderen2499();
                                break;
                            // Shares the Obderen2499 diagram.
                            case Interfaces.eMfrType.Obderen2497:
                                _chipDashboardPicture = new ChipDashboardObderen2499();
                                break;
                            case Interfaces.eMfrType.Obderen2637:
                                _chipDashboardPicture = new ChipDashboardObderen2637();
                                break;
                            case Interfaces.eMfrType.Obderen2978:
                            case Interfaces.eMfrType.Obderen2977:
                            case Interfaces.eMfrType.Ltm2987:
                            case Interfaces.eMfrType.Obderen2980:
                            case Interfaces.eMfrType.Obderen2980_24:
                            case Interfaces.eMfrType.Obderen2979:
                                _chipDashboardPicture = new ChipDashboardPicture();
                                break;
                            case Interfaces.eMfrType.Obderen2974:
                                _chipDashboardPicture = new ChipDashboardPictureObderen2974();
                                break;
                            case Interfaces.eMfrType.Obderen2975:
                            case Interfaces.eMfrType.Ltm4673:
                                _chipDashboardPicture = new ChipDashboardPictureObderen2975();
                                break;
                            case Interfaces.eMfrType.Obderen2972:
                            case Interfaces.eMfrType.Obderen2971:
                            case Interfaces.eMfrType.Obderen2971_1:
                            case Interfaces.eMfrType.Obderen2971_2:
                            case Interfaces.eMfrType.Obderen2971_3:
                                _chipDashboardPicture = new ChipDashboardPictureObderen2972();
                                break;
                            case Interfaces.eMfrType.Obderen2970:
                                _chipDashboardPicture = new ChipDashboardPictureObderen2970();
                                break;
                            case Interfaces.eMfrType.Ltm4708:
                                _chipDashboardPicture = new ChipDashboardPictureLtm4708();
                                break;
                            case Interfaces.eMfrType.Obderen2933:
                                _chipDashboardPicture = new Obderen2933DashboardPicture();
                                break;
                            case Interfaces.eMfrType.Obderen2936:
                                _chipDashboardPicture = new Obderen2936DashboardPicture();
                                break;
                            case Interfaces.eMfrType.Obderen2937:
                                _chipDashboardPicture = new Obderen2937DashboardPicture();
                                break;
                            case Interfaces.eMfrType.Obderen4282:
                            case Interfaces.eMfrType.Obderen4281:
                                _chipDashboardPicture = new Obderen4282ChipDashboardPicture();
                                break;
                            case Interfaces.eMfrType.Obderen4284:
                            case Interfaces.eMfrType.Obderen4283:
                                _chipDashboardPicture = new Obderen4284ChipDashboardPicture();
                                break;
                            case Interfaces.eMfrType.Ltp8800:
                            case Interfaces.eMfrType.Ltp8800_1A:
                            case Interfaces.eMfrType.Ltp8800_2:
                            case Interfaces.eMfrType.Ltp8800_3:
                            case Interfaces.eMfrType.Ltp8800_4A:
                            case Interfaces.eMfrType.Ltp8801:
                            case Interfaces.eMfrType.Ltp8802:
                            case Interfaces.eMfrType.Ltp8802A:
                            case Interfaces.eMfrType.Ltp8802A_1B:
                            case Interfaces.eMfrType.Ltp8803:
                            case Interfaces.eMfrType.Ltp8803_1A:
                                _chipDashboardPicture = new ChipDashboardPictureLtp8800();
                                break;
                            case Interfaces.eMfrType.Obderen4215:
                            case Interfaces.eMfrType.Obderen4260:
                            case Interfaces.eMfrType.Obderen4261:
                            case Interfaces.eMfrType.Obderen4280:
                                _chipDashboardPicture = new Obderen4215ChipDashboardPicture();
                                break;
                            case Interfaces.eMfrType.Obderen9899:
                                _chipDashboardPicture = new Obderen9899ChipDashboardPicture();
                                break;
                            // The only case that creates a Control instead of a picture;
                            // SetDashboard docks it into panelMain and hides both canvases.
                            case Interfaces.eMfrType.Obderen3337:
                            case Interfaces.eMfrType.Ltm4719:
                                _chipDashboardControl = new Ltm4719ChipDashboardControl();
                                break;
                        }
                    }

                    if (!_setPicture)
                    {
                        SetDashboard();
                    }

                    // Recorded only after SetDashboard has run, so a later chip of the same type
                    // skips the switch and keeps the dashboard built here.
                    _lastMfrType = mfrType;
                }

                _chip = chip;

                // The preference is pushed to the picture only when canvas1 already has a handle,
                // the same condition SetDashboard uses before assigning the picture.
                if (_chipDashboardPicture != null && canvas1.IsHandleCreated)
                {
                    _chipDashboardPicture.EnableGradientDisplay = AppPreferences.Instance.EnableGradientDisplay;
                }

                setTabText();

                ColorMap.UpdateColorMap();
                bool isOnline = ObjectFactory.GetInstance<IApplicationController>().SystemOnline;
                updateGUI(isOnline);
            }
        }

        /// <summary>
        /// Takes out any earlier control dashboard, then shows either the new control or canvas1.
        /// The removal happens after the loop because changing a control collection while iterating
        /// it would throw. If several IChipDashboardControl children existed, only the last one
        /// found would be removed. A picture is assigned only when canvas1's handle exists;
        /// otherwise _setPicture stays false and updateGUI calls this again.
        /// </summary>
        private void SetDashboard()
        {
            Control toBeRemoved = null;

            foreach (Control c in panelMain.Controls)
            {
                if (c is IChipDashboardControl)
                {
                    toBeRemoved = c;
                    toBeRemoved.Visible = false;
                }
            }

            if (toBeRemoved != null)
            {
                panelMain.Controls.Remove(toBeRemoved);
            }

            if (_chipDashboardControl != null)
            {
                // Implementers of IChipDashboardControl are expected to be WinForms Controls; the
                // Dock and Visible settings below rely on that cast.
                Control ctrl = _chipDashboardControl as Control;

                ctrl.Dock = DockStyle.Fill;

                canvas1.Visible = false;
                canvas2.Visible = false;

                ctrl.Visible = true;

                panelMain.Controls.Add(ctrl);

                _setPicture = true;
            }
            else
            {
                canvas1.Visible = true;
            }

            if (_chipDashboardPicture != null && canvas1.IsHandleCreated)
            {
                // The cast requires picture implementations to derive from Picture, so canvas1 can
                // render them.
                canvas1.Picture = (Picture)_chipDashboardPicture;
                _setPicture = true;
            }
        }

        /// <summary>
        /// Safe to call often: it only marks the display stale, and the next qualifying timer tick
        /// performs the single redraw.
        /// </summary>
        public void RefreshTelemetryStatusInfo()
        {
            _pendingUpdate = true;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Starting the timer only outside the designer keeps the designer surface from polling
            // the application controller.
            if (!DesignMode)
            {
                this._updateTimer.Enabled = true;
            }
        }

        /// <summary>
        /// The leading space matches the designer's default " No Chip Selected" caption; with no
        /// chip the tab text becomes empty.
        /// </summary>
        private void setTabText()
        {
            string tabText = "";

            if (_chip != null)
            {
                tabText = string.Format(" {0}", _chip.Name);
            }

            this.TabText = this.Text = tabText;
        }

        /// <summary>
        /// Fires every 200 ms. If the application is not fully online or the GUI is busy, the flag
        /// stays set and the redraw is retried on a later tick.
        /// </summary>
        private void _updateTimer_Tick(object sender, EventArgs e)
        {
            if (_pendingUpdate && ObjectFactory.GetInstance<OBDEREN.PRINOMEX.UserInterface.Commands.IApplicationController>().IsFullyOnline
                && ObjectFactory.GetInstance<OBDEREN.PRINOMEX.UserInterface.Commands.IApplicationController>().GUIIdle)
            {
                _pendingUpdate = false;
                DoRefreshTelemetryStatusDisplay();
            }
        }

        private void DoRefreshTelemetryStatusDisplay()
        {
            bool isOnline = ObjectFactory.GetInstance<IApplicationController>().SystemOnline;
            updateGUI(isOnline);
        }

        /// <summary>
        /// Decides whether to show the dashboard or the message label, then asks the active
        /// dashboard to repaint from the chip. A control dashboard takes priority over a picture if
        /// both were ever set.
        /// </summary>
        private void updateGUI(bool isOnline)
        {
            if (!_setPicture)
            {
                SetDashboard();
            }

            // With no chip chosen yet, it adopts the chip of the focused subject's device page.
            // SetSelectedChip calls updateGUI itself, so this call returns early to avoid drawing
            // twice. If that chip is null, SetSelectedChip ignores it and nothing is drawn.
            if (_chip == null && ObjectFactory.GetInstance<OBDEREN.PRINOMEX.UserInterface.Commands.IApplicationController>().FocusedSubject != null &&
                ObjectFactory.GetInstance<OBDEREN.PRINOMEX.UserInterface.Commands.IApplicationController>().FocusedSubject.DevicePage != null)
            {
                SetSelectedChip(ObjectFactory.GetInstance<OBDEREN.PRINOMEX.UserInterface.Commands.IApplicationController>().FocusedSubject.DevicePage.Chip);
                return;
            }

            bool bHavePageBag = _chip != null;
            // Short-circuit evaluation means the registry is queried only when a chip exists, so
            // DevicePages is never read on a null chip.
            bHavePageBag = bHavePageBag && ObjectFactory.GetInstance<IPagePropertyRegistry>().HasPageBag(_chip.DevicePages[0].PageRef);

            IChipInfo chipInfo = null;
            if (bHavePageBag)
            {
                chipInfo = ObjectFactory.GetInstance<IPagePropertyRegistry>().GetChipInfo(_chip.DevicePages[0].PageRef);
            }

            string txtNotSel = "No Model Selected.\nSelect One Above";
            // Chip info is read here only when bHavePageBag is true, so chipInfo is never null at
            // this point. Clearing the flag makes the view disabled and keeps this alternative
            // message.
            if (bHavePageBag && !chipInfo.HasDashboard)
            {
                bHavePageBag = false;
                txtNotSel = "Connected to This Model.\nNo Linduino Dashboard Available, Select Another.";
            }

            // The view is enabled only when online, a page bag exists, and the chip reports a
            // dashboard. For example, online with a page bag but no dashboard leaves the view
            // disabled and shows the second message.
            bool viewEnabled = isOnline && bHavePageBag;
            if (bHavePageBag && viewEnabled)
            {
                viewEnabled = chipInfo.HasDashboard;
            }

            lblSelectAChip.Visible = !viewEnabled;
            if (lblSelectAChip.Visible)
            {
                // Offline always wins over the selection messages, whatever txtNotSel holds.
                lblSelectAChip.Text = isOnline ? txtNotSel : "Controller Offline";
            }


            // panelMain and the label both fill the panel; showing exactly one of them keeps the
            // label from being covered by an empty dashboard.
            panelMain.Visible = viewEnabled;


            if(viewEnabled)
            { 
                if (_chipDashboardControl != null)
                {
                    _chipDashboardControl.UpdateChipStatus(_colorMap, _chip);
                }
                else if (_chipDashboardPicture != null)
                {
                    _chipDashboardPicture.UpdateChipStatus(_colorMap, _chip);
                }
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

    #region UI Stuff

        /// <summary>
        /// Both canvases, the label and panelMain fill the whole client area; updateGUI and
        /// SetDashboard toggle their visibility to pick what is seen. canvas2 starts hidden with
        /// the sequencing picture and stays hidden, because SetDashboard only ever shows canvas1.
        /// </summary>
        private void InitializeComponent()
        {
            this.globalPads1 = new GlobalPads();
            this.voens1 = new Voens();
            this.panelMain = new System.Windows.Forms.Panel();
            this.canvas2 = new Prodige.Drawing.Canvas();
            this.sequencingDesignerPicture1 = new SequencingDesignerPicture();
            this.canvas1 = new Prodige.Drawing.Canvas();
            this.lblSelectAChip = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.globalPads1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.voens1)).BeginInit();
            this.panelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sequencingDesignerPicture1)).BeginInit();
            this.SuspendLayout();
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.canvas2);
            this.panelMain.Controls.Add(this.canvas1);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(463, 361);
            this.panelMain.TabIndex = 7;
            // 
            // canvas2
            // 
            this.canvas2.AutoSizePicture = true;
            this.canvas2.BackColor = System.Drawing.SystemColors.Window;
            this.canvas2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.canvas2.Location = new System.Drawing.Point(0, 0);
            this.canvas2.Name = "canvas2";
            this.canvas2.Picture = this.sequencingDesignerPicture1;
            this.canvas2.Size = new System.Drawing.Size(463, 361);
            this.canvas2.TabIndex = 1;
            this.canvas2.Visible = false;
            // 
            // canvas1
            // 
            this.canvas1.AutoSizePicture = true;
            this.canvas1.BackColor = System.Drawing.SystemColors.Control;
            this.canvas1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.canvas1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.canvas1.Location = new System.Drawing.Point(0, 0);
            this.canvas1.Name = "canvas1";
            this.canvas1.PicturePadding = new System.Drawing.Size(5, 5);
            this.canvas1.Size = new System.Drawing.Size(463, 361);
            this.canvas1.TabIndex = 0;
            // 
            // lblSelectAChip
            // 
            this.lblSelectAChip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSelectAChip.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectAChip.Location = new System.Drawing.Point(0, 0);
            this.lblSelectAChip.Name = "lblSelectAChip";
            this.lblSelectAChip.Size = new System.Drawing.Size(463, 361);
            this.lblSelectAChip.TabIndex = 8;
            this.lblSelectAChip.Text = "No Model Selected.\r\nSelect One Above";
            this.lblSelectAChip.Visible = false;
            // 
            // ChipDashboard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(463, 361);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.lblSelectAChip);
            this.Name = "ChipDashboard";
            this.TabText = " No Chip Selected";
            this.Text = " No Chip Selected";
            this.TitleText = " No Chip Selected";
            ((System.ComponentModel.ISupportInitialize)(this.globalPads1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.voens1)).EndInit();
            this.panelMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sequencingDesignerPicture1)).EndInit();
            this.ResumeLayout(false);

        }

    #endregion

        private System.ComponentModel.IContainer components;
        private GlobalPads globalPads1;
        private Voens voens1;
        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.Label lblSelectAChip;
        private Prodige.Drawing.Canvas canvas1;
        private Prodige.Drawing.Canvas canvas2;
        private SequencingDesignerPicture sequencingDesignerPicture1;

        /// <summary>
        /// Contract for dashboards drawn on canvas1; implementers must also derive from Picture,
        /// because SetDashboard casts to it.
        /// </summary>
        public interface IChipDashboardPicture
        {
            bool EnableGradientDisplay
            {
                get;
                set;
            }

            void UpdateChipStatus(ColorMap c, IChip chip);
        }

        /// <summary>
        /// Contract for dashboards hosted as child controls of panelMain; implementers must also be
        /// Controls, because SetDashboard casts to Control.
        /// </summary>
        public interface IChipDashboardControl
        {
            void UpdateChipStatus(ColorMap c, IChip chip);
        }

        /// <summary>
        /// Maps a reading onto six static colors using a caller-supplied threshold array in
        /// ascending order. Entry i of the array pairs with color i, so the array must be non-empty
        /// and should hold at most six values, otherwise index + 1 can fall outside the color
        /// array.
        /// </summary>
        public class ColorMap
        {
            // list of color points
            private static Color zeroColor = System.Drawing.Color.Black;
            private static Color uvLimitColor = Color.FromArgb(0, 0, 189);
            private static Color uvWarnColor = Color.FromArgb(0, 255, 255);
            private static Color voutCommandColor = Color.FromArgb(132, 255, 132);
            private static Color ovWarnColor = Color.FromArgb(255, 189, 0);
            private static Color ovFaultColor = Color.FromArgb(189, 0, 0);
            /// <summary>
            /// Ordered from low to high, from black through the under-voltage colors and the
            /// command color to the over-voltage colors; the same index in mapValues gives each
            /// color's threshold.
            /// </summary>
            private static Color[] _mapColors = new Color[6] { zeroColor, uvLimitColor, uvWarnColor, voutCommandColor, ovWarnColor, ovFaultColor };

            public static void UpdateColorMap()
            {

            }

            /// <summary>
            /// Clamps the value into the first-to-last threshold range, picks the bracketing pair
            /// of thresholds, and blends their colors linearly. For example, with thresholds
            /// starting 0 and 10 and a value of 5, the result is halfway between black and the
            /// first blue.
            /// </summary>
            public Color GetColor(float actualValue, float[] mapValues)
            {
                // clip the value
                float clippedValue = clipValue(actualValue, mapValues);

                // find the first color in the series that the value is less than
                int index = finlastlessthanIndex(mapValues, clippedValue);

                // interpolate between definition colors
                Color interpolatedColor = interpColor(clippedValue, _mapColors[index], _mapColors[index + 1], mapValues[index], mapValues[index + 1]);

                return interpolatedColor;
            }

            /// <summary>
            /// Returns the two bracketing colors and how far the value lies toward the second
            /// instead of a mixed color. For thresholds 0 and 10 and a value of 2.5, the proportion
            /// is 1 - (10 - 2.5) / 10 = 0.25.
            /// </summary>
            public Voens.ColorGrad GetColorGrad(float actualValue, float[] mapValues)
            {
                // clip the value
                float clippedValue = clipValue(actualValue, mapValues);

                // find the first color in the series that the value is less than
                int index = finlastlessthanIndex(mapValues, clippedValue);

                // figure out the color proportion
                float toColorProportion = 1 - (mapValues[index + 1] - actualValue) / (mapValues[index + 1] - mapValues[index]);
                toColorProportion = Math.Max(0, toColorProportion); // always at least 0
                toColorProportion = Math.Min(1, toColorProportion); // always less than 1
                // Equal neighbouring thresholds give 0/0 = NaN, which the clamps above pass
                // through, so it is mapped to 0 (all first color).
                if (float.IsNaN(toColorProportion)) toColorProportion = 0f;

                return new Voens.ColorGrad(_mapColors[index], _mapColors[index + 1], toColorProportion);
            }

            /// <summary>
            /// Takes the first and last entries as the bounds, which assumes the array is sorted
            /// ascending.
            /// </summary>
            private float clipValue(float actualValue, float[] mapValues)
            {
                float minValue = mapValues[0];
                float maxValue = mapValues[mapValues.Length - 1];

                actualValue = Math.Max(minValue, actualValue);
                actualValue = Math.Min(maxValue, actualValue);

                return actualValue;
            }

            /// <summary>
            /// Returns the index of the last threshold strictly below the value, or 0 if none is.
            /// For thresholds {0,1,2,3,4,5}, the value 2.5 gives 2, an exact 2 gives 1, 0 gives 0
            /// and 5 gives 4. Because the value is clamped first, index + 1 stays within the array.
            /// </summary>
            private int finlastlessthanIndex(float[] mapValues, float actualValue)
            {
                int len = mapValues.Length;
                int index = 0;
                for (int i = 0; i < len; i++)
                {
                    if (mapValues[i] >= actualValue) break;
                    index = i;
                }
                return index;
            }

            private Color interpColor(float actualValue, Color color1, Color color2, float value1, float value2)
            {
                // protect against divide by zero
                float mapDivider = (value2 - value1);
                // Equal thresholds would make both portions divide by zero, so the first color is
                // returned unchanged.
                if (mapDivider == 0)
                {
                    return color1;
                }

                // The two portions always sum to 1. For value1 = 10, value2 = 20 and a value of
                // 15, both are 0.5, so black and (0,0,189) blend to (0,0,94) because the int cast
                // truncates 94.5.
                float color1Portion = 1 - (actualValue - value1) / mapDivider;
                float color2Portion = 1 - (value2 - actualValue) / mapDivider;

                return Color.FromArgb((int)(color1.R * color1Portion + color2.R * color2Portion),
                    (int)(color1.G * color1Portion + color2.G * color2Portion), (int)(color1.B * color1Portion + color2.B * color2Portion));
            }

        }


    }
}
