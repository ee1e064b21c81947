using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using Linear.Common.ProjectConfig.V3;
using NUnit.Framework;

namespace OBDEREN.Tests.Linear
{
    public class ProjectConfigTests
    {
        // The project-level sections (multiphase rails and chips, device sets, wizard) written to a
        // project file come back the same when the file is read.
        [Test]
        public void ProjectSectionsAreWrittenAndReadBack()
        {
            var config = new ProjectConfig(true);
            config.MultiPhaseConfigV3 = MultiPhaseConfigV3.Create(
                new List<MultiphaseRailGroupV3Config> { new MultiphaseRailGroupV3Config("VCORE", "U1:0,U2:0", 2, true, 0x3A, null) },
                new List<MultiphaseChipConfigV3> { new MultiphaseChipConfigV3("U1", 0x40, "500", "0", "90") });
            config.DeviceSetsConfigV3 = DeviceSetsConfigV3.Create(new[] { new DeviceSetV3Config("Board A", "U1,U2") });
            config.WizardConfigurationV3 = new WizardConfigurationV3(true, "Rack 1");

            var doc = new XmlDocument();
            config.WriteXml(doc.CreateNavigator(), false);
            var stream = new MemoryStream(Encoding.UTF8.GetBytes(doc.OuterXml));

            var back = new ProjectConfig();
            back.ReadXml(XmlReader.Create(stream), stream);

            Assert.IsTrue(back.HasMultiphaseConfig, doc.OuterXml);
            Assert.AreEqual(1, back.MultiPhaseConfigV3.RailGroupsV3Config.Length);
            Assert.AreEqual("VCORE", back.MultiPhaseConfigV3.RailGroupsV3Config[0].RailName);
            Assert.AreEqual(0x3A, back.MultiPhaseConfigV3.RailGroupsV3Config[0].RailAddress);
            Assert.AreEqual(0x40, back.MultiPhaseConfigV3.ChipConfigsV3[0].ChipAddress);
            Assert.AreEqual(new[] { "U1", "U2" }, back.DeviceSetsConfigV3.DeviceSetsV3[0].MemberChipNames);
            Assert.AreEqual("Board A", back.DeviceSetsConfigV3.DeviceSetsV3[0].DeviceSetName);
            Assert.IsTrue(back.WizardConfigurationV3.InvertOffSequence);
            Assert.AreEqual("Rack 1", back.WizardConfigurationV3.SystemName);
        }
    }
}
