using OBDEREN.PRINOMEX.Persistance;

namespace OBDEREN.PRINOMEX.UserInterface
{
    /// <summary>
    /// The settings of a demo file: the project it opens and an optional testbench, both as paths
    /// relative to the folder of the demo file. The file holds them as XML.
    /// </summary>
    public class DemoSettings
    {
        public string ProjectFile { get; set; }

        public string TestBenchFile { get; set; }

        public void LoadFromFile(string filename)
        {
            DemoSettings loaded = new FileSystem().LoadFromFile<DemoSettings>(filename);
            ProjectFile = loaded.ProjectFile;
            TestBenchFile = loaded.TestBenchFile;
        }
    }
}
