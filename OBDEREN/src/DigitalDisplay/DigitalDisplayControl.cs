using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using LorveRia.Shell;

namespace DigitalDisplay
{
    /// <summary>
    /// A Windows Forms user control that renders a seven-segment LCD style digital display.
    /// </summary>
    public class DigitalDisplayControl : UserControl
    {
        /// <summary>
        /// Color of the segments (fonts)
        /// </summary>
        private Color _digitColor;

        /// <summary>
        /// String rendered in the seven segment font
        /// </summary>
        private string _digitText;

        /// <summary>
        /// The color of the segments (fonts) at runtime.
        /// </summary>
        [Browsable(true), DefaultValue("Color.GreenYellow")]
        public Color DigitColor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _digitColor; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _digitColor = value;
                // Repaint so the segments take the new colour on the next paint; nothing else
                // triggers a redraw for a colour change.
                Invalidate();
            }
        }

        /// <summary>
        /// The text to be displayed at runtime.
        /// </summary>
        [Browsable(true), DefaultValue("88.88")]
        public string DigitText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _digitText; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _digitText = value;
                // The paint handler measures this text to work out the font size, so a new string
                // can change the rendered scale as well as the content.
                Invalidate();
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DigitalDisplayControl()
        {
            _digitColor = Color.GreenYellow;
            _digitText = @"88.88 Hz";

            // initialize the control's behavior
            SetStyle(ControlStyles.DoubleBuffer, true);
            // Together with DoubleBuffer and UserPaint, all painting happens in WM_PAINT into an
            // off-screen buffer, which avoids flicker while readings update.
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            // The font scale is derived from ClientSize on every paint, so any resize must trigger
            // a full repaint.
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.UserPaint, true);
            // This style must be set before BackColor is made transparent below. Without it,
            // assigning Color.Transparent throws.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            InitializeComponent();
            BackColor = Color.Transparent;
        }



        /// <summary>
        /// Triggered whenever the itnernal state of the control requires a repaint.
        /// </summary>
        /// <param name="sender">The object which requests the paint</param>
        /// <param name="e">The event delegate</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DigitalGauge_Paint(object sender, PaintEventArgs e)
        {
            var tg = e.Graphics;
            tg.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            var renderer = new SevenSegmentHelper(tg);

            // resize and re-position
            var sz = renderer.GetStringSize(_digitText, Font);
            // Determine the scaling factor so that the rendered text with current
            // font is as large as clientspace allows. For scale–up judge which is
            // the minimum direction to scale.
            var ratio = Math.Min(ClientSize.Width / sz.Width, ClientSize.Height / sz.Height);
            // Calculate the final font for best rendering
            var f = new Font(Font.FontFamily, ratio * Font.SizeInPoints);
            // calculate the size of the final rendering
            sz = renderer.GetStringSize(_digitText, f);

            // The font was scaled by the smaller of the two fit ratios. For example, a 150x70
            // client and text measuring 50x20 give min(3, 3.5) = 3, so the width fills and the
            // height keeps some slack.
            using (var b = new SolidBrush(_digitColor))
            {
                // Alpha 25 of 255 gives a faint brush in the same hue, passed as the background
                // brush.
                using (var bg = new SolidBrush(Color.FromArgb(25, _digitColor)))
                {
                    // The text is drawn right-aligned against the client edge and centred
                    // vertically.
                    renderer.DrawDigits(_digitText, f, b, bg, ClientSize.Width - sz.Width, (ClientSize.Height - sz.Height) / 2f);
                }
            }
        }


        /// <summary>
        /// Overridden. Clean up any resources being used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // The components container stays null unless the designer adds components to it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Must run on every path so that the base control releases its handle.
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support-Do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Name = @"DigitalGauge";
            Size = new Size(150, 70);
            Paint += DigitalGauge_Paint;
            ResumeLayout(false);
        }

        #endregion
    }
}
