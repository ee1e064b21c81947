/*
 * Draws a waiting indicator as two shapes: a gold dotted ring and a green check mark. A timer
 * ticking every 80 ms shifts the ring's dash offset to animate it, and setting Done swaps which
 * shape is visible. InitializeComponent has to create both shapes before updateGui or the tick
 * handler reads them, and Dispose stops and releases the timer.
 */
using System;
using Prodige.Drawing;
using Prodige.Drawing.Styles;
using System.Drawing;
using System.Windows.Forms;


namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    public class WaitStatus : Picture
    {
        private System.Windows.Forms.Timer _animationTimer;
        /// <summary>
        /// Starts false, so the constructor's updateGui call shows the ring first.
        /// </summary>
        private bool _done = false;

        public WaitStatus()
        {
            _animationTimer = new System.Windows.Forms.Timer();
            InitializeComponent();
            // A second timer replaces the one created before InitializeComponent; only this
            // instance is configured and receives Tick.
            _animationTimer = new System.Windows.Forms.Timer();
            _animationTimer.Interval = 80;
            _animationTimer.Tick += new EventHandler(_animationTimer_Tick);
            // Ticking starts at once and nothing here stops it when Done becomes true; the hidden
            // ring just keeps shifting until Dispose.
            _animationTimer.Enabled = true;
            // Must run after InitializeComponent, because updateGui reads ellipse1 and polyline1.
            updateGui();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _animationTimer != null)
            {
                _animationTimer.Stop();
                _animationTimer.Dispose();
            }
            base.Dispose(disposing);
        }

        public bool Done
        {
            get
            {
                return _done;
            }
            set
            {
                // updateGui runs even when the value is unchanged, which is harmless because it
                // only reassigns Visible.
                _done = value;
                updateGui();
            }
        }

        /// <summary>
        /// Exactly one shape is visible: the ring while waiting, the check mark once Done is true.
        /// </summary>
        private void updateGui()
        {
            ellipse1.Visible = !_done;
            polyline1.Visible = _done;
        }

        void _animationTimer_Tick(object sender, EventArgs e)
        {
            // Advancing the dash offset moves the dotted stroke, which animates the ring; without
            // a dash style the offset has no visible effect.
            if (ellipse1 != null && ellipse1.Stroke != null && ellipse1.Stroke.DashStyleIsSet)
            {
                // At 12.5 ticks per second, 0.25 per tick shifts the dash pattern by 3.125 each
                // second.
                ellipse1.Stroke.DashOffset += 0.25f;
            }
        }

        private Prodige.Drawing.Ellipse ellipse1;
        private Prodige.Drawing.Polyline polyline1;

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Prodige.Drawing.Styles.PathGradientFill pathGradientFill1 = new Prodige.Drawing.Styles.PathGradientFill(Prodige.Drawing.Styles.GradientType.Ellipse);
            Prodige.Drawing.Styles.Stroke stroke1 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.Gold);
            Prodige.Drawing.Styles.Stroke stroke2 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.Lime);
            this.ellipse1 = new Prodige.Drawing.Ellipse();
            this.polyline1 = new Prodige.Drawing.Polyline();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // ellipse1
            // 
            pathGradientFill1.BlendFocus = 0F;
            pathGradientFill1.BlendFocusScale = 1F;
            pathGradientFill1.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(151)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            pathGradientFill1.EndOpacity = 0.5921569F;
            pathGradientFill1.FocusPoint = new Prodige.Drawing.Vector(0.35F, 0.3F);
            pathGradientFill1.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(215)))), ((int)(((byte)(0)))));
            pathGradientFill1.StartOpacity = 0F;
            this.ellipse1.Fill = pathGradientFill1;
            this.ellipse1.Location = new Prodige.Drawing.Vector(179F, 93F);
            this.ellipse1.Size = new Prodige.Drawing.FSize(52F, 52F);
            stroke1.Alignment = System.Drawing.Drawing2D.PenAlignment.Inset;
            stroke1.DashCap = System.Drawing.Drawing2D.DashCap.Flat;
            stroke1.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            stroke1.Width = 6F;
            this.ellipse1.Stroke = stroke1;
            this.polyline1.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline1.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(187F, 123.6136F),
            new Prodige.Drawing.Vector(198.9773F, 137F),
            new Prodige.Drawing.Vector(220.8182F, 106F)});
            stroke2.EndCap = System.Drawing.Drawing2D.LineCap.Round;
            stroke2.StartCap = System.Drawing.Drawing2D.LineCap.Round;
            stroke2.Width = 8F;
            this.polyline1.Stroke = stroke2;
            // 
            // Picture1
            // 
            this.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.ellipse1,
            this.polyline1});
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
    }
}
