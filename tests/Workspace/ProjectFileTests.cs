using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using Linear.Common;
using Linear.Common.ProjectConfig.V3;
using NUnit.Framework;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Persistance;
using OBDEREN.PRINOMEX.Workspace;
using PRINOMEX.Persistence;
using PRINOMEX.PropertyStuff;

namespace OBDEREN.Tests.Workspace
{
    /// <summary>
    /// A project with one offline chip saved and read back, and exported to a text file and
    /// imported, as ApplicationController does it through the repository; and the binary project reader.
    /// </summary>
    [TestFixture]
    [Apartment(System.Threading.ApartmentState.STA)]
    public class ProjectFileTests
    {
        private string _file;

        [SetUp]
        public void SetUp()
        {
            ProgramParts.Install();
            AppPreferences.Instance.SingleSupportedMfrType = global::Linear.Common.Interfaces.eMfrType.Obderen2978;
            ProgramParts.OpenConfig(new ProjectConfig(true), false);
            _file = Path.GetTempFileName();
        }

        [TearDown]
        public void TearDown()
        {
            File.Delete(_file);
        }

        private static FieldValuePair register(IChip chip, int page, CltPmbusCommand command)
        {
            return ObjectFactory.GetInstance<IProjectConfigState>().GetBag(new PageRef(chip.ChipId, page)).GetFieldValue(command.Name);
        }

        private static PersistedProject project(string file)
        {
            return new PersistedProject(file, ObjectFactory.GetInstance<IProjectHierarchy>(), ObjectFactory.GetInstance<IProjectConfigState>());
        }

        [Test]
        public void SavedProjectReadsBackWithItsChipAndRegisterValues()
        {
            IChip chip = ProgramParts.AddNewChip();
            var type = chip.MfrAndRev.MfrType;
            byte address = chip.Address.SevenBitAddress;
            int pages = chip.DevicePages.Count();
            register(chip, 1, CltPmbusCommand.VOUT_COMMAND).FloatVal = 1.2f;
            register(chip, 0, CltPmbusCommand.VIN_ON).FloatVal = 9.5f;
            var repository = ObjectFactory.GetInstance<IProjectRepository>();
            ObjectFactory.GetInstance<IProjectConfigState>().CopyAllToCurrent();
            repository.SaveProject(project(_file));

            ProgramParts.OpenConfig(new ProjectConfig(true), false);
            Assert.That(ObjectFactory.GetInstance<IProjectHierarchy>().AllChips, Is.Empty);
            string reason = string.Empty;
            Assert.That(repository.TestProjectValidity(_file, ref reason), Is.True, reason);
            ProgramParts.OpenConfig(repository.LoadProject(_file), false);

            IChip read = ObjectFactory.GetInstance<IProjectHierarchy>().AllChips.Single();
            Assert.That(read.MfrAndRev.MfrType, Is.EqualTo(type));
            Assert.That(read.Address.SevenBitAddress, Is.EqualTo(address));
            Assert.That(read.DevicePages.Count(), Is.EqualTo(pages));
            Assert.That(register(read, 1, CltPmbusCommand.VOUT_COMMAND).FloatVal, Is.EqualTo(1.2f).Within(0.001f));
            Assert.That(register(read, 0, CltPmbusCommand.VOUT_COMMAND).FloatVal, Is.Not.EqualTo(1.2f).Within(0.001f));
            Assert.That(register(read, 0, CltPmbusCommand.VIN_ON).FloatVal, Is.EqualTo(9.5f).Within(0.01f));
        }

        [Test]
        public void ProjectExportedToTextFileImportsWithTheSameRegisterValues()
        {
            IChip chip = ProgramParts.AddNewChip();
            byte address = chip.Address.SevenBitAddress;
            register(chip, 2, CltPmbusCommand.VOUT_COMMAND).FloatVal = 0.9f;
            register(chip, 0, CltPmbusCommand.VIN_ON).FloatVal = 10.25f;
            // The file's last line.
            register(chip, 7, CltPmbusCommand.MFR_VOUT_DISCHARGE_THRESHOLD_OBDEREN).FloatVal = 1.5f;
            var repository = ObjectFactory.GetInstance<IProjectRepository>();
            repository.ExportProjectToTextFile(project(_file));

            ProgramParts.OpenConfig(new ProjectConfig(true), false);
            ProgramParts.OpenConfig(repository.ImportTextFile(_file), true);

            IChip read = ObjectFactory.GetInstance<IProjectHierarchy>().AllChips.Single();
            Assert.That(read.Address.SevenBitAddress, Is.EqualTo(address));
            Assert.That(register(read, 2, CltPmbusCommand.VOUT_COMMAND).FloatVal, Is.EqualTo(0.9f).Within(0.001f));
            Assert.That(register(read, 0, CltPmbusCommand.VIN_ON).FloatVal, Is.EqualTo(10.25f).Within(0.01f));
            Assert.That(register(read, 7, CltPmbusCommand.MFR_VOUT_DISCHARGE_THRESHOLD_OBDEREN).FloatVal, Is.EqualTo(1.5f).Within(0.01f));
        }

        [TestCase("# Configuration File For Use with LorveRia", typeof(System.Exception))]
        [TestCase("LorveRiaImportRev:2.0", typeof(System.NotSupportedException))]
        public void TextFileWithoutAKnownRevisionLineIsRefused(string firstLine, System.Type refusal)
        {
            File.WriteAllLines(_file, new[] { firstLine, "0x5c,0,WW,0x21,1333" });

            Assert.Throws(refusal, () => ObjectFactory.GetInstance<IProjectRepository>().ImportTextFile(_file));
        }

        [Test]
        public void BinaryProjectFileHoldingAnotherTypeIsRefused()
        {
            using (var fs = File.Create(_file))
            {
                new BinaryFormatter().Serialize(fs, new System.Text.StringBuilder("not a project"));
            }

            Assert.Throws<SerializationException>(() => new FileProjectPersister().LoadProject(new ProjectFileLocation(_file), new EmptyProjectFactory()));
        }
    }
}
