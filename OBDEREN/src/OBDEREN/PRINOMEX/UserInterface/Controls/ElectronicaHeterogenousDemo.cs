/*
 * Runs a self-advancing, looping on-screen demo over the loaded project and hosts a hidden
 * settings group of spinners with a shared slider. The start button, or the loop preference
 * through UpdateLoopStatus, calls StartDemo. StartDemo runs InitObjects to fetch the main form,
 * hierarchy and commander and to reset the state to Idle. The advancer's Advance event then drives
 * AdvanceDemoState, which moves eDemoState forward one member per call, shows a message, sends a
 * hierarchy-wide operation and requests the next step with a delay. Cancellation is the shared
 * _requestCancelDemo flag, checked at the top of each step and inside the long waiting loops.
 * CancelDemo pumps messages until the state machine reaches a resting state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Engine;
using OBDEREN.PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using OBDEREN.PRINOMEX.UserInterface.Menus;
using Linear.Common;
using Linear.Common.GUI;
using Linear.Common.Interfaces;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    public class ElectronicaHeterogenousDemo : AdjustableToolPanel, ISystemObserver
    {
        #region fields

        /// <summary>
        /// Paces the script: its Advance event calls AdvanceDemoState, and each step ends by
        /// calling AdvanceIn with a delay in milliseconds.
        /// </summary>
        private Advancer _advancer;
        /// <summary>
        /// Set after the first unregister so the publisher is only asked to drop this observer
        /// once.
        /// </summary>
        private bool _unregistered;
        /// <summary>
        /// Five-second timer whose tick switches itself off and ends the current annotation, so one
        /// start gives one tick.
        /// </summary>
        private System.Windows.Forms.Timer _popTimer;

        private System.ComponentModel.IContainer components;
        private ScreenAnnotation _screenAnnotation;
        private IProjectHierarchy _hierarchy;
        private HierarchyCommander _commander;

        /// <summary>
        /// Current script step. AdvanceDemoState adds 1 to it before acting, so the member order of
        /// eDemoState is the order the demo plays in.
        /// </summary>
        private eDemoState _demoState;
        private System.Windows.Forms.Button btnStartDemo;
        private FaultWatcher _faultWatcher;
        /// <summary>
        /// Set by the fault watcher callback and cleared in PromptForFault; ShowFault reads it to
        /// choose between the fault story and the no-fault message.
        /// </summary>
        private bool _faultOccurred;
        private PresentationWatcher _presentationWatcher;
        /// <summary>
        /// Details of the last reported fault (faulted page, screen point, fault text), read only
        /// inside ShowFault.
        /// </summary>
        private FaultWatcher.FaultEventArgs _faultEventArgs;
        private System.Windows.Forms.TrackBar tracker;
        /// <summary>
        /// The spinner that the shared slider currently edits, or null when focus is elsewhere in
        /// the settings group.
        /// </summary>
        private LTNumSpinner _trackControl;
        private GroupBox groupBox1;
        private Label label2;
        private Label label1;
        private LTNumSpinner spinNomVoltage;
        private Label label5;
        private Label label6;
        private LTNumSpinner spinnerRampTimeMs;
        private Label label3;
        private Label label4;
        private LTNumSpinner spinnerOnDelayMs;
        /// <summary>
        /// Re-entry guard for updateTrackerFromControl; it only stops that method from calling into
        /// itself through a ValueChanged chain.
        /// </summary>
        private bool _updateingTrackerFromControl = false;
        /// <summary>
        /// Re-entry guard for updateControlFromTracker, the mirror of the flag above.
        /// </summary>
        private bool _updateingControlFromTracker = false;
        /// <summary>
        /// Whether the demo is meant to be running. The button toggles it, and UpdateLoopStatus
        /// copies it from the loop preference.
        /// </summary>
        private bool _lastLoopInDemoMode;
        /// <summary>
        /// Set by CancelDemo and cleared only by InitObjects. AdvanceDemoState and
        /// CheckNotCancelled stop the script when it is true.
        /// </summary>
        private bool _requestCancelDemo;
        /// <summary>
        /// Owner window for most annotations, filled by InitObjects; it is null until the demo has
        /// been started once.
        /// </summary>
        private Form _mainAppForm;

        #endregion

        /// <summary>
        /// Script order of the demo. Because AdvanceDemoState uses _demoState + 1, inserting,
        /// removing or reordering a member changes which case runs next. Idle is the first member,
        /// so a freshly reset demo steps straight to Powerpoint, and Done steps to NextShowIn, the
        /// last member.
        /// </summary>
        public enum eDemoState
        {
            Idle,
            Powerpoint,
            DemoIntro,
            DemoIntro2,
            AllOffPreview,
            AllOff,
            AllOnPreview,
            AllOn,
            AccuracyStatement,
            MarginHighPreview,
            MarginHigh,
            MarginLowPreview,
            MarginLow,
            OnSecondTimePreview,
            OnSecondTime,
            PromptForFault,
            ShowFault,
            FaultRetrySummary,
            FaultRetrySummary2,
            DemoEndSummary,
            Done,
            NextShowIn
        }

        #region ctor
        /// <summary>
        /// Builds the annotation and presentation watcher before the designer code, then wires the
        /// annotation's Advanced and Cancelled events and the advancer's Advance event. It also
        /// registers this panel as a system observer; the matching UnRegister call is made only
        /// from the finalizer through unregister.
        /// </summary>
        public ElectronicaHeterogenousDemo()
        {
            _screenAnnotation = new ScreenAnnotation();
            _presentationWatcher = new PresentationWatcher();
            InitializeComponent();
            _popTimer = new System.Windows.Forms.Timer();
            _popTimer.Interval = 5 * 1000;
            _popTimer.Enabled = false;
            _popTimer.Tick += new System.EventHandler(this._popTimer_Tick);


            _advancer = new Advancer(_screenAnnotation);
            _screenAnnotation.Advanced += new EventHandler(_screenAnnotation_Advanced);
            _screenAnnotation.Cancelled += new EventHandler(_screenAnnotation_Cancelled);
            _advancer.Advance += new EventHandler(_advancer_Advance);
            ObjectFactory.GetInstance<IEventPublisher>().RegisterForSystemEvents(this);
        }

        /// <summary>
        /// Returns the first direct child of groupBox1 that has focus, or null. Controls nested
        /// deeper than the group are not searched.
        /// </summary>
        private Control focusedControl
        {
            get
            {
                foreach (Control control in groupBox1.Controls)
                {
                    if (control.Focused)
                    {
                        return control;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// The annotation's cancel request goes through the full CancelDemo path, which blocks
        /// while pumping messages until the script stops.
        /// </summary>
        private void _screenAnnotation_Cancelled(Object sender, EventArgs e)
        {
            CancelDemo();
        }

        /// <summary>
        /// A manual advance from the annotation runs the next step after 100 ms instead of waiting
        /// out the current step's delay.
        /// </summary>
        private void _screenAnnotation_Advanced(Object sender, EventArgs e)
        {
            _advancer.AdvanceIn(100);
        }

        private void unregister()
        {
            if (_unregistered)
            {
                return;
            }

            ObjectFactory.GetInstance<IEventPublisher>().UnRegister(this);
            _unregistered = true;
        }

        /// <summary>
        /// Every scheduled step lands here, so AdvanceDemoState is the single place where the state
        /// changes forward.
        /// </summary>
        private void _advancer_Advance(Object sender, EventArgs e)
        {
            AdvanceDemoState();
        }

        /// <summary>
        /// Finalizer. This is the only shown caller of unregister.
        /// </summary>
        ~ElectronicaHeterogenousDemo()
        {
            unregister();
        }

        /// <summary>
        /// Does its work through Invoke on the control's thread: it disables the timer first so it
        /// does not fire again, then clears the annotation.
        /// </summary>
        private void _popTimer_Tick(Object sender, EventArgs e)
        {
            VoidDelegate del = new VoidDelegate(delegate()
            {
                _popTimer.Enabled = false;
                _screenAnnotation.EndAnnotation();
            });
            Invoke(del);
        }
        #endregion

        #region methods

        /// <summary>
        /// One step of the script. If a cancel is pending, it stops the advancer, clears the
        /// annotation, parks the state at Done and returns without running that case. Otherwise it
        /// increments the state and runs the matching case. Most cases end with AdvanceIn to
        /// schedule the next call. Full loop: DemoEndSummary steps to Done, then to NextShowIn,
        /// which resets to Idle, and the next increment starts again at Powerpoint.
        /// </summary>
        public void AdvanceDemoState()
        {
            Stopwatch watcher = new Stopwatch();
            if (_requestCancelDemo)
            {
                _advancer.Stop();
                _screenAnnotation.EndAnnotation();
                _demoState = eDemoState.Done;
                return;
            }
            else
            {
                // NextShowIn is the last member, so it is never incremented. If its countdown
                // returned early, a further advance re-enters NextShowIn instead of stepping past
                // the end of the enum.
                if (_demoState != eDemoState.NextShowIn)
                    _demoState = _demoState + 1;
            };

            switch (_demoState)
            {
                case eDemoState.Idle:
                    break;
                // Schedules nothing itself. The next step is requested by
                // _presentationWatcher_Closed when the shown presentation closes. The file is
                // looked up next to the executable.
                case eDemoState.Powerpoint:
                    _screenAnnotation.EndAnnotation();
                    _screenAnnotation.SetNumMessages(15);
                    _presentationWatcher = new PresentationWatcher();
                    _presentationWatcher.Closed += new EventHandler(_presentationWatcher_Closed);
                    string movieFile = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Application.ExecutablePath), "LorveRia_Demo_ElectronicaTaiwan_12_3_13.pptx");
                    _presentationWatcher.ShowMovie(_mainAppForm, movieFile);
                    break;
                // Schedules the next step 6 s ahead, then soft-offs all rails and clears system
                // faults before showing the intro with the rail count.
                case eDemoState.DemoIntro:
                    _advancer.AdvanceIn(6000);
                    _commander.AllOperation(eOperation.SoftOff);
                    MenuRegistry.ExecuteCommandForHierarchy<ClearSystemFaultsCommand>();
                    _screenAnnotation.DisplayMessageCentered(_mainAppForm, String.Format("Imagine your assembly line back in 2008. " +
                        "\nOnly one project and {0} channels at the heart of your system. " +
                        "\nPMBus, then still in its infancy, offered the promise of bringing " +
                        "\nreal power monitoring and cross-channel communication to your heterogenous systems.", _hierarchy.NumRails),
                        Color.Navy,
                        4000.0,
                        40);
                    break;
                // Counts visible chips per DeviceType with a linear search over a small list. For
                // example, chips of types A, A, B give MfrCount(A,2) and MfrCount(B,1), which
                // append "including A: 2" and "including B: 1" in first-seen order. In the format,
                // {0} is that suffix and {1} is the rail count.
                case eDemoState.DemoIntro2:
                    _advancer.AdvanceIn(10 * 1000);
                    string sup = String.Empty;
                    List<MfrCount> mfrCounts = new List<MfrCount>();
                    foreach (IChip chip in _hierarchy.AllUserVisibleChips)
                    {
                        bool found = false;
                        foreach (MfrCount mfrCount in mfrCounts)
                        {
                            if (mfrCount.MfrType == chip.DeviceType)
                            {
                                mfrCount.Count++;
                                found = true;
                                break;
                            }
                        }
                        if (!found)
                        {
                            mfrCounts.Add(new MfrCount(chip.DeviceType, 1));
                        }
                    }
                    foreach (MfrCount mfrCount in mfrCounts)
                    {
                        sup += String.Format("\nincluding {0}: {1}", mfrCount.MfrType.ToString().ToUpper(), mfrCount.Count);
                    }
                    _screenAnnotation.DisplayMessageCentered(_mainAppForm, String.Format("Now, your assembly line is more complex than ever with " +
                        "\na wide variety of supply types and {1} channels to integrate in your system. " +
                        "\nLorveRia provides a common voltage-conversion control and telemetry system.{0}",
                        sup, _hierarchy.NumRails),
                    Color.Navy, 2000.0, 30);
                    break;

                // AllOffPreview and AllOff send no command and pass through after 10 ms; the rails
                // were already soft-off from DemoIntro.
                case eDemoState.AllOffPreview:
                    _advancer.AdvanceIn(10);
                    break;

                case eDemoState.AllOff:
                    _advancer.AdvanceIn(10);
                    break;

                case eDemoState.AllOnPreview:
                    _screenAnnotation.DisplayMessageCentered(_mainAppForm, String.Format("When we mark the operation register of every one of our {0} channels as ON, " +
                        "\nwe simply fire one command to every one of our supplies on our new system has all our channels at alt levels as can be seen in the GUI.",
                        _hierarchy.NumRails),
                        Color.Navy, 1000.0, 30);
                    _advancer.AdvanceIn(6000);
                    break;

                // Turns every rail on through the commander, then holds the message for 10 s.
                case eDemoState.AllOn:
                    _commander.AllOperation(eOperation.On);
                    _screenAnnotation.EndAnnotation();
                    _screenAnnotation.DisplayMessageCentered(_mainAppForm, String.Format("All {0} channels are simultaneously On.",
                        _hierarchy.NumRails),
                        Color.Navy, 1000.0, 30);
                    _advancer.AdvanceIn(10 * 1000);
                    break;

                // Reads VOUT_COMMAND and READ_VOUT from the first device page's property bag and
                // reports the difference. For example, commanded 1.00 V and read 1.01 V give 10 mV
                // and 1 %; the "Closeness" line prints the relative error times 100. With a
                // commanded value of 0, the float division gives infinity or NaN instead of
                // throwing.
                case eDemoState.AccuracyStatement:
                    _screenAnnotation.EndAnnotation();
                    PagePropertyBag bag = ObjectFactory.GetInstance<global::PRINOMEX.PropertyStuff.IPagePropertyRegistry>().GetPageBag(_hierarchy.FirstDevicePage.PageRef);
                    int exponent = _hierarchy.FirstDevicePage.WorkingModes.VoutExponentValue;
                    float commandedVOut = bag.GetFieldValue(CltPmbusCommand.VOUT_COMMAND.Name).FloatVal;
                    watcher = new Stopwatch();
                    watcher.Reset();
                    watcher.Start();
                    _advancer.AdvanceIn(15 * 1000);
                    float actualE1 = bag.GetFieldValue(CltPmbusCommand.READ_VOUT.Name).FloatVal;
                    float voutError = (actualE1 - commandedVOut) / commandedVOut;
                    _screenAnnotation.DisplayMessageCentered(_mainAppForm, String.Format("Closed loop accuracy statement for {0}. " +
                        "\nWe command a particular voltage, " +
                        "\nthen check the actual voltage setpoint. " +
                        "\nThe data sheet guarantees a small error if telemetry is checked " +
                        "\nat this low output voltage. " +
                        "\nHere's what we find from reading " +
                        "\ncommanded and actual return values from the device.:" +
                        "\n\nCommanded voltage: {1:F} V" +
                        "\nActual voltage: {2:F} V" +
                        "\nError: {3:F} mV" +
                        "\nCloseness: {4:F} %",
                        _hierarchy.FirstDevicePage.Name, commandedVOut, actualE1, (actualE1 - commandedVOut) * 1000.0, voutError * 100.0),
                        Color.Green, 1000.0, 30, true);
                    break;

                case eDemoState.MarginHighPreview:
                    _screenAnnotation.DisplayMessageCentered(_mainAppForm, String.Format("With the click of a button or the touch of an Ethernet enabled personal communication device, " +
                        "\nwe just gave the ability to see the real time telemetry correctly represented by GUI for all {0} channels",
                        _hierarchy.NumRails),
                        Color.Navy, 1000.0, 30);
                    _advancer.AdvanceIn(4 * 1000);
                    break;

                // Margins all rails high, then circles the telemetry plot. The centre is the
                // rectangle midpoint and the diameter its longer side; for example, (100, 50,
                // 400×300) gives centre (300, 200) and diameter 400. Thread.Sleep then blocks the
                // calling thread for a second before the message appears.
                case eDemoState.MarginHigh:
                    _screenAnnotation.EndAnnotation();
                    _commander.AllOperation(eOperation.MarginHigh);
                    Rectangle r = ObjectFactory.GetInstance<IApplicationController>().GetViewRectangle(eGuiView.TelemetryPlot);
                    Point whereCenter = new Point(r.X + (r.Width / 2), r.Y + (r.Height / 2));
                    double diameter = Math.Max(r.Width, r.Height);
                    _screenAnnotation.HighlightCursor(_mainAppForm, whereCenter, diameter);
                    Thread.Sleep(1000);
                    _screenAnnotation.DisplayMessageCentered(_mainAppForm, String.Format("All {0} channels are margined High accurately.",
                        _hierarchy.NumRails),
                        Color.Navy, 1000.0, 30);
                    _advancer.AdvanceIn(8 * 1000);
                    break;

                case eDemoState.MarginLowPreview:
                    _screenAnnotation.EndAnnotation();
                    _screenAnnotation.DisplayMessageCentered(_mainAppForm, String.Format("Now, suppose that we have reason in our development environment to also check margin conditions ++low" +
                        "\nwe can then simultaneouisly command all {0} channels to marginLow",
                        _hierarchy.NumRails),
                        Color.Navy, 1000.0, 30);
                    _advancer.AdvanceIn(4 * 1000);
                    break;

                // Margins every rail low and moves on after 2 s.
                case eDemoState.MarginLow:
                    _screenAnnotation.EndAnnotation();
                    _commander.AllOperation(eOperation.MarginLow);
                    _advancer.AdvanceIn(2 * 1000);
                    break;

                case eDemoState.OnSecondTimePreview:
                    _screenAnnotation.DisplayMessageCentered(_mainAppForm, String.Format("Now lets go ahead and bring our {0} channels back to nominal. " +
                        "\nWe can also used this command to set something up for a test (or perhaps a demonstration)",
                        _hierarchy.NumRails),
                        Color.Navy, 1000.0, 30);
                    _advancer.AdvanceIn(4 * 1000);
                    break;

                // Returns all rails to On before the fault part of the script.
                case eDemoState.OnSecondTime:
                    _screenAnnotation.EndAnnotation();
                    _commander.AllOperation(eOperation.On);
                    _advancer.AdvanceIn(2 * 1000);
                    break;

                // Clears the fault flag, then starts a new FaultWatcher subscribed to
                // _faultWatcher_FaultOccurred and schedules a 30 s fallback. A reported fault
                // requests an advance after 10 ms from the callback, so ShowFault can run before
                // the window ends.
                case eDemoState.PromptForFault:
                    _faultOccurred = false;
                    _screenAnnotation.EndAnnotation();
                    _screenAnnotation.DisplayMessageCentered(_mainAppForm, String.Format("Suppose instead we make a configuration error here in our {0} channel setup. " +
                        "\nOK, whats the deal? Lets see how the system responds.. " +
                        "\n(It nobody acts bad in next 30 seconds, alas, we'll just change something to make it act bad)",
                        _hierarchy.NumRails),
                        Color.Gold, 1000.0, 30);
                    _faultWatcher = new FaultWatcher(_hierarchy);
                    _faultWatcher.FaultOccurred += new FaultWatcher.FaultEventHandler(_faultWatcher_FaultOccurred);
                    _faultWatcher.Run();
                    _advancer.AdvanceIn(30 * 1000);
                    break;

                // Stops the watcher and unsubscribes; removal with a new delegate works because
                // delegates compare by target and method. With a fault, it highlights the faulted
                // rail, pumps messages for 10 s while the timer shows the elapsed fraction (2500
                // ms gives 0.25), then circles the telemetry plot. With no fault, it sets the
                // state to FaultRetrySummary itself, so the next increment lands on
                // FaultRetrySummary2 and skips the first summary.
                case eDemoState.ShowFault:
                    _screenAnnotation.EndAnnotation();
                    _faultWatcher.Stop();
                    _faultWatcher.FaultOccurred -= new FaultWatcher.FaultEventHandler(_faultWatcher_FaultOccurred);
                    if (_faultOccurred)
                    {
                        _screenAnnotation.EndAnnotation();
                        _screenAnnotation.HighlightCursor(this, _faultEventArgs.ScreenPointOfFaultedRail);
                        string msg = _faultEventArgs.FaultList;
                        string f1 = String.Format("A {0} has failed, " +
                        "\nwe can see {1} in the device itself " +
                        "\nand in the GUI " +
                        "\n(We'll keep trying this fault again for a while)",
                        _faultEventArgs.FaultedPage.Name,
                        msg, 10);
                        _screenAnnotation.DisplayMessageCentered(_mainAppForm, f1, Color.DarkRed, 0, 30);
                        watcher = new Stopwatch();
                        watcher.Start();
                        long tFaultPoorTry = 10 * 1000;
                        // CheckNotCancelled in the condition ends the wait early and, as a side
                        // effect, parks the state at Done for CancelDemo's wait loop.
                        while (watcher.ElapsedMilliseconds < tFaultPoorTry && CheckNotCancelled())
                        {
                            Application.DoEvents();
                            Thread.Sleep(10);
                            _screenAnnotation.DisplayTimer(((double)watcher.ElapsedMilliseconds) / ((double)tFaultPoorTry));
                        }
                        f1 = String.Format("All {0} channels are now ready for action. " +
                        "\nNow lets retry a few times for {1} seconds and then give up. ",
                        _hierarchy.NumRails, msg, 10);
                        r = ObjectFactory.GetInstance<IApplicationController>().GetViewRectangle(eGuiView.TelemetryPlot);
                        whereCenter = new Point(r.X + (r.Width / 2), r.Y + (r.Height / 2));
                        diameter = Math.Max(r.Width, r.Height);
                        _screenAnnotation.HighlightCursor(_mainAppForm, whereCenter, diameter);
                        _screenAnnotation.DisplayMessageCentered(_mainAppForm, f1, Color.Green, 100, 30);
                        if (CheckNotCancelled())
                        {
                            _advancer.AdvanceIn(8 * 1000);
                        }
                    }
                    else
                    {
                        _screenAnnotation.EndAnnotation();
                        _screenAnnotation.DisplayMessageCentered(_mainAppForm,
                        String.Format("Nobody failed during the {0} second window allowed.\nTry again later with one channel configured with max current limit,\n so operation is marginal.", 30));
                        _demoState = eDemoState.FaultRetrySummary;
                        if (CheckNotCancelled())
                        {
                            _advancer.AdvanceIn(4 * 1000);
                        }
                    }
                    break;

                case eDemoState.FaultRetrySummary:
                    _screenAnnotation.EndAnnotation();
                    _screenAnnotation.DisplayMessageCentered(_mainAppForm, String.Format("Well, if you didn't see it, I can summarize. " +
                        "\nSome common problem in a {0} channel system would be that " +
                        "\nthe configuration is wrong and " +
                        "\nthe production workers aren't up to speed on your long configuration files " +
                        "\nso a power good fault shows up at random times. " +
                        "\nIt doesn't show up in tests typically because the fault only occurres at the start, " +
                        "\nwhen the power manager (PMBus component) is always powered, " +
                        "\nbut never at other times. " +
                        "\nIt costs a lot to bring the system back up and so everyone is frustrated.. " +
                        "\nwhat's going on? Is it the test software, test sequence? power supply part malfunction? " +
                        "\nCustomer can't ship product? ",
                        _hierarchy.NumRails),
                        Color.Green, 1000.0, 30);
                    if (CheckNotCancelled())
                        _advancer.AdvanceIn(12 * 1000);
                    break;

                case eDemoState.FaultRetrySummary2:
                    _screenAnnotation.EndAnnotation();
                    _screenAnnotation.DisplayMessageCentered(_mainAppForm, String.Format("With just about any modern power management system you can cure this prob;lem by " +
                        "\nreconfiguring the transient response, waiting for capacitor breakin, " +
                        "\nadjusting sequence delay, and so on. " +
                        "\nHowever, it would have been nice to have had visibility into the way the power supplies were up on the assembly test line " +
                        "\nmatter was introduce. With a few simple PMBus commands, we could have read out the accurate telemetry and fault reasons " +
                        "\ncentrally aggregated and right on the talk back screens at the assembly terminals. " +
                        "\nWith PMBus based power technology, you aren't flying blind", _hierarchy.NumRails),
                        Color.Green, 1000.0, 30);
                    if (CheckNotCancelled())
                        _advancer.AdvanceIn(18 * 1000);
                    break;

                // Final message. Faults are cleared again so the next loop starts from a clean
                // fault state.
                case eDemoState.DemoEndSummary:
                    _screenAnnotation.EndAnnotation();
                    _screenAnnotation.DisplayMessageCentered(_mainAppForm, String.Format("Here we saw a demo with {0} channels of power from several different vendors and families. " +
                        "\nWe demonstrated accuracy, safety, observability with telemetry, and readback of faults and their cause. " +
                        "\nLorveRia talks PMBus to monitor, manage, and debug power supplies", _hierarchy.NumRails),
                        Color.Black, 5000.0, 60);
                    MenuRegistry.ExecuteCommandForHierarchy<ClearSystemFaultsCommand>();
                    if (CheckNotCancelled())
                        _advancer.AdvanceIn(5000);
                    break;

                // Short pause on Done before the increment moves to the NextShowIn countdown.
                case eDemoState.Done:
                    _screenAnnotation.EndAnnotation();
                    _advancer.AdvanceIn(1000);
                    break;
                // Counts down 15 s, pumping messages and redrawing every 100 ms. The integer
                // division shows whole seconds, so at 4300 ms it prints 11. On cancel it returns
                // with the state at Done. Otherwise it resets to Idle so the next increment starts
                // the show again at Powerpoint.
                case eDemoState.NextShowIn:
                    _screenAnnotation.EndAnnotation();
                    Stopwatch w = new Stopwatch();
                    w.Start();
                    while (w.ElapsedMilliseconds < 15 * 1000)
                    {
                        Application.DoEvents();
                        _screenAnnotation.DisplayMessageCentered(this, string.Format("Display paused for {0} seconds",15-w.ElapsedMilliseconds/1000), Color.Black, 0.0,40,false);
                        Thread.Sleep(100);
                        if (!CheckNotCancelled())
                        {
                            return;
                        }
                    }
                    _demoState = eDemoState.Idle;
                    _advancer.AdvanceIn(1000);
                    break;

            }
        }

        /// <summary>
        /// Returns true while no cancel is pending. On a pending cancel it also stops the advancer,
        /// sets Done and clears the annotation, which is what releases CancelDemo's wait.
        /// </summary>
        private bool CheckNotCancelled()
        {
            if (_requestCancelDemo)
            {
                _advancer.Stop();
                _demoState = eDemoState.Done;
                _screenAnnotation.EndAnnotation();
            }
            return !_requestCancelDemo;
        }

        /// <summary>
        /// Detaches from the finished presentation and resumes the script after 1 s; this is the
        /// only way the Powerpoint step continues.
        /// </summary>
        private void _presentationWatcher_Closed(Object sender, EventArgs e)
        {
            _presentationWatcher.Closed -= new EventHandler(_presentationWatcher_Closed);
            _advancer.AdvanceIn(1000);
        }

        /// <summary>
        /// Stores the fault details for ShowFault. Through Invoke on the control's thread, it
        /// requests the next step after 10 ms instead of letting the 30 s fallback run out.
        /// </summary>
        private void _faultWatcher_FaultOccurred(Object sender, FaultWatcher.FaultEventArgs e)
        {
            _faultOccurred = true;
            _faultEventArgs = e;
            VoidDelegate del = new VoidDelegate(delegate()
            {
                _advancer.AdvanceIn(10);
            });
            Invoke(del);

        }

        /// <summary>
        /// These observer notifications are accepted and ignored by this panel.
        /// </summary>
        public void ReadAllInSystem() { }
        public void OnlineChanged(bool online) { }
        public void NotifyRegisterRefresh() { }
        public void NotifyTelemetryStatusUpdated() { }
        public void NotifySystemConnectionStatusChanged(global::PRINOMEX.Engine.eConnectionStatus newStatus, eUsbDongleType dongleType) { }
        public void NotifySystemVoutRepresentationChanged() { }
        public void NotifyPrefsChanged() { }
        public void LoadProjectFromStream(Stream s) { }
        /// <summary>
        /// Renames every page of every visible chip as "Rail{n} {voltage}", with n counted across
        /// all chips from 1. The voltage keeps one truncated decimal with "p" as the point: 1.85 V
        /// gives (int)1 and (int)(10×0.85) = 8, so "1p8V". The tree is refreshed afterwards so the
        /// new names show.
        /// </summary>
        public void InitDemoSettings()
        {
            InitObjects();
            Application.DoEvents();
            int deviceNum = 1;
            foreach (IChip chip in _hierarchy.AllUserVisibleChips)
            {
                foreach (IDevicePage page in chip.DevicePages)
                {
                    PagePropertyBag bag = ObjectFactory.GetInstance<global::PRINOMEX.PropertyStuff.IPagePropertyRegistry>().GetPageBag(page.PageRef);
                    float voltage = bag.GetFieldValue(CltPmbusCommand.VOUT_COMMAND.Name).FloatVal;
                    string vstr = String.Format("{0}p{1}V", (int)voltage, (int)(10.0f * (voltage - (int)voltage)));
                    page.Name = String.Format("Rail{0} {1}", deviceNum, vstr);
                    deviceNum++;

                }
            }
            ObjectFactory.GetInstance<IApplicationController>().RefreshTree();
        }

        /// <summary>
        /// Toggles the running flag first, then starts or cancels to match it and relabels the
        /// button.
        /// </summary>
        private void btnStartDemo_Click(object sender, EventArgs e)
        {
            _lastLoopInDemoMode = !_lastLoopInDemoMode;
            if (_lastLoopInDemoMode)
            {
                StartDemo();
            }
            else
            {
                CancelDemo();

            }
            btnStartDemo.Text = _lastLoopInDemoMode ? "Stop Demo" : "Start Demo";
        }

        /// <summary>
        /// InitObjects must come first: it resets the state to Idle and clears the cancel flag, so
        /// the scheduled advances step into Powerpoint.
        /// </summary>
        private void StartDemo()
        {
            InitObjects();
            _advancer.AdvanceIn(2 * 1000);
            Thread.Sleep(100);
            _advancer.AdvanceIn(10);
        }

        /// <summary>
        /// Wired to both Enter and Leave of the three spinners. When focus is on a spinner, the
        /// slider is brought to the front, bound to that spinner and synced. It is placed
        /// vertically to the right of the voltage spinner, or horizontally below the other two.
        /// Focus on another control in the group hides it and unbinds it; with no focused child,
        /// nothing changes.
        /// </summary>
        private void enter_spinner(object sender, EventArgs e)
        {
            Control control = focusedControl;
            if (control != null)
            {
                bool isLTNumSpinner =
                   (control == spinnerOnDelayMs)
                 || (control == spinnerRampTimeMs)
                 || (control == spinNomVoltage);
                bool isTracker =
                    (control == tracker);
                tracker.Visible = isLTNumSpinner || isTracker;
                if (isLTNumSpinner || isTracker)
                {
                    if (isLTNumSpinner)
                    {
                        tracker.BringToFront();
                        _trackControl = control as LTNumSpinner;
                        updateTrackerFromControl();
                        bool isVertical = control == spinNomVoltage;
                        tracker.Orientation = isVertical ? Orientation.Vertical : Orientation.Horizontal;
                        if (isVertical)
                        {
                            tracker.Location = new Point(control.Bounds.Right, control.Bounds.Top);
                        }
                        else
                        {
                            tracker.Location = new Point(control.Bounds.Left, control.Bounds.Bottom);
                        }

                    }
                }
                else
                {
                    _trackControl = null;
                }
            }
        }

        /// <summary>
        /// Maps the bound spinner's value onto the slider's range in decimal. For a range of 0 to
        /// 200 with value 50, the proportion is 0.25, giving slider value 25000 of 100000. If
        /// Maximum equals Minimum, the decimal division throws DivideByZeroException.
        /// </summary>
        private void updateTrackerFromControl()
        {
            if (_updateingTrackerFromControl) return;
            _updateingTrackerFromControl = true;
            if (_trackControl != null)
            {
                double proportion = (double)((_trackControl.Value - _trackControl.Minimum) / (_trackControl.Maximum - _trackControl.Minimum));
                tracker.Value = (int)(proportion * tracker.Maximum);
            }
            _updateingTrackerFromControl = false;
        }

        /// <summary>
        /// Inverse of updateTrackerFromControl. Slider value 50000 of 100000 on a 0 to 200 spinner
        /// gives 0.5 × 200 + 0 = 100. Setting the spinner raises its ValueChanged, which calls back
        /// into updateTrackerFromControl.
        /// </summary>
        private void updateControlFromTracker()
        {
            if (_updateingControlFromTracker) return;
            _updateingControlFromTracker = true;
            if (_trackControl != null)
            {
                decimal proportion = (decimal)((tracker.Value * 1.0) / tracker.Maximum);
                _trackControl.Value = proportion * (_trackControl.Maximum - _trackControl.Minimum) + _trackControl.Minimum;
            }
            _updateingControlFromTracker = false;
        }

        /// <summary>
        /// Shared ValueChanged handler of all three spinners, per the designer wiring.
        /// </summary>
        private void spinNomVoltage_ValueChanged(object sender, EventArgs e)
        {
            updateTrackerFromControl();
        }

        private void tracker_ValueChanged(object sender, EventArgs e)
        {
            updateControlFromTracker();
        }

        /// <summary>
        /// Copies the loop preference into _lastLoopInDemoMode and posts StartDemo or CancelDemo
        /// with BeginInvoke. The IsHandleCreated check comes first because BeginInvoke needs a
        /// window handle.
        /// </summary>
        private void UpdateLoopStatus()
        {
            if (!IsHandleCreated)
            {
                return;
            }
            if (_lastLoopInDemoMode != global::PRINOMEX.PropertyStuff.AppPreferences.Instance.LoopInDemoMode)
            {
                _lastLoopInDemoMode = global::PRINOMEX.PropertyStuff.AppPreferences.Instance.LoopInDemoMode;
                if (global::PRINOMEX.PropertyStuff.AppPreferences.Instance.LoopInDemoMode)
                {
                    VoidDelegate del = new VoidDelegate(delegate()
                    {
                        StartDemo();
                    });
                    BeginInvoke(del);
                }
                else
                {
                    VoidDelegate del = new VoidDelegate(delegate()
                    {
                        CancelDemo();
                    });
                    BeginInvoke(del);

                }


            }
        }

        private delegate void VoidDelegate();

        /// <summary>
        /// Sets the cancel flag and requests a step after 1 s, so AdvanceDemoState sees the flag
        /// and parks at Done. It then spins on DoEvents until the state is Done, Idle or
        /// NextShowIn. After that it stops the advancer, resets to Idle, clears faults and cycles
        /// all rails soft-off then on, one second apart. It dereferences _commander, so InitObjects
        /// must have run.
        /// </summary>
        private void CancelDemo()
        {
            _requestCancelDemo = true;
            _advancer.AdvanceIn(1000);
            _screenAnnotation.DisplayMessageCentered(_mainAppForm, String.Format("Requested to cancel the demo"));
            while (_demoState != eDemoState.Done && _demoState != eDemoState.Idle && _demoState!=eDemoState.NextShowIn)
            {
                Application.DoEvents();
            }
            _advancer.Stop();
            _demoState = eDemoState.Idle;
            _screenAnnotation.DisplayMessageCentered(_mainAppForm, String.Format("Demo cancelled"), false);
            MenuRegistry.ExecuteCommandForHierarchy<ClearSystemFaultsCommand>();
            _commander.AllOperation(eOperation.SoftOff);
            Thread.Sleep(1000);
            _commander.AllOperation(eOperation.On);
            _screenAnnotation.EndAnnotation();
        }

        /// <summary>
        /// Fetches the main form and project hierarchy and builds a commander over it. It also
        /// clears faults, resets the state to Idle and clears the cancel flag, so it is the only
        /// place a cancelled demo can be re-armed.
        /// </summary>
        private void InitObjects()
        {
            IApplicationController app = ObjectFactory.GetInstance<IApplicationController>();
            _mainAppForm = app.MainWindowsForm;
            MenuRegistry.ExecuteCommandForHierarchy<ClearSystemFaultsCommand>();
            _hierarchy = ObjectFactory.GetInstance<IProjectHierarchy>();
            _commander = new HierarchyCommander(_hierarchy);
            _demoState = eDemoState.Idle;
            _requestCancelDemo = false;

        }
        #endregion


        #region Windows Form Designer generated code

        /// <summary>
        /// The spinners were created with the components container, so disposing it here also
        /// disposes them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The settings group starts hidden, the slider sits inside it and is also
        /// hidden until enter_spinner shows it, and the slider Maximum of 100000 is the scale used
        /// by the two proportion conversions.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ElectronicaHeterogenousDemo));
            this.btnStartDemo = new System.Windows.Forms.Button();
            this.tracker = new System.Windows.Forms.TrackBar();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.spinnerRampTimeMs = new LTNumSpinner(this.components);
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.spinnerOnDelayMs = new LTNumSpinner(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.spinNomVoltage = new LTNumSpinner(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.tracker)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinnerRampTimeMs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinnerOnDelayMs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinNomVoltage)).BeginInit();
            this.SuspendLayout();
            // 
            // btnStartDemo
            // 
            this.btnStartDemo.Location = new System.Drawing.Point(0, 1);
            this.btnStartDemo.Name = "btnStartDemo";
            this.btnStartDemo.Size = new System.Drawing.Size(111, 54);
            this.btnStartDemo.TabIndex = 0;
            this.btnStartDemo.Text = "Start Demo";
            this.btnStartDemo.UseVisualStyleBackColor = true;
            this.btnStartDemo.Click += new System.EventHandler(this.btnStartDemo_Click);
            // 
            // tracker
            // 
            this.tracker.AutoSize = false;
            this.tracker.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.tracker.Location = new System.Drawing.Point(12, 125);
            this.tracker.Maximum = 100000;
            this.tracker.Name = "tracker";
            this.tracker.Size = new System.Drawing.Size(146, 25);
            this.tracker.TabIndex = 1;
            this.tracker.TickFrequency = 0;
            this.tracker.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tracker.Visible = false;
            this.tracker.ValueChanged += new System.EventHandler(this.tracker_ValueChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.tracker);
            this.groupBox1.Controls.Add(this.spinnerRampTimeMs);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.spinnerOnDelayMs);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.spinNomVoltage);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(309, 221);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Settings";
            this.groupBox1.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(138, 180);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(20, 13);
            this.label5.TabIndex = 10;
            this.label5.Text = "ms";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 153);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(61, 13);
            this.label6.TabIndex = 9;
            this.label6.Text = "Ramp time";
            // 
            // spinnerRampTimeMs
            // 
            this.spinnerRampTimeMs.DecimalPlaces = 2;
            this.spinnerRampTimeMs.Location = new System.Drawing.Point(12, 172);
            this.spinnerRampTimeMs.Maximum = new decimal(new int[] {
            1200,
            0,
            0,
            0});
            this.spinnerRampTimeMs.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.spinnerRampTimeMs.Name = "spinnerRampTimeMs";
            this.spinnerRampTimeMs.Size = new System.Drawing.Size(120, 20);
            this.spinnerRampTimeMs.TabIndex = 8;
            this.spinnerRampTimeMs.ThousandsSeparator = true;
            this.spinnerRampTimeMs.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.spinnerRampTimeMs.ValueChanged += new System.EventHandler(this.spinNomVoltage_ValueChanged);
            this.spinnerRampTimeMs.Leave += new System.EventHandler(this.enter_spinner);
            this.spinnerRampTimeMs.Enter += new System.EventHandler(this.enter_spinner);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(138, 115);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(20, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "ms";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 88);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(76, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "On delay time";
            // 
            // spinnerOnDelayMs
            // 
            this.spinnerOnDelayMs.DecimalPlaces = 2;
            this.spinnerOnDelayMs.Location = new System.Drawing.Point(12, 107);
            this.spinnerOnDelayMs.Maximum = new decimal(new int[] {
            16000,
            0,
            0,
            0});
            this.spinnerOnDelayMs.Name = "spinnerOnDelayMs";
            this.spinnerOnDelayMs.Size = new System.Drawing.Size(120, 20);
            this.spinnerOnDelayMs.TabIndex = 5;
            this.spinnerOnDelayMs.ThousandsSeparator = true;
            this.spinnerOnDelayMs.Value = new decimal(new int[] {
            400,
            0,
            0,
            0});
            this.spinnerOnDelayMs.ValueChanged += new System.EventHandler(this.spinNomVoltage_ValueChanged);
            this.spinnerOnDelayMs.Leave += new System.EventHandler(this.enter_spinner);
            this.spinnerOnDelayMs.Enter += new System.EventHandler(this.enter_spinner);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(141, 57);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(14, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "V";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(84, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Nominal voltage";
            // 
            // spinNomVoltage
            // 
            this.spinNomVoltage.DecimalPlaces = 2;
            this.spinNomVoltage.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.spinNomVoltage.Location = new System.Drawing.Point(15, 49);
            this.spinNomVoltage.Maximum = new decimal(new int[] {
            40,
            0,
            0,
            65536});
            this.spinNomVoltage.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.spinNomVoltage.Name = "spinNomVoltage";
            this.spinNomVoltage.Size = new System.Drawing.Size(120, 20);
            this.spinNomVoltage.TabIndex = 2;
            this.spinNomVoltage.Value = new decimal(new int[] {
            18,
            0,
            0,
            65536});
            this.spinNomVoltage.ValueChanged += new System.EventHandler(this.spinNomVoltage_ValueChanged);
            this.spinNomVoltage.Leave += new System.EventHandler(this.enter_spinner);
            this.spinNomVoltage.Enter += new System.EventHandler(this.enter_spinner);
            // 
            // ElectronicaHeterogenousDemo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(738, 613);
            this.Controls.Add(this.btnStartDemo);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ElectronicaHeterogenousDemo";
            this.Text = "ElectronicaHeterogenousDemo";
            ((System.ComponentModel.ISupportInitialize)(this.tracker)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinnerRampTimeMs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinnerOnDelayMs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinNomVoltage)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Another observer notification this panel ignores.
        /// </summary>
        public void StupidModeChanged(bool stupidMode) { }

        /// <summary>
        /// Per-device-type counter used by DemoIntro2. It is a class, so mfrCount.Count++ inside a
        /// foreach updates the stored object; with a struct, that increment on the iteration
        /// variable would not compile.
        /// </summary>
        public class MfrCount
        {
            private eMfrType _mfrType;
            private int _count;

            public MfrCount(eMfrType mfrType, int count)
            {
                _mfrType = mfrType;
                _count = count;
            }

            public eMfrType MfrType
            {
                get { return _mfrType; }
            }

            public int Count
            {
                get { return _count; }
                set { _count = value; }
            }
        }
    }
}
