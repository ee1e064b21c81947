/*
 * Checks that input is an optionally 0x-prefixed hex string and turns it into a byte array, least
 * significant byte first, with one byte per two digits. The low 16 digits are parsed into a ulong
 * for the first eight bytes, and any higher bytes are read straight from the digit text. A byte
 * limit only adds a warning message with a masked suggestion; the result stays valid and the array
 * is still built from every digit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Linear.Common.UserInputValidators
{
    public class VariableLengthHexInputValidator
    {
        private static readonly Regex hexRegEx;

        public static ValidationResult<byte[]> ValidateHexInput(string input, int? numBytesAllowed)
        {
            Match m = hexRegEx.Match(input);
            if (false == m.Success)
            {
                return new ValidationResult<byte[]>(
                    false,
                    "Input did not conform to required pattern.");
            }

            // Only the low 16 digits fit into a ulong; the bytes above them are read from the
            // digits when the array is built.
            string hexDigits = m.Groups[2].ToString();
            // Taking the substring from the end keeps at most 16 digits so ulong.Parse cannot
            // overflow; shorter input is parsed whole.
            ulong retVal =
                ulong.Parse(hexDigits.Substring(Math.Max(0, hexDigits.Length - 16)),
                            System.Globalization.NumberStyles.HexNumber);

            string validationMsg = null;

            // If final result is too long, truncate to max allowable length.
            // Do this here, so we don't have to process as many digits later.
            if (true == numBytesAllowed.HasValue)
            {
                // Compute the max allowable range.
                ulong thirdByteMask = 0xFF;
                ulong thirdBytesValue =
                    ((numBytesAllowed.GetValueOrDefault() >= 1) ? (thirdByteMask <<
                                    (8 * (numBytesAllowed.GetValueOrDefault() - 1)))
                                    : 0);
                ulong byteLimitedMask = thirdBytesValue |
                                        (thirdBytesValue - 1);

                // Warns when the parsed low digits have bits above the limit, or when there are
                // more than 16 significant digits, which the mask test cannot see; with two bytes
                // the mask is 0xFFFF, so 0x12345 warns.
                if (retVal != (retVal & byteLimitedMask) || hexDigits.TrimStart('0').Length > 16)
                {
                    ulong coercedVal = retVal & byteLimitedMask;

                    string coercedResult = string.Format("{0:X}", coercedVal);

                    int expectedValidInputLength = 2 * numBytesAllowed.GetValueOrDefault();
                    // Pads the suggestion with leading zeros to two digits per byte, e.g. 0x5 at
                    // two bytes becomes 0x0005.
                    int padAmt = expectedValidInputLength - coercedResult.Length;
                    if (padAmt > 0) {
                        var padBuilder = new StringBuilder();
                        for (int index = 0; index < padAmt; ++index) {
                            padBuilder.Append('0');
                        }

                        coercedResult = padBuilder.ToString() + coercedResult;
                    }

                    string expectedInputSuggestion = String.Format("0x{0}", coercedResult);

                    validationMsg = String.Format("Value cannot fit into {0}-bytes, Consider replacing input with " + expectedInputSuggestion, numBytesAllowed.GetValueOrDefault());
                }
            }

            // Leading zeros count, so 0x0001 yields two bytes.
            int numDigits = m.Groups[2].ToString().Length;

            var paddedArray = new byte[(int)Math.Ceiling((double)numDigits / 2.0d)];
            // Bytes 0 to 7 come from retVal; from byte 8 on, two digits are cut from the right end
            // of the text, or one when an odd count leaves a lone leading digit: with 17 digits,
            // byte 8 is the first digit alone.
            for (int index = 0; index < paddedArray.Length; ++index)
            {
                // Extract a byte from the value contained in retVal.
                paddedArray[index] = (index < 8) ? (byte)((retVal >> (8 * index)) & 0xFF)
                    : Convert.ToByte(hexDigits.Substring(Math.Max(0, numDigits - 2 * index - 2), Math.Min(2, numDigits - 2 * index)), 16);
            }

            return new ValidationResult<byte[]>(
                true,
                validationMsg,
                paddedArray
            );
        }

        /// <summary>
        /// Masks a value to numBytes bytes and left-pads its upper-case hex to two digits per byte.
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

        /// <summary>
        /// Builds the shared pattern once, before first use of the class.
        /// </summary>
        static VariableLengthHexInputValidator()
        {
            hexRegEx = new Regex(@"^(0x)?([0-9a-fA-F]+)$", RegexOptions.IgnoreCase);
        }
    }
}
