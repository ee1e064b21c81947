/*
 * Holds user preferences as plain properties that serve two consumers at once: a VisualHint
 * SmartPropertyGrid that groups and edits them by Category, DisplayName, look and feel attributes,
 * and an XmlSerializer that persists them. Each accessor only reads or writes its backing field,
 * with no validation and no change notification, so code that acts on a preference must read it
 * again after the grid or a load has changed it. [Browsable(false)] hides a property from the grid
 * while it is still saved, and [XmlIgnore] keeps it out of the XML while the grid may still show
 * it. The two attributes together mark state that lives only in memory and is never shown. The
 * defaulted preference version is saved as a string through a separate surrogate property.
 */
using System.ComponentModel;
using System.Xml.Serialization;
using VisualHint.SmartPropertyGrid;
using Microsoft.ApplicationBlocks.Updater;
using System;
using System.Windows.Forms;

namespace PRINOMEX.PropertyStuff
{
    public partial class AppPreferences
    {
        #region Properties

        #region Connection
        /// <summary>
        /// Saved, shown under Communication as a checkbox, and off by default. With a DefaultValue
        /// of false, XmlSerializer leaves the element out of the file while the value is false.
        /// </summary>
        [Category("Communication")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [DefaultValue(false)]
        [Description("If True, PAGE_PLUS_READ will be used to poll telemetry data if available.")]
        [DisplayName("Use PAGE_PLUS_READ to poll telemetry")]
        public bool UsePagePlusToPollTelemetry
        {
            get { return _usePagePlusToPollTelemetry; }
            set { _usePagePlusToPollTelemetry = value; }
        }

        /// <summary>
        /// Editable in the grid, but [XmlIgnore] keeps it out of the saved XML, so a value entered
        /// here does not survive a save and reload through the serializer.
        /// </summary>
        [Category("Communication")]
        [DisplayName("Dongle Instance #")]
        [Description("Specifies the dongle instance to use for communication")]
        [XmlIgnore()]
        public string DongleSerialNum
        {
            get { return _dongleSerialNum; }
            set { _dongleSerialNum = value; }
        }



        /// <summary>
        /// Checkbox in its own "Telemetry Logger" category, and off by default.
        /// </summary>
        [Category("Telemetry Logger")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [DefaultValue(false)]
        [DisplayName("Log Telemetry Data")]
        [Description("If True, the Application will append telemetry data to a .csv file.")]
        public bool LogTelemetryData
        {
            get { return _logTelemetryData; }
            set { _logTelemetryData = value; }
        }

        /// <summary>
        /// Hidden from the grid but not marked [XmlIgnore], so it is still written to and read from
        /// the XML. Only code can change it, not the user through the grid.
        /// </summary>
        [Browsable(false)]
        public bool PlaybackTelemetryFromFile
        {
            get { return _playbackTelemetryFromFile; }
            set
            {
                _playbackTelemetryFromFile = value;
            }
        }

        /// <summary>
        /// String surrogate for the Version-typed field. The serializer cannot round-trip
        /// System.Version directly, because its components are read-only, so this property carries
        /// it as text and stays hidden from the grid.
        /// </summary>
        [Browsable(false)]
        public string SerializePreferenceDefaultedVersion
        {
            // Used while saving: the serializer reads this getter to turn the current version into
            // text.
            get { return SerializeVersion(_defaultedVersion); }
            // Used while loading: this setter is the only path that assigns _defaultedVersion in
            // this class, so the version read back from the file arrives here.
            set { _defaultedVersion = DeserializeVersion(value); }
        }

        /// <summary>
        /// Read-only typed view of the same field. It has no setter, and [XmlIgnore] keeps it out
        /// of the XML so the value is not written twice alongside the string surrogate.
        /// </summary>
        [XmlIgnore()]
        public Version PreferenceDefaultedVersion
        {
            get { return _defaultedVersion; }
        }

        /// <summary>
        /// Shown as a radio-button choice over the eHostSpeed values rather than a dropdown.
        /// Freq_400kHz is declared as the default, so the serializer omits it when that value is
        /// selected.
        /// </summary>
        [Category("Communication")]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [PropertyFeel("radiobutton")]
        [DefaultValue(eHostSpeed.Freq_400kHz)]
        [Description("Selects the Host Adapter Speed")]
        [DisplayName("I2C Host Speed")]
        public eHostSpeed HostBusSpeed
        {
            get { return _hostBusSpeed; }
            set { _hostBusSpeed = value; }
        }

        /// <summary>
        /// Runtime-only flag: [XmlIgnore] and [Browsable(false)] together mean it is neither
        /// persisted nor offered to the user. It starts each session at whatever value the instance
        /// was constructed with.
        /// </summary>
        [XmlIgnore()]
        [Browsable(false)]
        [LTOnlyAttribute(LTOnly = eLTOnlyState.LTOnly_Yes)]
        public bool FastMonitorEnabled
        {
            get { return _fastMonitorEnabled; }
            set { _fastMonitorEnabled = value; }
        }

        /// <summary>
        /// The user-facing, persisted Debug switch. It is separate from FastMonitorEnabled above,
        /// which holds in-memory state and is neither shown nor saved.
        /// </summary>
        [Category("Debug")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [DefaultValue(false)]
        [Description("If True, shows a fast monitor button in the telemetry plot.  Holding this button down focuses I2C polling on only the parameters shown in the plot.  NOTE: No other status or telemetry data will be polled while the button is down!")]
        [DisplayName("Enable Fast Plot Monitor Debug Function")]
        public bool EnableFastPlotMonitorDebug
        {
            get { return _enableFastPlotMonitorDebug; }
            set { _enableFastPlotMonitorDebug = value; }
        }

        /// <summary>
        /// Communication checkbox, off by default. The setter stores the value and nothing more, so
        /// any loop that obeys it must read it again.
        /// </summary>
        [Category("Communication")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [DefaultValue(false)]
        [Description("If True, stop the polling loop and prompt the user when communication is lost or a momentary communication issue occurs.")]
        [DisplayName("Stop on Communication Problem")]
        public bool StopOnComIssue
        {
            get { return _stopOnComIssue; }
            set { _stopOnComIssue = value; }
        }


        /// <summary>
        /// Attribute order differs from its neighbours but has no effect: DefaultValue(false) still
        /// lets the serializer omit the value while it is false.
        /// </summary>
        [Category("Communication")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [DisplayName("Disable use of PEC for Telemetry")]
        [Description("If True, disable the use of PEC when reading telemetry data.")]
        [DefaultValue(false)]
        public bool DisablePECForTelemetry
        {
            get { return _disablePECForTelemetry; }
            set { _disablePECForTelemetry = value; }
        }
        #endregion Connection
        #region Polyphase

        /// <summary>
        /// One of the few checkboxes whose default is true. XmlSerializer therefore omits it while
        /// true and writes it only once the user switches it off.
        /// </summary>
        [DefaultValue(true)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [Description("If True, LorveRia will automatically synchronize RAIL address across a polyphase rail.  This is the default and recommended setting.  If false, LorveRia will NOT synchronize the RAIL address across a polyphase group.  WARNING:  This setting is for advanced use only.  The only reason you should set this setting to false is to temporariliy adjust the phase groups.  You do this by setting this setting to false, adjusting the rail addressess, saving and reloading the project file with the new rail addresses, and then changing this setting to true.  Do not change this setting unless you know what you are doing!")]
        [DisplayName("Synchronize Rail Addresses")]
        [Category("Polyphase")]
        public bool SynchronizeRailAddresses
        {
            get { return _synchronizeRailAddresses; }
            set { _synchronizeRailAddresses = value; }
        }

        #endregion Polyphase
        #region Display

        /// <summary>
        /// Display category checkbox, off by default, shown as a checkbox like its neighbours.
        /// </summary>
        [Category("Display")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [DefaultValue(false)]
        [Description("If True, LorveRia will display customer specified reference designators in the system tree and all pages in system view.  If false")]
        [DisplayName("Use Customer Reference Designators")]
        public bool UseCustomerReferenceDesignators
        {
            get { return _useCustomerReferenceDesignators; }
            set { _useCustomerReferenceDesignators = value; }
        }

        /// <summary>
        /// This flag and DisplayOfflineDevicesInSystemTree below are independent, so either one can
        /// be on without the other.
        /// </summary>
        [Category("Display")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [DefaultValue(false)]
        [Description("If True, LorveRia will display devices/segments that are marked Offline by the User in peripheral views (plot, all pages, etc)")]
        [DisplayName("Display Offline Devices")]
        public bool DisplayOfflineDevices
        {
            get { return _displayOfflineDevices; }
            set { _displayOfflineDevices = value; }
        }

        /// <summary>
        /// Separate flag from DisplayOfflineDevices. Both default to false, so offline items are
        /// hidden in both places until the user turns each one on.
        /// </summary>
        [Category("Display")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [DefaultValue(false)]
        [Description("If True, LorveRia will display devices/segments that are marked Offline by the User in the System Tree and Simple Mode")]
        [DisplayName("Display Offline Devices In System Tree")]
        public bool DisplayOfflineDevicesInSystemTree
        {
            get { return _displayOfflineDevicesInSystemTree; }
            set { _displayOfflineDevicesInSystemTree = value; }
        }

        /// <summary>
        /// Default is true, so an unset file means Celsius. Only a false value is written to the
        /// XML.
        /// </summary>
        [Category("Display")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [DefaultValue(true)]
        [Description("If True, LorveRia will display temperature values in Celcius.  Otherwise it will display temperatures in F")]
        [DisplayName("Display Temperatures in C")]
        public bool DisplayTemperaturesInC
        {
            get { return _displayTemperaturesInC; }
            set { _displayTemperaturesInC = value; }
        }
        #endregion Display

        #region Simple Mode
        /// <summary>
        /// Unlike its neighbours, this property carries no DefaultValue attribute, so neither the
        /// grid nor the serializer has a declared default to compare it against.
        /// </summary>
        [Category("Simple Mode")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [Description("If true, LorveRia will show onscreen help prompts when in Simple Mode")]
        [DisplayName("Show Onscreen Help Prompts")]
        public bool SimpleModeShowHelp
        {
            get { return _simpleModeShowHelp; }
            set { _simpleModeShowHelp = value; }
        }
        /// <summary>
        /// A double, despite counting ICs. The PropertyValidatorMinMax attribute restricts grid
        /// edits to between 0.1 and 20.0. The setter itself has no check, so values assigned by
        /// code or read from XML are not range-checked here.
        /// </summary>
        [Category("Simple Mode")]
        [PropertyValidator(typeof(PropertyValidatorMinMax), 0.1, 20.0)]
        [DefaultValue(5)]
        [Description("Determines the maximum number of ICs that LorveRia will place in one row in the Simple Mode Map View.  When the IC count in one row exceeds this value the IC will be placed on the next row")]
        [DisplayName("Max ICs per Row")]
        public double SimpleModeMaxICsPerRow
        {
            get { return _simpleModeMaxICsPerRow; }
            set { _simpleModeMaxICsPerRow = value; }
        }

        /// <summary>
        /// Same pattern as SimpleModeMaxICsPerRow, but the grid validator allows 0.1 to 64.0.
        /// Values set by code or loaded from XML again bypass that range.
        /// </summary>
        [Category("Simple Mode")]
        [PropertyValidator(typeof(PropertyValidatorMinMax), 0.1, 64.0)]
        [DefaultValue(5)]
        [Description("Determines the maximum number of output channels that LorveRia will place in one row in the Simple Mode Map View.  When the channel count in one row exceeds this value the IC will be placed on the next row")]
        [DisplayName("Max Channels per Row")]
        public double SimpleModeMaxChannelsPerRow
        {
            get { return _simpleModeMaxChannelsPerRow; }
            set { _simpleModeMaxChannelsPerRow = value; }
        }
        #endregion Simple Mode
        /// <summary>
        /// Sits outside the Display region in the source, but the grid groups properties by
        /// Category, so it still appears under Display with the other display options.
        /// </summary>
        [Category("Display")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [Description("If True, the Application will enable gradient displays.  You may disable this feature if you prefer non-gradient displays for screenshots or slightly higher performance.")]
        [DefaultValue(false)]
        [DisplayName("Enable Gradients")]
        public bool EnableGradientDisplay
        {
            get { return _enableGradientDisplay; }
            set { _enableGradientDisplay = value; }
        }


        /// <summary>
        /// Also grouped under Display by its Category attribute, whatever region it sits in. It is
        /// off by default.
        /// </summary>
        [Category("Display")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [Description("If True, the all pages in system view will highlight settings in the system with the same value as the selected item.")]
        [DefaultValue(false)]
        [DisplayName("Enable Settings Review Mode")]
        public bool EnableSettingsReviewMode
        {
            get { return _enableSettingsReviewMode; }
            set { _enableSettingsReviewMode = value; }
        }

        /// <summary>
        /// Grouped under its own Development category. It is off by default, and the setter only
        /// records the choice.
        /// </summary>
        [DefaultValue(false)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [Description("If True, the Application will append single register writes and reads (right click menu) to a command file ' to c:\\command.txt'.  You can later use the Low Level I2C Utility (under the tools menu) to re-run this cript file.")]
        [DisplayName("Record Script File")]
        [Category("Development")]
        public bool RecordScriptFile
        {
            get { return _recordScriptFile; }
            set { _recordScriptFile = value; }
        }

        /// <summary>
        /// Hidden, persisted string. It has no grid editor, so only code reads and writes it, while
        /// the serializer still round-trips it.
        /// </summary>
        [Browsable(false)]
        public string CodeClipboard
        {
            get { return _codeClipboard; }
            set { _codeClipboard = value; }
        }
        #region OBDEREN293x Options
        /// <summary>
        /// Shown in the "OBDEREN2933 Options" category even though the region and property names
        /// use the 293x form. The grid heading comes from the Category string, not from the region.
        /// </summary>
        [DefaultValue(false)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [Category("OBDEREN2933 Options")]
        [DisplayName("Display and Poll HISTORY_WORD")]
        [Description("If True, the Application will append display and poll the latched HISTORY_WORD.  CAUTION:  Enabling this option will clear any ALERT# configured GPIO each time the register is polled in the polling loop (continuously when online).  Reading the register does NOT clear bits in the register, but WILL release any GPIO configured as ALERT#.")]
        public bool PollOBDEREN293xHistoryWord
        {
            get { return _pollObderen293XHistoryWord; }
            set { _pollObderen293XHistoryWord = value; }
        }
        #endregion
        #region OBDEREN2937 Safety Modes

        /// <summary>
        /// The five properties in this region share the "OBDEREN2937 Safety Protections" category
        /// and all default to true. The serializer therefore writes each one only when the user has
        /// turned that protection off.
        /// </summary>
        [Category("OBDEREN2937 Safety Protections")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [DefaultValue(true)]
        [Description("If True, LorveRia will apply the above selected protections to individual register write operations (using F12).  If False, the above selected protections will only apply to normal writes using Write All, and F12 writes will bypass protections.  Unless you really know what you are doing a value of True is recommended.")]
        [DisplayName("Enable Safety Protections for F12 Writes")]
        public bool EnabledObderen2937SafetyLockoutsForF12Writes
        {
            get { return _enableObderen2937SafetyLockoutsForF12Writes; }
            set { _enableObderen2937SafetyLockoutsForF12Writes = value; }
        }

        /// <summary>
        /// The property name and the backing field name differ, so searches for the field must use
        /// _enableObderen2937SafetyLockoutForClearWhileOn.
        /// </summary>
        [Category("OBDEREN2937 Safety Protections")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [DefaultValue(true)]
        [Description("If True, LorveRia will attempt to protect against issuing a CLEAR operation while the system is on.  To prevent unexpected behavior, it is recommended that CLEAR be issued only after the device has been fully sequenced down.  The device is considered in the proper state when the on_state is 1'b0 (off), and sp_count = 0.  This is can be achieved by sequencing off and issuing a CLEAR command.")]
        [DisplayName("Enable Protection against CLEAR while On")]
        public bool EnableObderen2937ClearLockout
        {
            get { return _enableObderen2937SafetyLockoutForClearWhileOn; }
            set { _enableObderen2937SafetyLockoutForClearWhileOn = value; }
        }

        /// <summary>
        /// The backing field is _enableObderen2937SafetyLockoutForRestoreWhileOn, which is named
        /// differently from the property. It defaults to true like the rest of the group.
        /// </summary>
        [Category("OBDEREN2937 Safety Protections")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [DefaultValue(true)]
        [Description("If True, LorveRia will attempt to protect against issuing a RESTORE operation while the system is on.  To prevent unexpected behavior, it is recommended that RESTORE be issued only after the device has been fully sequenced down.  The device is considered in the proper state when the on_state is 1'b0 (off), and local_seq_status and group_seq_status are both 2'b00 (sequence down complete)")]
        [DisplayName("Enable Protection against RESTORE while On")]
        public bool EnableObderen2937RestoreLockout
        {
            get { return _enableObderen2937SafetyLockoutForRestoreWhileOn; }
            set { _enableObderen2937SafetyLockoutForRestoreWhileOn = value; }
        }

        /// <summary>
        /// The backing field is _enableObderen2937SafetyLockoutForAsyncToggleWhileOn, so the
        /// property and field names do not match directly.
        /// </summary>
        [Category("OBDEREN2937 Safety Protections")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [DefaultValue(true)]
        [Description("If True, LorveRia will attempt to protect against toggling a non-sequenced channels on/off state while the system is on.  To prevent unexpected behavior, it is recommended that this configuration be changed only after the device has been fully sequenced down.  The device is considered in the proper state when the on_state is 1'b0 (off), and local_seq_status and group_seq_status are both 2'b00 (sequence down complete), and sp_count = 0.   This state can be achieved by sequence the device off, and issuing a CLEAR.")]
        [DisplayName("Enable Protection against Sequenced<->Non-sequenced transitions while On")]
        public bool EnableObderen2937AsyncToggleWhileOnLockout
        {
            get { return _enableObderen2937SafetyLockoutForAsyncToggleWhileOn; }
            set { _enableObderen2937SafetyLockoutForAsyncToggleWhileOn = value; }
        }

        /// <summary>
        /// Default true, in line with the other protections in this category.
        /// </summary>
        [Category("OBDEREN2937 Safety Protections")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [DefaultValue(true)]
        [Description("If True, LorveRia will attempt to protect against modifying the  fault_response_action and retry_number values while the system is on.  To prevent unexpected behavior, it is recommended that this configuration be changed only after the device has been fully sequenced down.  The device is considered in the proper state when the on_state is 1'b0 (off), and local_seq_status and group_seq_status are both 2'b00 (sequence down complete), and sp_count = 0.   This state can be achieved by sequence the device off, and issuing a CLEAR.")]
        [DisplayName("Enable Protection against FAULT RESPONSE changes while On")]
        public bool EnableObderen2937SafetyLockoutForFaultResponseChangeWhileOn
        {
            get { return _enableObderen2937SafetyLockoutForFaultResponseChangeWhileOn; }
            set { _enableObderen2937SafetyLockoutForFaultResponseChangeWhileOn = value; }
        }

        /// <summary>
        /// The last of the five safety toggles. It is a plain field pass-through like the others,
        /// with no side effect on set.
        /// </summary>
        [Category("OBDEREN2937 Safety Protections")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [DefaultValue(true)]
        [Description("If True, LorveRia will attempt to protect against modifying the  the sequencing participation of channels while the system is on.  To prevent unexpected behavior, it is recommended that this configuration be changed only after the device has been fully sequenced down.  The device is considered in the proper state when the on_state is 1'b0 (off), and local_seq_status and group_seq_status are both 2'b00 (sequence down complete), and sp_count = 0.   This state can be achieved by sequence the device off, and issuing a CLEAR.")]
        [DisplayName("Enable Protection against Sequence Participation changes while On")]
        public bool EnableObderen2937ChangeSequencingParticipationWhileOnLockout
        {
            get { return _enableObderen2937ChangeSequencingParticipationWhileOnLockout; }
            set { _enableObderen2937ChangeSequencingParticipationWhileOnLockout = value; }
        }
        #endregion

        #region OBDEREN2972 Options
        /// <summary>
        /// Defaults to true and carries the same LTOnlyAttribute value, LTOnly_Yes, as
        /// FastMonitorEnabled.
        /// </summary>
        [Category("OBDEREN2972 Options")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [DefaultValue(true)]
        [Description("If True, LorveRia will clear the Energy meter when the CLEAR button is pressed in the GUI.")]
        [DisplayName("Clear Energy Meter on CLEAR")]
        [LTOnlyAttribute(LTOnly = eLTOnlyState.LTOnly_Yes)]
        public bool Obderen2972ClearEnergyMeterOnClear
        {
            get { return _obderen2972ClearEnergyMeterOnClear; }
            set { _obderen2972ClearEnergyMeterOnClear = value; }
        }
        #endregion

        #region Internal Options (Do not use unless you really know what you are doing)
        /// <summary>
        /// Off by default under Internal Options. It is the only property here tagged LTOnly_No
        /// rather than LTOnly_Yes.
        /// </summary>
        [Category("Internal Options")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [DefaultValue(false)]
        [Description("If True, LorveRia display and poll the MFR_INFO register for chips that might support it: DANGER: Only enable this for revs of devices that support it, otherwise telemetry/communication may be problematic.")]
        [DisplayName("Display and Poll MFR_INFO")]
        [LTOnlyAttribute(LTOnly = eLTOnlyState.LTOnly_No)]
        public bool DisplayAndPollMfrInfo
        {
            get { return _displayAndPollMfrInfo; }
            set { _displayAndPollMfrInfo = value; }
        }


        #endregion Internal Options

        #endregion Properties
    }
}
