using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using LorveRia.Plugin;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using OBDEREN.PRINOMEX.UserInterface.Controls;
using OBDEREN.PRINOMEX.UserInterface.Dialogs;
using OBDEREN.PRINOMEX.UserInterface.Graphics;
using OBDEREN.PRINOMEX.Mru;
using PRINOMEX.Engine;
using static OBDEREN.PRINOMEX.UserInterface.Controls.TestBoardMap;
using Skybound.VisualTips;
using WeifenLuo.WinFormsUI.Docking;

namespace OBDEREN.PRINOMEX.UserInterface
{
    /// <summary>
    /// The main window's constructors, nested types and fields.
    /// </summary>
    public partial class ApplicationShell
    {
        public delegate void VoidDelegate();
        public delegate bool BoolDelegate();

        /// <summary>
        /// Which saved dock layout is in use.
        /// </summary>
        public enum eLayoutMode
        {
            Online,
            Demo,
            Offline,
            SystemIsOffline,
            SystemIsOnline
        }

        #region Designer fields

        private System.Windows.Forms.ToolStripMenuItem aDCFaultsOTFAULTToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem adjustableCompensationToolToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem advancedCase242ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem advancedCaseDirectionalGroupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem allPagesInSystemToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem allRailsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem appendProjectFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem applyInverseOfTONDELAYToTOFFDELAYsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem basicSummaryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem boardBringUpToolToolStripMenuItem;
        private System.Windows.Forms.ComboBox cboSearchProperties;
        private System.Windows.Forms.ToolStripMenuItem checkForUpdatesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem chipContentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem chipDashboardToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem chipRegistersToolStripMenuItem;
        private System.Windows.Forms.Button chkPart2ChipReset;
        private System.Windows.Forms.CheckBox chkPart2Control0;
        private System.Windows.Forms.CheckBox chkPart2Control1;
        private System.Windows.Forms.Button chkPart2RunPCore;
        private System.Windows.Forms.Button chkPart2VeldazoPowerup;
        private System.Windows.Forms.CheckBox chkReadAllAfterWrite;
        private System.Windows.Forms.CheckBox chkWriteChangesOnly;
        private System.Windows.Forms.ToolStripMenuItem commandHelpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem compareToProjectFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem configurationCRCToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem configurationChecklistToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem configurationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem connectedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem connectionToolStripMenuItem;
        private OBDEREN.PRINOMEX.UserInterface.ContentPanel contentPanel;
        private System.Windows.Forms.ContextMenuStrip contextMenuSelectedSettings;
        private System.Windows.Forms.ToolStripMenuItem convertToTextToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyRegisterSettingsToToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dc1613aToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem demoBoardContentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem demoModeToolStripMenuItem;
        private WeifenLuo.WinFormsUI.Docking.DockPanel dockPanel;
        private System.Windows.Forms.ToolStripMenuItem dravelioChangePasswordToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dravelioEditCmdMaskToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dravelioEventLogToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dravelioLockPasswordToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dravelioMfrAhbToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dravelioPasswordToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dravelioToolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem emailFactoryAppsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem enableAllFaultSharingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem entireChipToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportAllProgrammingFilesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportExcelReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportProductionFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportTextToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportToICTProgrammingHexFileMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportToPrgFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportToRawNvmHexFileMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportToSVFFileArchiveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem faultLogToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem faultSharingDiagramToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem faultSharingXxxxToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fileLoadSettingsFromExcelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.ToolStripMenuItem fpgaGpioDashboardToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem generateExampleCrashReportToolStripMenuItem;
        private System.Windows.Forms.Timer guiTestTimer;
        private System.Windows.Forms.ToolStripMenuItem helpBrowserToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private OBDEREN.PRINOMEX.UserInterface.HierarchyExplorer hierarchyExplorer;
        private System.Windows.Forms.ToolStripMenuItem i2cUtilityToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem iSToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem idealizedOnOffWaveformsToolStripMenuItem;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ToolStripMenuItem importToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importTrainingModuleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem intranetDocSearchToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem intranetGroupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lTPowerAnalyzerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lTQuikSupportToolStripMenuItem;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolStripMenuItem layoutToolStripMenuItem;
        private System.Windows.Forms.Label lblSelectAChannel;
        private System.Windows.Forms.Label lblSelectedProperty;
        private System.Windows.Forms.ToolStripMenuItem liveVoltageSourceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadDemoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ltprodFileToolStripMenuItem;
        private System.Windows.Forms.Button m;
        private System.Windows.Forms.Button mButonWriteAll;
        private System.Windows.Forms.Button mButtonLoad;
        private System.Windows.Forms.Button mButtonPowerup;
        private System.Windows.Forms.Button mButtonRead;
        private System.Windows.Forms.Button mButtonReadAll;
        private System.Windows.Forms.Button mButtonResetChip;
        private System.Windows.Forms.Button mButtonRunPCore;
        private System.Windows.Forms.Button mButtonWrite;
        private Linear.Common.GUILib.ClickThroughMenuStrip mainMenu;
        private System.Windows.Forms.ToolStripMenuItem marginerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mfrconfigallcontrolpolarityToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mfrconfigcontrolnselToolStripMenuItem;
        private OBDEREN.PRINOMEX.UserInterface.Controls.NavigationHelper navigationHelper1;
        private System.Windows.Forms.ToolStripMenuItem newHorizontalPaneGroupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newProjectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newVerticalPaneGroupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem oNOFFToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem offlineToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem onOffConfigurationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem onlineHelpTopicsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem onlineUserManualToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem onoffconfigbiaspowerToolStripMenuItem;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem orderPartsFromLTToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem packageProjectForBPMMicroProgrammerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pageRegistersToolStripMenuItem;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panelWriteAllNeeded;
        private System.Windows.Forms.ToolStripMenuItem pmBusNumericCalculatorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem powerModeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem preferencesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem privacySettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem programmingWizardToolStripMenuItem;
        private OBDEREN.PRINOMEX.UserInterface.Prototypes.Controls.CltLowLevelAllPagesPropertyGrid propGridSelectedSettingAllPages;
        private OBDEREN.PRINOMEX.UserInterface.Prototypes.Controls.CltLowLevelTelemetryPropertyGrid propGridTelemetry;
        private OBDEREN.PRINOMEX.UserInterface.Prototypes.Controls.CltLowLevelPropertyGrid propertyGrid2;
        private OBDEREN.PRINOMEX.UserInterface.Prototypes.Controls.CltConfigPropertyGrid propertyGridConfigProperties;
        private System.Windows.Forms.ToolStripMenuItem recentFilesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem resistorSelectionToolToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem restoreDefaultLayoutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem runDiagnosticsToolStripMenuItem;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem scriptEditorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sequencerSequencingDelaysToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sequencingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem simpleCase22ToolStripMenuItem;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.ToolStripStatusLabel statusLabelConn;
        private System.Windows.Forms.ToolStripStatusLabel statusLabelGeneralStatus;
        private OBDEREN.PRINOMEX.UserInterface.StatusStripView statusStrip;
        private System.Windows.Forms.ToolStripMenuItem statusTelemetryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem supervisorOVFaultsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem supervisorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem supervisorUVFaultsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem supportARemoteCustomerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem systemDemoMapToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem systemExplorerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem systemSnapshotToolStripMenuItem;
        private OBDEREN.PRINOMEX.UserInterface.Controls.SafeTabControl tabControl2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPageGeneralSettings;
        private System.Windows.Forms.TabPage tabPageSelectedSettingAllPages;
        private System.Windows.Forms.TabPage tabPageTelemetry;
        private System.Windows.Forms.ToolStripMenuItem telemetryDataPlotterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem textFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toOtherFileTypeToolStripMenuItem;
        private System.Windows.Forms.ToolStripDropDownButton toolBtnRedo;
        private System.Windows.Forms.ToolStripDropDownButton toolBtnUndo;
        private Linear.Common.GUILib.ClickThroughToolStrip toolStrip;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem10;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem11;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem12;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem13;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem15;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem7;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem8;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem9;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem userInformationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem utilityConvertFENVANIXToOBDEREN3887ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem utilityConvertLTM4676ToLTM4676AToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem utilityConvertOBDEREN2978ToOBDEREN2977ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem utilityConvertOBDEREN3882PreToOBDEREN3882ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem utilityConvertOBDEREN3886ToOBDEREN3886_1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem utilityConvertSelectedOBDEREN3882PreToOBDEREN3882ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem utilityProjectFileMigrationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewCaptureReplayMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewInternalContentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private Skybound.VisualTips.VisualTipProvider visualTipProvider1;
        private System.Windows.Forms.ToolStripMenuItem windowsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem wtfToolStripMenuItem;

        #endregion

        private static ApplicationShell _instance;

        public static ApplicationShell Instance
        {
            get { return _instance; }
        }

        private IApplicationController _controller;
        private Persistance.IProjectPersist mPersister;
        private IPmbusProject mPmbusProject;
        private IProjectFactory mFactory;
        private IChip _selectedChip;
        private Dialogs.Wizard.CltTargetConnection _targetConnection;
        private Dialogs.Wizard.CltTargetConnection.DemoboardMapping _detectedDemoBoard;
        private IDevicePage lastTelemetryDevicePage;

        // Dockable panels. They are made here so that insureHandles always finds an instance;
        // a closed one is replaced there.
        private PageRegisterGrid _devicePageRegisterView = new PageRegisterGrid();
        private TelemetryStatusPanel _statusPanel = new TelemetryStatusPanel();
        private AllPagesInSystemPropGrid _allPagesInSystemGrid = new AllPagesInSystemPropGrid();
        private ChipRegisterGrid _chipRegisterGrid = new ChipRegisterGrid();
        private SystemDemoMap _systemDemoMap = new SystemDemoMap();
        private LiveVSource _liveVSource = new LiveVSource();
        private WTF _wtfTool = new WTF();
        private WhyAmIOff _ltPowerAnalyzer = new WhyAmIOff();
        private FaultLogPanel _faultLogPanel = new FaultLogPanel();
        private ChipDashboard _chipDashboard = new ChipDashboard();
        private FPGAGpioDashboard _fpgaGpioDashboard = new FPGAGpioDashboard();
        private BoardBringUpTool _boardBringUpTool = new BoardBringUpTool();
        private BoardSnapshotTool _boardSnapshotTool = new BoardSnapshotTool();
        private SequencingOverview _sequencingOverview = new SequencingOverview();
        private CommandHelp _commandHelp = new CommandHelp();
        private AdjustableCompensationWidget _adjustableCompensationTool = new AdjustableCompensationWidget();
        private UserInformationView _userInformationView = new UserInformationView();
        private IsenseCal2 _isenseCal = new IsenseCal2();
        private HelpBrowser _helpBrowser = new HelpBrowser();
        private Obderen3883DCRAutoCal _dcrAutoCal = new Obderen3883DCRAutoCal();
        private ChecklistWidget _checklistWidget = new ChecklistWidget();
        private CaptureReplayWindow _captureReplay = new CaptureReplayWindow();
        private TaskPane _taskPane = new TaskPane();
        private List<DataPlotter> _dataPlotters = new List<DataPlotter>();
        private int _numAllowedPlotters = 1;
        private DeviceProgrammer _programmer;
        private float _chipDashboardDesiredProportion;

        private List<DockContent> _wantedViews = new List<DockContent>();
        private List<DockContent> _nonPmBusViews;
        private Dictionary<IDialogExtension, PluginAdjustableToolPanel> _dockablePluginPanels = new Dictionary<IDialogExtension, PluginAdjustableToolPanel>();
        private Dictionary<IDialogExtension, Form> _externalDialogPluginForms = new Dictionary<IDialogExtension, Form>();
        private Dictionary<IPresenter, IViewContainer> _viewContainers = new Dictionary<IPresenter, IViewContainer>();
        private Dictionary<string, GroupPropertyBag> mSelectedPropertyBags = new Dictionary<string, GroupPropertyBag>();
        private Stack<TabPage> _lastSelectedTab = new Stack<TabPage>();
        private ViewSelectorHandler _viewSelectorHandler = new ViewSelectorHandler();
        private DeserializeDockContent _deserializeDockContent;

        private ImageSource _images = new ImageSource();
        private VisualTipProvider _visualTipProvider = new VisualTipProvider();
        private VisualTip _connectionTip = new VisualTip();
        private Timer _tipPopTimer = new Timer();
        private Timer _firstUpdate;
        private Timer _heartBeat = new Timer();
        private Stopwatch firstUpdateStopwatch = new Stopwatch();
        private Stopwatch sw = new Stopwatch();

        private ToolStripMenuItem _trainingMenuItem;
        private ToolStripMenuItem _myScriptsMenuItem;
        private MruStripMenu mruMenu;
        private string mMRURegKey = "Software\\" + Application.CompanyName + "\\" + Application.ProductName + "\\MRU";

        private string _version = Application.ProductVersion;
        private string _projectToOpen;
        private int _initDemoState;
        private int _foregroundHwnd;
        private eConnectionStatus _lastRenderedStatus;
        private eLayoutMode _presentLayoutMode;
        private eLayoutMode _existingLayout;
        private eLayoutMode _deferredSaveMode;

        private bool _guiTest;
        private bool _gotDongle;
        private bool _dongleWorking;
        private bool _started;
        private bool _firstLaunch = true;
        private bool firstTime = true;
        private bool _saveLayout = true;
        private bool _demoboardDetected;
        private bool _enumerateCustomerBoard;
        private bool _hasValidLicense;
        private bool _loadedLicense;
        private bool _unregistered;
        private bool _loadingLayout;
        private bool _savingLayout;
        private bool _deferredSave;
        private bool _restoringFactoryDefaultMode;
        private bool _loadingFromXmlFile;
        private bool _childIsForeground;
        private bool _buildingDynamicTrainingMenu;
        private bool _buildDynamicDCProjectMenu;
        private bool _buildDynamicDCDemoMenu;
        private bool _alreadyBuiltDCProjectMenu;
        private bool _alreadyBuiltDCDemoMenu;
        private bool _addedNewChipAtStartup;
        private bool _addedCustomContents;
        private bool _rebuildingTelemetryGrid;
        private bool _inFirstUpdate;
        private bool _inAllPagesSelectedPropsChanged;
        private bool _guiTestBusy;
        private global::PRINOMEX.PropertyStuff.AppPreferences.eAllPagesPlotType _plotAllLast;
        private bool _lastAnyChips;
        private bool mResettingText;
        private bool showHiddenFeatures;

        public ApplicationShell(bool guiTest)
        {
            _instance = this;
            _guiTest = guiTest;
            InitializeComponent();
            loadShellPartsIntoIOCContainer();
            mruMenu = new MruStripMenu(recentFilesToolStripMenuItem, new MruStripMenu.ClickedHandler(OnMenuFileMru), mMRURegKey);
            _deserializeDockContent = new DeserializeDockContent(GetContentFromPersistString);
            _setupTips();
            _heartBeat.Tick += _heartBeat_Tick;
        }

        public ApplicationShell(Persistance.IProjectPersist persister, IPmbusProject project, IProjectFactory factory)
            : this(false)
        {
            mPersister = persister;
            mPmbusProject = project;
            mFactory = factory;
        }

        private eLayoutMode currentLayoutMode
        {
            get { return _presentLayoutMode; }
        }

        /// <summary>
        /// One telemetry provider per device page of each simple-mode chip, built like
        /// controlActionWatchers: null when there are no user-visible chips.
        /// </summary>
        private List<IChannelTelemetryProvider> telemetryProviders
        {
            get
            {
                IProjectHierarchy hierarchy = Linear.Common.ObjectFactory.GetInstance<IProjectHierarchy>();
                if (hierarchy.NumUserVisibleChips == 0)
                {
                    return null;
                }

                List<IChannelTelemetryProvider> list = new List<IChannelTelemetryProvider>();
                foreach (IChip chip in hierarchy.AllUserVisibleSimpleModeChips)
                {
                    foreach (IDevicePage page in chip.DevicePages)
                    {
                        // 1 V is the provider's own default output voltage.
                        list.Add(new TelemProvider(page, new ChannelCapability(chip), 1.0f));
                    }
                }
                return list;
            }
        }

        // Dock panels that float start at this size.
        private static readonly System.Drawing.Size DefaultFloatSize = new System.Drawing.Size(640, 480);

        // Process name of the Acrobat viewer that help files open in.
        internal static readonly string regexAcroView = "^(AcroRd32|Acrobat)$";

        /// <summary>
        /// The selected chip's type (the menus are updated for it when the focus moves); with no chip
        /// selected, the chip type the program works with (AppPreferences), which an enumeration
        /// leaves at the last chip found.
        /// </summary>
        private global::PRINOMEX.ChipInfo chipInfo
        {
            get
            {
                var selected = _selectedChip == null ? null : _selectedChip.GetChipInfo as global::PRINOMEX.ChipInfo;
                if (selected != null)
                    return selected;
                var prefs = global::PRINOMEX.PropertyStuff.AppPreferences.Instance;
                return new global::PRINOMEX.ChipInfo(prefs.SingleSupportedMfrType, prefs.SingleSupportedObderen2978Rev, prefs.SingleSupportedFenvanixRev, prefs.SingleSupportedObderen2974Rev);
            }
        }

        public bool Started
        {
            get { return _started; }
        }

        public IApplicationController Controller
        {
            get { return _controller; }
        }

        #region IApplicationShell properties

        public string CurrentActivity
        {
            get { return statusLabelGeneralStatus.Text; }
            set { setStatusBarText(value); }
        }

        public bool IsFocused
        {
            get { return IsActive(); }
        }

        public bool IsPageConfigActive
        {
            get { return _devicePageRegisterView.IsActivated; }
        }

        public bool DemoMode
        {
            get { return _controller != null && _controller.DemoMode; }
            set { _controller.DemoMode = value; }
        }

        private bool _useShortNamesInPlots;

        public bool UseShortNamesInPlots
        {
            get { return _useShortNamesInPlots; }
            set
            {
                _useShortNamesInPlots = value;
                foreach (DataPlotter plotter in _dataPlotters)
                {
                    plotter.UseShortNamesInPlots(value);
                }
            }
        }

        public List<IControlActionWatcher> ControlActionWatchers
        {
            get { return controlActionWatchers; }
        }

        public Dialogs.Wizard.CltTargetConnection.DemoboardMapping DetectedDemoBoard
        {
            get { return _detectedDemoBoard; }
        }

        public List<FieldValuePair> PlottingFvps
        {
            get { return _dataPlotters.Count > 0 ? _dataPlotters[0].FvpsPlotting : new List<FieldValuePair>(); }
        }

        public double TelemetryUpdateRateInHz
        {
            get { return global::PRINOMEX.PropertyStuff.AppPreferences.Instance.MaximumTelemetryUpdateRate; }
            set { global::PRINOMEX.PropertyStuff.AppPreferences.Instance.MaximumTelemetryUpdateRate = value; }
        }

        #endregion

        private delegate int Callback(int hWnd, int lParam);

        [DllImport("user32.dll")]
        private static extern IntPtr GetForegroundWindow();

        [DllImport("user32.dll")]
        private static extern bool EnumChildWindows(IntPtr hWndParent, Callback lpEnumFunc, int lParam);
    }
}
