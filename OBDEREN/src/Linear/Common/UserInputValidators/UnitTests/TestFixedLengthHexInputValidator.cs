/*
 * NUnit tests for FixedLengthHexInputValidator: each case calls ValidateHexInput through a helper
 * and checks validity, the parsed value and, when given, the hex digits expected in the validation
 * messages. Cases cover the bare pattern, case handling, values masked to the byte count, and
 * min/max limits.
 */
using System;
using System.Linq;
using NUnit.Framework;

namespace Linear.Common.UserInputValidators.UnitTests
{
    /// <summary>
    /// Tests the FixedLengthHexInputValidator.
    /// </summary>
    public class TestFixedLengthHexInputValidator
    {
        [Test]
        public void SimpleWorkingCases()
        {
            // 1-byte cases.
            verifyFixedHexValidation("0x12", 1, true, "0x12", 0x12);
            // The pattern is anchored at both ends and allows no spaces, so leading or trailing
            // whitespace fails before any parsing.
            verifyFixedHexValidation(" 12", 1, false, null, 0);
            verifyFixedHexValidation(" 12 ", 1, false, null, 0);
            // An upper-case 0X prefix is accepted because the pattern is compiled with IgnoreCase.
            verifyFixedHexValidation("0X12", 1, true, "0x12", 0x12);
            verifyFixedHexValidation("0xFF", 1, true, "0xFF", 0xFF);
            // Expected strings are written with two digits per byte, so 0x1 at one byte appears as
            // 0x01.
            verifyFixedHexValidation("0x1", 1, true, "0x01", 0x1);

            // 2-byte cases.
            verifyFixedHexValidation("0x1234", 2, true, "0x1234", 0x1234);
            verifyFixedHexValidation(" 1234", 2, false, null, 0);
            verifyFixedHexValidation(" 1234 ", 2, false, null, 0);

            verifyFixedHexValidation("0xFFFF", 2, true, "0xFFFF", 0xFFFF);
            verifyFixedHexValidation("0x1", 2, true, "0x0001", 0x1);

            // 3-byte cases.
            verifyFixedHexValidation("0x123456", 3, true, "0x123456", 0x123456);

            // 8-byte cases.
            verifyFixedHexValidation("0x0123456789ABCDEF", 8, true, "0x0123456789ABCDEF", 0x0123456789ABCDEF);
            verifyFixedHexValidation("0x1", 8, true, "0x0000000000000001", 0x1);
            verifyFixedHexValidation("0xF", 8, true, "0x000000000000000F", 0xF);
        }

        [Test]
        public void MalFormattedCases()
        {
            verifyFixedHexValidation("a234", 2, false, null, 0);
        }

        [Test]
        public void TruncationCases()
        {
            // 1-byte cases.
            verifyFixedHexValidation("0x123", 1, true, "0x23", 0x23);
            // With one byte the mask is 0xFF, so 0x123456 masks to 0x56; the result is still valid
            // and carries the masked value.
            verifyFixedHexValidation("0x123456", 1, true, "0x56", 0x56);
            verifyFixedHexValidation("0xABCDF", 1, true, "0xDF", 0xDF);
            verifyFixedHexValidation("0xABCDEF", 1, true, "0xEF", 0xEF);
            verifyFixedHexValidation("0x1234567", 1, true, "0x67", 0x67);
            verifyFixedHexValidation("0x12345678", 1, true, "0x78", 0x78);

            // 2-byte cases.
            verifyFixedHexValidation("0x1234567", 2, true, "0x4567", 0x4567);
            // With two bytes the mask is 0xFFFF, so 0x12345678 keeps its low four digits, 0x5678.
            verifyFixedHexValidation("0x12345678", 2, true, "0x5678", 0x5678);

            // 3-byte cases.
            verifyFixedHexValidation("0x1234567891011", 3, true, "0x891011", 0x891011);

            // 8-byte cases.
            verifyFixedHexValidation("0x0123456789ABCDEF12345", 8, true, "0x56789ABCDEF12345", 0x56789ABCDEF12345);
        }

        [Test]
        public void LowerCaseInput()
        {
            verifyFixedHexValidation("0x0123456789abcdef", 8, true, "0x0123456789ABCDEF", 0x0123456789abcdef);
        }

        [Test]
        public void ValueLimits() {
            // 0xAF fits in two bytes, so it is checked against the limits unchanged; 0xAF is below
            // 0xB000 and is rejected.
            verifyFixedHexValidation("0xAF", 2, (ulong) 0xB000, (ulong) 0xC000, false, null, 0);
            verifyFixedHexValidation("0xAF", 2, (ulong) 0xA000, (ulong) 0xC000, true, "0xAFFF", 0xAFFF);
            verifyFixedHexValidation("0xAF", 2, (ulong) 0xA000, (ulong) 0xAFFF, true, "0xAFFF", 0xAFFF);
            verifyFixedHexValidation("0xAF", 2, (ulong) 0xA000, (ulong) 0xABCD, false, null, 0);
            // 0x400000 fits in three bytes and is below the 0x500000 minimum, so it is rejected.
            verifyFixedHexValidation("0x400000", 3, (ulong) 0x500000, (ulong) 0x600000, false, null, 0);
        }

        /// <summary>
        /// Passes null limits; a lifted comparison with null is false, so no value is rejected for
        /// range.
        /// </summary>
        protected void verifyFixedHexValidation(string input,
                                                int numBytes,
                                                bool shouldBeValid,
                                                string expectedCoercedString,
                                                ulong expectedOutput)
        {
            verifyFixedHexValidation(input, numBytes, null, null, shouldBeValid, expectedCoercedString, expectedOutput);
        }

        /// <summary>
        /// Call this method to verify "FixedHexValidation" works. Works like an assertion separate from
        /// NUnit.
        /// </summary>
        protected void verifyFixedHexValidation(string input,
                                                int numBytes,
                                                ulong? minVal,
                                                ulong? maxVal,
                                                bool shouldBeValid,
                                                string expectedCoercedString,
                                                ulong expectedOutput)
        {
            var result =
                FixedLengthHexInputValidator.ValidateHexInput(input, numBytes, minVal, maxVal);
            Assert.AreEqual(shouldBeValid, result.IsValidInput);

            // The parsed value is only compared for cases expected to pass.
            if (true == shouldBeValid)
            {
                // Verify the parsed contents are what we expect.
                Assert.AreEqual(expectedOutput, result.ParseResult);
            }

            // If we are expecting a "Coerced" input, ensure the coerced input is what we expect.
            if (null != expectedCoercedString)
            {
                // Drops everything up to and including the 'x', so 0x23 is matched as 23; a string
                // without 'x' is kept whole because IndexOf returns -1.
                string parsedCoercedString =
                    expectedCoercedString.Substring(expectedCoercedString.IndexOf('x') + 1);
                // Also requires a valid result, so cases expected to fail must pass null here.
                Assert.True(result.IsValidInput &&
                            result.ValidationMessages.Contains(parsedCoercedString));
            }
        }
    }
}
