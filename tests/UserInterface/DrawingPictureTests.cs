using System.Drawing;
using System.Windows.Forms;
using NUnit.Framework;
using OBDEREN.PRINOMEX.UserInterface.Controls;
using OBDEREN.PRINOMEX.UserInterface.Controls.Symbols;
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

        /// <summary>Strongest red among the pixels with little green and blue.</summary>
        private static int MaxRed(Canvas canvas)
        {
            int max = 0;
            using (Bitmap bmp = Render(canvas))
                for (int y = 0; y < bmp.Height; y++)
                    for (int x = 0; x < bmp.Width; x++)
                    {
                        Color c = bmp.GetPixel(x, y);
                        if (c.G < 80 && c.B < 80 && c.R > max) max = c.R;
                    }
            return max;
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
                int on = MaxRed(canvas);
                led.IsLedActive = false;
                int off = MaxRed(canvas);

                Assert.That(on, Is.GreaterThan(200), "lit LED shows its red");
                Assert.That(off, Is.LessThan(on - 60), "unlit LED is darker");
            }
        }

        /// <summary>Pixels drawn dark (the outline of lit segments).</summary>
        private static int DarkPixels(Canvas canvas)
        {
            int n = 0;
            using (Bitmap bmp = Render(canvas))
                for (int y = 0; y < bmp.Height; y++)
                    for (int x = 0; x < bmp.Width; x++)
                        if (bmp.GetPixel(x, y).GetBrightness() < 0.3f) n++;
            return n;
        }

        [Test]
        public void SevenSegmentDigitEightLightsMoreThanDigitOne()
        {
            var digit = new seven_seg_led();
            using (var form = new Form { ClientSize = new Size(100, 160) })
            using (var canvas = new Canvas { Dock = DockStyle.Fill, AutoSizePicture = true, BackColor = Color.White })
            {
                form.Controls.Add(canvas);
                canvas.Picture = digit;
                form.Show();

                digit.DisplayDigit = 1;
                int one = DarkPixels(canvas);
                digit.DisplayDigit = 8;
                int eight = DarkPixels(canvas);

                Assert.That(eight, Is.GreaterThan(one * 2));
            }
        }

        [Test]
        public void NumericDisplayShowsTheMinusSignOfANegativeValue()
        {
            var display = new DigitalNumericDisplay();
            display.DisplayValue = -1.5;

            var digits = (seven_seg_led[])typeof(DigitalNumericDisplay).GetField("digits", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(display);
            // Digit 10 is the minus sign, then "1." and "5".
            Assert.That(System.Array.ConvertAll(digits, d => d.DisplayDigit), Is.EqualTo(new[] { 10, 1, 5 }));
            Assert.That(digits[1].ShowDecimal, Is.True);
        }

        [Test]
        public void NotGateDrawsItsInversionBubble()
        {
            using (var form = new Form { ClientSize = new Size(560, 300) })
            using (var canvas = new Canvas { Dock = DockStyle.Fill, BackColor = Color.White })
            {
                form.Controls.Add(canvas);
                canvas.Picture = new NotGate();
                form.Show();

                int dark = 0;
                using (Bitmap bmp = Render(canvas))
                    for (int y = 150; y < 225; y++)
                        for (int x = 480; x < 525; x++)                    // right of the triangle's tip at x 470
                            if (bmp.GetPixel(x, y).GetBrightness() < 0.3f) dark++;
                Assert.That(dark, Is.GreaterThan(200));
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
