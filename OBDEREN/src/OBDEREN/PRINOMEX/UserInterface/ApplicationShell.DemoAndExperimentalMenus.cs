/*
 * Handles the shell's diagnostics, import, tool-window, demo and on/off-configuration menu items.
 * Most handlers call insureHandles and then showDockContent to bring up a docked panel that the
 * shell already holds. Demo items go through one of two loadDemoConfig overloads. The
 * five-argument overload runs a fixed sequence on the UI thread: replace the layout files, open
 * the project, go online, poll until every address is found, write all pages with verify and DRC
 * turned off, clear faults, then open the guide. The three-argument overload queues a
 * project-and-guide load and then counts down in the status bar.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using WeifenLuo.WinFormsUI.Docking;
using OBDEREN.PRINOMEX.UserInterface.ScreenWorkflow;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using OBDEREN.PRINOMEX.UserInterface.Commands.Projects;
using OBDEREN.PRINOMEX.UserInterface.Menus;
using OBDEREN.PRINOMEX.UserInterface.Controls;
using OBDEREN.PRINOMEX.UserInterface.Dialogs;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Engine;
using global::PRINOMEX.PropertyStuff;
using Linear.Common;
using Linear.Common.Interfaces;
using Linear.Common.Updater;
using System.Security.Cryptography;
using System.Diagnostics;

namespace OBDEREN.PRINOMEX.UserInterface
{
    public partial class ApplicationShell
        : OBDEREN.PRINOMEX.UserInterface.Controls.AdjustableToolPanel
        , OBDEREN.PRINOMEX.UserInterface.Commands.IApplicationShell
        , OBDEREN.PRINOMEX.Engine.IListener<HierarchyChanged>
        , OBDEREN.PRINOMEX.Engine.IListener<HierarchyNameChanged>
        , OBDEREN.PRINOMEX.Engine.IListener<FocusedSubjectChanged>
        , OBDEREN.PRINOMEX.Engine.ISystemObserver
        , OBDEREN.PRINOMEX.Engine.IListener<LoadingNewProject>
        , OBDEREN.PRINOMEX.Engine.IListener<LoadedNewProject>
        , OBDEREN.PRINOMEX.Engine.IListener<FirstTimeChipSelect>
        , OBDEREN.PRINOMEX.Engine.IListener<AnyStatusChanged>
        , OBDEREN.PRINOMEX.Engine.IListener<SelectedRegisterChanged>
        , OBDEREN.PRINOMEX.Engine.IListener<SystemOnlineChanged>
        , OBDEREN.PRINOMEX.Engine.IListener<AnyChipLostEvent>
        , IMainAppControl
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void guiTestTimer_Tick(object sender, EventArgs e)
        {
            // The busy flag makes a tick return at once if it arrives while an earlier
            // SelectNextChip call has not yet returned, so chip selection does not re-enter.
            if (_guiTestBusy) return;
            _guiTestBusy = true;
            ObjectFactory.GetInstance<IApplicationController>().SelectNextChip();
            _guiTestBusy = false;
        }

        #region DIAGNOSTICS TOOL

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void runDiagnosticsToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        #endregion //end DIAGNOSTICS TOOL

        #region IMPORT / EXPORT TOOL

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void textFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool success = false;
            try
            {
                // Any exception from the controller's import ends up in the catch below and is
                // shown to the user as a message box.
                success = _controller.UserImportTextFile();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ltprodFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool success = false;
            try
            {
                IScreenSubject subject = ObjectFactory.GetInstance<IApplicationController>().FocusedSubject;
                // Import is allowed only when the focused subject is a device chip or a device
                // page. Any other focus raises an exception in the next branch.
                if (subject.IsDeviceChip || subject.IsDevicePage)
                {
                    success = _controller.UserImportLtprodFile();
                }
                else
                {
                    // This throw is caught by the catch in this same method, so the user sees the
                    // text in a message box and no import is attempted.
                    throw new Exception("Must be focused on a OBDEREN device or Page to import ltprod files.");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion //end IMPORT / EXPORT TOOL


        [MethodImpl(MethodImplOptions.NoInlining)]
        private void lTPowerAnalyzerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            insureHandles();
            // When shouldShowLTPowerAnalyzer is false, the click does nothing.
            if(shouldShowLTPowerAnalyzer)  showDockContent(_ltPowerAnalyzer);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void wtfToolStripMenuItem_Click(object sender, EventArgs e)
        {
            insureHandles();
            // When shouldShowWTFTool is false, the click does nothing, the same as the analyzer
            // item above.
            if (shouldShowWTFTool) showDockContent(_wtfTool);
        }

        #region NUMERIC CALC
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void pmBusNumericCalculatorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each click creates a new non-docked calculator window and shows it modelessly, so
            // several clicks open several independent windows.
            PmBusNumericCalculator _calcTool = new PmBusNumericCalculator();
            _calcTool.Show();
        }
        #endregion

        #region TELEMETRY
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void telemetryDataPlotterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            insureHandles();
            // The loop reads NumDataPlotters from the controller on every pass and shows that many
            // leading entries of _dataPlotters. This assumes the array holds at least that many
            // panels.
            for (int i = 0; i < ObjectFactory.GetInstance<IApplicationController>().NumDataPlotters; i++)            
                showDockContent(_dataPlotters[i]);
        }
        #endregion

        #region Status Strip
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void statusLabelGeneralStatus_DoubleClick(object sender, EventArgs e)
        {
        }
        #endregion

        #region WINDOW -------------------------------
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void newVerticalPaneGroupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Creates a new pane docked on the right that holds the active content, and shows it
            // because the last argument is true.
            dockPanel.DockPaneFactory.CreateDockPane(dockPanel.ActiveContent, DockState.DockRight, true);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void helpBrowserToolStripMenuItem_Click(object sender, EventArgs e)
        {
            showHelpBrowser();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void showHelpBrowser()
        {
            insureHandles();
            showDockContent(_helpBrowser);
            // DoEvents lets the browser panel finish showing before the caller continues, for
            // example before loadDemoConfig navigates it to the guide.
            Application.DoEvents();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void loadDemoToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setStatusBarText(string txt)
        {
            statusLabelGeneralStatus.Text = txt;
            // Update repaints the strip at once, because the demo loaders keep the UI thread busy
            // and the new text would not appear otherwise.
            statusStrip.Update();
        }
        /// <summary>
        /// The steps must run in this order. The layouts are copied before the project opens, the
        /// project must be open before going online, and pages are written only after every address
        /// is found. The method has no catch, so a missing source file or a failing command passes
        /// its exception to the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void loadDemoConfig(string demo_name, string offline_layout, string online_layout, string projFileName, string demoGuideName)
        {
            // Each helper keeps only the base name and builds a path under its own demo folder, so
            // callers may pass a bare name.
            string s_layout_offline = getDemoLayoutFile(offline_layout);
            string s_layout_online  = getDemoLayoutFile(online_layout);
            string s_proj = getDemoProjFile(projFileName);
            string s_guide = getDemoGuideFile(demoGuideName);

            // Whether anything is online is read once, before any file is replaced. That snapshot
            // decides whether GoOnlineCommand also runs between the two layout copies.
            bool go_online = ObjectFactory.GetInstance<IProjectHierarchy>().AnyOnline;

            string f = getLayoutFilePath(eLayoutMode.Offline);
            // The existing offline layout is deleted before the copy. File.Copy with overwrite set
            // then writes the demo layout in its place.
            if(File.Exists(f))
                File.Delete(f);
            File.Copy(s_layout_offline, f,true);
            if (go_online)
            {
                setStatusBarText("opening hardware ... ");
                MenuRegistry.ExecuteCommandForHierarchy<GoOnlineCommand>();
                Application.DoEvents();
            }

            // The online layout is replaced the same way, using the path for the online layout
            // mode.
            f = getLayoutFilePath(eLayoutMode.Online);
            if (File.Exists(f))
                File.Delete(f);
            File.Copy(s_layout_online, f, true);


            setStatusBarText("opening project ... ");
            // DoEvents after each step lets the status text and any windows the step opened paint
            // before the next step starts.
            ObjectFactory.GetInstance<IApplicationController>().OpenProject(s_proj);
            Application.DoEvents();
            setStatusBarText("Finding Devices on buses ... ");
            // Going online for the newly opened project starts device discovery. The loop below
            // waits on the results.
            MenuRegistry.ExecuteCommandForHierarchy<GoOnlineCommand>();
            Application.DoEvents();
            setStatusBarText("Waiting for Addresses to be found ... ");
            // sw1 limits the whole wait to 20 seconds. sw2 only holds back the dotted progress
            // text during the first second.
            Stopwatch sw1 = new Stopwatch();
            sw1.Reset();
            sw1.Start();
            Stopwatch sw2 = new Stopwatch();
            sw2.Reset();
            sw2.Start();
            // This is a polling loop that pumps messages on every pass and checks AllFound each
            // time. For example, at 3.7 seconds with some addresses missing, the status shows
            // three dots after the text.
            while (! ObjectFactory.GetInstance<IProjectHierarchy>().AllFound && sw1.Elapsed.TotalSeconds < 20)
            {
                Application.DoEvents();
                if(sw2.ElapsedMilliseconds > 1000)
                     setStatusBarText("Waiting for Addresses to be found ... " + new string('.', (int)sw1.Elapsed.TotalSeconds));
            }
                
            // AllFound is checked again because the loop may have stopped on the 20-second limit.
            // In that case the write and fault-clear steps are skipped, but the guide still loads.
            if (! ObjectFactory.GetInstance<IProjectHierarchy>().AllFound)
            {
                MessageBox.Show("Didn't find all addresses");
            }
            else
            {
                setStatusBarText("Writing all pages ... ");
                // Both preferences are saved first. The finally block puts them back even if
                // WriteAllCommand throws, so the demo write never leaves verify or DRC switched
                // off.
                bool bkp1 = AppPreferences.Instance.PerformVerifyAfterWriteAll;
                bool bkp2 = AppPreferences.Instance.PerformDRCBeforeWriteAll;
                try
                {
                    AppPreferences.Instance.PerformVerifyAfterWriteAll = false;
                    AppPreferences.Instance.PerformDRCBeforeWriteAll = false;
                    MenuRegistry.ExecuteCommandForHierarchy<WriteAllCommand>();
                }
                finally
                {
                    AppPreferences.Instance.PerformVerifyAfterWriteAll = bkp1;
                    AppPreferences.Instance.PerformDRCBeforeWriteAll = bkp2;
                }
                Application.DoEvents();

                setStatusBarText("Clearing any fault status ... ");
                // Faults are cleared after the write, so any fault status left over from before
                // the write is cleared.
                MenuRegistry.ExecuteCommandForHierarchy<ClearSystemFaultsCommand>();
            }

            // The guide loads whether or not all addresses were found.
            setStatusBarText("Loading Demo Guide ... "); 
                showHelpBrowser();
                _helpBrowser.NavigateToHelpFile(s_guide);

            setStatusBarText(string.Format( "Demo {0} is ready",demo_name));
        }
        /// <summary>
        /// Any folder and extension in the name are dropped. For example, "x\eightrail.txt" becomes
        /// "eightrail.ltlayout" under demoLayoutBasePath.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string getDemoLayoutFile(string layoutName)
        {
            string ret = Path.GetFileNameWithoutExtension(layoutName);
            ret += ".ltlayout";
            return Path.Combine(demoLayoutBasePath, ret);
        }
        /// <summary>
        /// Works the same way as getDemoLayoutFile but adds ".ltproj" and uses demoProjectBasePath.
        /// For example, "demo.ltproj" resolves to demoProjectBasePath\demo.ltproj.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string getDemoProjFile(string projName)
        {
            string ret = Path.GetFileNameWithoutExtension(projName);
            ret += ".ltproj";
           string ret1 = Path.Combine(demoProjectBasePath, ret);

            return ret1;

        }
        /// <summary>
        /// Unlike the other two helpers, the guide name is kept whole and used as a folder. For
        /// example, "Guide1" gives demoGuideBasePath\Guide1\index.html.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string getDemoGuideFile(string demoGuideName)
        {
            string ret = Path.Combine(demoGuideBasePath, demoGuideName);
            ret = Path.Combine(ret,"index.html");
            return ret;
        }


        /// <summary>
        /// BeginInvoke queues the work to run on the UI thread after the click handler returns, so
        /// the menu closes before loading begins.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void loadDemoConfig(string demoName, string projFile, string demoGuide)
        {
            BeginInvoke(new MethodInvoker(delegate
            {
                setStatusBarText(string.Format("attempting to open demo {0} ... ", demoName));

                // The project and guide paths are passed on exactly as the caller gave them.
                loadProjAndGuide(projFile, demoGuide);

                // The loop runs 40 passes of 250 ms, which is about 10 seconds. Integer division
                // gives the countdown: i=0 shows 10, i=1 to 4 show 9, and i=37 to 39 show 0.
                // DoEvents on each pass keeps the window responsive during the Sleep calls.
                for (int i = 0; i < 40; i++)
                {
                    setStatusBarText(string.Format("starting  {0} in {1} seconds ...",demoName, (40-i)/4) );
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(250);
                }

                
                setStatusBarText(string.Format("Demo {0} is running",demoName));

            }));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void experimentalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The clicked item's Text becomes the demo name in the status messages. The relative
            // paths are resolved against the process's current directory.
            loadDemoConfig(((ToolStripItem)sender).Text,
                        @".\data\Demos\002\eightrail_allon.ltproj", 
                        @".\data\Demos\002\eightrail_allon_guide.htm");
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private void supervisorUVFaultsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Here the project path has no extension, unlike the handler above. It reaches
            // loadProjAndGuide unchanged.
            loadDemoConfig(((ToolStripItem)sender).Text,
                        @".\data\Demos\004\eightrail_180603_FaultDemo",
                        @".\data\Demos\004\tst1.html");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void mfrconfigcontrolnselToolStripMenuItem_Click(object sender, EventArgs e)
        {
            loadDemoConfig(((ToolStripItem)sender).Text,
                        @".\data\Demos\004\eightrail_180603_FaultDemo",
                        @".\data\Demos\004\2978_0_6_subindex_9_nsel_prop.htm");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void mfrconfigallcontrolpolarityToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This item pairs the same project as the other fault demos with a guide from a
            // different demo folder.
            loadDemoConfig(((ToolStripItem)sender).Text,
                        @".\data\Demos\004\eightrail_180603_FaultDemo",
                        @".\data\Demos\007\mfr_config_all_control_polarity.htm");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void onoffconfigbiaspowerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            loadDemoConfig(((ToolStripItem)sender).Text,
                        @".\data\Demos\004\eightrail_180603_FaultDemo",
                        @".\data\Demos\004\2978_0_6_subindex_9_on__off_config__prop.htm");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void supervisorOVFaultsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            loadDemoConfig(((ToolStripItem)sender).Text,
                        @".\data\Demos\004\eightrail_180603_FaultDemo",
                        @".\data\Demos\004\2978_ov.htm");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void aDCFaultsOTFAULTToolStripMenuItem_Click(object sender, EventArgs e)
        {
            loadDemoConfig(((ToolStripItem)sender).Text,
                        @".\data\Demos\004\eightrail_180603_FaultDemo",
                        @".\data\Demos\004\2978_otfault.htm");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void sequencerSequencingDelaysToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This demo uses its own project from another demo folder, again given without an
            // extension.
            loadDemoConfig(((ToolStripItem)sender).Text,
                        @".\data\Demos\008\eightrail_2980_mfr_lim_nsel",
                        @".\data\Demos\008\2980_turnon_delay.htm");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void faultSharingDiagramToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the fault-sharing panel directly; no demo project is loaded.
            ShowFaultSharingPanel();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void faultSharingXxxxToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void marginerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BeginInvoke(new MethodInvoker(delegate
            {
            }));
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private void simpleCase22ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The outer BeginInvoke and the one inside loadDemoConfig each queue a message, so
            // loading starts two message-loop turns after the click. The sender is captured by the
            // closure and cast when the delegate runs.
            BeginInvoke(new MethodInvoker(delegate
            {
                loadDemoConfig(((ToolStripItem)sender).Text,
                            @".\data\Demos\015_Directional_Fault_Propagation\2980_mfg_dual_hierarchy_mixed_polarity",
                            ".\\data\\Demos\\015_Directional_Fault_Propagation\\17_mixedPolarityOVtoUV__2980.html");
            }));
         }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private void advancedCase242ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BeginInvoke(new MethodInvoker(delegate
            {
                // This uses the same project as the simple case but a different guide page.
                loadDemoConfig(((ToolStripItem)sender).Text,
                            @".\data\Demos\015_Directional_Fault_Propagation\2980_mfg_dual_hierarchy_mixed_polarity",
                            ".\\data\\Demos\\015_Directional_Fault_Propagation\\18_mixedPolarityOVBiggerSystemsFuncGEN.html");
            }));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void advancedCaseDirectionalGroupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BeginInvoke(new MethodInvoker(delegate
            {
                // Same double-queued pattern, with a larger project and its own guide.
                loadDemoConfig(((ToolStripItem)sender).Text,
                            @".\data\Demos\015_Directional_Fault_Propagation\2980_mfg_setup_mixed_polarity_bigger_system_frxs_sts",
                            ".\\data\\Demos\\015_Directional_Fault_Propagation\\19_OVADVv_2980.html");
            }));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void onOffConfigurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // When the focused chip has no on/off configuration, the user is told its type and
            // nothing else happens, not even the refresh at the end.
            if (!shouldShowOnOffConfigTool)
            {
                MessageBox.Show(string.Format("{0} doesn't have the OnOffConfig property.", chipInfo.MfrType));
                return;
            }
            try
            {
                // Chip families are tested in order and the first match wins, so a chip that
                // satisfies more than one test gets the tool of the earlier branch. Each branch
                // follows the same steps with its own tool singleton.
                if (chipInfo.Is2978Equivalent 
                    || chipInfo.MfrType == eMfrType.Obderen2977
                    || chipInfo.MfrType == eMfrType.Ltm2987
                    || chipInfo.MfrType == eMfrType.Obderen2980
                    || chipInfo.MfrType == eMfrType.Obderen2980_24
                    || chipInfo.MfrType == eMfrType.Obderen2979 
                    )
                {
                    // If that tool is already open, it is brought to the front and the handler
                    // returns at once. That return also skips the register refresh at the end.
                    if (Obderen2978OnOffConfigTool.Instance.IsHandleCreated && Obderen2978OnOffConfigTool.Instance.Visible) { Obderen2978OnOffConfigTool.Instance.BringToFront(); return; }
                    // A missing focus or a focus that is not a device page stops the handler
                    // before the dialog opens. Only the not-a-page case shows a message.
                    if (ObjectFactory.GetInstance<IApplicationController>().FocusedSubject == null) return;
                    if (!ObjectFactory.GetInstance<IApplicationController>().FocusedSubject.IsDevicePage)
                    {
                        MessageBox.Show("Focus must be a chip page.");
                        return;
                    }
                    IDevicePage page = ObjectFactory.GetInstance<IApplicationController>().FocusedSubject.DevicePage;
                    if (page == null) return;
                    Obderen2978OnOffConfigTool tool = Obderen2978OnOffConfigTool.Instance;
                    // Settings are copied to the page's property bags only when the dialog returns
                    // OK. A copy failure is reported by its own catch, so the refresh below still
                    // runs.
                    if (DialogResult.OK == tool.ShowModal(this, page))
                    {
                        try
                        {
                            tool.CopySettingsToPropBags(page);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(string.Format("Error saving settings to property bags: {0}", ex.Message));
                        }
                    }
                }
                else if (Is2974 || chipInfo.MfrType == eMfrType.Obderen2975 || chipInfo.MfrType == eMfrType.Ltm4673)
                {
                    // This branch covers the 2974 group and follows the same steps as the branch
                    // above, using the 2974 tool.
                    if (Obderen2974OnOffConfigTool.Instance.IsHandleCreated && Obderen2974OnOffConfigTool.Instance.Visible) { Obderen2974OnOffConfigTool.Instance.BringToFront(); return; }
                    if (ObjectFactory.GetInstance<IApplicationController>().FocusedSubject == null) return;
                    if (!ObjectFactory.GetInstance<IApplicationController>().FocusedSubject.IsDevicePage)
                    {
                        MessageBox.Show("Focus must be a chip page.");
                        return;
                    }
                    IDevicePage page = ObjectFactory.GetInstance<IApplicationController>().FocusedSubject.DevicePage;
                    if (page == null) return;
                    Obderen2974OnOffConfigTool tool = Obderen2974OnOffConfigTool.Instance;
                    if (DialogResult.OK == tool.ShowModal(this, page))
                    {
                        try
                        {
                            tool.CopySettingsToPropBags(page);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(string.Format("Error saving settings to property bags: {0}", ex.Message));
                        }
                    }
                }
                else if (IsDerivedFrom2972)
                {
                    // This branch covers chips derived from the 2972 and follows the same steps,
                    // using the 2972 tool.
                    if (Obderen2972OnOffConfigTool.Instance.IsHandleCreated && Obderen2972OnOffConfigTool.Instance.Visible) { Obderen2972OnOffConfigTool.Instance.BringToFront(); return; }
                    if (ObjectFactory.GetInstance<IApplicationController>().FocusedSubject == null) return;
                    if (!ObjectFactory.GetInstance<IApplicationController>().FocusedSubject.IsDevicePage)
                    {
                        MessageBox.Show("Focus must be a chip page.");
                        return;
                    }
                    IDevicePage page = ObjectFactory.GetInstance<IApplicationController>().FocusedSubject.DevicePage;
                    if (page == null) return;
                    Obderen2972OnOffConfigTool tool = Obderen2972OnOffConfigTool.Instance;
                    if (DialogResult.OK == tool.ShowModal(this, page))
                    {
                        try
                        {
                            tool.CopySettingsToPropBags(page);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(string.Format("Error saving settings to property bags: {0}", ex.Message));
                        }
                    }
                }
                else if(chipInfo.Is388x)
                {
                    // This branch covers the 388x family and follows the same steps, using the
                    // 388x tool.
                    if (Obderen388xOnOffConfigTool.Instance.IsHandleCreated && Obderen388xOnOffConfigTool.Instance.Visible) { Obderen388xOnOffConfigTool.Instance.BringToFront(); return; }
                    if (ObjectFactory.GetInstance<IApplicationController>().FocusedSubject == null) return;
                    if (!ObjectFactory.GetInstance<IApplicationController>().FocusedSubject.IsDevicePage)
                    {
                        MessageBox.Show("Focus must be a chip page.");
                        return;
                    }
                    IDevicePage page = ObjectFactory.GetInstance<IApplicationController>().FocusedSubject.DevicePage;
                    if (page == null) return;
                    Obderen388xOnOffConfigTool tool = Obderen388xOnOffConfigTool.Instance;
                    if (DialogResult.OK == tool.ShowModal(this, page))
                    {
                        try
                        {
                            tool.CopySettingsToPropBags(page);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(string.Format("Error saving settings to property bags: {0}", ex.Message));
                        }
                    }
                }
                // The refresh request goes out after any branch that did not return early,
                // including when no chip family matched.
                ObjectFactory.GetInstance<IEventPublisher>().AsyncNotifyRegisterRefresh();
            }
            catch (Exception ex)
            {
                // Exceptions raised while checking the chip or opening a tool are shown here.
                // Exceptions from copying settings are already reported inside each branch.
                MessageBox.Show(ex.Message);
            }
        }

        #endregion

        #region launch demo

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void timePermittingToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }
        #endregion launch demo
    }
}
