/*
 * Draws annotation overlays above a window: a centred message banner with a rounded gradient
 * background and an optional "n/total" counter, a shrinking crosshair circle that marks a screen
 * point, and a small pie-shaped progress dial near the bottom-left of the primary screen's working
 * area. Three overlay forms are created once and reused by every call. Only the banner form takes
 * input, raising Advanced on click or space and Cancelled on Escape. SetNumMessages sets the total
 * and resets the counter that DisplayMessageCentered shows, EndAnnotation hides every overlay, and
 * RoundedRectangle builds the path that clips the banner to its rounded shape.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Diagnostics;
using System.Threading;

namespace Linear.Common.GUI
{
    /// <summary>
    /// Banner, highlight and timer each live on their own form, so they can be shown, clipped and
    /// hidden independently; all drawing runs on the calling thread, with Application.DoEvents
    /// pumping messages between steps.
    /// </summary>
    public class ScreenAnnotation
    {
        private OverlayForm _mainForm;
        private OverlayForm _extraOverlay;
        private OverlayForm _timerDisplay;
        private bool _isXP;
        private System.Windows.Forms.Form _parent;
        /// <summary>
        /// Text of the banner now on screen; a call with the same text returns at once, and
        /// EndAnnotation sets it back to null.
        /// </summary>
        private string _lastMsg;
        /// <summary>
        /// Numerator of the counter: raised only when a call passes bumpMessageCount, and reset to
        /// 0 by SetNumMessages.
        /// </summary>
        private int _messageCount;
        /// <summary>
        /// Created by SetupTimer on first use and kept for later dial redraws.
        /// </summary>
        private Brush backTimerBrush;
        /// <summary>
        /// Denominator of the counter, 1 until SetNumMessages is called.
        /// </summary>
        private int _numTotalMessages;

        public ScreenAnnotation()
        {
            _mainForm = new OverlayForm();
            _extraOverlay = new OverlayForm();
            _timerDisplay = new OverlayForm();
            _isXP = true;
            _numTotalMessages = 1;

            // Only the banner form gets input handlers, so clicks or keys on the highlight or
            // timer overlays raise no event.
            _mainForm.Click += new EventHandler(_mainForm_Click);
            _mainForm.KeyPress += new KeyPressEventHandler(_mainForm_KeyPress);
            _mainForm.KeyUp += new KeyEventHandler(_mainForm_KeyUp);

            _isXP = this.IsXP;

        }

        /// <summary>
        /// Returns false, so the Opacity-based fades are not run and the overlays are shown at once
        /// instead.
        /// </summary>
        protected bool DoTranslucent
        {
            get
            {
                return false;
            }
        }


        /// <summary>
        /// True only for OS version 5.1; version 5.0 and every other major version give false.
        /// </summary>
        private bool IsXP
        {
            get
            {
                if (System.Environment.OSVersion.Version.Major == 5) //I.E. We're on 2000 or XP!
                {
                    if (System.Environment.OSVersion.Version.Minor == 1) //Windows XP...
                        return true;
                }
                return false;
            }
        }

        public event EventHandler Advanced;
        public event EventHandler Cancelled;

        public void DisplayMessageCentered(System.Windows.Forms.Form parent, string str)
        {
            DisplayMessageCentered(parent, str, Color.Navy, 2000, 60, true);
        }

        public void DisplayMessageCentered(System.Windows.Forms.Form parent, string str, bool bumpMessageCount)
        {
            DisplayMessageCentered(parent, str, Color.Navy, 2000, 60, bumpMessageCount);
        }
        public void DisplayMessageCentered(System.Windows.Forms.Form parent, string str, Color bgColor, double fadeTime, int fontSize)
        {
            DisplayMessageCentered(parent, str, bgColor, fadeTime, fontSize, true);
        }
        /// <summary>
        /// String == compares content, so repeating the text now shown is a no-op: nothing is
        /// redrawn and the counter is not raised.
        /// </summary>
        public void DisplayMessageCentered(System.Windows.Forms.Form parent, string str, Color bgColor, double fadeTime, int fontSize, bool bumpMessageCount)
        {
            if (_lastMsg == str)
                return;
            if (bumpMessageCount)
                _messageCount++;
            _lastMsg = str;
            _parent = parent;

            Application.DoEvents();
            if (DoTranslucent)
            {
                _mainForm.Opacity = 0;
                if (!_mainForm.Visible)
                {
                    if (parent != null)
                        _mainForm.Show(parent);
                    else
                        _mainForm.Show();
                }
            }
            // The banner is painted straight onto the overlay's Graphics, which is disposed once
            // the drawing is done.
            Graphics g = _mainForm.G;

            Font font = new Font("Comic Sans MS", fontSize);
            SizeF size = g.MeasureString(str, font);

            Screen screenDim = Screen.PrimaryScreen;

            // Adaptively resize the font if there's not enough room for the text...
            int vertSpacing = 60;
            int horizSpacing = 50;
            // The text must fit the working-area width less 100 px and half its height less 120
            // px; with a 1920x1040 area those limits are 1820 and 400. If either is exceeded the
            // text is measured again wrapped at 1820 px, and the font drops one point per pass
            // until the wrapped height is at most 400.
            if (size.Width > (screenDim.WorkingArea.Width - ((2 * horizSpacing))) ||
                size.Height > ((0.50 * screenDim.WorkingArea.Height) - (2 * vertSpacing)))
            {
                size = g.MeasureString(str, font, screenDim.WorkingArea.Width - (2 * horizSpacing));
                while (size.Height > ((0.50 * screenDim.WorkingArea.Height) - (2 * vertSpacing)))
                {
                    font.Dispose();
                    font = new Font(font.FontFamily, font.Size - 1);
                    size = g.MeasureString(str, font, screenDim.WorkingArea.Width - (2 * horizSpacing));
                }
            }

            // Anchor is the horizontal centre of the working area, with the text top 80 px down.
            Point loc = new Point(screenDim.WorkingArea.Width / 2, vertSpacing + 20);

            // Text box centred on the anchor: with a 1920 px wide area and 600 px of text, it
            // starts at x 660 and y 80.
            RectangleF rr = new RectangleF(loc.X - (size.Width / 2), loc.Y, size.Width, size.Height);

            RectangleF r = rr;
            // The background adds 50 px each side and 60 px above and below the text, so with the
            // text at y 80 the banner starts at y 20.
            r.Inflate(horizSpacing, vertSpacing);
            // DisplayTimer reads this to tell whether a banner has been laid out yet.
            _annotationRect = r;

            // The background is always at least 100 px wide and 120 px tall, so the 40 px corner
            // radius, 80 px across, fits inside it.
            GraphicsPath gp = RoundedRectangle.Create(Rectangle.Round(r), 40);

            Region rgn = new Region(gp);
            // Setting the Region clips the form to the rounded shape, so the square corners
            // outside it are not part of the window.
            _mainForm.Region = rgn;

            double startingOpacity = 0.30;
            double endingOpacity = 0.90;

            // A 90 degree angle runs the gradient from bgColor at the top to black at the bottom.
            System.Drawing.Drawing2D.LinearGradientBrush lgb = new LinearGradientBrush(r, bgColor, Color.Black, 90);
            g.FillRectangle(lgb, Rectangle.Round(r));
            // Drawing into the text box wraps the string at the same width used when measuring it.
            g.DrawString(str, font, Brushes.White, rr);

            if (bumpMessageCount)
            {
                Font f2 = new Font("Comic Sans MS", 12);
                Rectangle messageCountRectangle = Rectangle.Round(r);

                // The counter sits 30 px right of and 20 px below the background's top-left corner
                // and reads, for example, "3/10".
                messageCountRectangle.Offset(30, 20);
                g.DrawString(string.Format("{0}/{1}", _messageCount, _numTotalMessages), f2, Brushes.White, messageCountRectangle);
            }

            g.Dispose();
            gp.Dispose();
            lgb.Dispose();
            rgn.Dispose();

            Stopwatch sw;

            // Hacky way to fade in and out...
            sw = new Stopwatch();
            sw.Start();
            if (DoTranslucent)
            {
                while (_mainForm.Opacity < endingOpacity && sw.ElapsedMilliseconds < fadeTime)
                {
                    // Linear fade: with fadeTime 2000, after 1000 ms opacity is 0.3 + 0.6 * 1000 /
                    // 2000 = 0.6.
                    _mainForm.Opacity = startingOpacity + ((endingOpacity - startingOpacity) * (sw.ElapsedMilliseconds) / fadeTime);
                    _mainForm.Invalidate();
                    _mainForm.Update();
                }
                _mainForm.Opacity = endingOpacity;
            }
            else if (!_mainForm.Visible)
            {
                // When a parent is given the overlay is shown as owned by it.
                if (parent != null)
                    _mainForm.Show(parent);
                else
                    _mainForm.Show();
            }
            // Invalidate followed by Update repaints the banner now rather than at the next idle
            // message.
            this._mainForm.Invalidate();
            this._mainForm.Update();

            Application.DoEvents();
            Thread.Sleep(0);
        }

        /// <summary>
        /// Background rectangle of the last banner; its width stays 0 until the first banner is
        /// drawn.
        /// </summary>
        private RectangleF _annotationRect;


        public void HighlightCursor(Form parent)
        {
            HighlightCursor(parent, Cursor.Position);
        }

        public void HighlightCursor(Form parent, Point pt)
        {
            // Default end size is a fifth of the banner form's width.
            HighlightCursor(parent, pt, this._mainForm.Width / (double)5);
        }

        /// <summary>
        /// Runs a 3000 ms loop that shrinks a circular overlay centred on pt from the banner form's
        /// width down to finalRadius, redrawing a crosshair and ring on every pass; the call
        /// returns only when the loop ends.
        /// </summary>
        public void HighlightCursor(Form parent, Point pt, double finalRadius)
        {
            _parent = parent;
            if (DoTranslucent && !_extraOverlay.Visible)
            {
                if (parent != null)
                    _extraOverlay.Show(parent);
                else
                    _extraOverlay.Show();
            }
            if (DoTranslucent)
                _extraOverlay.Opacity = 0;
            //Translate point to client coordinates...
            Point ptClient = _extraOverlay.PointToClient(pt);

            double radius = _mainForm.Width;

            double startRadius = radius;

            if (DoTranslucent)
                _mainForm.Opacity = 0.3;

            // The overlay is cleared to white each frame, so with white as the transparency key
            // only the black crosshair and ring stay visible.
            _extraOverlay.TransparencyKey = Color.White;

            double startingOpacity = 0;
            double endingOpacity = 0.6;

            Stopwatch sw = new Stopwatch();

            double fadeTime = 3000;


            //Reset...
            sw.Reset();
            sw.Start();

            if (DoTranslucent)
                _extraOverlay.Opacity = 0.5;

            var pen = new Pen(Color.Black, 5);
            var pen2 = new Pen(Color.Black, 10);
            while (sw.ElapsedMilliseconds < fadeTime)
            {
                double percent = sw.ElapsedMilliseconds / (double)fadeTime;

                // The value named radius is used as the circle's full width and height. Example:
                // from 1000 to 200, after 1500 ms percent is 0.5 and radius is 600, so the circle
                // is 600 px across.
                radius = (1 - percent) * startRadius + percent * finalRadius;
                double opacity = (1 - percent) * startingOpacity + percent * endingOpacity;

                GraphicsPath p = new GraphicsPath();
                Point pt2 = new Point((int)(ptClient.X - radius / 2), (int)(ptClient.Y - radius / 2));

                p.AddEllipse(pt2.X, pt2.Y, (int)radius, (int)radius);

                Region rTrans = new Region(_mainForm.ClientRectangle);

                Graphics g = _extraOverlay.G;
                // Each frame replaces the clip region with the current circle, which shrinks the
                // visible overlay together with the drawing.
                _extraOverlay.Region = new Region(p);

                g.Clear(Color.White);

                // Draw cross-hairs...
                float crossLines = (float)(radius / 2);
                // For radius 600 each arm runs from 75 px to 300 px out from the centre, leaving a
                // gap at the point itself.
                float xhOffset = crossLines / 4;
                g.DrawLine(pen, (int)(ptClient.X - crossLines), ptClient.Y, (int)(ptClient.X - xhOffset), ptClient.Y);
                g.DrawLine(pen, (int)(ptClient.X + xhOffset), ptClient.Y, (int)(ptClient.X + crossLines), ptClient.Y);

                g.DrawLine(pen, ptClient.X, ptClient.Y - crossLines, ptClient.X, ptClient.Y - xhOffset);
                g.DrawLine(pen, ptClient.X, ptClient.Y + xhOffset, ptClient.X, ptClient.Y + crossLines);

                // The ring has the same bounds as the clip circle, so only the inner half of its
                // 10 px stroke shows.
                g.DrawEllipse(pen2, (int)(ptClient.X - crossLines), (int)(ptClient.Y - crossLines), crossLines * 2, (int)(crossLines * 2));

                if (opacity < 0.6 && DoTranslucent)
                    _mainForm.Opacity = opacity;

                g.Dispose();

                _extraOverlay.Invalidate();
                _extraOverlay.Update();

                Application.DoEvents();
                p.Dispose();
                rTrans.Dispose();
                Application.DoEvents();
                // The overlay is shown after the first frame has been drawn, unless it was already
                // visible.
                if (!_extraOverlay.Visible)
                {
                    if (parent != null)
                        _extraOverlay.Show(parent);
                    else
                        _extraOverlay.Show();
                }
            }
            pen2.Dispose();
            pen.Dispose();
        }

        /// <summary>
        /// Clearing _lastMsg lets the next DisplayMessageCentered call draw the same text again.
        /// </summary>
        public void EndAnnotation()
        {
            _lastMsg = null;
            _timerDisplay.Hide();
            _extraOverlay.Hide();
            _mainForm.Hide();
            _mainForm.Invalidate();
            _mainForm.Update();
            Application.DoEvents();
        }
        // show a progress circle on the screen...
        public void SetupTimer()
        {
            GraphicsPath gp = new GraphicsPath();
            Screen screenDim = Screen.PrimaryScreen;

            if (backTimerBrush == null)
                backTimerBrush = new SolidBrush(Color.FromArgb(255, Color.Black));
            gp.AddEllipse(screenDim.WorkingArea.Left + 30,
                          screenDim.WorkingArea.Bottom - 30 - 25, 50, 50);
            _timerDisplay.Region = new Region(gp);
            if (DoTranslucent)
                _timerDisplay.Opacity = 0.05;
            gp.Dispose();
        }
        /// <summary>
        /// percentDone is a fraction: 0.25 fills a 90 degree wedge that starts at 180 degrees, the
        /// left side, and runs clockwise to the top. SetupTimer runs whenever the dial is not yet
        /// visible.
        /// </summary>
        public void DisplayTimer(double percentDone)
        {
            if (backTimerBrush == null || !_timerDisplay.Visible)
                SetupTimer();
            Graphics g = _timerDisplay.G;

            Screen screenDim = Screen.PrimaryScreen;

            Rectangle cRect = Rectangle.Empty;
            // The dial is drawn only after a banner has been laid out; otherwise cRect stays empty
            // and nothing is painted.
            if (_annotationRect.Width != 0)
            {

                cRect = new Rectangle(screenDim.WorkingArea.Left + 30,
                      screenDim.WorkingArea.Bottom - 30 - 25, 50, 50);
                g.FillEllipse(backTimerBrush, cRect);
                g.FillPie(Brushes.White, cRect, 180, (int)(360.0 * percentDone));
            }
            g.Dispose();
            if (!_timerDisplay.Visible)
            {
                // The dial is owned by the banner form and made topmost, so it stays above the
                // banner.
                _timerDisplay.Show(_mainForm);
                _mainForm.Show();
                _timerDisplay.TopMost = true;
            }
            _timerDisplay.Invalidate(cRect);

        }
        /// <summary>
        /// Resetting the count to 0 makes the next counted message show "1/i".
        /// </summary>
        public void SetNumMessages(int i)
        {
            _numTotalMessages = i;
            _messageCount = 0;
        }




        #region Events

        /// <summary>
        /// Escape is read on key-up, so Cancelled fires when the key is released.
        /// </summary>
        void _mainForm_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.OnCancelled();
            }
        }

        /// <summary>
        /// Only the space character advances; other keys are ignored.
        /// </summary>
        void _mainForm_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == ' ')
            {
                this.OnAdvance();
            }
        }

        private void OnAdvance()
        {
            // With no subscribers, nothing happens.
            if (this.Advanced != null)
                this.Advanced(this, new EventArgs());
        }

        private void OnCancelled()
        {
            if (this.Cancelled != null)
                this.Cancelled(this, new EventArgs());
        }




        #endregion

        /// <summary>
        /// A click on the banner counts the same as pressing space.
        /// </summary>
        private void _mainForm_Click(object sender, EventArgs e)
        {
            OnAdvance();
        }
    }

    /// <summary>
    /// Never instantiated; only its static Create overloads are used.
    /// </summary>
    public abstract class RoundedRectangle
    {
        protected RoundedRectangle() { }

        /// <summary>
        /// An enumeration of the different rectangle corners.
        /// </summary>
        public enum RectangleCorners
        {
            /// <summary>
            /// Values are single bits so corners can be combined with |; All, 15, sets all four.
            /// </summary>
            None = 0,

            TopLeft = 1,

            TopRight = 2,

            BottomLeft = 4,

            BottomRight = 8,

            All = 15
        }

        ///<summary>
        /// Creates a GraphicsPath representing a rounded rectangle.
        ///</summary>
        ///<param name="x">
        /// Left coordinate of the rectangle.
        ///</param>
        ///<param name="y">
        /// Top coordinate of the rectangle.
        ///</param>
        ///<param name="width">
        /// Width of the rectangle.
        ///</param>
        ///<param name="height">
        /// Height of the rectangle.
        ///</param>
        ///<param name="radius">
        /// Corner radius for the rounded end caps of the rectangle.
        ///</param>
        /// <param name="corners">
        /// Corners to curve.
        /// </param>
        ///<returns>A rounded rectangle GraphicsPath object.</returns>
        public static GraphicsPath Create(int x, int y,
                                          int width, int height,
                                          int radius, RectangleCorners corners)
        {
            // Example for x 0, y 0, width 100, height 60, radius 10: xw 100, yh 60, xwr 90, yhr
            // 50, xr 10, yr 10, r2 20, xwr2 80 and yhr2 40. The top-left arc fills the box
            // (0,0,20,20) from 180 to 270 degrees, ending at (10,0), where the top edge starts.
            int xw = x + width;
            int yh = y + height;
            int xwr = xw - radius;
            int yhr = yh - radius;
            int xr = x + radius;
            int yr = y + radius;
            int r2 = radius * 2;
            // The corner boxes assume r2 fits within both width and height; a larger radius makes
            // the arcs overlap.
            int xwr2 = xw - r2;
            int yhr2 = yh - r2;

            GraphicsPath p = new GraphicsPath();
            p.StartFigure();

            //Top Left Corner
            if ((RectangleCorners.TopLeft & corners) == RectangleCorners.TopLeft)
                p.AddArc(x, y, r2, r2, 180, 90);
            else
            {
                // An uncurved corner is drawn as two lines meeting at the corner point, starting
                // and ending where an arc would, so the edges join it the same way.
                p.AddLine(x, yr, x, y);
                p.AddLine(x, y, xr, y);
            }

            //Top Edge
            p.AddLine(xr, y, xwr, y);

            //Top Right Corner
            if ((RectangleCorners.TopRight & corners) == RectangleCorners.TopRight)
                p.AddArc(xwr2, y, r2, r2, 270, 90);
            else
            {
                p.AddLine(xwr, y, xw, y);
                p.AddLine(xw, y, xw, yr);
            }

            //Right Edge
            p.AddLine(xw, yr, xw, yhr);

            //Bottom Right Corner
            if ((RectangleCorners.BottomRight & corners) == RectangleCorners.BottomRight)
                p.AddArc(xwr2, yhr2, r2, r2, 0, 90);
            else
            {
                p.AddLine(xw, yhr, xw, yh);
                p.AddLine(xw, yh, xwr, yh);
            }

            //Bottom Edge
            p.AddLine(xwr, yh, xr, yh);

            //Bottom Left Corner
            if ((RectangleCorners.BottomLeft & corners) == RectangleCorners.BottomLeft)
                p.AddArc(x, yhr2, r2, r2, 90, 90);
            else
            {
                p.AddLine(xr, yh, x, yh);
                p.AddLine(x, yh, x, yhr);
            }

            //Left Edge
            p.AddLine(x, yhr, x, yr);

            // CloseFigure joins the left edge's end back to the start of the figure.
            p.CloseFigure();

            return p;
        }

        ///<summary>
        /// Creates a GraphicsPath representing a rounded rectangle.
        ///</summary>
        ///<param name="rect">
        /// The rectangle.
        ///</param>
        ///<param name="radius">
        /// The corner radius.
        ///</param>
        /// <param name="c">
        /// The corners to curve.
        /// </param>
        ///<returns>A rounded rectangle GraphicsPath object.</returns>
        public static GraphicsPath Create(System.Drawing.Rectangle rect, int radius, RectangleCorners c)
        {
            return Create(rect.X, rect.Y, rect.Width, rect.Height, radius, c);
        }

        ///<summary>
        /// Creates a GraphicsPath representing a rounded rectangle.
        ///</summary>
        ///<param name="x">
        /// Left coordinate of the rectangle.
        ///</param>
        ///<param name="y">
        /// Top coordinate of the rectangle.
        ///</param>
        ///<param name="width">
        /// Width of the rectangle.
        ///</param>
        ///<param name="height">
        /// Height of the rectangle.
        ///</param>
        ///<param name="radius">
        /// The corner radius.
        ///</param>
        ///<returns>
        /// A rounded rectangle GraphicsPath object.
        /// </returns>
        public static GraphicsPath Create(int x, int y,
                                          int width, int height,
                                          int radius)
        {
            return Create(x, y, width, height, radius, RectangleCorners.All);
        }

        ///<summary>
        /// Creates a GraphicsPath representing a rounded rectangle.
        ///</summary>
        ///<param name="rect">
        /// The rectangle.
        ///</param>
        /// <param name="radius">
        /// The corner radius.
        /// </param>
        public static GraphicsPath Create(System.Drawing.Rectangle rect, int radius)
        {
            return Create(rect.X, rect.Y, rect.Width, rect.Height, radius);
        }

        ///<summary>
        /// Creates a GraphicsPath representing a rounded rectangle.
        ///</summary>
        ///<param name="x">
        /// Left coordinate of the rectangle.
        ///</param>
        ///<param name="y">
        /// Top coordinate of the rectangle.
        ///</param>
        ///<param name="width">
        /// Width of the rectangle.
        ///</param>
        ///<param name="height">
        /// Height of the rectangle.
        ///</param>
        ///<returns>A rounded rectangle GraphicsPath object.
        /// Uses 5 pixels for a radius.
        ///</returns>
        public static GraphicsPath Create(int x, int y,
                                          int width, int height)
        {
            // Uses a 5 px radius with all four corners rounded.
            return Create(x, y, width, height, 5);
        }

        ///<summary>
        /// Creates a GraphicsPath representing a rounded rectangle.
        ///</summary>
        ///<returns>A rounded rectangle GraphicsPath object.
        /// Radius (corner) = 5 px.
        ///</returns>
        public static GraphicsPath Create(System.Drawing.Rectangle rect)
        {
            return Create(rect.X, rect.Y, rect.Width, rect.Height);
        }
    }
}
