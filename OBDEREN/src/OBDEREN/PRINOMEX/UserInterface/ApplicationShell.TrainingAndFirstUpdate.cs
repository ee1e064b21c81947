/*
 * Builds the Training Modules and My Scripts menus from folders on disk, imports training modules
 * from removable drives, and runs the startup sequence that follows a board connection. Training
 * menus come from a recursive folder walk, where hidden entries are skipped and a two-digit "NN."
 * prefix both sets the order and adds a separator. The startup sequence is a timer-driven state
 * machine in firstUpdate. _firstUpdate_Tick calls it, and each step restarts _firstUpdate to
 * schedule the next one, with the current step kept in _initDemoState. The steps share
 * _firstLaunch, _demoboardDetected, _targetConnection and _detectedDemoBoard with loadDemoBoard.
 * Once the timer stays stopped, the heartbeat timer is enabled.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing.Design;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using System.Security.Cryptography;
using Linear.Common.Utilities;
using System.Text.RegularExpressions;
using Linear.Common;
using Linear.Common.Updater;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Engine;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using OBDEREN.PRINOMEX.UserInterface.Controls;
using OBDEREN.PRINOMEX.UserInterface.Dialogs.Wizard;
using OBDEREN.PRINOMEX.UserInterface.Menus;
using Microsoft.ApplicationBlocks.Updater;
using LorveRia.Plugin;
using PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.UserInterface
{
    public partial class ApplicationShell : AdjustableToolPanel,
    IApplicationShell,

    IListener<HierarchyChanged>,
    IListener<HierarchyNameChanged>,
    IListener<FocusedSubjectChanged>,

    ISystemObserver,

    IListener<LoadingNewProject>,
    IListener<LoadedNewProject>,

    IListener<FirstTimeChipSelect>,

    IListener<AnyStatusChanged>,
    IListener<SelectedRegisterChanged>,
    IListener<SystemOnlineChanged>,

    IListener<OBDEREN.PRINOMEX.AnyChipLostEvent>,
    Linear.Common.Updater.IMainAppControl
    {
        /// <summary>
        /// Asks before replacing the installed modules with those found on removable drives,
        /// imports each one, then rebuilds the Training Modules menu from what is installed. The
        /// rebuild and the final "Update Done" message also run when the user answers No or Cancel.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void buildDynamicTrainingMenu()
        {
            try
            {
                // Guards against re-entry. A second call made while this one is still running, for
                // example from messages pumped by its modal message boxes, returns at once.
                if (_buildingDynamicTrainingMenu)
                    return;

                _buildingDynamicTrainingMenu = true;

                // Copied into a list so that index i here lines up with index i in the name lists
                // built below.
                var installedTrainingModules = new List<string>(EnumerateRemovableTrainingModules);
                var installedTrainingModuleNames = new List<string>();
                var menuItemNames = new List<string>();

                // Reduces each folder path to its last segment. For example, "E:\Training\Adc\"
                // loses the trailing backslash, giving "E:\Training\Adc", then keeps the part
                // after the last backslash, "Adc". Its prompt label becomes "E:\ Adc".
                foreach (var installedTrainingModule in installedTrainingModules)
                {
                    string name = installedTrainingModule;

                    if (name.EndsWith("\\"))
                    {
                        name = name.Substring(0, name.Length - 1);
                    }

                    if (name.Contains("\\"))
                    {
                        name = name.Substring(name.LastIndexOf('\\') + 1);
                    }

                    menuItemNames.Add(string.Format("{0} {1}", Path.GetPathRoot(installedTrainingModule), name));
                    installedTrainingModuleNames.Add(name);
                }

                var doIt = false;

                var anyTrainingModuleFound = installedTrainingModules.Count > 0;
                var trainingModuleDestFolder = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Training");

                // When no module is found, the user gets this message, and no rebuild and no
                // "Update Done" follow.
                if (!anyTrainingModuleFound)
                {
                    MessageBox.Show("No removable source files found.");
                    _buildingDynamicTrainingMenu = false;
                    return;
                }

                if (anyTrainingModuleFound)
                {
                    // The prompt shows the count and every drive label joined with "; ".
                    var question = string.Format("{0} source drives found {1} Are you sure you want to replace the modules already on this computer?", installedTrainingModules.Count, string.Join("; ", menuItemNames.ToArray()));

                    if (DialogResult.Yes == MessageBox.Show(question, "Replace modules?", MessageBoxButtons.YesNoCancel))
                    {
                        doIt = true;
                    }
                }

                if (doIt)
                {
                    // The wait window is closed in finally, so it goes away even if an import
                    // throws part way through.
                    var pw = new PleaseWaitWhile("Updating Modules...");
                    try
                    {
                        pw.ShowProgress(this, false);

                        // installedTrainingModuleNames[i] is the leaf name of
                        // installedTrainingModules[i], so each import gets both its source folder
                        // and its module name.
                        for (int i = 0; i < installedTrainingModuleNames.Count; i++)
                        {
                            var trainingModuleName = installedTrainingModuleNames[i];

                            var trainingModuleSourceFolder = installedTrainingModules[i];

                            importTrainingFromDrive(trainingModuleSourceFolder, trainingModuleName, pw);
                        }


                    }
                    finally
                    {
                        pw.Close();
                    }
                }

                updateTrainingModuleEntries();

                MessageBox.Show("Update Done");

            }
            catch (Exception ex)
            {
                // Any failure in the scan, prompt, import or rebuild ends up here. The finally
                // block then clears the re-entry flag, so a later call can run again.
                ObjectFactory.GetInstance<IMessageBoxCreator>().DisplayException("buildDynamicTrainingMenu: an unexpected exception happened while trying to import modues ", ex);

            }
            finally
            {
                _buildingDynamicTrainingMenu = false;
            }

        }

        /// <summary>
        /// Rebuilds the Training Modules menu from the installed module folders. With exactly one
        /// module, its contents go straight under the top item. With more than one, each module
        /// gets its own submenu named after its folder.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void updateTrainingModuleEntries()
        {

            // The top item is created only once and then reused, so the check against mainMenu
            // further down can find it on later rebuilds.
            if (_trainingMenuItem == null)
            {
                _trainingMenuItem = new ToolStripMenuItem(string.Format("Training Modules", new object[0]));
            }



            // Clearing first keeps repeated rebuilds from duplicating entries.
            _trainingMenuItem.DropDownItems.Clear();

            var installedTrainingModules = new List<string>(EnumerateInstalledTrainingModules);
            var installedTrainingModuleNames = new List<string>();
            var menuItemNames = new List<string>();

            foreach (var installedTrainingModule in installedTrainingModules)
            {
                string name = installedTrainingModule;

                if (name.EndsWith("\\"))
                {
                    name = name.Substring(0, name.Length - 1);
                }

                if (name.Contains("\\"))
                {
                    name = name.Substring(name.LastIndexOf('\\') + 1);
                }

                menuItemNames.Add(string.Format("{0} {1}", Path.GetPathRoot(installedTrainingModule), name));
                installedTrainingModuleNames.Add(name);
            }

            // Holds the same leaf names, in the same order, as installedTrainingModuleNames, so
            // directories[i] pairs with installedTrainingModules[i].
            var directories = new List<string>();

            foreach (var installedTrainingModule in installedTrainingModules)
            {

                string name = installedTrainingModule;

                if (name.EndsWith("\\"))
                {
                    name = name.Substring(0, name.Length - 1);
                }

                if (name.Contains("\\"))
                {
                    name = name.Substring(name.LastIndexOf('\\') + 1);
                }

                directories.Add(name);
            }
            for (int i = 0; i < directories.Count; i++)
            {
                var moduleName = directories[i];

                var moduleDirectory = installedTrainingModules[i];

                var moduleMenuItem = _trainingMenuItem;
                // For example, a single module "Adc" puts its items directly under Training
                // Modules. Two modules "Adc" and "Dac" produce two submenus.
                if (installedTrainingModuleNames.Count > 1)
                {
                    moduleMenuItem = new ToolStripMenuItem(moduleName);
                }

                recursiveAddModuleItems(moduleMenuItem, moduleName, moduleDirectory);

                // Only a separate submenu is attached, which keeps the top item from being added
                // to itself.
                if (moduleMenuItem != _trainingMenuItem)
                {

                    _trainingMenuItem.DropDownItems.Add(moduleMenuItem);
                }

            }


            // The item is inserted once, just before the last top-level menu item, and only if it
            // has entries. The Contains check stops a second insert when the menu is rebuilt.
            if (_trainingMenuItem.DropDownItems.Count > 0 && !mainMenu.Items.Contains(_trainingMenuItem))
            {
                mainMenu.Items.Insert(mainMenu.Items.Count - 1, _trainingMenuItem);
            }
        }

        /// <summary>
        /// Uses Uri.MakeRelativeUri, so the result is in URI form, with forward slashes and percent
        /// escapes. The root needs a trailing separator: "C:\A\" against "C:\A\B\c" gives "B/c",
        /// while "C:\A" gives "A/B/c".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        string getRelativePath(string trainingModulesMainSourceFolder, string trainingModuleSourceFolder)
        {
            Uri root = new Uri(trainingModulesMainSourceFolder);
            Uri sub = new Uri(trainingModuleSourceFolder);

            Uri relativeUri = root.MakeRelativeUri(sub);

            return relativeUri.ToString();
        }

        /// <summary>
        /// Feeds the last bytes to the hash. After this call, md5.Hash holds the digest, and no
        /// more blocks can be added until the hash is reset.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void transformBlockFinal(MD5 md5, byte[] getBytes)
        {
            transformBlock(md5, true, getBytes);
        }

        /// <summary>
        /// Feeds an intermediate block. It must come before the single final block.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void transformBlock(MD5 md5, byte[] bytes)
        {
            transformBlock(md5, false, bytes);
        }

        /// <summary>
        /// Shared by the two wrappers above. final picks TransformFinalBlock over TransformBlock,
        /// and every call passes the whole array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void transformBlock(MD5 md5, bool final, byte[] bytes)
        {

            if (final)
            {
                md5.TransformFinalBlock(bytes, 0, bytes.Length);
            }
            else
            {
                // The output buffer is the input array itself, so the bytes copied there are the
                // same bytes.
                md5.TransformBlock(bytes, 0, bytes.Length, bytes, 0);
            }
        }

        /// <summary>
        /// Returns whatever CreateMd5ForFolder gives for this folder.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string hashFolder(string trainingModuleDestFolder)
        {
            return CreateMd5ForFolder(trainingModuleDestFolder);
        }



        /// <summary>
        /// Fills moduleMenuItem from one folder, subfolders first and then files, skipping anything
        /// marked hidden. Recursion gives each subfolder its own submenu. A subfolder is attached
        /// only if it ends up with at least one entry, so folders holding nothing recognized do not
        /// show.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void recursiveAddModuleItems(ToolStripMenuItem moduleMenuItem, string moduleName, string moduleDirectory)
        {

            var di = new DirectoryInfo(moduleDirectory);

            foreach (var d in di.GetDirectories())
            {
                if ((d.Attributes & FileAttributes.Hidden) == FileAttributes.Hidden)
                    continue;

                var friendlyName = getMenuNameFromFile(d.Name, false);

                // Matches two digits and a dot at the start. For example, "03.Basics" puts a
                // separator before the entry, and getMenuNameFromFile labels it "Basics".
                Regex rx = new Regex(@"^[0-9][0-9]\.",
  RegexOptions.Compiled);
                var sortKeySeparator = rx.Match(d.Name).Success;

                var subMenuItem = new ToolStripMenuItem(friendlyName);

                recursiveAddModuleItems(subMenuItem, moduleName, d.FullName);

                if (subMenuItem.DropDownItems.Count > 0)
                {
                    if (sortKeySeparator)
                    {
                        // The separator is added only when the submenu itself is kept.
                        moduleMenuItem.DropDownItems.Add(new ToolStripSeparator());
                    }

                    moduleMenuItem.DropDownItems.Add(subMenuItem);
                }
            }

            foreach (var f2 in di.GetFiles())
            {
                FileInfo f = f2;

                FileAttributes attribs = f2.Attributes; f.Attributes = attribs;

                if ((attribs & FileAttributes.Hidden) == FileAttributes.Hidden)
                    continue;

                var extension = Path.GetExtension(f2.FullName);

                var friendlyName = getMenuNameFromFile(f2.FullName, true);

                Regex rx = new Regex(@"^[0-9][0-9]\.",
RegexOptions.Compiled);
                // The test is made on the name without its extension. For example, "02.Intro.pdf"
                // gives "02.Intro", which matches, so a separator comes first and the label is
                // "Intro".
                var sortKeySeparator = rx.Match(getFilenameWithoutExtension(f2.FullName)).Success;

                if (sortKeySeparator)
                {
                    moduleMenuItem.DropDownItems.Add(new ToolStripSeparator());
                }

                // Extension comparisons are exact strings, so only the spellings listed in these
                // branches match. Any other file adds no item.
                if (extension == ".projx")
                {
                    var dFk = new LoadProjectSilentMenuItem(friendlyName);

                    dFk.FullFilename = f2.FullName;

                    moduleMenuItem.DropDownItems.Add(dFk);
           }
                else if (extension == ".csx")
                {


                    var dFk = new ScriptFileMenuItem(friendlyName);

                    dFk.FullFilename = f2.FullName;

                    moduleMenuItem.DropDownItems.Add(dFk);
                }
                else if (extension == ".pdf" || extension == ".PDF" || extension == ".htm" || extension == ".html" || extension == ".HTML" || extension == ".asp" || extension == ".docx")
                {

                    var dFk = new ShellExecuteMenuItem(friendlyName);

                    dFk.FullFilename = f2.FullName;

                    moduleMenuItem.DropDownItems.Add(dFk);
                }
                else if (f2.Name.ToLower() == "campaign.cfg" || f2.Name.ToLower() == "campaignuser.cfg")
                {
                    var dFk = new ShellExecuteMenuItem("Edit Campaign");

                    dFk.FullFilename = f2.FullName;

                    moduleMenuItem.DropDownItems.Add(dFk);
           }


            }
        }

        /// <summary>
        /// Drops everything from the last dot. For example, "02.Intro.pdf" gives "02.Intro",
        /// "README" stays as it is, and ".cfg" becomes an empty string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string getFilenameWithoutExtension(string fullpath)
        {
            var filename = Path.GetFileName(fullpath);
            if (filename.Contains("."))
            {
                filename = filename.Substring(0, filename.LastIndexOf('.'));
            }

            return filename;
        }

        /// <summary>
        /// Builds a menu label. Files lose their extension first, while folders keep the full name.
        /// Then a leading two-digit "NN." prefix is removed. For example, "01.Setup.projx" becomes
        /// "01.Setup" and then "Setup". "1.Setup" has one digit and stays unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string getMenuNameFromFile(string filename, bool removeExtension)
        {

            var name = Path.GetFileName(filename);

            if (removeExtension)
            {
                name = getFilenameWithoutExtension(filename);
            }

            Regex rx = new Regex(@"^[0-9][0-9]\.(.*)",
  RegexOptions.Compiled);

            Match m = rx.Match(name);

            if (m.Success)
            {
                name = m.Groups[1].Value;
            }

            return name;
        }


        /// <summary>
        /// Rebuilds My Scripts from the MyScripts folder next to the executable. The
        /// DropDownOpening handler is attached only when the item is first created, so it fires
        /// once per opening and rebuilds the list every time the menu opens.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void buildDynamicMyScriptsMenu()
        {
            if (_myScriptsMenuItem == null)
            {
                _myScriptsMenuItem = new ToolStripMenuItem(string.Format("My Scripts", new object[0]));
                _myScriptsMenuItem.DropDownOpening += new EventHandler(_myScriptsMenuItem_DropDownOpening);
            }


            var scriptsDir = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "MyScripts");

            _myScriptsMenuItem.DropDownItems.Clear();

            // When the folder is missing, the item is left empty and is not inserted into the main
            // menu.
            if (Directory.Exists(scriptsDir))
            {
                recursiveBuildScriptFileMenu(_myScriptsMenuItem, new DirectoryInfo(scriptsDir));

                if (_myScriptsMenuItem.DropDownItems.Count > 0 && !mainMenu.Items.Contains(_myScriptsMenuItem))
                {
                    mainMenu.Items.Insert(mainMenu.Items.Count - 1, _myScriptsMenuItem);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void _myScriptsMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            //build the menu dynamically
            buildDynamicMyScriptsMenu();
        }

        /// <summary>
        /// Builds the path of a demo project next to the executable, named "&lt;number without
        /// dash&gt;_&lt;number&gt;.projx", where the first part comes from DemoboardMapping.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string demoBoardFilename(string dcNumber)
        {
            var dcNumberWithoutDash = CltTargetConnection.DemoboardMapping.GetDcNumberWithoutDash(dcNumber);

            return Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), string.Format("{0}_{1}.projx", dcNumberWithoutDash, dcNumber));
        }


        /// <summary>
        /// Loads the demo project for dcNumber only if a connection exists, a demo board was
        /// detected, this is still the first launch, the board's number contains dcNumber, and the
        /// project file exists. Because Contains matches substrings, a shorter candidate that
        /// prefixes a longer one and comes earlier in the caller's list is chosen first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool loadDemoBoard(string dcNumber)
        {
            bool loadedDemo = false;

            var candidateDemofile = demoBoardFilename(dcNumber);

            if (_targetConnection != null && _demoboardDetected && _firstLaunch && _detectedDemoBoard.DCNumber.Contains(dcNumber) && File.Exists(candidateDemofile))
            {
                // Clearing _firstLaunch makes every later call return false, so at most one demo
                // is loaded per launch.
                _firstLaunch = false;
                Trace.WriteLine(string.Format("About to load {0}", candidateDemofile));
                ObjectFactory.GetInstance<IApplicationController>().LoadDemo(candidateDemofile, false);

                // Moves the sequence from state 1 to state 2 and schedules the next tick. The
                // caller then skips its own chip detection.
                _initDemoState++;

                _firstUpdate.Start();

                loadedDemo = true;
            }

            return loadedDemo;
        }


        /// <summary>
        /// One step of the startup sequence. _inFirstUpdate blocks re-entry, and the timer is
        /// stopped on entry, so the sequence only moves on when a step restarts _firstUpdate.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void firstUpdate()
        {
            if (_inFirstUpdate) return;
            _inFirstUpdate = true;

            _firstUpdate.Stop();

            // The state machine runs only when a demo board was detected or customer board
            // enumeration is on. Otherwise the else branch opens a pending project or adds a chip.
            if (_demoboardDetected || _enumerateCustomerBoard)
            {
                if (_targetConnection != null)
                {
                    _detectedDemoBoard = _targetConnection.ConnectedTarget;
                }

                if (_demoboardDetected)
                {
                    // The demo menus are rebuilt on every step while a demo board is detected.
                    buildDynamicDCProjectMenu();
                    buildDynamicDCDemoMenu();
                }

                try
                {


                    Application.DoEvents();
                    // The wait cursor shows while states 0 to 6 run.
                    Application.UseWaitCursor = _initDemoState <= 6;
                    this.Update();
                    Application.DoEvents();
                    Trace.WriteLine(string.Format("{0}: firstUpdateState = {1}", DateTime.Now, _initDemoState));

                    switch (_initDemoState)
                    {
                        // State 0 only lets one timer interval pass before detection starts.
                        case 0:

                            _initDemoState++;
                            _firstUpdate.Start();
                            break;

                        case 1:
                            {
                                // On the first launch, the detection results set before this
                                // method runs are used as they are. Otherwise the connection is
                                // checked again, blocking, and the preferences are updated from
                                // it.
                                if (!_firstLaunch)
                                {
                                    CltTargetConnection.Instance.CheckConnectionBlocking();
                                    _demoboardDetected = CltTargetConnection.Instance.ConnectionState ==
                                        CltTargetConnection.eConnectionState.AnyDemoBoardConnected;
                                    _detectedDemoBoard = CltTargetConnection.Instance.ConnectedTarget; //NOTE do not make this a branch, this is meant to be accessed each time.

                                    AppPreferences.Instance.SetDemoBoardDetected(
                                        CltTargetConnection.Instance.ConnectedTarget != null);
                                    var demoBoardID = "";

                                    if (_demoboardDetected)
                                    {
                                        demoBoardID = CltTargetConnection.Instance.ConnectedTarget.IdentityString;
                                    }
                                    // _targetConnection stays null when no demo board is
                                    // connected, and the later checks rely on that.
                                    _targetConnection = _demoboardDetected ? CltTargetConnection.Instance : null;

                                    AppPreferences.Instance.SetDemoBoardID(demoBoardID);


                                }

                                if (_demoboardDetected && _detectedDemoBoard.DCNumber == "DC2330A" && AppPreferences.Instance.UseSoundEffects && _detectedDemoBoard != null)
                                {
                                    this._controller.PlaySoundFromFile(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "startWilhelm.wav"));
                                }

                                // The order matters, because loadDemoBoard matches by substring
                                // and stops at the first success.
                                string[] supportedDemoBoards = new[] { "DC2192A", "DC2430A", "DC2430A-C", "DC2962A", "DC2950A", "DC2950A-B", "DC2950A-C", "DC2950A-D", "DC2925A", "DC2781A", "DC1613A-AH", "DC1961A-A", "DC1613A-AH-702D", "DC1613A-AH-502D" };

                                var foundDemoBoard = false;

                                if (_demoboardDetected)
                                {
                                    Linear.Common.Utilities.AppObservability.Instance.AddDemoboardLogEntry(_detectedDemoBoard.DCNumber);
                                }



                                Trace.WriteLine(string.Format("_demoboardDetected: {0}, _firstLaunch: {1}, _detectedDemoBoard.DCNumber: {2}", _demoboardDetected, _firstLaunch, (_detectedDemoBoard==null?"null": _detectedDemoBoard.DCNumber)));

                                foreach (string demoBoardTypeSupported in supportedDemoBoards)
                                {
                                    if (loadDemoBoard(demoBoardTypeSupported))
                                    {
                                        foundDemoBoard = true;
                                        break;
                                    }
                                }


                                // No demo was loaded. Programming boards of the two listed
                                // manufacturer types are powered and then go through chip
                                // detection. Any other programming board opens the device
                                // programmer and returns before the common tail, leaving the timer
                                // stopped and the heartbeat not enabled.
                                if (!foundDemoBoard)
                                {
                                    if (_targetConnection != null && _targetConnection.ConnectedTarget.IsProgrammingBoard)
                                    {

                                        if (_targetConnection.ConnectedTarget.MfrType == Linear.Common.Interfaces.eMfrType.Obderen2974 || _targetConnection.ConnectedTarget.MfrType == Linear.Common.Interfaces.eMfrType.Fenvanix)
                                        {
                                            _controller.PowerProgrammingBoard();
                                        }
                                        else
                                        {
                                            _firstLaunch = false;
                                            _initDemoState = 6;
                                            showDeviceProgrammer();
                                            Application.UseWaitCursor = false;
                                            _inFirstUpdate = false;
                                            return;
                                        }

                                    }

                                    // Muxes are enumerated only when a demo board is present and
                                    // the preference asks for it.
                                    var doEnumerateMuxes = _demoboardDetected && AppPreferences.Instance.EnumerateMuxes;
                                    _controller.DetectAndAddChips(doEnumerateMuxes);

                                    _initDemoState++;
                                    _firstUpdate.Start();
                                    _firstLaunch = false;
                                }

                                break;
                            }
                        case 2:
                            {
                                // The connection watcher is paused while the first reads run, and
                                // state 7 resumes it.
                                ObjectFactory.GetInstance<global::PRINOMEX.Engine.IConnectionWatcher>().Pause();
                                ObjectFactory.GetInstance<global::PRINOMEX.Engine.IConnectionWatcher>().SetAllFound();

                                _controller.SystemOnline = true;
                                _initDemoState++;
                                _firstUpdate.Start();
                                // Restarting the stopwatch is what gives state 3 its wait of more
                                // than 2000 ms.
                                firstUpdateStopwatch.Reset();
                                firstUpdateStopwatch.Start();

                                break;
                            }
                        case 3:
                            {
                                // Before 2 s have passed, each tick only reschedules itself. After
                                // that, if the hierarchy reports nothing found, neither the state
                                // nor the timer changes on this call.
                                if (firstUpdateStopwatch.ElapsedMilliseconds > 2000)
                                {
                                    if (ObjectFactory.GetInstance<IProjectHierarchy>().AnyFound)
                                    {
                                        MenuRegistry.ExecuteCommandForHierarchy<OBDEREN.PRINOMEX.UserInterface.Commands.ReadAllCommand>();
                                        _initDemoState++;
                                        _firstUpdate.Start();
                                        Trace.WriteLine(string.Format("Runtime In Seconds: {0}", _controller.RunTimeInSeconds));

                                    }

                                    // Demo mode is turned on only if this is still the first
                                    // launch and the board's number contains one of these two
                                    // strings.
                                    if (_demoboardDetected && _firstLaunch && (_detectedDemoBoard.DCNumber.Contains("QUICKEVAL-II") || _detectedDemoBoard.DCNumber.Contains("DC1956")))
                                    {
                                        _firstLaunch = false;
                                        ObjectFactory.GetInstance<IApplicationController>().DemoMode = true;
                                    }
                                }
                                else
                                {
                                    _firstUpdate.Start();
                                }

                                break;
                            }
                        case 4:
                            {
                                {
                                    // Infers the multiphase configuration. State 5 reads
                                    // everything again only if such a configuration was found.
                                    ObjectFactory.GetInstance<IProjectConfigState>().InferMultiphaseConfigState(true);
                                    _initDemoState++;
                                    _firstUpdate.Start();
                                }
                                break;
                            }
                        case 5:
                            {
                                if (ObjectFactory.GetInstance<IProjectConfigState>().HasMultiphaseConfig)
                                {
                                    MenuRegistry.ExecuteCommandForHierarchy<OBDEREN.PRINOMEX.UserInterface.Commands.ReadAllCommand>();
                                }
                                _initDemoState++;
                                _firstUpdate.Start();

                                break;
                            }
                        case 6:
                            {
                                // State 6 leaves the system selected unless demo mode is on. It
                                // then publishes a focus change and enables demo looping for
                                // boards flagged as Electronica boards.
                                if (ObjectFactory.GetInstance<IApplicationController>().DemoMode)
                                {
                                    ObjectFactory.GetInstance<IApplicationController>().SelectSystem(false);
                                }

                                ObjectFactory.GetInstance<IEventPublisher>().PublishEvent<FocusedSubjectChanged>(new FocusedSubjectChanged());

                                if (_targetConnection != null && _targetConnection.ConnectedTarget.IsElectronicaBoard)
                                {
                                    showElectronicaDemoScreen();
                                }


                                _initDemoState++;
                                _firstUpdate.Start();
                                // Restarting the stopwatch is what gives state 7 its wait of more
                                // than 4000 ms before the watcher resumes.
                                firstUpdateStopwatch.Reset();
                                firstUpdateStopwatch.Start();

                                break;
                            }
                        case 7:
                            {
                                if (firstUpdateStopwatch.ElapsedMilliseconds > 4000)
                                {
                                    ObjectFactory.GetInstance<global::PRINOMEX.Engine.IConnectionWatcher>().Resume();
                                    _initDemoState++;
                                    _firstUpdate.Start();
                                }
                                else
                                {
                                    _firstUpdate.Start();
                                }

                                break;
                            }
                        // From state 8 on, the sequence is finished. Clearing _demoboardDetected
                        // sends later calls to the else branch, unless customer board enumeration
                        // is on.
                        default:
                            {
                                Prodige.Drawing.Display.AnimationInterval = 50;

                                _demoboardDetected = false;

                                _firstUpdate.Stop();
                                break;
                            }
                    }

                }
                catch (Exception ex)
                {
                    // A failing step shows its message. The timer is restarted only by a step that
                    // completed, and the status bar is cleared either way.
                    MessageBox.Show(ex.Message);
                }
                finally
                {
                    setStatusBarText("");
                }
            }
            else
            {
                // A pending project is opened once, on the first launch, and then emptied so it is
                // not opened again. Otherwise a new chip is added once if the preference asks for
                // it.
                if (!string.IsNullOrEmpty(_projectToOpen) && _firstLaunch)
                {
                    _controller.OpenProject(_projectToOpen);
                    _projectToOpen = string.Empty;
                }
                else if (AppPreferences.Instance.AutoAddChipToTreeAtStartup && !_addedNewChipAtStartup)
                {
                    this._firstUpdate.Stop();

                    _controller.AddNewChip();

                    _addedNewChipAtStartup = true;

                    Application.DoEvents();
                }
            }

            // This tail runs after every call that does not return early, whichever branch was
            // taken.
            addCustomContents();

            ObjectFactory.GetInstance<IApplicationController>().TestNvm();

            // The wait cursor stays only while the timer is still scheduled and the state is 7 or
            // less. The heartbeat is enabled exactly when the timer is stopped.
            Application.UseWaitCursor = _initDemoState <= 7 && _firstUpdate.Enabled;
            // The heartbeat (GUI test mode's chips and stepping) starts once the sequence is over.
            _heartBeat.Enabled = !_firstUpdate.Enabled;

            _inFirstUpdate = false;
        }
        /// <summary>
        /// Only sets the preference that makes the application loop in demo mode.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void showElectronicaDemoScreen()
        {
            AppPreferences.Instance.LoopInDemoMode = true;
        }



        /// <summary>
        /// Ticks are ignored until the window has a handle and is visible. The timer keeps running,
        /// so the step is tried again on the next tick.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void _firstUpdate_Tick(object sender, EventArgs e)
        {
            if (!IsHandleCreated || !Visible)
                return;

            // Stopping before the call keeps ticks from stacking up during a slow step. Invoke
            // runs firstUpdate synchronously on the control's thread.
            _firstUpdate.Stop();
            var s = new VoidDelegate(firstUpdate);

            Invoke(s);
        }

        /// <summary>
        /// Returns the app-data path for this mode's layout file, as given by
        /// SpecialDirectories.CreateAndGetAppDataFile.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string getLayoutFilePath(eLayoutMode mode)
        {
            return SpecialDirectories.CreateAndGetAppDataFile(getLayoutFilename(mode));
        }
    }
}
