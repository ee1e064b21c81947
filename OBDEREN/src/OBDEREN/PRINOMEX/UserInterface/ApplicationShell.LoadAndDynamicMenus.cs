/*
 * Keeps the window's active state in step with a key watcher and builds the title bar from the
 * loaded project, license and dongle data. It configures manually shown tooltips that an 8-second
 * timer hides, and refreshes the telemetry tab whenever the selected tab changes. The Load handler
 * restores or resets saved layouts, builds the File and demo-board menus, and starts a 100 ms
 * first-update timer. The menus come from folder trees under the executable's ProjectFiles
 * directory. Training modules are copied from a drive's ProjectFiles\Training folder into the
 * local one, with file-count progress shown in a wait dialog.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using Linear.Common;
using Linear.Common.GUILib;
using Linear.Common.Updater;
using Linear.Common.Utilities;
using OBDEREN.PRINOMEX.Engine;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using OBDEREN.PRINOMEX.UserInterface.Controls;
using OBDEREN.PRINOMEX.UserInterface.Dialogs.Wizard;
using OBDEREN.PRINOMEX.UserInterface.ScreenWorkflow;
using OBDEREN.PRINOMEX.UserInterface.Suites;
using WeifenLuo.WinFormsUI.Docking;
using Skybound.VisualTips;
using Skybound.VisualTips.Rendering;
using OBDEREN.PRINOMEX.Mru;

namespace OBDEREN.PRINOMEX.UserInterface
{   
    public partial class ApplicationShell:  AdjustableToolPanel, IApplicationShell
                , IListener<HierarchyChanged>
                , IListener<HierarchyNameChanged>
                , IListener<FocusedSubjectChanged>
                , ISystemObserver
                , IListener<LoadingNewProject>
                , IListener<LoadedNewProject>
                , IListener<FirstTimeChipSelect>
                , IListener<AnyStatusChanged>
                , IListener<SelectedRegisterChanged>
                , IListener<SystemOnlineChanged>
                , IListener<AnyChipLostEvent>
                , IMainAppControl
    {
		/// <summary>
		/// Returns true at once when the foreground window is the process main window; otherwise
		/// the result is whatever EnumChildWindows returns for the main window's children. The
		/// foreground handle is stored in _foregroundHwnd rather than passed as the enumeration
		/// parameter, which is 0, so EnumChildGetValue can only reach it through that field.
		/// </summary>
		[MethodImpl (MethodImplOptions.NoInlining)]
		public bool IsActive()
		{
			IntPtr activeWindow = GetForegroundWindow();
			using (Process currentProcess = Process.GetCurrentProcess())
			{
				IntPtr Handle = currentProcess.MainWindowHandle;
				if (Handle.Equals(activeWindow))
				{
					return true;
				}

				_childIsForeground = false;
				_foregroundHwnd = activeWindow.ToInt32();
				Callback testEnumChild = new Callback(EnumChildGetValue);
				_childIsForeground = EnumChildWindows(Handle, testEnumChild, 0);
				return _childIsForeground;
			}
		}

		/// <summary>
		/// Deactivation may hand focus to a child of the main window, so IsActive decides the new
		/// state instead of the handler simply setting false.
		/// </summary>
		[MethodImpl (MethodImplOptions.NoInlining)]
		private void ApplicationShell_Deactivate(object sender, EventArgs e)
		{
			KeyWatcher.Instance.AppActive = IsActive();
		}

		/// <summary>
		/// Activation always means the application has the foreground, so no window check is needed
		/// here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ApplicationShell_Activated(object sender, EventArgs e)
		{

			KeyWatcher.Instance.AppActive = true;
		}
		[MethodImpl (MethodImplOptions.NoInlining)]
		private void _gcTimer_Tick(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Title layout is "GuiName version - PROJECT FILE: name-and-license dongle". The licensed
		/// form shows the full project path; the unlicensed form shortens it to 60 characters.
		/// </summary>
		[MethodImpl (MethodImplOptions.NoInlining)]
		private void updateFilename()
		{
			
			string filenameString = string.Empty;
			Trace.WriteLine("Global: " + this.GetType().FullName + " " + MethodBase.GetCurrentMethod().Name);
			// The flag is set before LoadValidLicense runs, so the license load happens at most
			// once for this window, even if that load calls back here.
			if (!_loadedLicense)
			{
				_loadedLicense = true;
				LoadValidLicense();
			}

			// Both first and last name must be non-empty. If either is missing, the title takes
			// the unlicensed form.
			if (!string.IsNullOrEmpty(ApplicationShell.LocalLicenseInfo.FirstName) &&
			    !string.IsNullOrEmpty(ApplicationShell.LocalLicenseInfo.LastName))
			{
				string upgradeString = string.Empty;
				// The premium flag comes from a fresh LicenseInfo.Fetch(), while the displayed
				// names come from LocalLicenseInfo.
				var localLicenseInfo = LicenseInfo.Fetch();
				bool isPremium = localLicenseInfo.IsPremium;
				if (isPremium)
				{
					upgradeString = "   *** UPGRADED ***";
				}

                
				filenameString = string.Format("{0}      Licensed to:  {1} {2}{3}",
					Linear.Common.ObjectFactory.GetInstance<IApplicationController>().LoadedProjectFileName, ApplicationShell.LocalLicenseInfo.FirstName,
					ApplicationShell.LocalLicenseInfo.LastName, upgradeString
				);
			}
			else
			{
				string shortName = MruStripMenu.ShortenPathname(Linear.Common.ObjectFactory.GetInstance<IApplicationController>().LoadedProjectFileName, 60);
				filenameString = string.Format("{0}      NOT LICENSED! ", shortName);
			}

			// An empty or null serial is left as is, so the title then ends with a single trailing
			// space.
			string dongleString = global::PRINOMEX.PropertyStuff.AppPreferences.Instance.DongleSerialNum;
			if(!string.IsNullOrEmpty( dongleString ))
			{
				dongleString = string.Format("   Dongle Connected: {0}", dongleString);
			}
			this.Text = string.Format("{0} {1} - PROJECT FILE: {2} {3}", CommonResources.GuiName, _version, filenameString, dongleString);
		}


		/// <summary>
		/// Tips use manual display mode, and the pop timer starts disabled. The Tick handler hides
		/// a displayed tip after 8000 ms and stops the timer.
		/// </summary>
		[MethodImpl (MethodImplOptions.NoInlining)]
		private void _setupTips()
		{
			_tipPopTimer.Interval = 8000;
			_tipPopTimer.Enabled = false;
			_tipPopTimer.Tick += new EventHandler(_tipPopTimer_Tick);

			VisualTipOfficeRenderer renderer = new VisualTipOfficeRenderer();
			renderer.RoundCorners = true;
			_visualTipProvider.Renderer = renderer;
			_visualTipProvider.Opacity = 1.0;
			renderer.Preset = VisualTipOfficePreset.DeepBlue;
			renderer.BackgroundEffect = VisualTipOfficeBackgroundEffect.Gradient;
			_visualTipProvider.DisplayMode = VisualTipDisplayMode.Manual;
			_visualTipProvider.InitialDelay = 200;
			_visualTipProvider.ReshowDelay = 200;
		}


		[MethodImpl (MethodImplOptions.NoInlining)]
		private void _tipPopTimer_Tick(object sender, EventArgs e)
		{
			// When no tip is showing, the timer is not stopped and keeps ticking every 8 seconds
			// until a tip is up to hide.
			if (_visualTipProvider.IsTipDisplayed)
			{
				_visualTipProvider.HideTip();
				_tipPopTimer.Stop();
			}
		}




        [MethodImpl (MethodImplOptions.NoInlining)]
		private void TabControl_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The all-pages grid is rebuilt only when its tab becomes selected. Telemetry is
			// refreshed on every tab change.
			if(contentPanel.TabControl.SelectedTabSafe == tabPageSelectedSettingAllPages)
			{
				mRebuildBuildSelectedAllPagesGrid();
			}
		    mRebuildTelemetryGrid();
		    mUpdateTelemetryTabVisible();
        }


        [MethodImpl (MethodImplOptions.NoInlining)]
		private void mRebuildTelemetryGrid()
		{
		    // Guards against re-entry: a call made while a rebuild is running returns at once. The
		    // finally block clears the flag even if the rebuild throws.
		    if (_rebuildingTelemetryGrid) return;
		    _rebuildingTelemetryGrid = true;

		    try
		    {
                System.Diagnostics.Stopwatch sw = new Stopwatch();
                sw.Start();

                var focusedSubject = _controller.FocusedSubject;

                // With no focused subject, nothing is rebuilt and the existing telemetry display
                // is left unchanged.
                if (focusedSubject != null)
                {
                    _statusPanel.RebuildTelemetryDisplayFromPage(focusedSubject.DevicePage, focusedSubject.IsDeviceChip);
                }
            }
            finally
            {
                _rebuildingTelemetryGrid = false;
            }
        }


        [MethodImpl (MethodImplOptions.NoInlining)]
		private void mUpdateTelemetryTabVisible()
		{
			// A missing telemetry tab is put back just before the last tab. For example, with 4
			// tabs it goes in at index 3; with no tabs, Math.Max keeps the index at 0.
			if (!contentPanel.TabControl.TabPages.Contains(tabPageTelemetry))
            {
				int count = Math.Max(0, contentPanel.TabControl.TabPages.Count - 1);
				contentPanel.TabControl.TabPages.Insert(count, tabPageTelemetry);
			}

            // Device pages are compared by reference, and the rebuild runs only when the page
            // differs from the one recorded at the end of the previous call.
            if (lastTelemetryDevicePage == null || lastTelemetryDevicePage != propertyGrid2.devicePage)
            {
                // we have changed the devicePage, need to update to show new device
                mRebuildTelemetryGrid();
            }

		    propGridTelemetry.SetDevicePage(propertyGrid2.devicePage);
            tabPageTelemetry.Text = propGridTelemetry.Title;

		    // Recording the page here is what lets the next call skip the rebuild when nothing
		    // changed.
		    lastTelemetryDevicePage = propertyGrid2.devicePage;
        }



        [MethodImpl (MethodImplOptions.NoInlining)]
		private void OnMenuFileMru(int number, string filename)
		{
			// A missing file, a false return from OpenProject, or any exception thrown by it all
			// leave success false, and the entry is then dropped from the list.
			bool success = false;
			try
			{
				if (System.IO.File.Exists(filename))
				{
					success = _controller.OpenProject(filename);
				}
			}
			catch
			{
			}

			if (success)
			{
				// A successful open moves the entry to the top. The registry is rewritten in both
				// branches so the saved list matches the menu.
				mruMenu.SetFirstFile(number);
				mruMenu.SaveToRegistry(mMRURegKey);
			}
			else
			{
				mruMenu.RemoveFile(number);
				mruMenu.SaveToRegistry(mMRURegKey);
			}
		}





        [MethodImpl (MethodImplOptions.NoInlining)]
		private void mProject_SystemRespondedStateChanged(object sender, EventArgs e)
		{
			mUpdateSystemConnectivity();
		}

        [MethodImpl (MethodImplOptions.NoInlining)]
		private void mUpdateSystemConnectivity()
		{
		}

        [MethodImpl (MethodImplOptions.NoInlining)]
		private void mBuildSystemTree()
		{
		}

       [MethodImpl (MethodImplOptions.NoInlining)]
		private void orderPartsFromLTToolStripMenuItem_Click(object sender, EventArgs e)
		{
            // Shows the wizard's shared instance, owned by this window.
            CltLTPreprogrammingWizard.Instance.Show(this);
			return;

		}

        [MethodImpl (MethodImplOptions.NoInlining)]
		private void CltLowLevelGUI_Load(object sender, EventArgs e)
		{
			// Load sequence: the listener is registered, then the layout is restored or reset, the
			// menus are built, the device page view is registered, the splash is hidden, and the
			// first-update timer is started.
			dockPanel.DefaultFloatWindowSize = DefaultFloatSize;

			Linear.Common.ObjectFactory.GetInstance<IEventPublisher>().AddListener( this );
            
			dockPanel.DocumentStyle = DocumentStyle.DockingWindow;
            
			
			RegistryDouble layoutVersionReg = new RegistryDouble(Names.LayoutKey, 0.0);
			// The stored layout version defaults to 0.0 when absent. Anything below 0.3 resets
			// both the Online and Offline layouts to factory defaults and saves them, then writes
			// 0.3 so the reset happens only once. The Offline defaults are the last ones applied.
			if(layoutVersionReg.Value < 0.3)
			{
				Trace.WriteLine("Restoring layout to factory defaults.");
				restoreFactoryDefaultLayout(ApplicationShell.eLayoutMode.Online);
				saveLayout(ApplicationShell.eLayoutMode.Online);
				restoreFactoryDefaultLayout(ApplicationShell.eLayoutMode.Offline);
				saveLayout(ApplicationShell.eLayoutMode.Offline);
				layoutVersionReg.Value = 0.3;
			}
			else
			{
				loadLayout(ApplicationShell.eLayoutMode.Offline);
			}

			buildDynamicProjectMenu();
			buildDynamicMyScriptsMenu();
			updateTrainingModuleEntries();

			IDevicePagePresenter dppresenter = Linear.Common.ObjectFactory.GetInstance<IDevicePagePresenter>();

			Trace.WriteLine(string.Format("MarlowDebug:  View GUI _viewContainers.Add {0}, {1},", dppresenter, _devicePageRegisterView.Name ));

			_viewContainers.Add(dppresenter, _devicePageRegisterView);
			Trace.WriteLine(string.Format("MarlowDebug: ApplicationShell CTOR 10"));
			// Switching this thread to the invariant culture makes number formatting and parsing
			// on it use "." as the decimal separator, whatever the system locale.
			Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
			panel1.Hide();
			Trace.WriteLine(string.Format("MarlowDebug: ApplicationShell CTOR 20"));
			_splashScreen.Hide();
			DoFirstUpdate();
			updateMenus();
		}

        [MethodImpl (MethodImplOptions.NoInlining)]
		private void DoFirstUpdate()
		{
			// The handler is detached from any earlier timer before it is replaced, so a repeated
			// call does not leave the old timer raising _firstUpdate_Tick.
			if (_firstUpdate != null)
			{
				_firstUpdate.Tick -= _firstUpdate_Tick;
			}
			_firstUpdate = new System.Windows.Forms.Timer();
			// Pending window messages are processed before the timer starts its 100 ms ticks.
			Application.DoEvents();
			_firstUpdate.Interval = 100;
			_firstUpdate.Tick += _firstUpdate_Tick;
			// The initial demo state is 0 when a customer board is being enumerated or a demo
			// board was detected, and 7 otherwise.
			_initDemoState = (_enumerateCustomerBoard || _demoboardDetected) ? 0 : 7;
			_firstUpdate.Start();
		}

        /// <summary>
        /// Defaults to appending items and listing every file.
        /// </summary>
        [MethodImpl (MethodImplOptions.NoInlining)]
		private void recursiveBuildFileFolderMenu(ToolStripMenuItem rootMenu, DirectoryInfo dirInfo)
		{
			recursiveBuildFileFolderMenu(rootMenu, dirInfo, false);
		}

        /// <summary>
        /// Defaults the file filter to "*.*".
        /// </summary>
        [MethodImpl (MethodImplOptions.NoInlining)]
		private void recursiveBuildFileFolderMenu(ToolStripMenuItem rootMenu, DirectoryInfo dirInfo, bool insert)
		{
			recursiveBuildFileFolderMenu(rootMenu, dirInfo, insert, "*.*");
		}

        [MethodImpl (MethodImplOptions.NoInlining)]
		private void recursiveBuildFileFolderMenu(ToolStripMenuItem rootMenu, DirectoryInfo dirInfo, bool insert, string fileFilter)
		{
			// Subfolders are walked first. A subfolder's menu is attached only if it ended up with
			// items, so folder trees with no files never appear. Nested levels are built through
			// the two-argument overload, so below the top level every file is listed and items are
			// appended.
			foreach (DirectoryInfo directory in dirInfo.GetDirectories())
			{
				ToolStripMenuItem newMenu = new ToolStripMenuItem(directory.Name);
				recursiveBuildFileFolderMenu(newMenu, directory);
				if (newMenu.DropDownItems.Count > 0)
				{
					if (insert)
						rootMenu.DropDownItems.Insert(0, newMenu);	// put directories first
					else
						rootMenu.DropDownItems.Add(newMenu);
				}
			}

			// With insert set, each item goes to index 0, ahead of existing entries. Because files
			// are inserted after folders, they end up above them, and each group appears in
			// reverse order.
			foreach (FileInfo fileInfo in dirInfo.GetFiles(fileFilter))
			{
				// The menu shows the name without its extension, and FullFilename keeps the full
				// path for opening.
				string itemText = System.IO.Path.GetFileNameWithoutExtension(fileInfo.Name);
				ProjectMenuItem pmi = new ProjectMenuItem( itemText);
				pmi.FullFilename = fileInfo.FullName;

				if (insert)
					rootMenu.DropDownItems.Insert(0, pmi);
				else
					rootMenu.DropDownItems.Add(pmi);
			}
		}




        /// <summary>
        /// Same walk as the file-folder builder, but it always appends, lists every file, and keeps
        /// the extension in the item text.
        /// </summary>
        [MethodImpl (MethodImplOptions.NoInlining)]
		private void recursiveBuildScriptFileMenu(ToolStripMenuItem rootMenu, DirectoryInfo dirInfo)
		{
			foreach (DirectoryInfo directory in dirInfo.GetDirectories())
			{
				ToolStripMenuItem newMenu = new ToolStripMenuItem(directory.Name);
				recursiveBuildScriptFileMenu(newMenu, directory);
				if (newMenu.DropDownItems.Count > 0)
				{
					rootMenu.DropDownItems.Add(newMenu);
				}
			}

			foreach (FileInfo fileInfo in dirInfo.GetFiles())
			{
				ScriptFileMenuItem pmi = new ScriptFileMenuItem(fileInfo.Name);
				pmi.FullFilename = fileInfo.FullName;
				rootMenu.DropDownItems.Add(pmi);
			}
		}






        [MethodImpl (MethodImplOptions.NoInlining)]
		private void buildDynamicDCDemoMenu()
		{
			// Two flags block re-entry and repeat calls. Neither is cleared here, so once set,
			// later calls return immediately.
			if(_buildDynamicDCDemoMenu || _alreadyBuiltDCDemoMenu) return;
			_buildDynamicDCDemoMenu = true;

			// Falls back to "DC1613-A" when no board is detected. With that default, the title is
			// "DemoBoard - DC1613-A Files*" and the folder searched is ProjectFiles\PMBus\DC1613-A
			// under the executable's directory.
			string demoNumber = "DC1613-A";

			string demoSearchFolder = Path.GetDirectoryName(Application.ExecutablePath);
			demoSearchFolder = Path.Combine( demoSearchFolder, "ProjectFiles");
			string platformSearchFolder = Path.Combine(demoSearchFolder, "PMBus");
			
			string demoTitleString = string.Format("DemoBoard - {0} Files*", string.Empty);;


			ToolStripMenuItem mainDCDemoMenu = new ToolStripMenuItem( "Demo_Boards" );
			if(_detectedDemoBoard != null)
			{
				demoNumber = _detectedDemoBoard.DCNumberWithoutDash;
			}
			
			bool insertNewDCDemoMenu = true;

			demoTitleString = string.Format("DemoBoard - {0} Files*", demoNumber);
			ToolStripMenuItem subDCDemoMenu = new ToolStripMenuItem( demoTitleString );
			// An existing main-menu item with the "Demo_Boards" key is reused and not inserted
			// again.
			if(mainMenu.Items.ContainsKey("Demo_Boards"))
			{
				mainDCDemoMenu = mainMenu.Items[ "Demo_Boards" ] as ToolStripMenuItem;
				insertNewDCDemoMenu = false;
			}

			if(fileToolStripMenuItem.DropDownItems.Count >1)
			{
				if(fileToolStripMenuItem.DropDownItems[0].Text == demoTitleString)
				{
					// Recently Opened Files for This DemoBoard Exist
					subDCDemoMenu = (ToolStripMenuItem)fileToolStripMenuItem.DropDownItems[0];
				}
			}

			demoSearchFolder = Path.Combine( platformSearchFolder, demoNumber);

			if(Directory.Exists(demoSearchFolder))
			{
				var topDemoMenu = subDCDemoMenu;
				// Both the main-menu entry and the File submenu are filled from the same folder,
				// listing only .projx files at the top level.
				recursiveBuildFileFolderMenu(mainDCDemoMenu, new DirectoryInfo(demoSearchFolder), false, "*.projx");
				recursiveBuildFileFolderMenu(topDemoMenu, new DirectoryInfo(demoSearchFolder), false, "*.projx");
			}
			else
			{
				insertNewDCDemoMenu = false;

			}
			if(subDCDemoMenu.DropDownItems.Count > 0)
			{
				// The File submenu and a separator are inserted at the top only when the submenu
				// has items, the File menu has more than one item, and its first item is not
				// already this title.
				if(fileToolStripMenuItem.DropDownItems.Count >1)
				{
					if(fileToolStripMenuItem.DropDownItems[0].Text != demoTitleString)
					{
						fileToolStripMenuItem.DropDownItems.Insert(0, new ToolStripSeparator());
						fileToolStripMenuItem.DropDownItems.Insert(0, subDCDemoMenu);
						
					}
				}
			}

			if(insertNewDCDemoMenu)
			{
				// The new Demo_Boards menu goes just before the last main-menu item. It is skipped
				// when the board folder does not exist.
				mainMenu.Items.Insert( mainMenu.Items.Count-1, mainDCDemoMenu );
			}
			_alreadyBuiltDCDemoMenu = true;
		}

        [MethodImpl (MethodImplOptions.NoInlining)]
		private void buildDynamicDCProjectMenu()
		{
			if(_buildDynamicDCProjectMenu || _alreadyBuiltDCProjectMenu) return;
			_buildDynamicDCProjectMenu = true;

			string demoNumber = "DC1613-A";

			string searchFolder = Path.GetDirectoryName(Application.ExecutablePath);  
			string fileSearchFolder = Path.Combine(searchFolder, "ProjectFiles");
			string platformSearchFolder = Path.Combine(fileSearchFolder, "PMBus");

			// This local mainMenu hides the form's mainMenu field, so everything in this method
			// works on the File submenu item.
			ToolStripMenuItem mainMenu = new ToolStripMenuItem( string.Format("DemoBoard Files") );


			if(fileToolStripMenuItem.DropDownItems.Count >1)
			{
				if(fileToolStripMenuItem.DropDownItems[0].Text == "DemoBoard Files")
				{
					mainMenu = (ToolStripMenuItem)fileToolStripMenuItem.DropDownItems[0];
				}
			}

			if(_detectedDemoBoard != null)
			{
				demoNumber = _detectedDemoBoard.DCNumberWithoutDash;
			}


			searchFolder = Path.Combine( platformSearchFolder, demoNumber);

			DirectoryInfo dirInfo = new DirectoryInfo(searchFolder);
			if(Directory.Exists(searchFolder))
			{
				ToolStripMenuItem sectionMainMenu = mainMenu;
				// Only top-level files are counted. With more than one, they go under a submenu
				// named for the board number; otherwise they sit directly in "DemoBoard Files".
				if((dirInfo.GetFiles().Length > 1))
				{
					ToolStripMenuItem sectionMenu = new ToolStripMenuItem(demoNumber);
					sectionMainMenu = sectionMenu;
					mainMenu.DropDownItems.Add(sectionMainMenu);
				}
				recursiveBuildFileFolderMenu(sectionMainMenu, new DirectoryInfo(searchFolder), false);
			}
			if(mainMenu.DropDownItems.Count > 0)
			{
				if(fileToolStripMenuItem.DropDownItems.Count >1)
				{
					if(fileToolStripMenuItem.DropDownItems[0].Text != string.Format("DemoBoard Files"))
					{
						fileToolStripMenuItem.DropDownItems.Insert(0, new ToolStripSeparator());
						fileToolStripMenuItem.DropDownItems.Insert(0, mainMenu);
					}
				}
			}
			_alreadyBuiltDCProjectMenu = true;
		}

        [MethodImpl (MethodImplOptions.NoInlining)]
		private void buildDynamicProjectMenu()
		{
			// The folder name is the manufacturer type lower-cased, for example
			// ProjectFiles\<type> under the executable's directory.
			string platformType = chipInfo.MfrType.ToString().ToUpper();
			ToolStripMenuItem mainProjectMenu = new ToolStripMenuItem(string.Format("DemoBoard Files", platformType));

			string localFolder = Path.GetDirectoryName(Application.ExecutablePath);  
			string fileSearchFolder = Path.Combine(localFolder, "ProjectFiles");
			string projectSearchFolder = Path.Combine(fileSearchFolder, platformType.ToLower());

			if(Directory.Exists(projectSearchFolder))
			{
				recursiveBuildFileFolderMenu(mainProjectMenu, new DirectoryInfo(projectSearchFolder));
			}
			// There is no check for an existing entry here, so each call that finds files adds
			// another submenu and separator at the top of File.
			if(mainProjectMenu.DropDownItems.Count > 0)
			{
				fileToolStripMenuItem.DropDownItems.Insert(0, new ToolStripSeparator());
				fileToolStripMenuItem.DropDownItems.Insert(0, mainProjectMenu);
			}
		}

        [MethodImpl (MethodImplOptions.NoInlining)]
		private void importTrainingFromDrive(DriveInfo driveInfo)
		{
			// Each immediate subfolder of ProjectFiles\Training on the drive counts as one module.
			// Without that folder, nothing is shown or copied.
			string baseTrainingFolder = Path.Combine(driveInfo.RootDirectory.FullName, "ProjectFiles\\Training");
			if (Directory.Exists(baseTrainingFolder))
			{
				int totalModules = Directory.GetDirectories(baseTrainingFolder).Length;
				PleaseWaitWhile progressPleaseWait = new PleaseWaitWhile( CommonResources.CltGuiName + " Copying Training Files.");
				try
				{
					progressPleaseWait.ShowProgress(this, false);
					int modulesDone = 0;
					foreach (string trainingModuleSourceFolder in Directory.GetDirectories(baseTrainingFolder))
					{
						// A lone module passes null so it is copied straight into the Training
						// root; with several modules the module folder name is passed, so each is
						// copied into its own subfolder of the Training root.
						string moduleName = (totalModules == 1) ? null : Path.GetFileName(trainingModuleSourceFolder);

						importTrainingFromDrive(trainingModuleSourceFolder, moduleName, progressPleaseWait);
					}
				}
				finally
				{
					// The wait dialog is closed even if a copy throws, and the exception still
					// propagates to the caller.
					progressPleaseWait.Close();
				}
			}
		}

      
        [MethodImpl (MethodImplOptions.NoInlining)]
		private void RecursiveDeleteAll(DirectoryInfo dir)
		{
			// Passing true deletes the folder together with all its files and subfolders.
			dir.Delete(true);
		}


        [MethodImpl (MethodImplOptions.NoInlining)]
		private void importTrainingFromDrive(string trainingModuleSourceFolder, string moduleName, PleaseWaitWhile progress)
		{
			string trainingFolder = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath),
				"ProjectFiles\\Training");
			// With a null moduleName, trainingFolder itself is used, so the whole
			// Training folder is deleted and rebuilt; this is the single-module case set up by the
			// caller.
			string trainingModuleRoot = (moduleName == null) ? trainingFolder : Path.Combine(trainingFolder, moduleName);
			// File.Exists is false for a directory, so this removes only a plain file occupying
			// the Training path, which would otherwise block CreateDirectory.
			if (File.Exists(trainingFolder))
			{
				File.Delete(trainingFolder);
			}
			// Removing the old module folder first ensures no stale files from an earlier import
			// remain.
			if (Directory.Exists(trainingModuleRoot))
			{
				RecursiveDeleteAll(new DirectoryInfo( trainingModuleRoot ));
			}

			if (!Directory.Exists(trainingFolder))
			{
				Directory.CreateDirectory(trainingFolder);
			}

			// CreateDirectory does nothing when the folder already exists, which is the case when
			// the module root is the Training folder itself.
			Directory.CreateDirectory(trainingModuleRoot);

			// The count is per module, and cumulativeFilesDone restarts at 0 for each one, so the
			// progress bar starts over for every module.
			int numFilesToWrite = countFilesRecursive(trainingModuleSourceFolder);
			int cumulativeFilesDone = 0;

			ReplicateFolderRecursive(trainingModuleSourceFolder, new DirectoryInfo(trainingModuleRoot), progress, numFilesToWrite,ref cumulativeFilesDone);

			Trace.WriteLine(string.Format("MarlowDebug: Replicated training folders from {0}", trainingModuleSourceFolder));
		}

        [MethodImpl (MethodImplOptions.NoInlining)]
		private void ReplicateFolderRecursive(string sourceDir, DirectoryInfo rootDirectory, PleaseWaitWhile progress, int numTotal, ref int numDone)
		{
			// Passes straight through to the recursive worker with the shared running count.
			doReplicateFolderRecursive(sourceDir, rootDirectory, progress, numTotal, ref numDone);
		}

        [MethodImpl (MethodImplOptions.NoInlining)]
		private void doReplicateFolderRecursive(string sourceDir, DirectoryInfo rootDirectory, 
			PleaseWaitWhile progress, int numTotal, ref int cumulativeDone)
		{
			// Depth-first: each subfolder is created under the destination and copied before the
			// files of the current folder.
			foreach (string sDir in Directory.GetDirectories(sourceDir , "*.*",System.IO.SearchOption.TopDirectoryOnly))
			{
				// Name gives the last segment of the directory path, so subSourceDir ends up equal
				// to sDir.
				string sDirName = new FileInfo(sDir).Name;
				string subSourceDir = Path.Combine(sourceDir, sDirName);
				DirectoryInfo subRootDirInfo = rootDirectory.CreateSubdirectory(sDirName);
				doReplicateFolderRecursive(subSourceDir, subRootDirInfo, progress, numTotal, ref cumulativeDone);
			}

			foreach (string fileName in Directory.GetFiles(sourceDir))
			{
				copyFile(fileName, Path.Combine(rootDirectory.FullName, Path.GetFileName(fileName)));
				++cumulativeDone;
				// Progress is a fraction of the module's file count. For example, the 10th of 40
				// files gives 0.25. With a count of 0, no file loop runs, so no division by zero
				// happens.
				progress.Progress = (float)(cumulativeDone * 1.0 / numTotal);
			}
		}

        /// <summary>
        /// Walks the tree in the same way as the copy, so the total matches the number of
        /// increments made during copying.
        /// </summary>
        [MethodImpl (MethodImplOptions.NoInlining)]
		private int countFilesRecursive(string sourceDir)
		{
			int numFiles = 0;

			foreach (string sDir in Directory.GetDirectories(sourceDir, "*.*", System.IO.SearchOption.TopDirectoryOnly))
			{
				string sDirName = new FileInfo(sDir).Name;
				string subSourceDir = Path.Combine(sourceDir, sDirName);

				numFiles += countFilesRecursive(subSourceDir);
			}

			foreach (string fileName in Directory.GetFiles(sourceDir))
			{
				numFiles++;
			}

			return numFiles;
		}

        [MethodImpl (MethodImplOptions.NoInlining)]
		private void copyFile( string source, string dest)
		{
			// An existing destination is deleted first because File.Copy without the overwrite
			// flag throws when the target exists.
			if (File.Exists(dest))
			{
				File.Delete(dest);
			}

			FileInfo fiSource = new FileInfo(source);

			sw.Reset();
			sw.Start();
			// Size is logged in millions of bytes; for example, 2,500,000 bytes logs as 2.5. The
			// shared sw field is reset per file, so the elapsed time covers only this copy.
			Trace.Write(String.Format("MarlowDebug: Copying: {0} size {1} to {2} ", fiSource.Name, fiSource.Length / 1000000.0, dest));
			File.Copy(source, dest);

			FileInfo sourceFileInfo = new FileInfo(source);
			FileInfo destFileInfo = new FileInfo(dest);

			// Creation, last-write and last-access times are copied from the source, so the local
			// copy carries the source's timestamps rather than the time of the copy.
			destFileInfo.CreationTime = sourceFileInfo.CreationTime;
			destFileInfo.LastWriteTime = sourceFileInfo.LastWriteTime;
			destFileInfo.LastAccessTime = sourceFileInfo.LastAccessTime;

			Trace.WriteLine(String.Format( "Copying done....... {0}", sw.ElapsedMilliseconds));

		}
	}
}
