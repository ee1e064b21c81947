/*
 * Holds the application's settings as private fields behind properties and moves those values
 * between instances, to and from an XML file, and to strings. Most properties only read or write
 * their field. A few derive values: mux address lists parsed from comma-separated hex text, an RTF
 * colour header built from the telemetry colours, and demo-widget and mux-enumeration flags
 * derived from the demo board ID. CopyFrom uses reflection over the non-public instance fields and
 * can be limited to one topic. LoadFromPersistence and DefaultAll both end by copying a whole
 * donor instance into this one. SaveToPersistence and GetXmlString write the public serializable
 * properties with XmlSerializer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Serialization;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using VisualHint.SmartPropertyGrid;

using Linear.Common.Interfaces;
using Linear.Common.Utilities;

namespace PRINOMEX.PropertyStuff
{
    public partial class AppPreferences
    {

        [DisplayName("Use Sound Effects")]
        [Description("If true, use sound effects")]
        [Category("Fun Stuff")]
        public bool UseSoundEffects
        {
            // NoInlining keeps each accessor from being inlined by the JIT, so it stays a separate
            // method in stack traces; every member in this class carries the same attribute.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _useSoundEffects; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _useSoundEffects = value; }
        }

        /// <summary>
        /// Some things, like event handlers are still being set up.  This flag turns them on.
        /// </summary>
        [Browsable(false)]
        public bool StartupComplete
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _startupComplete; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _startupComplete = value; }
        }


        /// <summary>
        /// Header for rtf that sets up the color table for the
        /// fault, good, warn, background and live data colors
        /// taken from the telemetry preferences.
        /// </summary>
        [Browsable(false)]
        public static string FaultLogRtfHeader
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // colorToRtf drops alpha, so a half-transparent colour and its opaque version give
                // the same RTF table entry.
                string background = colorToRtf(Instance.TelemetryBackColor);
                string good = colorToRtf(Instance.TelemetryGoodForeColor);
                string fault = colorToRtf(Instance.TelemetryFaultForeColor);
                string warn = colorToRtf(Instance.TelemetryWarnForeColor);
                string live = colorToRtf(Instance.TelemetryLiveDataForeColor);
                // Each colour already ends with ";", so no separator is added between them and
                // the indices are 1 to 5 as listed. Adding a separator changes which index \cf5
                // refers to.
                string header =
                    @"{\rtf1{\colortbl;" + fault + good + warn + background + live + @"}" +
                    @"\cf5 \highlight0 \b \f0 \fs16 ";

                // The string opens the outer RTF group and leaves it open, so text appended after
                // it is formatted with colour 5 (live data), bold and 8-point size (\fs counts
                // half points); FaultLogRtfFooter must be appended last to close the group.
                return header;
            }
        }

        /// <summary>Closes the group FaultLogRtfHeader opens.</summary>
        [Browsable(false)] public static string FaultLogRtfFooter { get { return "}"; } }

        [Description(
                "If true, allow sending a partial group Operation command to the subset of devices that are found (ACK their address)"),
         DisplayName("Allow Partial Group Operation"),
         Category("Operation")]
        public bool AllowPartialGroupOperation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _allowPartialGroupOperation; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _allowPartialGroupOperation = value; }
        }

        /// <summary>
        /// Indicates that we've detected that we're connected to a demo board. That it has an EEPROM.
        /// </summary>
        [Browsable(false)]
        public bool DemoboardDetected
        {
            // There is no setter; the field changes only through SetDemoBoardDetected.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _demoboardDetected; }
        }

        /// <summary>
        /// DemoBoard is known and has an Adc.  Dac EEPROM is known
        /// </summary>
        public bool ShowDacAndADCDemoWidgets
        {
            // The ID must match one of the two strings exactly, case and all, so an ID carrying a
            // comma-separated suffix is not matched here (unlike EnumerateMuxes, which splits
            // first); a null ID simply gives false.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (DemoboardDetected && (_demoBoardID == "DB17.16" || _demoBoardID == "DB14.0")); }
        }

        /// <summary>
        /// Communicates (threadsafe) with <see cref="PollerForm"/> the list
        /// of <see cref="FieldValuePair"/>s that are currently be plotted.
        /// The PollerForm will try to keep up by reading these as fast as possible
        /// and adding the data to the charts.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        public PollFilter PollFilter
        {
            // When both debug flags are set, the shared filter built in FvpsPlotting's setter is
            // returned; otherwise every read builds a new PollFilter(null), so anything done to
            // that object is not seen by the next read.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Instance.EnableFastPlotMonitorDebug && Instance.FastMonitorEnabled ? _pollFilter : new PollFilter(null); }
        }

        [XmlIgnore]
        [Browsable(false)]
        public List<FieldValuePair> FvpsPlotting
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _fvpsPlotting; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Only assignment rebuilds _pollFilter; adding to or removing from the existing
                // list goes through no setter, so the filter is built from whatever the list held
                // when it was assigned.
                _fvpsPlotting = value;
                _pollFilter = new PollFilter(_fvpsPlotting);
            }
        }

        /// <summary>
        /// This is the average pollrate being sustained by the plotting system.
        /// It takes into account the number of analog values plotted, the number
        /// of bits plotted, and the plot update rate.
        /// 
        /// If this is too high, then the system won't be able to get cycle through
        /// the data fast enough, and the plot lines won't keep up with the data
        /// being polled.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        public double AvgPollRate
        {
            // A plain stored value in Hz; nothing here computes it, so it only reflects what was
            // last assigned.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _avgPollRateHz; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _avgPollRateHz = value; }
        }


        [Category("Telemetry Data")]
        [TypeConverter(typeof(HexWordConverter))]
        [Description(
                 "Bit Mask to apply to status registers (bitwise AND to extract subfield) before potting"),
        DisplayName("Plot Status Mask")]
        public ushort PlotStatusMask
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _plotStatusMask; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _plotStatusMask = value; }
        }

        [Browsable(false)]
        public List<int> I2CLTC430XMuxAdressesList
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Parses I2CMuxAdresses as comma-separated hex, e.g. "70,72" gives [112, 114]; an
                // empty or null string gives an empty list.
                List<int> adrs = new List<int>();
                if (!string.IsNullOrEmpty(I2CMuxAdresses))
                {
                    bool success = false;
                    try
                    {
                        foreach (string adr in I2CMuxAdresses.Split(','))
                        {
                            // Convert.ToUInt16 in base 16 limits each entry to 0..FFFF; "10000"
                            // overflows and "zz" is a format error, and either one throws.
                            adrs.Add(Convert.ToUInt16(adr, 16));
                        }
                        success = true;
                    }
                    catch (Exception)
                    {

                    }

                    // Parsing is all-or-nothing: for "70,zz" the 0x70 already added is cleared, so
                    // callers see an empty list rather than a partial one.
                    if (!success)
                    {
                        adrs.Clear();
                    }
                }

                return adrs;
            }
        }

        [Browsable(false)]
        public List<int> I2CTCA9545MuxAdressesList
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                List<int> adrs = new List<int>();
                // Same parsing as the LTC430X list, but the list stays empty unless the license is
                // premium, whatever the text holds.
                if (!string.IsNullOrEmpty(TCA9545I2CMuxAdresses) && LicenseInfo.Fetch().IsPremium)
                {
                    bool success = false;
                    try
                    {
                        foreach (string adr in TCA9545I2CMuxAdresses.Split(','))
                        {
                            adrs.Add(Convert.ToUInt16(adr, 16));
                        }

                        success = true;
                    }
                    catch (Exception)
                    {

                    }

                    if (!success)
                    {
                        adrs.Clear();
                    }
                }

                return adrs;
            }
        }

        [Browsable(false)]
        public List<int> I2CTCA9548MuxAdressesList
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                List<int> adrs = new List<int>();
                // Parses the TCA9548 string by the same all-or-nothing rules and the same
                // premium-license condition as the TCA9545 list.
                if (!string.IsNullOrEmpty(TCA9548I2CMuxAdresses) && LicenseInfo.Fetch().IsPremium)
                {
                    bool success = false;
                    try
                    {
                        foreach (string adr in TCA9548I2CMuxAdresses.Split(','))
                        {
                            adrs.Add(Convert.ToUInt16(adr, 16));
                        }

                        success = true;
                    }
                    catch (Exception)
                    {

                    }

                    if (!success)
                    {
                        adrs.Clear();
                    }
                }

                return adrs;
            }
        }

        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [Browsable(false)]
        [DefaultValue(false)]
        [Description("If True, the GUI will coordinate access to the bus with an external controller via CONTROL1")]
        [DisplayName("Use CONTROL1 pin to coordinate with external controller")]
        [Category("Communication")]
        public bool CoordinateMicroViaControl1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _coordinateMicroViaControl1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _coordinateMicroViaControl1 = value; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string SerializeColor(Color color)
        {
            // Known and named colours are written by name, e.g. "NamedColor:Red"; a colour built
            // from ARGB numbers is not named even when its values equal a named one.
            if (color.IsNamedColor)
            {
                return String.Format("{0}:{1}", ColorFormat.NamedColor, color.Name);
            }

            // Produces e.g. "ARGBColor:255:18:52:86" with alpha first; DeserializeColor expects
            // exactly this order.
            return String.Format("{0}:{1}:{2}:{3}:{4}", ColorFormat.ARGBColor, color.A, color.R, color.G, color.B);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string SerializeVersion(Version version)
        {
            return version.ToString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Version DeserializeVersion(string persist)
        {
            Version version = new Version(0, 0, 0, 0);
            try
            {
                version = new Version(persist);
            }
            catch
            {

            }//intention ignore

            return version;
        }

        [Browsable(false)]
        public eObderen2978Rev SingleSupportedObderen2978Rev
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _singleSupportedObderen2978Rev; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _singleSupportedObderen2978Rev = value; }
        }

        [Browsable(false)]
        public eObderen2974Rev SingleSupportedObderen2974Rev
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _singleSupportedObderen2974Rev; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _singleSupportedObderen2974Rev = value; }
        }


        [Browsable(false)]
        public eFenvanixRev SingleSupportedFenvanixRev
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _singleSupportedFenvanixRev; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _singleSupportedFenvanixRev = value; }
        }

        [Browsable(false)]
        public eMfrType SingleSupportedMfrType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _singleSupportedMfrType; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _singleSupportedMfrType = value; }
        }

        [Category("Demo Behavior")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [Browsable(false)]
        [Description("If True, the GUI Demo Loop Mode is Enabled.")]
        [DisplayName("Loop In Demo Mode")]
        public bool LoopInDemoMode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _loopInDemoMode; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _loopInDemoMode = value; }
        }

        [Browsable(false)]
        public bool EnumerateMuxes
        {
            // True only for a detected demo board whose ID, before any comma, is not "DB14.4";
            // e.g. "DB14.4,x" gives false and "DB17.16" gives true.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _demoboardDetected && (_demoBoardID.Split(',')[0] != "DB14.4"); }
            [MethodImpl(MethodImplOptions.NoInlining)] set { _enumerateMuxes = value; }
        }

        [DefaultValue(eLayoutTool.AllegroFreeViewer)]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [PropertyFeel("radiobutton")]
        [Description(
             "This Informs LorveRia of your Layout Tool.  This allows LorveRia to automate jumping to the layout view from the selected device's context menu.")
        , DisplayName("PCB Layout Tool")]
        [Category("PCB Layout")]
        public eLayoutTool LayoutTool
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _layoutTool; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _layoutTool = value; }
        }

        [Description(
             "This Informs LorveRia of the Allegro .tel netlist file for your board.  This allows LorveRia to include information about NETs."),
         Category("PCB Layout"),
         DisplayName("PCB Netlist File (Allegro .tel Only)")]
        public string NetlistFile
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _netlistFile; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _netlistFile = value; }
        }

        [DisplayName("Example Code Style")]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [Description(
            "This setting controls the format of the Example Code provided in the Command Help Window.")
        , Category("Example Code")]
        [PropertyValueDisplayedAs(new string[] { "C Code", "Linduino SmBus/C++ Code" })]
        [PropertyFeel("radiobutton")]
        [DefaultValue(eExampleCode.LinduinoSmbusCplusPlusCode)]
        public eExampleCode ExampleCodeStyle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _exampleCodeStyle; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _exampleCodeStyle = value; }
        }

        [Description(
             "When True, LorveRia will automatically append individual register reads/writes (F11/F12) to the Command Help Windows's Code Clipboard.  This is useful for building register write/read code sequences that can be pasted from the clipboard into code windows, including the Linduino environment."),
         DisplayName("Copy Read/Write (F11/F12) to Code Clipboard"),
         Category("Example Code"),
         DefaultValue(true)]
        public bool AutoAppendIndividualRegToCodeClipboard
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _autoAppendIndividualRegToCodeClipboard; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _autoAppendIndividualRegToCodeClipboard = value; }
        }

        [Browsable(false)]
        public bool UserIsAdmin
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _userIsAdmin; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _userIsAdmin = value; }
        }

        /// <summary>
        /// Indicates that we're running LorveRia in Wine!
        /// </summary>
        [Browsable(false)]
        public bool RunningInWine
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _runningInWine; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _runningInWine = value; }
        }

        /// <summary>
        /// Indicates which FieldValuePair objects were selected on the command help form.
        /// The PollerForm uses them to filter all telemetry data.
        /// 
        /// The TelemetryForm responds to changes in the Field Value Pairs to filter selected values.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        public List<FieldValuePair> SelectedFieldValuePairs
        {
            // Unlike FvpsPlotting, assigning this list rebuilds nothing; it only stores the
            // reference.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _selectedFieldValues; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _selectedFieldValues = value; }
        }

        /// <summary>
        /// True when a marker file exists in the application's directory, so that
        /// LorveRia will only connect with the local host (PC).
        /// 
        /// A file is used to track this behavior so that LorveRia does not have
        /// to run as an administrator.
        /// </summary>
        [Browsable(false)]
        public bool BlockNetworking
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The marker file is checked on every read, so creating or deleting it takes
                // effect without a restart; only its existence matters and its content is never
                // read.
                return File.Exists(Path.Combine(
                                   Path.GetDirectoryName(Application.ExecutablePath),
                                   "DisableLocalHostOnly"));
            }
        }

        [Browsable(false)]
        public string SingleSupportedXmlDeviceType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _singleSupportedXmlDeviceType; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _singleSupportedXmlDeviceType = value; }
        }

        /// <summary>
        /// If True, Emulate bulk programming errors.
        /// </summary>
        [PropertyFeel("checkbox")]
        [LTOnly]
        [Description(
             "When True, LorveRia will intentionally corrupt (invert) a byte in the bulk programming data to emulate a user programming error. NOTE: Be very careful when enabling this as it will cause device mis-programmming intentionally.  It is only accessible internally."),
         DisplayName("Emulate Bulk Programming Errors"),
         Category("AAAA_Internal Options")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public bool EmulateBulkProgrammingError
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _emulateBulkProgrammingError; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _emulateBulkProgrammingError = value; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setDefaultFont()
        {
            // When a family is not installed, GDI+ substitutes another font, so the requested name
            // not coming back shows Lucida Sans is missing.
            string fontName = "Lucida Sans";
            _registerFont = new Font(fontName, 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            if (_registerFont.Name != fontName)
            {
                // Falls back to Consolas at 8.0 points instead of Lucida Sans at 8.25.
                _registerFont = new Font("Consolas", 8.0F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Color DeserializeColor(string color)
        {
            // Expects the SerializeColor formats: "Name:value" or "ARGBColor:a:r:g:b".
            string[] parts = color.Split(':');
            // The format name is parsed case-insensitively; an unrecognised name throws rather
            // than falling to the default branch.
            ColorFormat colorFormat =
                (ColorFormat)Enum.Parse(typeof(ColorFormat), parts[0], true);

            switch (colorFormat)
            {
                case ColorFormat.NamedColor:
                    return Color.FromName(parts[1]);

                case ColorFormat.ARGBColor:
                    // Each component must be 0..255; a missing part throws
                    // IndexOutOfRangeException and a value like 256 throws OverflowException.
                    byte alpha = byte.Parse(parts[1]);
                    byte red = byte.Parse(parts[2]);
                    byte green = byte.Parse(parts[3]);
                    byte blue = byte.Parse(parts[4]);
                    return Color.FromArgb(alpha, red, green, blue);

                default:
                    // Reached for any ColorFormat member other than the two handled above.
                    return Color.Empty;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CopyFrom(AppPreferences prefs)
        {
            // A null topic turns off topic filtering, so every persistent field is copied.
            CopyFrom(prefs, null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CopyFrom(AppPreferences prefs, string topic)
        {
            // The source lock is taken before this instance's lock; any other code that holds both
            // should take them in the same order.
            lock (prefs.Locker)
            {
                lock (Locker)
                {
                    bool isSomeTopics = !string.IsNullOrEmpty(topic);
                    // Works on fields, not properties, so XmlIgnore'd and non-browsable state is
                    // copied too. The copy is shallow: reference fields such as lists and fonts
                    // end up shared by both instances.
                    foreach (FieldInfo info in GetType().GetFields(
                        BindingFlags.Instance | BindingFlags.NonPublic))
                    {
                        bool copyThis = true;
                        // The mere presence of a NonPersistent attribute excludes the field; the
                        // loop body only records that one was found.
                        object[] nameFlagsArray = info.GetCustomAttributes(typeof(NonPersistent), false);
                        foreach (NonPersistent flag in nameFlagsArray)
                        {
                            copyThis = false;
                        }

                        if (copyThis)
                        {
                            // With a topic, a field is copied only when its first TopicAttribute
                            // equals the topic exactly and case-sensitively; e.g. for topic
                            // "Plot", a field tagged "Plot" is copied, while fields tagged
                            // otherwise or not tagged (topic null) are left alone.
                            if (isSomeTopics)
                            {
                                string thisinfosTopic = null;

                                object[] topicNameFlagsArray = info.GetCustomAttributes(typeof(TopicAttribute), false);
                                foreach (TopicAttribute topicSet in topicNameFlagsArray)
                                {
                                    {
                                        thisinfosTopic = topicSet.Topic;
                                        break; // we want the first one in case there are multiple.
                                    }
                                }

                                if (!topic.Equals(thisinfosTopic))
                                {
                                    //this one doesn't get copied.
                                    copyThis = false;
                                }
                            }
                        }

                        if (copyThis)
                        {
                            // Reads from the source and writes into this instance; GetFields is
                            // taken from this instance's runtime type.
                            info.SetValue(this, info.GetValue(prefs));
                        }
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DefaultAll()
        {
            // Copies a fresh instance's field values over this one, then stamps the defaulted
            // version, so a later load of the saved file passes the version check in
            // LoadFromPersistence.
            CopyFrom(new AppPreferences());
            _defaultedVersion = _thisVersion;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetSpeedString(eHostSpeed hostSpeed)
        {
            // Only these four speeds have text; any other eHostSpeed value throws
            // NotImplementedException.
            switch (hostSpeed)
            {
                case eHostSpeed.Freq_400kHz:
                    return "Fast Mode 400kHz";
                case eHostSpeed.Freq_200kHz:
                    return "Fast Mode 200kHz";
                case eHostSpeed.Freq_100kHz:
                    return "Standard VDD Mode 100kHz";
                case eHostSpeed.Freq_60kHz:
                    return "Standard VCC Mode 60kHz";
                default:
                    throw new NotImplementedException();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string colorToRtf(Color c)
        {
            // The trailing ";" ends one colour-table entry; e.g. Color.FromArgb(128, 0, 128, 255)
            // gives "\red0\green128\blue255;".
            return string.Format(@"\red{0}\green{1}\blue{2};", c.R, c.G, c.B);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DefaultInternalStuff(bool showInternalStuff)
        {
        }

        /// <summary>
        /// Will try to use all saved values.  Method takes care of all validation of values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LoadFromPersistence()
        {
            lock (_lock)
            {
                // Begins with a fresh instance, so a missing or unreadable file leaves constructor
                // defaults to be copied in.
                AppPreferences defaults = new AppPreferences();

                try
                {
                    if (File.Exists(prefsFile))
                    {
                        using (TextReader reader = new StreamReader(prefsFile))
                        {
                            XmlSerializer prefsSerializer = new XmlSerializer(typeof(AppPreferences));
                            // XmlSerializer builds a new instance through the parameterless
                            // constructor and sets only public read/write properties without
                            // XmlIgnore; other fields keep their constructor values.
                            defaults = (AppPreferences)prefsSerializer.Deserialize(reader);
                        }

                        // read the file and see if it has any references to HCC now deprecated.
                        using (TextReader reader = new StreamReader(prefsFile))
                        {
                            // A second, plain-text pass over the same file; this is a substring
                            // search, so the text matches anywhere in the file, not just as an
                            // element name.
                            string file = reader.ReadToEnd();
                            if (file.Contains("HostCssControl"))
                            {
                                // Set on this instance directly, not on the deserialized donor.
                                _useRailWizardSpecified = true;
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    // Any failure in either read is only traced; loading carries on with whatever
                    // defaults holds at that point, which may already be the deserialized file.
                    System.Diagnostics.Trace.WriteLine(string.Format("Loading preferences failed because: {0}", e.Message));
                }

                // A file stamped with a defaulted version lower than the running one is discarded
                // entirely, and every setting returns to constructor defaults.
                if (defaults.PreferenceDefaultedVersion < _thisVersion)
                {
                    defaults = new AppPreferences();
                    defaults._defaultedVersion = _thisVersion; // no matter what the file says, this file has been defaulted.
                }

                //persistence read... use that stuff to initialize the rest of LorveRia
                CopyFrom(defaults);

                // NOTE: the IsPremium value is only valid after Licensing has validated and intialized.
                SetBrowsable("I2CLTC430XMuxAdressesList", LicenseInfo.Fetch().IsPremium);
                SetBrowsable("I2CTCA9545MuxAdressesList", LicenseInfo.Fetch().IsPremium);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetBrowsable(string propName, bool browsable)
        {
            // Looks up the BrowsableAttribute that TypeDescriptor reports for the named property
            // of this type; a misspelled name gives null from the indexer and a
            // NullReferenceException.
            BrowsableAttribute attr =
                (BrowsableAttribute)TypeDescriptor.GetProperties(this.GetType())[propName].Attributes[
                    typeof(BrowsableAttribute)];
            // Writes the attribute's first private bool field by reflection, changing the
            // attribute object itself rather than anything on this instance, so it affects
            // whatever reads that attribute afterwards.
            Array.Find(attr.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance), f => f.FieldType == typeof(bool))
                .SetValue(attr, browsable);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveToPersistence()
        {
            // Makes sure the folder exists, because StreamWriter cannot create missing
            // directories.
            createPrefsFile();

            // StreamWriter without append replaces any existing content, so the file always holds
            // exactly one serialized instance.
            using (TextWriter writer = new StreamWriter(prefsFile))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(AppPreferences));
                serializer.Serialize(writer, this);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void createPrefsFile()
        {
            // Acts only when the folder is missing; if the folder exists but the file does not,
            // StreamWriter in SaveToPersistence creates the file itself.
            if (!File.Exists(prefsFile) && !Directory.Exists(Path.GetDirectoryName(prefsFile)))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(prefsFile));

                // File.Create returns an open stream; disposing it at once frees the handle before
                // SaveToPersistence opens the same path for writing.
                using (File.Create(prefsFile))
                {
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetDeviceNumPages(eMfrType type)
        {
            // XML-defined parts need the selected XML device type to find their definition; other
            // types are looked up by the enum value alone.
            if (type == eMfrType.XmlDefinedDevice)
            {
                return ChipInfo.MfrNumChans(type, SingleSupportedXmlDeviceType);
            }

            return ChipInfo.MfrNumChans(type);
        }

        /// <summary>
        /// Serializes and returns a string with the current state of the AppPrefs instance/fields
        /// </summary>
        /// <returns>Xml-formatted string</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetXmlString()
        {
            StringBuilder sb = new StringBuilder();
            // Uses the same serializer as SaveToPersistence but writes into memory; writing
            // through a StringWriter makes the XML declaration state UTF-16.
            using (StringWriter writer = new StringWriter(sb))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(AppPreferences));
                serializer.Serialize(writer, this);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Records whether a demo board was detected.
        /// </summary>
        /// <param name="demoboardDetected"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetDemoBoardDetected(bool demoboardDetected)
        {
            // The only writer of _demoboardDetected; both ShowDacAndADCDemoWidgets and
            // EnumerateMuxes read it together with _demoBoardID.
            _demoboardDetected = demoboardDetected;
        }
    }
}
