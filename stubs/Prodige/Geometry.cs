// Stand-in for the geometric value types of the Prodige.Drawing (VG.net) vector-drawing library, which
// cannot be had: points, sizes, rectangles, scalings, radii, matrices and path points, with the members
// the program calls, computed with System.Drawing.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Prodige.Drawing
{
    [Serializable]
    public struct Vector
    {
        public float X;
        public float Y;

        public Vector(float x, float y) { X = x; Y = y; }
        public Vector(double x, double y) { X = (float)x; Y = (float)y; }
        public Vector(PointF p) { X = p.X; Y = p.Y; }

        public float DegreeAngle => (float)(Math.Atan2(Y, X) * 180.0 / Math.PI);

        public Vector Rotate(float degrees) { return Rotate(degrees, new Vector(0, 0)); }
        public Vector Rotate(float degrees, Vector center)
        {
            double a = degrees * Math.PI / 180.0, c = Math.Cos(a), s = Math.Sin(a);
            float dx = X - center.X, dy = Y - center.Y;
            return new Vector((float)(center.X + dx * c - dy * s), (float)(center.Y + dx * s + dy * c));
        }

        public static Vector operator +(Vector a, Vector b) { return new Vector(a.X + b.X, a.Y + b.Y); }
        public static Vector Add(Vector a, Vector b) { return a + b; }
        public static Vector operator -(Vector a, Vector b) { return new Vector(a.X - b.X, a.Y - b.Y); }
        public static Vector operator -(Vector a) { return new Vector(-a.X, -a.Y); }
        public static Vector operator *(Vector a, float f) { return new Vector(a.X * f, a.Y * f); }
        public static Vector operator *(float f, Vector a) { return new Vector(a.X * f, a.Y * f); }
        public static Vector operator *(Vector a, double f) { return new Vector(a.X * f, a.Y * f); }
        public static Vector operator /(Vector a, float f) { return new Vector(a.X / f, a.Y / f); }
        public static Vector operator /(Vector a, double f) { return new Vector(a.X / f, a.Y / f); }
        public static bool operator ==(Vector a, Vector b) { return a.X == b.X && a.Y == b.Y; }
        public static bool operator !=(Vector a, Vector b) { return !(a == b); }
        public static implicit operator PointF(Vector v) { return new PointF(v.X, v.Y); }
        public static implicit operator Vector(PointF p) { return new Vector(p.X, p.Y); }
        public static implicit operator Vector(Point p) { return new Vector(p.X, p.Y); }
        public static explicit operator Point(Vector v) { return new Point((int)Math.Round(v.X), (int)Math.Round(v.Y)); }
        public override bool Equals(object obj) { return obj is Vector v && v == this; }
        public override int GetHashCode() { return X.GetHashCode() ^ (Y.GetHashCode() * 397); }
        public override string ToString() { return "{" + X + ", " + Y + "}"; }
    }

    [Serializable]
    public struct FSize
    {
        public float Width;
        public float Height;
        public static readonly FSize Empty = new FSize(0, 0);

        public FSize(float width, float height) { Width = width; Height = height; }

        public static implicit operator SizeF(FSize s) { return new SizeF(s.Width, s.Height); }
        public static implicit operator FSize(SizeF s) { return new FSize(s.Width, s.Height); }
        public static implicit operator FSize(Size s) { return new FSize(s.Width, s.Height); }
        public static FSize operator *(FSize s, float f) { return new FSize(s.Width * f, s.Height * f); }
        public static FSize operator +(FSize a, FSize b) { return new FSize(a.Width + b.Width, a.Height + b.Height); }
        public static FSize operator -(FSize a, FSize b) { return new FSize(a.Width - b.Width, a.Height - b.Height); }
        public static bool operator ==(FSize a, FSize b) { return a.Width == b.Width && a.Height == b.Height; }
        public static bool operator !=(FSize a, FSize b) { return !(a == b); }
        public override bool Equals(object obj) { return obj is FSize s && s == this; }
        public override int GetHashCode() { return Width.GetHashCode() ^ (Height.GetHashCode() * 397); }
        public override string ToString() { return "{" + Width + ", " + Height + "}"; }
    }

    /// <summary>A rectangle in page or element units (a class: callers use null for "no bounds").</summary>
    [Serializable]
    public class FRectangle
    {
        public float X;
        public float Y;
        public float Width;
        public float Height;
        public static FRectangle Empty => new FRectangle(0, 0, 0, 0);

        public FRectangle() { }

        public FRectangle(float x, float y, float width, float height) { X = x; Y = y; Width = width; Height = height; }
        public FRectangle(FRectangle r) : this(r.X, r.Y, r.Width, r.Height) { }
        public FRectangle(double x, double y, double width, double height) : this((float)x, (float)y, (float)width, (float)height) { }
        public FRectangle(Vector location, FSize size) : this(location.X, location.Y, size.Width, size.Height) { }
        public FRectangle(RectangleF r) : this(r.X, r.Y, r.Width, r.Height) { }

        public Vector Location { get => new Vector(X, Y); set { X = value.X; Y = value.Y; } }
        public FSize Size { get => new FSize(Width, Height); set { Width = value.Width; Height = value.Height; } }
        public float Left => X;
        public float Top => Y;
        public float Right => X + Width;
        public float Bottom => Y + Height;
        public Vector Center => new Vector(X + Width / 2, Y + Height / 2);
        public Vector LeftTop => new Vector(Left, Top);
        public Vector RightTop => new Vector(Right, Top);
        public Vector LeftBottom => new Vector(Left, Bottom);
        public Vector RightBottom => new Vector(Right, Bottom);

        public void Inflate(float dx, float dy) { X -= dx; Y -= dy; Width += 2 * dx; Height += 2 * dy; }
        public void Translate(Vector v) { X += v.X; Y += v.Y; }
        public bool Contains(Vector p) { return p.X >= X && p.X <= Right && p.Y >= Y && p.Y <= Bottom; }

        public static FRectangle Union(FRectangle a, FRectangle b)
        {
            float l = Math.Min(a.Left, b.Left), t = Math.Min(a.Top, b.Top);
            return new FRectangle(l, t, Math.Max(a.Right, b.Right) - l, Math.Max(a.Bottom, b.Bottom) - t);
        }

        public RectangleF ToRectangleF() { return new RectangleF(X, Y, Width, Height); }
        public static implicit operator RectangleF(FRectangle r) { return r == null ? RectangleF.Empty : r.ToRectangleF(); }
        public static implicit operator FRectangle(RectangleF r) { return new FRectangle(r); }
        public static implicit operator FRectangle(System.Drawing.Rectangle r) { return new FRectangle(r.X, r.Y, r.Width, r.Height); }
        public static FRectangle operator *(FRectangle r, Scaling s) { return new FRectangle(r.X * s.X, r.Y * s.Y, r.Width * s.X, r.Height * s.Y); }
        public static explicit operator System.Drawing.Rectangle(FRectangle r)
        {
            return System.Drawing.Rectangle.FromLTRB((int)Math.Floor(r.Left), (int)Math.Floor(r.Top), (int)Math.Ceiling(r.Right), (int)Math.Ceiling(r.Bottom));
        }
        public static bool operator ==(FRectangle a, FRectangle b)
        {
            if (ReferenceEquals(a, b)) return true;
            if (ReferenceEquals(a, null) || ReferenceEquals(b, null)) return false;
            return a.X == b.X && a.Y == b.Y && a.Width == b.Width && a.Height == b.Height;
        }
        public static bool operator !=(FRectangle a, FRectangle b) { return !(a == b); }
        public override bool Equals(object obj) { return obj is FRectangle r && r == this; }
        public override int GetHashCode() { return X.GetHashCode() ^ Y.GetHashCode() ^ Width.GetHashCode() ^ Height.GetHashCode(); }
        public override string ToString() { return "{" + X + ", " + Y + ", " + Width + ", " + Height + "}"; }
    }

    [Serializable]
    public struct Scaling
    {
        public float X;
        public float Y;
        public static readonly Scaling Identity = new Scaling(1, 1);

        public Scaling(float x, float y) { X = x; Y = y; }
        public Scaling(double x, double y) { X = (float)x; Y = (float)y; }
        public Scaling(float both) { X = both; Y = both; }

        public static Scaling Multiply(Scaling a, Scaling b) { return new Scaling(a.X * b.X, a.Y * b.Y); }
        public static Scaling Multiply(Scaling a, float f) { return new Scaling(a.X * f, a.Y * f); }
        public static Scaling Multiply(Scaling a, double f) { return new Scaling(a.X * f, a.Y * f); }
        public static Scaling operator *(Scaling a, Scaling b) { return Multiply(a, b); }
        public static Scaling operator *(Scaling a, float f) { return Multiply(a, f); }
        public static Scaling operator *(Scaling a, double f) { return Multiply(a, f); }
        public static bool operator ==(Scaling a, Scaling b) { return a.X == b.X && a.Y == b.Y; }
        public static bool operator !=(Scaling a, Scaling b) { return !(a == b); }
        public override bool Equals(object obj) { return obj is Scaling s && s == this; }
        public override int GetHashCode() { return X.GetHashCode() ^ (Y.GetHashCode() * 397); }
        public override string ToString() { return "{" + X + ", " + Y + "}"; }
    }

    /// <summary>Corner radii of a rounded rectangle.</summary>
    [Serializable]
    public struct Radii
    {
        public float X;
        public float Y;
        public Radii(float radius) { X = radius; Y = radius; }
        public Radii(float x, float y) { X = x; Y = y; }
        public bool IsEmpty => X <= 0 && Y <= 0;
    }

    /// <summary>Affine matrix (2x3), handed on to System.Drawing.Drawing2D.Matrix.</summary>
    public class FMatrix
    {
        public float M11, M12, M21, M22, Dx, Dy;

        public FMatrix() : this(1, 0, 0, 1, 0, 0) { }
        public FMatrix(float m11, float m12, float m21, float m22, float dx, float dy)
        {
            M11 = m11; M12 = m12; M21 = m21; M22 = m22; Dx = dx; Dy = dy;
        }
        public FMatrix(Matrix m) : this(m.Elements[0], m.Elements[1], m.Elements[2], m.Elements[3], m.Elements[4], m.Elements[5]) { }

        public static FMatrix Identity => new FMatrix();
        public Vector Translation { get => new Vector(Dx, Dy); set { Dx = value.X; Dy = value.Y; } }
        public float RotationAngle => (float)(Math.Atan2(M12, M11) * 180.0 / Math.PI);

        public Matrix ToMatrix() { return new Matrix(M11, M12, M21, M22, Dx, Dy); }
        public FMatrix Clone() { return new FMatrix(M11, M12, M21, M22, Dx, Dy); }
        public Vector TransformPoint(Vector p) { return new Vector(p.X * M11 + p.Y * M21 + Dx, p.X * M12 + p.Y * M22 + Dy); }
        public FRectangle TransformRectangle(FRectangle r)
        {
            Vector a = TransformPoint(r.LeftTop), b = TransformPoint(r.RightTop), c = TransformPoint(r.LeftBottom), d = TransformPoint(r.RightBottom);
            float l = Math.Min(Math.Min(a.X, b.X), Math.Min(c.X, d.X)), t = Math.Min(Math.Min(a.Y, b.Y), Math.Min(c.Y, d.Y));
            float rr = Math.Max(Math.Max(a.X, b.X), Math.Max(c.X, d.X)), bb = Math.Max(Math.Max(a.Y, b.Y), Math.Max(c.Y, d.Y));
            return new FRectangle(l, t, rr - l, bb - t);
        }
        public FMatrix Inverted()
        {
            using (Matrix m = ToMatrix())
            {
                if (!m.IsInvertible) return Identity;
                m.Invert();
                return new FMatrix(m);
            }
        }
        /// <summary>this first, then <paramref name="next"/>.</summary>
        public FMatrix Then(FMatrix next)
        {
            return new FMatrix(M11 * next.M11 + M12 * next.M21, M11 * next.M12 + M12 * next.M22,
                M21 * next.M11 + M22 * next.M21, M21 * next.M12 + M22 * next.M22,
                Dx * next.M11 + Dy * next.M21 + next.Dx, Dx * next.M12 + Dy * next.M22 + next.Dy);
        }
        public static FMatrix operator *(FMatrix a, FMatrix b) { return a.Then(b); }
        public FMatrix GetMatrix() { return Clone(); }
        public FMatrix Translate(Vector v) { return Then(new FMatrix(1, 0, 0, 1, v.X, v.Y)); }
        public FMatrix Scale(Scaling s) { return Then(new FMatrix(s.X, 0, 0, s.Y, 0, 0)); }
    }

    /// <summary>A transformation of an element: a matrix applied around a reference point.</summary>
    public class Transformation
    {
        public Transformation() : this(FMatrix.Identity, new Vector(0, 0)) { }
        public Transformation(FMatrix matrix, Vector referencePoint)
        {
            Matrix = matrix ?? FMatrix.Identity;
            ReferencePoint = referencePoint;
        }

        public FMatrix Matrix { get; set; }
        public Vector ReferencePoint { get; set; }
        public FMatrix GetMatrix(Vector referencePoint) { return Matrix.Clone(); }
        /// <summary>Setting a part rebuilds the matrix as scaling, then rotation, then translation.</summary>
        public Vector Translation { get => Matrix.Translation; set => Compose(Scaling, Rotation, value); }
        public float Rotation { get => Matrix.RotationAngle; set => Compose(Scaling, value, Translation); }
        public Scaling Scaling
        {
            get
            {
                double sx = Math.Sqrt(Matrix.M11 * Matrix.M11 + Matrix.M12 * Matrix.M12);
                double sy = Math.Sqrt(Matrix.M21 * Matrix.M21 + Matrix.M22 * Matrix.M22);
                return new Scaling(sx, sy);
            }
            set => Compose(value, Rotation, Translation);
        }

        private void Compose(Scaling scaling, float rotation, Vector translation)
        {
            using (var m = new Matrix())
            {
                m.Scale(scaling.X, scaling.Y, MatrixOrder.Append);
                m.Rotate(rotation, MatrixOrder.Append);
                m.Translate(translation.X, translation.Y, MatrixOrder.Append);
                Matrix = new FMatrix(m);
            }
        }
    }

    /// <summary>Maps one rectangle onto another, with or without keeping the aspect ratio.</summary>
    public class ScalingTranslation
    {
        public ScalingTranslation(FRectangle source, FRectangle destination, bool aspectRatioFixed)
        {
            float sx = source.Width == 0 ? 1 : destination.Width / source.Width;
            float sy = source.Height == 0 ? 1 : destination.Height / source.Height;
            float dx = destination.X, dy = destination.Y;
            if (aspectRatioFixed)
            {
                float s = Math.Min(sx, sy);
                dx += (destination.Width - source.Width * s) / 2;
                dy += (destination.Height - source.Height * s) / 2;
                sx = sy = s;
            }
            Scaling = new Scaling(sx, sy);
            Translation = new Vector(dx - source.X * sx, dy - source.Y * sy);
        }

        public Scaling Scaling { get; set; }
        public Vector Translation { get; set; }
        public FMatrix Matrix => new FMatrix(Scaling.X, 0, 0, Scaling.Y, Translation.X, Translation.Y);
        public FRectangle TransformRectangle(FRectangle r) { return Matrix.TransformRectangle(r); }
    }

    /// <summary>Kind of a path point. Control1/Control2 are Bezier control points before the next anchor.</summary>
    public enum PointType : byte
    {
        Start = 0,
        Control1 = 1,
        Control2 = 2,
        CurveTo = 3,
        End = 4,
        Line = 5,
        Special = 6,
        Corner = 7,
        Move = 8,
        MoveTo = 9,
        StartFigure = 10,
        CurveNoInterpolationThrough = 11,
        BezierControl1 = 12,
        BezierControl2 = 13,
        ControlPoint1 = 14,
        ControlPoint2 = 15,
        BezierControl = 16,
        BezierInflection = 17,
        Open = 18,
        Close = 19,
    }

    [Serializable]
    public struct PathPoint
    {
        public Vector Point;
        public PointType Type;
        public bool CloseFigure;

        public PathPoint(float x, float y) : this(new Vector(x, y), PointType.CurveTo, false) { }
        public PathPoint(float x, float y, PointType type) : this(new Vector(x, y), type, false) { }
        public PathPoint(float x, float y, PointType type, bool closeFigure) : this(new Vector(x, y), type, closeFigure) { }
        public PathPoint(Vector point) : this(point, PointType.CurveTo, false) { }
        public PathPoint(Vector point, PointType type) : this(point, type, false) { }
        public PathPoint(Vector point, PointType type, bool closeFigure) { Point = point; Type = type; CloseFigure = closeFigure; }

        internal bool StartsFigure => Type == PointType.Start || Type == PointType.Move || Type == PointType.MoveTo || Type == PointType.StartFigure;
        internal bool IsFirstControl => Type == PointType.Control1 || Type == PointType.BezierControl1 || Type == PointType.ControlPoint1 || Type == PointType.BezierControl;
        internal bool EndsFigure => CloseFigure || Type == PointType.Close;
    }
}
