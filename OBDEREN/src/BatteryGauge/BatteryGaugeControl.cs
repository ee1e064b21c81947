/*
 * Draws a vertical battery-shaped gauge whose fill height and color track an integer value between
 * a minimum and a maximum, with an optional percentage label. The property setters store min, max
 * and val, keep them ordered, and call Invalidate so that OnPaint redraws. OnPaint turns the value
 * into a fill fraction and picks a red-to-yellow-to-green color through getFillColor and
 * interpColors. It then layers the body, a highlight stripe, the outline, the cap and the text.
 * The bold label font is rebuilt from Font at construction and whenever the font changes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace BatteryGauge
{
    public class BatteryGaugeControl : UserControl
    {
        /// <summary>
        /// Bold copy of the control's Font, used only for the percentage label.
        /// </summary>
        private Font _displayFont;
        private Brush _percentBrush;
        /// <summary>
        /// OnPaint reads this pen's color only to decide whether to draw the label; the brush above
        /// draws the text itself.
        /// </summary>
        private Pen _percentPen;

        /// <summary>
        /// After any setter call, min &lt; max and min &lt;= val &lt;= max hold. Before any setter
        /// call all three are zero, which OnPaint draws as an empty battery.
        /// </summary>
        private int min;
        private int max;
        private int val;

        private System.ComponentModel.IContainer components;

        public BatteryGaugeControl()
        {
            _percentBrush = new SolidBrush(Color.Yellow);
            _percentPen = new Pen(Color.Yellow);
            InitializeComponent();

            this.DoubleBuffered = true;
            // Called after InitializeComponent so the label font follows the control's Font as it
            // stands after designer setup.
            MakeDisplayFont();
        }

        private void MakeDisplayFont()
        {
            _displayFont = new Font(Font.FontFamily, Font.SizeInPoints, FontStyle.Bold);
        }

        protected override void OnFontChanged(EventArgs e)
        {
            MakeDisplayFont();
            base.OnFontChanged(e);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            // All geometry in OnPaint derives from ClientRectangle, so any resize needs a full
            // repaint.
            Invalidate();
            base.OnSizeChanged(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Any exception thrown while drawing is swallowed, leaving a partial image, and
            // base.OnPaint still runs.
            try
            {
                Graphics g = e.Graphics;
                g.SmoothingMode = SmoothingMode.HighQuality;

                int width = ClientRectangle.Width;
                int height = ClientRectangle.Height;

                Brush fillBrush = Brushes.SlateGray;
                Brush silverBrush = Brushes.Silver;
                Pen pen = Pens.Black;

                double fill = 0;
                int fillHeight = height;

                // The fill is drawn only for a valid range with val above min. Otherwise fill
                // stays 0, fillHeight stays at the full height, and the label shows "-".
                if (val > min && max > min)
                {
                    fill = (double)(val - min) / (double)(max - min);
                    // The body spans y=11 to height-8, and fillHeight is the top of the liquid.
                    // For example, with height 179, min 0, max 100 and val 50, fill is 0.5, so
                    // fillHeight is 11 + 0.5*160 = 91.
                    fillHeight = 11 + (int)((1.0 - fill) * (height - 19));

                    Color c = getFillColor(fill);
                    Brush cBrush = new SolidBrush(c);
                    Brush cBrushHalf = new SolidBrush(adjustColor(c, -25));

                    // Drawn bottom to top: the rounded base, the filled column, the empty part
                    // above it, then a darker ellipse at the liquid surface for a 3D top.
                    g.FillEllipse(cBrush, 0, height - 17, width - 1, 16);
                    g.FillRectangle(cBrush, 0, fillHeight, width - 1, height - fillHeight - 11);
                    g.FillRectangle(fillBrush, 0, 11, width - 1, fillHeight - 11);
                    g.FillEllipse(cBrushHalf, 0, fillHeight - 8, width - 1, 16);

                    cBrush.Dispose();
                    cBrushHalf.Dispose();
                }
                else
                {
                    // no fill to display
                    g.FillRectangle(fillBrush, 0, 11, width - 1, height - 19);
                    g.FillEllipse(fillBrush, 0, height - 17, width - 1, 16);
                }

                // A translucent white vertical stripe in the fourth fifth of the width acts as a
                // highlight.
                g.FillRectangle(new SolidBrush(Color.FromArgb(100, 255, 255, 255)), 3 * width / 5, 19, width / 5, height - 19);

                // on top of the fill, draw just the outline (so light colors don't show through)
                g.DrawLine(pen, 0, 11, 0, height - 8);
                g.DrawLine(pen, width - 1, 11, width - 1, height - 8);
                g.DrawArc(pen, 0, height - 17, width - 1, 16, 0, 180);

                // draw the top and the cork of the battery
                g.FillEllipse(silverBrush, 0, 3, width - 1, 16);
                g.DrawEllipse(pen, 0, 3, width - 1, 16);

                // These shapes build the terminal cap above the top ellipse, centered in the
                // middle quarter of the width.
                g.FillEllipse(silverBrush, 3 * width / 8, 5, width / 4 + 1, 8);
                g.DrawEllipse(pen, 3 * width / 8 - 1, 5, width / 4 + 1, 8); // slight mismatch with top of battery, draw extra pixel around
                g.DrawRectangle(pen, 3 * width / 8 - 1, 4, width / 4 + 1, 4);
                g.FillRectangle(silverBrush, 3 * width / 8 - 1, 4, width / 4 + 1, 5);

                g.FillEllipse(silverBrush, 3 * width / 8, 0, width / 4 - 1, 7);
                g.DrawEllipse(pen, 3 * width / 8, 0, width / 4 - 1, 7);

                // finally, draw the percentage if enabled
                if (_percentPen.Color != Color.Transparent)
                {
                    String message = "-";
                    if (fill >= 1.0)
                    {
                        message = "FULL";
                    }
                    else if (fill > 0)
                    {
                        // For example, a fill of 0.456 formats as "46%".
                        message = (fill * 100).ToString("0") + "%";
                    }

                    SizeF z = g.MeasureString(message, _displayFont);
                    float x = (width - z.Width) / 2;
                    // The label sits 27 pixels above the liquid surface but never above y=25,
                    // which keeps it clear of the cap.
                    float y = Math.Max(fillHeight - 27, 25);
                    g.DrawString(message, _displayFont, _percentBrush, x, y);
                }
            }
            catch (Exception)
            {
            }

            base.OnPaint(e);
        }

        /// <summary>
        /// Each channel is shifted and clamped to 0..255, and alpha is kept. For example, Yellow
        /// (255,255,0) with -20 gives (235,235,0).
        /// </summary>
        private static Color adjustColor(Color c, int offset)
        {
            byte r = (byte)Math.Max(Math.Min(c.R + offset, 255), 0);
            byte g = (byte)Math.Max(Math.Min(c.G + offset, 255), 0);
            byte b = (byte)Math.Max(Math.Min(c.B + offset, 255), 0);
            return Color.FromArgb(c.A, r, g, b);
        }

        /// <summary>
        /// Below 0.4 the color blends from red toward a darkened yellow, and above that from yellow
        /// toward green. For example, a fill of 0.2 is halfway, giving (245,117,0).
        /// </summary>
        private static Color getFillColor(double fill)
        {
            Color yellow = adjustColor(Color.Yellow, -20);
            if (fill < 0.4)
            {
                // red to yellow
                return interpColors(Color.Red, yellow, (fill) / 0.4);
            }
            else
            {
                // yellow to green
                return interpColors(yellow, Color.Green, (fill - 0.4) / 0.6);
            }
        }

        /// <summary>
        /// Each channel, alpha included, is interpolated linearly and truncated to a byte. A pct of
        /// 0 gives c1 and a pct of 1 gives c2.
        /// </summary>
        private static Color interpColors(Color c1, Color c2, double pct)
        {
            byte a = (byte)(c1.A + pct * (c2.A - c1.A));
            byte r = (byte)(c1.R + pct * (c2.R - c1.R));
            byte g = (byte)(c1.G + pct * (c2.G - c1.G));
            byte b = (byte)(c1.B + pct * (c2.B - c1.B));
            return Color.FromArgb(a, r, g, b);
        }

        public int Minimum
        {
            set
            {
                min = value;

                // Raising the minimum drags the value up with it, and if the minimum reaches the
                // maximum, the maximum is pushed to one above it.
                if (min > val)
                {
                    val = min;
                }

                if (min >= max)
                {
                    max = min + 1;
                }

                Invalidate();
            }
            get { return min; }
        }

        public int Maximum
        {
            set
            {
                max = value;

                if (max < val)
                {
                    val = max;
                }

                // Lowering the maximum to or below the minimum moves the minimum to one below it.
                if (max <= min)
                {
                    min = max - 1;
                }

                Invalidate();
            }
            get { return max; }
        }

        public int Value
        {
            set
            {
                // Out-of-range values are clamped to the current min..max rather than rejected.
                val = Math.Min(Math.Max(value, min), max);
                Invalidate();
            }
            get { return val; }
        }

        /// <summary>
        /// Setting this to Color.Transparent turns off the percentage label in OnPaint.
        /// </summary>
        public Color PercentColor
        {
            set
            {
                if (value != _percentPen.Color)
                {
                    _percentPen.Dispose();
                    _percentBrush.Dispose();
                }
                _percentBrush = new SolidBrush(value);
                _percentPen = new Pen(value);

                Invalidate();
            }
            get { return _percentPen.Color; }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // BatteryGaugeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.MinimumSize = new System.Drawing.Size(30, 40);
            this.Name = "BatteryGaugeControl";
            this.Size = new System.Drawing.Size(91, 179);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
