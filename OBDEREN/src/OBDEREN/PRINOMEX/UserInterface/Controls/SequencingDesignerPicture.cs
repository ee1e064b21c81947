/*
 * Draws a fixed diagram of rectangles, polylines and ellipses on a Picture and highlights the
 * shape under the mouse pointer. The constructor builds every shape and named style once in
 * InitializeComponent. On each mouse move, OnMouseMove hit-tests the pointer. When the hit shape
 * changes, it first puts the previous shape back from four saved fields (element, list index,
 * scaling, style name). It then saves the new shape's values and enlarges, restyles and re-stacks
 * it. The four fields carry state from one mouse move to the next, and the highlight style names
 * must match names registered in Styles.
 */
namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    using Prodige.Drawing;
    using Prodige.Drawing.Styles;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using Rectangle = Prodige.Drawing.Rectangle;

    /// <summary>
    /// The shape fields are created, positioned and added to Elements only in InitializeComponent,
    /// and OnMouseMove works on whatever element HitTest returns rather than on these fields.
    /// </summary>
    public class SequencingDesignerPicture : Picture
    {
        /// <summary>
        /// The shape hit at the previous mouse move, or null over empty space; it is compared by
        /// reference to detect a change of shape.
        /// </summary>
        private Element _lastHitElement;
        /// <summary>
        /// Index the highlighted shape held in Elements before MoveToTail moved it; it is only
        /// meaningful while _lastHitElement is non-null.
        /// </summary>
        private int _lastHitZOrder;
        /// <summary>
        /// Scaling of the highlighted shape before it was set to 1.1, written back when the pointer
        /// leaves it.
        /// </summary>
        private Scaling _lastScaling;
        /// <summary>
        /// Style name of the highlighted shape before the highlight name replaced it.
        /// </summary>
        private string _lastStyle;
        /// <summary>
        /// The shape fields below are never read after InitializeComponent adds them to Elements.
        /// </summary>
        private Ellipse ellipse1;
        private Ellipse ellipse10;
        private Ellipse ellipse2;
        private Ellipse ellipse3;
        private Ellipse ellipse4;
        private Ellipse ellipse5;
        private Ellipse ellipse6;
        private Ellipse ellipse7;
        private Ellipse ellipse8;
        private Ellipse ellipse9;
        private Polyline polyline1;
        private Polyline polyline10;
        private Polyline polyline11;
        private Polyline polyline12;
        private Polyline polyline13;
        private Polyline polyline14;
        private Polyline polyline15;
        private Polyline polyline16;
        private Polyline polyline17;
        private Polyline polyline18;
        private Polyline polyline19;
        private Polyline polyline2;
        private Polyline polyline20;
        private Polyline polyline21;
        private Polyline polyline22;
        private Polyline polyline23;
        private Polyline polyline24;
        private Polyline polyline25;
        private Polyline polyline26;
        private Polyline polyline27;
        private Polyline polyline28;
        private Polyline polyline29;
        private Polyline polyline3;
        private Polyline polyline30;
        private Polyline polyline31;
        private Polyline polyline32;
        private Polyline polyline33;
        private Polyline polyline34;
        private Polyline polyline35;
        private Polyline polyline36;
        private Polyline polyline37;
        private Polyline polyline38;
        private Polyline polyline39;
        private Polyline polyline4;
        private Polyline polyline40;
        private Polyline polyline41;
        private Polyline polyline42;
        private Polyline polyline43;
        private Polyline polyline44;
        private Polyline polyline45;
        private Polyline polyline46;
        private Polyline polyline47;
        private Polyline polyline48;
        private Polyline polyline49;
        private Polyline polyline5;
        private Polyline polyline50;
        private Polyline polyline51;
        private Polyline polyline52;
        private Polyline polyline53;
        private Polyline polyline6;
        private Polyline polyline7;
        private Polyline polyline8;
        private Polyline polyline9;
        private Rectangle rectangle1;
        private Rectangle rectangle10;
        private Rectangle rectangle11;
        private Rectangle rectangle12;
        private Rectangle rectangle13;
        private Rectangle rectangle14;
        private Rectangle rectangle15;
        private Rectangle rectangle16;
        private Rectangle rectangle17;
        private Rectangle rectangle18;
        private Rectangle rectangle19;
        private Rectangle rectangle2;
        private Rectangle rectangle20;
        private Rectangle rectangle21;
        private Rectangle rectangle3;
        private Rectangle rectangle4;
        private Rectangle rectangle5;
        private Rectangle rectangle6;
        private Rectangle rectangle7;
        private Rectangle rectangle8;
        private Rectangle rectangle9;

        public SequencingDesignerPicture()
        {
            // Starts as a non-null string, so Clone in OnMouseMove is never called on null.
            this._lastStyle = string.Empty;
            // Runs after _lastStyle is set; _lastHitElement stays null, so no shape starts
            // highlighted.
            this.InitializeComponent();
        }

        /// <summary>
        /// Hover handling. A shape is highlighted when the pointer moves onto it from empty space
        /// or from a different shape. Moving within the same shape changes
        /// nothing.
        /// </summary>
        public override void OnMouseMove(ElementMouseEventArgs args)
        {
            // Lets Picture do its own mouse handling before the highlight changes.
            base.OnMouseMove(args);
            Element element;
            // Sets element to the shape under the device point, or to null when no shape is there.
            this.HitTest(args.DevicePoint, out element);
            // This branch also runs when the pointer moves from a shape to empty space; then only
            // the restore step does anything.
            if (!ReferenceEquals(element, this._lastHitElement))
            {
                if (this._lastHitElement != null)
                {
                    // Restores the scale the shape had before it was highlighted.
                    this._lastHitElement.Scaling = this._lastScaling;
                    this._lastHitElement.Style = (string) this._lastStyle.Clone();
                    // Restore the old shape before reading the new shape's index, because MoveToIndex
                    // shifts other indexes. For example, if the old shape sat at index 5 and was moved
                    // to the tail, indexes after 5 were one lower until now.
                    this.Elements.MoveToIndex(this._lastHitElement, this._lastHitZOrder);
                }
                // Nothing is highlighted when the pointer is over empty space.
                if (element != null)
                {
                    // Saved now so a later move can put this shape back at this position.
                    this._lastHitZOrder = this.Elements.IndexOf(element);
                    // Copied before the style is overwritten below. Otherwise the original name
                    // would be lost.
                    this._lastStyle = (string) element.Style.Clone();
                    // Saved rather than reset to a default, because some shapes carry their own
                    // scaling. For example, polyline23 has (1, 0.7413793) and gets exactly that
                    // back.
                    this._lastScaling = element.Scaling;
                    // Enlarges the shape by 10% on each axis.
                    element.Scaling = new Scaling(1.1, 1.1);
                    // Read before the assignment below, which replaces the name. For example,
                    // polyline1 ("Arrow2") becomes "ArrowHatch", while rectangle2 ("Arrow3") and
                    // polyline7 ("ShapeArrow12") become "ArrowSolid".
                    bool isArrow2 = element.Style == "Arrow2";
                    // Shapes styled "Arrow2" get the hatched highlight, and every other shape gets
                    // the solid fill.
                    element.Style = isArrow2 ? "ArrowHatch" : "ArrowSolid";
                    // Moved last in the collection so it draws on top of overlapping shapes.
                    this.Elements.MoveToTail(element);
                }
            }
            // Updated even when nothing is hit (null), so leaving all shapes makes the next hit
            // count as a change.
            this._lastHitElement = element;
        }

        /// <summary>
        /// Builds the fixed drawing. The order passed to Elements.AddRange sets the initial
        /// stacking order, which hover restoration returns shapes to. Shapes refer to styles by
        /// name, and those styles are registered after the shapes. BeginInit/EndInit bracket all of
        /// it.
        /// </summary>
        private void InitializeComponent()
        {
            Stroke stroke = new Stroke();
            Stroke stroke2 = new Stroke(Color.FromArgb(0x3b, 0, 0, 0xff));
            Stroke stroke3 = new Stroke(Color.FromArgb(0x3b, 0, 0, 0xff));
            Stroke stroke4 = new Stroke();
            Stroke stroke5 = new Stroke(Color.FromArgb(0x3b, 0, 0, 0xff));
            Stroke stroke6 = new Stroke();
            Stroke stroke7 = new Stroke();
            Stroke stroke8 = new Stroke(Color.FromArgb(0x3b, 0, 0, 0xff));
            Stroke stroke9 = new Stroke(Color.FromArgb(0x3b, 0, 0, 0xff));
            Stroke style = new Stroke(Color.FromArgb(0x3b, 0, 0, 0xff));
            Stroke stroke11 = new Stroke(Color.FromArgb(0x40, 0x40, 0x40));
            Stroke stroke12 = new Stroke(Color.Blue);
            Stroke stroke13 = new Stroke(new HatchFill(HatchStyle.Trellis, Color.Black, Color.FromArgb(0xff, 0xc0, 0x80)));
            this.polyline1 = new Polyline();
            this.rectangle2 = new Rectangle();
            this.polyline2 = new Polyline();
            this.rectangle3 = new Rectangle();
            this.polyline3 = new Polyline();
            this.polyline5 = new Polyline();
            this.polyline4 = new Polyline();
            this.rectangle5 = new Rectangle();
            this.rectangle4 = new Rectangle();
            this.polyline6 = new Polyline();
            this.polyline7 = new Polyline();
            this.polyline8 = new Polyline();
            this.polyline9 = new Polyline();
            this.polyline10 = new Polyline();
            this.polyline13 = new Polyline();
            this.rectangle1 = new Rectangle();
            this.rectangle6 = new Rectangle();
            this.polyline14 = new Polyline();
            this.polyline11 = new Polyline();
            this.rectangle7 = new Rectangle();
            this.polyline12 = new Polyline();
            this.polyline15 = new Polyline();
            this.rectangle8 = new Rectangle();
            this.polyline17 = new Polyline();
            this.polyline16 = new Polyline();
            this.polyline18 = new Polyline();
            this.polyline19 = new Polyline();
            this.polyline20 = new Polyline();
            this.polyline21 = new Polyline();
            this.polyline22 = new Polyline();
            this.rectangle9 = new Rectangle();
            this.polyline23 = new Polyline();
            this.rectangle10 = new Rectangle();
            this.rectangle11 = new Rectangle();
            this.rectangle12 = new Rectangle();
            this.rectangle13 = new Rectangle();
            this.polyline24 = new Polyline();
            this.rectangle14 = new Rectangle();
            this.polyline25 = new Polyline();
            this.rectangle15 = new Rectangle();
            this.rectangle16 = new Rectangle();
            this.polyline26 = new Polyline();
            this.rectangle17 = new Rectangle();
            this.polyline27 = new Polyline();
            this.rectangle18 = new Rectangle();
            this.polyline28 = new Polyline();
            this.ellipse1 = new Ellipse();
            this.ellipse2 = new Ellipse();
            this.ellipse3 = new Ellipse();
            this.ellipse4 = new Ellipse();
            this.polyline29 = new Polyline();
            this.polyline30 = new Polyline();
            this.ellipse5 = new Ellipse();
            this.ellipse6 = new Ellipse();
            this.polyline31 = new Polyline();
            this.ellipse7 = new Ellipse();
            this.ellipse8 = new Ellipse();
            this.ellipse9 = new Ellipse();
            this.ellipse10 = new Ellipse();
            this.polyline32 = new Polyline();
            this.polyline33 = new Polyline();
            this.polyline34 = new Polyline();
            this.polyline35 = new Polyline();
            this.polyline36 = new Polyline();
            this.rectangle19 = new Rectangle();
            this.polyline37 = new Polyline();
            this.polyline38 = new Polyline();
            this.rectangle20 = new Rectangle();
            this.polyline39 = new Polyline();
            this.polyline40 = new Polyline();
            this.polyline41 = new Polyline();
            this.polyline42 = new Polyline();
            this.polyline43 = new Polyline();
            this.polyline44 = new Polyline();
            this.polyline45 = new Polyline();
            this.polyline46 = new Polyline();
            this.polyline47 = new Polyline();
            this.rectangle21 = new Rectangle();
            this.polyline48 = new Polyline();
            this.polyline49 = new Polyline();
            this.polyline50 = new Polyline();
            this.polyline51 = new Polyline();
            this.polyline52 = new Polyline();
            this.polyline53 = new Polyline();
            ((ISupportInitialize) this).BeginInit();
            this.polyline1.DrawAction = ShapeDrawAction.Edge;
            this.polyline1.Points.AddRange(new Vector[] { new Vector(12f, 47f), new Vector(90f, 47f) });
            this.polyline1.Style = "Arrow2";
            this.rectangle2.CornerRadii = new Radii(3f);
            this.rectangle2.Fill = new SolidFill(Color.FromArgb(0xbf, 0xff, 0xff, 0xc0));
            this.rectangle2.Location = new Vector(82f, 42f);
            this.rectangle2.Size = new FSize(11f, 12f);
            this.rectangle2.Style = "Arrow3";
            this.polyline2.DrawAction = ShapeDrawAction.Edge;
            this.polyline2.Points.AddRange(new Vector[] { new Vector(90f, 46f), new Vector(127f, 8f) });
            this.polyline2.Style = "Arrow2";
            this.rectangle3.CornerRadii = new Radii(3f);
            this.rectangle3.Fill = new SolidFill(Color.FromArgb(0xbf, 0xff, 0xff, 0xc0));
            this.rectangle3.Location = new Vector(122f, 3f);
            this.rectangle3.Size = new FSize(11f, 12f);
            stroke.DashStyle = DashStyle.Dash;
            this.rectangle3.Stroke = stroke;
            this.rectangle3.Style = "Arrow3";
            this.polyline3.DrawAction = ShapeDrawAction.Edge;
            this.polyline3.Points.AddRange(new Vector[] { new Vector(127f, 7f), new Vector(205f, 7f) });
            this.polyline3.Style = "Arrow2";
            this.polyline5.Closed = true;
            this.polyline5.Points.AddRange(new Vector[] { new Vector(300f, 241f), new Vector(327f, 241f), new Vector(314f, 258f) });
            this.polyline4.Closed = true;
            this.polyline4.Points.AddRange(new Vector[] { new Vector(300f, 220f), new Vector(327f, 220f), new Vector(314f, 237f) });
            this.polyline4.Rotation = 180f;
            this.rectangle5.CornerRadii = new Radii(10f);
            this.rectangle5.Location = new Vector(30.00001f, 116f);
            this.rectangle5.Rotation = 90f;
            this.rectangle5.Size = new FSize(117f, 20f);
            this.rectangle5.Style = "Action3";
            this.rectangle5.Text = "Station  ";
            this.rectangle4.CornerRadii = new Radii(10f);
            this.rectangle4.Location = new Vector(52f, 115f);
            this.rectangle4.Rotation = 90f;
            this.rectangle4.Size = new FSize(117f, 20f);
            this.rectangle4.Style = "Action4";
            this.rectangle4.Text = "Channel   ";
            this.polyline6.Points.AddRange(new Vector[] { new Vector(155f, 19f), new Vector(206f, 19f) });
            this.polyline6.Style = "ShapeArrow12";
            this.polyline7.DrawAction = ShapeDrawAction.Edge;
            this.polyline7.Points.AddRange(new Vector[] { new Vector(10f, 47f), new Vector(110f, 47f) });
            this.polyline7.Style = "ShapeArrow12";
            this.polyline8.DrawAction = ShapeDrawAction.Edge;
            this.polyline8.Points.AddRange(new Vector[] { new Vector(110f, 46f), new Vector(155f, 19f) });
            this.polyline8.Style = "ShapeArrow12";
            this.polyline9.DrawAction = ShapeDrawAction.Edge;
            this.polyline9.Points.AddRange(new Vector[] { new Vector(127f, -62f), new Vector(127f, 55f) });
            stroke2.DashStyle = DashStyle.Dash;
            stroke2.Width = 4f;
            this.polyline9.Stroke = stroke2;
            this.polyline10.DrawAction = ShapeDrawAction.Edge;
            this.polyline10.Points.AddRange(new Vector[] { new Vector(87f, -62f), new Vector(87f, 51f) });
            stroke3.DashStyle = DashStyle.Dash;
            stroke3.Width = 4f;
            this.polyline10.Stroke = stroke3;
            this.polyline13.DrawAction = ShapeDrawAction.Edge;
            this.polyline13.Points.AddRange(new Vector[] { new Vector(8f, -64f), new Vector(210f, -64f), new Vector(210f, 55f), new Vector(7f, 55f), new Vector(7f, -63f) });
            stroke4.DashStyle = DashStyle.Solid;
            stroke4.Width = 1f;
            this.polyline13.Stroke = stroke4;
            this.rectangle1.Location = new Vector(7f, -87.00001f);
            this.rectangle1.Size = new FSize(200f, 20f);
            this.rectangle1.Style = "Action3";
            this.rectangle1.Text = "Sequencing";
            this.rectangle6.CornerRadii = new Radii(10f);
            this.rectangle6.Location = new Vector(226f, -2.000008f);
            this.rectangle6.Size = new FSize(117f, 20f);
            this.rectangle6.Style = "Action3";
            this.rectangle6.Text = "Configuration";
            this.polyline14.DrawAction = ShapeDrawAction.Edge;
            this.polyline14.Points.AddRange(new Vector[] { new Vector(88f, 56f), new Vector(88f, 68f) });
            this.polyline14.Style = "Arrow2";
            this.polyline11.DrawAction = ShapeDrawAction.Edge;
            this.polyline11.Points.AddRange(new Vector[] { new Vector(110f, 47f), new Vector(110f, 76f) });
            this.polyline11.Style = "ShapeArrow12";
            this.rectangle7.CornerRadii = new Radii(10f);
            this.rectangle7.Location = new Vector(62f, 131f);
            this.rectangle7.Rotation = 90f;
            this.rectangle7.Size = new FSize(117f, 20f);
            this.rectangle7.Style = "Action4";
            this.rectangle7.Text = "Channel   ";
            this.polyline12.DrawAction = ShapeDrawAction.Edge;
            this.polyline12.Points.AddRange(new Vector[] { new Vector(120f, 55f), new Vector(120f, 72f) });
            this.polyline12.Style = "ShapeArrow12";
            this.polyline15.DrawAction = ShapeDrawAction.Edge;
            this.polyline15.Points.AddRange(new Vector[] { new Vector(100f, 55f), new Vector(100f, 76f) });
            this.polyline15.Style = "ShapeArrow12";
            this.rectangle8.CornerRadii = new Radii(10f);
            this.rectangle8.Location = new Vector(42f, 131f);
            this.rectangle8.Rotation = 90f;
            this.rectangle8.Size = new FSize(117f, 20f);
            this.rectangle8.Style = "Action4";
            this.rectangle8.Text = "Channel   ";
            this.polyline17.DrawAction = ShapeDrawAction.Edge;
            this.polyline17.Points.AddRange(new Vector[] { new Vector(217f, 1f), new Vector(217f, 13f) });
            this.polyline17.Rotation = 90f;
            this.polyline17.Style = "Arrow2";
            this.polyline16.DrawAction = ShapeDrawAction.Edge;
            this.polyline16.Points.AddRange(new Vector[] { new Vector(42f, 47f), new Vector(120f, 47f) });
            this.polyline16.Style = "ShapeArrow12";
            this.polyline18.DrawAction = ShapeDrawAction.Edge;
            this.polyline18.Points.AddRange(new Vector[] { new Vector(165f, 19f), new Vector(209f, 19f) });
            this.polyline18.Style = "ShapeArrow12";
            this.polyline19.DrawAction = ShapeDrawAction.Edge;
            this.polyline19.Points.AddRange(new Vector[] { new Vector(120f, 46f), new Vector(165f, 19f) });
            this.polyline19.Style = "ShapeArrow12";
            this.polyline20.DrawAction = ShapeDrawAction.Edge;
            this.polyline20.Points.AddRange(new Vector[] { new Vector(22f, 47f), new Vector(100f, 47f) });
            this.polyline20.Style = "ShapeArrow12";
            this.polyline21.DrawAction = ShapeDrawAction.Edge;
            this.polyline21.Points.AddRange(new Vector[] { new Vector(102f, -17f), new Vector(210f, -17f) });
            this.polyline21.Style = "ShapeArrow12";
            this.polyline22.DrawAction = ShapeDrawAction.Edge;
            this.polyline22.Points.AddRange(new Vector[] { new Vector(63f, 46f), new Vector(102f, -18f) });
            this.polyline22.Style = "ShapeArrow12";
            this.rectangle9.CornerRadii = new Radii(10f);
            this.rectangle9.Location = new Vector(235f, 9f);
            this.rectangle9.Size = new FSize(117f, 20f);
            this.rectangle9.Style = "Action4";
            this.rectangle9.Text = "Channel   ";
            this.polyline23.DrawAction = ShapeDrawAction.Edge;
            this.polyline23.Points.AddRange(new Vector[] { new Vector(222.75f, 5f), new Vector(222.75f, 34f) });
            this.polyline23.Rotation = 90f;
            this.polyline23.Scaling = new Scaling(1f, 0.7413793f);
            this.polyline23.Style = "ShapeArrow12";
            this.rectangle10.CornerRadii = new Radii(10f);
            this.rectangle10.Location = new Vector(62f, 141f);
            this.rectangle10.Rotation = 90f;
            this.rectangle10.Size = new FSize(117f, 20f);
            this.rectangle10.Style = "Action4";
            this.rectangle10.Text = "Channel   ";
            this.rectangle11.CornerRadii = new Radii(10f);
            this.rectangle11.Location = new Vector(62f, 153f);
            this.rectangle11.Rotation = 90f;
            this.rectangle11.Size = new FSize(117f, 20f);
            this.rectangle11.Style = "Action4";
            this.rectangle11.Text = "Channel   ";
            this.rectangle12.CornerRadii = new Radii(10f);
            this.rectangle12.Location = new Vector(77f, 140f);
            this.rectangle12.Rotation = 90f;
            this.rectangle12.Size = new FSize(117f, 20f);
            this.rectangle12.Style = "Action4";
            this.rectangle12.Text = "Channel   ";
            this.rectangle13.CornerRadii = new Radii(10f);
            this.rectangle13.Location = new Vector(77f, 130f);
            this.rectangle13.Rotation = 90f;
            this.rectangle13.Size = new FSize(117f, 20f);
            this.rectangle13.Style = "Action4";
            this.rectangle13.Text = "Channel   ";
            this.polyline24.DrawAction = ShapeDrawAction.Edge;
            this.polyline24.Points.AddRange(new Vector[] { new Vector(135f, 55f), new Vector(135f, 83f) });
            this.polyline24.Style = "ShapeArrow12";
            this.rectangle14.CornerRadii = new Radii(10f);
            this.rectangle14.Location = new Vector(79f, 130f);
            this.rectangle14.Rotation = 90f;
            this.rectangle14.Size = new FSize(117f, 20f);
            this.rectangle14.Style = "Action4";
            this.rectangle14.Text = "Channel   ";
            this.polyline25.DrawAction = ShapeDrawAction.Edge;
            this.polyline25.Points.AddRange(new Vector[] { new Vector(137f, 55f), new Vector(137f, 83f) });
            this.polyline25.Style = "ShapeArrow12";
            this.rectangle15.CornerRadii = new Radii(10f);
            this.rectangle15.Location = new Vector(245f, 10f);
            this.rectangle15.Size = new FSize(117f, 20f);
            this.rectangle15.Style = "Action4";
            this.rectangle15.Text = "Channel   ";
            this.rectangle16.CornerRadii = new Radii(10f);
            this.rectangle16.Location = new Vector(255f, 10f);
            this.rectangle16.Size = new FSize(117f, 20f);
            this.rectangle16.Style = "Action4";
            this.rectangle16.Text = "Channel   ";
            this.polyline26.DrawAction = ShapeDrawAction.Edge;
            this.polyline26.Points.AddRange(new Vector[] { new Vector(110.5f, -49f), new Vector(110.5f, 64f) });
            this.polyline26.Rotation = 90f;
            this.polyline26.Scaling = new Scaling(1f, 1.79646f);
            stroke5.DashStyle = DashStyle.Dash;
            stroke5.Width = 4f;
            this.polyline26.Stroke = stroke5;
            this.rectangle17.CornerRadii = new Radii(10f);
            this.rectangle17.Location = new Vector(68.00001f, 116f);
            this.rectangle17.Rotation = 90f;
            this.rectangle17.Size = new FSize(117f, 20f);
            this.rectangle17.Style = "Action3";
            this.rectangle17.Text = "Parallel Grp  ";
            this.polyline27.DrawAction = ShapeDrawAction.Edge;
            this.polyline27.Points.AddRange(new Vector[] { new Vector(127f, 57f), new Vector(127f, 69f) });
            this.polyline27.Style = "Arrow2";
            this.rectangle18.CornerRadii = new Radii(10f);
            this.rectangle18.Location = new Vector(236f, -25f);
            this.rectangle18.Size = new FSize(117f, 20f);
            this.rectangle18.Style = "Action4";
            this.rectangle18.Text = "Sub Sequencing   ";
            this.polyline28.DrawAction = ShapeDrawAction.Edge;
            this.polyline28.Points.AddRange(new Vector[] { new Vector(225f, -31f), new Vector(225f, -2f) });
            this.polyline28.Rotation = 90f;
            this.polyline28.Style = "ShapeArrow12";
            this.ellipse1.Location = new Vector(441f, 162f);
            this.ellipse1.Size = new FSize(13.42105f, 15f);
            this.ellipse2.Location = new Vector(441f, 142f);
            this.ellipse2.Size = new FSize(13.42105f, 15f);
            this.ellipse3.Location = new Vector(441f, 183f);
            this.ellipse3.Size = new FSize(13.42105f, 15f);
            this.ellipse4.Location = new Vector(441f, 202f);
            this.ellipse4.Size = new FSize(13.42105f, 15f);
            this.polyline29.DrawAction = ShapeDrawAction.Edge;
            this.polyline29.Points.AddRange(new Vector[] { new Vector(448f, 201f), new Vector(448f, 124f) });
            this.polyline29.Style = "ShapeArrow12";
            this.polyline30.DrawAction = ShapeDrawAction.Edge;
            this.polyline30.Points.AddRange(new Vector[] { new Vector(477f, 171f), new Vector(477f, 125f) });
            this.polyline30.Style = "ShapeArrow12";
            this.ellipse5.Location = new Vector(470f, 163f);
            this.ellipse5.Size = new FSize(13.42105f, 15f);
            this.ellipse6.Location = new Vector(470f, 143f);
            this.ellipse6.Size = new FSize(13.42105f, 15f);
            this.polyline31.DrawAction = ShapeDrawAction.Edge;
            this.polyline31.Points.AddRange(new Vector[] { new Vector(483f, 201f), new Vector(483f, 124f) });
            this.polyline31.Style = "ShapeArrow12";
            this.ellipse7.Location = new Vector(476f, 162f);
            this.ellipse7.Size = new FSize(13.42105f, 15f);
            this.ellipse8.Location = new Vector(476f, 142f);
            this.ellipse8.Size = new FSize(13.42105f, 15f);
            this.ellipse9.Location = new Vector(476f, 183f);
            this.ellipse9.Size = new FSize(13.42105f, 15f);
            this.ellipse10.Location = new Vector(476f, 202f);
            this.ellipse10.Size = new FSize(13.42105f, 15f);
            this.polyline32.DrawAction = ShapeDrawAction.Edge;
            this.polyline32.Points.AddRange(new Vector[] { new Vector(487f, 108f), new Vector(487f, 120f) });
            this.polyline32.Style = "Arrow2";
            this.polyline33.DrawAction = ShapeDrawAction.Edge;
            this.polyline33.Points.AddRange(new Vector[] { new Vector(582.75f, 56f), new Vector(582.75f, 85f) });
            this.polyline33.Rotation = 90f;
            this.polyline33.Scaling = new Scaling(1f, 0.7413793f);
            this.polyline33.Style = "ShapeArrow12";
            this.polyline34.DrawAction = ShapeDrawAction.Edge;
            this.polyline34.Points.AddRange(new Vector[] { new Vector(448f, 107f), new Vector(448f, 119f) });
            this.polyline34.Style = "Arrow2";
            this.polyline35.DrawAction = ShapeDrawAction.Edge;
            this.polyline35.Points.AddRange(new Vector[] { new Vector(487f, 58f), new Vector(565f, 58f) });
            this.polyline35.Style = "Arrow2";
            this.polyline36.DrawAction = ShapeDrawAction.Edge;
            this.polyline36.Points.AddRange(new Vector[] { new Vector(450f, 97f), new Vector(487f, 59f) });
            this.polyline36.Style = "Arrow2";
            this.rectangle19.CornerRadii = new Radii(3f);
            this.rectangle19.Fill = new SolidFill(Color.FromArgb(0xbf, 0xff, 0xff, 0xc0));
            this.rectangle19.Location = new Vector(482f, 54f);
            this.rectangle19.Size = new FSize(11f, 12f);
            stroke6.DashStyle = DashStyle.Dash;
            this.rectangle19.Stroke = stroke6;
            this.rectangle19.Style = "Arrow3";
            this.polyline37.DrawAction = ShapeDrawAction.Edge;
            this.polyline37.Points.AddRange(new Vector[] { new Vector(470f, 97f), new Vector(515f, 70f) });
            this.polyline37.Style = "ShapeArrow12";
            this.polyline38.DrawAction = ShapeDrawAction.Edge;
            this.polyline38.Points.AddRange(new Vector[] { new Vector(368f, -13f), new Vector(570f, -13f), new Vector(570f, 106f), new Vector(367f, 106f), new Vector(367f, -12f) });
            stroke7.DashStyle = DashStyle.Solid;
            stroke7.Width = 1f;
            this.polyline38.Stroke = stroke7;
            this.rectangle20.Location = new Vector(367f, -36.00001f);
            this.rectangle20.Size = new FSize(200f, 20f);
            this.rectangle20.Style = "Action3";
            this.rectangle20.Text = "Sequencing";
            this.polyline39.DrawAction = ShapeDrawAction.Edge;
            this.polyline39.Points.AddRange(new Vector[] { new Vector(480f, 106f), new Vector(480f, 123f) });
            this.polyline39.Style = "ShapeArrow12";
            this.polyline40.DrawAction = ShapeDrawAction.Edge;
            this.polyline40.Points.AddRange(new Vector[] { new Vector(577f, 52f), new Vector(577f, 64f) });
            this.polyline40.Rotation = 90f;
            this.polyline40.Style = "Arrow2";
            this.polyline41.DrawAction = ShapeDrawAction.Edge;
            this.polyline41.Points.AddRange(new Vector[] { new Vector(402f, 98f), new Vector(480f, 98f) });
            this.polyline41.Style = "ShapeArrow12";
            this.polyline42.DrawAction = ShapeDrawAction.Edge;
            this.polyline42.Points.AddRange(new Vector[] { new Vector(525f, 70f), new Vector(569f, 70f) });
            this.polyline42.Style = "ShapeArrow12";
            this.polyline43.DrawAction = ShapeDrawAction.Edge;
            this.polyline43.Points.AddRange(new Vector[] { new Vector(480f, 97f), new Vector(525f, 70f) });
            this.polyline43.Style = "ShapeArrow12";
            this.polyline44.DrawAction = ShapeDrawAction.Edge;
            this.polyline44.Points.AddRange(new Vector[] { new Vector(382f, 98f), new Vector(460f, 98f) });
            this.polyline44.Style = "ShapeArrow12";
            this.polyline45.DrawAction = ShapeDrawAction.Edge;
            this.polyline45.Points.AddRange(new Vector[] { new Vector(462f, 34f), new Vector(570f, 34f) });
            this.polyline45.Style = "ShapeArrow12";
            this.polyline46.DrawAction = ShapeDrawAction.Edge;
            this.polyline46.Points.AddRange(new Vector[] { new Vector(423f, 96.99999f), new Vector(462f, 33f) });
            this.polyline46.Style = "ShapeArrow12";
            this.polyline47.DrawAction = ShapeDrawAction.Edge;
            this.polyline47.Points.AddRange(new Vector[] { new Vector(372f, 98f), new Vector(450f, 98f) });
            this.polyline47.Style = "Arrow2";
            this.rectangle21.CornerRadii = new Radii(3f);
            this.rectangle21.Fill = new SolidFill(Color.FromArgb(0xbf, 0xff, 0xff, 0xc0));
            this.rectangle21.Location = new Vector(442f, 93f);
            this.rectangle21.Size = new FSize(11f, 12f);
            this.rectangle21.Style = "Arrow3";
            this.polyline48.DrawAction = ShapeDrawAction.Edge;
            this.polyline48.Points.AddRange(new Vector[] { new Vector(370f, 98f), new Vector(470f, 98f) });
            this.polyline48.Style = "ShapeArrow12";
            this.polyline49.Points.AddRange(new Vector[] { new Vector(515f, 70f), new Vector(566f, 70f) });
            this.polyline49.Style = "ShapeArrow12";
            this.polyline50.DrawAction = ShapeDrawAction.Edge;
            this.polyline50.Points.AddRange(new Vector[] { new Vector(487f, -11f), new Vector(487f, 106f) });
            stroke8.DashStyle = DashStyle.Dash;
            stroke8.Width = 4f;
            this.polyline50.Stroke = stroke8;
            this.polyline51.DrawAction = ShapeDrawAction.Edge;
            this.polyline51.Points.AddRange(new Vector[] { new Vector(447f, -11f), new Vector(447f, 102f) });
            stroke9.DashStyle = DashStyle.Dash;
            stroke9.Width = 4f;
            this.polyline51.Stroke = stroke9;
            this.polyline52.DrawAction = ShapeDrawAction.Edge;
            this.polyline52.Points.AddRange(new Vector[] { new Vector(470.5f, 2f), new Vector(470.5f, 115f) });
            this.polyline52.Rotation = 90f;
            this.polyline52.Scaling = new Scaling(1f, 1.79646f);
            style.DashStyle = DashStyle.Dash;
            style.Width = 4f;
            this.polyline52.Stroke = style;
            this.polyline53.DrawAction = ShapeDrawAction.Edge;
            this.polyline53.Points.AddRange(new Vector[] { new Vector(585f, 20f), new Vector(585f, 49f) });
            this.polyline53.Rotation = 90f;
            this.polyline53.Style = "ShapeArrow12";
            this.Elements.AddRange(new Element[] { 
                this.polyline31, this.ellipse7, this.ellipse8, this.ellipse9, this.ellipse10, this.polyline29, this.polyline27, this.rectangle16, this.rectangle15, this.rectangle14, this.rectangle12, this.rectangle13, this.rectangle11, this.rectangle10, this.polyline23, this.rectangle7, 
                this.polyline11, this.polyline14, this.polyline3, this.polyline2, this.rectangle3, this.polyline5, this.polyline4, this.polyline8, this.polyline13, this.rectangle1, this.polyline12, this.polyline15, this.rectangle8, this.rectangle5, 
                this.polyline17, this.polyline16, this.polyline18, this.polyline19, this.polyline20, this.polyline21, this.polyline22, this.polyline1, this.rectangle2, this.polyline7, this.polyline6, this.rectangle9, this.polyline9, this.polyline10, 
                this.rectangle17, this.polyline24, this.polyline25, this.polyline26, this.rectangle4, this.rectangle6, this.polyline28, this.rectangle18, this.ellipse1, this.ellipse2, this.ellipse3, this.ellipse4, this.polyline30, this.ellipse5, 
                this.ellipse6, this.polyline32, this.polyline33, this.polyline34, this.polyline35, this.polyline36, this.rectangle19, this.polyline37, this.polyline38, this.rectangle20, this.polyline39, this.polyline40, this.polyline41, this.polyline42, this.polyline43, 
                this.polyline44, this.polyline45, this.polyline46, this.polyline47, this.rectangle21, this.polyline48, this.polyline49, this.polyline50, this.polyline51, this.polyline52, this.polyline53
             });
            stroke11.Width = 2f;
            stroke12.EndCap = LineCap.Round;
            stroke12.StartCap = LineCap.Round;
            stroke12.Width = 5f;
            stroke13.Width = 5f;
            this.Styles.Add(new Style("IShape11", new Stroke(new SolidFill(0.6980392f)), new SolidFill(0.09019608f), new TextAppearance(new SolidFill(0.1764706f)), null));
            this.Styles.Add(new Style("Action4", null, new SolidFill(Color.FromArgb(0xf0, 0xf0, 240)), new TextAppearance(new SolidFill(0.1372549f)), null));
            this.Styles.Add(new Style("Action2"));
            this.Styles.Add(new Style("Arrow3", stroke11, new SolidFill(Color.FromArgb(0xff, 0xff, 0xc0)), null, null));
            this.Styles.Add(new Style("Arrow2", stroke12, null, null, null));
            this.Styles.Add(new Style("ShapeArrow12", new Stroke(Color.Silver), null, null, null, "IShape11", default(StylePrecedence)));
            this.Styles.Add(new Style("Action3", null, new SolidFill(Color.Blue), new TextAppearance(Color.White), null));
            this.Styles.Add(new Style("ArrowSolid", null, new SolidFill(Color.FromArgb(0xff, 0xc0, 0x80)), null, null));
            this.Styles.Add(new Style("ArrowHatch", stroke13, null, null, null));
            ((ISupportInitialize) this).EndInit();
        }
    }
}
