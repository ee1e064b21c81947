/*
 * Holds helpers for the project repository. Text output of project files gets comment lines
 * prefixed with "//". A loaded project config is compared against the live chip hierarchy and the
 * result collects value mismatches per chip. Netlist text is parsed into named nets of nodes, and
 * the path from one chip pin back through neighbouring parts is traced. Fixed-width ASCII tables
 * can be printed, along with serialization binders, text-line parsers for register writes and
 * small data holders. Defining TRACE keeps the Trace.WriteLine call in the netlist tracer active
 * in this file.
 */
#define TRACE
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using Linear.Common;
using Linear.Common.Protocols;
using Linear.Common.ProjectConfig.V3;
using Microsoft.VisualBasic.FileIO;
using System.Reflection;
using OBDEREN.PRINOMEX.Domain.Protocols.SmBus;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using System.Windows.Forms;
using System.Diagnostics;
using System.Data.SqlClient;
using OBDEREN.PRINOMEX.Workspace;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using System.Runtime.Serialization;
using System.Data.SqlServerCe;
using OBDEREN.PRINOMEX.PropertyStuff;
using System.Net.Http;

namespace OBDEREN.PRINOMEX.Workspace
{
    public partial class ProjectRepository : IProjectRepository
    {

        // Comment prefix of the text project files ("use // for comments").
        private const string COMMENT_CHAR = "//";

        /// <summary>
        /// Writes text as comment lines, so each line of a multi-line string gets its own prefix:
        /// "a\r\nb" is written as "// a" and "// b".
        /// </summary>
        private void writeCommentLine(StreamWriter sw, string s)
        {
            // The text is run through string.Format with no arguments, so a doubled brace
            // collapses to one and a placeholder such as {0} in the text throws FormatException.
            sw.WriteLine("{0} {1}", COMMENT_CHAR, string.Format(s.Replace("\r\n", string.Format("\r\n{0} ", COMMENT_CHAR)), new object[0]));
        }

		/// <summary>
		/// Loads a project config from the stream and checks it against the live hierarchy. The
		/// result reports success only when no user-visible chip has a mismatched global or paged
		/// value. It separately reports whether every chip in AllUnumberChips appears in the file.
		/// </summary>
		public ProjectConfigState.CompareResult CompareConfigAgainstStream(Stream s)
		{
			ObjectFactory.GetInstance<IProjectRepository>().LoadProjectFromStream(s);

			ProjectConfig pc = ObjectFactory.GetInstance<IProjectRepository>().LoadProjectFromStream(s);
			IProjectHierarchy projectHierarchy = ObjectFactory.GetInstance<IProjectHierarchy>();
			Dictionary<IChip, List<PagePropertyBag.FieldValueCompare>> errors = new Dictionary<IChip, List<PagePropertyBag.FieldValueCompare>>();
			bool allChipsPresentInFile = true;

			// The hierarchy lock is held for the whole walk, so the chip and page collections stay
			// fixed while they are compared.
			using (projectHierarchy.DisposableLock)
			{
				var missingChips = new List<IChip>();
				foreach (IChip chip in projectHierarchy.AllUnumberChips)
				{
					// Presence is tested by seven-bit address alone. Two chips with the same
					// address on different mux channels both count as present if either is in the
					// file.
					if (!pc.HasChip(chip.Address.SevenBitAddress))
					{
						missingChips.Add(chip);
					}
				}

				if (missingChips.Count > 0)
				{
					string ret = "";
					foreach (var chip in missingChips)
					{
						ret += chip.Name + "\r\n";
					}
					allChipsPresentInFile = false;
				}

				// This loop covers AllUserVisibleChips, which is a separate collection from the
				// one used for the presence check.
				foreach (IChip chip in projectHierarchy.AllUserVisibleChips)
				{
					var thisChipErrors = new List<PagePropertyBag.FieldValueCompare>();

					// A chip with no matching config yields an empty array, so it is verified
					// against no values rather than skipped.
					var pcGlobals = getChipRegValues(pc, chip);
					
					thisChipErrors.AddRange(chip.VerifyGlobalValues(pcGlobals));

					foreach (var page in chip.DevicePages)
					{
						var pcPage = getPageRegValues(pc, page);

						var compareErrors = page.VerifyPagedValues(pcPage);

						thisChipErrors.AddRange(compareErrors);
					}

					// Each chip is disconnected after its pages are verified, before the next chip
					// is read.
					chip.Disconnect();

					// Only chips with at least one mismatch get an entry, so errors.Count == 0
					// means every chip matched.
					if (thisChipErrors.Count > 0)
					{
						errors.Add(chip, thisChipErrors);
					}
				}
			}

			ProjectConfigState.CompareResult compResult =
				new ProjectConfigState.CompareResult(errors.Count == 0, allChipsPresentInFile);
			compResult.SetErrors(errors);

			return compResult;
		}

		/// <summary>
		/// Finds the register values for one page by matching the chip on both seven-bit address
		/// and mux channel, then the page number. It returns the first match, or an empty array if
		/// the chip or page is absent.
		/// </summary>
		private RegValue[] getPageRegValues(ProjectConfig proj, IDevicePage page)
		{
			foreach (var chipConfig in proj.ChipConfigs)
			{
				if (chipConfig.SevenBitAddress == page.Chip.Address.SevenBitAddress &&
					chipConfig.MuxChan == page.Chip.MuxChan)
				{
					foreach (var pageConfig in chipConfig.PageConfigs)
					{
						if (pageConfig.PageNum == page.PageRef.PageNum)
						{
							return pageConfig.RegValues;
						}
					}
				}
			}
			return new RegValue[0];
		}

		/// <summary>
		/// Like getPageRegValues but returns the chip's global register values. The first config
		/// matching address and mux channel wins.
		/// </summary>
		private RegValue[] getChipRegValues(ProjectConfig proj, IChip chip)
		{
			foreach (var chipConfig in proj.ChipConfigs)
			{
				if (chipConfig.SevenBitAddress == chip.Address.SevenBitAddress &&
					chipConfig.MuxChan == chip.MuxChan)
				{
					return chipConfig.GlobalConfig.RegValues;
				}
			}
			return new RegValue[0];
		}

        /// <summary>
        /// Resolves serialized type names for binary deserialization by pairing the type name with
        /// the stream's assembly name. One fixed type name always resolves to null.
        /// </summary>
        private sealed class MyObjectBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                Type type = null;
                try
                {
                    Console.WriteLine("**** Binding to type: " + typeName);
                    if (typeName.Equals("OBDEREN.PRINOMEX.PmBus.PmBusWordHisry"))
                    {
                        return null;
                    }
                    string fullName = Assembly.GetExecutingAssembly().FullName;
                    string fullName2 = Assembly.GetAssembly(typeof(SmBusWord)).FullName;
                    // The name is assembly-qualified as "typeName, assemblyName". Type.GetType
                    // without throwOnError returns null when the type cannot be found.
                    type = Type.GetType(string.Format("{0}, {1}", typeName, assemblyName));
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                return type;
            }
        }

        /// <summary>
        /// Same resolution as MyObjectBinder without the try block: it logs each type name to the
        /// console, maps the one excluded name to null and builds the rest from the type and
        /// assembly names.
        /// </summary>
        public class TracedSerializationBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                Console.WriteLine("**** Binding to type: " + typeName);

                if (typeName.Equals("OBDEREN.PRINOMEX.PmBus.PmBusWordHisry"))
                {
                    return null;
                }

				return Type.GetType(string.Format("{0}, {1}", typeName, assemblyName)); //this may cause the parsing to inadvertently load an unexpected version of the dll.
            }
        }

        /// <summary>
        /// Holds the nets read from a netlist file, keyed by net name. It can trace, for one part
        /// pin, the parts one hop away and their other connections. ParseNetlistFile must run
        /// first, or the tracer finds nothing.
        /// </summary>
        public class NetListAnalyzer
        {
            /// <summary>
            /// One named net and the nodes it connects. The node list is the one passed in and is
            /// appended to while parsing.
            /// </summary>
            public class Net
            {
                private string _netName;
                private List<NetlistNode> _nodes;
                public Net(string netName, List<NetlistNode> nodes)
                {
					_netName = netName;
                    _nodes = nodes;
                }
                public string NetName { get { return _netName; } }
                public List<NetlistNode> Nodes { get { return _nodes; } }
            }

            /// <summary>
            /// Set only when a parse finishes without any exception. It stays false after a failed
            /// parse, even though nets read before the failure remain in _connections.
            /// </summary>
            private bool _parseSuccess;
            public bool ParseSuccess { get { return _parseSuccess; } }

            private Dictionary<string, Net> _connections;

            public NetListAnalyzer()
            {
                _connections = new Dictionary<string, Net>();
            }

            /// <summary>
            /// Reads net definitions that follow a line reading LOCAL, up to a line reading
            /// ENDSCOPE, both matched after trimming and case-insensitively. Lines before LOCAL are
            /// ignored. Any exception is swallowed and leaves ParseSuccess false.
            /// </summary>
            public void ParseNetlistFile(string filename)
            {
                try
                {
                    using (var sr = new StreamReader(filename))
                    {
                        var inLocalScope = false;
                        while (!sr.EndOfStream)
                        {
                            var tempLine = sr.ReadLine();
                            // ENDSCOPE ends reading whether or not LOCAL has been seen.
                            if (tempLine.Trim().ToUpper() == "ENDSCOPE")
                            {
                                break;
                            }
                            if (!inLocalScope && tempLine.Trim().ToUpper() == "LOCAL")
                            {
                                inLocalScope = true;
                            }
                            else if (inLocalScope)
                            {
                                //read lines until we get to one that does not end in a "\"
                                while (tempLine.EndsWith("\\") && !sr.EndOfStream)
                                {
                                    var nextLine = sr.ReadLine();
                                    // A trailing backslash marks a continuation. The backslash is
                                    // dropped and the trimmed next line is appended after a space,
                                    // so "A \" then "  B" becomes "A  B".
                                    tempLine = tempLine.Substring(0, tempLine.Length - 1) + " " + nextLine.Trim();
                                }
                                // Strips a trailing backslash left when the file ended during a
                                // continuation.
                                if (tempLine.EndsWith("\\"))
                                {
                                    tempLine = tempLine.Substring(0, tempLine.Length - 1);
                                }

                                if (sr.EndOfStream)
                                {
                                    break;
                                }

                                //tempLine is now the complete text of one net
                                //eg. NET.NETSCOPE [vapapp] : [IC_OBDEREN3786:IPRG1.96] [IC_OBDEREN3786:SS.9] [IC_OBDEREN3786:EEESPI.120]
                                //split to seperate name from node list
                                var indexofColon = tempLine.IndexOf(':');
                                // The net name is everything before the first colon. A scope line
                                // with no colon gives IndexOf -1, Substring throws, and the parse
                                // ends with ParseSuccess false.
                                var netName = tempLine.Substring(0, indexofColon).Trim();
                                // Nodes are split on single spaces, and each piece is parsed by
                                // the NetlistNode string constructor.
                                var nodeNames = tempLine.Substring(indexofColon + 1).Trim().Split(' ');

                                // A net name seen again adds its nodes to the existing net instead
                                // of replacing it.
                                if (!_connections.ContainsKey(netName))
                                {
                                    _connections.Add(netName, new Net(netName, new List<NetlistNode>()));
                                }

                                foreach (var nodeName in nodeNames)
                                {
                                    _connections[netName].Nodes.Add(new NetlistNode(nodeName));
                                }
                            }
                        }
                    }

                    //went through without exception
                    _parseSuccess = true;
                }
                catch (Exception)
                {
                }
            }

            /// <summary>
            /// Lists, one per line, the two-step paths that lead to refDes pin vsensePin. First it
            /// collects every node of another part sharing a net with that pin. For each such node
            /// it then records the other pins of the same part and the nets they sit on. Example:
            /// with net VOUT holding U1.8 and R5.1, and net SENSE holding R5.2, the call for U1 and
            /// 8 yields "SENSE =&gt; R5:.2 =&gt; R5:.1 =&gt; (VOUT) U1.8".
            /// </summary>
            public string FindTopmostNetName(string refDes, int vsensePin)
            {
                //find a list of all first order connections to the chip-channel
                var chainLists = new Dictionary<NetlistNode, List<string>>();

                //find all nets chip-channel is attached
                foreach (var thisNetName in _connections.Keys)
                {
                    var net = _connections[thisNetName];
                    bool vsenseInThisNet = false;
                    //find if there is a reference to refDes and pinname
                    foreach (var node in net.Nodes)
                    {
                        // The pin is compared as text, so vsensePin 8 matches only a node whose
                        // pin name is exactly "8".
                        if (node.RefDes == refDes && node.PinName == vsensePin.ToString())
                        {
                            vsenseInThisNet = true;
                            break;
                        }
                    }
                    //if there was then add all, other than refDes, pin, to first order connections
                    //add first order connect as key to a list of connections involved: net,refDes.Pin
                    if (vsenseInThisNet)
                    {
                        foreach (var node in net.Nodes)
                        {
                            // Nodes of the same part, including its other pins on this net, are
                            // not treated as first-order connections.
                            if (node.RefDes != refDes)
                            {
                                //we've not seen this connection yet, add it to the collections
                                chainLists.Add(node, new List<string>());

                                //add down chain connections
                                chainLists[node].Add(String.Format("({0}) {1}.{2}", net.NetName, refDes, vsensePin));
                                chainLists[node].Add(node.Fullname);
                            }
                        }
                    }
                }

                // Keeps only first-order nodes whose part has some other pin on some net. Parts
                // with no further connection produce no output line.
                var bottomOfChains = new Dictionary<NetlistNode, List<string>>();
                foreach (var refDesPinName in chainLists.Keys)
                {
                    var anyFound = false;

                    foreach (var netName in _connections.Keys)
                    {
                        var net = _connections[netName];
                        bool keyInThisNet = false;
                        foreach (var node in net.Nodes)
                        {
                            // Only the first node in each net that has the same part and a
                            // different pin is taken, because of the break below.
                            if (node.RefDes == refDesPinName.RefDes && node.PinName != refDesPinName.PinName)
                            {
                                chainLists[refDesPinName].Add(node.Fullname);
                                keyInThisNet = true;
                                break;
                            }
                        }
                        if (keyInThisNet)
                        {
                            chainLists[refDesPinName].Add(netName);
                        }
                        if (keyInThisNet)
                        {
                            anyFound = true;
                        }
                    }
                    if (anyFound)
                    {
                        bottomOfChains.Add(refDesPinName, chainLists[refDesPinName]);
                    }
                }

                var outputText = new StringBuilder();
                foreach (var bottom in bottomOfChains.Keys)
                {
                    // Chains are built from the start pin outward. Reversing them puts the
                    // farthest net first in the printed line.
                    bottomOfChains[bottom].Reverse();
                    var chainName = String.Join(" => ", bottomOfChains[bottom].ToArray());
                    outputText.AppendFormat("{0}\r\n", chainName);
                }

                Trace.WriteLine(outputText.ToString());

                return outputText.ToString();
            }
        }

        /// <summary>
        /// One pin on one part in a netlist, split into reference designator, internal name and pin
        /// name.
        /// </summary>
        public class NetlistNode
        {
            private string _refDes;
            private string _internalName;
            private string _pinName;

            /// <summary>
            /// Stores the three parts as given, with no parsing.
            /// </summary>
            public NetlistNode(string refDes, string internalName, string pinName)
            {
                _refDes = refDes;
                _internalName = internalName;
                _pinName = pinName;
            }

            //Convinence: converts something of the form obderen3878:vsense.8 to refdes, internal, pin get/set accessors
            public NetlistNode(string fullName)
            {
                // Without a colon the text is read as refdes.pin: "R5.2" gives RefDes "R5", an
                // empty InternalName and PinName "2". Text with neither a colon nor a dot makes
                // Substring throw.
                var indexOfColon = fullName.IndexOf(':');
                if (indexOfColon == -1)
                {
                    var indexOfDot = fullName.IndexOf('.');
                    _refDes = fullName.Substring(0, indexOfDot);
                    _internalName = String.Empty;
                    _pinName = fullName.Substring(indexOfDot + 1);
                }
                else
                {
                    // With a colon, "U7:VSENSE.8" gives RefDes "U7", InternalName "VSENSE" and
                    // PinName "8".
                    _refDes = fullName.Substring(0, indexOfColon);

                    _internalName = fullName.Substring(indexOfColon + 1);

                    // This uses the first dot after the colon, so in "U7:A.B.8" the pin name is
                    // "B.8".
                    var indexOfLastDot = _internalName.IndexOf('.');

                    _pinName = _internalName.Substring(indexOfLastDot + 1);
                    _internalName = _internalName.Substring(0, indexOfLastDot);
                }
            }

            /// <summary>
            /// Key for Obderen part: Instance Name
            /// </summary>
            public string RefDes
            {
                get { return _refDes; }
            }

            /// <summary>
            /// Key for Obderen part: Item Name
            /// </summary>
            public string InternalName
            {
                get { return _internalName; }
            }

            public string PinName
            {
                get { return _pinName; }
            }

            public string Fullname
            {
                // The internal-name slot is always written empty, so this gives "U7:.8" and not
                // "U7:VSENSE.8". FindTopmostNetName output uses this form.
                get { return String.Format("{0}:{1}.{2}", RefDes, "", PinName); }
            }

        }

        /// <summary>
        /// Common fields for one register write read from text: page, write protocol, command id,
        /// and either a 16-bit value or a block of bytes.
        /// </summary>
        private abstract class TextLineBase
        {
            public int Page;
            public eWriteProtocol WriteProtocol;
            public UInt16 CmdId;
            public UInt16 Data;
            public byte[] BlockData;

            /// <summary>
            /// Protocols WK and WX take data as space-separated hex bytes stored in BlockData with
            /// Data zeroed. Every other protocol parses one hex word into Data and clears
            /// BlockData.
            /// </summary>
            protected void setDataFromString(string data)
            {
                if (WriteProtocol == eWriteProtocol.WK || WriteProtocol == eWriteProtocol.WX)
                {
                    List<byte> bytes = new List<byte>();
                    var cleanData = data.Replace(" ", "");
                    // Spaces are removed first. WK then skips the first two hex characters, so "DB
                    // 4C 54" gives bytes 0x4C and 0x54, while WX gives 0xDB, 0x4C and 0x54. An odd
                    // number of remaining hex digits makes Substring throw.
                    for (int i = (WriteProtocol == eWriteProtocol.WK) ? 2 : 0; i < cleanData.Length; i += 2)
                    {
                        var byteString = cleanData.Substring(i, 2);
                        bytes.Add(Convert.ToByte(byteString, 16));
                    }
                    Data = 0;
                    BlockData = bytes.ToArray();
                }
                else
                {
                    // Convert.ToUInt16 in base 16 accepts an optional 0x prefix and throws on a
                    // value above 0xFFFF.
                    Data = Convert.ToUInt16(data, 16);
                    BlockData = null;
                }
            }
        }

        /// <summary>
        /// A register write read from one comma-separated line: address, page, protocol, command,
        /// data.
        /// </summary>
        private class TextLineInfo : TextLineBase
        {
            public byte Addr;

            public TextLineInfo()
            { }

            public TextLineInfo(string line)
            {
                //0x1C,0,WK,0x0000,DB 4C 54 43 33 38 38 30 2D 31 20 53 20 65 73 74 2B 73   FENVANIX-1 S est+s
                var split = line.Split(',');
                // Address and command are hex, with an optional 0x. Page is read as decimal. Fewer
                // than five fields throws IndexOutOfRangeException.
                Addr = Convert.ToByte(split[0], 16);
                Page = Convert.ToInt16(split[1]);
                // Enum.Parse here is case-sensitive, and a protocol name that is not an
                // eWriteProtocol member throws ArgumentException.
                WriteProtocol = (eWriteProtocol)Enum.Parse(typeof(eWriteProtocol), split[2]);
                CmdId = Convert.ToUInt16(split[3], 16);
                setDataFromString(split[4]);
            }
        }

        private partial class LtprodLineInfo : TextLineBase
        {
            /// <summary>
            /// Chip identifier for a record in this format, stored alongside the shared
            /// TextLineBase fields.
            /// </summary>
            public byte ChipId;

            private Regex regexPage;

            public LtprodLineInfo()
            {
                // Matches one brace-enclosed record laid out one field per line. The fields are a
                // two-digit hex address, a one- or two-digit page, an eWriteProtocol member made
                // of R or W then B, W or D, a command, and a quoted value. Each field allows an
                // optional 0x prefix, and trailing commas and whitespace are consumed.
                regexPage = new Regex(@"{\r\n\s*(?<ADDR>(0x)?[0-9A-F]{2})\r\n\s*,\s*(?<PAGE>(0x)?[0-9A-F]{1,2})\r\n\s*,\s*eWriteProtocol\.(?<PROTO>[WR][BWD])\r\n\s*,\s*(?<CMD>(0x)?[0-9A-F]{1,2})\r\n\s*,\s*""(?<VAL>(0x)?[0-9A-F]{1,2})""\r\n\s*}}[,\s\r\n]*");
            }
        }

        /// <summary>
        /// Prints rows of strings as a fixed-width text table. The header sits between two dashed
        /// rules and each column is as wide as its longest cell or header plus three spaces.
        /// </summary>
        public class AsciiTextTable
        {
            private List<string> _columns;
            private List<List<String>> _rows;

            protected AsciiTextTable(List<string> columnNames, List<List<String>> rows)
            {
                _columns = columnNames;
                _rows = rows;
            }

            /// <summary>
            /// Each width is the longest of the header and every cell in that column. Headers of 4
            /// and cells of 2 and 6 characters give 6. Every row needs at least as many cells as
            /// there are headers.
            /// </summary>
            private List<int> AutoColumnWidths
            {
                get
                {
                    var widths = new List<int>();
                    for (var i = 0; i < _columns.Count; i++)
                    {
                        var maxLength = _columns[i].Length;
                        foreach (var row in _rows)
                        {
                            if (row[i].Length > maxLength)
                            {
                                maxLength = row[i].Length;
                            }
                        }
                        widths.Add(maxLength);
                    }
                    return widths;
                }
            }

            /// <summary>
            /// The constructor is protected, so outside code builds tables through this method. The
            /// lists are kept as passed, not copied.
            /// </summary>
            public static AsciiTextTable Create(List<string> columnNames, List<List<string>> rows)
            {
                return new AsciiTextTable(columnNames, rows);
            }

            public override string ToString()
            {
                var outputText = new StringBuilder();

                var widths = AutoColumnWidths;

                //print row of dashes
                for (var i = 0; i < _columns.Count; i++)
                {
                    var dashStr = new string('-', widths[i]);
                    // Every cell and rule is padded to width plus three, so a width of 6 takes 9
                    // characters.
                    outputText.AppendFormat(dashStr.PadRight(widths[i] + 3));
                }
                outputText.AppendLine();

                //print headers
                for (var i = 0; i < _columns.Count; i++)
                {
                    outputText.AppendFormat(_columns[i].PadRight(widths[i] + 3));
                }
                outputText.AppendLine();

                //print row of dashes
                for (var i = 0; i < _columns.Count; i++)
                {
                    var dashStr = new string('-', widths[i]);
                    outputText.AppendFormat(dashStr.PadRight(widths[i] + 3));
                }
                outputText.AppendLine();

                foreach (var row in _rows)
                {
                    printRow(outputText, widths, row);
                }

                return outputText.ToString();
            }


            /// <summary>
            /// Writes one row in its own cell count, using the same widths and padding as the
            /// header.
            /// </summary>
            private void printRow(StringBuilder builder, List<int> widths, List<string> columns)
            {
                for (int i = 0; i < columns.Count; i++)
                {
                    builder.AppendFormat(columns[i].PadRight(widths[i] + 3));
                }
                builder.AppendLine();
            }
        }

        /// <summary>
        /// Holds descriptive values for one chip: address text, name, model number, two CRC values,
        /// config id and two zip file paths. Every field is settable after construction.
        /// </summary>
        public class ChipContentsInfo
        {
            public ChipContentsInfo(string sevenBitAddr, string name, string modelNum, uint dpCrc32, uint slCrc, string configId, string oemZipFilePath, string slZipFilePath)
            {
                _sevenBitAddr = sevenBitAddr;
                _name = name;
                _modelNum = modelNum;
                _dpCrc32 = dpCrc32;
                _slCrc = slCrc;
                _configID = configId;

                _oemZipFilePath = oemZipFilePath;
                _slZipFilePath = slZipFilePath;
            }

            private string _sevenBitAddr;
            public string SevenBitAddr
            {
                get { return _sevenBitAddr; }
                set { _sevenBitAddr = value; }
            }

            private string _name;
            public string Name
            {
                get { return _name; }
                set { _name = value; }
            }

            private string _modelNum;
            public string ModelNum
            {
                get { return _modelNum; }
                set { _modelNum = value; }
            }

            private uint _dpCrc32;
            public uint DpCrc32
            {
                get { return _dpCrc32; }
                set { _dpCrc32 = value; }
            }

            private uint _slCrc;
            public uint SlCrc
            {
                get { return _slCrc; }
                set { _slCrc = value; }
            }

            private string _configID;
            public string ConfigId
            {
                get { return _configID; }
                set { _configID = value; }
            }

            private string _oemZipFilePath;
            public string OemZipFilePath
            {
                get { return _oemZipFilePath; }
                set { _oemZipFilePath = value; }
            }

            private string _slZipFilePath;
            public string SlZipFilePath
            {
                get { return _slZipFilePath; }
                set { _slZipFilePath = value; }
            }
        }

        /// <summary>
        /// Pairs a block of NVM bytes with a 16-bit packing code.
        /// </summary>
        public class NvmBlockData
        {
            byte[] nvmData;
            ushort packingCode;

            public NvmBlockData(byte[] nvmData, ushort packingCode)
            {
                // The array reference is stored as passed, so later changes to the caller's array
                // show through NvmData.
                this.nvmData = nvmData;
                this.packingCode = packingCode;
            }

            public byte[] NvmData
            {
                get
                {
                    return nvmData;
                }
                set
                {
                    nvmData = value;
                }
            }

            public ushort PackingCode
            {
                get
                {
                    return packingCode;
                }
                set
                {
                    packingCode = value;
                }
            }

        }


    }
}
