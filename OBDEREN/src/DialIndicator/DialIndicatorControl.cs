/*
 * Hosts a dial inside a bordered Panel by placing an InnerDial 3 pixels in from each edge and
 * anchoring it to all four sides, so the dial resizes with the panel and keeps that margin. Every
 * public property forwards its get and set straight to the inner dial. As a result, the panel
 * holds no settings of its own beyond the reference to the dial.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using LorveRia.Shell;


namespace DialIndicator
{
    /* This wrapper control is a workaround as it is currently not possible to draw outside the
     * Bounds of a control.
     * 
     * To still be able to extend the control at the top, we re-size,
     * re-position the internal control upon instantiation. */

    /// <summary>
    /// A Windows Forms control that renders a dial indicator
    /// </summary>
    public class DialIndicatorControl : Panel
    {
        /* an instance of the inner_control to wrap the final control with the desired properties */
        private InnerDial _innerDial;

        /// <summary>
        /// The inner size is taken from the panel's size at this moment: a 200 by 100 panel yields
        /// a 194 by 94 dial at (3,3), which leaves 3 pixels on every side. Anchoring to all four
        /// edges then keeps those margins when the panel is resized later.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DialIndicatorControl()
        {
            /* create and adjust inner dial */
            _innerDial = new InnerDial
            {
                Location = new System.Drawing.Point(3, 3),
                Size = new System.Drawing.Size(Width - 6, Height - 6),
                Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top
            };

            BorderStyle = BorderStyle.FixedSingle;
            // Adding the dial as a child makes it part of the panel's control tree, so it is laid
            // out, painted and disposed along with the panel.
            Controls.Add(_innerDial);
        }

        /// <summary>
        /// Minimum and Maximum are passed through unchanged; this wrapper adds no range checks or
        /// ordering between them.
        /// </summary>
        public double Minimum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _innerDial.Minimum; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _innerDial.Minimum = value; }
        }

        public double Maximum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _innerDial.Maximum; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _innerDial.Maximum = value; }
        }

        /// <summary>
        /// Value is read back from the inner dial on every get, so the wrapper can never report a
        /// value that differs from what the dial holds.
        /// </summary>
        public double Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _innerDial.Value; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _innerDial.Value = value; }
        }

        public int NumLabels
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _innerDial.NumLabels; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _innerDial.NumLabels = value; }
        }

        public bool ShowMidLabelDots
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _innerDial.ShowMidLabelDots; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _innerDial.ShowMidLabelDots = value; }
        }

        public System.Drawing.Color ValueColor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _innerDial.ValueColor; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _innerDial.ValueColor = value; }
        }

        public System.Drawing.Color ValueTextColor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _innerDial.ValueTextColor; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _innerDial.ValueTextColor = value; }
        }

        public int TriangleWidth
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _innerDial.TriangleWidth; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _innerDial.TriangleWidth = value; }
        }

        /// <summary>
        /// Suffix is forwarded as given, including null.
        /// </summary>
        public string Suffix
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _innerDial.Suffix; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _innerDial.Suffix = value; }
        }

        /// <summary>
        /// FractionalDigits is stored on the inner dial exactly as given; this wrapper applies no
        /// bounds to it.
        /// </summary>
        public int FractionalDigits
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _innerDial.FractionalDigits; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _innerDial.FractionalDigits = value; }
        }
    }
}
