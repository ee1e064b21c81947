using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Linear.Common.Utilities
{
    /// <summary>
    /// Number to text and back for the grids and dashboards: values are shown to a number of
    /// significant figures with an SI prefix ahead of the unit (0.0005 V shows as "500µV"; whole
    /// digits of the prefixed number are never dropped), and typed text is read back with the
    /// same prefixes ("1.2 mV", "3k", "2.5e-3").
    /// </summary>
    public static class NumUtil
    {
        private const string Prefixes = "fpnµm kMGT";
        private const int LowestExponent = -15;

        private static readonly Regex _numberPart =
            new Regex(@"^\s*([+-]?(?:\d+\.?\d*|\.\d+)(?:[eE][+-]?\d+)?)\s*(.*?)\s*$", RegexOptions.Compiled);

        /// <summary>
        /// Formats a value to SigFigs significant figures with an SI prefix and the unit text
        /// appended. With createSpaces a space separates the number from prefix and unit.
        /// </summary>
        public static string FormatNum(this double value, int SigFigs, string Unit = "", bool createSpaces = true)
        {
            if (Unit == null)
                Unit = "";
            if (SigFigs < 1)
                SigFigs = 1;

            if (double.IsNaN(value) || double.IsInfinity(value))
                return Join(value.ToString(CultureInfo.InvariantCulture), "", Unit, createSpaces);

            if (value == 0.0)
                return Join(0.0.ToString("F" + (SigFigs - 1), CultureInfo.InvariantCulture), "", Unit, createSpaces);

            double magnitude = Math.Abs(value);
            int exponent = (int)Math.Floor(Math.Log10(magnitude) / 3.0) * 3;
            exponent = Math.Max(LowestExponent, Math.Min(exponent, LowestExponent + 3 * (Prefixes.Length - 1)));

            double scaled = RoundSignificant(value / Math.Pow(10.0, exponent), SigFigs);
            // Rounding can carry into the next prefix, e.g. 999.96 to 3 figures is 1.00k.
            if (Math.Abs(scaled) >= 1000.0 && exponent < LowestExponent + 3 * (Prefixes.Length - 1))
            {
                exponent += 3;
                scaled = RoundSignificant(value / Math.Pow(10.0, exponent), SigFigs);
            }

            int digitsBeforePoint = Math.Abs(scaled) < 1.0 ? 1 : (int)Math.Floor(Math.Log10(Math.Abs(scaled))) + 1;
            int decimals = Math.Max(0, SigFigs - digitsBeforePoint);
            string number = scaled.ToString("F" + decimals, CultureInfo.InvariantCulture);
            string prefix = Prefixes[(exponent - LowestExponent) / 3].ToString().Trim();

            return Join(number, prefix, Unit, createSpaces);
        }

        /// <summary>
        /// Reads a number typed with an optional SI prefix and unit, e.g. "1.5 mV" gives 0.0015.
        /// Throws FormatException when the text does not start with a number.
        /// </summary>
        public static double ParseNum(this string text)
        {
            Match m = _numberPart.Match(text);
            if (!m.Success)
                throw new FormatException(string.Format("'{0}' is not a number", text));

            double value = double.Parse(m.Groups[1].Value, NumberStyles.Float, CultureInfo.InvariantCulture);
            string rest = m.Groups[2].Value;
            if (rest.Length == 0)
                return value;

            int exponent = PrefixExponent(rest[0]);
            return exponent == 0 ? value : value * Math.Pow(10.0, exponent);
        }

        private static int PrefixExponent(char c)
        {
            switch (c)
            {
                case 'f': return -15;
                case 'p': return -12;
                case 'n': return -9;
                case 'u':
                case 'µ':
                case 'μ': return -6;
                case 'm': return -3;
                case 'k':
                case 'K': return 3;
                case 'M': return 6;
                case 'G': return 9;
                case 'T': return 12;
                default: return 0;
            }
        }

        private static double RoundSignificant(double value, int sigFigs)
        {
            if (value == 0.0)
                return 0.0;
            // The mantissa is below 1000 here, so its whole digits are kept even when they
            // exceed SigFigs (25.3 to one figure stays 25).
            int digitsBeforePoint = (int)Math.Floor(Math.Log10(Math.Abs(value))) + 1;
            int decimals = Math.Max(0, sigFigs - digitsBeforePoint);
            return Math.Round(value, Math.Min(decimals, 15), MidpointRounding.AwayFromZero);
        }

        private static string Join(string number, string prefix, string unit, bool createSpaces)
        {
            string suffix = prefix + unit;
            if (suffix.Length == 0)
                return number;
            return createSpaces ? number + " " + suffix : number + suffix;
        }
    }
}
