/*
 * A test project's settings, which include folders, timeout, configuration file, build command and
 * tags.
 */
using System.Xml.Serialization;

namespace OBDEREN.PRINOMEX.Workspace
{
    public interface IProject
    {
        /// <summary>
        /// XmlIgnore keeps FileName, ProjectFolder and TagString out of XmlSerializer output, so
        /// deserializing a file does not restore them.
        /// </summary>
        [XmlIgnore]
        string FileName { get; set; }

        string BinaryFolder { get; set; }
        string FixtureLibraryTypeName { get; set; }
        string TestFolder { get; set; }
        string Name { get; set; }

        [XmlIgnore]
        string ProjectFolder { get; set; }

        int TimeoutInSeconds { get; set; }
        bool UseCleanAppDomainForEachTest { get; set; }
        string ConfigurationFileName { get; set; }
        string BuildCommandLine { get; set; }

        /// <summary>
        /// TagString is ignored while the Tags array is serialized, so tags persist only through
        /// Tags.
        /// </summary>
        [XmlIgnore]
        string TagString { get; set; }

        string[] Tags { get; set; }

        void Save();
        string GetTestFolder();
        string GetBinaryFolder();
        string GetBaseProjectFolder();
    }

}
