using System;

namespace OBDEREN.PRINOMEX.Domain
{
    /// <summary>
    /// Numeric helpers for simulated and measured values.
    /// </summary>
    public static class MathTools
    {
        /// <summary>
        /// True when the two values are equal to within rounding (a relative 1e-9, or 1e-9 near
        /// zero), so a value set again after a round trip through arithmetic counts as unchanged.
        /// </summary>
        public static bool compareDoubleValues(double a, double b)
        {
            if (a == b)
                return true;
            if (double.IsNaN(a) || double.IsNaN(b) || double.IsInfinity(a) || double.IsInfinity(b))
                return false;
            double scale = Math.Max(1.0, Math.Max(Math.Abs(a), Math.Abs(b)));
            return Math.Abs(a - b) <= 1e-9 * scale;
        }
    }
}
