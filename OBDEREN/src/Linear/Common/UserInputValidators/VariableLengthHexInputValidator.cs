using System;
using System.Text.RegularExpressions;

namespace Linear.Common.UserInputValidators
{
    public class VariableLengthHexInputValidator
    {
        private static Regex hexRegEx = new Regex(@"^((?:0x)|(?:#))?([0-9a-fA-F]+)$", RegexOptions.IgnoreCase);

        ///<summary>
        ///Validates input against a regular expression designed to allow for hex numbers
        ///Takes a string, does some regular expression voodoo, and returns a validation result
        ///Allows for input like 0x1234, or #1234
        ///</summary>

        public static ValidationResult<byte[]> ValidateHexInput(string input, Nullable<int> numBytesAllowed)
        {

            Match match = hexRegEx.Match(input);

            bool useFixedByteLength = numBytesAllowed.HasValue;
            bool isValid = true;

            string rawString = "";
            string coercedString = input;

          
            //If no match for the regular expression then just return zero:
            if (match.Success)
            {
                rawString = match.Groups[2].Value;
            }
            else
            {
                int numBytes = 1;
                if (numBytesAllowed.HasValue)
                {
                    // Without a fixed length a rejected input falls back to a single zero byte.
                    numBytes = numBytesAllowed.Value;
                }
                byte[] rawInput = new byte[numBytes];
                return new ValidationResult<byte[]>(input, makeHexString(0, numBytes), rawInput, false);
            }
                      
            //If input string has an odd number of hex digits, prepend input with a redundant zero:
            if (rawString.Length % 2 != 0)
            {
                // Parsing reads two digits per byte, so "ABC" becomes "0ABC", giving {0x0A, 0xBC}.
                rawString = "0" + rawString;
            }
            
            int numInputBytes = rawString.Length / 2;

            if (useFixedByteLength)
            {
                // Short input is left-padded with zero bytes, e.g. "AB" with 3 bytes becomes
                // "0000AB".
                int numPad0s = (int) numBytesAllowed - numInputBytes;
                if (numPad0s > 0)
                {
                    rawString = new String('0', numPad0s*2) + rawString;
                }
                numInputBytes = rawString.Length / 2;
                if ((numInputBytes - (int) numBytesAllowed) > 0)
                {
                    // Long input keeps its leading bytes, e.g. "AABBCC" with 2 bytes becomes
                    // "AABB", and the result is reported as invalid.
                    rawString = rawString.Substring(0, (int) numBytesAllowed * 2);
                    isValid = false;
                }
                // After padding or cutting, the string holds exactly this many bytes.
                numInputBytes = (int) numBytesAllowed;
            }

            //Parse the input string into an array of bytes:
            byte[] rawBytes = new byte[numInputBytes];
            for (int i = 0; i < numInputBytes; i++)
            {
                byte thisByte = Convert.ToByte(rawString.Substring(i * 2, 2), 16);
                rawBytes[i] = thisByte;
            }


            //Generate the hex-string representation of the byte array:
            coercedString = HexUtils.RawBytesToHexString(rawBytes);

            //Assemble final ValidationResult:
            ValidationResult<byte[]> result = new ValidationResult<byte[]>(input, coercedString, rawBytes, isValid);
            return result;
        }

        private static string makeHexString(ulong val, int numBytes)
        {
            return String.Format(String.Format("0x{{0:X{0}}}", numBytes * 2), val);
        }
    }
}
