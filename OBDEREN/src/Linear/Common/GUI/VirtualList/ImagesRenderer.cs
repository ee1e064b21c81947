using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using Point = System.Drawing.Point;

namespace Linear.Common.GUI.VirtualList {
    /// <summary>
    /// An ImagesRenderer draws a collection of images that are the aspect of the given model object.
    /// </summary>
    /// <remarks>
    /// <para>The image can be represented as an Image, an int (being an index into the image list),
    /// or a string (being a key into the image list).</para>
    /// <para>
    /// This class works best for owner drawn cells. Normal cells are also supported.
    /// </para>
    /// </remarks>
    /// <example>
    /// <code>
    /// 
    /// // Draw a star for all entries in the "Ratings" column
    /// this.listView1.Columns[3].Renderer = new ImagesRenderer();
    /// 
    /// 
    /// protected ArrayList GetRating(Object rowObject) {
    ///    ArrayList list = new ArrayList();
    ///    list.Add(stars);
    ///    list.Add(halfStar);
    ///    return list;
    /// }
    /// </code>
    /// </example>
    public class ImagesRenderer : BaseRenderer {
        /// <summary>
        /// Draw each image of the aspect collection, left to right
        /// </summary>
        /// <param name="g"></param>
        /// <param name="r"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Render(Graphics g, Rectangle r) {
            // The background is drawn before any check, so a cell whose aspect is not a collection
            // still gets its background.
            this.DrawBackground(g, r);

            // A null aspect, or one that is not an ICollection, draws nothing further.
            ICollection images = this.Aspect as ICollection;
            if (images == null)
                return;

            Point pt = r.Location;
            // Items that resolve to no image are skipped and take no space; each drawn image is
            // placed at its own size, followed by Spacing.
            foreach (object x in images) {
                Image image = this.GetImage(x);
                if (image != null) {
                    g.DrawImage(image, pt);
                    pt.X += image.Width + this.Spacing;
                }
            }
        }
    }
}
