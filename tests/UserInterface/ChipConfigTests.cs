using Linear.Common.Interfaces;
using NUnit.Framework;
using OBDEREN.PRINOMEX.UserInterface.Controls;

namespace OBDEREN.Tests.UserInterface
{
    /// <summary>
    /// The chip settings the design wizard works on.
    /// </summary>
    [TestFixture]
    public class ChipConfigTests
    {
        [Test]
        public void ExternalFrequencySwitchIsRefusedFor3888FamilyAnd3882_2And7883()
        {
            Assert.That(new ChipConfig(eMfrType.Obderen3883, 0x40, 500000, null, null).ExternalFrequencySwitchSupported(), Is.True);
            Assert.That(new ChipConfig(eMfrType.Obderen3888, 0x40, 500000, null, null).ExternalFrequencySwitchSupported(), Is.False);
            Assert.That(new ChipConfig(eMfrType.Obderen3882_2, 0x40, 500000, null, null).ExternalFrequencySwitchSupported(), Is.False);
            Assert.That(new ChipConfig(eMfrType.Obderen7883, 0x40, 500000, null, null).ExternalFrequencySwitchSupported(), Is.False);
        }
    }
}
