using System.Drawing;
using System.Drawing.Drawing2D;

namespace DigitalDisplay
{
    /// <summary>
    /// Draws text as seven-segment digits on a Graphics. Digits, '-' and blanks take one cell; a
    /// '.' or ':' takes a narrow cell; any other character is drawn as ordinary text (units).
    /// Unlit segments are painted with the background brush, so the digits show a faint "8".
    /// </summary>
    public class SevenSegmentHelper
    {
        // Segments a..g, lit per digit 0-9 (bit 0 = a, top; then clockwise; bit 6 = g, middle).
        private static readonly byte[] _digitSegments = { 0x3F, 0x06, 0x5B, 0x4F, 0x66, 0x6D, 0x7D, 0x07, 0x7F, 0x6F };
        private const byte MinusSegments = 0x40;
        private const byte AllSegments = 0x7F;

        private readonly Graphics _graphics;

        public SevenSegmentHelper(Graphics graphics)
        {
            _graphics = graphics;
        }

        /// <summary>
        /// Size the text takes when drawn with DrawDigits in this font.
        /// </summary>
        public SizeF GetStringSize(string text, Font font)
        {
            float height = font.GetHeight(_graphics);
            float width = 0;
            foreach (char c in text ?? string.Empty)
            {
                width += cellWidth(c, font, height);
            }
            return new SizeF(width, height);
        }

        public void DrawDigits(string text, Font font, Brush brush, Brush backgroundBrush, float x, float y)
        {
            float height = font.GetHeight(_graphics);
            foreach (char c in text ?? string.Empty)
            {
                float w = cellWidth(c, font, height);
                if (char.IsDigit(c) || c == '-' || c == ' ')
                {
                    drawSegments(AllSegments, backgroundBrush, x, y, w, height);
                    byte lit = c == '-' ? MinusSegments : c == ' ' ? (byte)0 : _digitSegments[c - '0'];
                    drawSegments(lit, brush, x, y, w, height);
                }
                else if (c == '.' || c == ':')
                {
                    float dot = height / 10f;
                    float dx = x + (w - dot) / 2f;
                    _graphics.FillRectangle(brush, dx, y + height - 1.5f * dot, dot, dot);
                    if (c == ':')
                        _graphics.FillRectangle(brush, dx, y + height / 3f, dot, dot);
                }
                else
                {
                    _graphics.DrawString(c.ToString(), font, brush, x, y);
                }
                x += w;
            }
        }

        private float cellWidth(char c, Font font, float height)
        {
            if (char.IsDigit(c) || c == '-' || c == ' ')
                return height * 0.6f;
            if (c == '.' || c == ':')
                return height * 0.2f;
            return _graphics.MeasureString(c.ToString(), font, PointF.Empty, StringFormat.GenericTypographic).Width;
        }

        private void drawSegments(byte segments, Brush brush, float x, float y, float width, float height)
        {
            float t = height / 10f;            // segment thickness
            float gap = t / 4f;
            float left = x + t;
            float right = x + width - t;
            float top = y + t / 2f;
            float middle = y + height / 2f;
            float bottom = y + height - t / 2f;

            if ((segments & 0x01) != 0) fill(brush, horizontal(left, right, top, t, gap));
            if ((segments & 0x02) != 0) fill(brush, vertical(right, top, middle, t, gap));
            if ((segments & 0x04) != 0) fill(brush, vertical(right, middle, bottom, t, gap));
            if ((segments & 0x08) != 0) fill(brush, horizontal(left, right, bottom, t, gap));
            if ((segments & 0x10) != 0) fill(brush, vertical(left, middle, bottom, t, gap));
            if ((segments & 0x20) != 0) fill(brush, vertical(left, top, middle, t, gap));
            if ((segments & 0x40) != 0) fill(brush, horizontal(left, right, middle, t, gap));
        }

        private void fill(Brush brush, PointF[] points)
        {
            using (GraphicsPath path = new GraphicsPath())
            {
                path.AddPolygon(points);
                _graphics.FillPath(brush, path);
            }
        }

        // A bar with pointed ends between x1 and x2, centred on y.
        private static PointF[] horizontal(float x1, float x2, float y, float t, float gap)
        {
            float h = t / 2f;
            return new[]
            {
                new PointF(x1 + gap, y), new PointF(x1 + gap + h, y - h), new PointF(x2 - gap - h, y - h),
                new PointF(x2 - gap, y), new PointF(x2 - gap - h, y + h), new PointF(x1 + gap + h, y + h)
            };
        }

        // A bar with pointed ends between y1 and y2, centred on x.
        private static PointF[] vertical(float x, float y1, float y2, float t, float gap)
        {
            float h = t / 2f;
            return new[]
            {
                new PointF(x, y1 + gap), new PointF(x + h, y1 + gap + h), new PointF(x + h, y2 - gap - h),
                new PointF(x, y2 - gap), new PointF(x - h, y2 - gap - h), new PointF(x - h, y1 + gap + h)
            };
        }
    }
}
