/*
 * Holds one chip's settings within a project configuration and converts them to and from XML: bus
 * address, silicon revision, model, customer text, CRC, module indices, sense-resistor values,
 * GPIO and item scale, offset and unit settings, one GlobalConfig and an ordered array of
 * PageConfig. ReadXml takes the attributes of the current chip element, then reads an optional
 * Global child and then the Page elements in order, checking each page number against its
 * position. WriteXml emits the same attributes, leaving out most optional values when they equal
 * their defaults, then writes the global node and each page. Reading relies on the constructor
 * defaults, because a missing optional attribute leaves its field unchanged. Numbers use the
 * invariant culture in both directions, and the address and CRC are hexadecimal.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Collections.Generic;

namespace Linear.Common.ProjectConfig.V3
{
    public partial class ChipConfig
    {
        /// <summary>
        /// Pages in file order. Slot i has to hold page number i whenever the page defines its own
        /// number. The field is null until ReadXml or the setter assigns it. After a read it is an
        /// array, which is empty when no Page element was found.
        /// </summary>
        private PageConfig[] _pageConfigs;

        /// <summary>
        /// Zero stands for no CRC, as HasCrc reports. ReadXml sets it to zero when the attribute is
        /// absent, and WriteXml always writes it as eight hex digits.
        /// </summary>
        private uint _chipCrc;

        private string _customerPartNumber;

        /// <summary>
        /// ReadXml resets both indices to 0 before it looks at their attributes, so a reload never
        /// keeps an older index.
        /// </summary>
        private int _moduleIndex;

        private int _subModuleIndex;

        /// <summary>
        /// The three sense values start at 0.0001 in the constructor, and WriteXml leaves out any
        /// of them that still equals exactly 0.0001.
        /// </summary>
        private double _hsRSenseValue;

        private double _hsRSense1Value;

        private double _hsRSense2Value;

        private double _monitorRSenseValue;

        /// <summary>
        /// Item scale factors start at 1.0, and offsets keep the field default of 0.0. WriteXml
        /// omits a value that still equals its default, and ReadXml keeps the held value when the
        /// attribute is missing.
        /// </summary>
        private double _item0ScaleFactor;

        private double _item1ScaleFactor;

        private double _item2ScaleFactor;

        private double _item3ScaleFactor;

        private double _item0OffsetFactor;

        private double _item1OffsetFactor;

        private double _item2OffsetFactor;

        private double _item3OffsetFactor;

        /// <summary>
        /// Unit names start as "#", and WriteXml omits a name that is still "#". Because
        /// readStringAttribute ignores empty text, a unit name can never be read back as an empty
        /// string.
        /// </summary>
        private string _item0UnitName;

        private string _item1UnitName;

        private string _item2UnitName;

        private string _item3UnitName;

        private double _gpio2ScaleFactor;

        /// <summary>
        /// Starts as an empty string, and WriteXml omits the attribute while the value is empty.
        /// ReadXml assigns it only from non-empty text, so an empty attribute cannot clear a value
        /// already held.
        /// </summary>
        private string _muxChan;

        private double _gpio2OffsetValue;

        private double _gpio3ScaleFactor;

        private double _gpio3OffsetValue;

        private string _customerReferenceDesignator;

        private string _customerComments;

        /// <summary>
        /// Saved as "0x" followed by two uppercase hex digits; for example 72 is written as "0x48".
        /// Convert.ToByte with base 16 accepts the "0x" prefix, so "0x48" reads back as 72.
        /// </summary>
        private byte _sevenBitAddress;

        /// <summary>
        /// Written with Version.ToString, for example "1.2", and read back with the Version(string)
        /// constructor, which throws on text that is not a version.
        /// </summary>
        private Version _siliconRev;

        private eModelNumber _modelNumber;

        /// <summary>
        /// The constructor creates this object so that WriteXml always has a global node to write.
        /// ReadXml replaces it only when the chip element has a Global child.
        /// </summary>
        private GlobalConfig _globalConfig;

        /// <summary>
        /// Saved as "True" or "False". When the attribute is missing, ReadXml decides the value
        /// from the model number.
        /// </summary>
        private bool _isTestBench;

        /// <summary>
        /// Written only when WriteXml is called with bPersistChipIds set. When the attribute is
        /// missing, ReadXml keeps the held value, which is Guid.Empty on a fresh object.
        /// </summary>
        private Guid _chipId;

        /// <summary>
        /// Every property in this class reads or writes its field directly, with no checks. Values
        /// set through them are what WriteXml compares with the defaults and saves.
        /// </summary>
        public double Item0ScaleFactor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _item0ScaleFactor;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _item0ScaleFactor = value;
            }
        }

        public double Item1ScaleFactor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _item1ScaleFactor;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _item1ScaleFactor = value;
            }
        }        

        public double Item2ScaleFactor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _item2ScaleFactor;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _item2ScaleFactor = value;
            }
        }        

        public double Item3ScaleFactor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _item3ScaleFactor;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _item3ScaleFactor = value;
            }
        }

        public double Item0OffsetFactor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _item0OffsetFactor;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _item0OffsetFactor = value;
            }
        }

        public double Item1OffsetFactor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _item1OffsetFactor;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _item1OffsetFactor = value;
            }
        }

        public double Item2OffsetFactor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _item2OffsetFactor;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _item2OffsetFactor = value;
            }
        }

        public double Item3OffsetFactor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _item3OffsetFactor;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _item3OffsetFactor = value;
            }
        }

        public string Item0UnitName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _item0UnitName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _item0UnitName = value;
            }
        }

        public string Item1UnitName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _item1UnitName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _item1UnitName = value;
            }
        }

        public string Item2UnitName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _item2UnitName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _item2UnitName = value;
            }
        }

        public string Item3UnitName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _item3UnitName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _item3UnitName = value;
            }
        }

        public double HSRSenseValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _hsRSenseValue;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _hsRSenseValue = value;
            }
        }

        public double HSRSense1Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _hsRSense1Value;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _hsRSense1Value = value;
            }
        }

        public double HSRSense2Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _hsRSense2Value;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _hsRSense2Value = value;
            }
        }

        public double MonitorRSenseValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _monitorRSenseValue;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _monitorRSenseValue = value;
            }
        }

        public double Gpio2ScaleFactor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _gpio2ScaleFactor;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _gpio2ScaleFactor = value;
            }
        }

        public string MuxChan
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _muxChan;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _muxChan = value;
            }
        }

        public double Gpio2OffsetValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _gpio2OffsetValue;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _gpio2OffsetValue = value;
            }
        }

        public double Gpio3ScaleFactor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _gpio3ScaleFactor;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _gpio3ScaleFactor = value;
            }
        }

        public double Gpio3OffsetValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _gpio3OffsetValue;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _gpio3OffsetValue = value;
            }
        }

        public int SubModuleIndex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _subModuleIndex;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _subModuleIndex = value;
            }
        }

        public int ModuleIndex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _moduleIndex;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _moduleIndex = value;
            }
        }

        public string CustomerPartNumber
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _customerPartNumber;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _customerPartNumber = value;
            }
        }

        public string CustomerReferenceDesignator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _customerReferenceDesignator;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _customerReferenceDesignator = value;
            }
        }

        public string CustomerComments
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _customerComments;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _customerComments = value;
            }
        }

        public uint ChipCrc
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _chipCrc;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _chipCrc = value;
            }
        }

        public Version SiliconRev
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _siliconRev;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _siliconRev = value;
            }
        }

        public eModelNumber ModelNumber
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _modelNumber;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _modelNumber = value;
            }
        }

        public byte SevenBitAddress
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _sevenBitAddress;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _sevenBitAddress = value;
            }
        }

        /// <summary>
        /// The setter stores the caller's array reference itself, so changes the caller later makes
        /// to that array show up here and in WriteXml.
        /// </summary>
        public PageConfig[] PageConfigs
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _pageConfigs;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _pageConfigs = value;
            }
        }

        public GlobalConfig GlobalConfig
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _globalConfig;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _globalConfig = value;
            }
        }

        public bool IsTestBench
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _isTestBench;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _isTestBench = value;
            }
        }

        public Guid ChipId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _chipId;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _chipId = value;
            }
        }

        /// <summary>
        /// Any non-zero value counts as a CRC. A real checksum of exactly 0 cannot be told apart
        /// from an absent one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool HasCrc()
        {
            return _chipCrc != 0;
        }

        /// <summary>
        /// The reader must be positioned on the chip element, because every attribute is taken from
        /// the current node with GetAttribute. A parse error in any attribute throws partway
        /// through, leaving the fields read up to that point already changed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ReadXml(XmlReader reader)
        {
            _sevenBitAddress = Convert.ToByte(reader.GetAttribute(chipSevenBitAddress), 16);
            _siliconRev = new Version(reader.GetAttribute(chipSiliconRev));
            // The model text is read back as the member WriteXml saved under it (LTP8800_1 is
            // LTP8800_1A); other text is normalised before Enum.Parse. An unknown name makes
            // Enum.Parse throw, and that stops the whole load.
            string saved = reader.GetAttribute(chipModel);
            // Every enum name is converted with FixModelNumberForSave and compared with the saved
            // text, and the first match wins. This makes the lookup the inverse of the conversion
            // WriteXml applies, at the cost of an Enum.Parse for each name on every load.
            string text = Enum.GetNames(typeof(eModelNumber)).FirstOrDefault(n => Linear.Common.ProjectConfig.V3.ModelNumber.FixModelNumberForSave((eModelNumber)Enum.Parse(typeof(eModelNumber), n)) == saved) ?? Linear.Common.ProjectConfig.V3.ModelNumber.FixModelNumber(saved);
            _modelNumber = (eModelNumber)Enum.Parse(typeof(eModelNumber), text);
            // DecodeName reverses the EncodeLocalName used by WriteXml; for example, a space saved
            // as "_x0020_" comes back as a space.
            _customerComments = XmlConvert.DecodeName(reader.GetAttribute(Tags.CustomerComment));
            string isTestBenchText = reader.GetAttribute(Tags.IsTestBench);
            // The flag is reset before reading so that an old value does not survive a reload.
            // With no attribute, only the OBDEREN2637 and OBDEREN2499 models count as test benches.
            _isTestBench = false;
            // Convert.ToBoolean accepts "True" or "False" in any letter case, which matches the
            // text WriteXml produces from a bool. Any other non-empty text throws FormatException.
            if (!string.IsNullOrEmpty(isTestBenchText))

                _isTestBench = Convert.ToBoolean(isTestBenchText);
            else
                if (_modelNumber == eModelNumber.OBDEREN2637 || _modelNumber == eModelNumber.OBDEREN2499)
                    _isTestBench = true;

            _customerPartNumber = XmlConvert.DecodeName(reader.GetAttribute(Tags.CustomerPartNumber));
            _customerReferenceDesignator = XmlConvert.DecodeName(reader.GetAttribute(Tags.CustomerReferenceDesignator));
            // The hex parse accepts the "0x" prefix that WriteXml adds, so "0x00001A2B" reads back
            // as 6699. The "0x00000000" written for a chip without a CRC reads back as 0.
            string chipCrcText = reader.GetAttribute(chipCrc);
            _chipCrc = 0u;
            if (!string.IsNullOrEmpty(chipCrcText))
            {
                _chipCrc = Convert.ToUInt32(chipCrcText, 16);
            }

            _moduleIndex = 0;
            _subModuleIndex = 0;
            // GetAttribute is called twice here, once to test the attribute and once to parse it.
            // int.Parse throws on non-numeric text.
            if (!string.IsNullOrEmpty(reader.GetAttribute(Tags.ModuleIndex)))
            {
                _moduleIndex = int.Parse(reader.GetAttribute(Tags.ModuleIndex));
            }

            if (!string.IsNullOrEmpty(reader.GetAttribute(Tags.SubModuleIndex)))
            {
                _subModuleIndex = int.Parse(reader.GetAttribute(Tags.SubModuleIndex));
            }

            // For the optional numeric attributes below, an absent or empty attribute keeps the
            // value already held, which is the constructor default on a fresh object. double.Parse
            // uses the invariant culture, as does the string.Format in WriteXml, so a file reads back
            // the same under any decimal separator.
            string hsRSenseText = reader.GetAttribute(Tags.HSRSenseValue);
            if (!string.IsNullOrEmpty(hsRSenseText))
            {
                _hsRSenseValue = double.Parse(hsRSenseText, CultureInfo.InvariantCulture);
            }

            string hsRSense1Text = reader.GetAttribute(Tags.HSRSense1Value);
            if (!string.IsNullOrEmpty(hsRSense1Text))
            {
                _hsRSense1Value = double.Parse(hsRSense1Text, CultureInfo.InvariantCulture);
            }

            string hsRSense2Text = reader.GetAttribute(Tags.HSRSense2Value);
            if (!string.IsNullOrEmpty(hsRSense2Text))
            {
                _hsRSense2Value = double.Parse(hsRSense2Text, CultureInfo.InvariantCulture);
            }

            string monitorRSenseText = reader.GetAttribute(Tags.MonitorRSenseValue);
            if (!string.IsNullOrEmpty(monitorRSenseText))
            {
                _monitorRSenseValue = double.Parse(monitorRSenseText, CultureInfo.InvariantCulture);
            }

            string gpio2ScaleFactorText = reader.GetAttribute(Tags.Gpio2ScaleFactor);
            if (!string.IsNullOrEmpty(gpio2ScaleFactorText))
            {
                _gpio2ScaleFactor = double.Parse(gpio2ScaleFactorText, CultureInfo.InvariantCulture);
            }

            string gpio2OffsetText = reader.GetAttribute(Tags.Gpio2OffsetValue);
            if (!string.IsNullOrEmpty(gpio2OffsetText))
            {
                _gpio2OffsetValue = double.Parse(gpio2OffsetText, CultureInfo.InvariantCulture);
            }

            string gpio3ScaleFactorText = reader.GetAttribute(Tags.Gpio3ScaleFactor);
            if (!string.IsNullOrEmpty(gpio3ScaleFactorText))
            {
                _gpio3ScaleFactor = double.Parse(gpio3ScaleFactorText, CultureInfo.InvariantCulture);
            }

            string muxChanText = reader.GetAttribute(Tags.MuxChan);
            if (!string.IsNullOrEmpty(muxChanText))
            {
                _muxChan = muxChanText;
            }

            string gpio3OffsetText = reader.GetAttribute(Tags.Gpio3OffsetValue);
            if (!string.IsNullOrEmpty(gpio3OffsetText))
            {
                _gpio3OffsetValue = double.Parse(gpio3OffsetText, CultureInfo.InvariantCulture);
            }
            string chipIdText = reader.GetAttribute(Tags.ChipId);
            if (!string.IsNullOrEmpty(chipIdText))
            {
                // Guid.Parse accepts the hyphenated form that Guid formatting produces in
                // WriteXml, and throws FormatException on anything else.
                _chipId = Guid.Parse(chipIdText);
            }

            // These helpers apply the same rule as the blocks above: absent or empty text keeps
            // the current value, and the invariant culture is used for numbers.
            readDoubleAttribute(reader, Tags.Item0ScaleFactor, ref _item0ScaleFactor);
            readDoubleAttribute(reader, Tags.Item1ScaleFactor, ref _item1ScaleFactor);
            readDoubleAttribute(reader, Tags.Item2ScaleFactor, ref _item2ScaleFactor);
            readDoubleAttribute(reader, Tags.Item3ScaleFactor, ref _item3ScaleFactor);
            readDoubleAttribute(reader, Tags.Item0OffsetFactor, ref _item0OffsetFactor);
            readDoubleAttribute(reader, Tags.Item1OffsetFactor, ref _item1OffsetFactor);
            readDoubleAttribute(reader, Tags.Item2OffsetFactor, ref _item2OffsetFactor);
            readDoubleAttribute(reader, Tags.Item3OffsetFactor, ref _item3OffsetFactor);
            readStringAttribute(reader, Tags.Item0UnitName, ref _item0UnitName);
            readStringAttribute(reader, Tags.Item1UnitName, ref _item1UnitName);
            readStringAttribute(reader, Tags.Item2UnitName, ref _item2UnitName);
            readStringAttribute(reader, Tags.Item3UnitName, ref _item3UnitName);

            // Pages are collected in a list and copied into the field only at the end, so an
            // exception partway through leaves the old page array untouched.
            var pageConfigs = new List<PageConfig>();
            // Records whether a Global child was read, because that moves the reader and decides
            // how the Page elements are then found.
            bool dualDevice = false;

            // See if there is a <Global> node as a child of the <Chip> node.
            if (reader.ReadToDescendant(Tags.Global))
            {
                //  if so, read it.
                //   The global configs settings are children of the <Global> node.
                GlobalConfig gConfig = new GlobalConfig();
                // GlobalConfig.ReadXml leaves the reader where the following Page search
                // starts, so the order of these two reads cannot be swapped.
                gConfig.ReadXml(reader);
                _globalConfig = gConfig;
                dualDevice = true;
            }

            // When a Global node was read, the reader is positioned inside it, so the page
            // nodes are looked for as its next siblings. Otherwise they are looked for as
            // descendants of the Chip node itself.
            if (dualDevice ? reader.ReadToNextSibling(Tags.Page) : reader.ReadToDescendant(Tags.Page))
            {
                // Now read the actual page configs.
                //  Get the first one.


                int index = 0;
                // index counts the pages found so far, starting at 0, so the first Page has to be
                // page 0, the second page 1, and so on.
                do
                {
                    PageConfig p = new PageConfig();
                    p.ReadXml(reader);

                    // A page that does not define its number is accepted at any position. A
                    // mismatch stops the load before any page is stored.
                    if (p.PageNumDefined && p.PageNum != index)
                        throw new Exception(string.Format("The PageConfig for {0} thinks its page number is {1} but by its position it should be {2}", p.PageName, index, p.PageNum));

                    // The loop ends when ReadToNextSibling finds no further Page element at the
                    // same level.
                    pageConfigs.Add(p);

                    index++;

                }// Try to get the next one.
                while (reader.ReadToNextSibling(Tags.Page));
            }

            // When no Page element was found, this assigns an empty array rather than leaving the
            // old one.
            _pageConfigs = pageConfigs.ToArray();
        }

        /// <summary>
        /// Writes one chip element, which ReadXml can load again. bPersistChipIds decides whether
        /// the ChipId attribute is included. The address, model, indices, revision, CRC, customer
        /// text and test-bench flag are always written; the remaining attributes are written only
        /// when they differ from their defaults.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void WriteXml(XmlWriter writer, bool bPersistChipIds)
        {
            // The saved model text comes from FixModelNumberForSave, and ReadXml searches for this
            // same converted text when it maps the attribute back to an enum member.
            string modelString = Linear.Common.ProjectConfig.V3.ModelNumber.FixModelNumberForSave(_modelNumber);
            writer.WriteStartElement(chipConfig);
            writer.WriteAttributeString(chipSevenBitAddress, string.Format("0x{0:X2}", _sevenBitAddress));
            writer.WriteAttributeString(chipModel, modelString);
            writer.WriteAttributeString(Tags.ModuleIndex, string.Format("{0}", _moduleIndex));
            writer.WriteAttributeString(Tags.SubModuleIndex, string.Format("{0}", _subModuleIndex));
            writer.WriteAttributeString(chipSiliconRev, string.Format("{0}", _siliconRev));
            // The CRC is written even when it is zero. X8 pads it to eight digits, so 6699 becomes
            // "0x00001A2B".
            writer.WriteAttributeString(chipCrc, string.Format("0x{0:X8}", _chipCrc));
            // EncodeLocalName escapes characters that are not valid in an XML name, such as
            // spaces, and ReadXml undoes this with DecodeName.
            writer.WriteAttributeString(Tags.CustomerPartNumber, XmlConvert.EncodeLocalName(_customerPartNumber));
            writer.WriteAttributeString(Tags.CustomerComment, XmlConvert.EncodeLocalName(_customerComments));
            // A bool formats as "True" or "False", which Convert.ToBoolean reads back.
            writer.WriteAttributeString(Tags.IsTestBench, string.Format("{0}", _isTestBench));
            writer.WriteAttributeString(Tags.CustomerReferenceDesignator, XmlConvert.EncodeLocalName(_customerReferenceDesignator));
            if (bPersistChipIds)
            {
                writer.WriteAttributeString(Tags.ChipId, string.Format("{0}", _chipId));
            }

            // The comparison is exact, so a value that differs from 0.0001 only in its last bits
            // is still written. It reads back unchanged, since the invariant culture is used in
            // both directions.
            if (_hsRSenseValue != 0.0001)
            {
                writer.WriteAttributeString(Tags.HSRSenseValue, string.Format(CultureInfo.InvariantCulture, "{0}", _hsRSenseValue));
            }

            if (_hsRSense1Value != 0.0001)
            {
                writer.WriteAttributeString(Tags.HSRSense1Value, string.Format(CultureInfo.InvariantCulture, "{0}", _hsRSense1Value));
            }

            if (_hsRSense2Value != 0.0001)
            {
                writer.WriteAttributeString(Tags.HSRSense2Value, string.Format(CultureInfo.InvariantCulture, "{0}", _hsRSense2Value));
            }

            if (_monitorRSenseValue != 0.02)
            {
                writer.WriteAttributeString(Tags.MonitorRSenseValue, string.Format(CultureInfo.InvariantCulture, "{0}", _monitorRSenseValue));
            }

            if (_gpio2ScaleFactor != 1.0)
            {
                writer.WriteAttributeString(Tags.Gpio2ScaleFactor, string.Format(CultureInfo.InvariantCulture, "{0}", _gpio2ScaleFactor));
            }

            // An empty string is the only value left out. The text is written as it is, and
            // XmlWriter escapes any characters that need escaping.
            if (_muxChan != "")
            {
                writer.WriteAttributeString(Tags.MuxChan, string.Format("{0}", _muxChan));
            }

            if (_gpio2OffsetValue != 0.0)
            {
                writer.WriteAttributeString(Tags.Gpio2OffsetValue, string.Format(CultureInfo.InvariantCulture, "{0}", _gpio2OffsetValue));
            }

            if (_gpio3ScaleFactor != 1.0)
            {
                writer.WriteAttributeString(Tags.Gpio3ScaleFactor, string.Format(CultureInfo.InvariantCulture, "{0}", _gpio3ScaleFactor));
            }

            if (_gpio3OffsetValue != 0.0)
            {
                writer.WriteAttributeString(Tags.Gpio3OffsetValue, string.Format(CultureInfo.InvariantCulture, "{0}", _gpio3OffsetValue));
            }

            // The defaults passed here, 1.0, 0.0 and "#", are the same as the constructor's, so a
            // fresh object writes none of these twelve attributes.
            writeDoubleAttribute(writer, _item0ScaleFactor, 1.0, Tags.Item0ScaleFactor);
            writeDoubleAttribute(writer, _item1ScaleFactor, 1.0, Tags.Item1ScaleFactor);
            writeDoubleAttribute(writer, _item2ScaleFactor, 1.0, Tags.Item2ScaleFactor);
            writeDoubleAttribute(writer, _item3ScaleFactor, 1.0, Tags.Item3ScaleFactor);
            writeDoubleAttribute(writer, _item0OffsetFactor, 0.0, Tags.Item0OffsetFactor);
            writeDoubleAttribute(writer, _item1OffsetFactor, 0.0, Tags.Item1OffsetFactor);
            writeDoubleAttribute(writer, _item2OffsetFactor, 0.0, Tags.Item2OffsetFactor);
            writeDoubleAttribute(writer, _item3OffsetFactor, 0.0, Tags.Item3OffsetFactor);
            writeStringAttribute(writer, _item0UnitName, "#", Tags.Item0UnitName);
            writeStringAttribute(writer, _item1UnitName, "#", Tags.Item1UnitName);
            writeStringAttribute(writer, _item2UnitName, "#", Tags.Item2UnitName);
            writeStringAttribute(writer, _item3UnitName, "#", Tags.Item3UnitName);

            // Write out the global config node.
            _globalConfig.WriteXml(writer);

            // Pages are written in array order, which is the order ReadXml checks against each
            // page's own number.
            foreach (PageConfig pageConfig in _pageConfigs)
            {
               
                pageConfig.WriteXml(writer);
            }

            // Closes the chip element opened at the start, after its global and page children.
            writer.WriteEndElement();
        }

        /// <summary>
        /// Leaves pValue unchanged when the attribute is absent or empty. Otherwise it parses with
        /// the invariant culture, in which the comma is a group separator: "1.5" gives 1.5, but
        /// "1,5" gives 15. Text that is not a number throws FormatException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void readDoubleAttribute(XmlReader reader, string tagName, ref double pValue)
        {
            string attribute = reader.GetAttribute(tagName);
            if (!string.IsNullOrEmpty(attribute))
            {
                pValue = double.Parse(attribute, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Assigns only non-empty text, so a present but empty attribute keeps the earlier value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void readStringAttribute(XmlReader reader, string tagName, ref string pValue)
        {
            string attribute = reader.GetAttribute(tagName);
            if (!string.IsNullOrEmpty(attribute))
            {
                pValue = attribute;
            }
        }

        /// <summary>
        /// The value is written only when it is not exactly equal to the default. Because NaN never
        /// equals anything, a NaN value is always written as "NaN", which double.Parse reads back
        /// with the invariant culture.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void writeDoubleAttribute(XmlWriter writer, double itemValue, double defaultItemValue, string tag)
        {
            if (itemValue != defaultItemValue)
            {
                writer.WriteAttributeString(tag, string.Format(CultureInfo.InvariantCulture, "{0}", itemValue));
            }
        }

        /// <summary>
        /// The string comparison is by value. Unlike the customer text attributes, the value is not
        /// name-encoded, so it is saved as it is.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void writeStringAttribute(XmlWriter writer, string itemValue, string defaultItemValue, string tag)
        {
            if (itemValue != defaultItemValue)
            {
                writer.WriteAttributeString(tag, string.Format("{0}", itemValue));
            }
        }

        /// <summary>
        /// These defaults are the values ReadXml keeps for missing optional attributes, and most of
        /// them are the values WriteXml compares against before leaving an attribute out. Fields
        /// not set here keep their type defaults: offsets are 0, the customer strings are null,
        /// ChipId is Guid.Empty and the page array is null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ChipConfig()
        {
            _hsRSenseValue = 0.0001;
            _hsRSense1Value = 0.0001;
            _hsRSense2Value = 0.0001;
            _monitorRSenseValue = 0.0001;
            _item0ScaleFactor = 1.0;
            _item1ScaleFactor = 1.0;
            _item2ScaleFactor = 1.0;
            _item3ScaleFactor = 1.0;
            _item0UnitName = "#";
            _item1UnitName = "#";
            _item2UnitName = "#";
            _item3UnitName = "#";            
            _gpio2ScaleFactor = 1.0;
            _muxChan = "";
            _gpio3ScaleFactor = 1.0;
            // Created here so that WriteXml has a global node to write even when ReadXml finds no
            // Global child.
            _globalConfig = new GlobalConfig();
        }
    }
}
