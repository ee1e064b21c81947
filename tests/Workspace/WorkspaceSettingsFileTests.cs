using System.IO;
using NUnit.Framework;
using OBDEREN.PRINOMEX.Persistance;
using OBDEREN.PRINOMEX.Workspace;

namespace OBDEREN.Tests.Workspace
{
    public class WorkspaceSettingsFileTests
    {
        private string _file;

        [SetUp]
        public void SetUp()
        {
            _file = Path.GetTempFileName();
        }

        [TearDown]
        public void TearDown()
        {
            File.Delete(_file);
        }

        [Test]
        public void SettingsAreReadBackWithTheirProjectsInOrder()
        {
            var settings = new WorkspaceSettings();
            settings.AddProjectFile(@"C:\projects\board_a.proj");
            settings.AddProjectFile(@"C:\projects\board_b.proj");

            var fileSystem = new FileSystem();
            fileSystem.PersistToFile(settings, _file);
            var read = fileSystem.LoadFromFile<WorkspaceSettings>(_file);

            Assert.AreEqual(2, read.Projects.Length);
            Assert.AreEqual(@"C:\projects\board_a.proj", read.Projects[0].Filename);
            Assert.AreEqual(0, read.Projects[0].Order);
            Assert.AreEqual(@"C:\projects\board_b.proj", read.Projects[1].Filename);
            Assert.AreEqual(1, read.Projects[1].Order);
        }

        [Test]
        public void SavingFewerProjectsOverALongerFileLeavesNoTrailingData()
        {
            var fileSystem = new FileSystem();
            var many = new WorkspaceSettings();
            for (int i = 0; i < 20; i++)
            {
                many.AddProjectFile("project_with_a_long_name_" + i + ".proj");
            }
            fileSystem.PersistToFile(many, _file);

            var one = new WorkspaceSettings();
            one.AddProjectFile("x.proj");
            fileSystem.PersistToFile(one, _file);

            var read = fileSystem.LoadFromFile<WorkspaceSettings>(_file);
            Assert.AreEqual(1, read.Projects.Length);
            Assert.AreEqual("x.proj", read.Projects[0].Filename);
        }
    }
}
