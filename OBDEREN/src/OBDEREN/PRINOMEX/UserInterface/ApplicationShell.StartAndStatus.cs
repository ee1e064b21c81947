/*
 * Drives the shell's startup, its connection-status display, its shutdown cleanup and the opening
 * of its docked tool panels. Start runs the connection wizard and records whether a demo board or
 * a customer board was found. It then wires the controller and hierarchy explorer, renders an
 * initial Offline status and registers the shell for system events, so later
 * UpdateConnectionStatus calls come from the event publisher. UpdateConnectionStatus reads
 * _demoboardDetected, which Start sets, to remap statuses, and keeps _lastRenderedStatus and
 * _lastAnyChips so the popup tip is refreshed only on change. PreRebuildNodes and PostRebuildNodes
 * share a tab stack and must be called in pairs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ICommandExecutor = OBDEREN.PRINOMEX.UserInterface.Commands.ICommandExecutor;
using System.Management;
using System.Timers;
using PRINOMEX.Engine;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Engine;
using OBDEREN.PRINOMEX.Persistance;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using OBDEREN.PRINOMEX.UserInterface.Controls;
using static OBDEREN.PRINOMEX.UserInterface.Controls.TestBoardMap;
using OBDEREN.PRINOMEX.UserInterface.Dialogs;
using OBDEREN.PRINOMEX.UserInterface.Dialogs.Wizard;
using OBDEREN.PRINOMEX.UserInterface.Graphics;
using OBDEREN.PRINOMEX.UserInterface.Menus;
using OBDEREN.PRINOMEX.UserInterface.ScreenWorkflow;



using Linear.Common;
using Linear.Common.Utilities;
using Linear.Common.Interfaces;
using Linear.Common.Hardware;

using Castle.Windsor;
using Skybound.VisualTips;
using Microsoft.Win32;

using WeifenLuo.WinFormsUI.Docking;
using PluginManager;

using Linear.Common.Updater;
using PRINOMEX.PropertyStuff;
using System.Windows.Forms.Integration;
using Microsoft.Win32.SafeHandles;
using WeifenLuo.WinFormsUI.Docking;

using Linear.Common;
using Linear.Common.Interfaces;
using Linear.Common.Utilities;

namespace OBDEREN.PRINOMEX.UserInterface
{
    /// <summary>
    /// Contains the main application shell
    /// </summary>
    public partial class ApplicationShell : Controls.AdjustableToolPanel, IApplicationShell, IListener<HierarchyChanged>, 
                                                                              IListener<HierarchyNameChanged>,
                                                                              IListener<FocusedSubjectChanged>,
                                                                              ISystemObserver,
                                                                              IListener<LoadingNewProject>, 
                                                                              IListener<LoadedNewProject>, 
                                                                              IListener<FirstTimeChipSelect>,
                                                                              IListener<AnyStatusChanged>,
                                                                              IListener<SelectedRegisterChanged>,
                                                                              IListener<SystemOnlineChanged>,
                                                                              IListener<AnyChipLostEvent>,
                                                                              IMainAppControl
    {
        #region ***< ISystemObserver Implementation + AUX>***

        /// <summary>
        /// Turns one connection status into the connection label's text and colors, the dongle
        /// label and the popup tip. It works in four stages: remap the status for a demo board, set
        /// the dongle label, pick the texts, images and colors in one switch, then apply them. The
        /// label is refreshed on every call, while the tip is refreshed only when the status or the
        /// chip presence has changed since it was last rendered.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateConnectionStatus(eConnectionStatus status, ushort numBootloadTests, ushort numBootloadFailures, eUsbDongleType dongleType)
        {
            Trace.WriteLine("Calling UpdateConnectionStatus");

            // Starts as true and is recomputed only for Offline, where it chooses between "Go
            // Online" and "Add Chip" guidance. For other statuses it stays true, and it still
            // takes part in the change check before the tip is refreshed.
            bool anyChips = true;
            bool somePmBusChips = false;
            var hierarchy = ObjectFactory.GetInstance<IProjectHierarchy>();
            
        
            // When a demo board was detected at startup, any status short of all targets found,
            // other than offline or a missing adapter or driver, is shown as the demo-board bus
            // search, so the tip describes the search rather than a missing target.
            if (_demoboardDetected && status != eConnectionStatus.AllTargetsFound &&
                status != eConnectionStatus.Offline &&
                status != eConnectionStatus.DriverNotInstalled &&
                status != eConnectionStatus.DC590NotFound)
            {
                // Example: with a demo board detected, NoTargetsFound, SomeTargetsFound,
                // CheckingForTargets, CheckingForDC590 and BootloadingDongle all become
                // DemoBoardSearchBus. The dongle label and the main switch below then take the
                // DemoBoardSearchBus path.
                status = eConnectionStatus.DemoBoardSearchBus;
            }

            if (status == eConnectionStatus.Offline)
            {
                // The chip counts are read while the hierarchy's lock is held, and the using block
                // releases the lock even if a read throws.
                using (hierarchy.DisposableLock)
                {
                    try
                    {
                        anyChips = (hierarchy.NumChips > 0);
                        somePmBusChips = hierarchy.NumChipsFound > 0;
                    }
                    finally
                    {
                    }
                }
            }
            else
            {
                // For statuses other than Offline, the dongle label is cleared while the adapter
                // is being checked or is missing, and otherwise shows the dongle type name.
                // Offline leaves that label as it was. A status not listed here throws before any
                // other label is touched.
                switch (status)
                {
                    case eConnectionStatus.CheckingForDC590:
                    case eConnectionStatus.DriverNotInstalled:
                    case eConnectionStatus.DC590NotFound:
                        toolStripStatusLabel1.Text = "";
                        break;
                    case eConnectionStatus.BootloadingDongle:
                    case eConnectionStatus.CheckingForTargets:
                    case eConnectionStatus.NoTargetsFound:
                    case eConnectionStatus.SomeTargetsFound:
                    case eConnectionStatus.AllTargetsFound:
                    case eConnectionStatus.DemoBoardSearchBus:
                        toolStripStatusLabel1.Text = DongleManager.Instance.GetDongleTypeName(dongleType);
                        break;
                    default:
                        throw new ArgumentOutOfRangeException("Unhandled status!");
                }
            }

      

            string titleextension = "";
            string statusText = "";
            // The popup tip is always anchored to the status strip.
            Control hostControl = statusStrip;
            Image tipImage = null, footerImage = null;
            string footerText = string.Empty;
            // Red with white text is the default, so statuses whose case sets no colors render
            // red: DriverNotInstalled, DC590NotFound, NoTargetsFound and DemoBoardSearchBus.
            Color backColor = Color.Red;
            Color foreColor = Color.White;

            // Each case fills in the title, the tooltip text, the tip image and an optional footer
            // image and text. Values a case does not set keep the defaults above, which means an
            // empty footer and a null footer image.
            switch (status)
            {
                case eConnectionStatus.Offline:
                    titleextension = "Offline";
                    // With chips in the project the user is told to go online; with an empty
                    // project the user is told to add a chip first.
                    if (anyChips)
                    {
                        statusText = "Click 'Go Online' to begin working with the board and chips";
                        footerImage = _images.GetPicture(Pictures.GoOnline);
                        footerText = "\u2022 Go Online or select from Connection menu to begin\r\n\u2022 Right-click a node for devices below and a file operation";
                    }
                    else
                    {
                        statusText = "Click the 'Add Chip' button below or select one from the Configuration menu to setup your board ";
                        footerImage = _images.GetPicture(Pictures.AddChip);
                        footerText = "\u2022 Click chip button or select from Configuration menu to begin\r\n\u2022 Right-click a node for device types and a file operation";
                    }
                    foreColor = Color.Black;
                    backColor = Color.Gray;
                    tipImage = _images.GetPicture(Pictures.DialogInformationI);
                    break;
                case eConnectionStatus.DriverNotInstalled:
                    titleextension = "No drivers installed";
                    statusText = "Quit app and install drivers before proceeding";
                    tipImage = _images.GetPicture(Pictures.DialogWarning);
                    
                    break;
                case eConnectionStatus.DemoBoardSearchBus:
                    titleextension = "Connected to DC590, searching for PMBus";
                    statusText = String.Format("Connected to DC590, searching for PMBus", CommonResources.GuiName);
                    footerImage = _images.GetPicture(Pictures.EnumerateI2CBus);
                    footerText = "Powering on the system: " + CommonResources.GuiName;
                    tipImage = _images.GetPicture(Pictures.DialogInformationI);
                    break;
                case eConnectionStatus.BootloadingDongle:
                    titleextension = "DC590 Problem: auto-fixing";
                    statusText = "If the GUI stays in this state, shut the system down or call Linear support";
                    foreColor = Color.Black;
                    backColor = Color.Yellow;
                    tipImage = _images.GetPicture(Pictures.DontPanic);
                    // The footer shows the two bootload counters passed in by the caller, in
                    // parameter order.
                    footerText = String.Format(@"{0} of {1} auto-repairs OK", numBootloadTests, numBootloadFailures);
                    break;
                case eConnectionStatus.DC590NotFound:
                    titleextension = "DC590 Problem: look here";
                    statusText = "DC590 Not Found Not Connected or USB Driver not set up yet -- please power cycle the DC590 and relaunch the GUI";
                    tipImage = _images.GetPicture(Pictures.DialogWarning);
                    
                    break;
                case eConnectionStatus.NoTargetsFound:
                    titleextension = "No targets found";
                    statusText = "Check the power, ground, and 'Color the System' connections on the board";
                    tipImage = _images.GetPicture(Pictures.DialogWarning);
                    footerText = "Vital connections to other targets (i.e. on merged boards)\r\nVital power-on sequences devices\r\nBad address: Use manual addressing dialog";
                    footerImage = _images.GetPicture(Pictures.EditAddress);
                    break;
                case eConnectionStatus.CheckingForDC590:
                    titleextension = "Checking for DC590";
                    statusText = "Checking for DC590";
                    foreColor = Color.Black;
                    backColor = SystemColors.ButtonFace;
                    tipImage = _images.GetPicture(Pictures.DialogInformationI);
                    footerText = "Initial connection procedure can take up to 10 seconds.";
                    footerImage = _images.GetPicture(Pictures.DC590USB);
                    break;
                case eConnectionStatus.CheckingForTargets:
                    titleextension = "Checking for targets";
                    statusText = @"Initializing the chips on the bus...";
                    foreColor = Color.Black;
                    backColor = SystemColors.ButtonFace;
                    tipImage = _images.GetPicture(Pictures.DialogInformationI);
                    break;
                case eConnectionStatus.AllTargetsFound:
                    titleextension = "Sucessful initial connection";
                    statusText = "Click the PMBus registers in the hierarchy tree to view and modify registers";
                    foreColor = Color.Black;
                    backColor = Color.LimeGreen;
                    tipImage = _images.GetPicture(Pictures.Success);
                    footerText = "\u2022 Until a file is saved, chip settings are updated from hardware\r\n\u2022 Click any register in the tree below to view or modify it";
                    footerImage = _images.GetPicture(Pictures.ReadAll);
                    break;
                case eConnectionStatus.SomeTargetsFound:
                    titleextension = "Complete initial connection";
                    statusText = "Some targets appear missing - check power and color leads";
                    foreColor = Color.Black;
                    backColor = Color.Yellow;
                    tipImage = _images.GetPicture(Pictures.DialogImportant);
                    footerImage = _images.GetPicture(Pictures.NodeNotFound);
                    footerText = "\u2022 Until a file is saved, chip settings are updated from hardware\r\n\u2022 POWER! Main rail power & black 'Color' wire on System are probably swapped!!";
                    break;
                default:
                    throw new ArgumentOutOfRangeException("status");
            }


            // The connection label is updated on every call, so its text and colors always follow
            // the latest status even when the tip is left as it is.
            statusLabelConn.Text = string.Format("{0}", titleextension);
            statusLabelConn.ToolTipText = statusText;
            statusLabelConn.ForeColor = foreColor;
            statusLabelConn.BackColor = backColor;

            // The tip is refreshed only when the status or anyChips has changed since the last
            // render. Example: two AllTargetsFound calls in a row update the label twice but pop
            // the tip once. An Offline call after chips are removed counts as a change, because
            // anyChips flips from true to false.
            if (status != _lastRenderedStatus || _lastAnyChips != anyChips)
            {
                _connectionTip.Text = statusText;
               

                
                _connectionTip.Image = tipImage;
                _connectionTip.FooterImage = footerImage;
                _connectionTip.FooterText = footerText;

                // On systems older than Windows 8 the tip's content is still updated here, but the
                // tip is not popped up.
                if (Utils.IsOsAtLeastWindows8)
                {
                    popupTip(hostControl, _connectionTip);
                   
                        
                    // For the adapter check, an empty offline project and the no-targets case,
                    // _tipPopTimer is stopped right after the popup. Every other status leaves the
                    // timer in whatever state popupTip left it.
                    if (status == eConnectionStatus.CheckingForDC590 ||
                        (status == eConnectionStatus.Offline && !anyChips) ||
                        status == eConnectionStatus.NoTargetsFound)
                    {
                        _tipPopTimer.Stop();
                    }

                }

                // The last-rendered values are recorded only inside this branch, so they always
                // describe the most recent tip content, whether or not it was popped up.
                _lastRenderedStatus = status;
                _lastAnyChips = anyChips;
            }
        }

        /// <summary>
        /// Puts the copy-buffer summary into the general status label. Application.DoEvents pumps
        /// pending messages so the new text is painted even when the caller is busy on the UI
        /// thread.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetCopyBufferStatusSummary(string summary, bool multipleSources)
        {
            statusLabelGeneralStatus.Text = summary;
            Application.DoEvents();
        }

        #endregion // ***< / ISystemObserver Implementation + AUX >***

        #region ***< IMainAppControl Implementation >***

        /// <summary>
        /// Saves the selected content tab before the tree nodes are rebuilt. Each call must be
        /// matched by a PostRebuildNodes call; with nested rebuilds, the innermost saved tab is
        /// restored first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PreRebuildNodes()
        {
            _lastSelectedTab.Push(contentPanel.SelectedTab);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PostRebuildNodes()
        {
            // An empty stack means no matching PreRebuildNodes call was made, so the tab selection
            // is left alone.
            if (_lastSelectedTab.Count > 0)
            {
                contentPanel.SelectTab(_lastSelectedTab.Pop());
            }
        }

        /// <summary>
        /// Runs the startup sequence in this order: test preferences, plugins, the connection
        /// wizard, the demo-board preferences, the controller and explorer, the initial Offline
        /// status, event registration, and finally the started flags. Binding rules are suspended
        /// for the whole sequence and resumed in the finally block, which also runs after the early
        /// return on Abort or after an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Start(bool guiTest)
        {
            try
            {
                Utils.StartupLog("Starting ApplicationShell...");

                // GUI tests fix the chip type and manual addressing and skip the connection wizard.
                if (guiTest)
                {
                    // we don't care about the chip info or checking for drivers for GUI test
                    AppPreferences.Instance.SingleSupportedMfrType = eMfrType.Obderen2978;
                    // Pins a single chip type and revision with manual addressing and an address
                    // increment of 0, so a GUI test does not depend on what hardware is attached.
                    AppPreferences.Instance.SingleSupportedObderen2978Rev = eObderen2978Rev.Obderen2978Rev2_0;
                    AppPreferences.Instance.DoManualAddressing = true;
                    AppPreferences.Instance.AddressIncrement = 0;
                }

                Utils.StartupLog("Load Plugins...");
                loadPlugins();
                Utils.StartupLog("Plugins loaded.");
         
                // Rules stay suspended until the finally block at the end of Start, so changes to
                // preferences and bindings during startup do not trigger them.
                BindingRuleManager.Instance.SuspendRules();

                // The wizard runs only when AutoUpdate is off and this is not a GUI test.
                // Otherwise _targetConnection and _demoboardDetected keep whatever values they
                // already had.
                if (!AppPreferences.Instance.AutoUpdate && !guiTest)
                {
                    string candidateSelectionMethod = string.Empty;

                    CltConnectionWizard cltWizard = CltConnectionWizard.Instance;
                    // The wizard is given the dongle state already held by the shell before it is
                    // shown.
                    cltWizard.GotDongle = _gotDongle;
                    cltWizard.DongleWorking = _dongleWorking;

                    Utils.StartupLog("Begin select connected target...");
                    DialogResult dr = cltWizard.Show(null);
                    // Abort logs "Quit", closes the app and returns. The rest of startup is
                    // skipped, so _controller stays unset, but the finally block still resumes the
                    // rules.
                    if (DialogResult.Abort == dr)
                    {
                        AppObservability.Instance.AddStartupLogEntry("Quit", _hasValidLicense);
                        CloseApp();
                        return;
                    }
                    // Only the WorkOffline and OpenProject cancel reasons set a selection method.
                    // Any other cancel reason is logged with an empty string.
                    if (DialogResult.Cancel == dr)
                    {
                        if (cltWizard.CancelReason == eWizardCancelReason.WorkOffline)
                        {
                            // Automatically adding a chip to the tree is switched on before the
                            // chip-type prompt and switched back off if the prompt is not
                            // confirmed with OK.
                            AppPreferences.Instance.AutoAddChipToTreeAtStartup = true;

                            PromptForChipType config = new PromptForChipType();
                            config.ComputeVisible();
                            config.StartPosition = FormStartPosition.CenterScreen;
                            if (DialogResult.OK != config.ShowDialog(null))
                            {
                                AppPreferences.Instance.AutoAddChipToTreeAtStartup = false;
                                candidateSelectionMethod = "Work offline - initial open cancel";
                            }
                            else
                            {
                                candidateSelectionMethod = "Work offline - " + config.SingleSupportedMfrType.ToString();
                            }
                        }
                        else if (cltWizard.CancelReason == eWizardCancelReason.OpenProject)
                        {
                            // A null or empty path means the open dialog was cancelled; otherwise
                            // the path is stored in _projectToOpen.
                            _projectToOpen = ObjectFactory.GetInstance<IOpenProjectDialog>().ProjectFileToOpen();
                            if (string.IsNullOrEmpty(_projectToOpen))
                            {
                                candidateSelectionMethod = "Open project cancel";
                            }
                            else
                            {
                                candidateSelectionMethod = "Open project";
                            }
                        }
                    }
                    else
                    {
                        // Any result other than Abort or Cancel takes the wizard's target
                        // connection, which is dereferenced at once.
                        _targetConnection = cltWizard.TargetConnection;
                        Trace.WriteLine(string.Format("Found target {0}", _targetConnection.ConnectedTarget.IdentityString));
                        // An identity that starts with "RQC15VDC1_" marks a customer board. Any
                        // other identity is treated as a demo board and logged with its DCNumber.
                        _enumerateCustomerBoard = _targetConnection.ConnectedTarget.IdentityString.StartsWith("RQC15VDC1_");

                        if (!_enumerateCustomerBoard)
                        {
                            _demoboardDetected = true;
                            candidateSelectionMethod = "Found " + _targetConnection.ConnectedTarget.DCNumber;
                        }
                        else
                        {
                            candidateSelectionMethod = "Found customer target";
                        }
                    }

                    AppObservability.Instance.AddStartupLogEntry(candidateSelectionMethod, _hasValidLicense);
                }

                // The demo-board ID is read from _targetConnection only when the flag is set, so
                // without a demo board the ID is an empty string and no connection is needed.
                AppPreferences.Instance.SetDemoBoardDetected(_demoboardDetected);
                AppPreferences.Instance.SetDemoBoardID(_demoboardDetected ? _targetConnection.ConnectedTarget.IdentityString : String.Empty);

                Trace.WriteLine(string.Format("connected to hardware."));

                // The controller is resolved only after the wizard, so the Abort path leaves it
                // null; the Closing handler checks for that.
                _controller = ObjectFactory.GetInstance<IApplicationController>();
               

                // The navigation helper is bound to the explorer before the explorer is started
                // with the controller and the tool strip.
                navigationHelper1.SetChipExplorer(hierarchyExplorer);
                hierarchyExplorer.StartExplorer(_controller, toolStrip);

                Trace.WriteLine(string.Format("_controller.Start();"));

                // The power-rails explorer is started only when chipInfo reports a 388x device.
                if (chipInfo.Is388xDevice)
                {
                    startPowerRailsExplorer();
                }

                // The Closing handler is attached only when startup gets this far; the Abort path
                // has already closed the app before this point.
                this.Closing += ApplicationShell_Closing;

             
                // Builds a single-device system at PmBus address 0xB8, using the current
                // EnumerateMuxes preference.
                List<IChip> pmBusIgnoredAddresses = 
                    CltPmbusSystemFactory.CreateSingleDeviceSystem(new PmBusAddress(0xB8, 0), false, false, false, 1, AppPreferences.Instance.EnumerateMuxes);

                mPersister = new FileProjectPersister();

                

                // Renders the first status as Offline. This branch reads the hierarchy's chip
                // count and leaves the dongle label unchanged.
                UpdateConnectionStatus(eConnectionStatus.Offline, 0, 0, eUsbDongleType.Unknown);
       
                // Registers the shell as a system observer after the initial render, so later
                // status updates arrive through ISystemObserver.
                ObjectFactory.GetInstance<IEventPublisher>().RegisterForSystemEvents(this);

                // Plugins that ask for a hardware write are routed to the WriteAllCommand for the
                // hierarchy through MenuRegistry.
                PluginManager.PluginManager.Instance.WriteToHardwareHandler = MenuRegistry.ExecuteCommandForHierarchy<WriteAllCommand>;
                
                Trace.WriteLine(string.Format("ApplicationShell.Start() during constructor is complete."));

                // Both started flags are set only when every earlier step completed without
                // throwing.
                _started = true;
                AppPreferences.Instance.StartupComplete = true;
                Utils.StartupLog("ApplicationShell has started");
            }
            finally
            {

                // Resuming here pairs with the SuspendRules call near the top of Start on every
                // exit path.
                BindingRuleManager.Instance.ResumeRules();
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetExceptionHandler(ExceptionHandler exceptionHandler)
        {
            // Plugin exceptions are passed to the handler given here.
            PluginManager.PluginManager.Instance.ExceptionHandler = exceptionHandler;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void loadPlugins()
        {
            PluginManager.PluginManager.Instance.DetectPlugins();
        }


        
        #endregion

        #region ***<Simple Dialog Hooks>***
        /// <summary>
        /// Stops the controller and saves the layout only when Start got as far as resolving the
        /// controller. Exceptions from these first three steps propagate to the caller. The command
        /// executor is then stopped, and the welcome PDF is closed in the viewer; exceptions from
        /// that part are only traced, and the wait cursor is reset in every case.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ApplicationShell_Closing(object sender, CancelEventArgs e)
        {
            if(_controller != null)
                _controller.StartShutdown();

            if (_controller != null)
                _controller.Stop();

   
            if (_controller != null)
                saveLayout(currentLayoutMode);


            try
            {
                ObjectFactory.GetInstance<ICommandExecutor>().Stop();
    
                Application.UseWaitCursor = true;

                string localPdfFile = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), CommonResources.WelcomeFileFolder);
                localPdfFile = Path.Combine(localPdfFile, CommonResources.WelcomeFile);
                // This flag is true whenever the welcome file exists on disk next to the
                // executable.
                bool pdfInUse = File.Exists(localPdfFile);
                // Looks for a running viewer process whose name matches regexAcroView.
                bool fileExplorerFound = null != Utils.FindProcessByName(regexAcroView, true);

                // The helper is used only when both the welcome file exists and a matching viewer
                // process was found.
                if (pdfInUse & fileExplorerFound)
                {
                    ApplicationController.AcrobatHelper acroHelper = new ApplicationController.AcrobatHelper();

                    // The helper disconnects only after a successful Connect.
                    if (acroHelper.Connect())
                    {
                        acroHelper.CloseDocument(localPdfFile, 4000);
                        acroHelper.Disconnect();
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }

            finally
            {
                 Application.UseWaitCursor = false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<IControlActionWatcher> GetAltitudeAppropriateControlActionWatchers(bool onlyContext)
        {
            // Delegates to selectedControlActionWatchers with the same onlyContext flag.
            return selectedControlActionWatchers(onlyContext);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ShowReadFaultLog(IChip chip)
        {
            // Handles are ensured before the panel is shown; the chip is selected before the fault
            // log is read, because the read is called with a null argument.
            insureHandles();
            showDockContent(_faultLogPanel);
            _faultLogPanel.SetSelectedChip(chip);
            _faultLogPanel.ReadFaultLog(null);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ShowSystemSnapshotPanel(bool takeSnapshot)
        {
            insureHandles();
            showDockContent(_boardSnapshotTool);
            if (takeSnapshot)
            {
               // A snapshot is taken only on request; otherwise the panel is just brought into
               // view.
               _boardSnapshotTool.TakeSnapshot();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ShowAdjustableCompensationTool()
        {
            insureHandles();
            showDockContent(_adjustableCompensationTool);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RestoreFactoryDefaultLayout()
        {
            // Public entry point for the private layout reset.
            restoreFactoryDefaultLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ShowIdealizedSequencingWaveforms()
        {
            insureHandles();
            showDockContent(_sequencingOverview);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetDemoStatusOverlayText(string statusText)
        {
            // The text is applied only when the demo map exists and its window handle has been
            // created; otherwise it is dropped.
            if (null != _systemDemoMap && _systemDemoMap.IsHandleCreated)
            {
                _systemDemoMap.StatusText = statusText;
            }

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ShowWhyAmIOff()
        {
            insureHandles();
            showDockContent(_ltPowerAnalyzer);
            // Activate and Focus give the analyzer keyboard focus after it is shown in the dock.
            _ltPowerAnalyzer.Activate();
            _ltPowerAnalyzer.Focus();
        }




        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ShowWTFTool()
        {            
            insureHandles();
            // The tool is shown first and then activated and focused, as with the power analyzer.
            showDockContent(_wtfTool);
            _wtfTool.Activate();
            _wtfTool.Focus();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ShowOnOffConfig()
        {
            // Reuses the menu item's click handler, so both paths open the same configuration.
            onOffConfigurationToolStripMenuItem_Click(this, new EventArgs());
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ShowFaultSharingPanel()
        {
            // The guards run in this order: chip support, an already-open tool, a focused subject,
            // the kind of node, and then a chip. Only unsupported chip types and group or
            // hierarchy nodes show a message; a missing subject or chip returns silently.
            if (!shouldShowFaultSharingTool)
            {
                MessageBox.Show(String.Format("The selected chip type ({0}) does not support fault sharing.  Please select a compatible chip and return to the Fault Sharing tool.", chipInfo.MfrType));
                return;
            }

            if (Dialogs.FaultSharingTool.Instance.IsHandleCreated && Dialogs.FaultSharingTool.Instance.Visible)
            {
                // An open, visible tool is brought to the front instead of being shown modally a
                // second time.
                Dialogs.FaultSharingTool.Instance.BringToFront();
                return;
            }
            else
            {
                IScreenSubject subject = ObjectFactory.GetInstance<IApplicationController>().FocusedSubject;
                if (subject == null)
                {
                    return;
                }

                if (subject.IsGroup || subject.IsHierarchy)
                {
                    MessageBox.Show(String.Format("The focused hierarchy tree node is a Hierarchy or Group.  Please select an individual chip and return to the Fault Sharing tool."));
                    return;
                }

                // The chip comes from the focused subject's device page after the group and
                // hierarchy cases have been ruled out.
                IChip chip = ObjectFactory.GetInstance<IApplicationController>().FocusedSubject.DevicePage.Chip;

                if (chip == null)
                {
                    return;
                }
                
                Dialogs.FaultSharingTool fst = Dialogs.FaultSharingTool.Instance;
                // Settings are copied and registers refreshed only when the modal dialog returns
                // OK.
                if (System.Windows.Forms.DialogResult.OK == fst.ShowModal(this, chip))
                {
                    try
                    {
                        fst.CopySettingsToPropBag(chip);
                    }
                    catch (Exception ex)
                    {
                        // A copy failure is reported to the user, but the register refresh below
                        // still runs.
                        MessageBox.Show(String.Format("Copying dialog settings to prop bag failed!! : {0}", ex.Message));
                    }

                    ObjectFactory.GetInstance<IEventPublisher>().AsyncNotifyRegisterRefresh();
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ShowLiveVSource()
        {
            insureHandles();
            showDockContent(_liveVSource);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ShowSystemSnapsthoTool()
        {
            insureHandles();
            // Shows the same snapshot panel as ShowSystemSnapshotPanel(false), without taking a
            // snapshot.
            showDockContent(_boardSnapshotTool);
        }

   

        #endregion

        #region ***<IListener support for Topic specific classes>***

  
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void HandleEvent(SelectedRegisterChanged evt)
        {
            // Points telemetry polling at the register from the event, paired with the chip the
            // shell currently has selected.
            TelemetryPollStrategy.Instance.SetFocusItem(_selectedChip, evt.FVP);
        }

        #endregion
    }
}
