/*
 * Coordinates project export, configuration verification, preference updates and power events for
 * the user interface, on top of a project hierarchy, a content panel and a repository. The
 * exporters shown here share one pattern: a private worker takes the hierarchy's disposable lock,
 * calls storeConfigId, builds a PersistedProject from the filename, the hierarchy and the project
 * config state, and hands it to the repository. Most formats also pass interactive DRC checks
 * first. Most public Export methods wrap a worker in a try/catch that reports any failure in a
 * dialog. The constructor wires the telemetry poll thread to doTelemetryOnceAround and subscribes
 * to Windows system events, where only power suspend and resume change state.
 */
namespace OBDEREN.PRINOMEX.UserInterface
{
	using System;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.IO;
	using System.Runtime.CompilerServices;
	using System.Windows.Forms;
	using ICommandExecutor = OBDEREN.PRINOMEX.UserInterface.Commands.ICommandExecutor;

	using Linear.Common;
	using Linear.Common.Interfaces;
	using Linear.Common.ProjectConfig.V3;
	using Linear.Common.Utilities;

	using OBDEREN.PRINOMEX.Domain;
	using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
	using OBDEREN.PRINOMEX.Engine;
	using OBDEREN.PRINOMEX.UserInterface.Commands;
	using OBDEREN.PRINOMEX.UserInterface.Dialogs;
	using OBDEREN.PRINOMEX.UserInterface.TreeNodes;
	using static OBDEREN.PRINOMEX.UserInterface.Controls.ChipDashboard;
	using OBDEREN.PRINOMEX.UserInterface.Prototypes.Controls;

	public partial class ApplicationController : IApplicationController, IStartable, ISystemObserver, IProjectOpener, IProjectSaver, IProjectExporter, IListener<HierarchyChanged>
	{
		/// <summary>
		/// Static, so every controller instance shares it; it holds SystemOnline as it was at the
		/// last suspend, so that resume can restore it.
		/// </summary>
		private static bool _onlineBeforeSuspend;
		private bool _continuousPollTelemetry = true;
		private bool _stupidMode = true;
		private bool _hideCompletedChecklistItems = true;
		private bool _onlineChanging;
		/// <summary>
		/// Re-entrancy guard for NotifyPrefsChanged: while it is true, a nested call returns at
		/// once.
		/// </summary>
		private bool _inNotifyPrefsChnaged;
		private bool _inChecklistMode;
		private bool _animating;

		/// <summary>
		/// Receives the PersistedProject built by each export worker and writes it in the chosen
		/// format.
		/// </summary>
		private readonly OBDEREN.PRINOMEX.Workspace.IProjectRepository _repository;
		/// <summary>
		/// Used by OnlineChanged to suspend all events while the hierarchy nodes are rebuilt.
		/// </summary>
		private readonly IEventPublisher _publisher;

		private IHierarchyNode _hierarchyNode;
		private IContentPanel _panel;
		private IProjectHierarchy _hierarchy;
		private global::PRINOMEX.Engine.IConnectionWatcher _connectionWatcher;
		private HierarchyExplorer _hierarchyExplorer;
		private global::PRINOMEX.Engine.TelemetryPollThread _telemetryPollThread;
		/// <summary>
		/// Started in the constructor, so it measures time since this controller was created.
		/// </summary>
		private Stopwatch _runtimer = new Stopwatch();
		private Controls.BoardToolbar.eActiveTool _selectedTool;
		private Stopwatch _updateTimer;
		private int updateCount;
		private eDemoTask _demoTask;
		private MySoundPlayer _soundPlayer = new MySoundPlayer();
		private Controls.BoardToolbar.eDemoAction _demoAction;
		private Domain.Protocols.PmBus.eOperation _demoOperation;

		private ScreenWorkflow.IScreenSubject _openScreenSubject;
		private ScreenWorkflow.IScreenSubject _lastScreenSubject;

		private bool _inSetSelectedRegister;
		private List<FieldValuePair> _selectedFieldValuePair;
		/// <summary>
		/// Static, so all instances share one dictionary; the constructor calls
		/// mBuildHelpNameTranslations each time a controller is built.
		/// </summary>
		private static Dictionary<string, string> _helpNameTranslations;

		private bool _inSetFocusedSubject;
		private ScreenWorkflow.IScreenSubject _focusedSubject;

		#region Fields/Properties

		private bool _firstOnlineChange = true;
		private bool _systemOnline;
		private SelectionContextBase __currentContext;
		private SelectionContextBase _copySourceContext;
		private Latch _latch = new Latch();
		/// <summary>
		/// Delegate called once per telemetry poll pass by doTelemetryOnceAround; while it is null,
		/// poll passes do nothing.
		/// </summary>
		private TelemetryLoopHandler _telemetryLoopHandler;

		public Controls.BoardToolbar.eActiveTool SelectedTool { get { return _selectedTool; } set { _selectedTool = value; } }

		#endregion Properties

		#region Lifecycle

		private bool _enableTelemetry = true;
		private SelectionContextBase _lastSelectionContext;
		private I2CLowLevelTool _scriptWindow;
		private bool _rebuildingNodes;
		private bool _shuttingDown;
		private int _numDataPlotters = 1;
		private string _loadedProjectFilename = string.Empty;
		private bool _exitingDemoMode;
		private bool _demoMode;
		private bool _disallowChangeSelected;
		private bool _disableUserInteraction;
		private string _currentProjectFilename = string.Empty;
		private bool _loadingNewProject;
		private bool _isPasting;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ApplicationController(ICommandExecutor executor, IContentPanel panel, OBDEREN.PRINOMEX.Workspace.IProjectRepository repository, IEventPublisher publisher, IHierarchyNode hierarchyNode, IProjectHierarchy hieararchy)
		{
			// The poll thread gets the method doTelemetryOnceAround, not the current handler, so a
			// _telemetryLoopHandler assigned later still takes effect on the next pass.
			_telemetryPollThread = new global::PRINOMEX.Engine.TelemetryPollThread(doTelemetryOnceAround);

			_runtimer.Start();
			_panel = panel;
			_repository = repository;
			_publisher = publisher;
			_hierarchyNode = hierarchyNode;
			_hierarchy = hieararchy;
			// The connection watcher comes from the object factory rather than the constructor
			// arguments; NotifySystemConnectionStatusChanged later reads its status and bootload
			// counters.
			_connectionWatcher = Linear.Common.ObjectFactory.GetInstance<global::PRINOMEX.Engine.IConnectionWatcher>();

			// Registers with the IEventPublisher resolved from the object factory, not with the
			// injected publisher kept in _publisher.
			Linear.Common.ObjectFactory.GetInstance<IEventPublisher>().RegisterForSystemEvents(this);
			// SystemEvents events are static, so while these handlers stay subscribed they keep
			// this controller reachable.
			Microsoft.Win32.SystemEvents.PowerModeChanged += SystemEvents_PowerModeChanged;
			Microsoft.Win32.SystemEvents.EventsThreadShutdown += SystemEvents_EventsThreadShutdown;
			Microsoft.Win32.SystemEvents.InstalledFontsChanged += SystemEvents_InstalledFontsChanged;
			Microsoft.Win32.SystemEvents.PaletteChanged += SystemEvents_PaletteChanged;
			Microsoft.Win32.SystemEvents.SessionEnded += SystemEvents_SessionEnded;
			Microsoft.Win32.SystemEvents.SessionSwitch += SystemEvents_SessionSwitch;
			Microsoft.Win32.SystemEvents.UserPreferenceChanged += SystemEvents_UserPreferenceChanged;
			Microsoft.Win32.SystemEvents.DisplaySettingsChanging += SystemEvents_DisplaySettingsChanging;
			Microsoft.Win32.SystemEvents.DisplaySettingsChanged += SystemEvents_DisplaySettingsChanged;

			mBuildHelpNameTranslations();
		}

		/// <summary>
		/// This handler and the seven after it drop their arguments and pass nulls to
		/// systemEventCather, so their only effect is one trace line.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SystemEvents_DisplaySettingsChanged(object sender, EventArgs e)
		{
			systemEventCather(null, null);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SystemEvents_DisplaySettingsChanging(object sender, EventArgs e)
		{
			systemEventCather(null, null);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SystemEvents_PaletteChanged(object sender, EventArgs e)
		{
			systemEventCather(null, null);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SystemEvents_InstalledFontsChanged(object sender, EventArgs e)
		{
			systemEventCather(null, null);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SystemEvents_EventsThreadShutdown(object sender, EventArgs e)
		{
			systemEventCather(null, null);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SystemEvents_SessionSwitch(object sender, Microsoft.Win32.SessionSwitchEventArgs e)
		{
			systemEventCather(null, null);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SystemEvents_SessionEnded(object sender, Microsoft.Win32.SessionEndedEventArgs e)
		{
			systemEventCather(null, null);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SystemEvents_UserPreferenceChanged(object sender, Microsoft.Win32.UserPreferenceChangedEventArgs e)
		{
			systemEventCather(null, null);
		}

		/// <summary>
		/// Ignores both arguments and writes a fixed trace message.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void systemEventCather(object sender, EventArgs e)
		{
			Trace.WriteLine("Caught a system event.");
		}

		/// <summary>
		/// Suspend saves the current online state and goes offline; Resume goes back online only if
		/// the saved state was true. For example, online at suspend saves true and sets false, and
		/// resume then sets true; offline at suspend saves false, and resume leaves it offline.
		/// Other power modes change nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SystemEvents_PowerModeChanged(object sender, Microsoft.Win32.PowerModeChangedEventArgs e)
		{
			if (e.Mode == Microsoft.Win32.PowerModes.Suspend)
			{
				_onlineBeforeSuspend = SystemOnline;
				System.Diagnostics.Trace.WriteLine("PowerModeChangedEvent Suspend while @Sytem Online = ");
				SystemOnline = false;
			}
			else if (e.Mode == Microsoft.Win32.PowerModes.Resume)
			{
				if (_onlineBeforeSuspend)
				{
					System.Diagnostics.Trace.WriteLine("PowerModeChangedEvent Resume, regaining previous Sytem Online=");
					SystemOnline = _onlineBeforeSuspend;
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void _clipboardViewer_ClipboardDataqChanged(object sender, EventArgs e)
		{
		}

		public bool StupidMode { get { return _stupidMode; } set { _stupidMode = value; } }

		/// <summary>
		/// Each read creates a new object, so a caller should read the property once and dispose
		/// that same instance.
		/// </summary>
		public IDisposable SlowAnimationForBlock => new DisposableSlowAnimationForBlock();

		public IDisposable DisableAnimationForBlock  => new DisposableDisableAnimationForBlock();

		public Dialogs.Wizard.CltTargetConnection.DemoboardMapping DetectedDemoBoard => Shell.DetectedDemoBoard;

		public bool HideCompletedChecklistItems { get { return _hideCompletedChecklistItems; } set { _hideCompletedChecklistItems = value; } }
		public bool InChecklistMode { get { return _inChecklistMode; } set { _inChecklistMode = value; } }
		public bool OnlineChanging { get { return _onlineChanging; } }
		#endregion Lifecycle

		#region Methods
		/// <summary>
		/// Unlike the other export workers, this one runs no DRC check, so the report is written
		/// whatever the check results would be.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void exportProjectToExcelReportFile(string filename)
		{
			using (_hierarchy.DisposableLock)
			{
				storeConfigId();
				IProjectConfigState config = Linear.Common.ObjectFactory.GetInstance<IProjectConfigState>();
				global::PRINOMEX.Persistence.PersistedProject project = new global::PRINOMEX.Persistence.PersistedProject(filename, _hierarchy, config);
				_repository.ExportProjectToExcelReportFile(project);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void exportProjectToRawNvmHexFileArchive(string filename)
		{
			// ModifierKeys reads the keyboard state at the moment this runs, so Ctrl must be held
			// while the export starts for the CRC option to be passed.
			bool asIhxCrc = (System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.Control);
			bool asRawCrc = asIhxCrc;
			using (_hierarchy.DisposableLock)
			{
				storeConfigId();
				IProjectConfigState config = Linear.Common.ObjectFactory.GetInstance<IProjectConfigState>();
				global::PRINOMEX.Persistence.PersistedProject project = new global::PRINOMEX.Persistence.PersistedProject(filename, _hierarchy, config);
				// If the DRC checks do not pass, the repository is not called, although
				// storeConfigId has already run and the project object has been built.
				if (RunDrcChecksInteractive())
				{
					_repository.ExportProjectToRawNvmHexFileArchive(project, asRawCrc);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void exportProjectToFile(string filename)
		{
			using (_hierarchy.DisposableLock)
			{
				// storeConfigId runs inside the lock and before the PersistedProject is built, the
				// same order as in the other export workers.
				storeConfigId();
				IProjectConfigState config = Linear.Common.ObjectFactory.GetInstance<OBDEREN.PRINOMEX.Domain.IProjectConfigState>();
				global::PRINOMEX.Persistence.PersistedProject project = new global::PRINOMEX.Persistence.PersistedProject(filename, _hierarchy, config);
				if (RunDrcChecksInteractive())
				{
					_repository.ExportProjectToTextFile(project);
				}
			}
		}
		
		/// <summary>
		/// The project file is opened as the current project, then written out as text.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void convertProjectFileToTextFile(string projFile, string textFile)
		{
			// If the open fails, no text file is written, and nothing is reported from here.
			if (OpenProjectFromFileName(projFile))
			{
				exportProjectToFile(textFile);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void exportProjectToSvfFileArchive(string filename)
		{
			using (_hierarchy.DisposableLock)
			{
				storeConfigId();
				IProjectConfigState config = Linear.Common.ObjectFactory.GetInstance<IProjectConfigState>();
				global::PRINOMEX.Persistence.PersistedProject project = new global::PRINOMEX.Persistence.PersistedProject(filename, _hierarchy, config);
				if (RunDrcChecksInteractive())
				{
					_repository.ExportProjectToSvfFileArchive(project);
				}
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void exportProjectToProgrammingRecipeFile(string filename)
		{
			using (_hierarchy.DisposableLock)
			{
				storeConfigId();
				IProjectConfigState config = Linear.Common.ObjectFactory.GetInstance<IProjectConfigState>();
				global::PRINOMEX.Persistence.PersistedProject project = new global::PRINOMEX.Persistence.PersistedProject(filename, _hierarchy, config);
				if (RunDrcChecksInteractive())
				{   
					_repository.ExportProjectToProgrammingRecipeFile(project);
				}
			}
		}
		
		/// <summary>
		/// No try/catch here: a missing file (FileMode.Open) or a comparison failure reaches the
		/// caller. The structure warning is independent of the match result, so a changed structure
		/// can show the warning and then either the success notice or the error dialog.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CompareConfigAgainstFile(string filename)
		{
			using (FileStream file = new FileStream(filename, FileMode.Open))
			{
				var result = Linear.Common.ObjectFactory.GetInstance<IProjectConfigState>()
					.CompareConfigAgainstStream(file);
				if (!result.SameStructure)
				{
					string msg2 = "Unable to verify some of the configuration because project structure has changed.";
					Linear.Common.ObjectFactory.GetInstance<IMessageBoxCreator>().DisplayNotice(UserMessage.CreateWarning("Project Structure Changed", msg2));
				}
				if (result.Match)
				{
					// The count comes from NumUserVisibleChips, giving for example "There were 3
					// chips configured in the system." followed by the file name in quotes.
					string msg = string.Format("There were {0} chips configured in the system.  The configuration matches the one in \"{1}\".", _hierarchy.NumUserVisibleChips, filename);
					Linear.Common.ObjectFactory.GetInstance<IMessageBoxCreator>().DisplayNotice(UserMessage.CreateSuccessNotice("Verify Passed.", msg));
				}
				else
				{
					CltVerifyErrorsDialog verifyErrorsDialog = new CltVerifyErrorsDialog();
					verifyErrorsDialog.SetErrors(result.AllCompareDifferences);
					Linear.Common.ObjectFactory.GetInstance<IDialogLauncher>().ShowDialog(verifyErrorsDialog);
				}
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ReadAllInSystem()
		{
			// The explorer state is refreshed before the register display, so the panel redraws
			// from the newly read values.
			_hierarchyExplorer.RefreshState();
			NotifyRegisterRefresh();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void OnlineChanged(bool online)
		{
		    // Events are held back while the nodes rebuild, so listeners do not get one event for
		    // each node.
		    using (_publisher.SuspendAllEvents())
		    {
				_hierarchyNode.RefreshNodes();
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void StupidModeChanged(bool stupidMode)
		{
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void NotifyRegisterRefresh()
		{
			_panel.RefreshRegisterDisplay();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void NotifyTelemetryStatusUpdated()
		{
			try
			{
				// The shell is refreshed only while the system is online and not shutting down. An
				// exception is traced and then rethrown, so the caller still receives it.
				if ((!_shuttingDown) && (_systemOnline))
				{
					Shell.RefreshTelemetryStatus();
				}
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.WriteLine(ex.Message);
				throw;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void NotifySystemConnectionStatusChanged(global::PRINOMEX.Engine.eConnectionStatus newStatus, eUsbDongleType dongleType)
		{
			// The status and bootload counters are all read from the connection watcher, together
			// with the dongle type passed in.
			Shell.UpdateConnectionStatus(_connectionWatcher.LastConnectionStatus,
				   _connectionWatcher.NumBootloadTests,
				   _connectionWatcher.NumBootloadFailures,
				   dongleType);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void NotifySystemVoutRepresentationChanged()
		{
			_panel.RebuildRegisterDisplay();
			_hierarchyExplorer.UpdateMenus();
			_hierarchy.VoutRepresentationChanged(); // after registers are rebuilt so that selections update work properly.
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void NotifyPrefsChanged()
		{
			// The flag is reset at the end of the method, so only calls that overlap a running
			// update are skipped.
			if (_inNotifyPrefsChnaged)
				return;
			_inNotifyPrefsChnaged = true;
			using (_hierarchy.DisposableLock)
			{
				foreach (IChip chip in _hierarchy.AllChips)
				{
					foreach (IDevicePage page in chip.DevicePages)
					{
						// Copies the TransmitBadPEC preference onto every device page of every
						// chip in the hierarchy.
						page.TransmitBadPEC = global::PRINOMEX.PropertyStuff.AppPreferences.Instance.TransmitBadPEC;
					}
				}
				// With LogI2C on, the dongle log goes to a fixed log file path; with it off, null
				// is passed.
				Utils.SetupDongleLog(global::PRINOMEX.PropertyStuff.AppPreferences.Instance.LogI2C ? @"c:\temp\cltlog.txt" : null);
				ColorMap.UpdateColorMap();
				UpdatePlotDepth();
			}
			_inNotifyPrefsChnaged = false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void LoadProjectFromStream(Stream s)
		{
			LoadProjectFromStreamLiteweight(s);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void UpdatePlotDepth()
		{
			using (_hierarchy.DisposableLock)
			{
				var prefs = global::PRINOMEX.PropertyStuff.AppPreferences.Instance;
				// Depth is the update rate times the history seconds with a 10% margin, cast to
				// int. For example, a rate of 10 and 60 s gives 10 * 60 * 1.1 = 660.
				int depth = (int)(prefs.MaximumTelemetryUpdateRate * prefs.TelemetryHistoryInSeconds * 1.1);
				if (prefs.FastMonitorEnabled)
				{
					// Fast monitor uses a fixed 500 samples per second, and the seconds are cast
					// to int before multiplying. For example, 60 s gives 30000 and 2.5 s gives
					// 1000.
					depth = 500 * (int)prefs.TelemetryHistoryInSeconds;
				}
				// One MaxSize is set on the shared string-keyed data manager, so the same limit
				// applies to all parameters it stores.
				CltParameterDataManager<string>.Instance.MaxSize = depth;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ExportProjectToFile(string filename)
		{
			// This wrapper and the ones like it show any failure in an exception dialog and return
			// normally, so their callers never see the exception.
			try
			{
				exportProjectToFile(filename);
			}
			catch (Exception e)
			{
				IMessageBoxCreator dialogs = Linear.Common.ObjectFactory.GetInstance<IMessageBoxCreator>();
				string message = String.Format("Unable to save current project to \"{0}\"", filename);
				dialogs.DisplayException(message, e);
				return;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ConvertProjectFileToTextFile(string projFile, string textFile)
		{
			try
			{
				convertProjectFileToTextFile(projFile, textFile);
			}
			catch (Exception e)
			{
				IMessageBoxCreator dialogs = Linear.Common.ObjectFactory.GetInstance<IMessageBoxCreator>();
				string message = String.Format("Unable to convert export {0} to {1}", projFile, textFile);
				dialogs.DisplayException(message, e);
				return;
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ExportProjectToProductionFile(string filename)
		{
			try
			{
				exportProjectToProductionFile(filename);
			}
			catch (Exception e)
			{
				IMessageBoxCreator dialogs = Linear.Common.ObjectFactory.GetInstance<IMessageBoxCreator>();
				string message = String.Format("Unable to export current project to \"{0}\"", filename);
				dialogs.DisplayException(message, e);
				return;
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ExportProjectToSvfFileArchive(string filename)
		{
			try
			{
				exportProjectToSvfFileArchive(filename);
			}
			catch (Exception e)
			{
				IMessageBoxCreator dialogs = Linear.Common.ObjectFactory.GetInstance<IMessageBoxCreator>();
				string message = String.Format("Unable to export current project to \"{0}\"", filename);
				dialogs.DisplayException(message, e);
				return;
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ExportProjectToProgrammingRecipeFile(string filename)
		{
			try
			{
				exportProjectToProgrammingRecipeFile(filename);
			}
			catch (Exception e)
			{
				IMessageBoxCreator dialogs = Linear.Common.ObjectFactory.GetInstance<IMessageBoxCreator>();
				string message = String.Format("Unable to export current project to \"{0}\"", filename);
				dialogs.DisplayException(message, e);
				return;
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ExportProjectToICTProgrammingHexFile(string filename)
		{
			try
			{
				exportProjectToICTProgrammingHexFile(filename);
			}
			catch (Exception e)
			{
				IMessageBoxCreator dialogs = Linear.Common.ObjectFactory.GetInstance<IMessageBoxCreator>();
				string message = String.Format("Unable to export current project to \"{0}\"", filename);
				dialogs.DisplayException(message, e);
				return;
			}
		}
		
		/// <summary>
		/// This method and the console ICT method below have no try/catch, so any exception from
		/// export goes to the caller.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ExportProjectToExcelReportFile(string filename)
		{
			exportProjectToExcelReportFile(filename);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ExportProjectToICTProgrammingHexFileConsole(string filename)
		{
			exportProjectToICTProgrammingHexFile(filename);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ExportProjectToRawNvmHexFileArchive(string filename)
		{
			try
			{
				exportProjectToRawNvmHexFileArchive(filename);
			}
			catch (Exception e)
			{
				IMessageBoxCreator dialogs = Linear.Common.ObjectFactory.GetInstance<IMessageBoxCreator>();
				string message = String.Format("Unable to export Raw NVM hex file for current project to \"{0}\"", filename);
				dialogs.DisplayException(message, e);
				return;
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ExportProjectToBPMProgrammingHexFileArchive(string filename)
		{
			try
			{
				exportProjectToBPMProgrammingHexFileArchive(filename);
			}
			catch (Exception e)
			{
				IMessageBoxCreator dialogs = Linear.Common.ObjectFactory.GetInstance<IMessageBoxCreator>();
				string message = String.Format("Unable to export BPM hex file for current project to \"{0}\"", filename);
				dialogs.DisplayException(message, e);
				return;
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ExportProjectToAllProgrammingFilesArchive(string filename)
		{
			try
			{
				exportProjectToAllProgrammingFilesArchive(filename);
			}
			catch (Exception e)
			{
				IMessageBoxCreator dialogs = Linear.Common.ObjectFactory.GetInstance<IMessageBoxCreator>();
				string message = String.Format("Unable to export BPM hex file for current project to \"{0}\"", filename);
				dialogs.DisplayException(message, e);
				return;
			}
		}

		/// <summary>
		/// Any hierarchy change leads to a fresh updateChipsToWatch, whatever the contents of the
		/// event.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void HandleEvent(HierarchyChanged subject)
		{
			updateChipsToWatch();
		}
		#endregion Methods

		#region Support

		/// <summary>
		/// Called by the telemetry poll thread once per pass. It wraps the transport in
		/// TelemetryLoopHandlerArgs and calls the handler with this controller as sender.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void doTelemetryOnceAround(IPmbusTransport transport)
		{
			if (_telemetryLoopHandler != null)
			{
				_telemetryLoopHandler(this, new TelemetryLoopHandlerArgs(transport));
			}
		}

		#endregion Support
	}
}
