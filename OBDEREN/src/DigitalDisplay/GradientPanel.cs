using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DigitalDisplay
{
    /// <summary>
    /// A panel with a rounded, vertically graded background, an optional border, drop shadow and
    /// image, used behind a digital display.
    /// </summary>
    public class GradientPanel : Panel
    {
        private Color _borderColor = Color.Transparent;
        private Color _gradientStartColor = Color.White;
        private Color _gradientEndColor = Color.Gray;
        private Image _image;
        private Point _imageLocation = new Point(4, 4);
        private int _roundCornerRadius = 4;
        private int _shadowOffSet;

        public GradientPanel()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw |
                     ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
            BackColor = Color.Transparent;
        }

        public Color BorderColor
        {
            get { return _borderColor; }
            set { _borderColor = value; Invalidate(); }
        }

        public Color GradientStartColor
        {
            get { return _gradientStartColor; }
            set { _gradientStartColor = value; Invalidate(); }
        }

        public Color GradientEndColor
        {
            get { return _gradientEndColor; }
            set { _gradientEndColor = value; Invalidate(); }
        }

        public Image Image
        {
            get { return _image; }
            set { _image = value; Invalidate(); }
        }

        public Point ImageLocation
        {
            get { return _imageLocation; }
            set { _imageLocation = value; Invalidate(); }
        }

        public int RoundCornerRadius
        {
            get { return _roundCornerRadius; }
            set { _roundCornerRadius = Math.Max(0, value); Invalidate(); }
        }

        public int ShadowOffSet
        {
            get { return _shadowOffSet; }
            set { _shadowOffSet = Math.Max(0, value); Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            Rectangle body = new Rectangle(0, 0, Width - 1 - _shadowOffSet, Height - 1 - _shadowOffSet);
            if (body.Width <= 0 || body.Height <= 0)
                return;

            if (_shadowOffSet > 0)
            {
                Rectangle shadow = body;
                shadow.Offset(_shadowOffSet, _shadowOffSet);
                using (GraphicsPath shadowPath = roundedRectangle(shadow, _roundCornerRadius))
                using (Brush shadowBrush = new SolidBrush(Color.FromArgb(80, Color.Black)))
                {
                    e.Graphics.FillPath(shadowBrush, shadowPath);
                }
            }

            using (GraphicsPath path = roundedRectangle(body, _roundCornerRadius))
            {
                using (Brush fill = new LinearGradientBrush(body, _gradientStartColor, _gradientEndColor, LinearGradientMode.Vertical))
                {
                    e.Graphics.FillPath(fill, path);
                }
                if (_borderColor.A != 0)
                {
                    using (Pen pen = new Pen(_borderColor))
                    {
                        e.Graphics.DrawPath(pen, path);
                    }
                }
            }

            if (_image != null)
            {
                e.Graphics.DrawImage(_image, _imageLocation.X, _imageLocation.Y, _image.Width, _image.Height);
            }
        }

        private static GraphicsPath roundedRectangle(Rectangle r, int radius)
        {
            GraphicsPath path = new GraphicsPath();
            int d = Math.Min(radius * 2, Math.Min(r.Width, r.Height));
            if (d <= 0)
            {
                path.AddRectangle(r);
                return path;
            }
            path.AddArc(r.X, r.Y, d, d, 180, 90);
            path.AddArc(r.Right - d, r.Y, d, d, 270, 90);
            path.AddArc(r.Right - d, r.Bottom - d, d, d, 0, 90);
            path.AddArc(r.X, r.Bottom - d, d, d, 90, 90);
            path.CloseFigure();
            return path;
        }
    }
}
