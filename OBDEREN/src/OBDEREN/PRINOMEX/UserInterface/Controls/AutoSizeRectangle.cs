/*
 * Draws one rectangle element with text and, when auto-sizing is on, resizes the picture to fit
 * that text. Changing Text or enabling AutoSize calls MarkToFit, which only sets flags; the next
 * background draw attaches DisplayUpdating to Display.Updating, and on that event FitSize measures
 * the text, adds padding, clamps to minSize and assigns Size. The handler detaches once a fit
 * succeeds, and SetBoundsCore copies every bounds change onto the inner rectangle.
 */
namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;

    using Prodige.Drawing;
    using Prodige.Drawing.Styles;

    using Rectangle = Prodige.Drawing.Rectangle;
    using System.Runtime.CompilerServices;

    public class AutoSizeRectangle : Picture
    {

        #region Members

        // data

        private Rectangle rectangle;
        private bool autoSize;
        private FSize minSize;
        /// <summary>
        /// True from MarkToFit until a fit completes; while set, more text changes do not
        /// reschedule, so several edits before a display update cause one fit.
        /// </summary>
        private bool updateSize;
        private bool _needAutoFit;
        /// <summary>
        /// Records that DisplayUpdating was attached, so the next draw detaches before reattaching
        /// instead of stacking handlers.
        /// </summary>
        private bool _subscribed = false;



        #endregion


        #region Constructors

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AutoSizeRectangle()
        {
            rectangle = new Rectangle();
            Elements.Add(rectangle);
            autoSize = true;
            minSize = FSize.Empty;
        }

        #endregion


        #region Properties


        [DefaultValue("")]
        [Category("Text")]
        [Description("The text displayed within the rectangle.")]
        public string Text
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return rectangle.Text; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Setting the same text returns early and schedules no refit.
                if (rectangle.Text == value) return;

                rectangle.Text = value;
                MarkToFit();
            }
        }

        [DefaultValue(0f)]
        [Category("Geometry")]
        [Description("The radius of the arcs forming the corners of the rectangle.")]
        public float CornerRadius
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return rectangle.CornerRadius; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { rectangle.CornerRadius = value; }
        }


        [DefaultValue(true)]
        [Category("Geometry")]
        [Description("If true, the rectangle is automatically resized to display the entire Text string.")]
        public bool AutoSize
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return autoSize; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Turning AutoSize on schedules a fit; turning it off also calls MarkToFit, which
                // then returns at once because autoSize is false.
                if (autoSize == value) return;

                autoSize = value;
                MarkToFit();
            }
        }


        #endregion



        #region Graphics

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnDrawBackground(DrawEventArgs drawArgs)
        {
            // The handler is attached here, at draw time, rather than in MarkToFit, so a fit is
            // scheduled only once the picture is drawn.
            if (_needAutoFit)
            {
                if (_subscribed) Display.Updating -= new EventHandler(DisplayUpdating);
                Display.Updating += new EventHandler(DisplayUpdating);
                _subscribed = true;
                _needAutoFit = false;
            }

            base.OnDrawBackground(drawArgs);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool SetBoundsCore(FRectangle bounds, BoundsChanges changes)
        {
            // Every bounds change is copied to the inner rectangle, and true is returned whatever
            // the changes are.
            rectangle.Bounds = bounds;
            return true;
        }

        #endregion



        #region RuntimeControls


        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MarkToFit()
        {
            if (updateSize || !autoSize)
                return;

            updateSize = true;
            _needAutoFit = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DisplayUpdating(object sender, EventArgs e)
        {
            // FitSize returns false only without a canvas; the handler then stays attached and
            // retries on the next display update.
            if (FitSize())
            {
                updateSize = false;
                Display.Updating -= new EventHandler(DisplayUpdating);
            }



        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool FitSize()
        {
            // Nothing to fit counts as done, so DisplayUpdating detaches.
            if (!updateSize || !autoSize)
            {
                return true;
            }

            Canvas canvas = GetCanvas();
            if (canvas == null) return false;

            TextAppearance appearance = rectangle.GetDisplayedTextAppearance(null);

            using (Graphics g = canvas.CreateGraphics())
            {

                using (Font font = appearance.ToFont())
                {
                    using (StringFormat format = new StringFormat())
                    {
                        format.Trimming = StringTrimming.None;
                        // NoWrap measures the text as one line, so width grows with the text
                        // instead of wrapping.
                        format.FormatFlags =
                            StringFormatFlags.NoWrap |
                            StringFormatFlags.NoClip;

                        if (appearance.IncludeTrailingSpaces)
                            format.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
                        if (appearance.Vertical)
                            format.FormatFlags |= StringFormatFlags.DirectionVertical;


                        // Just a plain old measure is fine for this
                        FSize size = (FSize)g.MeasureString(Text, font, PointF.Empty, format);

                        // Example: a 50 by 13 measurement with padding 2 left, 2 right, 1 top, 1
                        // bottom gives 54 by 15, then each side is raised to minSize if smaller.
                        size.Width += appearance.LeftPadding + appearance.RightPadding;
                        size.Height += appearance.TopPadding + appearance.BottomPadding;

                        if (size.Width < minSize.Width)
                            size.Width = minSize.Width;
                        if (size.Height < minSize.Height)
                            size.Height = minSize.Height;


                        Size = (Prodige.Drawing.FSize)size;


                    }
                }
            }


            return true;
        }



        #endregion

    }
}
