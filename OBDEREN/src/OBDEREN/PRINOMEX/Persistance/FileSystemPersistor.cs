/*
 * Implements IPersistor as a Domain.Visitor, so persisting and deleting both work by walking a
 * leaf of the domain model. PersistLeaf hands the leaf to the inherited VisitLeaf. Of this class's
 * own overrides, only ProcessDevicePage does anything: it writes the page address to the console.
 * DeleteLeaf instead builds a nested Deleter visitor and passes it to the leaf's AcceptVisitor. In
 * the Deleter, only ProcessChip acts, writing the chip's seven-bit address to the console.
 */
using System;

namespace OBDEREN.PRINOMEX.Persistance
{
    public class FileSystemPersistor : Domain.Visitor, IPersistor
    {       
        public const string FIXTURE_LIBRARY_FILE = "FixtureLibrary.xml";
        public const string FRAGMENT = "fragment";
        public const string TEST = "test";
        private readonly IFileSystem _fileSystem;
        private readonly string _baseDirectory;
        private readonly string _testExtension;

        /// <summary>
        /// Stores the file system abstraction that DeleteLeaf later passes to each Deleter it
        /// creates.
        /// </summary>
        public FileSystemPersistor(string baseDirectory, IFileSystem fileSystem, string testExtension)
        {
            _baseDirectory = baseDirectory;
            _fileSystem = fileSystem;
            _testExtension = testExtension;

        }

        public FileSystemPersistor(string baseDirectory, Workspace.StorageFormat format)
        {
            _baseDirectory = baseDirectory;
        }        

        public override void ProcessDevicePage(Domain.Protocols.PmBus.IDevicePage devicePage)
        {
            // Write adds no newline, so successive device pages print on one line, each after a
            // tab and a 0x prefix.
            Console.Write("\t0x{0:X}", devicePage.Address.ToString());
        }

        /// <summary>
        /// These overrides are empty, so hierarchy, chip, rail and group nodes give no output when
        /// this persistor visits them.
        /// </summary>
        public override void ProcessHierarchy(Domain.IProjectHierarchy hierarchy) { }
        public override void ProcessChip(Domain.Protocols.PmBus.IChip chip) { }
        public override void ProcessRail(Domain.MultiphaseRailGroup rail) { }
        public override void ProcessGroup(Domain.Protocols.PmBus.IGroup group) { }

        public void PersistLeaf(Domain.ILeaf leaf)
        {
            VisitLeaf(leaf);
        }

        public void DeleteLeaf(Domain.ILeaf leaf)
        {
            // A new Deleter is made on every call, and the leaf's AcceptVisitor decides which of
            // its Process methods runs.
            var deleter = new Deleter(this, _fileSystem);
            leaf.AcceptVisitor(deleter);
        }

        /// <summary>
        /// Visitor built by DeleteLeaf, holding the owning persistor and the file system in fields.
        /// </summary>
        internal class Deleter : Domain.IVisitor
        {
            private readonly IFileSystem _fileSystem;
            private readonly FileSystemPersistor _persistor;

            public Deleter(FileSystemPersistor persistor, IFileSystem fileSystem)
            {
                _persistor = persistor;
                _fileSystem = fileSystem;
            }

            public void ProcessHierarchy(Domain.IProjectHierarchy hierarchy)
            {
            }         

            public void ProcessChip(Domain.Protocols.PmBus.IChip chip)
            {
                // Prints the chip's seven-bit address with the X format after a tab, with no
                // newline; the other node kinds do nothing in this visitor.
                Console.Write("\t0x{0:X}", chip.Address.SevenBitAddress);  
            }

            public void ProcessDevicePage(Domain.Protocols.PmBus.IDevicePage devicePage)
            {
            }                  

            public void ProcessRail(Domain.MultiphaseRailGroup rail)
            {
            }

            public void ProcessGroup(Domain.Protocols.PmBus.IGroup groupw)
            {
            }
        }
    }
}
