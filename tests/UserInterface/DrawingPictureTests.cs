using System.Drawing;
using System.Windows.Forms;
using NUnit.Framework;
using OBDEREN.PRINOMEX.UserInterface.Controls;
using Prodige.Drawing;

namespace OBDEREN.Tests.UserInterface
{
    /// <summary>
    /// Pictures of the program shown on a canvas: what they draw follows the values they are given,
    /// and clicks on the canvas reach the picture's elements.
    /// </summary>
    [TestFixture]
    [Apartment(System.Threading.ApartmentState.STA)]
    public class DrawingPictureTests
    {
        /// <summary>Canvas that can be clicked from a test.</summary>
        private class ClickableCanvas : Canvas
        {
            public void ClickAt(Point p)
            {
                var e = new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0);
                OnMouseMove(e);
                OnMouseDown(e);
                OnMouseUp(e);
                OnMouseClick(e);
            }
        }

        private static Bitmap Render(Canvas canvas)
        {
            var bmp = new Bitmap(canvas.Width, canvas.Height);
            canvas.DrawToBitmap(bmp, new System.Drawing.Rectangle(0, 0, canvas.Width, canvas.Height));
            return bmp;
        }

        private static Color ColorAtCentre(Picture picture, Canvas canvas)
        {
            using (Bitmap bmp = Render(canvas))
            {
                FRectangle b = picture.DeviceBounds;
                return bmp.GetPixel((int)b.Center.X, (int)b.Center.Y);
            }
        }

        [Test]
        public void LedShowsItsActiveColourOnlyWhenActive()
        {
            var led = new LED();
            led.ActiveColor = Color.Red;
            using (var form = new Form { ClientSize = new Size(120, 120) })
            using (var canvas = new Canvas { Dock = DockStyle.Fill, AutoSizePicture = true, BackColor = Color.White })
            {
                form.Controls.Add(canvas);
                canvas.Picture = led;
                form.Show();

                led.IsLedActive = true;
                Color on = ColorAtCentre(led, canvas);
                led.IsLedActive = false;
                Color off = ColorAtCentre(led, canvas);

                Assert.That(on.R, Is.GreaterThan(on.G + 60), "lit LED is red");
                Assert.That(on.R, Is.GreaterThan(off.R + 40), "unlit LED is darker");
            }
        }

        [Test]
        public void ClickOnPowerIndicatorRequestsTheOppositeState()
        {
            var indicator = new PowerIndicator { IsOn = true };
            int changes = 0;
            indicator.PowerStateChanged += (s, e) => changes++;
            using (var form = new Form { ClientSize = new Size(100, 100) })
            using (var canvas = new ClickableCanvas { Dock = DockStyle.Fill, AutoSizePicture = true })
            {
                form.Controls.Add(canvas);
                canvas.Picture = indicator;
                form.Show();

                FRectangle b = indicator.DeviceBounds;
                canvas.ClickAt(new Point((int)b.Center.X, (int)b.Center.Y));

                Assert.That(changes, Is.EqualTo(1));
                Assert.That(indicator.RequestedOn, Is.False);
            }
        }
    }
}
