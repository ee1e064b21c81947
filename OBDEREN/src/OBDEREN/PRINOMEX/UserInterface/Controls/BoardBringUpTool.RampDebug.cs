/*
 * Measures how long each page in _rampDebugPages takes to ramp up. It turns the pages off and, on
 * 297x parts, disconnects the DAC. It then binary-searches TON_MAX_FAULT_LIMIT over PMBus for the
 * shortest limit that does not trip, and shows the results in a checkable list. Finally it writes
 * the saved register values back to every page. The same class also holds drag-and-drop handlers
 * that rewire input supply rails between sequence debugger items, link handlers that switch tabs,
 * and ISystemObserver members, of which only ReadAllInSystem acts. rampDebugThread blocks with
 * Thread.Sleep throughout the search and creates its list control through Invoke.
 */
#region

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BrightIdeasSoftware;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Domain.Protocols.SmBus;
using OBDEREN.PRINOMEX.Engine;
using OBDEREN.PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using OBDEREN.PRINOMEX.UserInterface.Menus;
using PRINOMEX.PropertyStuff;
using PRINOMEX.Engine;
using Linear.Common;
using Linear.Common.Interfaces;
using Linear.Common.PmbusNumLib;

#endregion

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    public partial class BoardBringUpTool : AdjustableToolPanel, IListener<HierarchyChanged>, ISystemObserver
    {
        #region Constructors

        /// <summary>
        /// The finalizer has an empty body, so it releases nothing itself.
        /// </summary>
        ~BoardBringUpTool()
        {
        }

        /// <summary>
        /// Releases the components of the panel
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit Dispose call, never from the
            // finalizer path, and only when the container exists.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Private Members

        /// <summary>
        /// Runs in three phases: measure under the comms lock, show the results on the UI thread,
        /// then restore each chip's registers under a second lock. The RampDebugInfo objects carry
        /// the saved values from the first phase to the last.
        /// </summary>
        private void rampDebugThread()
        {
            // The page property registry supplies each page's bag, from which RampDebugInfo takes
            // the values it later restores.
            IPagePropertyRegistry pageProps = ObjectFactory.GetInstance<IPagePropertyRegistry>();
            var rampDebugInfo = new Dictionary<IDevicePage, RampDebugInfo>();
            // Issues an immediate-off operation for the debug pages through the command menu
            // before any direct register writes.
            MenuRegistry.ExecuteCommandForHierarchy<SystemOperationCommand>
                (true, new object[] { eOperation.ImmediateOff, _rampDebugPages });
            // The hierarchy's comms lock is held through capture and measurement, so every SMBus
            // access below happens while it is taken.
            using (ObjectFactory.GetInstance<IProjectHierarchy>().DisposableLockWithComms)
            {
                foreach (IDevicePage devicePage in _rampDebugPages)
                {
                    var pageBag = pageProps.GetPageBag(devicePage.PageRef);
                    // The old settings are captured before anything is written, so the restore
                    // phase can put them back. A page listed twice would make Add throw.
                    rampDebugInfo.Add(devicePage, new RampDebugInfo(devicePage, pageBag));
                }

                // A single transport, taken from the first chip, serves every page; each chip is
                // told apart only by its Address.
                var smBusTransport = ObjectFactory.GetInstance<IProjectHierarchy>().FirstChip.Transport
                    .SmBusTransport;

                foreach (IDevicePage devicePage in _rampDebugPages)
                {
                    using (devicePage.Chip.UsingTemporaryConnection)
                        using (devicePage.Chip.UsingTemporaryMuxConnection)
                        {
                            // PAGE must be selected before the paged commands that follow, or they
                            // would land on whichever page the chip last had selected.
                            smBusTransport.WriteByte(devicePage.Chip.Address, CltPmbusCommand.PAGE,
                                (byte)devicePage.PageRef.PageNum);
                            // Under PMBus, OPERATION 0x00 turns the output off immediately.
                            smBusTransport.WriteByte(devicePage.Chip.Address, CltPmbusCommand.OPERATION, 0);
                            if (devicePage.Chip.GetChipInfo.Is297x)
                            {
                                // Rebuilds the saved MFR_CONFIG word and changes only dac_mode, so
                                // all other configuration bits keep their saved state.
                                var mfrConfig = new CltObderen2978MfrConfigDataValue(null,
                                    new PmBusDataValue(rampDebugInfo[devicePage].OldMfrConfig,
                                        PmBusDataValue.eDataType.Word));
                                mfrConfig.dac_mode =
                                    CltObderen2978MfrConfigDataValue.eDacMode.DacDisconnected;
                                var config =
                                    mfrConfig.PmBusDataValue.WordValue
                                        .EntireWord;
                                smBusTransport.WriteWord(devicePage.Chip.Address,
                                    CltPmbusCommand.MFR_CONFIG_OBDEREN2977,
                                    new SmBusWord(config));
                            }
                        }
                }

                foreach (IDevicePage devicePage in _rampDebugPages)
                {
                    using (devicePage.Chip.UsingTemporaryConnection)
                        using (devicePage.Chip.UsingTemporaryMuxConnection)
                        {
                            // The search works in milliseconds between 0 and 256, starts at the
                            // midpoint 128, and stops once the interval is no wider than 0.1. That
                            // takes 12 trials, since 256 halved 12 times is 0.0625.
                            var stepRes = 0.1f;
                            var start = 0.0f;
                            var end = 256f;
                            var postiveTestValue = end / 2f;

                            smBusTransport.WriteByte(devicePage.Chip.Address, CltPmbusCommand.PAGE,
                                (byte)devicePage.PageRef.PageNum);
                            // TON_DELAY is set to 0 and TON_RISE to 0.01 in Linear11 form. The
                            // trial timing therefore comes from the rail itself rather than from a
                            // programmed delay or slow ramp.
                            smBusTransport.WriteWord(devicePage.Chip.Address,
                                CltPmbusCommand.TON_DELAY,
                                new SmBusWord(
                                    CltNumberTransforms.FloatingPointToLinearWord5_11(0.0f)));
                            smBusTransport.WriteWord(devicePage.Chip.Address,
                                CltPmbusCommand.TON_RISE,
                                new SmBusWord(
                                    CltNumberTransforms.FloatingPointToLinearWord5_11(0.01f)));

                            // CLEAR_FAULTS is sent once per page, before its first trial.
                            smBusTransport.SendByte(devicePage.Chip.Address,
                                CltPmbusCommand.CLEAR_FAULTS.CommandByte);

                            // riseTime starts at the upper bound and drops only when a trial
                            // passes. If it is still 256 at the end, no trial passed.
                            var riseTime = end;

                            // The loop needs start <= end as well as an interval wider than
                            // stepRes. Each pass either raises start or lowers end to the
                            // midpoint.
                            while (start <= end && Math.Abs(start - end) > stepRes)
                            {
                                var newWord =
                                    CltNumberTransforms.FloatingPointToLinearWord5_11(postiveTestValue);
                                smBusTransport.WriteWord(devicePage.Chip.Address,
                                    CltPmbusCommand.TON_MAX_FAULT_LIMIT,
                                    new SmBusWord(newWord));

                                //	Verify it is off first
                                var allPagesOff = false;
                                // Reads STATUS_WORD back-to-back until the page reports off. This
                                // wait has no delay between reads and no time limit.
                                do
                                {
                                    allPagesOff = StatusWord.Create(smBusTransport
                                            .ReadWord(devicePage.Chip.Address,
                                                CltPmbusCommand.STATUS_WORD).EntireWord)
                                        .Off; // Make sure this page is off
                                } while (!allPagesOff);


                                // After a 100 ms settle, OPERATION 0x80 turns the page on. The
                                // thread then sleeps for the trial limit rounded up plus 1 ms,
                                // e.g. 33 ms for a 32.0 limit, so the chip can trip before
                                // STATUS_VOUT is read.
                                Thread.Sleep(100);
                                smBusTransport.WriteByte(devicePage.Chip.Address,
                                    CltPmbusCommand.OPERATION, 0x80);
                                Thread.Sleep(((int)Math.Ceiling(postiveTestValue)) + 1 /* just a little extra time */);

                                // Bit 0x04 of STATUS_VOUT is the PMBus TON_MAX fault bit. When it
                                // is set, the rail did not reach regulation within the trial
                                // limit.
                                bool didGoPositive = (smBusTransport.ReadByte(devicePage.Chip.Address,
                                    CltPmbusCommand.STATUS_VOUT) & 0x04) != 0;

                                Trace.WriteLine(string.Format("Result was that VoutMax was {0} by RiseTime {1}",
                                    didGoPositive ? "tripped" : "not tripped", postiveTestValue));

                                // A trip means the limit was too short, so the lower bound moves
                                // up. A pass moves the upper bound down and records the passing
                                // limit. Example: 128 passes, giving end=128 and riseTime=128;
                                // then 64 trips, giving start=64; the next trial is 96.
                                if (didGoPositive)
                                {
                                    start = postiveTestValue; // Its good, so try a larger value

                                    // Make for smaller delta's
                                }
                                else
                                {
                                    end = postiveTestValue;
                                    riseTime = postiveTestValue;
                                }


                                // The next trial is the midpoint of the narrowed interval.
                                postiveTestValue = start + ((end - start) / 2f);

                                // This repeats the loop condition. When another trial follows, the
                                // page is turned off and allowed to discharge first. Otherwise the
                                // final value is settled here.
                                if (start <= end && Math.Abs(start - end) > stepRes)
                                {
                                    smBusTransport.WriteByte(devicePage.Chip.Address,
                                        CltPmbusCommand.OPERATION, 0);

                                    // Make sure it is completely turned off
                                    Stopwatch swWaitForPagesOff = new Stopwatch();
                                    // Polls READ_VOUT every 150 ms for up to 2 seconds and leaves
                                    // as soon as the output is below 0.1 V. After 2 seconds the
                                    // next trial starts whatever the voltage.
                                    swWaitForPagesOff.Restart();
                                    do
                                    {
                                        Thread.Sleep(150);
                                        SmBusWord smBusWord  = smBusTransport.ReadWord( devicePage.Chip.Address, CltPmbusCommand.READ_VOUT );

                                        // Decodes the reading in linear format as mantissa times 2
                                        // to the VOUT_MODE exponent. For example, 0x0200 with
                                        // exponent -9 gives 512 × 2^-9 = 1.0 V.
                                        var voutRead         = smBusWord.EntireWord * (float)Math.Pow(2, devicePage.WorkingModes.VoutModeExponent);

                                        if ( voutRead < 0.1) // This is our tolerance for output voltage verses time for output falling
                                        {
                                          break;
                                        }
                                    } while (swWaitForPagesOff.ElapsedMilliseconds < 2000);
                                }
                                else
                                {
                                    // If the last trial tripped, the result falls back to the
                                    // smallest passing limit. If it passed, the new midpoint is
                                    // kept, which is within 0.1 ms of riseTime.
                                    if (didGoPositive) // If we didnt, use the old value
                                    {
                                        postiveTestValue =
                                            riseTime; // It turned off, use this old time as our actual time
                                    }

                                    // As the search ends, the chip is left with a limit 30% above
                                    // the result, e.g. 13 for a 10 ms rise.
                                    newWord =
                                        CltNumberTransforms.FloatingPointToLinearWord5_11(
                                            postiveTestValue * 1.3f);
                                    smBusTransport.WriteWord(devicePage.Chip.Address,
                                        CltPmbusCommand.TON_MAX_FAULT_LIMIT,
                                        new SmBusWord(newWord));
                                }
                            }

                            // When no trial ever passed, the measured value here is 256, the
                            // initial riseTime, and the sentinel check further down relies on
                            // this.
                            rampDebugInfo[devicePage].MeasuredRiseTime = postiveTestValue;


                            // Example: a 10.2 ms rise gives ceil(13.26) = 14. TON_MAX becomes
                            // max(16.8, old TON_MAX), and on 297x parts TON_RISE becomes max(14,
                            // old TON_RISE). The recommendations therefore never fall below the
                            // current settings.
                            float adjustedRecommended = (float)Math.Ceiling(postiveTestValue * 1.3f);

                            rampDebugInfo[devicePage].RecommendedTonMaxValue =
                                Math.Max(adjustedRecommended * 1.2f, rampDebugInfo[devicePage].OldTonMax);
                            if (devicePage.Chip.GetChipInfo.Is297x)
                            {
                                rampDebugInfo[devicePage].RecommendedTonRiseValue =
                                    Math.Max(adjustedRecommended * 1f, rampDebugInfo[devicePage].OldTonRise);
                            }

                            //Here we want to put a sentinel value put in that says not to update this device when we go click the OK. 
                            if (rampDebugInfo[devicePage].MeasuredRiseTime == 256)
                            {
                                // For a page that never passed, the recommendations revert to the
                                // old values and NoGoodValue is set. That keeps the page unchecked
                                // in the list below, and MFR_VOUT_PEAK is read so the highest
                                // output reached can be reported.
                                rampDebugInfo[devicePage].RecommendedTonMaxValue =
                                    rampDebugInfo[devicePage].OldTonMax;
                                rampDebugInfo[devicePage].RecommendedTonRiseValue =
                                    rampDebugInfo[devicePage].OldTonRise;
                                rampDebugInfo[devicePage].NoGoodValue = true;

                                ushort peakVoutWord = smBusTransport.ReadWord(devicePage.Chip.Address,
                                        CltPmbusCommand.MFR_VOUT_PEAK_OBDEREN).EntireWord;
                                rampDebugInfo[devicePage].PeakVoutValue =
                                    new PmbusNumlib().Linear16ToFloat(peakVoutWord, devicePage.WorkingModes.VoutExponentValue);
                            }

                            Trace.WriteLine(string.Format("{0} RiseTime is {1}", devicePage.Name, postiveTestValue));
                        }
                }
            }

            bool copyToGUI = false;
            // Invoke runs the list construction on the UI thread and waits for it to finish. Every
            // page gets a row, and only pages with a usable measurement start out checked.
            Invoke(new MethodInvoker(() =>
            {
                ObjectListView lst = new ObjectListView()
                { Visible = false, CheckBoxes = true, Location = new Point(583, 50) };
                lst.View = View.Details;
                lst.TriStateCheckBoxes = false;
                lst.CellEditUseWholeCell = true;
                lst.CellEditActivation = ObjectListView.CellEditActivateMode.SingleClick;
                lst.Columns.Add("Page", 100);
                lst.Columns.Add("Time (ms)", 75);
                lst.Columns.Add("Voltage (V)", 100);
                lst.Columns.Add("Notes", 200);
                foreach (RampDebugInfo d in rampDebugInfo.Values)
                {
                    lst.AddObject(d);
                    if (!d.NoGoodValue)
                        lst.CheckObject(d);
                }

                lst.RebuildColumns();
                Controls.Add(lst);
                lst.BringToFront();
                lst.Visible = true;
            }));

            // A second comms lock covers the restore writes. Each chip's PAGE is reselected first,
            // because the measurement phase left it pointing at the last page written.
            using (ObjectFactory.GetInstance<IProjectHierarchy>().DisposableLockWithComms)
            {
                /* Return values to original setting */
                foreach (RampDebugInfo d in rampDebugInfo.Values)
                {
                    var smBusTransport = ObjectFactory.GetInstance<IProjectHierarchy>().FirstChip.Transport
                        .SmBusTransport;
                    using (d.Page1.Chip.UsingTemporaryConnection)
                        using (d.Page1.Chip.UsingTemporaryMuxConnection)
                        {
                            smBusTransport.WriteByte(d.Page1.Chip.Address, CltPmbusCommand.PAGE,
                                (byte)d.Page1.PageRef.PageNum);

                            // When copyToGUI is set, the recommendations go into the page bag and
                            // only TON_RISE is written to the chip. Otherwise the saved
                            // TON_MAX_FAULT_LIMIT and TON_RISE are written back, undoing the
                            // search's writes.
                            if (copyToGUI)
                            {
                                d.PageBag.GetFieldValue(CltPmbusCommand.TON_MAX_FAULT_LIMIT.Name)
                                    .FloatVal = d.RecommendedTonMaxValue;
                                d.PageBag.GetFieldValue(CltPmbusCommand.TON_RISE.Name).FloatVal =
                                    d.RecommendedTonRiseValue;

                                ushort word =
                                    CltNumberTransforms.FloatingPointToLinearWord5_11(
                                        d.RecommendedTonRiseValue);
                                smBusTransport.WriteWord(d.Page1.Chip.Address,
                                    CltPmbusCommand.TON_RISE,
                                    new SmBusWord(word));
                            }
                            else
                            {
                                ushort newWord =
                                    CltNumberTransforms.FloatingPointToLinearWord5_11(d.OldTonMax);
                                smBusTransport.WriteWord(d.Page1.Chip.Address,
                                    CltPmbusCommand.TON_MAX_FAULT_LIMIT,
                                    new SmBusWord(newWord));
                                ushort riseWord =
                                    CltNumberTransforms.FloatingPointToLinearWord5_11(d.OldTonRise);
                                smBusTransport.WriteWord(d.Page1.Chip.Address,
                                    CltPmbusCommand.TON_RISE,
                                    new SmBusWord(riseWord));
                            }

                            // Return the ton delay to its original setting
                            SmBusWord sbw =
                                new SmBusWord(CltNumberTransforms.FloatingPointToLinearWord5_11(d.OldTonDelay));
                            // TON_DELAY is restored in either branch, since the measurement forced
                            // it to 0.
                            smBusTransport.WriteWord(d.Page1.Chip.Address, CltPmbusCommand.TON_DELAY, sbw);

                            // Return MFR_CONFIG to its original setting
                            if (d.Page1.Chip.GetChipInfo.Is297x)
                            {
                                // The saved MFR_CONFIG word is written back unchanged,
                                // reconnecting the DAC mode that the measurement disconnected on
                                // 297x parts.
                                var oldConfig = new CltObderen2978MfrConfigDataValue(null,
                                    new PmBusDataValue(d.OldMfrConfig, PmBusDataValue.eDataType.Word));
                                smBusTransport.WriteWord(d.Page1.Chip.Address,
                                    CltPmbusCommand.MFR_CONFIG_OBDEREN2977,
                                    new SmBusWord(oldConfig.PmBusDataValue.WordValue.EntireWord));
                            }
                        }
                }
            }

            // An empty Invoke, whose only effect is to wait until the UI thread has processed it.
            Invoke(new MethodInvoker(() => { }));
        }

        private void lnkBackToDebug1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Both tab controls are switched so that the sequence debugger page and its tabPage2
            // are shown together.
            tabControl1.SelectedTab = tabPageSequenceDebugger;
            tabControl2.SelectedTab = tabPage2;
        }

        private void lnkInitGo_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            tabControl1.SelectedTab = tabPageSequenceDebugger;
            tabControl2.SelectedTab = tabPage2;
            // After switching tabs, initializeForDebug runs before GoUntilFault, which receives
            // the state of the suspend-polling checkbox.
            initializeForDebug();
            GoUntilFault(this.chkSuspsendPollingDuringGo.Checked);
        }

        private void panelBackToDebug_Paint(object sender, PaintEventArgs e)
        {
            
        }

        private void lstSequenceDebugger_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // Starts a link-effect drag carrying the list's selected items.
            DoDragDrop(lstSequenceDebugger.SelectedItems, DragDropEffects.Link);
        }

        private void lstSequenceDebugger_DragDrop(object sender, DragEventArgs e)
        {
            // Hit-tests at the current cursor position. When the drop lands on empty space,
            // targetNode stays null and dragItemsTo detaches the dragged items.
            ListViewHitTestInfo info = lstSequenceDebugger.HitTest(lstSequenceDebugger.PointToClient(Cursor.Position));
            SequenceDebuggerItem targetNode = info.Item != null
                ? lstSequenceDebugger.GetModelObject(info.Item.Index) as SequenceDebuggerItem 
                : null;

            List<SequenceDebuggerItem> selectedItems = new List<SequenceDebuggerItem>();
            // The selection is copied into a list before dragItemsTo changes the rails and
            // UpdateSequenceOrder rebuilds the order, and it is cleared afterwards.
            foreach (SequenceDebuggerItem item in lstSequenceDebugger.SelectedObjects)
            {
                selectedItems.Add(item);
            }

            dragItemsTo(selectedItems, targetNode);
            UpdateSequenceOrder();
            lstSequenceDebugger.SelectedIndices.Clear();
        }

        private void lstSequenceDebugger_DragOver(object sender, DragEventArgs e)
        {
            // Accepts whatever effect the drag source allows. The hit-tested item is not used.
            e.Effect = e.AllowedEffect;

            ListViewHitTestInfo info = lstSequenceDebugger.HitTest(lstSequenceDebugger.PointToClient(Cursor.Position));
            // ReSharper disable once UnusedVariable
            ListViewItem item = info.Item;
        }

        private void ListViewNF1_QueryContinueDrag(object sender, QueryContinueDragEventArgs e)
        {
            // Answers Continue to every query, which overrides any Drop or Cancel action the
            // framework proposed.
            e.Action = DragAction.Continue;
        }

        private void ListViewNF1_DragDrop(object sender, DragEventArgs e)
        {
        }

        /// <summary>
        /// Sets each dragged page's InputSupplyRail to the target page's InternalName, or to an
        /// empty string when there is no target. If the target is the dragged page itself, or
        /// already depends on it in the power dependency graph, the target's rail is cleared
        /// instead of forming a loop. Example: if B depends on A, dropping A onto B feeds A from B
        /// and detaches B.
        /// </summary>
        private void dragItemsTo(List<SequenceDebuggerItem> selectedItems, SequenceDebuggerItem dropTarget)
        {
            string targetInput = string.Empty;

            var graph = ObjectFactory.GetInstance<IProjectHierarchy>().GetPowerDependencyGraph();
            if (dropTarget != null) targetInput = dropTarget.PageInfo.Page1.InternalName;
            foreach (SequenceDebuggerItem item in selectedItems)
            {
                item.PageInfo.Page1.InputSupplyRail = targetInput;
                if (dropTarget != null)
                {
                    if (dropTarget.PageInfo.Page1.Equals(item.PageInfo.Page1)
                        || graph.GetNode(dropTarget.PageInfo.Page1).DependsOn(item.PageInfo.Page1))
                    {
                        dropTarget.PageInfo.Page1.InputSupplyRail = string.Empty;
                    }
                }
            }
        }

        private void ListViewNF1_DragEnter(object sender, DragEventArgs e)
        {
        }

        private void ListViewNF1_MouseDown(object sender, MouseEventArgs e)
        {
            // A mouse press on listViewNF1 starts a link-effect drag of its current selection.
            DoDragDrop(listViewNF1.SelectedItems, DragDropEffects.Link);
        }

        private void ListViewNF1_ItemDrag(object sender, ItemDragEventArgs e)
        {
        }
        #endregion

        #region ISystemObserver Members

        /// <summary>
        /// Marks the hierarchy as needing an update before handleDisplayUpdate runs, so the refresh
        /// picks up the newly read system. The other observer members ignore their notifications.
        /// </summary>
        public void ReadAllInSystem()
        {
            _hierarchyUpdateNeeded = true;
            handleDisplayUpdate();
        }

        public void OnlineChanged(bool online)
        { }

        public void StupidModeChanged(bool stupidMode)
        { }

        public void NotifyRegisterRefresh()
        { }

        public void NotifyTelemetryStatusUpdated()
        { }

        public void NotifySystemConnectionStatusChanged(eConnectionStatus newStatus, eUsbDongleType dongleType)
        { }

        public void NotifySystemVoutRepresentationChanged()
        { }

        public void NotifyPrefsChanged()
        { }

        public void LoadProjectFromStream(System.IO.Stream s)
        { }
        #endregion
    }
}
