/*
 * Runs a board bring-up sequence through _debugger, either one step per click or in a loop until a
 * step fails or none remain, and also loads project files, connects or disconnects DACs across
 * chips, and starts board checkout. singleStep moves the step cursor: _presentStep becomes
 * _lastStep and the debugger's returned step becomes _presentStep. The run paths set the flags
 * _initialized, _debugging, _doneSingle and _failures, and updateGui reads those flags and the
 * step cursor to enable buttons and show fault hints. goUnTilFaultThread sends all its UI work
 * through BeginInvoke or Invoke, while the click handlers update the UI directly.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Windows.Forms;

using Linear.Common;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Engine;
using OBDEREN.PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using PRINOMEX.PropertyStuff;

#pragma warning disable 169

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    using BringUpRecipe = BoardBringUpTool.BringUpRecipe;
    using DebuggerSequenceStep = BoardBringUpTool.BringUpStepBase;

    public partial class BoardBringUpTool : AdjustableToolPanel, IListener<HierarchyChanged>, ISystemObserver
    {
        /// <summary>
        /// Queues the message box and a later refresh on the control's UI thread and returns at
        /// once. updateGui runs only after the user dismisses the box.
        /// </summary>
        private void displayMessage(string msg)
        {
            this.BeginInvoke(new MethodInvoker(
                delegate
                {
                    MessageBox.Show(msg);
                    updateGui();
                }));
        }
        /// <summary>
        /// Queues updateGui on the UI thread without waiting for it to run, so callers on other
        /// threads can use it.
        /// </summary>
        private void asyncUpdateGui()
        {
            this.BeginInvoke(new MethodInvoker(updateGui));
        }
        /// <summary>
        /// Calls singleStep repeatedly until a step reports failure or no next step remains, then
        /// clears _initialized. Before each following step it waits at least that step's required
        /// delay, timed from after the status label update was queued.
        /// </summary>
        private void goUnTilFaultThread()
        {
            // Stepping state must already exist, set up by an earlier Single Step, before a run
            // can start.
            if (!_initialized)
            {
                displayMessage("Please press \"Single Step\"");
                return;
            }
            bool success = false, cont= false;
            try
            {
                // Telemetry is paused only when this option is set, and the finally block resumes
                // it under the same check.
                if (this._suspendTelemetryDuringGo)
                {
                    var ctrl = ObjectFactory.GetInstance<IApplicationController>();
                    ctrl.PauseTelemetry();
                }
                // While _debugging is true, updateGui disables both step buttons.
                _debugging = true;
                asyncUpdateGui();
                // watch times the wait between steps and restarts on every pass, while watch2
                // keeps the total run time for the status label.
                var watch = new Stopwatch();
                watch.Start();
                var watch2 = new Stopwatch();
                watch2.Start();

                int steps = 0;
                do
                {
                    cont = singleStep();
                    // singleStep returns false when the step failed, so the failed step's page is
                    // selected on the UI thread.
                    if (!cont && _lastStep != null && _lastStep.PageInfo != null)
                    {
                        this.BeginInvoke(new MethodInvoker(
                            delegate
                            {
                                selectFailedPage();
                            }));
                    }
                    ++steps;

                    // By now singleStep has moved _presentStep on to the following step. It is
                    // null at the end of the sequence, and if the debugger threw it is the same
                    // step again.
                    DebuggerSequenceStep nextStep = _presentStep;
                    var s1 = nextStep == null ? "finished" : $"next step: {nextStep.StepName}";
                    // Elapsed time is shown in seconds, so for example 2500 ms appears as 2.5.
                    var status = $"{s1}, steps: {steps}, elapsed= {watch2.ElapsedMilliseconds / 1000.0d}";
                    this.BeginInvoke(new MethodInvoker(
                        delegate
                        {
                            lblChipStatus.Text = status;
                        }));

                    watch.Reset();
                    watch.Start();
                    float requiredDelay = 0;
                    if (nextStep != null)
                    {
                        // Invoke is synchronous, so requiredDelay holds the step's delay, read on
                        // the UI thread, before the wait loop below checks it.
                        this.Invoke(new MethodInvoker(
                            delegate
                            {
                                requiredDelay = nextStep.GetRequiredDelay();
                            }));
                    }
                    while (nextStep != null && watch.ElapsedMilliseconds < requiredDelay) ;
                } while (_presentStep != null && cont);
                success = cont;
            }
            catch (Exception ex)
            {
                // When an exception escapes the loop, the page of the step that would run next is
                // selected before the error text is shown.
                if (_presentStep != null && _presentStep.PageInfo != null)
                {
                    var page = _presentStep.PageInfo;
                    var ctrl = ObjectFactory.GetInstance<IApplicationController>();
                    ctrl.SelectPage(page.Page1.PageRef, false, false);
                }
                displayMessage(ex.Message);
            }
            finally
            {
                // This cleanup runs on both success and error. After it, another run or step is
                // refused until stepping is set up again.
                _initialized = false;
                _debugging = false;
                // _failures turns on the troubleshooting group in updateGui. It is set only when
                // the loop ended without a successful last step.
                if (!cont)
                {
                    _failures = true;
                }
                if (this._suspendTelemetryDuringGo)
                {
                    var ctrl = ObjectFactory.GetInstance<IApplicationController>();
                    ctrl.ResumeTelemetry();
                }
            }
            asyncUpdateGui();
        }
        /// <summary>
        /// Selects the page of the step that just ran, then opens ShowWTF if that page has faults
        /// or warnings, or otherwise ShowWhyAmIOff if the page is off. For an
        /// IncrementalRailBringUpSequence step, the RailUp and Problems values of its
        /// SequenceDebuggerItem replace the page's own on state and fault state.
        /// </summary>
        private void selectFailedPage()
        {
            if (_lastStep != null)
            {
                var page = this._lastStep.PageInfo;
                var presentOff = !this._lastStep.PageInfo.IsOn;
                // Good and Indifferent both count as no trouble, and every other FaultWarnState
                // counts as trouble.
                var presentTroubles = _lastStep.PageInfo.FaultWarnState != BoardBringUpTool.PageInfo.eFaultWarnState.Good &&
                               _lastStep.PageInfo.FaultWarnState != BoardBringUpTool.PageInfo.eFaultWarnState.Indifferent;
                if (_lastStep is IncrementalRailBringUpSequence)
                {
                    var j = (_lastStep as IncrementalRailBringUpSequence);
                    presentOff = !j.SequenceDebuggerItem.RailUp;
                    presentTroubles = j.SequenceDebuggerItem.Problems;
                }
                var objectFactory = ObjectFactory.GetInstance<IPagePropertyRegistry>();
                var bag = objectFactory.GetPageBag(this._lastStep.PageInfo.Page1.PageRef);
                var troubleCode = bag.AllFaultsAndWarnings;
                var ctrl = ObjectFactory.GetInstance<IApplicationController>();
                ctrl.SelectPage(page.Page1.PageRef, false, false);
                if (presentTroubles)
                {
                    var shell = ObjectFactory.GetInstance<IApplicationShell>();
                    shell.ShowWTF();
                }
                else if (presentOff)
                {
                    var shell = ObjectFactory.GetInstance<IApplicationShell>();
                    shell.ShowWhyAmIOff();
                }
            }
        }
        /// <summary>
        /// Shows the wait cursor around GoUntilFault, passing the state of the suspend-polling
        /// checkbox, and the finally block clears the cursor even if the call throws.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            Application.UseWaitCursor = true;
            try
            {
                this.GoUntilFault(chkSuspsendPollingDuringGo.Checked);
            }
            finally
            {
                Application.UseWaitCursor = false;
            }
        }
        /// <summary>
        /// Rebuilds the button states and indicators from the shared flags. It touches controls
        /// directly, so code on other threads must queue it through BeginInvoke. The step buttons
        /// are enabled only when stepping is set up and no step is running.
        /// </summary>
        [SuppressMessage("ReSharper", "HeuristicUnreachableCode")]
        private void updateGui()
        {
            var dbgEnabled = !_debugging && _initialized;
            btnSingleStep.Enabled = dbgEnabled;
            btnContinue.Enabled = dbgEnabled;
            btnStartStopRipple.Text = _measuringRipple ? "Stop Ripple" : "Start Ripple";
            groupBox6.Visible = _failures;
            // Fault hints are refreshed only after a failure, and only when the present step is
            // tied to a page.
            if (_failures && _presentStep != null && _presentStep.PageInfo != null)
            {
                var presentOff = !this._presentStep.PageInfo.IsOn;
                var presentTroubles = _presentStep.PageInfo.FaultWarnState != BoardBringUpTool.PageInfo.eFaultWarnState.Good &&
                               _presentStep.PageInfo.FaultWarnState != BoardBringUpTool.PageInfo.eFaultWarnState.Indifferent;
                // As in selectFailedPage, a rail step's SequenceDebuggerItem decides the off state
                // and the trouble state.
                if (_presentStep is IncrementalRailBringUpSequence)
                {
                    var j = (_presentStep as IncrementalRailBringUpSequence);
                    presentOff = !j.SequenceDebuggerItem.RailUp;
                    presentTroubles = j.SequenceDebuggerItem.Problems;
                }
                // The ramp-issue link is shown if any one of DAC_SATURATED, TON_MAX_FAULT or
                // VOUT_OV_FAULT is set in the page's combined fault and warning flags.
                var tonMax = false;
                {
                    var objectFactory = ObjectFactory.GetInstance<IPagePropertyRegistry>();
                    var bag = objectFactory.GetPageBag(_presentStep.PageInfo.Page1.PageRef);
                    var troubleCode = bag.AllFaultsAndWarnings;
                    if (troubleCode.HasFlag(eChannelFaults.DAC_SATURATED))
                    {
                        tonMax = true;
                    }
                    if (troubleCode.HasFlag(eChannelFaults.TON_MAX_FAULT))
                    {
                        tonMax = true;
                    }
                    if (troubleCode.HasFlag(eChannelFaults.VOUT_OV_FAULT))
                    {
                        tonMax = true;
                    }
                }
                lblBringupFaultsWarns.Visible = linkWTF.Visible = presentTroubles;
                lblChannelOff.Visible = lblChannelOffOr.Visible = linkViewOnOffConfig.Visible =
                    linkWhyAmIOff.Visible = presentOff;
                lblRampIssue.Visible = linkRampDebugger.Visible = tonMax;
            }
            var s = "undefined state, how did you get here?";
            // Any _lastAction value other than these three throws, so a new Action member needs a
            // case here.
            switch (_lastAction)
            {
                case Action.softOff:
                    s = "Off";
                    break;
                case Action.On:
                    s = "On";
                    break;
                case Action.Toggle:
                    s = "Toggle";
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
            chkBringupActOnEnter.Text = $"Generate events \"{s}\"s during step procedure";
            this.Update();
        }
        /// <summary>
        /// Runs exactly one step on the UI thread, with the same precondition as the run loop, and
        /// selects the failed page when the step fails.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (!_initialized)
            {
                MessageBox.Show("Please press \"Single Step\"");
                return;
            }
            Application.UseWaitCursor = true;
            _debugging = true;
            var next = false;
            updateGui();
            try
            {
                next = singleStep();
                if (_lastStep != null && _lastStep.PageInfo != null && !next)
                {
                    selectFailedPage();
                }
            }
            finally
            {
                var done = _doneSingle && next;
                // Stepping stays enabled only when the step succeeded and steps remain. A success
                // on the final step sets _doneSingle and clears it, and a failure also clears it.
                _initialized = next && !_doneSingle;
                _debugging = false;
                if (!next)
                {
                    _failures = true;
                }
                updateGui();
                Application.UseWaitCursor = false;
            }
        }
        /// <summary>
        /// Runs one step through _debugger.SingleStep, which reports the following step through the
        /// ref nextStep, then moves the cursor on. It returns the debugger's success flag, and an
        /// exception counts as false.
        /// </summary>
        private bool singleStep()
        {
            DebuggerSequenceStep nextStep = null;
            _singleStepping = true;
            bool success = false;
            try
            {
                if (_presentStep == _lastStep && _presentStep != null)
                {
                    this.Invoke(new MethodInvoker(
                        delegate
                        {
                        }));
                }
                success = _debugger.SingleStep(_debugRecipe, _presentStep, new StepStatusHandler(), ref nextStep);
                // The sequence counts as done only when the step succeeded and the debugger gave
                // no following step.
                _doneSingle = success && nextStep == null;
                var stepName = string.Empty;
                if (!success)
                {
                    stepName = $"Step failed: {_presentStep.StepName}";
                }
                else
                {
                    stepName = _doneSingle ? "finished" : $" Next step: {nextStep.StepName}";
                }
                var pStep = _presentStep;
                this.BeginInvoke(new MethodInvoker(
                    delegate
                    {
                        if ((pStep != null))
                        {
                        }
                    }));
            }
            catch (Exception)
            {
                // When SingleStep throws, nextStep is set back to the current step, so the cursor
                // stays on it and the next call tries the same step again.
                nextStep = _presentStep;
            }
            _lastStep = _presentStep;
            _presentStep = nextStep;
            // A null next step clears _initialized, which disables the step buttons and makes both
            // run paths refuse to step.
            if (_presentStep == null)
            {
                _initialized = false;
                _doneSingle = true;
            }
            return success;
        }

        private void listView1_MouseClick(object sender, MouseEventArgs e)
        {
            var p = e.Button;
        }

        /// <summary>
        /// DACs are disconnected only when the all-channels option is selected, and otherwise the
        /// click does nothing.
        /// </summary>
        private void btnDisconnectDACs_Click(object sender, EventArgs e)
        {
            if (this.radioAllChannels.Checked)
            {
                this.connectAllDacs(false);
            }
        }
        /// <summary>
        /// Returns without doing anything when no chip is online or the hierarchy has no chips.
        /// Otherwise it copies the user-visible chips while holding the comms lock and passes the
        /// list on.
        /// </summary>
        private void connectAllDacs(bool connect)
        {
            var h = ObjectFactory.GetInstance<IProjectHierarchy>();
            if (!h.AnyOnline || h.NumChips == 0)
            {
                return;
            }
            var all = new List<IChip>();
            using (h.DisposableLockWithComms)
            {
                foreach (var chip in h.AllUserVisibleChips)
                {
                    all.Add(chip);
                }
                this.groupDACConnect(connect, all);
            }
        }
        /// <summary>
        /// Skips chips that are not standard PMBus devices. For each other chip it reads the PAGE
        /// register, calls ConnectDac on every page not marked IgnoreInBoardBringUpSequence, then
        /// writes the saved PAGE value back, so the chip's selected page ends where it started.
        /// </summary>
        private void groupDACConnect(bool connect, IEnumerable<IChip> chips)
        {
            var h = ObjectFactory.GetInstance<IProjectHierarchy>();
            using (h.DisposableLockWithComms)
            {
                using (h.FirstChip.UsingTemporaryConnection)
                {
                    foreach (var c in chips)
                    {
                        if (!c.GetChipInfo.IsStandardPmbusDevice)
                        {
                            continue;
                        }
                        using (c.UsingTemporaryMuxConnection)
                        {
                            // All bus traffic goes through the first chip's SMBus transport,
                            // addressed by each chip's own address, inside that chip's temporary
                            // mux connection.
                            var page = h.FirstChip.Transport.SmBusTransport.ReadByte(c.Address, CltPmbusCommand.PAGE);
                            foreach (var page1 in c.DevicePages)
                            {
                                if (page1.IgnoreInBoardBringUpSequence)
                                {
                                    continue;
                                }
                                page1.ConnectDac(connect);
                            }
                            h.FirstChip.Transport.SmBusTransport.WriteByte(c.Address, CltPmbusCommand.PAGE, page);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Connects the DACs of all user-visible chips when the all-channels option is selected,
        /// using the same online and chip-count checks as connectAllDacs.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            if (this.radioAllChannels.Checked)
            {
                var h = ObjectFactory.GetInstance<IProjectHierarchy>();
                if (!h.AnyOnline || h.NumChips == 0)
                {
                    return;
                }
                var all = new List<IChip>();
                using (h.DisposableLockWithComms)
                {
                    foreach (var chip in h.AllUserVisibleChips)
                    {
                        all.Add(chip);
                    }
                    this.groupDACConnect(true, all);
                }
            }
        }

        /// <summary>
        /// loadFile shows its own errors, so once the user presses OK, SystemOnline is set whether
        /// or not the project opened.
        /// </summary>
        private void btnBrowseForProject_Click(object sender, EventArgs e)
        {
            openFileDialog1.RestoreDirectory = true;
            openFileDialog1.Title = "Select a project file";
            openFileDialog1.Filter = "Supported Project Types (*.xml, *.dip, *.csv)|*.xml;*.dip;*.csv|All files (*.*)|*.*";
            var ans =this.openFileDialog1.ShowDialog();
            if (ans == DialogResult.OK)
            {
                this.txtProjectFile.Text = this.openFileDialog1.FileName;
                loadFile();
                var ac = ObjectFactory.GetInstance<IApplicationController>();
                ac.SystemOnline = true;
            }
            updateGui();
        }

        /// <summary>
        /// _fileLoaded is cleared first and set again only when the file exists and OpenProject
        /// returns true. Any failure is shown in a message box, and the display is refreshed in
        /// both cases.
        /// </summary>
        private void loadFile()
        {
            this._fileLoaded = false;
            try
            {
                if (!File.Exists(txtProjectFile.Text))
                {
                    throw new FileNotFoundException($"Cannot find the project file", txtProjectFile.Text);
                }
                var ctrl = ObjectFactory.GetInstance<IApplicationController >();
                if (!ctrl.OpenProject(txtProjectFile.Text))
                {
                    throw new Exception($"Problem reading the project file , \"{txtProjectFile.Text}\"");
                }
                this._newFileLoad = true;
                _fileLoaded = true;
                updateFileInfo();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            updateGui();
        }
        private void updateFileInfo()
        {
            var hierarchy = ObjectFactory.GetInstance<IProjectHierarchy>();
        }

        /// <summary>
        /// Switches the tab control to its second tab, which is index 1.
        /// </summary>
        private void button3_Click_1(object sender, EventArgs e)
        {
            tabControl1.SelectedIndex = 1;
        }

        /// <summary>
        /// Any exception from checkoutBoard is shown in a message box, and the finally block always
        /// clears the wait cursor.
        /// </summary>
        private void btnBoardCheckout_Click(object sender, EventArgs e)
        {
            try
            {
                Application.UseWaitCursor = true;
                this.checkoutBoard();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                Application.UseWaitCursor = false;
            }
        }
    }
}
