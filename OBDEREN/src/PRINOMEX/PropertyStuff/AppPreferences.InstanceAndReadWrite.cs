/*
 * Keeps the application's preferences as one shared object that is created and loaded from saved
 * settings on first access. Most settable properties wrap private fields, and their attributes set
 * the property-grid category, label, checkbox or radio look, and default value. Read-only
 * properties work out chip-specific behaviour from SingleSupportedMfrType and the revision
 * settings, through ChipInfo, MfrAndRev and the custom-command registry. Colours go to XML as
 * strings through hidden proxy properties, and the register font goes through a wrapper type. The
 * two file-path setters also make the target folder as needed.
 */
using System;
using System.Drawing; // for Color
using System.Windows.Forms; // for MessageBox
using System.ComponentModel;  // for DefaultValue
using System.Drawing.Design; //for UITypeEditor
using System.Xml.Serialization;
using System.IO; // for file I/O
using System.Runtime.CompilerServices;
using System.Drawing.Drawing2D;
using VisualHint.SmartPropertyGrid;
using Linear.Common;
using OBDEREN.PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Domain.Protocols;
using Linear.Common.Interfaces;

namespace PRINOMEX.PropertyStuff
{
  public partial class AppPreferences
  {
    #region Functions
    /// <summary>
    /// Makes the parent folder of filePath if there is one and it is missing. Returns true when
    /// nothing was needed, for example for a bare file name like "log.csv" whose directory part is
    /// empty. Returns false only when an exception was caught and shown to the user in a message
    /// box, so callers never see the exception itself.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private bool createContainingFolderAsNecessary(string filePath)
    {
      // Starts false so that any exception thrown before the assignment below leaves the failure
      // result in place.
      var retVal = false;
      try
      {
        // GetDirectoryName returns null for a null path, so a null filePath skips creation and
        // counts as success.
        var dir = Path.GetDirectoryName(filePath);
        if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
        {
          Directory.CreateDirectory(dir);
        }
        retVal = true;
      }
      catch (Exception ex)
      {
        // The message shows the full requested file path, not just the folder, along with the
        // exception text.
        MessageBox.Show($@"Error creating directory to store data at path: {filePath} -- {ex.Message}");
      }
      return retVal;
    }
    #endregion
    #region Properties
    /// <summary>
    /// DefaultValue does not set the field; the field's own initial value must match it. If they
    /// differ, a value equal to the attribute may be left out of the saved XML and then load back
    /// as the field's starting value instead.
    /// </summary>
    [VisualHint.SmartPropertyGrid.SortedCategory("Board Debugger -- Initialize Actions: General", 98)]
    [Topic("Board Debugger")]
    [DefaultValue(true)]
    [DisplayName("Configure To Honor OPERATION")]
    [PropertyLook(typeof(PropertyCheckboxLook))]
    [PropertyValueDisplayedAs("Force to honor OPERATION command", "Do NOT Affect HW Settings")]
    [PropertyFeel("checkbox")]
    [Description("If Checked, all channels will be configured to honor the OPERATION command" +
    " (to enable sequencing via GUI) when the 'Initialize Debug' button is clicked in the Board Debugger." +
    "  Otherwise Existing hardware settings for ON_OFF_CONFIG will be unaffected")]
    public bool InitializeDebugHonorOperationCommand
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return _initializeDebugHonorOperationCommand;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        _initializeDebugHonorOperationCommand = value;
      }
    }

    [VisualHint.SmartPropertyGrid.SortedCategory("Board Debugger -- Initialize Actions: General", 98)]
    [Topic("Board Debugger")]
    [DefaultValue(false)]
    [DisplayName("Configure To Ignore CONTROL pin")]
    [PropertyLook(typeof(PropertyCheckboxLook))]
    [PropertyValueDisplayedAs("Force to ignore CONTROL pin", "Do NOT Affect HW Settings")]
    [PropertyFeel("checkbox")]
    [Description("If Checked, all channels will be configured to ignore the CONTROL pin" +
    " (to enable sequencing via GUI without regard to CONTROL pin) when the 'Initialize Debug' button is clicked" +
    " in the Board Debugger.  Otherwise Existing hardware settings for ON_OFF_CONFIG will be unaffected." +
    "  NOTE: This only applies to managers.  Controllers do not allow the RUN pin to be ignored.")]
    public bool InitializeDebugIgnoreControlPin
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return _initializeDebugIgnoreControlPin;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        _initializeDebugIgnoreControlPin = value;
      }
    }
    /// <summary>
    /// The rail name must match exactly, and the blank-string behaviour is only what the
    /// description promises. The attribute default is "NA", so a fresh setup excludes only rails
    /// literally named NA.
    /// </summary>
    [VisualHint.SmartPropertyGrid.SortedCategory("Board Debugger -- Initialize Actions: General", 98)]
    [Topic("Board Debugger")]
    [DefaultValue("NA")]
    [DisplayName("Exclude from Board Debugger Rails with exact name=")]
    [Description("The Board Debugger will automatically uncheck (exclude from the debugger) rails with the exact name equal to this setting.  Leave blank (\"\") to include all rails.  Name the rails using the system tree.")]
    public string ExcludeFromBoardDebuggerRailsNamed
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return _excludeFromBoardDebuggerRailsNamed;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        _excludeFromBoardDebuggerRailsNamed = value;
      }
    }

    /// <summary>
    /// Shown as radio buttons, one per eBringUpOrder value. The DefaultValue must stay a member of
    /// that enum.
    /// </summary>
    [VisualHint.SmartPropertyGrid.SortedCategory("Board Debugger -- Initialize Actions: General", 98)]
    [Topic("Board Debugger")]
    [DefaultValue(eBringUpOrder.TonDelay)]
    [DisplayName("Bring Up Rails in Ascending Order of:")]
    [PropertyLook(typeof(PropertyRadioButtonLook))]
    [PropertyFeel("radiobutton")]
    [Description("The Board Debugger will bring up rails in the specified order according to this setting. " +
      " The default is to bring up in ascending TON_DELAY order.  A alternative option is to first sort by the control pin number, and then by TON_DELAY.")]
    public eBringUpOrder BringUpOrder
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return _bringUpOrder;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        _bringUpOrder = value;
      }
    }

    #region Serializers
    /// <summary>
    /// These string proxies let XML hold colours, which cannot be written directly. Each getter
    /// encodes the live colour property through SerializeColor, and each setter decodes through
    /// DeserializeColor. Because of the DefaultValue here, a white background is omitted from the
    /// saved file.
    /// </summary>
    [Browsable(false)]
    [DefaultValue("NamedColor:White")]
    public string SerializeTelemetryBackColor
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return SerializeColor(TelemetryBackColor); }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set { TelemetryBackColor = DeserializeColor(value); }
    }
    [Browsable(false)]
    public string SerializeTelemetryDataPlotBackColor
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return SerializeColor(TelemetryDataPlotBackColor); }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set { TelemetryDataPlotBackColor = DeserializeColor(value); }
    }
    /// <summary>
    /// The element name is SerializeTelemetryForeColor, but it carries TelemetryLiveDataForeColor.
    /// Renaming this property would stop existing files from restoring that colour.
    /// </summary>
    [Browsable(false)]
    public string SerializeTelemetryForeColor
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return SerializeColor(TelemetryLiveDataForeColor); }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set { TelemetryLiveDataForeColor = DeserializeColor(value); }
    }

    [Browsable(false)]
    public string SerializeTelemetryWarnForeColor
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return SerializeColor(TelemetryWarnForeColor); }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set { TelemetryWarnForeColor = DeserializeColor(value); }
    }
    [Browsable(false)]
    public string SerializeTelemetryFaultForeColor
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return SerializeColor(TelemetryFaultForeColor); }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set { TelemetryFaultForeColor = DeserializeColor(value); }
    }

    [Browsable(false)]
    public string SerializeTelemetryGoodForeColor
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return SerializeColor(TelemetryGoodForeColor); }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set { TelemetryGoodForeColor = DeserializeColor(value); }
    }
    #endregion
    /// <summary>
    /// Font cannot go into XML directly, so it is excluded here and saved through XmlRegisterFont
    /// below.
    /// </summary>
    [XmlIgnore]
    public Font RegisterFont
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return _registerFont;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        _registerFont = value;
      }
    }

    /// <summary>
    /// The XmlElement name keeps the saved tag as RegisterFont, even though the property is named
    /// differently.
    /// </summary>
    [Browsable(false)]
    [XmlElement("RegisterFont")]
    public XmlSerializableFont XmlRegisterFont
    {
      // A new wrapper is built from the current font on every read, so changes to the wrapper are
      // not written back.
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return XmlSerializableFont.FromFont(RegisterFont); }
      // Loading replaces RegisterFont with a Font made from the wrapper; the value is passed
      // straight to ToFont.
      [MethodImpl(MethodImplOptions.NoInlining)]
      set { RegisterFont = value.ToFont(); }
    }
    /// <summary>
    /// When true, DefaultNumberDecimalPlaces gives 1 instead of 7.
    /// </summary>
    [Category("Output Voltages")]
    [DefaultValue(true)]
    [DisplayName("Represent Values as % above/below VOUT_COMMAND")]
    [PropertyLook(typeof(PropertyCheckboxLook))]
    [PropertyFeel("checkbox")]
    [Description("If True, the GUI will render output voltage related registers as % above/below their respective VOUT_COMMAND register value.  Otherwise output voltages will be represented as absolute voltages.")]
    public bool RepresentOutputsAsPercentOfVout
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return _representOutputsAsPercentOfVout;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        _representOutputsAsPercentOfVout = value;
      }
    }
    /// <summary>
    /// Hidden from the grid, and fixed at one decimal place in both directions.
    /// </summary>
    [Category("Output Voltages")]
    [DefaultValue(2)]
    [DisplayName("Decimal Places for Ouputs as % above/below VOUT_COMMAND")]
    [Browsable(false)]
    [Description("The number of decimal places that the GUI will show for output values that are formatted as % of VOUT_COMMAND.")]
    public int NumberOfOutputPercentDecimalPlaces
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // Always 1, whatever value was assigned or loaded.
        return 1;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        // The incoming value is discarded; the field is set to 1.
        _numberOfOutputPercentDecimalPlaces = 1;
      }
    }
    /// <summary>
    /// Recomputed on every access rather than cached; the result comes from SpecialDirectories for
    /// the file name given here.
    /// </summary>
    private static string prefsFile
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return SpecialDirectories.CreateAndGetAppDataFile(@"LorveRiaPreferences.xml");
      }
    }
    public static AppPreferences Instance
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // The saved preferences are read when the instance is first made, so that a save carries
        // the defaulted version and the next load (Cancel in the dialog) keeps what was saved.
        if (_instance == null)
        {
          _instance = new AppPreferences();
          // _instance is assigned before loading, so a read of Instance during LoadFromPersistence
          // gets this same object instead of creating another one. The first caller pays for
          // reading the settings file.
          _instance.LoadFromPersistence();
        }
        return _instance;
      }
    }
    /// <summary>
    /// Returns the object held in _lock. It is hidden from the grid and from XML so that it is
    /// neither shown nor saved.
    /// </summary>
    [Browsable(false)]
    [XmlIgnore]
    public object Locker
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return _lock;
      }
    }
    [Browsable(false)]
    public int DefaultNumberDecimalPlaces
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // Example: percent display gives 1 decimal place, and absolute voltages give 7.
        return RepresentOutputsAsPercentOfVout ? 1 : 7;
      }
    }
    /// <summary>
    /// The checks run top to bottom and the first match wins. A type that satisfies more than one
    /// ChipInfo family test takes the earlier branch's value. For example, a 388x type gives -12
    /// before the 880x test is reached.
    /// </summary>
    [Browsable(false)]
    public int DefaultVOutModeExponent
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        if (SingleSupportedMfrType == eMfrType.Obderen7880)
        {
          return -10;
        }
        else if (ChipInfo.MfrIs388x(SingleSupportedMfrType))
        {
          return -12;
        }
        else if (ChipInfo.MfrIsLT718x(SingleSupportedMfrType))
        {
          return -12;
        }
        else if (SingleSupportedMfrType == eMfrType.Ltp8802 || SingleSupportedMfrType == eMfrType.Ltp8802A || SingleSupportedMfrType == eMfrType.Ltp8802A_1B)
        {
          // Positive 12 here, unlike every other branch, which returns a negative exponent.
          return 12;
        }
        else if (ChipInfo.MfrIs2971Flavor(SingleSupportedMfrType))
        {
          return -10;
        }
        else if (ChipInfo.MfrIs880x(SingleSupportedMfrType))
        {
          return -14;
        }
        else if (SingleSupportedMfrType == eMfrType.Max20860A || SingleSupportedMfrType == eMfrType.Max20860B)
        {
          return -10;
        }
        else if (SingleSupportedMfrType == eMfrType.Max16550)
        {
          return -10;
        }
        else if (SingleSupportedMfrType == eMfrType.Max16551)
        {
          return -10;
        }
        else if (SingleSupportedMfrType == eMfrType.Max16545)
        {
          return -10;
        }
        else if (SingleSupportedMfrType == eMfrType.Max17616)
        {
          return -10;
        }
        else if (SingleSupportedMfrType == eMfrType.Max17616A)
        {
          return -10;
        }
        else if (SingleSupportedMfrType == eMfrType.Dravelio)
        {
          return -14;
        }
        else if (SingleSupportedMfrType == eMfrType.Lt8665S)
        {
          return -15;
        }
        else
        {
          // Any type not matched above, including families not listed, falls back to -13.
          return -13;
        }
      }
    }
    [Browsable(false)]
    [PropertyFeel("checkbox")]
    [PropertyLook(typeof(PropertyCheckboxLook))]
    public bool DoTonDelayWorkaround
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // Both workarounds are on only when the single supported type is exactly Obderen2978, not
        // its wider family.
        return SingleSupportedMfrType == eMfrType.Obderen2978;
      }
    }
    /// <summary>
    /// Uses the same exact-type test as DoTonDelayWorkaround, so the two always switch together.
    /// </summary>
    [Browsable(false)]
    [PropertyFeel("checkbox")]
    [PropertyLook(typeof(PropertyCheckboxLook))]
    public bool DoTonMaxFaultResponseWorkaround
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return SingleSupportedMfrType == eMfrType.Obderen2978;
      }
    }
    [XmlIgnore]
    [Browsable(false)]
    public MfrDescription SelectedMfrDescription
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return _selectedMfrDescription;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        _selectedMfrDescription = value;
      }
    }
    /// <summary>
    /// Each read builds a new ChipInfo through DefaultChipInfo, so the answer follows the current
    /// type and revision settings.
    /// </summary>
    [Browsable(false)]
    [PropertyFeel("checkbox")]
    [PropertyLook(typeof(PropertyCheckboxLook))]
    public bool IsStandardPmbusDevice
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return DefaultChipInfo.IsStandardPmbusDevice; }
    }
    /// <summary>
    /// Read-only here; nothing in this part assigns _showHiddenFeatures.
    /// </summary>
    [Browsable(false)]
    public bool ShowHiddenFeatures
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return _showHiddenFeatures;
      }
    }
    [Category("Read/Write Behavior")]
    [DefaultValue(true)]
    [DisplayName("Perform Design Rule Checks (DRC's) before each WRITE_ALL command")]
    [PropertyLook(typeof(PropertyCheckboxLook))]
    [PropertyFeel("checkbox")]
    [Description("If True, the GUI will automatically run Design Rule Checks (DRC's) before each WRITE_ALL operation.")]
    public bool PerformDRCBeforeWriteAll
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return _performDRCBeforeWriteAll;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        _performDRCBeforeWriteAll = value;
      }
    }
    [Category("Read/Write Behavior")]
    [DefaultValue(false)]
    [DisplayName("Only Apply VERIFY to selected chip")]
    [PropertyLook(typeof(PropertyCheckboxLook))]
    [PropertyFeel("checkbox")]
    [Description("If True, the GUI will ONLY apply the VERIFY function to the selected chip.")]
    public bool VerifyOnlySelectedChip
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return _verifyOnlySelectedChip;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        _verifyOnlySelectedChip = value;
      }
    }
    [Category("Read/Write Behavior")]
    [DefaultValue(true)]
    [DisplayName("Perform VERIFY after each WRITE_ALL command")]
    [PropertyLook(typeof(PropertyCheckboxLook))]
    [PropertyFeel("checkbox")]
    [Description("If True, the GUI will automatically perform a VERIFY operation after each WRITE_ALL operation.")]
    public bool PerformVerifyAfterWriteAll
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return _performVerifyAfterWriteAll;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        _performVerifyAfterWriteAll = value;
      }
    }
    /// <summary>
    /// Fixed to false. Assignments are ignored, so a saved true value does not survive a load.
    /// </summary>
    [Category("Read/Write Behavior")]
    [DefaultValue(false)]
    [DisplayName("Store User Configuration ID to SCRATCHPAD with each each WRITE_ALL command")]
    [Browsable(false)]
    [PropertyLook(typeof(PropertyCheckboxLook))]
    [PropertyFeel("checkbox")]
    [Description("If True, the GUI will automatically store the User Configuration ID (not the LT Production CRC) to SCRATCHPAD with each WRITE_ALL operation.")]
    public bool StoreUserConfigToScratchpadWithEachWriteAll
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return false; }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set { return; }
    }
    /// <summary>
    /// Fixed to InternalUse regardless of any setting.
    /// </summary>
    [Browsable(false)]
    public eReleaseStatus ShowProductsWithReleaseStatus
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return eReleaseStatus.InternalUse;
      }
    }

    /// <summary>
    /// Chooses the pads enum type from the selected Fenvanix revision.
    /// </summary>
    [Browsable(false)]
    public Type Mfr3880PadsEnumType
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        Type enumType = null;

        switch (SingleSupportedFenvanixRev)
        {
          case eFenvanixRev.FenvanixRev2_0:
            enumType = typeof(OBDEREN.PRINOMEX.Domain.Protocols.PmBus.MfrPadsFenvanix_Rev2_0.eMfrPadsFenvanix_Rev2_0);
            break;
          default:
            // Any revision other than FenvanixRev2_0 throws NotImplementedException, so callers
            // get an exception rather than a null type.
            throw new NotImplementedException();
        }
        return enumType;
      }
    }

    /// <summary>
    /// True for every type that ChipInfo.MfrIs297x accepts, and false for all other types.
    /// </summary>
    [Browsable(false)]
    public bool PmBusVinFaultResponsesAreGlobal
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return ChipInfo.MfrIs297x(SingleSupportedMfrType);
      }
    }
    /// <summary>
    /// Looks up the custom-command set in CustomCommandRegistry using the MfrAndRev key built
    /// below.
    /// </summary>
    [Browsable(false)]
    public PRINOMEX.Domain.Protocols.ICustomCommands CustomCommands
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // The key is read from the shared Instance, not from this object. Touching it creates and
        // loads the shared preferences if that has not happened yet.
        var mfrAndRev = Instance.SingleSupportedMfrAndRev;
        return PRINOMEX.Domain.Protocols.PmBus.CustomCommandRegistry.Instance[mfrAndRev];
      }
    }
    /// <summary>
    /// Builds the registry key from the selected type plus, for some types, a revision. The key is
    /// rebuilt on each read.
    /// </summary>
    [Browsable(false)]
    public MfrAndRev SingleSupportedMfrAndRev
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // Every branch below overwrites this default, so it never reaches the return.
        var retVal = default(MfrAndRev);
        // Only 2978 and 3880 carry a revision. The Obderen2974 case builds the same value as the
        // default branch, so SingleSupportedObderen2974Rev is not part of the key here, though
        // DefaultChipInfo does pass it.
        switch (SingleSupportedMfrType)
        {
          case eMfrType.Obderen2978:
            retVal = new MfrAndRev(SingleSupportedMfrType, SingleSupportedObderen2978Rev);
            break;
          case eMfrType.Fenvanix:
            // The Fenvanix branch pairs the type with SingleSupportedFenvanixRev. For example,
            // Fenvanix at revision 2.0 gives a key holding both values.
            retVal = new MfrAndRev(SingleSupportedMfrType, SingleSupportedFenvanixRev);
            break;
          case eMfrType.Obderen2974:
            retVal = new MfrAndRev(SingleSupportedMfrType, null);
            break;
          default:
            retVal = new MfrAndRev(SingleSupportedMfrType, null);
            break;
        }
        return retVal;
      }
    }
    [Category("Read/Write Behavior")]
    [DefaultValue(true)]
    [DisplayName("Mark GUI Registers Clean after Reading from HW")]
    [Description("If true, mark GUI registers \"clean\" after a reading values from hardware.  If false, a read operation does not impact whether a GUI register is considered \"clean\"")]
    [PropertyLook(typeof(PropertyCheckboxLook))]
    [PropertyFeel("checkbox")]
    public bool MarkGUIRegistersCleanOnRead
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return _markGUIRegistersCleanOnRead;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        _markGUIRegistersCleanOnRead = value;
      }
    }
    /// <summary>
    /// Fixed to false and hidden; there is no setter.
    /// </summary>
    [Browsable(false)]
    public bool SetUndoReferenceToHardwareOnVerify
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return false;
      }
    }
    [Browsable(false)]
    public bool PmBusDeviceHasStatusIoutPout
    {
      // Comes from a newly built DefaultChipInfo on each read, like IsStandardPmbusDevice.
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return DefaultChipInfo.PmBusDeviceHasStatusIoutPout; }
    }
    /// <summary>
    /// Edited with FileLocationEditor in the grid. There is no DefaultValue, so the path is always
    /// written when saved.
    /// </summary>
    [Category("Telemetry Logger")]
    [DisplayName("Telemetry Log Filename")]
    [Description("The full path to a filename to use to record telemetry data")]
    [Editor(typeof(FileLocationEditor), typeof(UITypeEditor))]
    public string TelemetryLogFile
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return _telemetryLogFile;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        // The path is stored before the folder attempt, so it is kept even if creating the folder
        // fails.
        _telemetryLogFile = value;
        // The true or false result is not checked; on failure the user sees only the message box.
        createContainingFolderAsNecessary(_telemetryLogFile);
      }
    }
    [Category("Development")]
    [DisplayName("Script Filename")]
    [Description("The full path to a filename to use to record a command file script")]
    [Editor(typeof(FileLocationEditor), typeof(UITypeEditor))]
    public string ScriptFile
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return _scriptFile;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        // As with TelemetryLogFile, the path is kept even when creating the folder fails.
        _scriptFile = value;
        createContainingFolderAsNecessary(_scriptFile);
      }
    }
    /// <summary>
    /// Marked LTOnly alongside the usual checkbox attributes; the getter and setter only read and
    /// write _logI2C.
    /// </summary>
    [DisplayName("Log Dongle/I2C Traffic to File 'dongle.log'")]
    [Description("Log Dongle/I2C Traffic to File 'dongle.log'")]
    [Category("Development")]
    [LTOnly]
    [PropertyLook(typeof(PropertyCheckboxLook))]
    [PropertyFeel("checkbox")]
    public bool LogI2C
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return _logI2C;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        _logI2C = value;
      }
    }
    /// <summary>
    /// Only wraps _keepScratchpadCrcUpToDate; the CRC work described is done by whatever reads this
    /// flag.
    /// </summary>
    [Category("Read/Write Behavior")]
    [DefaultValue(false)]
    [DisplayName("Keep CRC up-to-date in scratchpad")]
    [Description("If set, the GUI will continually compute a unique configuration checksum (CRC) when the configuration is modified and store this to the appropriate scratchpad location (see datasheet for GUI reserved scratchpad locations)")]
    public bool KeepScratchpadCRCUpToDate
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return _keepScratchpadCrcUpToDate;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        _keepScratchpadCrcUpToDate = value;
      }
    }
    /// <summary>
    /// Combines the selected type with all three revision settings, including
    /// SingleSupportedObderen2974Rev, which SingleSupportedMfrAndRev leaves out.
    /// </summary>
    [Browsable(false)]
    public ChipInfo DefaultChipInfo
    {
      // Returns a new ChipInfo on every access, so callers that need a stable object should keep
      // their own reference.
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return new ChipInfo(SingleSupportedMfrType, SingleSupportedObderen2978Rev, SingleSupportedFenvanixRev, SingleSupportedObderen2974Rev); }
    }
    /// <summary>
    /// Fixed to false and hidden; there is no setter.
    /// </summary>
    [Browsable(false)]
    public bool PowerProgrammingBoard
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return false;
      }
    }
    /// <summary>
    /// Text form of HostBusSpeed from GetSpeedString, worked out again on every read.
    /// </summary>
    [Browsable(false)]
    public string Dc1613SpeedString
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return GetSpeedString(HostBusSpeed); }
    }
    #endregion
  }
}
