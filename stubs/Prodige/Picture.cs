// Stand-in for the picture, theme and canvas part of the Prodige.Drawing (VG.net) vector-drawing library, which
// cannot be had. A Picture is a group of elements with its own styles, themes and images; a Canvas is the
// Windows Forms control that shows one picture, painting it with System.Drawing and passing the mouse on to
// the elements under the pointer as element mouse events. No animation, effects or designer support.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Prodige.Drawing.Styles;

namespace Prodige
{
    /// <summary>Library start-up: nothing to set up in the stand-in.</summary>
    public static class ProdigeConfig
    {
        public static void Initialize() { }
    }
}

namespace Prodige.Drawing
{
    public enum ScrollBarPolicy { Auto, On, Off }

    public enum VerticalAlignment { Top, Center, Bottom }

    public class DrawEventArgs : EventArgs
    {
        private Region _clip;

        public DrawEventArgs(Graphics graphics, Picture picture) { Graphics = graphics; Picture = picture; }

        public Graphics Graphics { get; }
        public Picture Picture { get; }

        /// <summary>Adds a device rectangle to the area to be redrawn.</summary>
        public void UnionClipRegion(System.Drawing.Rectangle rectangle)
        {
            if (_clip == null) _clip = new Region(rectangle); else _clip.Union(rectangle);
        }
    }

    public delegate void DrawEventHandler(object sender, DrawEventArgs e);

    /// <summary>Reference from a picture to a theme whose styles it can use.</summary>
    public class ThemeReference
    {
        public ThemeReference(Theme theme) { Theme = theme; }
        public Theme Theme { get; set; }
    }

    public class ThemeReferenceCollection : Collection<ThemeReference>
    {
        public void AddRange(IEnumerable<ThemeReference> items) { foreach (ThemeReference r in items) Add(r); }
    }

    public class Picture : Group
    {
        private Canvas _control;

        public Picture()
        {
            Styles = new StyleCollection(Invalidate);
            ThemeReferences = new ThemeReferenceCollection();
            ImageDataObjects = new ImageDataCollection();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public StyleCollection Styles { get; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ThemeReferenceCollection ThemeReferences { get; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ImageDataCollection ImageDataObjects { get; }

        /// <summary>The canvas showing this picture when it is the top picture.</summary>
        [Browsable(false)]
        public Control Control => _control;

        internal Canvas HostCanvas { get => _control; set => _control = value; }

        /// <summary>The modifier keys now held down.</summary>
        protected static Keys ModifierKeys => System.Windows.Forms.Control.ModifierKeys;

        /// <summary>Page to canvas pixels, set by the canvas showing this picture.</summary>
        internal FMatrix HostMatrix;

        public event DrawEventHandler DrawOverlay;
        public event DrawEventHandler ComputeClipRegion;

        /// <summary>Called before the elements are drawn; the graphics is in canvas pixels.</summary>
        protected virtual void OnDrawBackground(DrawEventArgs drawArgs) { }

        /// <summary>Called after the elements are drawn; the graphics is in canvas pixels.</summary>
        protected virtual void OnDrawOverlay(DrawEventArgs drawArgs) { DrawOverlay?.Invoke(this, drawArgs); }

        protected virtual void OnComputeClipRegion(DrawEventArgs drawArgs) { ComputeClipRegion?.Invoke(this, drawArgs); }

        internal void RaiseDrawBackground(DrawEventArgs a) { OnComputeClipRegion(a); OnDrawBackground(a); }
        internal void RaiseDrawOverlay(DrawEventArgs a) { OnDrawOverlay(a); }

        /// <summary>Changes the unit of the page; the stand-in keeps page units as they are.</summary>
        protected virtual void ConvertPage(GraphicsUnit unit, float scale, Scaling conversion) { }

        /// <summary>Redraws the picture (the stand-in has no animation clock of its own).</summary>
        public void AnimationUpdate() { Invalidate(); }

        /// <summary>Shows this picture in a borderless top-level form sized to it; the form is not yet shown.</summary>
        public TranslucentForm DisplayInTranslucentForm()
        {
            var form = new TranslucentForm();
            form.Picture = this;
            return form;
        }

        internal Style FindOwnStyle(string name)
        {
            Style s = Styles[name];
            if (s != null) return s;
            foreach (ThemeReference r in ThemeReferences)
            {
                if (r?.Theme == null || r.Theme == this) continue;
                s = r.Theme.FindOwnStyle(name);
                if (s != null) return s;
            }
            return null;
        }

        internal Image FindOwnImage(string name)
        {
            ImageData d = ImageDataObjects[name];
            if (d != null) return d.Image;
            foreach (ThemeReference r in ThemeReferences)
            {
                if (r?.Theme == null || r.Theme == this) continue;
                Image i = r.Theme.FindOwnImage(name);
                if (i != null) return i;
            }
            return null;
        }
    }

    /// <summary>A picture laid out for designing interactive pictures; behaves as a Picture.</summary>
    public class ActivePicture : Picture
    {
    }

    /// <summary>A picture holding styles (and images) shared by other pictures through a ThemeReference.</summary>
    public class Theme : Picture
    {
        public Theme() { }

        protected Theme(Theme original)
        {
            if (original == null) return;
            foreach (Style s in original.Styles) Styles.Add(s?.Clone());
            foreach (ImageData d in original.ImageDataObjects) ImageDataObjects.Add(d);
            foreach (ThemeReference r in original.ThemeReferences) ThemeReferences.Add(r);
        }
    }

    /// <summary>A picture element used as a push button.</summary>
    public class Button : Picture
    {
        public Button()
        {
            var body = new Rectangle(new FRectangle(0, 0, 75, 23)) { Name = "Body" };
            Elements.Add(body);
        }

    }

    /// <summary>Turns page rectangles into clip bounds on the canvas.</summary>
    public class CoordMath
    {
        public System.Drawing.Rectangle RectangleToClipBounds(FRectangle rectangle)
        {
            System.Drawing.Rectangle r = (System.Drawing.Rectangle)rectangle;
            r.Inflate(1, 1);
            return r;
        }
    }

    /// <summary>Drives redraws of animated pictures: raises Updating every AnimationInterval milliseconds while anyone listens.</summary>
    public static class Display
    {
        private static Timer _timer;
        private static EventHandler _updating;
        private static int _interval = 50;

        public static int AnimationInterval
        {
            get => _interval;
            set { _interval = Math.Max(1, value); if (_timer != null) _timer.Interval = _interval; }
        }

        public static bool Animated { get; set; } = true;

        public static event EventHandler Updating
        {
            add
            {
                _updating += value;
                if (_timer == null)
                {
                    _timer = new Timer { Interval = _interval };
                    _timer.Tick += (s, e) => { if (Animated) _updating?.Invoke(null, EventArgs.Empty); };
                }
                _timer.Enabled = true;
            }
            remove
            {
                _updating -= value;
                if (_updating == null && _timer != null) _timer.Enabled = false;
            }
        }
    }

    /// <summary>Windows Forms control showing one Picture.</summary>
    [ToolboxItem(true)]
    public class Canvas : Control
    {
        private Picture _picture;
        private ElementCollection _under = new ElementCollection();
        private readonly Timer _hoverTimer = new Timer { Interval = 400 };
        private Vector _lastPoint;
        private bool _hovered;

        public Canvas()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw |
                     ControlStyles.UserPaint | ControlStyles.Selectable, true);
            BackColor = SystemColors.Window;
            _hoverTimer.Tick += (s, e) => { _hoverTimer.Stop(); RaiseHover(); };
            CoordMath = new CoordMath();
        }

        [DefaultValue(null)]
        public Picture Picture
        {
            get => _picture;
            set
            {
                if (_picture == value) return;
                if (_picture != null) { _picture.HostCanvas = null; _picture.HostMatrix = null; }
                _picture = value;
                _under = new ElementCollection();
                CapturedElement = null;
                if (_picture != null) _picture.HostCanvas = this;
                UpdateHostMatrix();
                Invalidate();
            }
        }

        /// <summary>When true the picture is scaled to fill the canvas, keeping its aspect ratio.</summary>
        public bool AutoSizePicture { get; set; }
        public bool AutoScrollPicture { get; set; }
        public Size PicturePadding { get; set; } = new Size(0, 0);
        public VerticalAlignment PictureVerticalAlignment { get; set; } = VerticalAlignment.Center;
        public ScrollBarPolicy ScrollPolicy { get; set; } = ScrollBarPolicy.Auto;
        public AutoSizeMode AutoSizeMode { get; set; }

        /// <summary>The visible area in canvas pixels.</summary>
        [Browsable(false)]
        public FRectangle ViewPort => ClientRectangle;

        [Browsable(false)]
        public CoordMath CoordMath { get; }

        internal Element CapturedElement { get; set; }

        /// <summary>Works out how the picture's page maps onto the canvas.</summary>
        protected void UpdateHostMatrix()
        {
            if (_picture == null) return;
            FRectangle b = _picture.TransformedBounds;
            float padX = PicturePadding.Width, padY = PicturePadding.Height;
            float availW = Math.Max(1, ClientSize.Width - 2 * padX), availH = Math.Max(1, ClientSize.Height - 2 * padY);
            if (AutoSizePicture && b.Width > 0 && b.Height > 0)
            {
                float s = Math.Min(availW / b.Width, availH / b.Height);
                float dx = padX + (availW - b.Width * s) / 2;
                float dy = padY;
                if (PictureVerticalAlignment == VerticalAlignment.Center) dy += (availH - b.Height * s) / 2;
                else if (PictureVerticalAlignment == VerticalAlignment.Bottom) dy += availH - b.Height * s;
                _picture.HostMatrix = new FMatrix(s, 0, 0, s, dx - b.X * s, dy - b.Y * s);
            }
            else
            {
                // Pictures reaching into negative page coordinates are shifted into view; the shift follows
                // the picture's own contents, not its transformation, so zooming and panning stay put.
                FRectangle own = _picture.Bounds;
                _picture.HostMatrix = new FMatrix(1, 0, 0, 1, padX - Math.Min(0, own.X), padY - Math.Min(0, own.Y));
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_picture == null) return;
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            UpdateHostMatrix();
            var args = new DrawEventArgs(g, _picture);
            try { _picture.RaiseDrawBackground(args); } catch (Exception ex) when (!(ex is OutOfMemoryException)) { Report(ex); }
            GraphicsState state = g.Save();
            try
            {
                using (Matrix m = _picture.HostMatrix.ToMatrix()) g.MultiplyTransform(m);
                _picture.RenderTo(g);
            }
            catch (Exception ex) when (!(ex is OutOfMemoryException)) { Report(ex); }
            finally { g.Restore(state); }
            try { _picture.RaiseDrawOverlay(args); } catch (Exception ex) when (!(ex is OutOfMemoryException)) { Report(ex); }
        }

        private static void Report(Exception ex) { System.Diagnostics.Trace.WriteLine("Canvas paint: " + ex.Message); }

        // Mouse: the elements under the pointer (innermost first) get the events; a captured element gets them all.

        private ElementCollection HitChain(Vector p)
        {
            var hits = new ElementCollection();
            if (CapturedElement != null)
            {
                for (Element e = CapturedElement; e != null; e = e.Parent) hits.Add(e);
                return hits;
            }
            if (_picture == null) return hits;
            UpdateHostMatrix();
            if (!_picture.HitTest(p, hits))
            {
                hits.Clear();
                hits.Add(_picture);
            }
            return hits;
        }

        private ElementMouseEventArgs MouseArgs(ElementCollection chain, MouseEventArgs e)
        {
            return new ElementMouseEventArgs(chain, e.Button, e.Clicks, new Vector(e.X, e.Y), e.Delta);
        }

        private static void Dispatch(ElementMouseEventArgs args, Action<Element, ElementMouseEventArgs> call)
        {
            foreach (Element el in args.AffectedElements.ToArray())
            {
                if (!el.Enabled) continue;
                args.ElementPoint = el.PointDeviceToElement(args.DevicePoint);
                call(el, args);
                if (args.Handled) break;
            }
        }

        private static void Dispatch(InputEventArgs args, Action<Element, InputEventArgs> call)
        {
            foreach (Element el in args.AffectedElements.ToArray())
            {
                if (!el.Enabled) continue;
                call(el, args);
                if (args.Handled) break;
            }
        }

        private void UpdateUnder(ElementCollection chain)
        {
            var left = new ElementCollection();
            foreach (Element e in _under) if (!chain.Contains(e)) left.Add(e);
            var entered = new ElementCollection();
            foreach (Element e in chain) if (!_under.Contains(e)) entered.Add(e);
            _under = chain;
            if (left.Count > 0) Dispatch(new InputEventArgs(left), (el, a) => el.OnMouseLeave(a));
            if (entered.Count > 0) Dispatch(new InputEventArgs(entered), (el, a) => el.OnMouseEnter(a));
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            _lastPoint = new Vector(e.X, e.Y);
            ElementCollection chain = HitChain(_lastPoint);
            if (CapturedElement == null) UpdateUnder(chain);
            Dispatch(MouseArgs(chain, e), (el, a) => el.OnMouseMove(a));
            _hovered = false;
            _hoverTimer.Stop();
            _hoverTimer.Start();
        }

        private void RaiseHover()
        {
            if (_hovered || _picture == null || !ClientRectangle.Contains((Point)_lastPoint)) return;
            _hovered = true;
            Dispatch(new InputEventArgs(HitChain(_lastPoint)), (el, a) => el.OnMouseHover(a));
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            _hoverTimer.Stop();
            if (CapturedElement == null) UpdateUnder(new ElementCollection());
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (!Focused && CanFocus) Focus();
            ElementMouseEventArgs args = MouseArgs(HitChain(new Vector(e.X, e.Y)), e);
            Dispatch(args, (el, a) => el.OnMouseDown(a));
            OnPictureMouseDown(args);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            ElementMouseEventArgs args = MouseArgs(HitChain(new Vector(e.X, e.Y)), e);
            Dispatch(args, (el, a) => el.OnMouseUp(a));
            OnPictureMouseUp(args);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            ElementMouseEventArgs args = MouseArgs(HitChain(new Vector(e.X, e.Y)), e);
            Dispatch((InputEventArgs)args, (el, a) => el.OnClick(a));
            OnPictureClick(args);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            ElementMouseEventArgs args = MouseArgs(HitChain(new Vector(e.X, e.Y)), e);
            Dispatch((InputEventArgs)args, (el, a) => el.OnDoubleClick(a));
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            ElementMouseEventArgs args = MouseArgs(HitChain(new Vector(e.X, e.Y)), e);
            Dispatch(args, (el, a) => el.OnMouseWheel(a));
        }

        /// <summary>Zooms the picture so that <paramref name="rectangle"/> (in the picture's element coordinates)
        /// fills the view, leaving <paramref name="margin"/> (a fraction of its size) around it.</summary>
        public void ZoomTo(FRectangle rectangle, float margin)
        {
            if (_picture == null || rectangle == null || rectangle.Width <= 0 || rectangle.Height <= 0) return;
            UpdateHostMatrix();
            var r = new FRectangle(rectangle);
            r.Inflate(r.Width * margin, r.Height * margin);
            FMatrix toDevice = new ScalingTranslation(r, ViewPort, true).Matrix;
            _picture.Transformation = new Transformation(toDevice.Then(_picture.HostMatrix.Inverted()), _picture.TransformationReferencePoint);
            Invalidate();
        }

        public virtual void OnPictureClick(InputEventArgs e) { }
        public virtual void OnPictureMouseDown(ElementMouseEventArgs e) { }
        public virtual void OnPictureMouseUp(ElementMouseEventArgs e) { }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _hoverTimer.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>A borderless form showing one picture, sized to the picture.</summary>
    public class TranslucentForm : Form, ISupportInitialize
    {
        private readonly Canvas _canvas;

        public void BeginInit() { }
        public void EndInit() { Invalidate(); }

        public TranslucentForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            _canvas = new Canvas { Dock = DockStyle.Fill, AutoSizePicture = true };
            Controls.Add(_canvas);
        }

        public Picture Picture
        {
            get => _canvas.Picture;
            set
            {
                _canvas.Picture = value;
                if (value != null)
                {
                    FRectangle b = value.TransformedBounds;
                    ClientSize = new Size(Math.Max(1, (int)Math.Ceiling(b.Width)), Math.Max(1, (int)Math.Ceiling(b.Height)));
                }
            }
        }

        /// <summary>When true the form is drawn partly see-through.</summary>
        public bool Translucent
        {
            get => Opacity < 1.0;
            set => Opacity = value ? 0.9 : 1.0;
        }
    }
}
