/*
 * Draws a seven-segment digit with a decimal dot and switches each segment between a lit and a
 * dimmed style. Setting DisplayDigit makes updateSegments look up a flag mask in digitToSegments
 * and call lightSegment once for each of the seven segments. lightSegment restyles the shape
 * through segmentPaths and records the state in isLit. ShowDecimal goes through the same method
 * for the ellipse. segmentPaths can only be built after InitializeComponent, because it holds the
 * shapes that InitializeComponent creates.
 */
namespace OBDEREN.PRINOMEX.UserInterface.Controls.Symbols
{
    using ModuleInitialization;
    using Prodige.Drawing;
    using Prodige.Drawing.Styles;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using System.Runtime.CompilerServices;

    public class seven_seg_led : Picture
    {
        /// <summary>
        /// Indexed by eSegment, so slot 7 is the decimal point that ShowDecimal reads.
        /// </summary>
        private bool[] isLit = new bool[8];
        /// <summary>
        /// Null until the constructor fills it, so lightSegment would throw a
        /// NullReferenceException if it were called before then.
        /// </summary>
        private Shape[] segmentPaths;
        /// <summary>
        /// Starts at 0, but updateSegments runs only from the DisplayDigit setter, so no digit
        /// pattern is applied at construction.
        /// </summary>
        private int _displayDigit;

        /// <summary>
        /// Combined with bitwise OR in digitToSegments. The highest bit is 0x80, so every mask fits
        /// in the byte that updateSegments casts it to.
        /// </summary>
        [Flags]
        public enum eSegFlags
        {
            /// <summary>
            /// Each segment's bit is 1 &lt;&lt; (eSegment value + 1), which leaves bit 0 for
            /// SegDec.
            /// </summary>
            Seg1 = 2,
            Seg2 = 4,
            Seg3 = 8,
            Seg4 = 0x10,
            Seg5 = 0x20,
            Seg6 = 0x40,
            Seg7 = 0x80,
            SegDec = 1
        }

        /// <summary>
        /// Values 0 to 7 index both isLit and segmentPaths.
        /// </summary>
        public enum eSegment
        {
            Seg1,
            Seg2,
            Seg3,
            Seg4,
            Seg5,
            Seg6,
            Seg7,
            SegDec
        }

        /// <summary>
        /// Eleven entries, 0–9 then index 10, which lights only Seg4 and shows a minus sign.
        /// </summary>
        private eSegFlags[] digitToSegments = new eSegFlags[] { eSegFlags.Seg7 | eSegFlags.Seg6 | eSegFlags.Seg5 | eSegFlags.Seg3 | eSegFlags.Seg2 | eSegFlags.Seg1, eSegFlags.Seg6 | eSegFlags.Seg3, eSegFlags.Seg7 | eSegFlags.Seg5 | eSegFlags.Seg4 | eSegFlags.Seg3 | eSegFlags.Seg1, eSegFlags.Seg7 | eSegFlags.Seg6 | eSegFlags.Seg4 | eSegFlags.Seg3 | eSegFlags.Seg1, eSegFlags.Seg6 | eSegFlags.Seg4 | eSegFlags.Seg3 | eSegFlags.Seg2, eSegFlags.Seg7 | eSegFlags.Seg6 | eSegFlags.Seg4 | eSegFlags.Seg2 | eSegFlags.Seg1, eSegFlags.Seg7 | eSegFlags.Seg6 | eSegFlags.Seg5 | eSegFlags.Seg4 | eSegFlags.Seg2 | eSegFlags.Seg1, eSegFlags.Seg6 | eSegFlags.Seg3 | eSegFlags.Seg1, eSegFlags.Seg7 | eSegFlags.Seg6 | eSegFlags.Seg5 | eSegFlags.Seg4 | eSegFlags.Seg3 | eSegFlags.Seg2 | eSegFlags.Seg1, eSegFlags.Seg7 | eSegFlags.Seg6 | eSegFlags.Seg4 | eSegFlags.Seg3 | eSegFlags.Seg2 | eSegFlags.Seg1, eSegFlags.Seg4 };
        /// <summary>
        /// Holds the seven segment paths and segdec. ellipse1 sits beside it at picture level.
        /// </summary>
        private Group layer1;
        private Path seg1;
        private Path seg4;
        private Path seg2;
        private Path seg3;
        private Path seg7;
        private Path seg5;
        private Path seg6;
        /// <summary>
        /// Has a single start point and is not in segmentPaths, so lightSegment never changes its
        /// style.
        /// </summary>
        private Path segdec;
        private Ellipse ellipse1;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public seven_seg_led()
        {
            ModuleInitializer.Initialize();
            this.InitializeComponent();
            // This order must follow eSegment, because lightSegment indexes it by the enum value.
            // SegDec maps to ellipse1, not the segdec path.
            this.segmentPaths = new Shape[] { this.seg1, this.seg2, this.seg3, this.seg4, this.seg5, this.seg6, this.seg7, this.ellipse1 };
            // Only Seg1 and Seg2 are dimmed here. The other segments keep the styles set in
            // InitializeComponent.
            this.lightSegment(eSegment.Seg1, false);
            this.lightSegment(eSegment.Seg2, false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            PathGradientFill v1 = new PathGradientFill(GradientType.BellShape);
            this.layer1 = new Group();
            this.seg1 = new Path();
            this.seg4 = new Path();
            this.seg2 = new Path();
            this.seg3 = new Path();
            this.seg7 = new Path();
            this.seg5 = new Path();
            this.seg6 = new Path();
            this.segdec = new Path();
            this.ellipse1 = new Ellipse();
            ((ISupportInitialize) this).BeginInit();
            this.layer1.Elements.AddRange(new Element[] { this.seg1, this.seg4, this.seg2, this.seg3, this.seg7, this.seg5, this.seg6, this.segdec });
            this.seg1.PathPoints.AddRange(new PathPoint[] { new PathPoint(207.2973f, 64.5f, PointType.Start), new PathPoint(192.0854f, 80f), new PathPoint(133.0854f, 80f), new PathPoint(117.5676f, 64.5f), new PathPoint(133.0854f, 49f), new PathPoint(192.0854f, 49f), new PathPoint(207.2973f, 64.5f) });
            this.seg1.Style = StyleDictionary.Item(521162);
            this.seg4.PathPoints.AddRange(new PathPoint[] { new PathPoint(207.2973f, 146f, PointType.Start), new PathPoint(192.0854f, 161.5f), new PathPoint(133.0854f, 161.5f), new PathPoint(117.5676f, 146f), new PathPoint(133.0854f, 130.5f), new PathPoint(192.0854f, 130.5f), new PathPoint(207.2973f, 146f) });
            this.seg4.Style = StyleDictionary.Item(521162);
            this.seg2.PathPoints.AddRange(new PathPoint[] { new PathPoint(114.5f, 67.38513f, PointType.Start), new PathPoint(130f, 82.59709f), new PathPoint(130f, 127.5971f), new PathPoint(114.5f, 143.1149f), new PathPoint(99f, 127.5971f), new PathPoint(99f, 82.59709f), new PathPoint(114.5f, 67.38513f) });
            this.seg2.Style = StyleDictionary.Item(521162);
            this.seg3.PathPoints.AddRange(new PathPoint[] { new PathPoint(210.5f, 67.38513f, PointType.Start), new PathPoint(226f, 82.59709f), new PathPoint(226f, 127.5971f), new PathPoint(210.5f, 143.1149f), new PathPoint(195f, 127.5971f), new PathPoint(195f, 82.59709f), new PathPoint(210.5f, 67.38513f) });
            this.seg3.Style = StyleDictionary.Item(521162);
            this.seg7.PathPoints.AddRange(new PathPoint[] { new PathPoint(207.2973f, 228.0574f, PointType.Start), new PathPoint(192.0854f, 243.5574f), new PathPoint(133.0854f, 243.5574f), new PathPoint(117.5676f, 228.0574f), new PathPoint(133.0854f, 212.5574f), new PathPoint(192.0854f, 212.5574f), new PathPoint(207.2973f, 228.0574f) });
            this.seg7.Style = StyleDictionary.Item(521162);
            this.seg5.PathPoints.AddRange(new PathPoint[] { new PathPoint(114.5f, 149.4426f, PointType.Start), new PathPoint(130f, 164.6545f), new PathPoint(130f, 209.6545f), new PathPoint(114.5f, 225.1723f), new PathPoint(99f, 209.6545f), new PathPoint(99f, 164.6545f), new PathPoint(114.5f, 149.4426f) });
            this.seg5.Style = StyleDictionary.Item(521148);
            this.seg6.PathPoints.AddRange(new PathPoint[] { new PathPoint(210.5f, 149.4426f, PointType.Start), new PathPoint(226f, 164.6545f), new PathPoint(226f, 209.6545f), new PathPoint(210.5f, 225.1723f), new PathPoint(195f, 209.6545f), new PathPoint(195f, 164.6545f), new PathPoint(210.5f, 149.4426f) });
            this.seg6.Style = StyleDictionary.Item(521162);
            this.segdec.PathPoints.AddRange(new PathPoint[] { new PathPoint(238f, 291.25f, PointType.Start) });
            this.segdec.Style = StyleDictionary.Item(521162);
            this.segdec.Translation = new Vector(16f, -60f);
            this.ellipse1.Location = new Vector(236f, 209f);
            this.ellipse1.Size = new FSize(35.45834f, 37f);
            this.ellipse1.Style = StyleDictionary.Item(521162);
            this.Elements.AddRange(new Element[] { this.layer1, this.ellipse1 });
            v1.BlendFocus = 1f;
            v1.BlendFocusScale = 1f;
            v1.EndColor = Color.White;
            v1.FocusPoint = new Vector(0.515873f, 0.2675159f);
            v1.FocusScaling = new Scaling(0.04f, 0.04f);
            v1.PathType = PathType.Ellipse;
            v1.StartColor = Color.LightGray;
            this.Styles.Add(new Style(StyleDictionary.Item(521148), new Prodige.Drawing.Styles.Stroke(Color.FromArgb(0x11, 0xff, 0xff, 0xff)), new SolidFill(Color.FromArgb(0x15, 0x80, 0x80, 0x80)), null, null));
            this.Styles.Add(new Style(StyleDictionary.Item(521162), new Prodige.Drawing.Styles.Stroke(Color.Black), v1, null, null));
            ((ISupportInitialize) this).EndInit();
        }

        /// <summary>
        /// segmentPaths is indexed first, so an enum value above 7 throws before isLit is changed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void lightSegment(eSegment segment, bool light)
        {
            int index = (int) segment;
            // Style 521162 is the lit look and 521148 the dimmed one.
            this.segmentPaths[index].Style = light ? StyleDictionary.Item(521162) : StyleDictionary.Item(521148);
            this.isLit[index] = light;
        }

        /// <summary>
        /// The field is stored before updateSegments runs, so an out-of-range value stays stored
        /// even when the lookup throws.
        /// </summary>
        public int DisplayDigit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this._displayDigit;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Values outside 0–10 have no entry in digitToSegments, so the lookup in
                // updateSegments throws.
                this._displayDigit = value;
                this.updateSegments();
            }
        }

        /// <summary>
        /// The getter reads isLit[7], which reflects only what lightSegment last recorded for
        /// SegDec.
        /// </summary>
        public bool ShowDecimal
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this.isLit[7];
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                this.lightSegment(eSegment.SegDec, value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void updateSegments()
        {
            // For index 10 the flags are Seg4 = 0x10. Only i = 3 tests 1 << 4 = 16, so Seg4 is lit
            // and the other six are dimmed.
            eSegFlags flags = this.digitToSegments[this._displayDigit];
            byte segmentBits = (byte) flags;
            // Only the seven digit segments are set here, so the decimal point keeps its state.
            // For digit 1 the flags are 0x48, and i = 2 tests 1 << 3 = 8, which lights Seg3.
            for (int i = 0; i < 7; i++)
            {
                byte segmentMask = (byte) (1 << (i + 1));
                // The mask has exactly one bit set, so this equality acts as a test that the bit
                // is present in segmentBits.
                bool light = (segmentMask & segmentBits) == segmentMask;
                this.lightSegment((eSegment) i, light);
            }
        }
    }
}
