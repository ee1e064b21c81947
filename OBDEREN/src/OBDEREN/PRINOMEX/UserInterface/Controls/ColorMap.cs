/*
 * Maps a reading to a color by placing it among six thresholds (zero, under-fault, under-warn,
 * nominal, over-warn, over-fault), which are paired by position with six fixed colors. The value
 * is clipped to the non-null thresholds and the two thresholds around it are found. The result is
 * either a blended color or a two-color gradient with a 0–1 weight.
 */
using System;
using System.Linq;
using System.Drawing;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    public class ColorMap
    {

        static Color zeroColor = Color.Black;
        static Color uvLimitColor = Color.FromArgb(0, 0, 189);
        static Color uvWarnColor = Color.FromArgb(0, 255, 255);
        static Color voutCommandColor = Color.FromArgb(132, 255, 132);
        static Color ovWarnColor = Color.FromArgb(255, 189, 0);
        static Color ovFaultColor = Color.FromArgb(189, 0, 0);
        /// <summary>
        /// Index i of this array is the color for index i of the mapValues arrays, so the two must
        /// keep the same order.
        /// </summary>
        static Color[] _mapColors = new Color[] { zeroColor, uvLimitColor, uvWarnColor, voutCommandColor, ovWarnColor, ovFaultColor };

        public static void UpdateColorMap()
        {
        }

        public Color GetColor(float actualValue, Gauge.Limits limits)
        {
            // A null limit stays null in the array, and the clip and the search both skip it, so
            // its color is never used.
            return GetColor(actualValue, new float?[] { 0, limits.UnderFault, limits.UnderWarn, limits.Nominal, limits.OverWarn, limits.OverFault });
        }

        public Color GetColor(float actualValue, float?[] mapValues)
        {
            // Clipping keeps the search inside the thresholds; interpColor below still receives
            // the unclipped value and relies on its channel clamping.
            float actualValueClip = clipValue(actualValue, mapValues);
            int i0, i1;
            // Example with thresholds 0,10,20,30,40,50 and value 25: i0=2 (20) and i1=3 (30); a
            // value exactly on a threshold gives i0 == i1.
            finlastlessthanIndex(mapValues, actualValueClip, out i0, out i1);
            Color retVal = interpColor(actualValue, _mapColors[i0], _mapColors[i1], mapValues[i0].Value, mapValues[i1].Value);
            return retVal;
        }

        public Voens.ColorGrad GetColorGrad(float actualValue, float?[] mapValues)
        {
            float actualValueClip = clipValue(actualValue, mapValues);
            int i0 = 0, i1 = 0;
            finlastlessthanIndex(mapValues, actualValueClip, out i0, out i1);
            // Fraction of the way from the lower threshold to the upper one, e.g. 25 between 20
            // and 30 gives 1 - 5/10 = 0.5; clamped because actualValue is unclipped.
            float weight = 1 - (mapValues[i1].Value - actualValue) / (mapValues[i1].Value - mapValues[i0].Value);
            weight = Math.Max(0, weight);
            weight = Math.Min(1, weight);
            // Sometimes we might have the same color/value for start and end, which means the weight=0/0 === NA.  Pick 0 in this case if it comes about
            if (float.IsNaN(weight))
            {
                weight = 0;
            }
            Voens.ColorGrad retVal = new Voens.ColorGrad(_mapColors[i0], _mapColors[i1], weight);
            return retVal;
        }

        // Clip the value to the map extents if outside the bounds.
        private float clipValue(float actualValue, float?[] mapValues)
        {
            float min = float.MaxValue;
            float max = float.MinValue;
            for (int i = 0; i < mapValues.Length; i++)
            {
                if (mapValues[i] != null)
                {
                    min = Math.Min(mapValues[i].Value, min);
                    max = Math.Max(mapValues[i].Value, max);
                }
            }
            actualValue = Math.Max(min, actualValue);
            actualValue = Math.Min(max, actualValue);
            return actualValue;
        }

        // Find the last index in the given values that is less than the current value.
        private void finlastlessthanIndex(float?[] mapValues, float actualValue, out int lastLessIndex, out int nextGreaterIndex)
        {
            int len = mapValues.Length;
            lastLessIndex = nextGreaterIndex = 0;
            for (int i = 0; i < len; i++)
            {
                // Forward pass: stops at the first non-null value above actualValue, keeping the
                // last non-null index at or below it.
                if (mapValues[i] != null && mapValues[i].Value > actualValue) { break; }
                if (mapValues[i] != null) lastLessIndex = i;
            }
            nextGreaterIndex = len - 1;
            for (int i = len - 1; i >= 0; i--)
            {
                // Backward pass mirrors it, keeping the lowest non-null index at or above
                // actualValue before a smaller value is met.
                if (mapValues[i] != null && mapValues[i].Value < actualValue) { break; }
                if (mapValues[i] != null) nextGreaterIndex = i;
            }
        }

        private Color interpColor(float actualValue, Color color1, Color color2, float value1, float value2)
        {
            float range = value2 - value1;
            // Zero Division Case - return first color
            if (range == 0)
            {
                return color1;
            }
            // weight1 and weight2 sum to 1; for 25 between (0,255,255) at 20 and (132,255,132) at
            // 30 both are 0.5, giving (66,255,193).
            float weight1 = 1 - (actualValue - value1) / range;
            float weight2 = 1 - (value2 - actualValue) / range;
            int r = (int)Math.Max(0, Math.Min(255, (color1.R * weight1 + color2.R * weight2)));
            int g = (int)Math.Max(0, Math.Min(255, (color1.G * weight1 + color2.G * weight2)));
            int b = (int)Math.Max(0, Math.Min(255, (color1.B * weight1 + color2.B * weight2)));
            return Color.FromArgb(r,g,b);
        }
    }
}
