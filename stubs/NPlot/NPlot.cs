// Stand-in for the NPlot charting library (namespace NPlot: PointD, axes, Grid, LinePlot, VerticalLine, Legend,
// PlotSurface2D), which NuGet does not serve. Only the members the program calls. The surface draws its drawables
// in the order they were added, then the axes, the legend and the title, in the plainest form with System.Drawing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;

namespace NPlot
{
    /// <summary>
    /// A point in world coordinates.
    /// </summary>
    public struct PointD
    {
        public double X;
        public double Y;

        public PointD(double x, double y)
        {
            X = x;
            Y = y;
        }
    }

    /// <summary>
    /// Anything a plot surface can draw.
    /// </summary>
    public interface IDrawable
    {
    }

    /// <summary>
    /// Gives the brush that fills a rectangle (the plot area background).
    /// </summary>
    public interface IRectangleBrush
    {
        Brush Get(Rectangle rectangle);
    }

    /// <summary>
    /// What the surface asks of its drawables; kept out of the public surface.
    /// </summary>
    internal interface IPlotDrawable
    {
        void Draw(Graphics g, Rectangle plotArea, Axis xAxis, Axis yAxis);

        Axis SuggestX();

        Axis SuggestY();

        string LegendLabel { get; }

        Pen LegendPen { get; }
    }

    /// <summary>
    /// A linear mapping of the world range [WorldMin, WorldMax] onto a side of the plot area.
    /// </summary>
    public class Axis
    {
        private double _worldMin;
        private double _worldMax;

        public Axis()
        {
            AxisColor = Color.Black;
            LabelColor = Color.Black;
            TickTextColor = Color.Black;
            Label = string.Empty;
        }

        internal Axis(double worldMin, double worldMax)
            : this()
        {
            _worldMin = worldMin;
            _worldMax = worldMax;
        }

        public double WorldMin
        {
            get { return _worldMin; }
            set { _worldMin = value; }
        }

        public double WorldMax
        {
            get { return _worldMax; }
            set { _worldMax = value; }
        }

        public double WorldLength
        {
            get { return Math.Abs(_worldMax - _worldMin); }
        }

        public string Label { get; set; }

        public Color AxisColor { get; set; }

        public Color LabelColor { get; set; }

        public Color TickTextColor { get; set; }

        /// <summary>
        /// Sets the axis line, label and tick text colours together.
        /// </summary>
        public Color Color
        {
            get { return AxisColor; }
            set
            {
                AxisColor = value;
                LabelColor = value;
                TickTextColor = value;
            }
        }

        /// <summary>
        /// Widens (or, for a negative value, narrows) the range by the given fraction of its length on each side.
        /// </summary>
        public void IncreaseRange(double percent)
        {
            double range = _worldMax - _worldMin;
            if (double.IsNaN(range)) return;
            _worldMin -= range * percent;
            _worldMax += range * percent;
        }

        /// <summary>
        /// The world value at a physical point, for an axis drawn from physicalMin (WorldMin) to physicalMax
        /// (WorldMax); with clip the value is held inside the world range.
        /// </summary>
        public double PhysicalToWorld(PointF p, PointF physicalMin, PointF physicalMax, bool clip)
        {
            double dx = physicalMax.X - physicalMin.X;
            double dy = physicalMax.Y - physicalMin.Y;
            double len2 = dx * dx + dy * dy;
            double t = len2 == 0 ? 0 : ((p.X - physicalMin.X) * dx + (p.Y - physicalMin.Y) * dy) / len2;
            if (clip) t = Math.Max(0, Math.Min(1, t));
            return _worldMin + t * (_worldMax - _worldMin);
        }

        /// <summary>
        /// Widens this axis so that it also covers the other one.
        /// </summary>
        internal void Cover(Axis other)
        {
            if (other == null) return;
            _worldMin = Math.Min(_worldMin, other._worldMin);
            _worldMax = Math.Max(_worldMax, other._worldMax);
        }

        internal bool Usable
        {
            get { return !double.IsNaN(_worldMin) && !double.IsNaN(_worldMax) && !double.IsInfinity(_worldMin) && !double.IsInfinity(_worldMax); }
        }

        /// <summary>
        /// World value to a fraction 0..1 of the axis length; a zero-length axis is taken as one unit wide.
        /// </summary>
        internal double Fraction(double value)
        {
            double min = _worldMin, max = _worldMax;
            if (max == min)
            {
                min -= 0.5;
                max += 0.5;
            }
            return (value - min) / (max - min);
        }

        /// <summary>
        /// Major tick spacing: 1, 2 or 5 times a power of ten, giving about the wanted number of ticks.
        /// </summary>
        internal double TickStep(int wanted)
        {
            double range = Math.Abs(_worldMax - _worldMin);
            if (range == 0 || !Usable) return 0;
            double raw = range / Math.Max(1, wanted);
            double mag = Math.Pow(10, Math.Floor(Math.Log10(raw)));
            double n = raw / mag;
            double step = n < 1.5 ? 1 : n < 3.5 ? 2 : n < 7.5 ? 5 : 10;
            return step * mag;
        }

        internal List<double> Ticks(double step)
        {
            List<double> ticks = new List<double>();
            if (step <= 0) return ticks;
            double lo = Math.Min(_worldMin, _worldMax), hi = Math.Max(_worldMin, _worldMax);
            double first = Math.Ceiling(lo / step) * step;
            for (int i = 0; i < 1000; i++)
            {
                double v = first + i * step;
                if (v > hi + step * 1e-9) break;
                ticks.Add(Math.Abs(v) < step * 1e-9 ? 0 : v);
            }
            return ticks;
        }

        internal static string TickText(double value, double step)
        {
            int decimals = step >= 1 || step <= 0 ? 0 : (int)Math.Ceiling(-Math.Log10(step) - 1e-9);
            return value.ToString("F" + Math.Min(decimals, 10), CultureInfo.CurrentCulture);
        }
    }

    public class LinearAxis : Axis
    {
        public LinearAxis()
        {
        }

        internal LinearAxis(double worldMin, double worldMax)
            : base(worldMin, worldMax)
        {
        }
    }

    /// <summary>
    /// Grid lines at the ticks of the axes the grid is drawn against.
    /// </summary>
    public class Grid : IDrawable, IPlotDrawable
    {
        public enum GridType
        {
            None,
            Coarse,
            Fine
        }

        public Grid()
        {
            HorizontalGridType = GridType.Coarse;
            VerticalGridType = GridType.Coarse;
            MajorGridPen = new Pen(Color.LightGray);
            MinorGridPen = new Pen(Color.FromArgb(235, 235, 235));
        }

        public GridType HorizontalGridType { get; set; }

        public GridType VerticalGridType { get; set; }

        public Pen MajorGridPen { get; set; }

        public Pen MinorGridPen { get; set; }

        void IPlotDrawable.Draw(Graphics g, Rectangle area, Axis xAxis, Axis yAxis)
        {
            if (xAxis != null && VerticalGridType != GridType.None)
            {
                double step = xAxis.TickStep(Math.Max(2, area.Width / 80));
                if (VerticalGridType == GridType.Fine && MinorGridPen != null)
                {
                    foreach (double v in xAxis.Ticks(step / 5))
                    {
                        float x = PlotSurface2D.XPos(area, xAxis, v);
                        g.DrawLine(MinorGridPen, x, area.Top, x, area.Bottom);
                    }
                }
                if (MajorGridPen != null)
                {
                    foreach (double v in xAxis.Ticks(step))
                    {
                        float x = PlotSurface2D.XPos(area, xAxis, v);
                        g.DrawLine(MajorGridPen, x, area.Top, x, area.Bottom);
                    }
                }
            }
            if (yAxis != null && HorizontalGridType != GridType.None)
            {
                double step = yAxis.TickStep(Math.Max(2, area.Height / 50));
                if (HorizontalGridType == GridType.Fine && MinorGridPen != null)
                {
                    foreach (double v in yAxis.Ticks(step / 5))
                    {
                        float y = PlotSurface2D.YPos(area, yAxis, v);
                        g.DrawLine(MinorGridPen, area.Left, y, area.Right, y);
                    }
                }
                if (MajorGridPen != null)
                {
                    foreach (double v in yAxis.Ticks(step))
                    {
                        float y = PlotSurface2D.YPos(area, yAxis, v);
                        g.DrawLine(MajorGridPen, area.Left, y, area.Right, y);
                    }
                }
            }
        }

        Axis IPlotDrawable.SuggestX() { return null; }

        Axis IPlotDrawable.SuggestY() { return null; }

        string IPlotDrawable.LegendLabel { get { return null; } }

        Pen IPlotDrawable.LegendPen { get { return null; } }
    }

    /// <summary>
    /// A line through the points (AbscissaData[i], OrdinateData[i]); without abscissa data the x values are 0, 1, 2...
    /// </summary>
    public class LinePlot : IDrawable, IPlotDrawable
    {
        private Pen _pen;

        public LinePlot()
        {
            ShadowColor = Color.FromArgb(100, 100, 100);
            ShadowOffset = new Point(1, 1);
        }

        /// <summary>
        /// Any sequence of numbers (array, list).
        /// </summary>
        public object AbscissaData { get; set; }

        /// <summary>
        /// Any sequence of numbers (array, list).
        /// </summary>
        public object OrdinateData { get; set; }

        public object DataSource { get; set; }

        public string Label { get; set; }

        public Pen Pen
        {
            get { return _pen; }
            set { _pen = value; }
        }

        /// <summary>
        /// The colour of the pen; a pen is made when there is none.
        /// </summary>
        public Color Color
        {
            get { return _pen == null ? Color.Black : _pen.Color; }
            set
            {
                if (_pen == null) _pen = new Pen(value);
                else _pen.Color = value;
            }
        }

        public bool Shadow { get; set; }

        public Color ShadowColor { get; set; }

        public Point ShadowOffset { get; set; }

        /// <summary>
        /// An axis that just covers the ordinate data.
        /// </summary>
        public Axis SuggestYAxis()
        {
            return Suggest(Values(OrdinateData), false);
        }

        private Axis SuggestXAxis()
        {
            return Suggest(XValues(), true);
        }

        private static Axis Suggest(List<double> values, bool x)
        {
            double min = double.MaxValue, max = double.MinValue;
            foreach (double v in values)
            {
                if (double.IsNaN(v) || double.IsInfinity(v)) continue;
                min = Math.Min(min, v);
                max = Math.Max(max, v);
            }
            if (min > max)
            {
                min = 0;
                max = 1;
            }
            else if (min == max && !x)
            {
                double pad = min == 0 ? 1 : Math.Abs(min) * 0.1;
                min -= pad;
                max += pad;
            }
            return new LinearAxis(min, max);
        }

        internal static List<double> Values(object data)
        {
            List<double> values = new List<double>();
            IEnumerable seq = data as IEnumerable;
            if (seq == null || data is string) return values;
            foreach (object o in seq)
            {
                if (o == null)
                {
                    values.Add(double.NaN);
                    continue;
                }
                try
                {
                    values.Add(o is DateTime ? ((DateTime)o).Ticks : Convert.ToDouble(o, CultureInfo.InvariantCulture));
                }
                catch (FormatException)
                {
                    values.Add(double.NaN);
                }
                catch (InvalidCastException)
                {
                    values.Add(double.NaN);
                }
            }
            return values;
        }

        private List<double> XValues()
        {
            List<double> xs = Values(AbscissaData);
            if (AbscissaData == null)
            {
                int n = Values(OrdinateData).Count;
                for (int i = 0; i < n; i++) xs.Add(i);
            }
            return xs;
        }

        void IPlotDrawable.Draw(Graphics g, Rectangle area, Axis xAxis, Axis yAxis)
        {
            if (xAxis == null || yAxis == null || !xAxis.Usable || !yAxis.Usable) return;
            List<double> ys = Values(OrdinateData);
            List<double> xs = XValues();
            int n = Math.Min(xs.Count, ys.Count);
            List<PointF> run = new List<PointF>();
            List<PointF[]> runs = new List<PointF[]>();
            for (int i = 0; i <= n; i++)
            {
                bool ok = i < n && !double.IsNaN(xs[i]) && !double.IsNaN(ys[i]) && !double.IsInfinity(xs[i]) && !double.IsInfinity(ys[i]);
                if (ok)
                {
                    float px = PlotSurface2D.XPos(area, xAxis, xs[i]);
                    float py = PlotSurface2D.YPos(area, yAxis, ys[i]);
                    run.Add(new PointF(Clamp(px), Clamp(py)));
                }
                else if (run.Count > 0)
                {
                    runs.Add(run.ToArray());
                    run.Clear();
                }
            }
            Pen pen = _pen ?? Pens.Black;
            foreach (PointF[] points in runs)
            {
                if (Shadow)
                {
                    using (Pen shadow = new Pen(ShadowColor, pen.Width))
                    {
                        PointF[] moved = Array.ConvertAll(points, p => new PointF(p.X + ShadowOffset.X, p.Y + ShadowOffset.Y));
                        DrawRun(g, shadow, moved);
                    }
                }
                DrawRun(g, pen, points);
            }
        }

        private static float Clamp(float v)
        {
            return Math.Max(-1e6f, Math.Min(1e6f, v));
        }

        private static void DrawRun(Graphics g, Pen pen, PointF[] points)
        {
            if (points.Length == 1) g.DrawLine(pen, points[0].X, points[0].Y, points[0].X + 0.5f, points[0].Y);
            else g.DrawLines(pen, points);
        }

        Axis IPlotDrawable.SuggestX() { return SuggestXAxis(); }

        Axis IPlotDrawable.SuggestY() { return SuggestYAxis(); }

        string IPlotDrawable.LegendLabel { get { return Label; } }

        Pen IPlotDrawable.LegendPen { get { return _pen ?? Pens.Black; } }
    }

    /// <summary>
    /// A vertical line across the plot at AbscissaValue.
    /// </summary>
    public class VerticalLine : IDrawable, IPlotDrawable
    {
        public VerticalLine(double abscissaValue)
            : this(abscissaValue, Color.Black)
        {
        }

        public VerticalLine(double abscissaValue, Color color)
        {
            AbscissaValue = abscissaValue;
            Pen = new Pen(color);
        }

        public double AbscissaValue { get; set; }

        public Pen Pen { get; set; }

        void IPlotDrawable.Draw(Graphics g, Rectangle area, Axis xAxis, Axis yAxis)
        {
            if (xAxis == null || !xAxis.Usable || Pen == null) return;
            float x = PlotSurface2D.XPos(area, xAxis, AbscissaValue);
            if (x < area.Left || x > area.Right) return;
            g.DrawLine(Pen, x, area.Top, x, area.Bottom);
        }

        Axis IPlotDrawable.SuggestX() { return new LinearAxis(AbscissaValue, AbscissaValue); }

        Axis IPlotDrawable.SuggestY() { return null; }

        string IPlotDrawable.LegendLabel { get { return null; } }

        Pen IPlotDrawable.LegendPen { get { return null; } }
    }

    public class LegendBase
    {
        public enum BorderType
        {
            None,
            Line,
            Shadow
        }

        public LegendBase()
        {
            BorderStyle = BorderType.Shadow;
            BorderColor = Color.Black;
            TextColor = Color.Black;
            BackgroundColor = Color.White;
            NumberItemsHorizontally = 1;
        }

        public BorderType BorderStyle { get; set; }

        public Color BorderColor { get; set; }

        public Color TextColor { get; set; }

        public Color BackgroundColor { get; set; }

        /// <summary>
        /// Items per row.
        /// </summary>
        public int NumberItemsHorizontally { get; set; }

        public bool AutoScaleText { get; set; }

        private static readonly Regex Tags = new Regex("<[^>]*>");

        /// <summary>
        /// The size of the legend box for the labelled drawables.
        /// </summary>
        internal Size Measure(Graphics g, Font font, IList<IPlotDrawable> items)
        {
            if (items.Count == 0) return Size.Empty;
            int perRow = Math.Max(1, NumberItemsHorizontally);
            int rows = (items.Count + perRow - 1) / perRow;
            int cell = 0;
            foreach (IPlotDrawable d in items)
            {
                cell = Math.Max(cell, (int)Math.Ceiling(g.MeasureString(PlainText(d.LegendLabel), font).Width));
            }
            cell += 30;
            return new Size(cell * Math.Min(perRow, items.Count) + 6, rows * (font.Height + 2) + 6);
        }

        internal void Draw(Graphics g, Font font, Point at, IList<IPlotDrawable> items)
        {
            Size size = Measure(g, font, items);
            if (size.IsEmpty) return;
            Rectangle box = new Rectangle(at, size);
            if (BorderStyle == BorderType.Shadow)
            {
                using (Brush shadow = new SolidBrush(Color.FromArgb(90, Color.Black)))
                {
                    g.FillRectangle(shadow, box.X + 3, box.Y + 3, box.Width, box.Height);
                }
            }
            using (Brush back = new SolidBrush(BackgroundColor))
            {
                g.FillRectangle(back, box);
            }
            if (BorderStyle != BorderType.None)
            {
                using (Pen border = new Pen(BorderColor))
                {
                    g.DrawRectangle(border, box);
                }
            }
            int perRow = Math.Max(1, NumberItemsHorizontally);
            int cell = (size.Width - 6) / Math.Min(perRow, items.Count);
            using (Brush text = new SolidBrush(TextColor))
            {
                for (int i = 0; i < items.Count; i++)
                {
                    int x = box.X + 3 + (i % perRow) * cell;
                    int y = box.Y + 3 + (i / perRow) * (font.Height + 2);
                    float mid = y + font.Height / 2f;
                    g.DrawLine(items[i].LegendPen, x + 2, mid, x + 24, mid);
                    g.DrawString(PlainText(items[i].LegendLabel), font, text, x + 28, y);
                }
            }
        }

        /// <summary>
        /// Labels may carry simple markup (&lt;b&gt;, &lt;i&gt;, &lt;FONT&gt;); the plain legend shows the text only.
        /// </summary>
        internal static string PlainText(string label)
        {
            return label == null ? string.Empty : Tags.Replace(label, string.Empty);
        }
    }

    public class Legend : LegendBase
    {
        public enum Placement
        {
            Inside,
            Outside
        }

        private PlotSurface2D.XAxisPosition _xAttach = PlotSurface2D.XAxisPosition.Top;
        private PlotSurface2D.YAxisPosition _yAttach = PlotSurface2D.YAxisPosition.Right;

        public Legend()
        {
            HorizontalEdgePlacement = Placement.Outside;
            VerticalEdgePlacement = Placement.Inside;
        }

        public Placement HorizontalEdgePlacement { get; set; }

        public Placement VerticalEdgePlacement { get; set; }

        /// <summary>
        /// When false the plot area shrinks to make room for a legend placed outside it.
        /// </summary>
        public bool NeverShiftAxes { get; set; }

        public int XOffset { get; set; }

        public int YOffset { get; set; }

        /// <summary>
        /// The corner of the plot area the legend sits at.
        /// </summary>
        public void AttachTo(PlotSurface2D.XAxisPosition xAxisPosition, PlotSurface2D.YAxisPosition yAxisPosition)
        {
            _xAttach = xAxisPosition;
            _yAttach = yAxisPosition;
        }

        /// <summary>
        /// Room the legend takes outside the plot area, by side: top, bottom, left, right.
        /// </summary>
        internal Padding Room(Size size)
        {
            Padding room = new Padding();
            if (NeverShiftAxes || size.IsEmpty) return room;
            if (VerticalEdgePlacement == Placement.Outside)
            {
                if (_xAttach == PlotSurface2D.XAxisPosition.Top) room.Top = size.Height;
                else room.Bottom = size.Height;
            }
            else if (HorizontalEdgePlacement == Placement.Outside)
            {
                if (_yAttach == PlotSurface2D.YAxisPosition.Left) room.Left = size.Width;
                else room.Right = size.Width;
            }
            return room;
        }

        internal Point Place(Rectangle area, Size size, Rectangle bounds)
        {
            int x, y;
            bool left = _yAttach == PlotSurface2D.YAxisPosition.Left;
            bool top = _xAttach == PlotSurface2D.XAxisPosition.Top;
            if (HorizontalEdgePlacement == Placement.Inside) x = left ? area.Left + 2 : area.Right - size.Width - 2;
            else x = left ? area.Left - size.Width - 2 : area.Right + 2;
            if (VerticalEdgePlacement == Placement.Inside) y = top ? area.Top + 2 : area.Bottom - size.Height - 2;
            else y = top ? area.Top - size.Height - 2 : area.Bottom + 2;
            x += XOffset;
            y += YOffset;
            x = Math.Max(bounds.Left, Math.Min(x, bounds.Right - size.Width - 1));
            y = Math.Max(bounds.Top, Math.Min(y, bounds.Bottom - size.Height - 1));
            return new Point(x, y);
        }

        internal struct Padding
        {
            public int Top, Bottom, Left, Right;
        }
    }

    /// <summary>
    /// The drawing core of a plot surface. NPlot.Windows.PlotSurface2D is the control that shows it.
    /// </summary>
    public class PlotSurface2D
    {
        public enum XAxisPosition
        {
            Top = 1,
            Bottom = 2
        }

        public enum YAxisPosition
        {
            Left = 1,
            Right = 2
        }

        private readonly List<IDrawable> _drawables = new List<IDrawable>();
        private readonly List<XAxisPosition> _xPositions = new List<XAxisPosition>();
        private readonly List<YAxisPosition> _yPositions = new List<YAxisPosition>();

        internal PlotSurface2D()
        {
            Title = string.Empty;
            TitleColor = Color.Black;
            TitleFont = new Font("Arial", 14, FontStyle.Regular, GraphicsUnit.Pixel);
        }

        /// <summary>
        /// The plot area of the last drawing, in the coordinates of the control.
        /// </summary>
        public Rectangle PlotAreaBoundingBoxCache { get; private set; }

        internal Axis XAxis1 { get; set; }
        internal Axis XAxis2 { get; set; }
        internal Axis YAxis1 { get; set; }
        internal Axis YAxis2 { get; set; }
        internal Legend Legend { get; set; }
        internal string Title { get; set; }
        internal Color TitleColor { get; set; }
        internal Font TitleFont { get; set; }
        internal IRectangleBrush PlotBackBrush { get; set; }
        internal System.Drawing.Drawing2D.SmoothingMode SmoothingMode { get; set; }

        internal IList Drawables
        {
            get { return new ArrayList(_drawables); }
        }

        internal void Clear()
        {
            _drawables.Clear();
            _xPositions.Clear();
            _yPositions.Clear();
            XAxis1 = XAxis2 = YAxis1 = YAxis2 = null;
            Legend = null;
        }

        /// <summary>
        /// Adds a drawable against the given axes; each axis grows to cover what the drawable suggests, and
        /// is made from that suggestion when it is missing.
        /// </summary>
        internal void Add(IDrawable d, XAxisPosition xp, YAxisPosition yp)
        {
            if (d == null) return;
            _drawables.Add(d);
            _xPositions.Add(xp);
            _yPositions.Add(yp);
            IPlotDrawable pd = d as IPlotDrawable;
            if (pd == null) return;
            Axis sx = pd.SuggestX();
            if (sx != null)
            {
                if (xp == XAxisPosition.Bottom)
                {
                    if (XAxis1 == null) XAxis1 = sx;
                    else XAxis1.Cover(sx);
                }
                else
                {
                    if (XAxis2 == null) XAxis2 = sx;
                    else XAxis2.Cover(sx);
                }
            }
            Axis sy = pd.SuggestY();
            if (sy != null)
            {
                if (yp == YAxisPosition.Left)
                {
                    if (YAxis1 == null) YAxis1 = sy;
                    else YAxis1.Cover(sy);
                }
                else
                {
                    if (YAxis2 == null) YAxis2 = sy;
                    else YAxis2.Cover(sy);
                }
            }
        }

        internal Axis XAxisFor(XAxisPosition p)
        {
            return p == XAxisPosition.Top ? (XAxis2 ?? XAxis1) : (XAxis1 ?? XAxis2);
        }

        internal Axis YAxisFor(YAxisPosition p)
        {
            return p == YAxisPosition.Right ? (YAxis2 ?? YAxis1) : (YAxis1 ?? YAxis2);
        }

        internal static float XPos(Rectangle area, Axis axis, double value)
        {
            return (float)(area.Left + axis.Fraction(value) * area.Width);
        }

        internal static float YPos(Rectangle area, Axis axis, double value)
        {
            return (float)(area.Bottom - axis.Fraction(value) * area.Height);
        }

        private List<IPlotDrawable> LegendItems()
        {
            List<IPlotDrawable> items = new List<IPlotDrawable>();
            foreach (IDrawable d in _drawables)
            {
                IPlotDrawable pd = d as IPlotDrawable;
                if (pd != null && !string.IsNullOrEmpty(pd.LegendLabel)) items.Add(pd);
            }
            return items;
        }

        /// <summary>
        /// Draws the whole plot into bounds: title, plot area background, drawables, axes and legend.
        /// </summary>
        internal void Draw(Graphics g, Rectangle bounds, Font font)
        {
            g.SmoothingMode = SmoothingMode;
            int titleHeight = string.IsNullOrEmpty(Title) ? 0 : (int)Math.Ceiling(g.MeasureString(Title, TitleFont).Height) + 4;
            int tickHeight = font.Height + 4;
            int left = 10, right = 10, top = 8 + titleHeight, bottom = 8;
            if (YAxis1 != null) left = AxisWidth(g, font, YAxis1, bounds.Height);
            if (YAxis2 != null) right = AxisWidth(g, font, YAxis2, bounds.Height);
            if (XAxis1 != null) bottom += tickHeight + (string.IsNullOrEmpty(XAxis1.Label) ? 0 : font.Height + 2);
            if (XAxis2 != null) top += tickHeight;
            List<IPlotDrawable> legendItems = Legend == null ? null : LegendItems();
            Size legendSize = legendItems == null ? Size.Empty : Legend.Measure(g, font, legendItems);
            if (Legend != null)
            {
                Legend.Padding room = Legend.Room(legendSize);
                top += room.Top;
                bottom += room.Bottom;
                left += room.Left;
                right += room.Right;
            }
            Rectangle area = new Rectangle(bounds.Left + left, bounds.Top + top,
                Math.Max(1, bounds.Width - left - right), Math.Max(1, bounds.Height - top - bottom));
            PlotAreaBoundingBoxCache = area;

            Brush back = PlotBackBrush != null ? PlotBackBrush.Get(area) : new SolidBrush(Color.White);
            try
            {
                g.FillRectangle(back, area);
            }
            finally
            {
                back.Dispose();
            }

            System.Drawing.Drawing2D.GraphicsState state = g.Save();
            g.SetClip(area);
            for (int i = 0; i < _drawables.Count; i++)
            {
                IPlotDrawable pd = _drawables[i] as IPlotDrawable;
                if (pd != null) pd.Draw(g, area, XAxisFor(_xPositions[i]), YAxisFor(_yPositions[i]));
            }
            g.Restore(state);

            if (XAxis1 != null) DrawXAxis(g, font, area, XAxis1, true);
            if (XAxis2 != null) DrawXAxis(g, font, area, XAxis2, false);
            if (YAxis1 != null) DrawYAxis(g, font, area, YAxis1, true);
            if (YAxis2 != null) DrawYAxis(g, font, area, YAxis2, false);

            if (titleHeight > 0)
            {
                using (Brush b = new SolidBrush(TitleColor))
                using (StringFormat sf = new StringFormat { Alignment = StringAlignment.Center })
                {
                    g.DrawString(Title, TitleFont, b, new RectangleF(bounds.Left, bounds.Top + 4, bounds.Width, titleHeight), sf);
                }
            }
            if (Legend != null && !legendSize.IsEmpty)
            {
                Legend.Draw(g, font, Legend.Place(area, legendSize, bounds), legendItems);
            }
        }

        private static int AxisWidth(Graphics g, Font font, Axis axis, int height)
        {
            double step = axis.TickStep(Math.Max(2, height / 50));
            int width = 0;
            foreach (double v in axis.Ticks(step))
            {
                width = Math.Max(width, (int)Math.Ceiling(g.MeasureString(Axis.TickText(v, step), font).Width));
            }
            return width + 10 + (string.IsNullOrEmpty(axis.Label) ? 0 : font.Height + 2);
        }

        private static void DrawXAxis(Graphics g, Font font, Rectangle area, Axis axis, bool bottom)
        {
            if (!axis.Usable) return;
            int y = bottom ? area.Bottom : area.Top;
            using (Pen pen = new Pen(axis.AxisColor))
            using (Brush text = new SolidBrush(axis.TickTextColor))
            using (StringFormat sf = new StringFormat { Alignment = StringAlignment.Center })
            {
                g.DrawLine(pen, area.Left, y, area.Right, y);
                double step = axis.TickStep(Math.Max(2, area.Width / 80));
                foreach (double v in axis.Ticks(step))
                {
                    float x = XPos(area, axis, v);
                    g.DrawLine(pen, x, y, x, bottom ? y + 4 : y - 4);
                    float ty = bottom ? y + 5 : y - 5 - font.Height;
                    g.DrawString(Axis.TickText(v, step), font, text, x, ty, sf);
                }
                if (!string.IsNullOrEmpty(axis.Label))
                {
                    using (Brush label = new SolidBrush(axis.LabelColor))
                    {
                        float ly = bottom ? y + 6 + font.Height : y - 6 - 2 * font.Height;
                        g.DrawString(axis.Label, font, label, area.Left + area.Width / 2f, ly, sf);
                    }
                }
            }
        }

        private static void DrawYAxis(Graphics g, Font font, Rectangle area, Axis axis, bool left)
        {
            if (!axis.Usable) return;
            int x = left ? area.Left : area.Right;
            using (Pen pen = new Pen(axis.AxisColor))
            using (Brush text = new SolidBrush(axis.TickTextColor))
            using (StringFormat sf = new StringFormat { Alignment = left ? StringAlignment.Far : StringAlignment.Near, LineAlignment = StringAlignment.Center })
            {
                g.DrawLine(pen, x, area.Top, x, area.Bottom);
                double step = axis.TickStep(Math.Max(2, area.Height / 50));
                foreach (double v in axis.Ticks(step))
                {
                    float y = YPos(area, axis, v);
                    g.DrawLine(pen, x, y, left ? x - 4 : x + 4, y);
                    g.DrawString(Axis.TickText(v, step), font, text, left ? x - 5 : x + 5, y, sf);
                }
                if (!string.IsNullOrEmpty(axis.Label))
                {
                    using (Brush label = new SolidBrush(axis.LabelColor))
                    using (StringFormat vf = new StringFormat(StringFormatFlags.DirectionVertical) { Alignment = StringAlignment.Center })
                    {
                        float lx = left ? 2 : x + 5 + AxisWidth(g, font, axis, area.Height) - font.Height - 10;
                        g.DrawString(axis.Label, font, label, new RectangleF(lx, area.Top, font.Height + 2, area.Height), vf);
                    }
                }
            }
        }
    }
}
