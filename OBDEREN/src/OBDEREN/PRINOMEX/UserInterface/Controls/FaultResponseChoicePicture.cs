/*
 * Shows a fault response picker of three MenuButtons, each grouped with a connector polyline, and
 * turns a click into a hardware write. A click on any group reaches anyMenuClick, which finds the
 * hit button, stores the matching eFaultResponse, repaints the buttons and calls
 * OnSelectionChanged. That method passes the value to setFaultResponse, which gets watchers from
 * the IApplicationController in ObjectFactory and writes through the first one, then raises
 * FaultResponseChanged. The choice lives in one field exposed by FaultResponse and is never read
 * back from the hardware.
 */
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using Prodige.Drawing;
using Prodige.Drawing.Styles;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using Linear.Common;
using static OBDEREN.PRINOMEX.UserInterface.Controls.TestBoardMap;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    /// <summary>
    /// Panel of three linked buttons for the supply's under-voltage fault response; each click
    /// writes the choice straight to the hardware.
    /// </summary>
    public class FaultResponseChoicePicture : Picture
    {
        /// <summary>
        /// Starts as Ignore while the designer shows Infinite Retry selected, so this field and the
        /// buttons can disagree until the first click.
        /// </summary>
        private eFaultResponse _faultResponse = eFaultResponse.Ignore;
        private IControlActionWatcher _controlActionWatcher = null;
        private Prodige.Drawing.Group group1;
        private MenuButton btnLatchOff;
        private Prodige.Drawing.Polyline polyline2;
        private Prodige.Drawing.Group groupInfiniteRetry;
        private MenuButton btnInfiniteRetry;
        private Prodige.Drawing.Polyline polyline1;
        private Prodige.Drawing.Group groupIgnore;
        private MenuButton btnIgnore;
        private Prodige.Drawing.Polyline polyline8;
        private Prodige.Drawing.PointText pointText9;
        private Prodige.Drawing.Rectangle rectangle9;

        public FaultResponseChoicePicture()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns the last clicked choice, not a value read from the device, so it stays Ignore
        /// until the first click.
        /// </summary>
        public eFaultResponse FaultResponse { get { return _faultResponse; } }

        /// <summary>
        /// Built fresh on each enumeration from the current fields, in the same order as the
        /// eFaultResponse members.
        /// </summary>
        protected IEnumerable<MenuButton> buttons
        {
            get
            {
                yield return btnIgnore;
                yield return btnInfiniteRetry;
                yield return btnLatchOff;
            }
        }

        public event EventHandler FaultResponseChanged;

        /// <summary>
        /// The stored watcher is not used when writing; setFaultResponse asks the controller for
        /// its watchers instead.
        /// </summary>
        public void SetControlActionWatcher(IControlActionWatcher watcher)
        {
            _controlActionWatcher = watcher;
        }

        public void RefreshTelemetryStatusDisplay()
        {
        }

        /// <summary>
        /// A click landing outside all three buttons leaves selected null, deselects every button
        /// and still writes the previous response again.
        /// </summary>
        private void anyMenuClick(object sender, InputEventArgs e)
        {
            MenuButton selected = null;
            // The handler is attached to the groups, so a click whose AffectedElements lists none
            // of the three buttons falls through every branch.
            if (e.AffectedElements.Contains(btnIgnore))
            {
                selected = btnIgnore;
                _faultResponse = eFaultResponse.Ignore;
            }
            else if (e.AffectedElements.Contains(btnInfiniteRetry))
            {
                selected = btnInfiniteRetry;
                _faultResponse = eFaultResponse.InfiniteRetry;
            }
            else if (e.AffectedElements.Contains(btnLatchOff))
            {
                selected = btnLatchOff;
                _faultResponse = eFaultResponse.LatchOff;
            }
            // The finally block clears the wait cursor even when the sound or the write throws.
            System.Windows.Forms.Application.UseWaitCursor = true;
            try
            {
                // The click sound plays before the buttons change or anything is written.
                ObjectFactory.GetInstance<IApplicationController>().PlaySound(eSoundEvent.Click);
                foreach (var button in buttons)
                {
                    // Orange marks the chosen button only while the hardware write runs; the pale
                    // blue set afterwards takes effect on the next repaint.
                    button.SelectedColor = System.Drawing.Color.FromArgb(0xFF, 0x80, 0x00);
                    // At most one button ends up selected; with a null selection all three are
                    // cleared.
                    button.Selected = (button == selected);
                    button.Invalidate();
                }
                // Runs on the UI thread under the wait cursor, so the panel stays frozen until the
                // write returns.
                OnSelectionChanged(selected);
                // This reset runs only if OnSelectionChanged returns normally; if it throws, the
                // buttons keep the orange colour.
                foreach (var button in buttons)
                {
                    button.SelectedColor = System.Drawing.Color.FromArgb(0xC0, 0xC0, 0xFF);
                }
            }
            finally
            {
                System.Windows.Forms.Application.UseWaitCursor = false;
            }
        }

        private void OnSelectionChanged(MenuButton selected)
        {
            // The hardware write happens before listeners hear of the change, so they see the
            // value already sent.
            setFaultResponse(_faultResponse);
            // Handlers get empty EventArgs and must read FaultResponse to learn the new value.
            if (FaultResponseChanged != null)
                FaultResponseChanged(this, new EventArgs());
        }

        private void setFaultResponse(eFaultResponse faultResponse)
        {
            IApplicationController controller = ObjectFactory.GetInstance<IApplicationController>();
            // Watchers are fetched on every write rather than cached.
            List<IControlActionWatcher> watchers = controller.GetAltitudeAppropriateControlActionWatchers();
            // With no watcher for the current altitude the choice stays local and nothing reaches
            // the hardware.
            if(watchers.Count > 0)
            {
                // Only the first watcher is written, even when the controller returns several.
                watchers[0].SetSystemVoutUVFaultResponse(faultResponse);
                // The response is set on the watcher before this call, so the write carries the
                // new value.
                watchers[0].WriteToHardware();
            }
        }

        /// <summary>
        /// Members take the default values 0, 1 and 2 in the order shown.
        /// </summary>
        public enum eFaultResponse
        {
            Ignore,
            InfiniteRetry,
            LatchOff
        }

        /// <summary>
        /// Each group routes its Click to anyMenuClick; groupIgnore is set invisible and
        /// btnInfiniteRetry starts selected, so Infinite Retry and Latch Off are the choices shown.
        /// </summary>
        private void InitializeComponent()
        {
            Prodige.Drawing.Styles.Stroke stroke = new Prodige.Drawing.Styles.Stroke(Color.Black);
            Prodige.Drawing.Styles.Stroke stroke2 = new Prodige.Drawing.Styles.Stroke(Color.Black);
            Prodige.Drawing.Styles.Stroke stroke3 = new Prodige.Drawing.Styles.Stroke(Color.Black);
            Prodige.Drawing.Styles.TextAppearance textAppearance = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.PathGradientFill pathGradientFill = new Prodige.Drawing.Styles.PathGradientFill(Prodige.Drawing.Styles.GradientType.Ellipse);
            Prodige.Drawing.Styles.Stroke stroke4 = new Prodige.Drawing.Styles.Stroke(Color.MidnightBlue);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FaultResponseChoicePicture));
            this.group1 = new Prodige.Drawing.Group();
            this.polyline2 = new Prodige.Drawing.Polyline();
            this.btnLatchOff = new OBDEREN.PRINOMEX.UserInterface.Controls.MenuButton();
            this.groupInfiniteRetry = new Prodige.Drawing.Group();
            this.polyline1 = new Prodige.Drawing.Polyline();
            this.btnInfiniteRetry = new OBDEREN.PRINOMEX.UserInterface.Controls.MenuButton();
            this.groupIgnore = new Prodige.Drawing.Group();
            this.polyline8 = new Prodige.Drawing.Polyline();
            this.btnIgnore = new OBDEREN.PRINOMEX.UserInterface.Controls.MenuButton();
            this.pointText9 = new Prodige.Drawing.PointText();
            this.rectangle9 = new Prodige.Drawing.Rectangle();
            ((System.ComponentModel.ISupportInitialize)(this.btnLatchOff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnInfiniteRetry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnIgnore)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // group1
            // 
            this.group1.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.btnLatchOff,
            this.polyline2});
            this.group1.Click += new Prodige.Drawing.InputEventHandler(this.anyMenuClick);
            // 
            // polyline2
            // 
            this.polyline2.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline2.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(120F, 171F),
            new Prodige.Drawing.Vector(134F, 171F),
            new Prodige.Drawing.Vector(134.625F, 179.125F),
            new Prodige.Drawing.Vector(136.625F, 188.625F),
            new Prodige.Drawing.Vector(141.625F, 195.625F),
            new Prodige.Drawing.Vector(151.125F, 200.125F),
            new Prodige.Drawing.Vector(183.125F, 200.125F),
            new Prodige.Drawing.Vector(201.375F, 199.875F)});
            stroke.EndCap = System.Drawing.Drawing2D.LineCap.Round;
            stroke.StartCap = System.Drawing.Drawing2D.LineCap.Round;
            stroke.Width = 6F;
            this.polyline2.Stroke = stroke;
            // 
            // btnLatchOff
            // 
            this.btnLatchOff.AnimateSelection = false;
            this.btnLatchOff.DeSelectedColor = System.Drawing.Color.White;
            this.btnLatchOff.LabelText = "Latch Off";
            this.btnLatchOff.Location = new Prodige.Drawing.Vector(80F, 153F);
            this.btnLatchOff.Selected = false;
            this.btnLatchOff.SelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnLatchOff.TextSize = 12F;
            // 
            // groupInfiniteRetry
            // 
            this.groupInfiniteRetry.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.btnInfiniteRetry,
            this.polyline1});
            this.groupInfiniteRetry.Click += new Prodige.Drawing.InputEventHandler(this.anyMenuClick);
            // 
            // polyline1
            // 
            this.polyline1.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline1.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(120F, 99F),
            new Prodige.Drawing.Vector(134F, 99F),
            new Prodige.Drawing.Vector(134.625F, 107.125F),
            new Prodige.Drawing.Vector(136.625F, 116.625F),
            new Prodige.Drawing.Vector(141.625F, 123.625F),
            new Prodige.Drawing.Vector(151.125F, 128.125F),
            new Prodige.Drawing.Vector(183.125F, 128.125F),
            new Prodige.Drawing.Vector(187.625F, 99.625F),
            new Prodige.Drawing.Vector(202.625F, 99.625F)});
            stroke2.EndCap = System.Drawing.Drawing2D.LineCap.Round;
            stroke2.StartCap = System.Drawing.Drawing2D.LineCap.Round;
            stroke2.Width = 6F;
            this.polyline1.Stroke = stroke2;
            // 
            // btnInfiniteRetry
            // 
            this.btnInfiniteRetry.AnimateSelection = false;
            this.btnInfiniteRetry.DeSelectedColor = System.Drawing.Color.White;
            this.btnInfiniteRetry.LabelText = "Attempt Infinite Retries";
            this.btnInfiniteRetry.Location = new Prodige.Drawing.Vector(80F, 83F);
            this.btnInfiniteRetry.Selected = true;
            this.btnInfiniteRetry.SelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnInfiniteRetry.TextSize = 12F;
            // 
            // groupIgnore
            // 
            this.groupIgnore.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.btnIgnore,
            this.polyline8});
            this.groupIgnore.Visible = false;
            this.groupIgnore.Click += new Prodige.Drawing.InputEventHandler(this.anyMenuClick);
            // 
            // polyline8
            // 
            this.polyline8.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline8.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(117F, 97F),
            new Prodige.Drawing.Vector(153F, 97F),
            new Prodige.Drawing.Vector(178F, 97F),
            new Prodige.Drawing.Vector(216F, 97F)});
            stroke3.EndCap = System.Drawing.Drawing2D.LineCap.Round;
            stroke3.StartCap = System.Drawing.Drawing2D.LineCap.Round;
            stroke3.Width = 6F;
            this.polyline8.Stroke = stroke3;
            // 
            // btnIgnore
            // 
            this.btnIgnore.AnimateSelection = false;
            this.btnIgnore.DeSelectedColor = System.Drawing.Color.White;
            this.btnIgnore.LabelText = "Ignore";
            this.btnIgnore.Location = new Prodige.Drawing.Vector(82F, 81F);
            this.btnIgnore.Selected = false;
            this.btnIgnore.SelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnIgnore.TextSize = 12F;
            // 
            // pointText9
            // 
            this.pointText9.Location = new Prodige.Drawing.Vector(221F, 56F);
            this.pointText9.Text = "Fault Response";
            textAppearance.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance.HorizontalAlignment = System.Drawing.StringAlignment.Center;
            this.pointText9.TextAppearance = textAppearance;
            // 
            // rectangle9
            // 
            this.rectangle9.CornerRadii = new Prodige.Drawing.Radii(10F);
            pathGradientFill.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            pathGradientFill.EndOpacity = 0.7058824F;
            pathGradientFill.FocusScaling = new Prodige.Drawing.Scaling(0.92F, 0.92F);
            pathGradientFill.StartColor = System.Drawing.Color.Black;
            this.rectangle9.Fill = pathGradientFill;
            this.rectangle9.Location = new Prodige.Drawing.Vector(68F, 33F);
            this.rectangle9.Size = new Prodige.Drawing.FSize(302.25F, 192F);
            stroke4.Width = 4F;
            this.rectangle9.Stroke = stroke4;
            this.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.rectangle9,
            this.pointText9,
            this.groupIgnore,
            this.groupInfiniteRetry,
            this.group1});
            this.ImageDataObjects.Add(new Prodige.Drawing.ImageData("PRINOMEX.UserInterface.Properties.Resources.bmp1", ((System.Drawing.Image)(resources.GetObject("nLZmGYW7LJvNy6Lla1e.resource")))));
            ((System.ComponentModel.ISupportInitialize)(this.btnLatchOff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnInfiniteRetry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnIgnore)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
