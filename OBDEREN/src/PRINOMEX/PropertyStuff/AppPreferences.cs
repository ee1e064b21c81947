/*
 * Holds the application's preference settings as a partial class: each setting is a private
 * backing field with its default set in its initializer, and some are exposed through properties
 * whose Category, DisplayName, Description, DefaultValue and PropertyFeel/PropertyLook attributes
 * set how a property grid shows them. Fields tagged NonPersistent or Topic carry extra metadata
 * for other code to read. A static registry of XML chip definitions is filled by DetectXmlDevices,
 * which loads every file in a folder beside the executable and registers each one through
 * Instance.AddXmlDevice. AddXmlDevice and both lookup methods need _xmlDevices to hold a
 * dictionary before they are called.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing.Design;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using Xml = Linear.Common.RegisterMapping;
using System.Security.Cryptography;
using VisualHint.SmartPropertyGrid;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX;
using OBDEREN.PRINOMEX.PropertyStuff;
using Linear.Common.Interfaces;
using LorveRia;



namespace PRINOMEX.PropertyStuff
{
    public partial class AppPreferences
    {
        /// <summary>
        /// Static, so one reference is shared across the process; it is tagged NonPersistent like
        /// the other runtime-only fields.
        /// </summary>
        [NonPersistent]
        static AppPreferences _instance;
        /// <summary>
        /// Static and tagged NonPersistent, so every instance shares one value.
        /// </summary>
        [NonPersistent]
        static string _dongleSerialNum;
        byte _addressIncrement = 1;
        /// <summary>
        /// Advanced mode and demo mode keep separate plot-type defaults: SystemLevel here,
        /// TrackSystemTreeSelection for demo mode further down.
        /// </summary>
        eAllPagesPlotType _advancedModeTelemetryPlotAllPagesInSystemType = eAllPagesPlotType.SystemLevel;
        bool _allowPartialGroupOperation;
        bool _automaticMuxSegmentSwitching = true;
        [NonPersistent]
        double _avgPollRateHz;
        bool _coordinateMicroViaControl1;
        /// <summary>
        /// A byte field, so any value assigned here must fit in 0 to 255.
        /// </summary>
        byte _default7BitAddress = 92;
        /// <summary>
        /// Milliseconds, per the DelayBetweenOffAndOn description; the default waits one second
        /// between OFF and ON.
        /// </summary>
        double _delayBetweenOffAndOn = 1000d;
        [NonPersistent]
        string _demoBoardID = string.Empty;
        eAllPagesPlotType _demoModeTelemetryPlotAllPagesInSystemType = eAllPagesPlotType.TrackSystemTreeSelection;
        [NonPersistent]
        bool _demoboardDetected;
        bool _displayOfflineDevices;
        bool _displayOfflineDevicesInSystemTree;
        bool _displayTemperaturesInC = true;
        bool _doManualAddressing;
        bool _enableFastPlotMonitorDebug;
        bool _enableGradientDisplay;
        /// <summary>
        /// These six flags all start true, so each of these lockouts and the participation change
        /// is enabled unless a user turns it off.
        /// </summary>
        bool _enableObderen2937ChangeSequencingParticipationWhileOnLockout = true;
        bool _enableObderen2937SafetyLockoutForAsyncToggleWhileOn = true;
        bool _enableObderen2937SafetyLockoutForClearWhileOn = true;
        bool _enableObderen2937SafetyLockoutForFaultResponseChangeWhileOn = true;
        bool _enableObderen2937SafetyLockoutForRestoreWhileOn = true;
        bool _enableObderen2937SafetyLockoutsForF12Writes = true;
        bool _enableSettingsReviewMode;
        bool _enforceMfrIdCheck;
        bool _enumerateMuxes = true;
        bool _fastMonitorEnabled;
        [NonPersistent]
        List<FieldValuePair> _fvpsPlotting;
        /// <summary>
        /// Must stay equal to the DefaultValue on GroupOpSegmentBehavior, or the grid's declared
        /// default and the real starting value will differ.
        /// </summary>
        eGroupOpSegmentBehavior _groupOpSegmentBehavior = eGroupOpSegmentBehavior.PreferExactSet;
        eHostSpeed _hostBusSpeed = eHostSpeed.Freq_400kHz;
        bool _hotSwapIssueFetOnOffWithGroupOp = true;
        /// <summary>
        /// The three mux address lists start as empty strings rather than null, so code that reads
        /// them gets no null.
        /// </summary>
        string _i2cMuxAddresses = "";
        string _i2cTCA9545MuxAddresses = "";
        string _i2cTCA9548MuxAddresses = "";
        /// <summary>
        /// Uses the same string-table lookup as _excludeFromBoardDebuggerRailsNamed, so both lists
        /// start with identical text.
        /// </summary>
        string _ignoreDRCRulesOnRailsNamed = StringTable.Get(226642);
        bool _ignorePerformanceClassDRCs;
        bool _ignoreWarningClassDRCs;
        /// <summary>
        /// Every field tagged Topic("Board Debugger") belongs to one group of board-debugger
        /// initialization options.
        /// </summary>
        [Topic("Board Debugger")]
        bool _initializeDebugClearFaultsAndFaultLogs = true;
        [Topic("Board Debugger")]
        bool _initializeDebugClearPeaks = true;
        [Topic("Board Debugger")]
        eDacConnectState _initializeDebugDacState = eDacConnectState.NoChange;
        [Topic("Board Debugger")]
        bool _initializeDebugForceTonMaxFaultLimit;
        /// <summary>
        /// Paired with _initializeDebugForceTonMaxFaultLimit, which is false by default, so this
        /// value starts out alongside a disabled force option.
        /// </summary>
        [Topic("Board Debugger")]
        float _initializeDebugForcedTonMaxFaultLimitValue = 200f;
        [Topic("Board Debugger")]
        bool _initializeDebugDisableVoutUVResponse;
        [Topic("Board Debugger")]
        bool _initializeDebugDisableTonMaxResponse;
        [Topic("Board Debugger")]
        bool _initializeDebugDisableVoutOVResponse;
        Version _defaultedVersion = new Version(0, 0, 0, 0);
        string _selectedFilter = string.Empty;
        [NonPersistent]
        Version _thisVersion = new Version(1, 0, 0, 0);
        /// <summary>
        /// Static with no initializer, so it stays null until something assigns it; the registry is
        /// shared by every instance, and AddXmlDevice, GetXmlDeviceTypes and GetXmlDeviceDef all
        /// use it.
        /// </summary>
        static Dictionary<string, Xml.XmlChipDef> _xmlDevices;
        [Topic("Board Debugger")]
        bool _initializeDebugDisableOTResponse;
        [Topic("Board Debugger")]
        bool _initializeDebugDisableUTResponse;
        [Topic("Board Debugger")]
        bool _initializeDebugDisableVinOVResponse;
        [Topic("Board Debugger")]
        bool _initializeDebugDisableVinUVResponse;
        [Topic("Board Debugger")]
        bool _initializeDebugDisableIOutOCResponse;
        [Topic("Board Debugger")]
        bool _initializeDebugDisableIOutUCResponse;
        [Topic("Board Debugger")]
        bool _initializeDebugDisableFaultSharing = true;
        [Topic("Board Debugger")]
        bool _initializeDebugHonorOperationCommand = true;
        [Topic("Board Debugger")]
        bool _initializeDebugIgnoreControlPin;
        [Topic("Board Debugger")]
        string _excludeFromBoardDebuggerRailsNamed = StringTable.Get(226642);
        [Topic("Board Debugger")]
        eBringUpOrder _bringUpOrder;
        bool _intentionallyMismatchPECWithDevice;
        bool _issueClearAlertbOnClearObderen2937 = true;
        bool _keepScratchpadCrcUpToDate = true;
        [NonPersistent]
        object _lock = new object();
        bool _logI2C;
        bool _logKml;
        bool _logTelemetryData;
        [NonPersistent]
        bool _loopInDemoMode;
        bool _obderen2972ClearEnergyMeterOnClear = true;
        bool _displayAndPollMfrInfo;
        bool _obderen2972ClearFirstFaultOnClear = true;
        bool _obderen428xHotSwapClearAdcAlertLogOnClear = true;
        bool _obderen428xHotSwapClearAlertbOnClear = true;
        bool _obderen428XHotSwapClearRamFaultLogOnClear = true;
        bool _obderen428xHotSwapClearMeterOnClear = true;
        bool _obderen428xHotSwapClearPeaksOnClear = true;
        bool _markGUIRegistersCleanOnRead = true;
        double _maxTelemetryUpdateRate = 5d;
        int _numberOfOutputPercentDecimalPlaces = 1;
        int _numberOfTelemetryDecimalPlaces = 5;
        bool _performDRCBeforeWriteAll = true;
        bool _performVerifyAfterWriteAll = true;
        [NonPersistent]
        bool _playbackTelemetryFromFile;
        /// <summary>
        /// 65535 is 0xFFFF, so every bit of the 16-bit mask starts set.
        /// </summary>
        ushort _plotStatusMask = 65535;
        [NonPersistent]
        PollFilter _pollFilter = new PollFilter(null);
        bool _pollObderen293XHistoryWord;
        bool _pollTelemetryWhenOnline = true;
        bool _rebootObderen428XHotSwapOnSystemReboot = true;
        bool _recordScriptFile;
        bool _refreshBusMuxConfigInTelemetryLoop = true;
        Font _registerFont;
        bool _representOutputsAsPercentOfVout = true;
        int _rollingAverageWindowSize = 1;
        /// <summary>
        /// Filled once, when the instance is built, by evaluating the static path property, so a
        /// later change of the documents folder does not alter an existing instance.
        /// </summary>
        string _scriptFile = defaultScriptRecordFile;
        string _bypassedLicensedUser = "";
        eEnergyMeterSampleTime _sampleTimeForAdm127X;
        [NonPersistent]
        MfrDescription _selectedMfrDescription;
        bool _showConnectionHelp = true;
        bool _bringWindowUpOnFault;
        double _simpleModeMaxChannelsPerRow = 6d;
        double _simpleModeMaxICsPerRow = 2d;
        bool _simpleModeShowHelp = true;
        eObderen2974Rev _singleSupportedObderen2974Rev = eObderen2974Rev.Rev1_2;
        eObderen2978Rev _singleSupportedObderen2978Rev = eObderen2978Rev.Obderen2978Rev2_0;
        eFenvanixRev _singleSupportedFenvanixRev = eFenvanixRev.FenvanixRev2_0;
        eMfrType _singleSupportedMfrType = eMfrType.Obderen2978;
        [NonPersistent]
        bool _startupComplete;
        bool _stopOnComIssue;
        bool _disablePECForTelemetry;
        bool _synchronizeRailAddresses = true;
        Color _telemetryBackColor = Color.White;
        /// <summary>
        /// The three-argument FromArgb gives a fully opaque dark gray with red, green and blue each
        /// at 64.
        /// </summary>
        Color _telemetryDataPlotBackColor = Color.FromArgb(64, 64, 64);
        Color _telemetryFaultForeColor = Color.DarkRed;
        Color _telemetryGoodForeColor = Color.MediumSeaGreen;
        uint _telemetryHistorySeconds = 20u;
        Color _telemetryLiveDataForeColor = Color.Black;
        string _telemetryLogFile = defaultTelemetryLogFile;
        ePollStrategy _telemetryPollStrategy;
        Color _telemetryWarnForeColor = Color.Gold;
        bool _testBootloaderConstantly;
        eTrackingConstraint _trackingConstraint;
        bool _transmitBadPECValues;
        bool _useCommandPlusToPollTelemetry;
        bool _useCustomerReferenceDesignators;
        bool _useMfrTelemetryToPollTelemetry = true;
        bool _usePagePlusToPollTelemetry;
        bool _useRailWizard = true;
        [NonPersistent]
        bool _useRailWizardSpecified;
        bool _useSoundEffects;
        bool _verifyOnlySelectedChip;
        eLayoutTool _layoutTool;
        string _netlistFile = string.Empty;
        eExampleCode _exampleCodeStyle = eExampleCode.LinduinoSmbusCplusPlusCode;
        bool _autoAppendIndividualRegToCodeClipboard = true;
        bool _autoAddChipToTreeOnStart = true;
        /// <summary>
        /// The sign gives the direction: +3 raises VOUT_COMMAND by 3 percent of nominal and the low
        /// default of -3 lowers it by 3 percent, so a 1.0 V rail moves to 1.03 V or 0.97 V.
        /// </summary>
        float _groupOpPseudoMarginHighPercent = 3f;
        float _groupOpPseudoMarginLowPercent = -3f;
        bool _enableGroupOpPseudoMargin = true;
        bool _lt8665SPecEnable;
        bool _lt3074ShowTestRegisters;
        [NonPersistent]
        string _codeClipboard = string.Empty;
        [NonPersistent]
        bool _userIsAdmin;
        [NonPersistent]
        bool _runningInWine;
        /// <summary>
        /// A public const, so its value is compiled into every caller, and callers in other
        /// assemblies keep the old value until they are rebuilt.
        /// </summary>
        public const int OuputVoltageSortOrder = 1;
        [NonPersistent]
        List<FieldValuePair> _selectedFieldValues;
        [NonPersistent]
        bool _emulateBulkProgrammingError;
        /// <summary>
        /// Null until AddXmlDevice sets the SingleSupportedXmlDeviceType property to a registered
        /// chip name.
        /// </summary>
        string _singleSupportedXmlDeviceType;

        /// <summary>
        /// Static and not tagged NonPersistent, so all instances share this flag.
        /// </summary>
        static bool _showHiddenFeatures;

        [NonPersistent]
        bool _autoUpdate;

        /// <summary>
        /// Registers a chip definition under its ChipName and then makes it the single supported
        /// XML device type, so of several registrations, the last one chosen wins.
        /// </summary>
        public void AddXmlDevice(Xml.XmlChipDef def)
        {
            // Both branches leave the key mapped to def: a new name is added and an existing name
            // has its entry replaced, so a duplicate ChipName never throws.
            if (!_xmlDevices.ContainsKey(def.ChipName))
                _xmlDevices.Add(def.ChipName, def);
            else
                _xmlDevices[def.ChipName] = def;
            // Runs on every call, even when the name was already registered, so it always follows
            // the most recent definition.
            SingleSupportedXmlDeviceType = def.ChipName;
        }

        /// <summary>
        /// Returns the live shared dictionary, not a copy, so changes a caller makes to it affect
        /// every later lookup.
        /// </summary>
        public Dictionary<string, Xml.XmlChipDef> GetXmlDeviceTypes()
        {
            return _xmlDevices;
        }

        /// <summary>
        /// Uses the dictionary indexer, so an unregistered name throws KeyNotFoundException and a
        /// null name throws ArgumentNullException instead of returning null.
        /// </summary>
        public Xml.XmlChipDef GetXmlDeviceDef(string deviceTypeName)
        {
            return _xmlDevices[deviceTypeName];
        }

        /// <summary>
        /// Built again on each read from the user's documents folder plus a file name from the
        /// string table.
        /// </summary>
        static string defaultScriptRecordFile
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), StringTable.Get(226438)); }
        }

        /// <summary>
        /// Built the same way as defaultScriptRecordFile from the documents folder, with a
        /// different string-table entry for the file name.
        /// </summary>
        static string defaultTelemetryLogFile
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), StringTable.Get(226540)); }
        }

        /// <summary>
        /// Field initializers have already run when the body starts, so setDefaultFont runs after
        /// every other default is in place.
        /// </summary>
        public AppPreferences()
        {
            setDefaultFont();
        }

        [Category("Operation")]
        [Description("The delay time, in ms between the OFF and ON commands when issuing a Group Operation Toggle Off/On Command")]
        [DisplayName("Group Off/On Delay")]
        public double DelayBetweenOffAndOn
        {
            get { return _delayBetweenOffAndOn; }
            set { _delayBetweenOffAndOn = value; }
        }

        /// <summary>
        /// The DefaultValue attribute matches the field initializer; keep the two in step when
        /// either one changes.
        /// </summary>
        [DisplayName("Continuously Write/Refresh Bus Mux Config")]
        [Description("When True, LorveRia will automatically re-write the I2C bus mux configuration registers during the telemetry loop.  This will ensure the desired GUI settings (accelerators, GPIOs, timeouts, etc) are refreshed when online and polling after a power cycle.  Note that if this setting is activated, writes to the device are immediate.  Otherwise, you must press 'Write All' or write individual registers via the context menu to write the configuration registers.")]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [DefaultValue(true)]
        [Category("Bus Muxes")]
        public bool RefreshBusMuxConfigInTelemetryLoop
        {
            get { return _refreshBusMuxConfigInTelemetryLoop; }
            set { _refreshBusMuxConfigInTelemetryLoop = value; }
        }

        /// <summary>
        /// The attribute default of true matches the backing field's initializer.
        /// </summary>
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [DefaultValue(true)]
        [DisplayName("Automate Mux Segment Switching")]
        [Description("When True, LorveRia will automatically take over and control the bus mux FET states during any GUI communications (telemetry, writes, reads, etc).  This makes polling a multi-segment system seamless, preventing you from manually managing the muxes.  Disable to make mux control fully manual via the REG3 configuration command.  WHen disabled, the REG3 command will be visible to the user in the 'All' registers configuration tab.")]
        [Category("Bus Muxes")]
        public bool AutomaticMuxSegmentSwitching
        {
            get { return _automaticMuxSegmentSwitching; }
            set { _automaticMuxSegmentSwitching = value; }
        }

        /// <summary>
        /// Displayed as a radio-button group, since the two behaviours exclude each other; the
        /// description sets out how each one handles mux segments.
        /// </summary>
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [PropertyFeel("radiobutton")]
        [DefaultValue(eGroupOpSegmentBehavior.PreferExactSet)]
        [Description("This setting determins the behvavior of the Group Operation Command when using Device Sets and I2C bus mux segments (OBDEREN4305/6). Note that Group Protocol is not possible across bus segments due to the need to issue stops to connect/disconnect segments.  When 'Prefer Synchronization' is selected, the GUI will first connect all bus mux segments, configure page=FF for all visible devices, and then issue the OPERATION command to ALL devices on connected segments via the global address 7'h5B.  This may have unwanted side effects, as it will impact many devices, but it ensures that devices sequence on/off synchronously.  When 'Prefer Exact Set' is selected, the GUI will send individual Group OPERATION commands ONLY to the currently visible devices.  When bus muxes are used, only the devices in a given segment are synchronized, as the mux segments must be connected one at a time.")]
        [DisplayName("Group Operation for Segments and Device Sets")]
        [Category("Bus Muxes")]
        public eGroupOpSegmentBehavior GroupOpSegmentBehavior
        {
            get { return _groupOpSegmentBehavior; }
            set { _groupOpSegmentBehavior = value; }
        }

        /// <summary>
        /// Shown as a checkbox; the default of true matches the backing field.
        /// </summary>
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [DisplayName("Constantly Poll Telemetry")]
        [Category("Communication")]
        [DefaultValue(true)]
        public bool PollTelemetryWhenOnline
        {
            get { return _pollTelemetryWhenOnline; }
            set { _pollTelemetryWhenOnline = value; }
        }

        /// <summary>
        /// Reads the signed percentage that group-operation margin-high uses when the device has no
        /// native margin support.
        /// </summary>
        [DefaultValue(3f)]
        [DisplayName("GroupOp -- Pseudo-MarginHigh Percentage")]
        [Description("For devices that do not support the standard OPERATION=MarginHigh command, this value specifies the percentage above nominal VOUT_COMMAND (for all rails) to set VOUT_COMMAND when you issue a GroupOp=Margin High.")]
        [Category("Pseudo-Margin")]
        public float GroupOpPseudoMarginHighPercent
        {
            get { return _groupOpPseudoMarginHighPercent; }
            set { _groupOpPseudoMarginHighPercent = value; }
        }

        /// <summary>
        /// The default of -3 matches the backing field; because the value is signed, a negative
        /// number lowers VOUT_COMMAND even though the description says "above nominal".
        /// </summary>
        [DisplayName("GroupOp -- Pseudo-MarginLow Percentage")]
        [DefaultValue(-3f)]
        [Category("Pseudo-Margin")]
        [Description("For devices that do not support the standard OPERATION=MarginLow command, this value specifies the percentage above nominal VOUT_COMMAND to set VOUT_COMMAND (for all rails) when you issue a GroupOp=Margin Low.")]
        public float GroupOpPseudoMarginLowPercent
        {
            get { return _groupOpPseudoMarginLowPercent; }
            set { _groupOpPseudoMarginLowPercent = value; }
        }

        /// <summary>
        /// Turns the two pseudo-margin percentages above on or off as a whole.
        /// </summary>
        [Category("Pseudo-Margin")]
        [DefaultValue(true)]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [Description("When True, For devices that do not support the standard OPERATION=MarginHigh/Low command, when you request a GroupOp=MarginHigh/Low command, LorveRia will write VOUT_COMMAND to implement margining.")]
        [DisplayName("Enable GroupOp Pseudo-Margining")]
        public bool EnableGroupOpPseudoMargin
        {
            get { return _enableGroupOpPseudoMargin; }
            set { _enableGroupOpPseudoMargin = value; }
        }

        /// <summary>
        /// Shown as radio buttons; the backing field has no initializer, so it starts at the enum's
        /// zero value.
        /// </summary>
        [Category("Communication")]
        [DefaultValue(ePollStrategy.Focused)]
        [PropertyFeel("radiobutton")]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [Description("Selects the Telemetry Polling Strategy.  'Exhaustive' polls all registers of all devices (recommended if logging telemetry to a file).  'Focused' optimizes the polling around the focused item in the GUI (recommended for best poll rates under normal interactive use).")]
        [DisplayName("Telemetry Polling Strategy")]
        public ePollStrategy TelemetryPollStrategy
        {
            get { return _telemetryPollStrategy; }
            set { _telemetryPollStrategy = value; }
        }

        /// <summary>
        /// Static loader that scans the XML definition folder and registers each chip it can parse;
        /// registration goes through Instance, so that instance must be available when this runs.
        /// </summary>
        public static void DetectXmlDevices()
        {
            // The folder is found relative to the running executable, not the current working
            // directory.
            string xmlFolder = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), StringTable.Get(226650));
            // A missing folder is not an error: the method returns and registers nothing.
            if (!Directory.Exists(xmlFolder))
                return;

            // Directory.GetFiles is not recursive and returns every file whatever its extension;
            // its order is not guaranteed, so which chip AddXmlDevice leaves as the single
            // supported type can vary.
            foreach (string file in Directory.GetFiles(xmlFolder))
            {
                // Each file has its own try block, so one file that fails to parse shows a message
                // and the loop goes on to the next.
                try
                {
                    Xml.XmlChipDef chipDef = Xml.XmlChipDef.CreateFromFile(file);
                    // A description marked as an XML-defined, internal-use, other-class device is
                    // built from the chip's name and description.
                    MfrDescription description = new MfrDescription(eGUIPromptMfrType.XmlDefinedDevice, chipDef.ChipName, chipDef.Description, eReleaseStatus.InternalUse, StringTable.Get(113840), eDeviceClass.Other);
                    // Registers the chip before its definition is attached to the description;
                    // this can also replace an earlier file's chip that has the same name.
                    Instance.AddXmlDevice(chipDef);
                    description.XmlChipDef = chipDef;
                }
                catch (Exception ex)
                {
                    // The message shows the file path and the exception text, so the user can see
                    // which file failed.
                    MessageBox.Show(string.Format(StringTable.Get(226668), file, ex.Message));
                }
            }
        }

        /// <summary>
        /// The attribute default of false matches the backing field, which has no initializer.
        /// </summary>
        [DefaultValue(false)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [Category("Communication")]
        [DisplayName("Use MFR_COMMAND_PLUS to poll telemetry")]
        [Description("If True, MFR_COMMAND_PLUS will be used to poll telemetry data if available.")]
        public bool UseCommandPlusToPollTelemetry
        {
            get { return _useCommandPlusToPollTelemetry; }
            set { _useCommandPlusToPollTelemetry = value; }
        }

        /// <summary>
        /// Unlike UseCommandPlusToPollTelemetry, this option is on by default.
        /// </summary>
        [DefaultValue(true)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [Category("Communication")]
        [DisplayName("Use MFR_TELEMETRY to poll telemetry")]
        [Description("If True, MFR_TELEMETRY command will be used to poll relevant telemetry data if available.")]
        public bool UseMfrTelemetryToPollTelemetry
        {
            get { return _useMfrTelemetryToPollTelemetry; }
            set { _useMfrTelemetryToPollTelemetry = value; }
        }
    }

}
