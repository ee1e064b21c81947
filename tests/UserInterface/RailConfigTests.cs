using System.Collections.Generic;
using NUnit.Framework;
using OBDEREN.PRINOMEX.UserInterface.Controls;

namespace OBDEREN.Tests.UserInterface
{
    /// <summary>
    /// The rail settings the design wizard works on and copies from one template to the next.
    /// </summary>
    [TestFixture]
    public class RailConfigTests
    {
        [Test]
        public void CopyFromTakesTheSettingsButKeepsPhasesAndMembership()
        {
            var ownMembership = new RailDiagram.RailMembership(new List<ChipChannel> { ChipChannel.Create(0, 0, 0) });
            var rail = new RailConfig("VDD_R1C1", 1.0f, 2, ownMembership);
            var other = new RailConfig("VCC", 3.3f, 4, new RailDiagram.RailMembership(new List<ChipChannel>()))
            {
                IoutCalGain = 2.5f,
                RailAddress = 0x31,
                RailCurrentLimit = 40,
                RailUsesLowRangeILimit = true,
                RailUsesLowVoltageRange = true,
                NumSlavePhases = 3
            };

            rail.CopyFrom(other);

            Assert.That(rail.Name, Is.EqualTo("VCC"));
            Assert.That(rail.NominalVoltage, Is.EqualTo(3.3f));
            Assert.That(rail.IoutCalGain, Is.EqualTo(2.5f));
            Assert.That(rail.RailAddress, Is.EqualTo(0x31));
            Assert.That(rail.RailCurrentLimit, Is.EqualTo(40));
            Assert.That(rail.RailUsesLowRangeILimit, Is.True);
            Assert.That(rail.RailUsesLowVoltageRange, Is.True);
            Assert.That(rail.NumPhases, Is.EqualTo(2));
            Assert.That(rail.NumSlavePhases, Is.EqualTo(0));
            Assert.That(rail.RailMembership, Is.SameAs(ownMembership));
        }

        [Test]
        public void ChannelsAreTheSameByChipAndChannelWhateverTheirPhase()
        {
            var comparer = ChipChannel.ChipNumChanNumComparer;
            Assert.That(comparer.Equals(ChipChannel.Create(1, 0, 0), ChipChannel.Create(1, 0, 180)), Is.True);
            Assert.That(comparer.GetHashCode(ChipChannel.Create(1, 0, 0)), Is.EqualTo(comparer.GetHashCode(ChipChannel.Create(1, 0, 180))));
            Assert.That(comparer.Equals(ChipChannel.Create(1, 0, 0), ChipChannel.Create(1, 1, 0)), Is.False);
            Assert.That(comparer.Equals(ChipChannel.Create(0, 1, 0), ChipChannel.Create(1, 1, 0)), Is.False);
        }
    }
}
