using System.Collections.Generic;
using System.Drawing;
using GraphLib;
using NPlot;
using NUnit.Framework;

namespace OBDEREN.Tests.OutsideControls
{
    public class ReferenceWaveformPlotTests
    {
        private class Waveform : IPlottableReferenceWaveform
        {
            public List<PointD> Points { get; } = new List<PointD> { new PointD(0, 0), new PointD(10, 5), new PointD(40, 5) };
            public Color LineColor => Color.Red;
            public float LineWidth => 3;
        }

        [Test]
        public void WaveformIsPaddedAndDrawnOnThePlotSurface()
        {
            using (var plot = new CltReferenceWaveformPlot { Size = new Size(300, 200) })
            using (var bitmap = new Bitmap(300, 200))
            {
                var waveform = new Waveform();
                plot.ReferenceWaveforms.Add(waveform);
                plot.UpdateGraph();

                var surface = (NPlot.Windows.PlotSurface2D)plot.Controls[0];
                // The time axis runs 10 % of the last time past both ends, and the waveform is
                // held flat out to both edges.
                Assert.AreEqual(-4, surface.XAxis1.WorldMin, 1e-9);
                Assert.AreEqual(44, surface.XAxis1.WorldMax, 1e-9);
                Assert.AreEqual(5, waveform.Points.Count);
                Assert.AreEqual(-4, waveform.Points[0].X, 1e-9);
                Assert.AreEqual(6, surface.YAxis1.WorldMax, 1e-9);

                surface.DrawToBitmap(bitmap, new Rectangle(0, 0, 300, 200));
                int red = 0;
                for (int x = 0; x < bitmap.Width; x++)
                    for (int y = 0; y < bitmap.Height; y++)
                        if (bitmap.GetPixel(x, y).ToArgb() == Color.Red.ToArgb()) red++;
                Assert.Greater(red, 100);
            }
        }
    }
}
