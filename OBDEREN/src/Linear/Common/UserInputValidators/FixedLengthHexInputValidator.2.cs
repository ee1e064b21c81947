using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Linear.Common.UserInputValidators
{
    /// <summary>
    /// Parses a hex string into a ulong limited to a fixed byte width (1 to 8), reporting, without
    /// rejecting, inputs that carry more digits than fit.
    /// </summary>
    public class FixedLengthHexInputValidator
    {
        private static readonly Regex hexRegEx;

        public static ValidationResult<ulong> ValidateHexInput(string input, int numBytes)
        {
            // Call the function with full limits. It's essentially the same function (this one just assigns full
            // limits to the call). 
            ulong minVal = 0ul;
            // All-ones shifted right so only the low numBytes bytes remain, e.g. 2 bytes gives
            // 0xFFFF. numBytes 0 or above 8 gives a shift count outside 0..63, which C# masks, so
            // the range check below must still run before it matters.
            ulong maxVal = 0xFFFFFFFFFFFFFFFF >> (64 - (8 * numBytes));
            return ValidateHexInput(input, numBytes, minVal, maxVal);
        }

        /// <summary>
        /// Limits are the main difference between this function
        /// and it's counter-part. Given a value, it is either able to coerce the result into that range
        /// or it fails validation.
        /// </summary>
        public static ValidationResult<ulong> ValidateHexInput(string input,
                    int numBytes,
                    ulong? minAllowedVal, ulong? maxAllowedVal)
        {
            // The pattern is anchored at both ends, so surrounding spaces or embedded separators
            // fail the match.
            Match m = hexRegEx.Match(input);
            if (false == m.Success)
            {
                return new ValidationResult<ulong>(
                    false,
                    "Input did not conform to required pattern.");
            }

            // The range check comes after the pattern check, so malformed text with a bad byte
            // count still returns a failed result rather than throwing.
            if (numBytes < 1 || numBytes > 8)
            {
                throw new Exception(
                    "Expected the number of bytes to be in the range [1, 8]");
            }

            // Attempt to convert the hex-string into a numeric value (guaranteed to be 64-bit numeric).
            string hexDigits = m.Groups[2].ToString().TrimStart('0').PadLeft(1, '0');
            bool digitsDropped = hexDigits.Length > 16;
            if (digitsDropped)
            {
                hexDigits = hexDigits.Substring(hexDigits.Length - 16);
            }
            ulong retVal = ulong.Parse(hexDigits, System.Globalization.NumberStyles.HexNumber);

            // Here, we deal with the fact that no matter what, the input array could be properly formatted
            // but just not of the desired byte-size.
            string validationMsg = null;

            // Compute the max allowable range.
            ulong thirdByteMask = 0xFF;
            // Top byte of the allowed width, e.g. numBytes 2 gives 0xFF00; or-ing it with itself
            // minus one fills every lower bit, giving 0xFFFF.
            ulong thirdBytesValue =
                ((numBytes >= 1) ? (thirdByteMask <<
                                (8 * (numBytes - 1)))
                                : 0);
            ulong byteLimitedMask = thirdBytesValue |
                                    (thirdBytesValue - 1);

            // The oversized case checks the coerced value against the limits; a value that already
            // fits is checked against them below.
            if (digitsDropped || retVal != (retVal & byteLimitedMask))
            {
                // Keeps the low-order digits, e.g. 0x123456 with one byte gives 0x56.
                ulong coercedVal = retVal & byteLimitedMask;

                string expectedInputSuggestion =
                    String.Format("0x{0}", FormatCoercedHex(coercedVal, numBytes));

                // A null limit makes the lifted comparison false, so an absent bound never
                // rejects.
                if (coercedVal < minAllowedVal ||
                    coercedVal > maxAllowedVal)
                {
                    string expectedInputLowerBound =
                        String.Format("0x{0}", FormatCoercedHex(minAllowedVal.GetValueOrDefault(), numBytes));

                    string expectedInputUpperBound =
                        String.Format("0x{0}", FormatCoercedHex(maxAllowedVal.GetValueOrDefault(), numBytes));

                    return new ValidationResult<ulong>(
                        false,
                        String.Format("The specified range is [{0}..{1}]. Consider changing input to\n{2}",
                                        expectedInputLowerBound,
                                        expectedInputUpperBound,
                                        expectedInputSuggestion));
                }

                // The result stays valid and carries the coerced value; callers must read the
                // message to learn that it was coerced.
                validationMsg = String.Format("Value cannot fit into {0}-bytes.\nConsider replacing input with " + expectedInputSuggestion,
                                     numBytes);
                retVal = coercedVal;
            }
            else if (retVal < minAllowedVal || retVal > maxAllowedVal)
            {
                return new ValidationResult<ulong>(
                    false,
                    String.Format("The specified range is [0x{0}..0x{1}].",
                                    FormatCoercedHex(minAllowedVal.GetValueOrDefault(), numBytes),
                                    FormatCoercedHex(maxAllowedVal.GetValueOrDefault(), numBytes)));
            }

            return new ValidationResult<ulong>(
                true,
                validationMsg,
                retVal);
        }

        /// <summary>
        /// Masks to numBytes and left-pads with zeros to two digits per byte, e.g. 0x1 with two
        /// bytes gives "0001".
        /// </summary>
        private static string FormatCoercedHex(ulong val, int numBytes)
        {
            // Compute the max allowable range.
            ulong thirdByteMask = 0xFF;
            ulong thirdBytesValue =
                ((numBytes >= 1) ? (thirdByteMask <<
                                (8 * (numBytes - 1)))
                                : 0);
            ulong byteLimitedMask = thirdBytesValue |
                                    (thirdBytesValue - 1);

            string coercedResult = string.Format("{0:X}", val & byteLimitedMask);

            int expectedValidInputLength = 2 * numBytes;
            int padAmt = expectedValidInputLength - coercedResult.Length;
            if (padAmt > 0) {
                StringBuilder padBuilder = new StringBuilder();

                for (int index = 0; index < padAmt; ++index) {
                    padBuilder.Append('0');
                }

                coercedResult = string.Concat(padBuilder.ToString(), coercedResult);
            }

            return coercedResult;
        }

        static FixedLengthHexInputValidator() {
            hexRegEx = new Regex(@"^(0x)?([0-9a-fA-F]+)$", RegexOptions.IgnoreCase);
        }
    }
}
