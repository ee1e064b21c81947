using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Design;
using System.Globalization;
using System.Runtime.CompilerServices;

namespace Linear.Common.GUI.VirtualList {
    /// <summary>
    /// Instances of this class are renderers that display images of each set bit in an enum.
    /// Drawing can be owner drawn or normal.
    /// </summary>
    public class FlagRenderer<T> : BaseRenderer {
        /// <summary>
        /// T must implement IConvertible, or the cast throws. Each key is stored as an int bit
        /// mask.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Add(T key, Object imageSelector) {
            int intKey = ((IConvertible)key).ToInt32(NumberFormatInfo.InvariantInfo);
            this.imageMap[intKey] = imageSelector;
            // Removing before adding keeps each key listed once. Re-adding a key replaces its
            // image and moves it to the end of the drawing order.
            this.keysInOrder.Remove(intKey);
            this.keysInOrder.Add(intKey);
        }

        /// <summary>
        /// Render the enum by drawing images for each matching flag
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Render(Graphics g, Rectangle r) {

            this.DrawBackground(g, r);

            IConvertible convertible = this.Aspect as IConvertible;
            if (convertible == null)
                return;
            int value = convertible.ToInt32(NumberFormatInfo.InvariantInfo);

            Point pt = r.Location;
            foreach (int k in this.keysInOrder) {
                // A key is drawn only when all its bits are set in the value, so a key of 0 always
                // matches.
                if ((value & k) == k) {
                    Image image = this.GetImage(this.imageMap[k]);
                    if (image != null) {
                        g.DrawImage(image, pt);
                        pt.X += image.Width + this.Spacing;
                    }
                }
            }
        }

        private List<int> keysInOrder = new List<int>();
        private Dictionary<int, object> imageMap = new Dictionary<int, object>();
    }
}
