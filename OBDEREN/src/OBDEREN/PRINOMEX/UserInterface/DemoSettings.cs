using System.IO;
using System.Xml.Serialization;

namespace OBDEREN.PRINOMEX.UserInterface
{
    /// <summary>
    /// A demo file: the project to load and an optional testbench, both relative to the demo file's folder.
    /// Stored as XML.
    /// </summary>
    public class DemoSettings
    {
        public string ProjectFile { get; set; }
        public string TestBenchFile { get; set; }

        public void LoadFromFile(string filename)
        {
            using (FileStream stream = File.OpenRead(filename))
            {
                DemoSettings read = (DemoSettings)new XmlSerializer(typeof(DemoSettings)).Deserialize(stream);
                ProjectFile = read.ProjectFile;
                TestBenchFile = read.TestBenchFile;
            }
        }
    }
}
