/*
 * Checks HexUtils.PackHexBestEffort against fixed expected values.
 */
using System;
using NUnit.Framework;

namespace Linear.Common.UserInputValidators.UnitTests
{
    /// <summary>
    /// Tests the HexUtils.
    /// </summary>
    public class TestHexUtils
    {
        [Test]
        public void SimpleCases()
        {
            // Expects an exception for the call with the flag true and 0xF.
            Assert.Throws(typeof(Exception), () => HexUtils.PackHexBestEffort(true, 0xF));

            Assert.AreEqual(0xFF, HexUtils.PackHexBestEffort(true, 0xFFFFFFFF));
            // The expected values read the byte arguments in reverse, so the last argument is the
            // most significant: 0x34, 0x12 gives 0x1234.
            Assert.AreEqual(0x1234, HexUtils.PackHexBestEffort(false, 0x34, 0x12));
            Assert.AreEqual(0x123412, HexUtils.PackHexBestEffort(false, 0x12, 0x34, 0x12));
            Assert.AreEqual(0x12341234, HexUtils.PackHexBestEffort(false, 0x34, 0x12, 0x34, 0x12));
            Assert.AreEqual(0x1234341234, HexUtils.PackHexBestEffort(false, 0x34, 0x12, 0x34, 0x34, 0x12));
        }
    }
}
