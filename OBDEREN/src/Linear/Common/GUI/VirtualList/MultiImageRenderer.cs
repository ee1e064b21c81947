using System;
using System.Drawing;
using System.Drawing.Design;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Linear.Common.GUI.VirtualList {
    /// <summary>
    /// A MultiImageRenderer draws a number of copies of an image based on the aspect value of the model.
    /// </summary>
    /// <remarks>
    /// <para>The image can be represented as an Image, an int (being an index into the image list),
    /// or a string (being a key into the image list).</para>
    /// <para>
    /// This class works best for owner drawn cells.
    /// </para>
    /// </remarks>
    /// <example>
    /// <code>
    /// // The aspect of the model must be an IConvertible.
    /// this.listView1.Columns[3].Renderer = new MultiImageRenderer(star, 10, 0, 100);
    /// </code>
    /// </example>
    public class MultiImageRenderer : BaseRenderer {
        /// <summary>
        /// Create a MultiImageRenderer
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MultiImageRenderer() {
            this.MaxNumberImages = 10;
            this.MaximumValue = 100;
        }

        /// <summary>
        /// Create a MultiImageRenderer to draw the given image
        /// </summary>
        /// <param name="imageSelector"></param>
        /// <param name="maxImages"></param>
        /// <param name="minValue"></param>
        /// <param name="maxValue"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MultiImageRenderer(Object imageSelector, int maxImages, int minValue, int maxValue)
            : this() {
            this.ImageSelector = imageSelector;
            this.MaxNumberImages = maxImages;
            this.MinimumValue = minValue;
            this.MaximumValue = maxValue;
        }

        #region Configuration Properties

        /// <summary>
        /// What images should be drawn to represent the value 100%
        /// </summary>
        /// <remarks>
        /// This can be an Image, a string or an int. A string is treated as an image key, while an
        /// int is treated as an index into the image list.
        /// </remarks>
        public Object ImageSelector;

        /// <summary>
        /// What is the maximum number of images that should be drawn.
        /// </summary>
        public int MaxNumberImages;

        /// <summary>
        /// For what value should the number of images drawn be zero.
        /// </summary>
        public int MinimumValue;

        /// <summary>
        /// For what value should the number of images drawn be MaxNumberImages
        /// </summary>
        public int MaximumValue;

        #endregion

        /// <summary>
        /// Render the given value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Render(Graphics g, Rectangle r) {
            DrawBackground(g, r);
            Image image = this.GetImage(this.ImageSelector);
            if (image == null)
                return;

            // The aspect must be convertible to a double
            if (!(this.Aspect is IConvertible))
                return;
            // The invariant culture makes a string aspect parse with '.' as the decimal point
            // whatever the user's locale.
            double value = ((IConvertible)Aspect).ToDouble(NumberFormatInfo.InvariantInfo);

            // Work how many images we should draw. Pin value to [min, max]
            int numberOfImagesToDraw;
            // Any value above the minimum draws at least one image. With min 0, max 100,
            // MaxNumberImages 10: 0.1 gives 1, 45 gives 1 + 4 = 5, 99.9 gives 1 + 9 = 10. When max
            // is not above min, the division branch is never reached, so there is no division by
            // zero.
            if (value <= this.MinimumValue)
                numberOfImagesToDraw = 0;
            else
            if (value < this.MaximumValue)
                numberOfImagesToDraw = 1 + (int)(this.MaxNumberImages * (value - this.MinimumValue) / (this.MaximumValue - this.MinimumValue));
            else
                numberOfImagesToDraw = this.MaxNumberImages;

            // Draw the little images from the left to the right
            int width = image.Width;
            int height = image.Height;
            // Images taller than the row are scaled down, keeping their aspect ratio, and are
            // never scaled up. A 32x16 image in an 8-pixel row becomes 16x8.
            if (r.Height < image.Height) {
                width = (int)((float)image.Width * (float)r.Height / image.Height);
                height = r.Height;
            }
            Rectangle r2 = r;
            // The strip is sized for MaxNumberImages, not for the number drawn, so a partial count
            // starts where a full strip would. Ten 16-pixel images with Spacing 2 give 10 * 18 - 2
            // = 178.
            r2.Width = (this.MaxNumberImages * (width + this.Spacing)) - this.Spacing;
            r2.Height = height;
            r2 = AlignRectangle(r, r2);

            for (int i = 0; i < numberOfImagesToDraw; i++) {
                g.DrawImage(image, r2.X, r2.Y, width, height);
                r2.X += width + this.Spacing;
            }
        }
    }
}
