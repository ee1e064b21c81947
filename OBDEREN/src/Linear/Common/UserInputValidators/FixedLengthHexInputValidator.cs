using System;
using System.Text.RegularExpressions;

namespace Linear.Common.UserInputValidators
{
    public class FixedLengthHexInputValidator
    {
        /// <summary>
        /// Accepts an optional "0x" or "#" prefix in group 1 and one or more hex digits in group 2,
        /// so empty input or stray spaces fail the match.
        /// </summary>
        private static readonly Regex hexRegEx = new Regex(@"^((?:0x)|(?:#))?([0-9a-fA-F]+)$", RegexOptions.IgnoreCase);

        ///<summary>
        ///Validates input against a regular expression designed to allow for hex numbers
        ///A maximum length of input can also be specified, which truncates the input if exceeded
        ///</summary>
        ///<param name="input">The input string</param>
        ///<param name="numBytes">The number of bytes that defines the maximum value for the input (i.e. 0xFF = 1, 0xFFFF = 2, 0xFFFFFF = 3, etc.)</param>

        public static ValidationResult<ulong> ValidateHexInput(string input, int numBytes)
        {
            return ValidateHexInput(input, numBytes, null, null);
        }

        public static ValidationResult<ulong> ValidateHexInput(string input, int numBytes, Nullable<ulong> minAllowedVal, Nullable<ulong> maxAllowedVal)
        {
            Match match = hexRegEx.Match(input);
            string rawString = "";
            bool inputModified = false;

            if (match.Success)
            {
                rawString = match.Groups[2].Value;
            }

            string coercedString = rawString;

            //If no match for the regular expression then just return zero:
            if (!match.Success)
            {
                // A rejected input still yields a zero of the full width, e.g. numBytes 2 gives
                // "0x0000", and is marked not valid.
                return new ValidationResult<ulong>(input, makeHexString(0, numBytes), 0, false);
            }


            //Max input length of 16 (64-bit):
            if (rawString.Length > 16)
            {
                // Keeps the first 16 digits, the most that fit in a ulong, so "0x" plus 17 digits
                // parses only the leading 16 and never overflows.
                coercedString = "0x" + rawString.Substring(0, 16);
                inputModified = true;
            }
            
           
            //Parse the input string into an unsigned 64-bit integer:
            ulong rawInput = 0;
            rawInput = Convert.ToUInt64(coercedString, 16);

            
            ulong minAllowed = 0;
            // numBytes 1 gives 255 and numBytes 2 gives 65535; at 8 bytes or more the whole
            // ulong range is allowed.
            ulong maxAllowed = numBytes >= 8 ? ulong.MaxValue : (ulong) Math.Pow(2, (numBytes*8)) - 1;

            if (minAllowedVal.HasValue)
            {
                minAllowed = minAllowedVal.Value;
            }

            if (maxAllowedVal.HasValue)
            {
                maxAllowed = maxAllowedVal.Value;  
            }

            
            //Coerce rawInput to min and max allowed values:
            string coercedMaxMinString = input;

            // The upper clamp runs first, so if min is above max the value ends at min.
            if (rawInput > maxAllowed)
            {
                rawInput = maxAllowed;
                inputModified = true;
            }
            if (rawInput < minAllowed)
            {
                rawInput = minAllowed;
                inputModified = true;
            }

            // Output is zero-padded to numBytes*2 digits, e.g. 0xA with numBytes 2 becomes
            // "0x000A".
            coercedMaxMinString = makeHexString(rawInput, numBytes);
            

            //Assemble final ValidationResult:
            ValidationResult<ulong> result = new ValidationResult<ulong>(input, coercedMaxMinString, rawInput, !inputModified);
            return result;
        }

        private static string makeHexString(ulong val, int numBytes)
        {
            // The inner format builds a pattern such as "0x{0:X4}"; the doubled braces survive as
            // literal braces.
            return String.Format(String.Format("0x{{0:X{0}}}", numBytes * 2), val);
        }

    }
}
