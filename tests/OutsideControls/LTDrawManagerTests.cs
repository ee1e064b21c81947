using System.Drawing;
using Linear.Common;
using NUnit.Framework;
using PropertyGrid = VisualHint.SmartPropertyGrid.PropertyGrid;

namespace OBDEREN.Tests.OutsideControls
{
    public class LTDrawManagerTests
    {
        [Test]
        public void WithoutVisualStylesTheSignIsAPlainBoxWithPlusOnlyWhenCollapsed()
        {
            Assume.That(!Skybound.Windows.Forms.ThemeRenderer.Enabled, "visual styles are on");
            using (var grid = new PropertyGrid())
            using (var bitmap = new Bitmap(40, 20))
            using (var g = Graphics.FromImage(bitmap))
            {
                var manager = new LTDrawManager();
                grid.DrawManager = manager;
                var category = grid.AppendRootCategory(1, "Category");
                category.Property.ForeColor = Color.Black;
                var row = new Rectangle(0, 0, 40, 20);
                var sign = category.Property.GetSignRect(row, category);
                var center = new Point(sign.X + sign.Width / 2, sign.Y + sign.Height / 2);

                category.Property.Expanded = false;
                g.Clear(Color.White);
                manager.DrawPlusMinusSign(g, grid, row, category);
                Assert.AreEqual(Color.Black.ToArgb(), bitmap.GetPixel(sign.X, sign.Y).ToArgb());
                Assert.AreEqual(Color.Black.ToArgb(), bitmap.GetPixel(center.X - 2, center.Y).ToArgb());
                Assert.AreEqual(Color.Black.ToArgb(), bitmap.GetPixel(center.X, center.Y - 2).ToArgb());

                category.Property.Expanded = true;
                g.Clear(Color.White);
                manager.DrawPlusMinusSign(g, grid, row, category);
                Assert.AreEqual(Color.Black.ToArgb(), bitmap.GetPixel(center.X - 2, center.Y).ToArgb());
                Assert.AreEqual(Color.White.ToArgb(), bitmap.GetPixel(center.X, center.Y - 2).ToArgb());
            }
        }
    }
}
