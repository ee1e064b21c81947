/*
 * Turns power rails on one at a time over PMBus for the board bring-up tool and checks each one
 * for faults. It also defines the recipe that holds these steps and a processor that runs them. A
 * BringUpRecipe keeps an ordered list of BringUpStepBase steps, and BringUpRecipeDebugger either
 * runs them all in order, stopping at the first exception, or runs a single step and hands back
 * the next one. Each rail step selects the PAGE, commands the rail on, then polls STATUS_WORD
 * until a fault appears or a time limit passes, throwing RailDebugException on failure. The
 * processor uses the PageInfo carried by that exception to look up and show design-rule results
 * for the failed page, and the incremental step records its outcome on a SequenceDebuggerItem
 * shown in the sequence debugger list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;
using OBDEREN.PRINOMEX.Utilities;
using Linear.Common;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.SmBus;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Engine;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.PropertyStuff;
using System.IO;
using System.Drawing.Imaging;
using static OBDEREN.PRINOMEX.UserInterface.ApplicationController;
namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    public partial class BoardBringUpTool : AdjustableToolPanel, IListener<HierarchyChanged>, ISystemObserver
    {
        /// <summary>
        /// Refreshes the sequence debugger list, the hierarchy and both measurement list views
        /// while holding _locker, so all four updates happen under one lock acquisition.
        /// </summary>
        private void refreshDisplays()
        {
            lock (_locker)
            {
                lstSequenceDebugger.UpdateObjects(_sequenceOrder);
                handlHierarchyUpdateAsNeeded();
                handleDisplayUpdate(listViewNF1);
                handleRippleDisplayUpdate(lstRippleMeas);
            }
        }

        private void showFailedPage()
        {
            selectFailedPage();
        }

        private void initializeAllForDebug()
        {
            initializeForDebug(true);
        }

        /// <summary>
        /// Turns off the application-wide wait cursor first, then redraws through updateGui.
        /// </summary>
        private void endWaitCursor()
        {
            Application.UseWaitCursor = false;
            updateGui();
        }

        #region class DRCHelper

        /// <summary>
        /// Links a failed rail to design-rule check results and formats those results for the user.
        /// </summary>
        private class DRCHelper
        {
            /// <summary>
            /// Runs the full design-rule check on every call and keeps only the results whose Page
            /// equals pageInfo.Page1. Returns an empty list, never null, when there are no
            /// violations or none belong to this page.
            /// </summary>
            public static List<ReferencedDRCResult> GetDRCFailuresForRail(PageInfo pageInfo)
            {
                DRCResults theResults = ObjectFactory.GetInstance<IApplicationController>().RunDesignRuleChecks();
                List<ReferencedDRCResult> ruleFailures = new List<ReferencedDRCResult>();
                if (theResults.NumTotalViolations > 0)
                {
                    foreach (ReferencedDRCResult referencedResult in theResults.FullList)
                    {
                        if (pageInfo.Page1 == referencedResult.Page)
                        {
                            ruleFailures.Add(referencedResult);
                        }
                    }
                }
                return ruleFailures;
            }

            /// <summary>
            /// Builds a warning made of the intro text, one line per result, and then the trailing
            /// text. Each result line holds its name, rule type and summary separated by " - ", so
            /// two results give the intro, two lines and the trailing text.
            /// </summary>
            public static UserMessage BuildDRCUserMessageFromResults(string dialogTitle, string introText, string trailingText, List<ReferencedDRCResult> results)
            {
                StringBuilder message = new StringBuilder();
                message.Append(introText);
                foreach (ReferencedDRCResult referencedResult in results)
                {
                    // The line break inside the verbatim literal starts each result on a new line.
                    message.AppendFormat(@"
{0} - {1} - {2}", referencedResult.ReferenceName, referencedResult.Result.DesignRuleType.ToString(), referencedResult.Result.Summary);
                }
                message.Append(trailingText);
                return UserMessage.CreateWarning(dialogTitle, message.ToString());
            }
        }

        #endregion

        #region class StepStatus

        /// <summary>
        /// Immutable pair of a progress message and the phase a step is in; both are fixed at
        /// construction.
        /// </summary>
        public class StepStatus
        {
            #region enum eStepState

            public enum eStepState
            {
                Communicating,
                CheckingStatus,
                ResultKnown
            }

            #endregion

            private string _message;
            private eStepState _stepState;
            public StepStatus(string message, eStepState stepState)
            {
                this._message = message;
                this._stepState = stepState;
            }
            public string Message
            {
                get { return _message; }
            }
            public eStepState StepState
            {
                get { return _stepState; }
            }
        }

        #endregion

        #region class StepStateChangedEventArgs

        public class StepStateChangedEventArgs
        {
            private StepStatus _stepStatus;

            public StepStateChangedEventArgs(StepStatus stepStatus)
            {
                _stepStatus = stepStatus;
            }

            public StepStatus StepStatus
            {
                get { return _stepStatus; }
            }
        }

        #endregion

        #region class StepStatusHandler

        /// <summary>
        /// Handler that only writes each status message to the console.
        /// </summary>
        public class StepStatusHandler : IStepStatusHandler
        {
            public void StepStatusChanged(StepStateChangedEventArgs e)
            {
                Console.WriteLine(e.StepStatus.Message);
            }
        }


        #endregion

        #region class BringUpStepBase

        /// <summary>
        /// Base for one executable unit of a recipe. Subclasses implement ExecuteStep, which
        /// returns true on success; the rail steps also report failure by throwing. The page may be
        /// null, since every subclass shown passes null to this constructor.
        /// </summary>
        public abstract class BringUpStepBase
        {
            protected readonly PageInfo _pageInfo;
            private IStepStatusHandler _statusHandler;

            public BringUpStepBase(PageInfo pageInfo)
            {
                _pageInfo = pageInfo;
            }
            public virtual PageInfo PageInfo
            {
                get { return _pageInfo; }
            }

            public abstract bool ExecuteStep(IStepStatusHandler statusHAndler);

            /// <summary>
            /// Milliseconds to wait before this step runs; no wait unless a step overrides it.
            /// </summary>
            public virtual float GetRequiredDelay()
            {
                return 0;
            }

            /// <summary>
            /// Default display name, built from the rail name of the page given at construction.
            /// </summary>
            public virtual string StepName
            {
                get
                {
                    return string.Format("Turn on rail '{0}'", _pageInfo.RailName);
                }
            }
            /// <summary>
            /// Wraps the status in event args and passes it to the stored handler; when no handler
            /// is set, the status is dropped.
            /// </summary>
            protected void fireStepStateChanged(StepStatus s)
            {
                if (_statusHandler != null)
                {
                    _statusHandler.StepStatusChanged(new StepStateChangedEventArgs(s));   
                }
                
            }
        }


        #endregion

        #region class InitializeAllRailsOffForDebug

        /// <summary>
        /// Step that sends a SoftOff system operation through the first control action watcher of
        /// the application shell only; any other watchers are not addressed.
        /// </summary>
        public class InitializeAllRailsOffForDebug : BringUpStepBase
        {
            private IProjectHierarchy _hierarchy;
            public InitializeAllRailsOffForDebug(IProjectHierarchy hierarchy)
                :base(null)
            {
                _hierarchy = hierarchy;
            }
            public override bool ExecuteStep(IStepStatusHandler statusHAndler)
            {
                bool result = false;

                var controllers = ObjectFactory.GetInstance<IApplicationShell>().ControlActionWatchers;

                // With no watchers the step throws instead of returning false, so the recipe
                // processor sees the failure as an exception.
                if (controllers.Count > 0)
                {
                    ObjectFactory.GetInstance<IApplicationShell>().ControlActionWatchers[0].SetSystemOperation(eOperation.SoftOff);
                }
                else
                {
                    throw new Exception("No targets selected"); 
                }
                result = true;
                return result;
            }

        }
        #endregion

        /// <summary>
        /// Exception carrying the PageInfo of the rail that failed, so the processor can look up
        /// design-rule results for that page.
        /// </summary>
        public class RailDebugException : Exception
        {
            PageInfo _pageInfo;

            public RailDebugException(PageInfo pageInfo, string message)
                :base(message)
            {
                _pageInfo = pageInfo;
            }
            private RailDebugException() { }

            public PageInfo PageInfo
            {
                get { return _pageInfo; }
            }
        }

        #region class RailInfo

        /// <summary>
        /// Couples a rail's page with its multiphase group; a null group means a single-phase rail,
        /// which is what IsPolyphase checks.
        /// </summary>
        public class RailInfo
        {
            private PageInfo _pageInfo;
            private MultiphaseRailGroup _multiphaseRailGroup;

            public RailInfo(PageInfo pageInfo, MultiphaseRailGroup railGroup)
            {
                _pageInfo = pageInfo;
                _multiphaseRailGroup = railGroup;
            }
            public PageInfo PageInfo
            {
                get { return _pageInfo; }
            }
            public MultiphaseRailGroup MultiphaseRailGroup
            {
                get { return _multiphaseRailGroup; }
                set { _multiphaseRailGroup = value; }
            }
        }


        #endregion

        #region class IncrementalRailBringUpSequence

        /// <summary>
        /// Step that turns on one rail described by a SequenceDebuggerItem and records the outcome
        /// on that item. For polyphase rails, only the group's first member channel sends the
        /// turn-on commands; the other members just poll their own status.
        /// </summary>
        public class IncrementalRailBringUpSequence : BringUpStepBase
        {
            IProjectHierarchy _hierarchy;

            SequenceDebuggerItem _sequenceDebuggerItem;

            public IncrementalRailBringUpSequence(IProjectHierarchy hierarchy, SequenceDebuggerItem sequenceDebuggerItem)
                :base(null)
            {
                _hierarchy = hierarchy;
                _sequenceDebuggerItem = sequenceDebuggerItem;
            }

            public SequenceDebuggerItem SequenceDebuggerItem
            {
                get { return _sequenceDebuggerItem; }
            }

            /// <summary>
            /// Rail data is read through the debugger item on every access, so later calls see any
            /// change to the item's RailInfo.
            /// </summary>
            private RailInfo railInfo
            {
                get { return _sequenceDebuggerItem.RailInfo; }
            }

            /// <summary>
            /// Replaces the base page, which is null for this class, with the page from the
            /// debugger item's RailInfo.
            /// </summary>
            public override PageInfo PageInfo
            {
                get
                {
                    return this.railInfo.PageInfo;
                }
            }


            public bool IsPolyphase
            {
                get
                {
                    return railInfo != null && railInfo.MultiphaseRailGroup != null;
                }
            }

            public override string StepName
            {
                get
                {
                    if (IsPolyphase)
                    {
                        return string.Format("Turn on polyphase rail '{0}' with {1} phases",
                            railInfo.MultiphaseRailGroup.RailName, railInfo.MultiphaseRailGroup.NumberOfPhases);
                    }
                    else
                    {
                        return string.Format("Turn on rail '{0}'", this.railInfo.PageInfo.RailName);
                    }
                }
            }

            protected static string phi { get { return "𝜙"; } }

            public override bool ExecuteStep(IStepStatusHandler statusHAndler)
            {
                bool success = true;
                // Pages flagged to be ignored are marked Skipped and count as success without any
                // bus traffic.
                if (railInfo.PageInfo.Page1.IgnoreInBoardBringUpSequence)
                {
                    setDebugState(eDebugState.Skipped);
                    return true;
                }

                setDebugState(eDebugState.Doing);
                try
                {
                    // Takes the hierarchy comms lock first, then the chip's temporary connection
                    // and mux connection; the using blocks release them in reverse order even when
                    // the step throws.
                    using (_hierarchy.DisposableLockWithComms)
                    {
                        using (this.railInfo.PageInfo.Page1.Chip.UsingTemporaryConnection)
                        using (this.railInfo.PageInfo.Page1.Chip.UsingTemporaryMuxConnection)
                        {
                            bool isTurnOnSuccess;
                            bool isAnyFaults;
                            // Selects the rail's PAGE before any paged command, so the later reads
                            // and writes at this address act on this rail.
                            _hierarchy.FirstChip.Transport.SmBusTransport.WriteByte(railInfo.PageInfo.Page1.Address, CltPmbusCommand.PAGE,
                                this.railInfo.PageInfo.Page1.Address.Page);
                            bool isPolyphase = this.railInfo.MultiphaseRailGroup != null;
                            // A secondary member is any page other than the first entry of
                            // MemberChannels, compared by reference.
                            bool isSecondaryPolyphaseRail = isPolyphase && !ReferenceEquals(this.railInfo.MultiphaseRailGroup.MemberChannels[0], this.railInfo.PageInfo.Page1);
                            var transport = _hierarchy.FirstChip.Transport.SmBusTransport;
                            // Saves the configured TON_DELAY from the property bag so it can be
                            // written back once polling ends.
                            float origTonDelayMs = this.railInfo.PageInfo.PageBag.GetFieldValue(CltPmbusCommand.TON_DELAY.Name).FloatVal;
                            var tonMaxFaultLimitFieldValue = this.railInfo.PageInfo.PageBag.GetFieldValue(CltPmbusCommand.TON_MAX_FAULT_LIMIT.Name);

                            // The poll time limit comes from TON_MAX_FAULT_LIMIT truncated to
                            // whole milliseconds. When forcing is enabled, the preference value is
                            // used instead and rounded up, so 250.2 becomes 251.
                            int tonMaxFaultLimitMs = (int)tonMaxFaultLimitFieldValue.FloatVal;
                            if (AppPreferences.Instance.InitializeDebugForceTonMaxFaultLimit)
                            {
                                tonMaxFaultLimitMs = (int)Math.Ceiling((double)AppPreferences.Instance.InitializeDebugForcedTonMaxFaultLimitValue);
                            }
                            SmBusAddress rail1Address = railInfo.PageInfo.Page1.Address;
                            if (isPolyphase)
                            {
                                // Polyphase commands go to the group's rail address shifted left
                                // one bit, so 0x20 becomes 0x40.
                                rail1Address = new SmBusAddress((byte)(this.railInfo.MultiphaseRailGroup.SevenBitRailAddress << 1));
                            }

                            // The limit has a 100 ms floor: a fault limit of 50 becomes 100, while
                            // 300 stays 300.
                            tonMaxFaultLimitMs = Math.Max(100, tonMaxFaultLimitMs);
                            if (!isSecondaryPolyphaseRail)
                            {
                                // Writes a temporary TON_DELAY word with only bit 15 set before
                                // commanding the rail on; the saved delay is restored after
                                // polling.
                                transport.WriteWord(rail1Address, CltPmbusCommand.TON_DELAY, new SmBusWord((ushort)(1 << 15)));
                                Stopwatch pmbusRt = new Stopwatch();
                                pmbusRt.Start();
                                // On Is388x parts, waits until all bits of 0x70 read set in
                                // MFR_COMMON, giving up 1000 ms after the stopwatch starts. Timing
                                // out does not fail the step.
                                if (this.railInfo.PageInfo.Page1.Chip.GetChipInfo.Is388x)
                                {
                                    bool waitDone = false;
                                    do
                                    {
                                        byte result = transport.ReadByte(rail1Address, CltPmbusCommand.MFR_COMMON);
                                        waitDone = ((result & (0x70)) == 0x70);
                                    } while (!waitDone && (pmbusRt.ElapsedMilliseconds < 1000));
                                }

                                // OPERATION 0x80 is the PMBus command to turn the output on; only
                                // the single-phase or first polyphase rail sends it.
                                transport.WriteByte(rail1Address, CltPmbusCommand.OPERATION, 0x80);
                            }
 
                            
                            // Polling starts after the turn-on and stops on the first fault or
                            // once tonMaxFaultLimitMs has elapsed, so a rail that never faults is
                            // polled for the full limit.
                            Stopwatch sw = new Stopwatch();
                            sw.Reset();
                            sw.Start();
                            ushort statusWord;
                            StatusWord statusWordRep;
                            do
                            {
                                statusWord = _hierarchy.FirstChip.Transport.SmBusTransport.ReadWord(this.railInfo.PageInfo.Page1.Address, CltPmbusCommand.STATUS_WORD).EntireWord;
                                // Bits 11, 6 and 0 are cleared before faults are evaluated, but
                                // the Off flag is still read from the unmasked word.
                                ushort maskIgnoreBits = (1 << 11) | (1 << 6) | (1 << 0);
                                var registerIgnoreBits = StatusWord.Create(statusWord);
                                statusWordRep = StatusWord.Create((ushort)(statusWord & (~maskIgnoreBits)));
                                isTurnOnSuccess = !registerIgnoreBits.Off;
                                isAnyFaults = statusWordRep.AnyFaults;
                            } while (!isAnyFaults && sw.ElapsedMilliseconds < (tonMaxFaultLimitMs));

                            // Restores the saved TON_DELAY as a LINEAR11 value at rail1Address;
                            // this write also runs for secondary polyphase rails.
                            transport.WriteWord(rail1Address, CltPmbusCommand.TON_DELAY, PmBusDataValue.CreateLinearFloat5_11(origTonDelayMs).WordValue);
                            // On output overvoltage, logs the elapsed time and a value 10% above
                            // it, so 200 ms gives 220.
                            if (statusWordRep!= null && statusWordRep.VOutOV)
                            {
                                var elapsedMsForBringup = sw.ElapsedMilliseconds;
                                Debug.WriteLine($"OVFault:{elapsedMsForBringup} - Recommended OVLoad: {elapsedMsForBringup * 1.1}, Railname {this.railInfo.PageInfo.RailName}");
                            }
                            // Prints a console message whenever the last status word read was
                            // non-zero; this does not affect success.
                            if (statusWord != 0)
                            {
                                
                                System.Console.WriteLine("power_good_on is high when it should be low.");
                            }
                            // Results are stored on the debugger item before the success check, so
                            // a failed rail still shows its RailUp and Problems values.
                            _sequenceDebuggerItem.RailUp = isTurnOnSuccess;
                            _sequenceDebuggerItem.Problems = isAnyFaults;
                            success = !isAnyFaults && isTurnOnSuccess;
                            // The cached OPERATION value is set to On whether or not the rail came
                            // up.
                            _sequenceDebuggerItem.PageInfo.PageBag.GetFieldValuePair(CltPmbusCommand.OPERATION.Name).CurrentValue.OperationValue = eOperation.On;
                            // Failure means a fault was seen or the Off flag is still set. The
                            // step throws rather than returning false, so success is always true
                            // past this block.
                            if (!success)
                            {
                                setDebugState(eDebugState.DoneProblem);
                                throw new RailDebugException(this.railInfo.PageInfo, string.Format("Turn On of rail {0} failed.", railInfo.PageInfo.RailName));
                            }
                            success = true;
                        }
                    }
                }
                catch (Exception)
                {
                    // Any exception, including the RailDebugException above or a bus error, marks
                    // the item DoneProblem and is rethrown unchanged.
                    setDebugState(eDebugState.DoneProblem);
                    throw;
                }



                // Reached only after success, so this sets DoneOK.
                setDebugState(success ? eDebugState.DoneOK : eDebugState.DoneProblem);
                return success;
            }
            private void setDebugState(eDebugState state)
            {
                _sequenceDebuggerItem.DebugState = state;

            }
        }

        #endregion

        #region class DebugOnSequence

        /// <summary>
        /// Step that turns on every rail in the given order, connecting and disconnecting
        /// separately for each rail and allowing each one TON_DELAY plus 800 ms.
        /// </summary>
        public class DebugOnSequence : BringUpStepBase
        {
            private IProjectHierarchy _hierarchy;
            private List<PageInfo> _railOrder;

            public DebugOnSequence(IProjectHierarchy hierarchy, List<PageInfo> railOrder)
                :base(null)
            {
                _hierarchy = hierarchy;
                _railOrder = railOrder;
            }

            public override bool ExecuteStep(IStepStatusHandler statusHAndler)
            {
                bool result = true;
                foreach (var pageInfo in _railOrder)
                {
                    // Each rail takes the comms lock and connects; the finally block disconnects,
                    // so the transport is released even when a rail throws.
                    using (_hierarchy.DisposableLockWithComms)
                    {
                        bool thisRailSuccess = false;
                        try
                        {
                            _hierarchy.FirstChip.Transport.Connect();
                            _hierarchy.FirstChip.Transport.SmBusTransport.WriteByte(pageInfo.Page1.Address, CltPmbusCommand.PAGE, pageInfo.Page1.Address.Page);


                            Stopwatch sw = new Stopwatch();
                            sw.Reset();
                            sw.Start();
                            // The stopwatch is already running, so the poll window counts from
                            // just before this turn-on write.
                            _hierarchy.FirstChip.Transport.SmBusTransport.WriteByte(pageInfo.Page1.Address, CltPmbusCommand.OPERATION, 0x80);
                            bool isTurnOnSuccess;
                            bool isAnyFaults;
                            // Extra milliseconds added to the rail's TON_DELAY: a 10 ms delay
                            // gives a poll window of up to 810 ms.
                            int extra = 800;
                            var origTonDelay = pageInfo.PageBag.GetFieldValue(CltPmbusCommand.TON_DELAY.Name).FloatVal;
                            ushort statusWord;
                            StatusWord statusWordRep;
                            do
                            {
                                statusWord = _hierarchy.FirstChip.Transport.SmBusTransport.ReadWord(pageInfo.Page1.Address, CltPmbusCommand.STATUS_WORD).EntireWord;
                                ushort maskIgnoreBits = (1 << 11) | (1 << 6) | (1 << 0);
                                var registerIgnoreBits = StatusWord.Create(statusWord);
                                statusWordRep = StatusWord.Create((ushort)(statusWord & (~maskIgnoreBits)));
                                isTurnOnSuccess = !registerIgnoreBits.Off;
                                isAnyFaults = statusWordRep.AnyFaults;
                            } while (!isAnyFaults && sw.ElapsedMilliseconds < (origTonDelay + extra));

                            if (statusWordRep != null && statusWordRep.VOutOV)
                            {
                                float elapsedMsForBringup = sw.ElapsedMilliseconds;
                                Trace.WriteLine($"OVFault:{elapsedMsForBringup} - Recommended OVLoad: {elapsedMsForBringup * 1.1}, Railname: {pageInfo.RailName}");
                            }
                            if (statusWord != 0)
                            {
                                System.Console.WriteLine("power_good_on is high when it should be low.");
                            }
                            // A failed rail throws here. The finally block records the failure and
                            // disconnects, and then the exception leaves the loop, so later rails
                            // are not run.
                            if (isAnyFaults || !isTurnOnSuccess)
                            {
                                throw new RailDebugException(pageInfo, string.Format("Turn On of rail {0} failed.", pageInfo.RailName));
                            }

                            thisRailSuccess = true;
                        }
                        finally
                        {
                            result &= thisRailSuccess; // execute all rails, but record overall success at the end. Continue execution even if single rail fails.
                            _hierarchy.FirstChip.Transport.Disconnect();
                        }
                        // Pumps the UI message queue between rails while the comms lock is still
                        // held.
                        Application.DoEvents();
                    }
                }
                return result;
            }
        }

        #endregion

        #region class BringUpRecipe

        /// <summary>
        /// Ordered list of steps, held by reference rather than copied; ExecuteRecipe hands the
        /// recipe itself to the given processor.
        /// </summary>
        public class BringUpRecipe
        {
            private readonly List<BringUpStepBase> _steps;

            public BringUpRecipe(List<BringUpStepBase> steps)
            {
                _steps = steps;
            }
            public List<BringUpStepBase> Steps
            {
                get { return _steps; }
            }

            public void ExecuteRecipe(IBringupRecipeProcessor processor, IStepStatusHandler statusHandler)
            {
                processor.ProcessRecipe(this, statusHandler);
            }
        }
        #endregion

        #region class BringUpRecipeDebugger

        public class BringUpRecipeDebugger : IBringupRecipeProcessor
        {
            /// <summary>
            /// Runs the steps in order until one throws. Step return values are ignored, so a step
            /// that returns false does not stop the run.
            /// </summary>
            public void ProcessRecipe(BringUpRecipe recipe, IStepStatusHandler statusHandler)
            {
                try
                {
                    foreach (var step in recipe.Steps)
                    {
                        step.ExecuteStep(statusHandler);
                    }
                }
                catch (RailDebugException railEx)
                {
                    // For a rail failure, shows the design-rule results for that rail's page if
                    // any exist; when there are none, nothing is shown.
                    var ruleFailures = DRCHelper.GetDRCFailuresForRail(railEx.PageInfo);
                    if (ruleFailures.Count > 0)
                    {
                        UserMessage drcFailureMessage = DRCHelper.BuildDRCUserMessageFromResults(
                            "Design Rule Results",
                            string.Format("There are results from applicable Design Rules for {0}.", railEx.PageInfo.RailName),
                            "\n\nThese results can be cleared by re-checking power management for the rail.", ruleFailures);

                        ObjectFactory.GetInstance<IMessageBoxCreator>().DisplayNotice(drcFailureMessage);
                    }
                }
                catch (Exception exc)
                {
                    // Any other exception is shown in a plain message box.
                    MessageBox.Show(exc.Message);
                }
            }

            /// <summary>
            /// Runs one step and sets nextStep to the step after it, or to null after the last
            /// step. A null thisStep starts at the first step and throws on an empty recipe. If
            /// thisStep is not found by reference, nothing runs, nextStep is unchanged and the
            /// method returns false. With steps A, B and C and thisStep B, it runs B and sets
            /// nextStep to C.
            /// </summary>
            public bool SingleStep(BringUpRecipe recipe, BringUpStepBase thisStep, IStepStatusHandler statusHandler, ref BringUpStepBase nextStep)
            {
                bool success = false;
                if (thisStep == null)
                {
                    thisStep = recipe.Steps[0];
                }
                for (int i = 0; i < recipe.Steps.Count; i++)
                {
                    BringUpStepBase recipeStep = recipe.Steps[i];
                    if (ReferenceEquals(recipeStep, thisStep))
                    {
                        success = recipeStep.ExecuteStep(statusHandler);
                        if (recipe.Steps.Count > (i + 1))
                        {
                            nextStep = recipe.Steps[i + 1];
                            break;
                        }
                        else
                        {
                            nextStep = null;
                            break;
                        }
                    }
                }
                return success;
            }
        }


        #endregion

        #region class PageInfo

        public partial class PageInfo
        {
            private IDevicePage _page;
            private PagePropertyBag _pageBag;

            public PageInfo(IDevicePage page, PagePropertyBag pageBag)
            {
                _page = page;
                _pageBag = pageBag;
            }

            /// <summary>
            /// Live DAC percent of full scale as text with one decimal, so 45.67 becomes "45.7".
            /// Returns an empty string when the chip has no DAC, the page is not standard PMBus, or
            /// IsISense is set.
            /// </summary>
            public string DacPercentFSString
            {
                get
                {
                    if (!this.ChipInfo.HasDac
                        || !IsStandardPmBus
                        || IsISense)
                    {
                        return "";
                    }
                    {
                        var livePercentFs = PageBag.GetFieldValue(CltPmbusCommand.MFR_DAC_LIVE_PERCENTFS_OBDEREN.Name);
                        return string.Format("{0:0.0}", livePercentFs.FloatVal);
                    }
                }
            }

            public IDevicePage Page1
            {
                get
                {
                    return _page;
                }
            }
        }

        #endregion
    }

}
