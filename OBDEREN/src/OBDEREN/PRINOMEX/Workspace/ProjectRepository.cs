/*
 * Keeps workspace settings in a per-user file, loads and saves project configurations as XML,
 * imports chip settings from text and CSV files, and exports a project as a zip archive of
 * per-chip NVM hex entries. Loading from a file, an embedded resource or a stream all goes through
 * LoadProject(Stream), which reads the stream several times and so needs one that can seek. Saving
 * converts the persisted project into a ProjectConfig and writes it as indented XML. The archive
 * export computes a configuration CRC for each chip so that chips with matching settings are
 * grouped. It writes one entry per chip and ends with a _map.txt entry that holds tracking lines,
 * the project structure and a table linking each chip address to its entry. AddNewChip and
 * RemoveChip change the in-memory chip list and then call save.
 */
using OBDEREN.PRINOMEX.Persistance;
using PRINOMEX.Persistence;
using PRINOMEX.PropertyStuff;
using Linear.Common;
using Linear.Common.ProjectConfig.V3;
using NPOI.SS.Formula;
using NPOI.SS.Formula.Eval;
using NPOI.SS.Formula.Functions;
using NPOI.SS.Formula.PTG;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Numerics;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Security;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Xml.XPath;
using System.Xml.Xsl;
using ICSharpCode.SharpZipLib.Zip;
using Linear.Common.Interfaces;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Domain.Protocols;
using OBDEREN.PRINOMEX.Domain;
using Linear.Common.Utilities;

namespace OBDEREN.PRINOMEX.Workspace
{
    public partial class ProjectRepository : IProjectRepository
    {
        /// <summary>
        /// GetPmbusSettingFileName joins this name to the local application data folder, which
        /// gives the one path that loadSettings reads and save writes.
        /// </summary>
        public static readonly string SETTING_FILE_NAME = "pmbus.settings.json";

        private readonly OBDEREN.PRINOMEX.Persistance.FileSystem _fileSystem;
        /// <summary>
        /// Only AddNewChip and RemoveChip change this list, and both then call save.
        /// </summary>
        private List<IChip> _chips = new List<IChip>();

        private Dictionary<string, ICellStyle> _styles = null;
        private NetListAnalyzer _netlistAnalayzer = new NetListAnalyzer();

        private Dictionary<int, ICellStyle> _columnStyles = new Dictionary<int, ICellStyle>();

        private Dictionary<string, short> numberFormats = new Dictionary<string, short>();
        private Dictionary<string, ICellStyle> formatStyles = new Dictionary<string, ICellStyle>();

        public static System.Char[] IllegalChars = new char[] { '~', '!', '@', '#', '$', '%', '^', '&', '*', '(', ')', '-', '+', '=', '{', '}', '|', '\\', ':', '\"', '\'', '<', '>' };

        Linear.Common.Interfaces.PECCalc _pecCalc = new Linear.Common.Interfaces.PECCalc();

        string strGlobalPage = OurStrings.PAGE_FF;

        public ProjectRepository()
        {
            // The file system object must exist before loadSettings runs, because loadSettings
            // reads the settings file through it.
            this._fileSystem = new OBDEREN.PRINOMEX.Persistance.FileSystem();
            WorkspaceSettings settings = loadSettings();
            LoadProjectsFromSettingsFile(settings);
        }

        public void LoadProjectsFromSettingsFile(WorkspaceSettings settings)
        {
            foreach (ProjectSetting ps in settings.Projects)
            {
                if (!File.Exists(ps.Filename))
                {
                    continue;
                }
            }
        }

        public static string GetPmbusSettingFileName()
        {
            // LocalApplicationData is a per-user folder that is not roamed, so these settings stay
            // on the current machine.
            string roamingDirectory = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            string filename = Path.Combine(roamingDirectory, SETTING_FILE_NAME);

            return filename;
        }

        private WorkspaceSettings loadSettings()
        {
            // Starting from a default instance means a missing settings file gives default
            // settings, not null or an exception.
            WorkspaceSettings settings = new WorkspaceSettings();

            string filename = ProjectRepository.GetPmbusSettingFileName();
            if (File.Exists(filename))
            {
                // When the file exists, the loaded object replaces the default one completely; the
                // two are not merged.
                settings = this._fileSystem.LoadFromFile<WorkspaceSettings>(filename);
            }

            return settings;
        }

        private void save()
        {
            WorkspaceSettings settings = new WorkspaceSettings();

            foreach (IChip chip in _chips)
            {
            }

            // This writes to the same path that loadSettings reads, so the next repository
            // instance picks it up.
            this._fileSystem.PersistToFile(settings, ProjectRepository.GetPmbusSettingFileName());
        }

        /// <summary>
        /// ToArray returns a new array, so callers cannot change the internal list through it;
        /// changes must go through AddNewChip or RemoveChip so that save runs.
        /// </summary>
        public IChip[] GetAllChips() { return _chips.ToArray();  }
        /// <summary>
        /// Removing a chip that is not in the list changes nothing, but save still runs.
        /// </summary>
        public void RemoveChip(IChip chip) { _chips.Remove(chip); save(); }
        public void AddNewChip(IChip chip) { _chips.Add(chip); save();  }

        public ProjectConfig LoadProject(string filename)
        {
            // FileShare.ReadWrite lets the project open even while another process has the file
            // open for writing; a missing file throws FileNotFoundException.
            using (FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                ProjectConfig config = LoadProject(fs);
                return config;
            }
        }

        public ProjectConfig LoadProjectFromResourceName(string resourceName)
        {
            // The resource is looked up in the assembly that defines IProjectHierarchy, so
            // resourceName must be the full manifest name. An unknown name gives a null stream,
            // and the StreamReader in LoadProject then throws ArgumentNullException.
            Assembly assembly = Assembly.GetAssembly(typeof(IProjectHierarchy));

            using (Stream s = assembly.GetManifestResourceStream(resourceName))
            {
                ProjectConfig config = LoadProject(s);
                return config;
            }
        }

        public ProjectConfig LoadProjectFromStream(Stream projectStream)
        {
            return LoadProject(projectStream);
        }

        /// <summary>
        /// The stream must be readable and seekable: it is read to the end for tracing, rewound,
        /// probed, rewound again and then parsed. A stream that cannot seek throws
        /// NotSupportedException. Disposing the StreamReader also closes the caller's stream.
        /// </summary>
        public ProjectConfig LoadProject(Stream stream)
        {
            bool isValidXml = false;

            using (StreamReader reader = new StreamReader(stream))
            {
                string xml = reader.ReadToEnd();
                Trace.WriteLine("project loaded:");
                // The whole project text goes to the trace listeners, and the full file is held in
                // memory as one string.
                Trace.WriteLine(xml);
                // ReadToEnd left the position at the end; without this rewind the probing
                // XmlReader would see empty input.
                stream.Seek(0, SeekOrigin.Begin);

                using (XmlReader xmlReader = XmlReader.Create(stream))
                {
                    try
                    {
                        // Only the first node is read. An empty stream makes Read return false,
                        // and a parse error is caught below. In both cases the input counts as
                        // invalid. A file that starts well but is malformed later passes this
                        // check and fails inside ReadXml.
                        if (xmlReader.Read())
                        {
                            isValidXml = true;
                        }
                    }
                    catch (Exception ex) { }
                }

                if (isValidXml)
                {
                    // The probe moved the position forward, so the stream is rewound again before
                    // the real parse.
                    stream.Seek(0, SeekOrigin.Begin);

                    ProjectConfig projectConfig = new ProjectConfig(false);
                    using (XmlReader xmlReader = XmlReader.Create(stream))
                    {
                        // ReadXml receives both the XML reader and the raw stream.
                        projectConfig.ReadXml(xmlReader, stream);
                    }
                    return projectConfig;
                }
            }

            // Any input that fails the probe ends here: a message box is shown and null is
            // returned, so callers must check for null.
            CustomRtfMessageBox.Show("Invalid file selected, cannot open project.  Possibly a file from a newer program version.", "Invalid Project File");
            return null;
        }

        private object headerHandler(Header[] headers)
        {
            System.Console.WriteLine(headers);
            return null;
        }

        IPersistedProject convertProjectToCurrentVersion(IPersistedProject proj, ePersistedProjectVersion fromVer)
        {
            return proj;
        }

        public void SaveProjectToStream(PersistedProject p, Stream s, bool bPersistChipIds = false)
        {
            // Converts the hierarchy and configuration state into a V3 ProjectConfig before
            // anything is written.
            ProjectConfig config = global::PRINOMEX.ConverterPageBagToV3.GetConfig(p.Hierarchy, p.ConfigState);

            StreamWriter sw = null;
            try
            {
                // WriteXml builds the whole document in memory first, so if it throws, nothing has
                // been written to s.
                XmlDocument doc = new XmlDocument();
                XPathNavigator nav = doc.CreateNavigator();

                config.WriteXml(nav, bPersistChipIds);

                // sw is never disposed, so s stays open for the caller; the archive export, for
                // example, rewinds the MemoryStream afterwards.
                sw = new StreamWriter(s);

                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Indent = true;
                settings.NewLineChars = Environment.NewLine;

                using (XmlWriter writer = XmlWriter.Create(sw, settings))
                {
                    // WriteSubtree writes from the navigator's current node, so moving to the root
                    // makes it write the whole document.
                    nav.MoveToRoot();
                    nav.WriteSubtree(writer);
                }
            }
            finally
            {
                if (sw != null)
                {
                    // Flushing here pushes everything buffered in sw into s, even though sw is not
                    // closed.
                    sw.Flush();
                }
            }
        }

        public void SaveProject(PersistedProject p)
        {
            // FileMode.Create truncates an existing file, so a failure partway through leaves a
            // partial file at p.Filename.
            using (FileStream fs = new FileStream(p.Filename, FileMode.Create, FileAccess.ReadWrite))
            {
                this.SaveProjectToStream(p, fs);
            }
        }

        public ProjectConfig ImportTextFile(string filename)
        {
            using (StreamReader sr = new StreamReader(filename))
            {
                // The first line must be exactly one colon-separated pair such as
                // "LorveRiaImportRev:1.1"; a second colon makes Length 3 and the file is rejected.
                // An empty file makes ReadLine return null and throws a NullReferenceException.
                string[] parts = sr.ReadLine().Split(':');
                if (parts.Length != 2 || parts[0].Contains("LorveRiaImportRev") == false)
                {
                    throw new Exception("Invalid file, expecting header information starting with 'LorveRiaImportRev:'.  Possibly a file from a newer program version.  This file cannot be imported.");
                }

                // For example, "1.1" gives Version(1,1), which selects the Rev 1.1 importer.
                // Version equality compares every part, so "1.1.0" has build 0 rather than -1 and
                // falls through to NotSupportedException; text that does not parse throws.
                Version ver = new Version(parts[1]);

                if (ver == new Version(1, 0))
                {
                    // The header line has already been read, so each revision importer starts at
                    // the second line.
                    return this.importRev10TextFile(sr);
                }
                else if (ver == new Version(1, 1))
                {
                    return this.importRev11TextFile(sr);
                }
                else
                { throw new NotSupportedException(); }
            }
        }

        public void ImportChipSettingsFromLtprodFile(string filename, IChip chip)
        {
            // Wraps the single chip in a one-element list and uses the list overload.
            ImportChipSettingsFromLtprodFile(filename, new List<IChip>() { chip });
        }

        public void ImportChipSettingsFromLtprodFile(string filename, List<IChip> chips)
        {
            List<string> headers = null;
            List<LtprodLineInfo> rows = new List<LtprodLineInfo>();

            using (StreamReader tw = new StreamReader(filename))
            {
                string s = string.Empty;
                // The first line is always thrown away.
                s = tw.ReadLine();
                // After the first line, lines are read while they start with "Sized by", and the
                // first line that does not is also thrown away. For example, given title, "Sized
                // by A", "Sized by B", blank, header, the blank line is dropped and the header is
                // read next. Reaching the end of the file here makes s null, and StartsWith throws
                // NullReferenceException.
                do
                {
                    s = tw.ReadLine();
                }
                while (s.StartsWith("Sized by"));
                s = tw.ReadLine();

                // The header is split on every comma, and each resulting column name is passed to
                // every row's LtprodLineInfo.
                headers = s.Split(',').ToList();

                do
                {
                    s = tw.ReadLine();
                    // A non-empty line with fewer than four comma-separated fields, such as
                    // "a,b,c" with Length 3, stops the whole import. No chip has been changed yet
                    // at that point, because rows are applied only after the loop.
                    if (!string.IsNullOrEmpty(s) && s.Split(',').Length < 4)
                    {
                        throw new Exception("Warning:  Malformed CSV file.  Incomplete Header.");
                    }
                    if (!string.IsNullOrEmpty(s))
                    {
                        rows.Add(new LtprodLineInfo(s, headers));
                    }
                } while (!tw.EndOfStream);

                // All collected rows are applied to the chips in one call, while the reader is
                // still open.
                importLtprodLinesToChipConfig(rows, chips);
            }
        }

        /// <summary>
        /// Marks the start of the internal tracking lines in an exported file.
        /// </summary>
        private const string IFLAG = "#IFLAG";

        /// <summary>
        /// Writes a banner, the IFLAG marker, a series of '#'-prefixed key=value lines about the
        /// project, program, license and chip counts, and then the project structure text exactly
        /// as given.
        /// </summary>
        private void addInternalTrackingInformation(StreamWriter mapFile, PersistedProject persistedProject, int numUniqueCrcs, string projectStructure)
        {
            // The license information is fetched on every call and fills the Company, User, Email,
            // Hostname and Hardware Id lines.
            Linear.Common.Utilities.LicenseInfo info = Linear.Common.Utilities.LicenseInfo.Fetch();

            string strModelNumber2 = strModelNumber(AppPreferences.Instance.SingleSupportedMfrType);

            mapFile.WriteLine();
            mapFile.WriteLine("##################################################################");
            mapFile.WriteLine("# Internal tracking information.  Do not remove or delete for support purposes.  All other lines below this one are ignored by the GUI and can be any arbitrary text.");
            mapFile.WriteLine("##################################################################");
            mapFile.WriteLine();

            mapFile.WriteLine(IFLAG);
            mapFile.WriteLine();

            mapFile.WriteLine("#Source=");
            mapFile.WriteLine("#Project Filename={0}", Path.GetFileName(persistedProject.Filename));
            mapFile.WriteLine("#Project Absolute Filename={0}", persistedProject.Filename);

            // DateTime.Now is local time formatted with the current culture, so the timestamp text
            // differs between machines.
            mapFile.WriteLine("#pmbusgui Export Timestamp:{0}", DateTime.Now);

            mapFile.WriteLine("#pmbusgui Program Version Information.");
            mapFile.WriteLine("#Version={0}", Application.ProductVersion);
            mapFile.WriteLine("#Company={0}", info.Company);
            mapFile.WriteLine("#User={0} {1}", info.FirstName, info.LastName);
            mapFile.WriteLine("#Email={0}", info.Email);
            mapFile.WriteLine("#Hostname={0}", info.DnsName);
            mapFile.WriteLine("#Hardware Id={0}", info.HardwareId);

            mapFile.WriteLine();
            mapFile.WriteLine("#Model Number={0}", strModelNumber2);
            mapFile.WriteLine("#Revision={0}", strMfrRevision);
            mapFile.WriteLine("#Number Chips={0}", persistedProject.Hierarchy.AllChips.Length);
            mapFile.WriteLine(string.Format("#Number of Unique Configurations for this Chip Type: {0}", numUniqueCrcs)); // We need the number of unique configurations in this order file.

            mapFile.WriteLine("#Project Structure:");
            // projectStructure already contains CRLF line breaks from the caller's StringBuilder,
            // so it is written in one call.
            mapFile.WriteLine(projectStructure);
        }

        public void ExportProjectToICTProgrammingHexStream(PersistedProject persistedProject, StreamWriter sw)
        {
            this.ExportProjectToICTProgrammingHexFile(persistedProject, sw, true, null);
        }

        /// <summary>
        /// baseDirectory prefixes the map entry, and also the project entry when fromAll is true.
        /// flat is passed on to getZipFileItemFilename. getFromHardware removes the CRC column and
        /// is passed to the per-chip exporter. zipFile names the project entry when fromAll is
        /// false.
        /// </summary>
        private void exportProjectToRawNvmHexFileArchive(PersistedProject persistedProject, ZipOutputStream zipStream, string baseDirectory, bool flat, bool writeProjectFile, bool getFromHardware, bool fromAll, string zipFile)
        {
            if (writeProjectFile)
            {
                MemoryStream pstream = new MemoryStream();
                SaveProjectToStream(persistedProject, pstream);
                pstream.Seek(0, SeekOrigin.Begin);
                // For example, when fromAll is false and zipFile is "board.zip", the project entry
                // becomes "_project\board.mfr"; when fromAll is true, the project's own file name
                // is used under baseDirectory.
                string projectBasename = fromAll ? Path.ChangeExtension(Path.GetFileName(persistedProject.Filename), ".mfr") : Path.ChangeExtension(Path.GetFileName(zipFile), ".mfr");
                string projectFilename = fromAll ? Path.Combine(Path.Combine(baseDirectory, "_project"), projectBasename) : Path.Combine("_project", projectBasename);
                // The project entry goes into the archive before any chip or map entries.
                Utils.PutZipFileEntry(zipStream, projectFilename, pstream);
            }

            StringBuilder sb = new StringBuilder();
            MemoryStream ms = new MemoryStream();
            // dictByCRC groups chips that share a CRC, and its Count is the number of unique
            // configurations. dictCRCByChipName is keyed by chip object, so Add throws
            // ArgumentException if the same chip appears twice in AllChips.
            var dictByCRC = new Dictionary<uint, List<IChipStructurePersistence>>();
            var dictCRCByChipName = new Dictionary<IChipStructurePersistence, uint>();

            List<string> mapFileRowHeaders = new List<string>() { "Chip Number/Page", "CRC", "Status" };
            if (getFromHardware)
            {
                mapFileRowHeaders = new List<string>() { "Chip Number/Page", "Status" };
            }
            List<List<string>> mapFileRows = new List<List<string>>();

            foreach (IChipStructurePersistence chip in persistedProject.Hierarchy.AllChips)
            {
                // Chips whose computed CRC matches end up in the same group, and the same value
                // later picks each chip's entry path and its map-table CRC cell.
                var crc = persistedProject.ConfigState.ComputeChipUserConfigIdCrc(chip, true);

                if (!dictByCRC.ContainsKey(crc))
                {
                    dictByCRC.Add(crc, new List<IChipStructurePersistence>());
                }
                dictCRCByChipName.Add(chip, crc);
                dictByCRC[crc].Add(chip);

                // SevenBitAddress is formatted as uppercase hex without padding; a chip "X" at
                // address 79 gives "X @ 0x4F".
                var chipLabel = string.Format("{0} @ 0x{1:X}", chip.NameWithoutAddress, chip.Address.SevenBitAddress);
                sb.AppendFormat("CHIP: {0}\r\n", chipLabel);
                sb.AppendFormat("#CHIP_CRC: {0}\r\n", crc);
                var i = 0;
                string noPage = OurStrings.PAGE_FF;
                // Each chip block begins with the same fixed command lines, followed by one line
                // per device page.
                sb.AppendFormat(string.Format("{0} Page=$00 Value=$FF\r\n", noPage));
                sb.AppendFormat(string.Format("WRITE_PROTECT Page=$10 Value=$16\r\n"));
                sb.AppendFormat(string.Format("STORE_USER_ALL Page=$00 Value=$15\r\n"));
                sb.AppendFormat(string.Format("RESTORE_USER_ALL Page=$00 Value=$16\r\n"));
                foreach (IPageStructurePersistence page in chip.DevicePages)
                {
                    // i is the page's position in DevicePages, formatted as two hex digits, so the
                    // third page shows as Page=$02.
                    sb.AppendFormat(string.Format("{0} Page=${1:X2} Value=<From '{0}'>       # {2}\r\n", chip.NameWithoutAddress, i, page.Name));
                    i++;
                }
            }


            var totalUniqueCrcs = dictByCRC.Count;

            string mapFilename = Path.Combine(baseDirectory, "_map.txt");

            // The map is built in ms. Disposing mapFile at the end of this block closes ms, so the
            // map entry must be added inside it.
            using (StreamWriter mapFile = new StreamWriter(ms))
            {
                mapFile.WriteLine("MappingFile For Configuration File: {0}. Unique Configurations Found: {1}", Path.GetFileName(persistedProject.Filename), totalUniqueCrcs);
                // The tracking block follows the first summary line and receives the per-chip
                // structure text built above.
                this.addInternalTrackingInformation(mapFile, persistedProject, totalUniqueCrcs, sb.ToString());

                mapFile.WriteLine();
                mapFile.WriteLine("##################################################################");
                mapFile.WriteLine("# IC table, printed automatically for each project export.");
                mapFile.WriteLine("##################################################################");
                mapFile.WriteLine();

                if (getFromHardware)
                {
                    mapFile.Write(string.Format("Instructs the Fabrikam Factory Configurator to read the NVM contents attached to a control board into a project from the hard coded location specified following each chip name.  CRC-based storage is no longer supported as of 2017/02/13 refactor.  The following lines will tell it to read the NVM from hardware.  For use during development since the PMBus chip is hooked up to the factory configurator and powerpoint can read NVM from hardware on each export.\r\n", totalUniqueCrcs));
                    mapFile.Write(string.Format("All the chips with the addresses below we should ask the hardware for the contents of their NVM.\r\n"));
                }
                else
                {
                    mapFile.Write(string.Format("Following table is  simple table to help you know how the output of this file relates to your input project file.\r\n", totalUniqueCrcs));
                    mapFile.Write(string.Format("Start reading this table from the bottom up to see which sections apply to which chip addresses\r\n"));
                    mapFile.Write(string.Format("Each chip configuration is tied to a particular CRC Signature.  This is the crc of all the settings and design (but not the address) of the chip.\r\n"));
                    mapFile.Write(string.Format("This allows to quickly know how many different chip configuration options we are going to need.\r\n"));
                    mapFile.Write(string.Format("The following text file lists the  NVM hex file associated with each chip address\r\n"));
                    mapFile.Write(string.Format("If we already verify the contents for a given CRC Signature then we do not need to recheck it for other chips with the same CRC Signature.\r\n"));
                    mapFile.Write(string.Format("This allows to streamline our factory testing / verification times / etc by only increting time of unique chips which we need.\r\n"));
                    mapFile.Write(string.Format("Chips which have not NVM will not have any NVM associated file name and thus no CRC and can be skipped by factory.\r\n"));
                    mapFile.Write("Based on the sample table below, We can see that an assembly will contain 11 unique chips, with a total of 20 chips\r\n");
                    mapFile.Write(string.Format("There are two chips with CRC 2624845809 and 'Chip_Names' lists them.\r\n"));
                }

                foreach (var chip in persistedProject.Hierarchy.AllChips)
                {
                    string strChipAddressHex = string.Format("0x{0:X}", chip.Address.SevenBitAddress);

                    // The entry path depends on the chip's CRC, the flat flag, the "_burn" folder
                    // name and baseDirectory.
                    var path = getZipFileItemFilename(chip, dictCRCByChipName[chip], flat, "_burn", baseDirectory);

                    var chipStream = new MemoryStream();
                    using (StreamWriter chipSw = new StreamWriter(chipStream))
                    {
                        this.exportChipToRawNvmHexStream(persistedProject, chip, chipSw, getFromHardware);
                        // StreamWriter buffers its output, so without this flush chipStream could
                        // be empty or cut short when it is rewound and copied.
                        chipSw.Flush();
                        chipStream.Seek(0, SeekOrigin.Begin);
                        // The entry is added inside the using block, because disposing chipSw also
                        // closes chipStream.
                        Utils.PutZipFileEntry(zipStream, path, chipStream);
                    }

                    var chipName = string.Format("{0}, Bus_Address= {1}", chip.NameWithoutAddress, strChipAddressHex);

                    List<string> mapFileRowData = new List<string>() { };
                    // The cell count must match mapFileRowHeaders: two cells when reading from
                    // hardware, three (name, CRC, path) otherwise.
                    if (getFromHardware)
                    {
                        mapFileRowData = new List<string>() { chipName, string.Format(@"{0}, Loaded from _map.txt", path) };
                    }
                    else
                    {
                        mapFileRowData = new List<string>() { chipName, string.Format(@"{0}", dictCRCByChipName[chip]), string.Format(@"{0}, Loaded from _map.txt", path) };
                    }

                    mapFileRows.Add(mapFileRowData);
                }

                AsciiTextTable tableLines = AsciiTextTable.Create(mapFileRowHeaders, mapFileRows);
                mapFile.Write(tableLines.ToString());
                mapFile.WriteLine();
                // The flush and the rewind that follows must both happen before the copy;
                // otherwise the map entry would miss buffered text or copy nothing.
                mapFile.Flush();

                ms.Seek(0, SeekOrigin.Begin);
                // The map is the last entry, written after every chip entry.
                Utils.PutZipFileEntry(zipStream, Path.Combine(baseDirectory, "_map.txt"), ms);
            }
        }

        public void ExportProjectToRawNvmHexFileArchive(PersistedProject p, bool getFromHardware)
        {
            string filename = p.Filename;

            // File.Create overwrites p.Filename, so p here carries the archive path, not the
            // project file path.
            using (ZipOutputStream zipStream = new ZipOutputStream(File.Create(filename)))
            {
                zipStream.SetLevel(6);      // zip compression level goes from 0-9, 9 is most.
                // An empty baseDirectory puts _map.txt at the archive root and names the project
                // entry after the zip file under "_project".
                this.exportProjectToRawNvmHexFileArchive(p, zipStream, string.Empty, false, true, getFromHardware, false, filename);
                // Finish writes the zip central directory; without it the archive could not be
                // read.
                zipStream.Finish();
                zipStream.Close();
            }
        }
    }
}
