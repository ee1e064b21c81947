// Stand-in for the Prodige.Drawing.Styles part of the Prodige.Drawing (VG.net) vector-drawing library, which
// cannot be had: strokes, fills, text appearances and named styles, with the members the program calls.
// Each fill hands on to a System.Drawing brush in its plainest form (a gradient becomes a gradient brush,
// or its first colour where GDI+ cannot build one); a stroke becomes a Pen.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;

namespace Prodige.Drawing.Styles
{
    internal static class Alpha
    {
        internal static Color With(Color c, float opacity)
        {
            int a = (int)Math.Round(Math.Max(0f, Math.Min(1f, opacity)) * 255);
            return Color.FromArgb(a, c.R, c.G, c.B);
        }
    }

    public abstract class Fill : IDisposable, ICloneable
    {
        public static Fill Empty => new SolidFill(Color.Transparent);

        /// <summary>Opacity of the fill, 0 to 1.</summary>
        public abstract float Opacity { get; set; }

        /// <summary>Builds a brush for the given bounds (page units).</summary>
        public abstract Brush CreateBrush(RectangleF bounds, Func<string, Image> images);

        /// <summary>The plainest colour of the fill, used where no brush can be made.</summary>
        public abstract Color FirstColor { get; }

        public abstract object Clone();
        public virtual void Dispose() { }
    }

    public class SolidFill : Fill
    {
        public SolidFill() : this(Color.Black) { }
        public SolidFill(Color color) { Color = color; }
        /// <summary>Black at the given opacity.</summary>
        public SolidFill(float opacity) { Color = Alpha.With(Color.Black, opacity); }
        public SolidFill(Color color, float opacity) { Color = Alpha.With(color, opacity); }

        public Color Color { get; set; }
        public override float Opacity { get => Color.A / 255f; set => Color = Alpha.With(Color, value); }
        /// <summary>Back to the default colour (black), keeping the opacity.</summary>
        public void ResetColor() { Color = Alpha.With(Color.Black, Opacity); }
        public override Color FirstColor => Color;
        public override Brush CreateBrush(RectangleF bounds, Func<string, Image> images) { return new SolidBrush(Color); }
        public override object Clone() { return new SolidFill(Color); }
    }

    public enum GradientType
    {
        Linear, Radial, Circular, Triangular, Path, Ellipse, TOP_BOTTOM, SigmaBell, Bell, Angular, Shape, Elliptical,
        TwoColors, Rectangle, Center, Rectangular, GradientToCenter, Circle, Rings, ElementBounds, Star, Custom,
        Horizonal, BellShape, MultiColor, RadialGradientOffCenter, FocusedCenterPointCenterColor, GradientRound,
    }

    public enum PathType
    {
        Ellipse, Rectangle, Circle, RectangleEdges, RectanguleFromCenter, Focus, Linear, Shape, GradientFromCenter,
        InwardRect, Relative, Blend, GravityCenter, CenterPoint, Custom,
    }

    public enum PathGradientQuality { Default, None, Low, Fast, Normal, High, Highest, Best, Pixel }

    public enum FillCoordinateType { Absolute, Relative }

    public enum ImageBoundsType { Fit, Relative, Isotropic }

    public enum StylePrecedence { Default, Style, Element }

    [Serializable]
    public struct BlendFactor
    {
        public float Factor;
        public float Position;
        public BlendFactor(float factor, float position) { Factor = factor; Position = position; }
    }

    [Serializable]
    public struct GradientColor
    {
        public float Position;
        public Color Color;
        public GradientColor(float position, Color color) { Position = position; Color = color; }
    }

    public class GradientColorCollection : Collection<GradientColor>
    {
        public void AddRange(IEnumerable<GradientColor> items) { foreach (GradientColor c in items) Add(c); }
        public static implicit operator GradientColorCollection(GradientColor[] items)
        {
            var c = new GradientColorCollection();
            if (items != null) c.AddRange(items);
            return c;
        }
    }

    public class BlendFactorCollection : Collection<BlendFactor>
    {
        public void AddRange(IEnumerable<BlendFactor> items) { foreach (BlendFactor f in items) Add(f); }
        public static implicit operator BlendFactorCollection(BlendFactor[] items)
        {
            var c = new BlendFactorCollection();
            if (items != null) c.AddRange(items);
            return c;
        }
    }

    public abstract class GradientFill : Fill
    {
        protected GradientFill() : this(GradientType.Linear) { }
        protected GradientFill(GradientType type) { Type = type; StartColor = Color.White; EndColor = Color.Black; }

        public GradientType Type { get; set; }
        public Color StartColor { get; set; }
        public Color EndColor { get; set; }
        public float StartOpacity { get => StartColor.A / 255f; set => StartColor = Alpha.With(StartColor, value); }
        public float EndOpacity { get => EndColor.A / 255f; set => EndColor = Alpha.With(EndColor, value); }
        public override float Opacity
        {
            get => Math.Max(StartOpacity, EndOpacity);
            set { StartOpacity = value; EndOpacity = value; }
        }
        public float BlendFocus { get; set; } = 1f;
        public float BlendFocusScale { get; set; } = 1f;
        public bool GammaCorrection { get; set; }
        public WrapMode WrapMode { get; set; } = WrapMode.Clamp;
        public FRectangle Bounds { get; set; } = FRectangle.Empty;
        public FillCoordinateType CoordinateType { get; set; } = FillCoordinateType.Relative;
        public GradientColorCollection GradientColors { get; set; } = new GradientColorCollection();
        public BlendFactorCollection BlendFactors { get; set; } = new BlendFactorCollection();
        public override Color FirstColor => StartColor;

        protected RectangleF Area(RectangleF bounds)
        {
            FRectangle b = Bounds;
            if (b.Width == 0 || b.Height == 0) return bounds;
            if (CoordinateType == FillCoordinateType.Relative && Math.Abs(b.Width) <= 4 && Math.Abs(b.Height) <= 4)
                return new RectangleF(bounds.X + b.X * bounds.Width, bounds.Y + b.Y * bounds.Height, b.Width * bounds.Width, b.Height * bounds.Height);
            return b;
        }

        protected void ApplyBlend(Action<Blend> setBlend, Action<ColorBlend> setColors, Action<float, float> setSigmaBell)
        {
            try
            {
                if (GradientColors != null && GradientColors.Count >= 2)
                {
                    var sorted = new List<GradientColor>(GradientColors);
                    sorted.Sort((a, b) => a.Position.CompareTo(b.Position));
                    if (sorted[0].Position > 0) sorted.Insert(0, new GradientColor(0, sorted[0].Color));
                    if (sorted[sorted.Count - 1].Position < 1) sorted.Add(new GradientColor(1, sorted[sorted.Count - 1].Color));
                    var cb = new ColorBlend(sorted.Count);
                    for (int i = 0; i < sorted.Count; i++) { cb.Colors[i] = sorted[i].Color; cb.Positions[i] = sorted[i].Position; }
                    setColors(cb);
                }
                else if (BlendFactors != null && BlendFactors.Count >= 2)
                {
                    var sorted = new List<BlendFactor>(BlendFactors);
                    sorted.Sort((a, b) => a.Position.CompareTo(b.Position));
                    if (sorted[0].Position > 0) sorted.Insert(0, new BlendFactor(sorted[0].Factor, 0));
                    if (sorted[sorted.Count - 1].Position < 1) sorted.Add(new BlendFactor(sorted[sorted.Count - 1].Factor, 1));
                    var blend = new Blend(sorted.Count);
                    for (int i = 0; i < sorted.Count; i++) { blend.Factors[i] = sorted[i].Factor; blend.Positions[i] = sorted[i].Position; }
                    setBlend(blend);
                }
                else if (BlendFocus < 1f && BlendFocus >= 0f)
                {
                    setSigmaBell(BlendFocus, Math.Max(0f, Math.Min(1f, BlendFocusScale)));
                }
            }
            catch (ArgumentException)
            {
            }
        }
    }

    public class LinearGradientFill : GradientFill
    {
        public LinearGradientFill() { }
        public LinearGradientFill(GradientType type) : base(type) { }
        public LinearGradientFill(Color start, Color end, float angle) { StartColor = start; EndColor = end; Angle = angle; }
        public LinearGradientFill(Vector start, Vector end, FillCoordinateType coordinateType, GradientType type)
            : base(type)
        {
            CoordinateType = coordinateType;
            Angle = (end - start).DegreeAngle;
        }

        public float Angle { get; set; }

        public override Brush CreateBrush(RectangleF bounds, Func<string, Image> images)
        {
            RectangleF area = Area(bounds);
            if (area.Width <= 0 || area.Height <= 0) return new SolidBrush(StartColor);
            try
            {
                var brush = new LinearGradientBrush(area, StartColor, EndColor, Angle, true);
                brush.WrapMode = WrapMode == WrapMode.Clamp ? WrapMode.TileFlipXY : WrapMode;
                brush.GammaCorrection = GammaCorrection;
                ApplyBlend(b => brush.Blend = b, c => brush.InterpolationColors = c, (f, s) => brush.SetSigmaBellShape(f, s));
                return brush;
            }
            catch (ArgumentException)
            {
                return new SolidBrush(StartColor);
            }
        }

        public override object Clone()
        {
            var f = (LinearGradientFill)MemberwiseClone();
            f.GradientColors = new List<GradientColor>(GradientColors).ToArray();
            f.BlendFactors = new List<BlendFactor>(BlendFactors).ToArray();
            return f;
        }
    }

    public class PathGradientFill : GradientFill
    {
        public PathGradientFill() : base(GradientType.Radial) { }
        public PathGradientFill(GradientType type) : base(type) { }

        /// <summary>Centre of the gradient, relative to the bounds (0..1).</summary>
        public Vector FocusPoint { get; set; } = new Vector(0.5f, 0.5f);
        public Scaling FocusScaling { get; set; } = new Scaling(0, 0);
        public PathType PathType { get; set; } = PathType.Ellipse;
        public PathGradientQuality Quality { get; set; }

        public override Brush CreateBrush(RectangleF bounds, Func<string, Image> images)
        {
            RectangleF area = Area(bounds);
            if (area.Width <= 0 || area.Height <= 0) return new SolidBrush(StartColor);
            try
            {
                using (var path = new GraphicsPath())
                {
                    if (PathType == PathType.Rectangle || PathType == PathType.RectangleEdges || PathType == PathType.RectanguleFromCenter || PathType == PathType.InwardRect)
                        path.AddRectangle(area);
                    else
                        path.AddEllipse(area);
                    var brush = new PathGradientBrush(path);
                    brush.CenterColor = StartColor;
                    brush.SurroundColors = new[] { EndColor };
                    Vector f = FocusPoint;
                    if (f.X >= -1 && f.X <= 2 && f.Y >= -1 && f.Y <= 2)
                        brush.CenterPoint = new PointF(area.X + f.X * area.Width, area.Y + f.Y * area.Height);
                    brush.FocusScales = new PointF(FocusScaling.X, FocusScaling.Y);
                    brush.WrapMode = WrapMode;
                    ApplyBlend(b => brush.Blend = b, c => brush.InterpolationColors = c, (fo, s) => brush.SetSigmaBellShape(fo, s));
                    return brush;
                }
            }
            catch (ArgumentException)
            {
                return new SolidBrush(StartColor);
            }
        }

        public override object Clone() { return MemberwiseClone(); }
    }

    public class HatchFill : Fill
    {
        public HatchFill() : this(System.Drawing.Drawing2D.HatchStyle.BackwardDiagonal, Color.Black, Color.White) { }
        public HatchFill(HatchStyle style, Color foreground, Color background)
        {
            HatchStyle = style; ForegroundColor = foreground; BackgroundColor = background;
        }

        public HatchStyle HatchStyle { get; set; }
        public Color ForegroundColor { get; set; }
        public Color BackgroundColor { get; set; }
        public override float Opacity
        {
            get => ForegroundColor.A / 255f;
            set { ForegroundColor = Alpha.With(ForegroundColor, value); BackgroundColor = Alpha.With(BackgroundColor, value); }
        }
        public override Color FirstColor => ForegroundColor;
        public override Brush CreateBrush(RectangleF bounds, Func<string, Image> images) { return new HatchBrush(HatchStyle, ForegroundColor, BackgroundColor); }
        public override object Clone() { return MemberwiseClone(); }
    }

    /// <summary>Fill with an image held by the picture's ImageDataObjects, found by name.</summary>
    public class ImageFill : Fill
    {
        public ImageFill() : this("") { }
        public ImageFill(string imageData) { ImageData = imageData; }
        public ImageFill(string imageData, WrapMode wrapMode) { ImageData = imageData; WrapMode = wrapMode; }

        public string ImageData { get; set; }
        public ImageBoundsType BoundsType { get; set; }
        public FRectangle Bounds { get; set; }
        public WrapMode WrapMode { get; set; } = WrapMode.Tile;
        public override float Opacity { get; set; } = 1f;
        public override Color FirstColor => Color.Transparent;

        public override Brush CreateBrush(RectangleF bounds, Func<string, Image> images)
        {
            Image image = string.IsNullOrEmpty(ImageData) || images == null ? null : images(ImageData);
            if (image == null || bounds.Width <= 0 || bounds.Height <= 0) return new SolidBrush(Color.Transparent);
            var brush = new TextureBrush(image, WrapMode);
            if (BoundsType == ImageBoundsType.Fit || BoundsType == ImageBoundsType.Isotropic)
            {
                float sx = bounds.Width / image.Width, sy = bounds.Height / image.Height;
                if (BoundsType == ImageBoundsType.Isotropic) sx = sy = Math.Min(sx, sy);
                brush.TranslateTransform(bounds.X, bounds.Y);
                brush.ScaleTransform(sx, sy);
            }
            else
            {
                brush.TranslateTransform(bounds.X, bounds.Y);
            }
            return brush;
        }

        public override object Clone() { return MemberwiseClone(); }
    }

    /// <summary>Arrow head at a line end, handed on to AdjustableArrowCap.</summary>
    public class ArrowCap
    {
        public ArrowCap(float width, float height) { Width = width; Height = height; WidthScale = 1f; }
        public float Width { get; set; }
        public float Height { get; set; }
        public float WidthScale { get; set; }
        public float MiddleInset { get; set; }
        public bool Filled { get; set; } = true;

        internal CustomLineCap ToCap()
        {
            return new AdjustableArrowCap(Width, Height, Filled) { MiddleInset = MiddleInset, WidthScale = WidthScale };
        }
    }

    public interface IStroke
    {
        float Width { get; set; }
        Color Color { get; set; }
    }

    public class Stroke : IStroke, IDisposable, ICloneable
    {
        public Stroke() : this(Color.Black, 1f) { }
        public Stroke(Color color) : this(color, 1f) { }
        public Stroke(Color color, float width) { Fill = new SolidFill(color); Width = width; }
        public Stroke(Fill fill) : this(fill, 1f) { }
        public Stroke(Fill fill, float width) { Fill = fill; Width = width; }
        public Stroke(float width) : this(Color.Black, width) { }
        public Stroke(Color color, float width, Fill fill) : this(color, width) { if (fill != null) Fill = fill; }

        public Fill Fill { get; set; }
        public float Width { get; set; }
        public Color Color
        {
            get => Fill == null ? Color.Black : Fill.FirstColor;
            set => Fill = new SolidFill(value);
        }
        public float Opacity
        {
            get => Fill == null ? 1f : Fill.Opacity;
            set { if (Fill != null) Fill.Opacity = value; }
        }
        private DashStyle _dashStyle = DashStyle.Solid;
        public DashStyle DashStyle { get => _dashStyle; set { _dashStyle = value; DashStyleIsSet = true; } }
        public bool DashStyleIsSet { get; private set; }
        public DashCap DashCap { get; set; }
        public float DashOffset { get; set; }
        public LineCap StartCap { get; set; } = LineCap.Flat;
        public LineCap EndCap { get; set; } = LineCap.Flat;
        public ArrowCap CustomStartCap { get; set; }
        public ArrowCap CustomEndCap { get; set; }
        public LineJoin LineJoin { get; set; } = LineJoin.Miter;
        public PenAlignment Alignment { get; set; } = PenAlignment.Center;

        public Pen CreatePen(RectangleF bounds, Func<string, Image> images)
        {
            Pen pen;
            if (Fill == null || Fill is SolidFill)
                pen = new Pen(Color, Width);
            else
                using (Brush b = Fill.CreateBrush(bounds, images)) pen = new Pen(b, Width);
            pen.DashStyle = DashStyle;
            pen.DashCap = DashCap;
            pen.DashOffset = DashOffset;
            pen.StartCap = StartCap;
            pen.EndCap = EndCap;
            pen.LineJoin = LineJoin;
            pen.Alignment = Alignment;
            try
            {
                if (CustomStartCap != null) pen.CustomStartCap = CustomStartCap.ToCap();
                if (CustomEndCap != null) pen.CustomEndCap = CustomEndCap.ToCap();
            }
            catch (ArgumentException)
            {
            }
            return pen;
        }

        public Stroke Clone()
        {
            var s = (Stroke)MemberwiseClone();
            s.Fill = Fill == null ? null : (Fill)Fill.Clone();
            return s;
        }
        object ICloneable.Clone() { return Clone(); }
        public void Dispose() { }
    }

    public class TextAppearance : ICloneable
    {
        public TextAppearance() : this(Color.Black) { }
        public TextAppearance(Color color) { Fill = new SolidFill(color); }
        public TextAppearance(Color color, float size) : this(color) { Size = size; }
        public TextAppearance(Fill fill) { Fill = fill; }

        public string FaceName { get; set; } = "Microsoft Sans Serif";
        public float Size { get; set; } = 8.25f;
        public GraphicsUnit SizeUnit { get; set; } = GraphicsUnit.Point;
        public FontStyle FontStyle { get; set; } = FontStyle.Regular;
        public StringAlignment HorizontalAlignment { get; set; } = StringAlignment.Center;
        public StringAlignment VerticalAlignment { get; set; } = StringAlignment.Center;
        public bool Wrap { get; set; } = true;
        public StringTrimming Trimming { get; set; } = StringTrimming.None;
        public TextRenderingHint RenderingHint { get; set; } = TextRenderingHint.SystemDefault;
        public Fill Fill { get; set; }
        public bool FillVisible { get; set; } = true;
        public Stroke Stroke { get; set; }
        public bool StrokeVisible { get; set; }
        public bool Vertical { get; set; }
        public float LeftPadding { get; set; }
        public float TopPadding { get; set; }
        public float RightPadding { get; set; }
        public float BottomPadding { get; set; }
        public bool IncludeTrailingSpaces { get; set; }
        public bool WholeLines { get; set; }
        public Color Color
        {
            get => Fill == null ? Color.Black : Fill.FirstColor;
            set => Fill = new SolidFill(value);
        }
        public float Opacity
        {
            get => Fill == null ? 1f : Fill.Opacity;
            set { if (Fill != null) Fill.Opacity = value; }
        }

        public Font ToFont()
        {
            try
            {
                return new Font(FaceName ?? "Microsoft Sans Serif", Size > 0 ? Size : 8.25f, FontStyle, SizeUnit);
            }
            catch (ArgumentException)
            {
                return new Font(FontFamily.GenericSansSerif, Size > 0 ? Size : 8.25f, FontStyle, SizeUnit);
            }
        }

        public StringFormat ToStringFormat()
        {
            var f = new StringFormat(StringFormat.GenericTypographic)
            {
                Alignment = HorizontalAlignment,
                LineAlignment = VerticalAlignment,
                Trimming = Trimming,
            };
            StringFormatFlags flags = f.FormatFlags;
            if (!Wrap) flags |= StringFormatFlags.NoWrap;
            if (Vertical) flags |= StringFormatFlags.DirectionVertical;
            if (IncludeTrailingSpaces) flags |= StringFormatFlags.MeasureTrailingSpaces;
            if (WholeLines) flags |= StringFormatFlags.LineLimit;
            f.FormatFlags = flags;
            return f;
        }

        public TextAppearance Clone() { return (TextAppearance)MemberwiseClone(); }
        object ICloneable.Clone() { return Clone(); }
    }

    public class RenderAppearance : ICloneable
    {
        public RenderAppearance() { }
        public RenderAppearance(CompositingQuality compositingQuality) { CompositingQuality = compositingQuality; }

        public SmoothingMode SmoothingMode { get; set; } = SmoothingMode.AntiAlias;
        public PixelOffsetMode PixelOffsetMode { get; set; } = PixelOffsetMode.Default;
        public CompositingQuality CompositingQuality { get; set; } = CompositingQuality.Default;

        public RenderAppearance Clone() { return (RenderAppearance)MemberwiseClone(); }
        object ICloneable.Clone() { return Clone(); }
    }

    /// <summary>A named set of stroke, fill, text and render appearances, looked up by elements through their Style name.</summary>
    public class Style : ICloneable
    {
        public Style(string name) { Name = name; }
        /// <summary>A style with one part: a Stroke, Fill, TextAppearance or RenderAppearance (null gives an empty style).</summary>
        public Style(string name, object part) : this(name)
        {
            if (part is Stroke stroke) Stroke = stroke;
            else if (part is Fill fill) Fill = fill;
            else if (part is TextAppearance text) TextAppearance = text;
            else if (part is RenderAppearance render) RenderAppearance = render;
        }
        public Style(string name, Stroke stroke, Fill fill) : this(name) { Stroke = stroke; Fill = fill; }
        public Style(string name, Stroke stroke, Fill fill, TextAppearance textAppearance) : this(name, stroke, fill) { TextAppearance = textAppearance; }
        public Style(string name, Stroke stroke, Fill fill, TextAppearance textAppearance, RenderAppearance renderAppearance)
            : this(name, stroke, fill, textAppearance) { RenderAppearance = renderAppearance; }
        public Style(string name, Stroke stroke, Fill fill, TextAppearance textAppearance, RenderAppearance renderAppearance, string baseStyle)
            : this(name, stroke, fill, textAppearance, renderAppearance) { BaseStyle = baseStyle; }
        public Style(string name, Stroke stroke, Fill fill, TextAppearance textAppearance, RenderAppearance renderAppearance, string baseStyle, StylePrecedence precedence)
            : this(name, stroke, fill, textAppearance, renderAppearance, baseStyle) { Precedence = precedence; }

        private Stroke _stroke;
        private Fill _fill;
        private TextAppearance _textAppearance;
        private RenderAppearance _renderAppearance;

        /// <summary>Raised when a part of the style is replaced, so the pictures using it redraw.</summary>
        internal event Action Changed;

        public string Name { get; set; }
        public Stroke Stroke { get => _stroke; set { _stroke = value; Changed?.Invoke(); } }
        public Fill Fill { get => _fill; set { _fill = value; Changed?.Invoke(); } }
        public TextAppearance TextAppearance { get => _textAppearance; set { _textAppearance = value; Changed?.Invoke(); } }
        public RenderAppearance RenderAppearance { get => _renderAppearance; set { _renderAppearance = value; Changed?.Invoke(); } }
        public string BaseStyle { get; set; }
        public StylePrecedence Precedence { get; set; }

        public Style Clone()
        {
            var s = (Style)MemberwiseClone();
            s.Changed = null;
            return s;
        }
        object ICloneable.Clone() { return Clone(); }
        public override string ToString() { return Name; }
    }

    /// <summary>Style of a shape, by name.</summary>
    public class ShapeStyle : Style
    {
        public ShapeStyle(string name) : base(name) { }
        public static implicit operator string(ShapeStyle s) { return s?.Name; }
    }

    /// <summary>Reference to a style by name.</summary>
    public struct StyleRef
    {
        public StyleRef(string name) { Name = name; }
        public string Name { get; }
        public static implicit operator string(StyleRef r) { return r.Name; }
        public static implicit operator StyleRef(string name) { return new StyleRef(name); }
        public override string ToString() { return Name; }
    }

    public class StyleCollection : Collection<Style>
    {
        private readonly Action _changed;

        public StyleCollection() { }
        public StyleCollection(Action changed) { _changed = changed; }

        protected override void InsertItem(int index, Style item)
        {
            base.InsertItem(index, item);
            if (item != null && _changed != null) item.Changed += _changed;
            _changed?.Invoke();
        }

        protected override void RemoveItem(int index)
        {
            if (this[index] != null && _changed != null) this[index].Changed -= _changed;
            base.RemoveItem(index);
            _changed?.Invoke();
        }

        public Style this[string name]
        {
            get
            {
                if (name == null) return null;
                for (int i = Count - 1; i >= 0; i--)
                    if (this[i] != null && this[i].Name == name) return this[i];
                return null;
            }
        }

        /// <summary>Returns the style name; the style itself is looked up when drawing.</summary>
        public string GetCachedStyle(string name) { return name; }
    }
}
