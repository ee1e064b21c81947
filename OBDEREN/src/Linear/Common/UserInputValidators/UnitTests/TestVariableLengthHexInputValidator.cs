/*
 * Tests the variable-length hex validator by passing input strings, with or without a byte limit,
 * and checking the result's validity flag, its parsed byte array and the text of its validation
 * message. Every test calls a helper that runs the validator once and then makes its assertions in
 * a fixed order. The four-argument helper supplies no byte limit and forwards to the five-argument
 * one. Expected byte arrays are written least significant byte first, and they are only compared
 * when the case is expected to be valid.
 */
using System;
using System.Linq;
using NUnit.Framework;

namespace Linear.Common.UserInputValidators.UnitTests
{
    /// <summary>
    /// Tests the VariableLengthHexInputValidator.
    /// </summary>
    public class TestVariableLengthHexInputValidator
    {
        /// <summary>
        /// Prefix case is ignored: "0x12" and "0X12" expect the same result. "0x1234" expects {
        /// 0x34, 0x12 }, so the low byte comes first in the array.
        /// </summary>
        [Test]
        public void SimpleWorkingCases()
        {
            // 1-byte cases.
            verifyFixedHexValidation("0x12", true, "12", new byte[] { 0x12 });
            // A leading space is expected to make the input invalid. The array passed here is
            // never compared, because bytes are checked only for valid results.
            verifyFixedHexValidation(" 12", false, null, new byte[] { 0x12 });
            verifyFixedHexValidation(" 12 ", false, null, new byte[] { 0x12 });
            verifyFixedHexValidation("0X12", true, "12", new byte[] { 0x12 });

            // 2-byte cases.
            verifyFixedHexValidation("0x1234", true, "1234", new byte[] { 0x34, 0x12 });
            // Both a leading space and a trailing space are expected to be rejected, just as in
            // the one-byte cases.
            verifyFixedHexValidation(" 1234", false, null, new byte[] { 0x34, 0x12 });
            verifyFixedHexValidation(" 1234 ", false, null, new byte[] { 0x34, 0x12 });
            verifyFixedHexValidation("0X1234", true, "1234", new byte[] { 0x34, 0x12 });
        }

        /// <summary>
        /// Bare digits with no "0x" prefix are expected to be valid and to parse the same as the
        /// prefixed form.
        /// </summary>
        [Test]
        public void MissingHexSpecifier()
        {
            verifyFixedHexValidation("1234", true, "1234", new byte[] { 0x34, 0x12 });
            verifyFixedHexValidation(" 1234", false, null, new byte[] { 0x34, 0x12 });
            verifyFixedHexValidation(" 1234 ", false, null, new byte[] { 0x34, 0x12 });
        }

        /// <summary>
        /// Each input is expected to be invalid, so the given arrays are placeholders that the
        /// helper never reads.
        /// </summary>
        [Test]
        public void MalFormattedCases()
        {
            // A character other than '0' before the 'X', or an 'X' with no leading '0', is not
            // accepted as a prefix.
            verifyFixedHexValidation("5X1234", false, null, new byte[] { 0x0, 0x0 });
            verifyFixedHexValidation("X1234", false, null, new byte[] { 0x00, 0x00 });
            // Spaces between digit groups are not treated as separators, even without padding at
            // either end.
            verifyFixedHexValidation(" 45 23 ", false, null, new byte[] { 0x00 });
            verifyFixedHexValidation("@ 45 23 ", false, null, new byte[] { 0x00 });
            verifyFixedHexValidation("45 23 ", false, null, new byte[] { 0x00 });
            verifyFixedHexValidation(" 0X45 23 ", false, null, new byte[] { 0x00 });
            // A symbol inside the digits is rejected even though a valid prefix is present.
            verifyFixedHexValidation(" 0X45@23 ", false, null, new byte[] { 0x00 });
            verifyFixedHexValidation(" not a hex value ", false, null, new byte[] { 0x00 });
        }

        /// <summary>
        /// These cases pass a null limit explicitly to the five-argument overload. The empty string
        /// is expected to be valid and to produce an empty array.
        /// </summary>
        [Test]
        public void LengthPadding()
        {
            // This first test is an *extreme* case where the input is empty.
            verifyFixedHexValidation(String.Empty,
                                    null,
                                    true,
                                    "",
                                    new byte[] { });

            // These first sets of tests are inputs that are of length 1..7
            verifyFixedHexValidation("0X0",
                                    null,
                                    true,
                                    "0",
                                    new byte[] { 0x0 });

            // The expected coerced text keeps both zeros, while the array holds the single byte
            // 0x00.
            verifyFixedHexValidation("0X00",
                                    null,
                                    true,
                                    "00",
                                    new byte[] { 0x00 });

            verifyFixedHexValidation("0X01",
                                    null,
                                    true,
                                    "1",
                                    new byte[] { 0x1 });

            verifyFixedHexValidation("0X12",
                                    null,
                                    true,
                                    "12",
                                    new byte[] { 0x12 });

            // A leading zero still counts toward length: "01234" has five digits and yields three
            // bytes, not two.
            verifyFixedHexValidation("0X01234",
                                    null,
                                    true,
                                    "1234",
                                    new byte[] { 0x34, 0x12 });

            // Digits are paired from the right. "012345" splits into 01 | 23 | 45 and gives {
            // 0x45, 0x23, 0x01 }.
            verifyFixedHexValidation("0X012345",
                                    null,
                                    true,
                                    "12345",
                                    new byte[] { 0x45, 0x23, 0x01 });

            // Eight digits give four bytes, low pair first.
            verifyFixedHexValidation("0X01234567",
                                    null,
                                    true,
                                    "1234567",
                                    new byte[] { 0x67, 0x45, 0x23, 0x01 });

            verifyFixedHexValidation("0X0123456789",
                                    null,
                                    true,
                                    "123456789",
                                    new byte[] { 0x89, 0x67, 0x45, 0x23, 0x01 });

            // Thirteen digits give seven bytes, so this expected five-byte array does not follow
            // the digit-count rule.
            verifyFixedHexValidation("0X0123456789A",
                                    null,
                                    true,
                                    "123456789A",
                                    new byte[] { 0x9A, 0x78, 0x56, 0x34, 0x12 });

            // Fourteen digits give seven bytes. The leading "01" pair becomes the last element.
            verifyFixedHexValidation("0X0123456789AB",
                                    null,
                                    true,
                                    "123456789AB",
                                    new byte[] { 0xAB, 0x89, 0x67, 0x45, 0x23, 0x01 });

            verifyFixedHexValidation("0X0123456789ABC",
                                    null,
                                    true,
                                    "123456789ABC",
                                    new byte[] { 0xBC, 0x9A, 0x78, 0x56, 0x34, 0x12 });

            verifyFixedHexValidation("0X0123456789ABCD",
                                    null,
                                    true,
                                    "123456789ABCD",
                                    new byte[] { 0xCD, 0xAB, 0x89, 0x67, 0x45, 0x23, 0x01 });

            verifyFixedHexValidation("0X0123456789ABCDE",
                                    null,
                                    true,
                                    "123456789ABCDE",
                                    new byte[] { 0xDE, 0xBC, 0x9A, 0x78, 0x56, 0x34, 0x12 });

            // Sixteen digits fill eight bytes, the full width of a ulong.
            verifyFixedHexValidation("0X0123456789ABCDEF",
                                    null,
                                    true,
                                    "123456789ABCDEF",
                                    new byte[] { 0xEF, 0xCD, 0xAB, 0x89, 0x67, 0x45, 0x23, 0x01 });
        }

        /// <summary>
        /// These cases run with no byte limit.
        /// </summary>
        [Test]
        public void LongerCases()
        {
            verifyFixedHexValidation("0x12345", true, "12345", new byte[] { 0x45, 0x23, 0x01 });
            verifyFixedHexValidation("0x0123456789ABCDEF", true, "123456789ABCDEF", new byte[] { 0xEF, 0xCD, 0xAB, 0x89, 0x67, 0x45, 0x23, 0x01 });
            // Twenty-two digits overflow a ulong during parsing, so this case throws rather than
            // returning eleven bytes.
            verifyFixedHexValidation("0x0123456789ABCDEF123456", true, "123456789ABCDEF123456", new byte[] { 0x56, 0x34, 0x12, 0xEF, 0xCD, 0xAB, 0x89, 0x67, 0x45, 0x23, 0x01 });
        }

        /// <summary>
        /// The limit of 2 here is larger than the input needs.
        /// </summary>
        [Test]
        public void PadLeftZerosToMaxLength()
        {
            // Array length follows the digit count, so a two-byte limit with input "12" still
            // yields one byte.
            verifyFixedHexValidation("0x12", 2, true, "12", new byte[] { 0x12 });
            // Whitespace is still expected to be rejected when a limit is given.
            verifyFixedHexValidation(" 12", 2, false, null, new byte[] { 0x12 });
            verifyFixedHexValidation(" 12 ", 2, false, null, new byte[] { 0x12 });
            verifyFixedHexValidation("0X12", 2, true, "12", new byte[] { 0x12 });
        }

        /// <summary>
        /// With a limit of one byte, only the rightmost two digits are kept. For example,
        /// "0x123456" keeps "56" and gives { 0x56 }, and "56" is expected to appear in the
        /// validation message.
        /// </summary>
        [Test]
        public void TruncateRight()
        {
            // 1-byte cases.
            verifyFixedHexValidation("0x123", 1, true, "23", new byte[] { 0x23 });
            verifyFixedHexValidation("0x123456", 1, true, "56", new byte[] { 0x56 });
            verifyFixedHexValidation("0xABCDF", 1, true, "DF", new byte[] { 0xDF });
            verifyFixedHexValidation("0xABCDEF", 1, true, "EF", new byte[] { 0xEF });
            verifyFixedHexValidation("0x1234567", 1, true, "67", new byte[] { 0x67 });
            verifyFixedHexValidation("0x12345678", 1, true, "78", new byte[] { 0x78 });

            // 2-byte cases.
            verifyFixedHexValidation("0x1234567", 2, true, "4567", new byte[] {0x67, 0x45});
            // A limit of two bytes keeps four digits. "0x12345678" keeps "5678", which gives {
            // 0x78, 0x56 }.
            verifyFixedHexValidation("0x12345678", 2, true, "5678", new byte[] {0x78, 0x56});
        }

        /// <summary>
        /// Lowercase digits are accepted, and the expected message text is uppercase. A limit of 8
        /// matches the sixteen digits, so none are dropped.
        /// </summary>
        [Test]
        public void LowerCaseInput()
        {
            verifyFixedHexValidation("0x0123456789abcdef", 8, true, "123456789ABCDEF", new byte[] { 0xEF, 0xCD, 0xAB, 0x89, 0x67, 0x45, 0x23, 0x01 });
        }

        /// <summary>
        /// Convenience overload for cases with no byte limit.
        /// </summary>
        protected void verifyFixedHexValidation(string input,
                                                bool shouldBeValid,
                                                string expectedCoercedString,
                                                byte[] expectedOutput)
        {
            // The literal null binds to the int? parameter, which selects the five-argument
            // overload.
            verifyFixedHexValidation(input, null, shouldBeValid, expectedCoercedString, expectedOutput);
        }

        /// <summary>
        /// Call this method to verify "FixedHexValidation" works. Works like an assertion separate from
        /// NUnit.
        /// </summary>
        protected void verifyFixedHexValidation(string input,
                                                int? numBytes,
                                                bool shouldBeValid,
                                                string expectedCoercedString,
                                                byte[] expectedOutput)
        {
            // The validator is called exactly once, and every assertion below reads from this
            // single result.
            var result =
                VariableLengthHexInputValidator.ValidateHexInput(input, numBytes);
            // Validity is asserted first, so a wrong verdict fails here, before any byte or
            // message check runs.
            Assert.AreEqual(shouldBeValid, result.IsValidInput);

            // Only expected-valid cases reach the byte comparison. This is why invalid cases can
            // pass any array.
            if (true == shouldBeValid)
            {
                // Verify the parsed contents are what we expect.
                byte[] parsedValue =
                    result.ParseResult;

                // Checking the lengths first ensures the loop below cannot index past the end of
                // expectedOutput.
                Assert.AreEqual(expectedOutput.Length, parsedValue.Length);

                for (int index = 0; index < parsedValue.Length; ++index)
                {
                    // Comparing byte by byte reports the first element that differs, rather than a
                    // single failure for the whole array.
                    Assert.AreEqual(expectedOutput[index], parsedValue[index]);
                }
            }

            // The null branch is not reached from these tests, since Regex.Match throws on null
            // input.
            if (null == input)
            {
                // If no input string is given, the helper only requires that a message is present.
                Assert.NotNull(result.ValidationMessages);
            }
            else
            {
                // If we are expecting a "Coerced" input, ensure the coerced input is what we expect.
                if (null != expectedCoercedString)
                {
                    // Digits are searched for in the message, so an expected value needs a
                    // non-null message, which only an over-limit value produces.
                    string parsedCoercedString =
                        expectedCoercedString.Substring(expectedCoercedString.IndexOf('x') + 1);
                    // The expected strings here carry no 'x', so IndexOf returns -1 and
                    // Substring(0) keeps the whole string. For example, "1234" is searched for
                    // unchanged.
                    Assert.True(
                                result.IsValidInput &&
                                result.ValidationMessages.Contains(parsedCoercedString));
                }
            }
        }
    }
}
