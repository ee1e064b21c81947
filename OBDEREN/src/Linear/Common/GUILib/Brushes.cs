/*
 * Keeps shared plot background styling in static state: a brush factory that NPlot asks for a
 * brush sized to a rectangle, plus a matching back colour. SetDefaultGradientBrush replaces both
 * together, so DefaultGradientBrush and TelemetryDataPlotBackColor return the new colours from
 * then on.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using NPlot;
using Microsoft.VisualBasic.CompilerServices;

namespace Linear.Common.GUILib
{
    public class Brushes
    {
        private class GradientBrush : IRectangleBrush
        {
            private Color _c1;
            private Color _c2;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public GradientBrush(Color c1, Color c2)
            {
                _c1 = c1;
                _c2 = c2;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            Brush IRectangleBrush.Get(Rectangle rectangle)
            {
                // A zero width or height gives the gradient no span, so Inflate(1, 1) grows each
                // side by one; for example, 0x10 becomes 2x12.
                if (rectangle.Height == 0 || rectangle.Width == 0)
                {
                    rectangle.Inflate(1, 1);
                }
                LinearGradientBrush result = new LinearGradientBrush(rectangle, _c1, _c2, LinearGradientMode.Vertical);
                // Blend factors give the share of the end colour, so 1 at the top and 0 at the
                // bottom reverse the gradient: _c2 at the top fading to _c1 at the bottom.
                float[] factors = new float[] { 1f, 0f };
                float[] positions = new float[] { 0f, 1f };
                Blend gradientBlend = new Blend();
                gradientBlend.Factors = factors;
                gradientBlend.Positions = positions;
                result.Blend = gradientBlend;
                return result;
            }
        }

        private static Color _telemetryDataPlotBackColor = Color.Blue;

        /// <summary>
        /// With both stops white, the default brush paints solid white.
        /// </summary>
        private static GradientBrush mGradientBrush = new GradientBrush(Color.FromArgb(255, 255, 255), Color.FromArgb(255, 255, 255));

        public static IRectangleBrush DefaultGradientBrush
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return mGradientBrush;
            }
        }

        public static Color TelemetryDataPlotBackColor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _telemetryDataPlotBackColor;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetDefaultGradientBrush(Color color1, Color color2)
        {
            mGradientBrush = new GradientBrush(color1, color2);
            // color1 is the bottom colour of the gradient, so the plain back colour matches the
            // lower edge.
            _telemetryDataPlotBackColor = color1;
        }
    }
}
