// Stand-in for the element tree of the Prodige.Drawing (VG.net) vector-drawing library, which cannot be had:
// Element, Shape and the shapes, Group and their collections, with the members the program calls. Each element
// keeps its geometry and transformation and paints itself with System.Drawing in its plainest form.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using Prodige.Drawing.Styles;

namespace Prodige.Drawing
{
    [Flags]
    public enum ShapeDrawAction { None = 0, Edge = 1, Fill = 2, EdgeAndFill = 3 }

    [Flags]
    public enum BoundsChanges { None = 0, Location = 1, Size = 2, All = 3 }

    public enum TransformationReferenceType
    {
        Center = 0, Relative = 1, Absolute = 2, AroundPoint = 3, BoundingBoxPosition = 4, ScaleToFit = 5, Horizontal = 6,
        Proportional = 7, MiddleRight = 8, Rectangular = 9, Custom = 10, Bottom = 11, ParentTranslation = 12, Document = 13,
        Controller = 14, Parent = 15, BoundingBoxNoInfluence = 16, Bounds = 17, MiddleCenter = 18, User = 19,
        BeamMidPoint = 20, OriginalOriginalRotated = 21, BoundsCenter = 22,
    }

    /// <summary>The point that rotation, scaling and shearing of an element keep fixed.</summary>
    public class TransformationReference
    {
        public TransformationReference(TransformationReferenceType type) : this(type, 0.5f, 0.5f) { }
        public TransformationReference(TransformationReferenceType type, float x, float y) { Type = type; X = x; Y = y; }

        public TransformationReferenceType Type { get; }
        public float X { get; }
        public float Y { get; }

        public static TransformationReference Center => new TransformationReference(TransformationReferenceType.Center);
        public static TransformationReference Origin => new TransformationReference(TransformationReferenceType.Absolute, 0, 0);
        public static TransformationReference LeftTop => new TransformationReference(TransformationReferenceType.Relative, 0, 0);
        public static TransformationReference LeftBottom => new TransformationReference(TransformationReferenceType.Relative, 0, 1);

        /// <summary>The reference point for the given untransformed bounds.</summary>
        public Vector Compute(FRectangle bounds)
        {
            switch (Type)
            {
            case TransformationReferenceType.Absolute:
            case TransformationReferenceType.AroundPoint:
            case TransformationReferenceType.User:
            case TransformationReferenceType.Document:
                return new Vector(X, Y);
            case TransformationReferenceType.Relative:
            case TransformationReferenceType.BoundingBoxPosition:
            case TransformationReferenceType.Proportional:
                return new Vector(bounds.X + X * bounds.Width, bounds.Y + Y * bounds.Height);
            case TransformationReferenceType.MiddleRight:
                return new Vector(bounds.Right, bounds.Y + bounds.Height / 2);
            case TransformationReferenceType.Bottom:
                return new Vector(bounds.X + bounds.Width / 2, bounds.Bottom);
            default:
                return bounds.Center;
            }
        }
    }

    public enum WindowOperation
    {
        Normal = 0, Move = 1, Open = 2, Clip = 3, Xor = 4, Intersect = 5, OnDown = 6, HandleOverflow = 7, Contract = 8,
        Device = 9, Difference = 10, Delete = 11, ResizeLowerRight = 12,
    }

    /// <summary>An image held by a picture under a name, for image fills.</summary>
    public class ImageData
    {
        public ImageData(string name, Image image) { Name = name; Image = image; }
        public string Name { get; set; }
        public Image Image { get; set; }
    }

    public class ImageDataCollection : Collection<ImageData>
    {
        public ImageData this[string name]
        {
            get
            {
                foreach (ImageData d in this) if (d != null && d.Name == name) return d;
                return null;
            }
        }
    }

    public class VectorCollection : Collection<Vector>
    {
        internal Element Owner;
        public void AddRange(IEnumerable<Vector> points) { foreach (Vector v in points) Items.Add(v); Owner?.Invalidate(); }
        protected override void InsertItem(int index, Vector item) { base.InsertItem(index, item); Owner?.Invalidate(); }
        protected override void SetItem(int index, Vector item) { base.SetItem(index, item); Owner?.Invalidate(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Owner?.Invalidate(); }
        protected override void ClearItems() { base.ClearItems(); Owner?.Invalidate(); }
        public Vector[] ToArray() { var a = new Vector[Count]; CopyTo(a, 0); return a; }

        /// <summary>Makes <paramref name="target"/> hold the same points as this collection.</summary>
        public void CopyTo(VectorCollection target)
        {
            Vector[] points = ToArray();
            target.Items.Clear();
            target.AddRange(points);
        }
    }

    public class PathPointCollection : Collection<PathPoint>
    {
        internal Element Owner;
        public void AddRange(IEnumerable<PathPoint> points) { foreach (PathPoint p in points) Items.Add(p); Owner?.Invalidate(); }
        protected override void InsertItem(int index, PathPoint item) { base.InsertItem(index, item); Owner?.Invalidate(); }
        protected override void SetItem(int index, PathPoint item) { base.SetItem(index, item); Owner?.Invalidate(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Owner?.Invalidate(); }
        protected override void ClearItems() { base.ClearItems(); Owner?.Invalidate(); }
    }

    /// <summary>A list of elements; a group's own list (ChildCollection) also sets their parent.</summary>
    public class ElementCollection : Collection<Element>
    {
        public ElementCollection() { }

        public Element this[string name]
        {
            get
            {
                foreach (Element e in this) if (e != null && e.Name == name) return e;
                return null;
            }
        }

        public void AddRange(IEnumerable<Element> elements)
        {
            if (elements == null) return;
            foreach (Element e in new List<Element>(elements)) Add(e);
        }

        public void MoveToIndex(Element element, int index)
        {
            int i = IndexOf(element);
            if (i < 0) return;
            Items.RemoveAt(i);
            Items.Insert(Math.Max(0, Math.Min(index, Count)), element);
            Changed();
        }

        public void MoveToTail(Element element) { MoveToIndex(element, Count); }

        public void DisposeAll()
        {
            var all = new List<Element>(this);
            Clear();
            foreach (Element e in all) e?.Dispose();
        }

        public Element[] ToArray() { var a = new Element[Count]; CopyTo(a, 0); return a; }

        protected virtual void Changed() { }
    }

    public class ChildCollection : ElementCollection
    {
        private readonly Group _owner;

        public ChildCollection(Group owner) { _owner = owner; }

        protected override void InsertItem(int index, Element item)
        {
            if (item == null) return;
            item.Parent?.Elements.Remove(item);
            base.InsertItem(index, item);
            item.SetParent(_owner);
            Changed();
        }

        protected override void SetItem(int index, Element item)
        {
            this[index]?.SetParent(null);
            base.SetItem(index, item);
            item?.SetParent(_owner);
            Changed();
        }

        protected override void RemoveItem(int index)
        {
            this[index]?.SetParent(null);
            base.RemoveItem(index);
            Changed();
        }

        protected override void ClearItems()
        {
            foreach (Element e in this) e?.SetParent(null);
            base.ClearItems();
            Changed();
        }

        protected override void Changed() { _owner.Invalidate(); }
    }

    public class InputEventArgs : EventArgs
    {
        public InputEventArgs() { AffectedElements = new ElementCollection(); }
        public InputEventArgs(ElementCollection affectedElements) { AffectedElements = affectedElements ?? new ElementCollection(); }

        /// <summary>The elements under the pointer, from the innermost outwards.</summary>
        public ElementCollection AffectedElements { get; }
        public bool Handled { get; set; }
    }

    public class ElementMouseEventArgs : InputEventArgs
    {
        public ElementMouseEventArgs(ElementCollection affectedElements, System.Windows.Forms.MouseButtons button, int clicks, Vector devicePoint, int delta)
            : base(affectedElements)
        {
            Button = button; Clicks = clicks; DevicePoint = devicePoint; Delta = delta; ElementPoint = devicePoint;
        }

        public System.Windows.Forms.MouseButtons Button { get; }
        public int Clicks { get; }
        public int Delta { get; }
        /// <summary>Pointer position in canvas (device) pixels.</summary>
        public Vector DevicePoint { get; }
        /// <summary>Pointer position in the coordinates of the element handling the event.</summary>
        public Vector ElementPoint { get; internal set; }
    }

    public delegate void InputEventHandler(object sender, InputEventArgs e);

    public delegate void ElementMouseEventHandler(object sender, ElementMouseEventArgs e);

    /// <summary>The appearance of an element as resolved from its own settings, its style and its parents.</summary>
    internal sealed class Look
    {
        internal Fill Fill;
        internal Stroke Stroke;
        internal TextAppearance Text;
        internal RenderAppearance Render;
    }

    [DesignTimeVisible(false)]
    [ToolboxItem(false)]
    public abstract class Element : Component, ISupportInitialize, ICloneable, IDisposable
    {
        /// <summary>Overridable by elements that unhook handlers when they go; IDisposable calls land here too.</summary>
        public new virtual void Dispose() { base.Dispose(); }

        private Group _parent;
        private string _name;
        private bool _visible = true;
        private bool _enabled = true;
        private string _style;
        private Fill _fill;
        private Stroke _stroke;
        private TextAppearance _textAppearance;
        private RenderAppearance _renderAppearance;
        private Scaling _scaling = Scaling.Identity;
        private float _rotation;
        private float _shearing;
        private Vector _translation;
        private TransformationReference _reference = TransformationReference.Center;
        private FMatrix _extra;
        private WindowOperation _windowOperation;

        internal void SetParent(Group parent) { _parent = parent; }

        [Browsable(false)]
        public Group Parent => _parent;

        /// <summary>The nearest picture holding this element.</summary>
        [Browsable(false)]
        public Picture PictureParent
        {
            get
            {
                for (Group g = _parent; g != null; g = g.Parent) if (g is Picture p) return p;
                return null;
            }
        }

        public string Name { get => _name ?? Site?.Name; set => _name = value; }
        public object Tag { get; set; }
        public bool Visible { get => _visible; set { if (_visible != value) { _visible = value; Invalidate(); } } }
        public bool Enabled { get => _enabled; set => _enabled = value; }
        public WindowOperation WindowOperation { get => _windowOperation; set => _windowOperation = value; }

        /// <summary>Name of the style, looked up in the pictures holding this element and their themes.</summary>
        public string Style { get => _style; set { _style = value; Invalidate(); } }
        public Fill Fill { get => _fill; set { _fill = value; Invalidate(); } }
        public Stroke Stroke { get => _stroke; set { _stroke = value; Invalidate(); } }
        /// <summary>Read before one is set (designers set its members at once), the element takes its own copy of the text look it shows.</summary>
        public TextAppearance TextAppearance { get => _textAppearance ?? (_textAppearance = ResolveLook().Text?.Clone() ?? new TextAppearance()); set { _textAppearance = value; Invalidate(); } }
        public RenderAppearance RenderAppearance { get => _renderAppearance; set { _renderAppearance = value; Invalidate(); } }

        public Scaling Scaling { get => _scaling; set { _scaling = value; Invalidate(); } }
        public float Rotation { get => _rotation; set { _rotation = value; Invalidate(); } }
        public float Shearing { get => _shearing; set { _shearing = value; Invalidate(); } }
        public Vector Translation { get => _translation; set { _translation = value; Invalidate(); } }
        public TransformationReference TransformationReference { get => _reference; set { _reference = value ?? TransformationReference.Center; Invalidate(); } }
        public Vector TransformationReferencePoint => _reference.Compute(SafeBounds());

        /// <summary>The whole transformation of this element, as a matrix around its reference point.</summary>
        public Transformation Transformation
        {
            get => new Transformation(GetLocalMatrix(), TransformationReferencePoint);
            set
            {
                _scaling = Scaling.Identity; _rotation = 0; _shearing = 0; _translation = new Vector(0, 0);
                _extra = value?.Matrix?.Clone();
                Invalidate();
            }
        }

        public void ResetTransformation()
        {
            _scaling = Scaling.Identity; _rotation = 0; _shearing = 0; _translation = new Vector(0, 0); _extra = null;
            Invalidate();
        }

        public void TransformBy(ScalingTranslation scalingTranslation) { TransformBy(scalingTranslation.Matrix); }

        public void TransformBy(FMatrix matrix)
        {
            _extra = _extra == null ? matrix.Clone() : _extra.Then(matrix);
            Invalidate();
        }

        public void Rotate(float degrees, Vector center)
        {
            using (var m = new Matrix())
            {
                m.RotateAt(degrees, center);
                TransformBy(new FMatrix(m));
            }
        }

        /// <summary>Element to parent coordinates.</summary>
        public FMatrix GetLocalMatrix()
        {
            if (_scaling == Scaling.Identity && _rotation == 0 && _shearing == 0)
            {
                // Only a translation: the reference point plays no part, so the bounds are not needed.
                var t = new FMatrix(1, 0, 0, 1, _translation.X, _translation.Y);
                return _extra == null ? t : t.Then(_extra);
            }
            Vector r = _reference.Compute(SafeBounds());
            using (var m = new Matrix())
            {
                m.Translate(-r.X, -r.Y, MatrixOrder.Append);
                m.Scale(_scaling.X == 0 ? 1e-6f : _scaling.X, _scaling.Y == 0 ? 1e-6f : _scaling.Y, MatrixOrder.Append);
                if (_shearing != 0) m.Shear(_shearing, 0, MatrixOrder.Append);
                if (_rotation != 0) m.Rotate(_rotation, MatrixOrder.Append);
                m.Translate(r.X + _translation.X, r.Y + _translation.Y, MatrixOrder.Append);
                var f = new FMatrix(m);
                return _extra == null ? f : f.Then(_extra);
            }
        }

        /// <summary>Element (and child) coordinates to canvas pixels.</summary>
        public virtual FMatrix GetChildToDeviceMatrix()
        {
            FMatrix local = GetLocalMatrix();
            if (_parent != null) return local.Then(_parent.GetChildToDeviceMatrix());
            if (this is Picture p && p.HostMatrix != null) return local.Then(p.HostMatrix);
            return local;
        }

        private FMatrix PageToDevice()
        {
            Element top = this;
            while (top.Parent != null) top = top.Parent;
            return top.GetChildToDeviceMatrix();
        }

        public Vector PointDeviceToElement(Vector p) { return GetChildToDeviceMatrix().Inverted().TransformPoint(p); }
        public Vector PointDeviceToChild(Vector p) { return PointDeviceToElement(p); }
        public Vector PointDeviceToPage(Vector p) { return PageToDevice().Inverted().TransformPoint(p); }
        public FRectangle RectangleDeviceToElement(FRectangle r) { return GetChildToDeviceMatrix().Inverted().TransformRectangle(r); }
        public FRectangle RectangleDeviceToChild(FRectangle r) { return RectangleDeviceToElement(r); }
        public FRectangle RectangleDeviceToPage(FRectangle r) { return PageToDevice().Inverted().TransformRectangle(r); }
        public FRectangle RectangleElementToDevice(FRectangle r) { return GetChildToDeviceMatrix().TransformRectangle(r); }

        // Bounds

        /// <summary>Untransformed bounds, in element coordinates.</summary>
        public FRectangle Bounds { get => SafeBounds(); set { if (SetBoundsCore(value, BoundsChanges.All)) Invalidate(); } }

        protected virtual FRectangle GetBoundsCore() { return FRectangle.Empty; }

        internal FRectangle SafeBounds() { return GetBoundsCore() ?? FRectangle.Empty; }

        protected virtual bool SetBoundsCore(FRectangle newBounds, BoundsChanges changes) { return false; }

        /// <summary>Bounds after this element's transformation, in its parent's coordinates.</summary>
        [Browsable(false)]
        public FRectangle TransformedBounds => GetLocalMatrix().TransformRectangle(SafeBounds());

        /// <summary>Bounds in the coordinates of the top picture.</summary>
        [Browsable(false)]
        public FRectangle PageBounds => PageToDevice().Inverted().TransformRectangle(DeviceBounds);

        /// <summary>Bounds in canvas pixels.</summary>
        [Browsable(false)]
        public FRectangle DeviceBounds => GetChildToDeviceMatrix().TransformRectangle(SafeBounds());

        [Browsable(false)]
        public System.Drawing.Rectangle PixelBounds => (System.Drawing.Rectangle)DeviceBounds;

        public Vector Location
        {
            get => SafeBounds().Location;
            set { FRectangle b = SafeBounds(); if (SetBoundsCore(new FRectangle(value, b.Size), BoundsChanges.Location)) Invalidate(); }
        }

        public FSize Size
        {
            get => SafeBounds().Size;
            set { FRectangle b = SafeBounds(); if (SetBoundsCore(new FRectangle(b.Location, value), BoundsChanges.Size)) Invalidate(); }
        }

        [Browsable(false)] public float Width { get => Size.Width; set => Size = new FSize(value, Size.Height); }
        [Browsable(false)] public float Height { get => Size.Height; set => Size = new FSize(Size.Width, value); }
        [Browsable(false)] public float Left { get => Bounds.Left; set => Location = new Vector(value, Bounds.Top); }
        [Browsable(false)] public float Top { get => Bounds.Top; set => Location = new Vector(Bounds.Left, value); }
        [Browsable(false)] public float Right { get => Bounds.Right; set => Location = new Vector(value - Bounds.Width, Bounds.Top); }
        [Browsable(false)] public float Bottom { get => Bounds.Bottom; set => Location = new Vector(Bounds.Left, value - Bounds.Height); }
        [Browsable(false)] public float CenterX { get => Bounds.Center.X; set => Location = new Vector(value - Bounds.Width / 2, Bounds.Top); }
        [Browsable(false)] public float CenterY { get => Bounds.Center.Y; set => Location = new Vector(Bounds.Left, value - Bounds.Height / 2); }
        [Browsable(false)] public Vector Center { get => Bounds.Center; set => Location = new Vector(value.X - Bounds.Width / 2, value.Y - Bounds.Height / 2); }
        [Browsable(false)] public Vector LeftTop { get => Bounds.LeftTop; set => Location = value; }
        [Browsable(false)] public Vector RightTop => Bounds.RightTop;
        [Browsable(false)] public Vector LeftBottom => Bounds.LeftBottom;
        [Browsable(false)] public Vector RightBottom => Bounds.RightBottom;

        public void Hide() { Visible = false; }
        public void Show() { Visible = true; }

        /// <summary>Moves this element so that its centre lies on the path of <paramref name="path"/>
        /// at the given distance from the path start.</summary>
        public void PathMove(Shape path, float distance, bool rotate)
        {
            Vector p = path.PathInterpolator.PointAt(distance);
            Vector target = path.GetLocalMatrix().TransformPoint(p);
            Vector now = TransformedBounds.Center;
            Translation = Translation + (target - now);
        }

        // Events

        public event InputEventHandler Click;
        public event InputEventHandler MouseEnter;
        public event InputEventHandler MouseLeave;
        public event InputEventHandler MouseHover;
        public event ElementMouseEventHandler MouseDown;
        public event ElementMouseEventHandler MouseWheel;

        public virtual void OnClick(InputEventArgs args) { Click?.Invoke(this, args); }
        public virtual void OnDoubleClick(InputEventArgs args) { }
        public virtual void OnMouseEnter(InputEventArgs args) { MouseEnter?.Invoke(this, args); }
        public virtual void OnMouseLeave(InputEventArgs args) { MouseLeave?.Invoke(this, args); }
        public virtual void OnMouseHover(InputEventArgs args) { MouseHover?.Invoke(this, args); }
        public virtual void OnMouseDown(ElementMouseEventArgs args) { MouseDown?.Invoke(this, args); }
        public virtual void OnMouseUp(ElementMouseEventArgs args) { }
        public virtual void OnMouseMove(ElementMouseEventArgs args) { }
        public virtual void OnMouseWheel(ElementMouseEventArgs args) { MouseWheel?.Invoke(this, args); }

        /// <summary>Sends the pointer to this element until ReleaseMouseCapture.</summary>
        public void CaptureMouse() { Canvas c = GetCanvas(); if (c != null) c.CapturedElement = this; }
        public void ReleaseMouseCapture() { Canvas c = GetCanvas(); if (c != null && c.CapturedElement == this) c.CapturedElement = null; }

        /// <summary>The canvas that shows the picture holding this element, or null.</summary>
        public Canvas GetCanvas()
        {
            Element top = this;
            while (top.Parent != null) top = top.Parent;
            return (top as Picture)?.HostCanvas;
        }

        public Picture GetTopPicture()
        {
            Element top = this;
            while (top.Parent != null) top = top.Parent;
            return top as Picture;
        }

        public void Invalidate() { GetCanvas()?.Invalidate(); }

        // Hit testing: points are canvas pixels.

        public bool HitTest(Vector devicePoint) { return Visible && HitTestCore(devicePoint); }

        public bool HitTest(Vector devicePoint, out Element element)
        {
            element = null;
            var hits = new ElementCollection();
            if (!HitTest(devicePoint, hits)) return false;
            element = hits[0];
            return true;
        }

        /// <summary>Adds the hit elements, innermost first, to <paramref name="hits"/>.</summary>
        public virtual bool HitTest(Vector devicePoint, ElementCollection hits)
        {
            if (!HitTest(devicePoint)) return false;
            hits?.Add(this);
            return true;
        }

        internal virtual bool HitTestCore(Vector devicePoint)
        {
            return DeviceBounds.Contains(devicePoint);
        }

        // Appearance and painting

        internal Look ResolveLook()
        {
            Look look = _parent != null ? _parent.ResolveLook() : new Look();
            var l = new Look { Fill = look.Fill, Stroke = look.Stroke, Text = look.Text, Render = look.Render };
            if (!string.IsNullOrEmpty(_style))
            {
                Style s = FindStyle(_style);
                int guard = 0;
                var chain = new List<Style>();
                while (s != null && guard++ < 16)
                {
                    chain.Add(s);
                    s = string.IsNullOrEmpty(s.BaseStyle) ? null : FindStyle(s.BaseStyle);
                }
                for (int i = chain.Count - 1; i >= 0; i--)
                {
                    Style st = chain[i];
                    if (st.Fill != null) l.Fill = st.Fill;
                    if (st.Stroke != null) l.Stroke = st.Stroke;
                    if (st.TextAppearance != null) l.Text = st.TextAppearance;
                    if (st.RenderAppearance != null) l.Render = st.RenderAppearance;
                }
            }
            if (_fill != null) l.Fill = _fill;
            if (_stroke != null) l.Stroke = _stroke;
            if (_textAppearance != null) l.Text = _textAppearance;
            if (_renderAppearance != null) l.Render = _renderAppearance;
            return l;
        }

        internal Style FindStyle(string name)
        {
            for (Element e = this; e != null; e = e.Parent)
                if (e is Picture p)
                {
                    Style s = p.FindOwnStyle(name);
                    if (s != null) return s;
                }
            return null;
        }

        internal Image FindImage(string name)
        {
            for (Element e = this; e != null; e = e.Parent)
                if (e is Picture p)
                {
                    Image i = p.FindOwnImage(name);
                    if (i != null) return i;
                }
            return null;
        }

        /// <summary>Draws this element, with its transformation, onto <paramref name="graphics"/> in its
        /// current coordinates (those of the parent).</summary>
        public void RenderTo(Graphics graphics)
        {
            if (!Visible) return;
            GraphicsState state = graphics.Save();
            try
            {
                using (Matrix m = GetLocalMatrix().ToMatrix()) graphics.MultiplyTransform(m);
                Look look = ResolveLook();
                if (look.Render != null)
                {
                    graphics.SmoothingMode = look.Render.SmoothingMode;
                    graphics.PixelOffsetMode = look.Render.PixelOffsetMode;
                    graphics.CompositingQuality = look.Render.CompositingQuality;
                }
                RenderCore(graphics, look);
            }
            catch (ArgumentException)
            {
            }
            catch (OverflowException)
            {
            }
            finally
            {
                graphics.Restore(state);
            }
        }

        internal abstract void RenderCore(Graphics graphics, Look look);

        // Initialisation and cloning

        public virtual void BeginInit() { }
        public virtual void EndInit() { Invalidate(); }

        public Element Clone() { return CloneCore(); }
        object ICloneable.Clone() { return Clone(); }

        protected virtual Element CloneCore()
        {
            var e = (Element)MemberwiseClone();
            e._parent = null;
            return e;
        }

        public override string ToString() { return GetType().Name + (Name == null ? "" : " " + Name); }
    }

    /// <summary>Measures a path: its length and the point at a distance along it.</summary>
    public class PathInterpolator
    {
        private readonly PointF[] _points;

        public PathInterpolator(PointF[] points) { _points = points ?? new PointF[0]; }

        public float Length
        {
            get
            {
                double len = 0;
                for (int i = 1; i < _points.Length; i++) len += Dist(_points[i - 1], _points[i]);
                return (float)len;
            }
        }

        public Vector PointAt(float distance)
        {
            if (_points.Length == 0) return new Vector(0, 0);
            double left = distance;
            for (int i = 1; i < _points.Length; i++)
            {
                double d = Dist(_points[i - 1], _points[i]);
                if (left <= d && d > 0)
                {
                    double t = left / d;
                    return new Vector(_points[i - 1].X + (_points[i].X - _points[i - 1].X) * t, _points[i - 1].Y + (_points[i].Y - _points[i - 1].Y) * t);
                }
                left -= d;
            }
            return _points[_points.Length - 1];
        }

        private static double Dist(PointF a, PointF b) { return Math.Sqrt((a.X - b.X) * (a.X - b.X) + (a.Y - b.Y) * (a.Y - b.Y)); }
    }

    /// <summary>An element with an outline (GraphicsPath), drawn with an edge and a fill, and optional text.</summary>
    public abstract class Shape : Element
    {
        private string _text;
        private ShapeDrawAction _drawAction = ShapeDrawAction.EdgeAndFill;

        public string Text { get => _text; set { _text = value; Invalidate(); } }
        public ShapeDrawAction DrawAction { get => _drawAction; set { _drawAction = value; Invalidate(); } }

        /// <summary>The outline in element coordinates.</summary>
        public abstract GraphicsPath GetPath();

        [Browsable(false)]
        public PathInterpolator PathInterpolator
        {
            get
            {
                using (GraphicsPath p = GetPath())
                {
                    p.Flatten();
                    return new PathInterpolator(p.PointCount == 0 ? new PointF[0] : p.PathPoints);
                }
            }
        }

        public TextAppearance GetDisplayedTextAppearance(object context) { return ResolveLook().Text ?? new TextAppearance(); }

        protected override FRectangle GetBoundsCore()
        {
            using (GraphicsPath p = GetPath()) return p.PointCount == 0 ? FRectangle.Empty : (FRectangle)p.GetBounds();
        }

        internal override bool HitTestCore(Vector devicePoint)
        {
            Vector p = PointDeviceToElement(devicePoint);
            using (GraphicsPath path = GetPath())
            {
                if (path.PointCount == 0) return false;
                if ((_drawAction & ShapeDrawAction.Fill) != 0 && path.IsVisible(p)) return true;
                using (var pen = new Pen(Color.Black, 4)) return path.IsOutlineVisible(p, pen) || path.IsVisible(p);
            }
        }

        internal override void RenderCore(Graphics graphics, Look look)
        {
            using (GraphicsPath path = GetPath())
            {
                if (path.PointCount > 0)
                {
                    RectangleF b = path.GetBounds();
                    Func<string, Image> images = FindImage;
                    if ((_drawAction & ShapeDrawAction.Fill) != 0 && look.Fill != null && FillsArea)
                        using (Brush brush = look.Fill.CreateBrush(b, images)) graphics.FillPath(brush, path);
                    if ((_drawAction & ShapeDrawAction.Edge) != 0)
                    {
                        Stroke stroke = look.Stroke ?? DefaultStroke;
                        using (Pen pen = stroke.CreatePen(b, images)) graphics.DrawPath(pen, path);
                    }
                }
            }
            if (!string.IsNullOrEmpty(_text)) DrawText(graphics, look.Text ?? new TextAppearance(), _text, TextArea);
        }

        internal static readonly Stroke DefaultStroke = new Stroke(Color.Black, 1f);

        internal virtual bool FillsArea => true;

        internal virtual RectangleF TextArea => SafeBounds();

        internal void DrawText(Graphics graphics, TextAppearance ta, string text, RectangleF area)
        {
            area = new RectangleF(area.X + ta.LeftPadding, area.Y + ta.TopPadding,
                area.Width - ta.LeftPadding - ta.RightPadding, area.Height - ta.TopPadding - ta.BottomPadding);
            graphics.TextRenderingHint = ta.RenderingHint;
            using (Font font = ta.ToFont())
            using (StringFormat format = ta.ToStringFormat())
            {
                Func<string, Image> images = FindImage;
                if (ta.StrokeVisible && ta.Stroke != null)
                {
                    using (var path = new GraphicsPath())
                    {
                        float em = font.SizeInPoints * graphics.DpiY / 72f;
                        path.AddString(text, font.FontFamily, (int)font.Style, em, area, format);
                        if (ta.FillVisible && ta.Fill != null)
                            using (Brush b = ta.Fill.CreateBrush(area, images)) graphics.FillPath(b, path);
                        using (Pen pen = ta.Stroke.CreatePen(area, images)) graphics.DrawPath(pen, path);
                    }
                }
                else if (ta.FillVisible)
                {
                    using (Brush b = (ta.Fill ?? new SolidFill(Color.Black)).CreateBrush(area, images))
                    {
                        if (area.Width <= 0 || area.Height <= 0)
                            graphics.DrawString(text, font, b, area.Location, format);
                        else
                            graphics.DrawString(text, font, b, area, format);
                    }
                }
            }
        }
    }

    public class Rectangle : Shape
    {
        private FRectangle _bounds = new FRectangle(0, 0, 100, 50);
        private Radii _radii;

        public Rectangle() { }
        public Rectangle(FRectangle bounds) { _bounds = new FRectangle(bounds ?? FRectangle.Empty); }
        public Rectangle(float x, float y, float width, float height) { _bounds = new FRectangle(x, y, width, height); }
        public Rectangle(FRectangle bounds, Fill fill) { _bounds = new FRectangle(bounds ?? FRectangle.Empty); Fill = fill; }
        public Rectangle(FRectangle bounds, Stroke stroke, Fill fill) { _bounds = new FRectangle(bounds ?? FRectangle.Empty); Stroke = stroke; Fill = fill; }

        public Radii CornerRadii { get => _radii; set { _radii = value; Invalidate(); } }
        public float CornerRadius { get => _radii.X; set => CornerRadii = new Radii(value); }
        /// <summary>True when the corners are rounded; setting it rounds them with a small default radius.</summary>
        public bool Rounded
        {
            get => !_radii.IsEmpty;
            set => CornerRadii = value ? (_radii.IsEmpty ? new Radii(5f) : _radii) : new Radii(0f);
        }

        protected override FRectangle GetBoundsCore() { return new FRectangle(_bounds); }

        protected override bool SetBoundsCore(FRectangle newBounds, BoundsChanges changes) { if (newBounds == null) return false; _bounds = new FRectangle(newBounds); return true; }

        public override GraphicsPath GetPath()
        {
            var p = new GraphicsPath();
            RectangleF r = _bounds;
            if (r.Width < 0) { r.X += r.Width; r.Width = -r.Width; }
            if (r.Height < 0) { r.Y += r.Height; r.Height = -r.Height; }
            float rx = Math.Min(_radii.X, r.Width / 2), ry = Math.Min(_radii.Y, r.Height / 2);
            if (rx > 0 && ry > 0)
            {
                p.AddArc(r.X, r.Y, 2 * rx, 2 * ry, 180, 90);
                p.AddArc(r.Right - 2 * rx, r.Y, 2 * rx, 2 * ry, 270, 90);
                p.AddArc(r.Right - 2 * rx, r.Bottom - 2 * ry, 2 * rx, 2 * ry, 0, 90);
                p.AddArc(r.X, r.Bottom - 2 * ry, 2 * rx, 2 * ry, 90, 90);
                p.CloseFigure();
            }
            else
            {
                p.AddRectangle(r);
            }
            return p;
        }
    }

    public class Ellipse : Shape
    {
        private FRectangle _bounds = new FRectangle(0, 0, 50, 50);

        public Ellipse() { }
        public Ellipse(FRectangle bounds) { _bounds = new FRectangle(bounds ?? FRectangle.Empty); }

        protected override FRectangle GetBoundsCore() { return new FRectangle(_bounds); }
        protected override bool SetBoundsCore(FRectangle newBounds, BoundsChanges changes) { if (newBounds == null) return false; _bounds = new FRectangle(newBounds); return true; }

        public override GraphicsPath GetPath()
        {
            var p = new GraphicsPath();
            if (_bounds.Width != 0 && _bounds.Height != 0) p.AddEllipse(_bounds);
            return p;
        }
    }

    /// <summary>Part of the outline of an ellipse.</summary>
    public class Arc : Shape
    {
        private FRectangle _bounds = new FRectangle(0, 0, 50, 50);
        private float _start;
        private float _sweep = 90;

        public Arc() { }

        public float StartAngle { get => _start; set { _start = value; Invalidate(); } }
        public float SweepAngle { get => _sweep; set { _sweep = value; Invalidate(); } }

        protected override FRectangle GetBoundsCore() { return new FRectangle(_bounds); }
        protected override bool SetBoundsCore(FRectangle newBounds, BoundsChanges changes) { if (newBounds == null) return false; _bounds = new FRectangle(newBounds); return true; }
        internal override bool FillsArea => false;

        public override GraphicsPath GetPath()
        {
            var p = new GraphicsPath();
            if (_bounds.Width > 0 && _bounds.Height > 0 && _sweep != 0) p.AddArc(_bounds, _start, _sweep);
            return p;
        }
    }

    public class Pie : Shape
    {
        private FRectangle _bounds = new FRectangle(0, 0, 50, 50);
        private float _start;
        private float _sweep = 90;

        public Pie() { }

        public float StartAngle { get => _start; set { _start = value; Invalidate(); } }
        public float SweepAngle { get => _sweep; set { _sweep = value; Invalidate(); } }

        protected override FRectangle GetBoundsCore() { return new FRectangle(_bounds); }
        protected override bool SetBoundsCore(FRectangle newBounds, BoundsChanges changes) { if (newBounds == null) return false; _bounds = new FRectangle(newBounds); return true; }

        public override GraphicsPath GetPath()
        {
            var p = new GraphicsPath();
            if (_bounds.Width > 0 && _bounds.Height > 0 && _sweep != 0) p.AddPie(_bounds.X, _bounds.Y, _bounds.Width, _bounds.Height, _start, _sweep);
            return p;
        }
    }

    /// <summary>Base of the shapes made of a list of points: bounds follow the points; moving or resizing maps them.</summary>
    public abstract class PointShape : Shape
    {
        internal abstract int PointCount { get; }
        internal abstract Vector GetPoint(int i);
        internal abstract void SetPoint(int i, Vector v);

        protected override bool SetBoundsCore(FRectangle newBounds, BoundsChanges changes)
        {
            FRectangle old = SafeBounds();
            if (newBounds == null) return false;
            float sx = old.Width == 0 ? 1 : newBounds.Width / old.Width;
            float sy = old.Height == 0 ? 1 : newBounds.Height / old.Height;
            for (int i = 0; i < PointCount; i++)
            {
                Vector p = GetPoint(i);
                SetPoint(i, new Vector(newBounds.X + (p.X - old.X) * sx, newBounds.Y + (p.Y - old.Y) * sy));
            }
            return true;
        }
    }

    public class Polyline : PointShape
    {
        private bool _closed;

        public Polyline() { Points = new VectorCollection { Owner = this }; }

        protected override Element CloneCore()
        {
            var c = (Polyline)base.CloneCore();
            c.Points = new VectorCollection { Owner = c };
            c.Points.AddRange(Points);
            return c;
        }
        public Polyline(IEnumerable<Vector> points, bool closed) : this() { Points.AddRange(points); _closed = closed; }

        public VectorCollection Points { get; private set; }
        public bool Closed { get => _closed; set { _closed = value; Invalidate(); } }

        internal override int PointCount => Points.Count;
        internal override Vector GetPoint(int i) { return Points[i]; }
        internal override void SetPoint(int i, Vector v) { Points[i] = v; }
        internal override bool FillsArea => _closed;

        public override GraphicsPath GetPath()
        {
            var p = new GraphicsPath();
            if (Points.Count >= 2)
            {
                var pts = new PointF[Points.Count];
                for (int i = 0; i < pts.Length; i++) pts[i] = Points[i];
                p.AddLines(pts);
                if (_closed) p.CloseFigure();
            }
            return p;
        }
    }

    /// <summary>A smooth curve through its points (a cardinal spline).</summary>
    public class Spline : PointShape
    {
        private bool _closed;

        public Spline() { Points = new VectorCollection { Owner = this }; }

        protected override Element CloneCore()
        {
            var c = (Spline)base.CloneCore();
            c.Points = new VectorCollection { Owner = c };
            c.Points.AddRange(Points);
            return c;
        }

        public VectorCollection Points { get; private set; }
        public float Tension { get; set; } = 0.5f;

        internal override int PointCount => Points.Count;
        internal override Vector GetPoint(int i) { return Points[i]; }
        internal override void SetPoint(int i, Vector v) { Points[i] = v; }
        internal override bool FillsArea => _closed;

        public override GraphicsPath GetPath()
        {
            var p = new GraphicsPath();
            if (Points.Count >= 2)
            {
                var pts = new PointF[Points.Count];
                for (int i = 0; i < pts.Length; i++) pts[i] = Points[i];
                if (_closed) p.AddClosedCurve(pts, Tension); else p.AddCurve(pts, Tension);
            }
            return p;
        }
    }

    /// <summary>A path of figures made of lines and Bezier curves (Control1, Control2, then the end point).</summary>
    public class Path : PointShape
    {
        public Path() { PathPoints = new PathPointCollection { Owner = this }; }

        protected override Element CloneCore()
        {
            var c = (Path)base.CloneCore();
            c.PathPoints = new PathPointCollection { Owner = c };
            c.PathPoints.AddRange(PathPoints);
            return c;
        }

        public PathPointCollection PathPoints { get; private set; }

        internal override int PointCount => PathPoints.Count;
        internal override Vector GetPoint(int i) { return PathPoints[i].Point; }
        internal override void SetPoint(int i, Vector v) { PathPoint p = PathPoints[i]; p.Point = v; PathPoints[i] = p; }

        public override GraphicsPath GetPath()
        {
            var path = new GraphicsPath();
            PointF? last = null;
            int i = 0;
            while (i < PathPoints.Count)
            {
                PathPoint pt = PathPoints[i];
                if (pt.StartsFigure || last == null)
                {
                    if (last != null) path.StartFigure();
                    last = pt.Point;
                    i++;
                    if (pt.EndsFigure) path.CloseFigure();
                    continue;
                }
                if (pt.IsFirstControl && i + 2 < PathPoints.Count + 0 && i + 2 <= PathPoints.Count - 1)
                {
                    PathPoint c2 = PathPoints[i + 1], end = PathPoints[i + 2];
                    path.AddBezier(last.Value, pt.Point, c2.Point, end.Point);
                    last = end.Point;
                    i += 3;
                    if (end.EndsFigure) { path.CloseFigure(); last = null; }
                    continue;
                }
                path.AddLine(last.Value, pt.Point);
                last = pt.Point;
                i++;
                if (pt.EndsFigure) { path.CloseFigure(); last = null; }
            }
            return path;
        }
    }

    /// <summary>Text placed at a point: Location is the left top of the text.</summary>
    public class PointText : Shape
    {
        private Vector _location;

        public PointText() { DrawAction = ShapeDrawAction.Fill; }

        private static readonly object MeasureLock = new object();
        private static Graphics _measure;

        internal SizeF MeasureText()
        {
            if (string.IsNullOrEmpty(Text)) return SizeF.Empty;
            TextAppearance ta = ResolveLook().Text ?? new TextAppearance();
            lock (MeasureLock)
            {
                if (_measure == null) _measure = Graphics.FromImage(new Bitmap(1, 1));
                using (Font font = ta.ToFont())
                using (StringFormat format = ta.ToStringFormat())
                {
                    format.FormatFlags |= StringFormatFlags.NoWrap;
                    return _measure.MeasureString(Text, font, new PointF(0, 0), format);
                }
            }
        }

        protected override FRectangle GetBoundsCore()
        {
            SizeF s = MeasureText();
            return new FRectangle(_location.X, _location.Y, s.Width, s.Height);
        }

        protected override bool SetBoundsCore(FRectangle newBounds, BoundsChanges changes) { if (newBounds == null) return false; _location = newBounds.Location; return true; }

        public FRectangle GetDisplayedBounds() { return GetBoundsCore(); }

        /// <summary>The text's bounds in canvas pixels.</summary>
        public System.Drawing.Rectangle GetTextPixelBounds() { return PixelBounds; }

        public override GraphicsPath GetPath()
        {
            var p = new GraphicsPath();
            p.AddRectangle(SafeBounds());
            return p;
        }

        internal override bool HitTestCore(Vector devicePoint) { return DeviceBounds.Contains(devicePoint); }

        internal override void RenderCore(Graphics graphics, Look look)
        {
            if (string.IsNullOrEmpty(Text)) return;
            TextAppearance ta = look.Text ?? new TextAppearance();
            using (StringFormat format = ta.ToStringFormat())
            {
                var copy = ta.Clone();
                copy.HorizontalAlignment = StringAlignment.Near;
                copy.VerticalAlignment = StringAlignment.Near;
                copy.Wrap = false;
                DrawText(graphics, copy, Text, new RectangleF(_location.X, _location.Y, 0, 0));
            }
        }
    }

    /// <summary>A group of elements transformed together; its bounds are those of its children.</summary>
    public class Group : Element
    {
        private ChildCollection _elements;

        public Group() { _elements = new ChildCollection(this); }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ChildCollection Elements => _elements;

        /// <summary>A copy of the group with copies of its children.</summary>
        protected override Element CloneCore()
        {
            var g = (Group)base.CloneCore();
            g._elements = new ChildCollection(g);
            foreach (Element e in _elements) if (e != null) g._elements.Add(e.Clone());
            return g;
        }

        protected override FRectangle GetBoundsCore()
        {
            // Hidden children count only when nothing is shown.
            bool anyVisible = false;
            foreach (Element e in Elements) if (e != null && e.Visible) { anyVisible = true; break; }
            bool any = false;
            FRectangle r = FRectangle.Empty;
            foreach (Element e in Elements)
            {
                if (e == null || (anyVisible && !e.Visible)) continue;
                FRectangle b = e.TransformedBounds;
                r = any ? FRectangle.Union(r, b) : b;
                any = true;
            }
            return r;
        }

        /// <summary>Moving or resizing a group changes its own transformation, not its children.</summary>
        protected override bool SetBoundsCore(FRectangle newBounds, BoundsChanges changes)
        {
            FRectangle now = TransformedBounds;
            if (newBounds == null) return false;
            if ((changes & BoundsChanges.Size) != 0 && now.Width > 0 && now.Height > 0 && newBounds.Width > 0 && newBounds.Height > 0)
            {
                Scaling = new Scaling(Scaling.X * newBounds.Width / now.Width, Scaling.Y * newBounds.Height / now.Height);
                now = TransformedBounds;
            }
            if ((changes & BoundsChanges.Location) != 0)
                Translation = Translation + (newBounds.Location - now.Location);
            return true;
        }

        public override bool HitTest(Vector devicePoint, ElementCollection hits)
        {
            if (!Visible) return false;
            for (int i = Elements.Count - 1; i >= 0; i--)
            {
                Element e = Elements[i];
                if (e != null && e.HitTest(devicePoint, hits))
                {
                    hits?.Add(this);
                    return true;
                }
            }
            return false;
        }

        internal override bool HitTestCore(Vector devicePoint)
        {
            foreach (Element e in Elements) if (e != null && e.HitTest(devicePoint)) return true;
            return false;
        }

        internal override void RenderCore(Graphics graphics, Look look)
        {
            foreach (Element e in Elements.ToArray()) e?.RenderTo(graphics);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) foreach (Element e in Elements.ToArray()) e?.Dispose();
            base.Dispose(disposing);
        }
    }
}
