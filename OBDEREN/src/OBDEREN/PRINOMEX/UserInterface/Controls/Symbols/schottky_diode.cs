/*
 * Builds a fixed diode symbol from seven straight, edge-drawn paths in a translated group and a
 * closed, black-filled triangle, and registers styles on the picture under StyleDictionary keys.
 * The Style key of each path matches one registered with a black stroke of width 2.
 */
namespace OBDEREN.PRINOMEX.UserInterface.Controls.Symbols
{
    using ModuleInitialization;
    using Prodige.Drawing;
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Only the paths inside g8012 are shifted by its (20, 10) translation, while polyline1 sits
    /// outside the group, so its points are already in picture coordinates.
    /// </summary>
    public class schottky_diode : Picture
    {
        private Group g8012;
        private Path path7119;
        private Path path8000;
        private Path path8002;
        private Path path1315;
        private Path path1317;
        private Path path1318;
        private Path path1320;
        private Polyline polyline1;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public schottky_diode()
        {
            // Called first, ahead of any element creation or StyleDictionary lookup in
            // InitializeComponent.
            ModuleInitializer.Initialize();
            this.InitializeComponent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.g8012 = new Group();
            this.path1320 = new Path();
            this.path1318 = new Path();
            this.path1317 = new Path();
            this.path1315 = new Path();
            this.path8002 = new Path();
            this.path8000 = new Path();
            this.path7119 = new Path();
            this.polyline1 = new Polyline();
            ((ISupportInitialize) this).BeginInit();
            this.g8012.Elements.AddRange(new Element[] { this.path7119, this.path8000, this.path8002, this.path1315, this.path1317, this.path1318, this.path1320 });
            this.g8012.Translation = new Vector(20f, 10f);
            this.path1320.DrawAction = ShapeDrawAction.Edge;
            this.path1320.PathPoints.AddRange(new PathPoint[] { new PathPoint(87.80896f, 83.93958f, PointType.Start), new PathPoint(87.80896f, 80.28293f) });
            this.path1320.Style = StyleDictionary.Item(520808);
            this.path1318.DrawAction = ShapeDrawAction.Edge;
            this.path1318.PathPoints.AddRange(new PathPoint[] { new PathPoint(96.95049f, 65.65659f, PointType.Start), new PathPoint(96.95049f, 62f) });
            this.path1318.Style = StyleDictionary.Item(520828);
            this.path1317.DrawAction = ShapeDrawAction.Edge;
            this.path1317.PathPoints.AddRange(new PathPoint[] { new PathPoint(87.80896f, 83.93948f, PointType.Start), new PathPoint(92.37974f, 83.93948f) });
            this.path1317.Style = StyleDictionary.Item(520848);
            this.path1315.DrawAction = ShapeDrawAction.Edge;
            this.path1315.PathPoints.AddRange(new PathPoint[] { new PathPoint(92.37969f, 62f, PointType.Start), new PathPoint(96.95036f, 62f) });
            this.path1315.Style = StyleDictionary.Item(520868);
            this.path8002.DrawAction = ShapeDrawAction.Edge;
            this.path8002.PathPoints.AddRange(new PathPoint[] { new PathPoint(92.37969f, 72.96973f, PointType.Start), new PathPoint(124.375f, 72.96973f) });
            this.path8002.Style = StyleDictionary.Item(520888);
            this.path8000.DrawAction = ShapeDrawAction.Edge;
            this.path8000.PathPoints.AddRange(new PathPoint[] { new PathPoint(92.37969f, 62f, PointType.Start), new PathPoint(92.37969f, 83.93948f) });
            this.path8000.Style = StyleDictionary.Item(520908);
            this.path7119.DrawAction = ShapeDrawAction.Edge;
            this.path7119.PathPoints.AddRange(new PathPoint[] { new PathPoint(42.10156f, 72.96973f, PointType.Start), new PathPoint(74.09677f, 72.96973f) });
            this.path7119.Style = StyleDictionary.Item(520928);
            this.polyline1.Closed = true;
            this.polyline1.Fill = new Prodige.Drawing.Styles.SolidFill(Color.Black);
            this.polyline1.Points.AddRange(new Vector[] { new Vector(93.55596f, 71.1875f), new Vector(93.3125f, 94.8125f), new Vector(113.1875f, 83.0625f) });
            this.Elements.AddRange(new Element[] { this.g8012, this.polyline1 });
            Prodige.Drawing.Styles.Stroke stroke = new Prodige.Drawing.Styles.Stroke(Color.FromArgb(0, 0, 0));
            stroke.Width = 1.5f;
            Prodige.Drawing.Styles.Stroke stroke2 = new Prodige.Drawing.Styles.Stroke(Color.FromArgb(0, 0, 0));
            stroke2.Width = 1.5f;
            Prodige.Drawing.Styles.Stroke stroke3 = new Prodige.Drawing.Styles.Stroke(Color.FromArgb(0, 0, 0));
            stroke3.Width = 1.5f;
            Prodige.Drawing.Styles.Stroke stroke4 = new Prodige.Drawing.Styles.Stroke(Color.FromArgb(0, 0, 0));
            stroke4.Width = 2f;
            Prodige.Drawing.Styles.Stroke stroke5 = new Prodige.Drawing.Styles.Stroke(Color.FromArgb(0, 0, 0));
            stroke5.Width = 2f;
            Prodige.Drawing.Styles.Stroke stroke6 = new Prodige.Drawing.Styles.Stroke(Color.FromArgb(0, 0, 0));
            stroke6.Width = 2f;
            Prodige.Drawing.Styles.Stroke stroke7 = new Prodige.Drawing.Styles.Stroke(Color.FromArgb(0, 0, 0));
            stroke7.Width = 2f;
            Prodige.Drawing.Styles.Stroke stroke8 = new Prodige.Drawing.Styles.Stroke(Color.FromArgb(0, 0, 0));
            stroke8.Width = 2f;
            Prodige.Drawing.Styles.Stroke stroke9 = new Prodige.Drawing.Styles.Stroke(Color.FromArgb(0, 0, 0));
            stroke9.Width = 2f;
            Prodige.Drawing.Styles.Stroke stroke10 = new Prodige.Drawing.Styles.Stroke(Color.FromArgb(0, 0, 0));
            stroke10.Width = 2f;
            Prodige.Drawing.Styles.Stroke stroke11 = new Prodige.Drawing.Styles.Stroke(Color.FromArgb(0, 0, 0));
            stroke11.Width = 2f;
            Prodige.Drawing.Styles.Stroke stroke12 = new Prodige.Drawing.Styles.Stroke(Color.FromArgb(0, 0, 0));
            stroke12.Width = 2f;
            Prodige.Drawing.Styles.Stroke stroke13 = new Prodige.Drawing.Styles.Stroke(Color.FromArgb(0, 0, 0));
            stroke13.Width = 2f;
            this.Styles.Add(new Prodige.Drawing.Styles.Style(StyleDictionary.Item(520948), stroke, null, null, null));
            this.Styles.Add(new Prodige.Drawing.Styles.Style(StyleDictionary.Item(520968), stroke2, new Prodige.Drawing.Styles.SolidFill(Color.FromArgb(0xff, 0xff, 0xff)), null, null));
            this.Styles.Add(new Prodige.Drawing.Styles.Style(StyleDictionary.Item(520988), stroke3, new Prodige.Drawing.Styles.SolidFill(Color.FromArgb(0xff, 0xff, 0xff)), null, null));
            this.Styles.Add(new Prodige.Drawing.Styles.Style(StyleDictionary.Item(521008), null, new Prodige.Drawing.Styles.SolidFill(Color.FromArgb(0, 0, 0)), null, null));
            this.Styles.Add(new Prodige.Drawing.Styles.Style(StyleDictionary.Item(521028), null, new Prodige.Drawing.Styles.SolidFill(Color.FromArgb(0, 0, 0)), null, null));
            this.Styles.Add(new Prodige.Drawing.Styles.Style(StyleDictionary.Item(520928), stroke4, null, null, null));
            this.Styles.Add(new Prodige.Drawing.Styles.Style(StyleDictionary.Item(521048), stroke5, null, null, null));
            this.Styles.Add(new Prodige.Drawing.Styles.Style(StyleDictionary.Item(521068), stroke6, null, null, null));
            this.Styles.Add(new Prodige.Drawing.Styles.Style(StyleDictionary.Item(521088), stroke7, null, null, null));
            this.Styles.Add(new Prodige.Drawing.Styles.Style(StyleDictionary.Item(520908), stroke8, null, null, null));
            this.Styles.Add(new Prodige.Drawing.Styles.Style(StyleDictionary.Item(520888), stroke9, null, null, null));
            this.Styles.Add(new Prodige.Drawing.Styles.Style(StyleDictionary.Item(520868), stroke10, null, null, null));
            this.Styles.Add(new Prodige.Drawing.Styles.Style(StyleDictionary.Item(520848), stroke11, null, null, null));
            this.Styles.Add(new Prodige.Drawing.Styles.Style(StyleDictionary.Item(520828), stroke12, null, null, null));
            this.Styles.Add(new Prodige.Drawing.Styles.Style(StyleDictionary.Item(520808), stroke13, null, null, null));
            this.Styles.Add(new Prodige.Drawing.Styles.Style(StyleDictionary.Item(521108), null, new Prodige.Drawing.Styles.SolidFill(Color.FromArgb(0, 0, 0)), null, null));
            this.Styles.Add(new Prodige.Drawing.Styles.Style(StyleDictionary.Item(521128), null, new Prodige.Drawing.Styles.SolidFill(Color.FromArgb(0, 0, 0)), null, null));
            ((ISupportInitialize) this).EndInit();
        }
    }
}
