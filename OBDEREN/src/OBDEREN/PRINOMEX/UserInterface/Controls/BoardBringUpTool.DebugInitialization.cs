/*
 * Builds and refreshes the board bring-up debugger's rail sequence list, and prepares the devices
 * for step-by-step bring-up. handlHierarchyUpdateAsNeeded decides whether the hierarchy has
 * changed since the last build, and if so has buildObjectListFromHierarch rebuild _sequenceOrder.
 * That list is ordered by turn-on delay, then by the comparer chosen in preferences, then by power
 * dependencies, and is bound to lstSequenceDebugger. initializeForDebug runs an init recipe and
 * preference-driven device setup, builds _debugRecipe and sets each rail's debug state; on
 * continue, initializeRailForDebug redoes this for the present rail only. A timer and the
 * telemetry loop callback drive display refreshes, with _locker guarding rebuilds and
 * _inUpdate/_pendingUpdate gating timer work.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using BrightIdeasSoftware;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Engine;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Domain.Protocols.SmBus;
using OBDEREN.PRINOMEX.PropertyStuff;
using PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.UserInterface.Dialogs;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using OBDEREN.PRINOMEX.UserInterface.Menus;
using Linear.Common.Utilities;
using Linear.Common;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    public partial class BoardBringUpTool : AdjustableToolPanel, IListener<HierarchyChanged>, ISystemObserver
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void handlHierarchyUpdateAsNeeded()
        {
            // The pending flag is read and cleared in one step, so a request made before this call
            // is handled exactly once here.
            var hierarchy = ObjectFactory.GetInstance<IProjectHierarchy>();
            var update = _hierarchyUpdateNeeded;
            _hierarchyUpdateNeeded = false;

            if (!update)
            {
                // With no pending request, compare against the snapshot in _oldChips that the last
                // build took. A different chip count, or any chip whose address differs at the
                // same position, forces a rebuild.
                if (_oldChips.Count != hierarchy.NumUserVisibleChips)
                    update = true;
                else
                {
                    // Counts are equal at this point, so indexing _oldChips by position cannot run
                    // past its end. Example: old addresses [0x40, 0x42] against current [0x40,
                    // 0x44] mismatch at position 1 and set update.
                    int count = 0;
                    foreach (IChip chip in hierarchy.AllUserVisibleChips)
                    {
                        if (chip.Address != _oldChips[count].Address)
                        {
                            update = true;
                            break;
                        }
                        count++;
                    }
                }
                // The bound list can also drift from _sequenceOrder on its own, so a size mismatch
                // triggers a rebuild as well.
                if (!update && _sequenceOrder != null && _sequenceOrder.Count != lstSequenceDebugger.Items.Count)
                    update = true;

            }
            if (update)
            {
                // buildObjectListFromHierarch takes _locker again inside; C# lock is reentrant for
                // the same thread, so the nested lock does not block.
                lock (_locker)
                {
                    buildObjectListFromHierarch(lstSequenceDebugger, ObjectFactory.GetInstance<IProjectHierarchy>());
                    buildGridFromHierarchy(listViewNF1, ObjectFactory.GetInstance<IProjectHierarchy>());
                    buildGridFromHierarchy(lstRippleMeas, ObjectFactory.GetInstance<IProjectHierarchy>());
                    bool supports = hierarchy.AnyPowerTreeDependencyGroups;
                    lblAutoDebugNotSupported.Text = "";
                    panelAutoDebugNotSupported.Visible = false;
                    // After a rebuild, the auto-debug "not supported" notice is cleared and the
                    // stepping controls are re-enabled. The timer refresh request is dropped
                    // because the lists were just rebuilt.
                    btnContinue.Enabled = btnSingleStep.Enabled = btnRestart.Enabled = lnkInitGo.Enabled = true;
                    _pendingUpdate = false;
                }
            }
        }

        /// <summary>
        /// Rebuilds the sequence debugger list: it configures columns and the hover style,
        /// snapshots the visible chips, and collects one item per rail from standard PMBus chips.
        /// Items are ordered by turn-on delay, then by the preference comparer, then so that
        /// dependent rails follow the rails they depend on.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void buildObjectListFromHierarch(BrightIdeasSoftware.ObjectListView olListView, IProjectHierarchy hierarchy)
        {
            lock (_locker)
            {
                var applicationController = ObjectFactory.GetInstance<IApplicationController>();
                // No rebuild happens before startup completes or while a project is loading, since
                // the hierarchy may not be settled then.
                if (!AppPreferences.Instance.StartupComplete || applicationController.LoadingNewProject) return;

                // The timer is stopped during the rebuild so timer1_Tick cannot refresh a list
                // that is being replaced. Pending messages are pumped before the work starts.
                timer1.Enabled = false;
                Application.DoEvents();

                TypedObjectListView<SequenceDebuggerItem> olv
                    = new TypedObjectListView<SequenceDebuggerItem>(olListView);

                olv.GenerateAspectGetters();

                lstSequenceDebugger.OwnerDraw = true;
                RowBorderDecoration rbdb = new RowBorderDecoration();
                rbdb.BorderPen = new Pen(Color.SeaGreen, 2);
                rbdb.FillBrush = null;
                rbdb.CornerRounding = 4.0f;
                HotItemStyle hotItemStyle = new HotItemStyle();
                hotItemStyle.Decoration = rbdb;
                olListView.HotItemStyle = hotItemStyle;

                // Maps each item's debug state to a status icon. UpNext and Doing share the arrow,
                // Inited and Skipped share the grey box, and any other state shows Off.
                columnChannelStatus.ImageGetter = delegate (object row)
                {
                    SequenceDebuggerItem ri = (SequenceDebuggerItem)row;

                    int imageIndex = _resources.GetImageIndex(ResourceImageEnum.Off);

                    if (ri.DebugState == eDebugState.DoneOK)
                        imageIndex = _resources.GetImageIndex(ResourceImageEnum.OnGreen);
                    else if (ri.DebugState == eDebugState.Inited)
                        imageIndex = _resources.GetImageIndex(ResourceImageEnum.GreyBox);
                    else if (ri.DebugState == eDebugState.UpNext)
                        imageIndex = _resources.GetImageIndex(ResourceImageEnum.RightArrow);
                    else if (ri.DebugState == eDebugState.Doing)
                        imageIndex = _resources.GetImageIndex(ResourceImageEnum.RightArrow);
                    else if (ri.DebugState == eDebugState.DoneProblem)
                        imageIndex = _resources.GetImageIndex(ResourceImageEnum.OnWhiteX);
                    else if (ri.DebugState == eDebugState.Skipped)
                        imageIndex = _resources.GetImageIndex(ResourceImageEnum.GreyBox);

                    return imageIndex;
                };

                columnState.ImageGetter = delegate (object row)
                {
                    SequenceDebuggerItem ri = (SequenceDebuggerItem)row;
                    var state = ri.RailInfo.PageInfo.PageBag.OperationalState;
                    if (state == PagePropertyBag.eOperationalState.Enabled)
                    {
                        return 4;
                    }
                    else if (state == PagePropertyBag.eOperationalState.Disabled)
                    {
                        return 4;
                    }
                    else if (state == PagePropertyBag.eOperationalState.Unknown)
                    {
                        return 4;
                    }
                    return 4;
                };


                // The snapshot is taken before the empty check, so a hierarchy with no chips
                // leaves _oldChips empty and matches it on the next comparison.
                _oldChips.Clear();

                foreach (IChip chip in hierarchy.AllUserVisibleChips)
                {
                    _oldChips.Add(chip);
                }

                if (hierarchy.NumUserVisibleChips == 0) return;

                var pageRegistry = ObjectFactory.GetInstance<IPagePropertyRegistry>();
                var railsSeen = new List<MultiphaseRailGroup>();
                var projConfigState = ObjectFactory.GetInstance<IProjectConfigState>();

                // _treeOrder keeps every page in hierarchy order, while _sequenceOrder keeps one
                // item per rail in bring-up order.
                _sequenceOrder = new List<SequenceDebuggerItem>();
                _treeOrder = new List<PageInfo>();

                foreach (IChip chip in hierarchy.AllUserVisibleChips)
                {

                    // Only standard PMBus devices take part in the sequence.
                    if (!chip.GetChipInfo.IsStandardPmbusDevice)
                        continue;

                    foreach (IDevicePage page in chip.DevicePages)
                    {
                        var pageBag = pageRegistry.GetPageBag(page.PageRef);
                        var pageInfo = new PageInfo(page, pageBag);
                        _treeOrder.Add(pageInfo);

                        // Finds the first existing item with a larger OnDelay, so pages with equal
                        // delays keep their arrival order. Example: delays 5, 2, 5 arrive in that
                        // order; 2 goes to index 0, and the second 5 stops at index 2 and is
                        // appended, giving [2, 5, 5].
                        int insertIndex;
                        for (insertIndex = 0; insertIndex < _sequenceOrder.Count; insertIndex++)
                        {
                            PageInfo otherpageInfo = _sequenceOrder[insertIndex].PageInfo;
                            if (pageInfo.OnDelay < otherpageInfo.OnDelay)
                                break;
                        }

                        // Pages that belong to one multiphase rail group add a single item, taken
                        // from the first page seen. railsSeen records which groups are already
                        // represented.
                        MultiphaseRailGroup multiphaseGroup = null;
                        if (projConfigState.HasMultiphaseConfig)
                        {
                            multiphaseGroup = projConfigState.MultiphaseConfigState.GetRailForChan(page);
                        }
                        if (multiphaseGroup == null
                            || !railsSeen.Contains(multiphaseGroup))
                        {
                            RailInfo ri = new RailInfo(pageInfo, multiphaseGroup);
                            if (multiphaseGroup != null && !(railsSeen.Contains(multiphaseGroup)))
                                railsSeen.Add(multiphaseGroup);
                            // Appending at the end and inserting at Count give the same result. An
                            // empty list takes the Insert branch at index 0.
                            if (insertIndex >= _sequenceOrder.Count
                                && insertIndex > 0)
                                _sequenceOrder.Add(new SequenceDebuggerItem(ri));
                            else
                                _sequenceOrder.Insert(insertIndex, new SequenceDebuggerItem(ri));
                        }
                    }
                }

                // The delay-based insertion above is refined by the ordering picked in
                // preferences; any other preference keeps the insertion order.
                if (AppPreferences.Instance.BringUpOrder == AppPreferences.eBringUpOrder.TonDelay)
                    InsertionSort(_sequenceOrder, _tonDelayComparer);
                else if (AppPreferences.Instance.BringUpOrder == AppPreferences.eBringUpOrder.ControlPinThenTonDelay)
                    InsertionSort(_sequenceOrder, _controlPinThenTonDelayComparer);

                // The dependency pass is given the same inner ordering as the preference, falling
                // back to turn-on delay.
                IComparer<SequenceDebuggerItem> innerComparer2 = _tonDelayComparer;
                if (AppPreferences.Instance.BringUpOrder == AppPreferences.eBringUpOrder.ControlPinThenTonDelay)
                    innerComparer2 = _controlPinThenTonDelayComparer;

                IComparer<SequenceDebuggerItem> powerDependencyComparer = new SequenceDebuggerComparerPowerDependcyGroups(innerComparer2);
                DumbAssSort(_sequenceOrder, (SequenceDebuggerComparerPowerDependcyGroups)powerDependencyComparer);


                // The header label shows one fixed text when no rail qualified, and otherwise a
                // text formatted with the first rail's name.
                if (_sequenceOrder.Count == 0)
                {
                    label1.Text = "\b\0EouE\ng\0autoSe\0Debugg\ner\0Faile\nd\0st\0devi\n\0(None\n\0pagez, ";
                }
                else if (_sequenceOrder.Count > 0)
                {
                    label1.Text = string.Format("\b\0EouE\ng\0autoSe\0Debugg\ner\0Faile\nd\0st\0{0}\n\0", _sequenceOrder[0].RailName);
                }

                var boldFont = new Font("\b\0Times\n\0new\0Roma\nn\0", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                var backColor = Color.White;
                var foreColor = SystemColors.WindowText;

                // Binding the list replaces whatever rows the view showed before.
                olListView.SetObjects(_sequenceOrder);

                timer1.Enabled = true;
            }
        }

        /// <summary>
        /// Reorders the list so that any item whose page depends, in the hierarchy's power
        /// dependency graph, on a later item's page is moved behind that page. For each position i
        /// from the end, it scans earlier positions j. A dependent item is removed and inserted at
        /// i, just after the page it depends on, or appended when i was among the last two
        /// positions. Example: in [A,B,C,D,E], if A depends on C, A is removed and inserted at 2,
        /// giving [B,C,A,D,E].
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DumbAssSort(List<SequenceDebuggerItem> _sequenceOrder, SequenceDebuggerComparerPowerDependcyGroups powerDependencyComparer)
        {
            var powerDependencyGraph = ObjectFactory.GetInstance<IProjectHierarchy>().GetPowerDependencyGraph();
            bool done = true;

            while (done)
            {
                done = false;
                // done is reset for each i, so after the for loop it reflects only the last i
                // examined. The while loop repeats if a move happened there.
                for (int i = _sequenceOrder.Count - 1; i > 0; i--)
                {
                    done = false;
                    for (int j = i - 1; j >= 0; j--)
                    {
                        var currentPage = _sequenceOrder[i].PageInfo.Page1;
                        var otherPage = _sequenceOrder[j].PageInfo.Page1;
                        DependencyNode node = powerDependencyGraph.GetNode(otherPage);
                        if (node.DependsOn(currentPage))
                        {
                            var item = _sequenceOrder[j];
                            _sequenceOrder.RemoveAt(j);
                            if (i >= _sequenceOrder.Count - 1)
                                _sequenceOrder.Add(item);
                            else
                                _sequenceOrder.Insert(i, item);
                            done = true;
                        }
                    }
                    // After any move the scan restarts near the end of the list. Because the loop
                    // decrement follows, the next i is Count-2.
                    if (done)
                        i = _sequenceOrder.Count - 1;
                }
            }
        }




        /// <summary>
        /// Sets a cell's text with no color change.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void setLvsi(ListViewItem.ListViewSubItem item, string s)
        {
            setLvsi(item, s, Color.Empty, Color.Empty);
        }

        /// <summary>
        /// Each property is written only when it differs from the current value. Color.Empty for
        /// either color means that color is left as it is.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void setLvsi(ListViewItem.ListViewSubItem item, string s,
                             Color color, Color back)
        {
            if (item.Text != s)
                item.Text = s;
            if (back != Color.Empty && item.BackColor != back)
                item.BackColor = back;
            if (color != Color.Empty && item.ForeColor != color)
                item.ForeColor = color;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void listView1_Click(object sender, EventArgs e)
        {

        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void listView1_MouseMove(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// Shows the channel operation popup for the lstBringUp item under the mouse, or hides it
        /// when the mouse is over no item.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void showHoverMenu(MouseEventArgs e)
        {
            var m = lstBringUp.HitTest(e.Location);
            if (m.Item != null)
            {
                var pageInfo = m.Item.Tag as PageInfo;

                // The popup form is created lazily, and recreated when the current hover form
                // holds a different picture type. The form is reused across hovers.
                if (hoverForm == null || !(hoverForm.Picture is ChannelDebugOperationPopup))
                {
                    var op = new ChannelDebugOperationPopup() { };
                    var th = op.DisplayInTranslucentForm();
                    th.StartPosition = FormStartPosition.Manual;
                    hoverForm = th;
                }
                // Page info and position are set only when the form is hidden, so moving within a
                // visible popup does not re-target it.
                if (!(hoverForm.Visible))
                {
                    if (hoverForm.Picture is ChannelDebugOperationPopup)
                    {
                        var popup = hoverForm.Picture as ChannelDebugOperationPopup;
                        popup.SetPageInfo(PageActor.Create(m.Item.Tag as PageInfo, hoverForm));
                    }
                    var pos = e.Location;

                    // The mouse location is relative to lstBringUp, so it is converted to screen
                    // coordinates for the top-level form.
                    hoverForm.Location = lstBringUp.PointToScreen(pos);
                    hoverForm.Owner = this;
                    hoverForm.ShowInTaskbar = false;
                    hoverForm.ShowIcon = false;

                    Utils.ShowInactiveTop(hoverForm);
                }
            }
            else
            {
                hideHoverMenu();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void hideHoverMenu()
        {
            if (hoverForm != null && hoverForm.Visible)
            {
                hoverForm.Hide();
            }
        }

        /// <summary>
        /// Runs on each pass of the telemetry loop. It refreshes the display only while the control
        /// is visible, the connection is fully online and not changing, no project is loading, and
        /// the application is not shutting down.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void controller_OnTelemetryLoopOnceAround(object sender, TelemetryLoopHandlerArgs args)
        {
            var applicationController = ObjectFactory.GetInstance<IApplicationController>();
            if (!Visible) return;
            if (!applicationController.OnlineChanging && applicationController.IsFullyOnline && !applicationController.LoadingNewProject)
            {
                if (applicationController.ShuttingDown) return;

                handleDisplayUpdate();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void timer1_Tick(object sender, EventArgs e)
        {
            // _inUpdate stops a tick from starting a second refresh while one is still running. A
            // refresh happens only if _pendingUpdate has been set.
            if (_inUpdate) return;
            if (ObjectFactory.GetInstance<IApplicationController>().LoadingNewProject) return;
            _inUpdate = true;
            if (_pendingUpdate)
                handleDisplayUpdate();
            _inUpdate = false;
        }

        /// <summary>
        /// Runs a full initialization rather than a continue.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void initializeForDebug()
        {
            initializeForDebug(false);
        }
        /// <summary>
        /// Prepares the board and a fresh debug recipe. With isContinue and a present step, only
        /// that rail is reinitialized; otherwise the full initialization sequence runs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void initializeForDebug(bool isContinue)
        {
            // The finally block resumes telemetry and clears the wait cursor even if a step
            // throws. updateGui after it runs only when no exception propagates.
            try
            {
                Application.UseWaitCursor = true;

                _failures = false;
                // The init recipe is built before any device changes, and the project config is
                // marked dirty because the steps below change device settings.
                var recipe = buildInitRecipe(ObjectFactory.GetInstance<IProjectHierarchy>());
                ObjectFactory.GetInstance<IProjectConfigState>().MarkDirty();
                if (_suspendTelemetryDuringGo)
                    ObjectFactory.GetInstance<IApplicationController>().PauseTelemetry();

                if (isContinue && _presentStep != null)
                {
                    initializeRailForDebug(_presentStep as IncrementalRailBringUpSequence);
                }
                else
                {
                    // The stopwatch times each stage. The Trace lines write its elapsed
                    // milliseconds between stages.
                    Stopwatch sw = new Stopwatch();
                    sw.Start();
                    float x = sw.ElapsedMilliseconds;

                    // The init recipe runs through its own debugger and status handler, separate
                    // from the _debugger used for stepping later.
                    BringUpRecipeDebugger debugger = new BringUpRecipeDebugger();
                    var statusHandler = new StepStatusHandler();
                    debugger.ProcessRecipe(recipe, statusHandler);

                    // Exclusion runs before the debug recipe is built and states are assigned, so
                    // pages it flags come out as Skipped below.
                    if (!string.IsNullOrEmpty(AppPreferences.Instance.ExcludeFromBoardDebuggerRailsNamed))
                    {
                        excludeRailsNamed(AppPreferences.Instance.ExcludeFromBoardDebuggerRailsNamed);
                    }

                    Trace.WriteLine(string.Format("\b\0Peaks\n\0clear\ned0:0\n{0}\n\0 m\nilli\nseco\nnds\n\0", sw.ElapsedMilliseconds - x));
                    // Each of these setup steps is switched on or off by its own preference, and
                    // they run in this fixed order.
                    if (AppPreferences.Instance.InitializeDebugClearFaultsAndFaultLogs)
                        MenuRegistry.ExecuteCommandForHierarchy<ClearSystemFaultsCommand>(true);
                    Trace.WriteLine(string.Format("\b\0Peaks\n\0clear\ned1:0\n{0}\n\0 m\nilli\nseco\nnds\n\0", sw.ElapsedMilliseconds));

                    if (AppPreferences.Instance.InitializeDebugClearPeaks)
                        MenuRegistry.ExecuteCommandForHierarchy<ClearPeaksFenvanixCommand>(true);

                    Trace.WriteLine(string.Format("\b\0Peaks\n\0clear\ned2:0\n{0}\n\0 m\nilli\nseco\nnds\n\0", sw.ElapsedMilliseconds));

                    disableFaultResponsesAsAppropriate();

                    Trace.WriteLine(string.Format("\b\0Peaks\n\0clear\ned3:0\n{0}\n\0 m\nilli\nseco\nnds\n\0", sw.ElapsedMilliseconds));

                    if (AppPreferences.Instance.InitializeDebugDisableFaultSharing)
                        disableFaultSharing();

                    Trace.WriteLine(string.Format("\b\0Peaks\n\0clear\ned4:0\n{0}\n\0 m\nilli\nseco\nnds\n\0", sw.ElapsedMilliseconds));

                    if (AppPreferences.Instance.InitializeDebugHonorOperationCommand)
                        configureToHonorOperation();
                    if (AppPreferences.Instance.InitializeDebugIgnoreControlPin)
                        configureToIgnoreControlPin();

                    Trace.WriteLine(string.Format("\b\0Peaks\n\0clear\ned5:0\n{0}\n\0 m\nilli\nseco\nnds\n\0", sw.ElapsedMilliseconds));

                    if (AppPreferences.Instance.InitializeDebugForceTonMaxFaultLimit)
                        forceTonMaxFaultLimitValues();

                    Trace.WriteLine(string.Format("\b\0Peaks\n\0initialized. d6:0\n{0}\n\0 m\nilli\nseco\nnds\n\0",sw.ElapsedMilliseconds));
                    // NoChange leaves DAC connections untouched. Connected and Disconnected map to
                    // connectAllDacs(true) and connectAllDacs(false).
                    if (AppPreferences.Instance.InitializeDebugDacState != AppPreferences.eDacConnectState.NoChange)
                    {
                        if (AppPreferences.Instance.InitializeDebugDacState == AppPreferences.eDacConnectState.Connected)
                            connectAllDacs(true);
                        else if (AppPreferences.Instance.InitializeDebugDacState == AppPreferences.eDacConnectState.Disconnected)
                            connectAllDacs(false);

                    }

                    Trace.WriteLine(string.Format("\b\0Peaks\n\0cleared. au7:0\n{0}\n\0 m\nilli\nseco\nnds\n\0", sw.ElapsedMilliseconds));
                    // A new debugger and recipe replace any previous stepping state. The first
                    // step becomes _presentStep and _lastStep is cleared.
                    _debugger = new BringUpRecipeDebugger();
                    _debugRecipe = buildDebugRecipe(ObjectFactory.GetInstance<IProjectHierarchy>());
                    if (_debugRecipe.Steps.Count > 0)
                    {
                        _lastStep = null;
                        _presentStep = _debugRecipe.Steps[0];
                        _initialized = true;
                        // Each rail step starts as Inited, or Skipped if its page is flagged to be
                        // ignored.
                        foreach (var step in _debugRecipe.Steps)
                        {
                            if (step is IncrementalRailBringUpSequence)
                            {
                                var incRailSeqStep = step as IncrementalRailBringUpSequence;
                                if (incRailSeqStep.PageInfo.Page1.IgnoreInBoardBringUpSequence)
                                    incRailSeqStep.SequenceDebuggerItem.DebugState = eDebugState.Skipped;
                                else
                                    incRailSeqStep.SequenceDebuggerItem.DebugState = eDebugState.Inited;
                            }
                        }
                        // The first step is marked UpNext, selected alone in the list and scrolled
                        // into view.
                        if (_presentStep is IncrementalRailBringUpSequence)
                        {
                            var incRailSeqStep = _presentStep as IncrementalRailBringUpSequence;
                            incRailSeqStep.SequenceDebuggerItem.DebugState = eDebugState.UpNext;
                            lstSequenceDebugger.SelectedIndices.Clear();
                            lstSequenceDebugger.SelectObject(_presentStep);
                            lstSequenceDebugger.EnsureModelVisible(_presentStep);
                        }

                    }
                    Trace.WriteLine(string.Format("\b\0Peaks\n\0cleared. a8:0\n{0}\n\0 m\nilli\nseco\nnds\n\0", sw.ElapsedMilliseconds ));
                }

                // These flags are set on both paths, including when the recipe has no steps,
                // leaving the tool initialized and ready for single stepping.
                _initialized = true;
                _debugging = false;
                _doneSingle = true;
            }
            finally
            {
                if (_suspendTelemetryDuringGo)
                    ObjectFactory.GetInstance<IApplicationController>().ResumeTelemetry();

                Application.UseWaitCursor = false;
            }

            updateGui();

        }

        /// <summary>
        /// Flags every page whose name is exactly equal to the given string (case-sensitive,
        /// ordinal) to be ignored in bring-up. Several pages with that name are all flagged, and no
        /// page's flag is ever cleared here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void excludeRailsNamed(string unusedRailName)
        {
            var hierarchy = ObjectFactory.GetInstance<IProjectHierarchy>();
            foreach (IChip chip in hierarchy.AllUserVisibleChips)
            {
                foreach (IDevicePage page in chip.DevicePages)
                {
                    if (page.Name.Equals(unusedRailName))
                    {
                        page.IgnoreInBoardBringUpSequence = true;
                    }
                }
            }

        }

        /// <summary>
        /// Writes the preference value for TON_MAX_FAULT_LIMIT to every page of each standard PMBus
        /// chip that is not ignored in bring-up. All of this happens under the hierarchy's comms
        /// lock and each chip's temporary mux connection.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void forceTonMaxFaultLimitValues()
        {
            var projectHierarchy = ObjectFactory.GetInstance<IProjectHierarchy>();
            using (projectHierarchy.DisposableLockWithComms)
            {

                foreach (IChip chip in projectHierarchy.AllUserVisibleChips)
                {
                    if (!(chip.GetChipInfo.IsStandardPmbusDevice))
                        continue;

                    using (chip.UsingTemporaryMuxConnection)
                    {
                        foreach (IDevicePage page in chip.DevicePages)
                        {
                            if (page.IgnoreInBoardBringUpSequence)
                                continue;
                            // PAGE is written first because the paged PMBus command that follows
                            // applies to the currently selected page. Both writes go through the
                            // first chip's SMBus transport, addressed by the page's address.
                            projectHierarchy.FirstChip.Transport.SmBusTransport.WriteByte(page.Address, CltPmbusCommand.PAGE, page.Address.Page);
                            // The floating-point preference is converted to the PMBus Linear
                            // format (5-bit exponent, 11-bit mantissa) before it is written as a
                            // word.
                            ushort forcedTonMaxFaultLimitVal 
                                = Linear.Common.PmbusNumLib.CltNumberTransforms.FloatingPointToLinearWord5_11(AppPreferences.Instance.InitializeDebugForcedTonMaxFaultLimitValue);

                            projectHierarchy.FirstChip.Transport.SmBusTransport.WriteWord(page.Address, CltPmbusCommand.TON_MAX_FAULT_LIMIT, new SmBusWord(forcedTonMaxFaultLimitVal));

                        }
                    }

                }
            }

        }

        /// <summary>
        /// Reinitializes only the present rail for a continue. A null argument does nothing;
        /// otherwise the work uses _presentStep's page, not the argument.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void initializeRailForDebug(IncrementalRailBringUpSequence incrementalRailBringUpSequence)
        {
            if (incrementalRailBringUpSequence != null)
            {
                var railPage = _presentStep.PageInfo.Page1;
                var projectHierarchy = ObjectFactory.GetInstance<IProjectHierarchy>();
                using (projectHierarchy.DisposableLockWithComms)
                {
                    using (railPage.Chip.UsingTemporaryConnection)
                    {
                        using (railPage.Chip.UsingTemporaryMuxConnection)
                        {
                            var railInfo = _presentStep as IncrementalRailBringUpSequence;
                            // By default the rail is addressed at its chip. For a polyphase rail,
                            // the group's seven-bit address is shifted left into the 8-bit form,
                            // e.g. 0x20 becomes 0x40.
                            SmBusAddress railAddress = railPage.Chip.Address;

                            if (railInfo.IsPolyphase)
                            {
                                railAddress = new SmBusAddress((byte)(railInfo.SequenceDebuggerItem.RailInfo.MultiphaseRailGroup.SevenBitRailAddress << 1));
                            }
                            // PAGE is selected on the chip address, then OPERATION is written as 0
                            // to the rail address, which in PMBus turns the output off. The 200 ms
                            // sleep happens while the comms lock is still held.
                            railPage.Chip.Transport.SmBusTransport.WriteByte(railPage.Chip.Address, CltPmbusCommand.PAGE, railPage.Address.Page);
                            railPage.Chip.Transport.SmBusTransport.WriteByte(railAddress, CltPmbusCommand.OPERATION, 0);
                            System.Threading.Thread.Sleep(200);
                        }
                    }
                }

                // The same preference-driven clear and fault setup as the full path runs again
                // after the rail is turned off.
                if (AppPreferences.Instance.InitializeDebugClearFaultsAndFaultLogs)
                    MenuRegistry.ExecuteCommandForHierarchy<ClearSystemFaultsCommand>(true);
                if (AppPreferences.Instance.InitializeDebugClearPeaks)
                    MenuRegistry.ExecuteCommandForHierarchy<ClearPeaksFenvanixCommand>(true);

                disableFaultResponsesAsAppropriate();
                if (AppPreferences.Instance.InitializeDebugDisableFaultSharing)
                    disableFaultSharing();

                if (AppPreferences.Instance.InitializeDebugHonorOperationCommand)
                    configureToHonorOperation();
                // Any state other than NoChange and Connected disconnects the DACs.
                if (AppPreferences.Instance.InitializeDebugDacState != AppPreferences.eDacConnectState.NoChange)
                {
                    if (AppPreferences.Instance.InitializeDebugDacState == AppPreferences.eDacConnectState.Connected)
                        connectAllDacs(true);
                    else
                        connectAllDacs(false);
                }
                // The recipe is rebuilt and rail states are reset, but _presentStep is kept rather
                // than reset to the first step. It is the step marked UpNext and selected below.
                _debugger = new BringUpRecipeDebugger();
                _debugRecipe = buildDebugRecipe(ObjectFactory.GetInstance<IProjectHierarchy>());
                if (_debugRecipe.Steps.Count > 0)
                {
                    _lastStep = null;
                    _initialized = true;
                    foreach (var step in _debugRecipe.Steps)
                    {
                        if (step is IncrementalRailBringUpSequence)
                        {
                            var incRailSeqStep = step as IncrementalRailBringUpSequence;
                            if (incRailSeqStep.PageInfo.Page1.IgnoreInBoardBringUpSequence)
                                incRailSeqStep.SequenceDebuggerItem.DebugState = eDebugState.Skipped;
                            else
                                incRailSeqStep.SequenceDebuggerItem.DebugState = eDebugState.Inited;
                        }
                    }
                    if (_presentStep is IncrementalRailBringUpSequence)
                    {
                        var incRailSeqStep = _presentStep as IncrementalRailBringUpSequence;
                        incRailSeqStep.SequenceDebuggerItem.DebugState = eDebugState.UpNext;
                        lstSequenceDebugger.SelectedIndices.Clear();
                        lstSequenceDebugger.SelectObject(_presentStep);
                        lstSequenceDebugger.EnsureModelVisible(_presentStep);
                    }

                }
            }
        }

        /// <summary>
        /// Starts a full initialization from the button.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void button3_Click(object sender, EventArgs e)
        {
            initializeForDebug();

        }


    }
}
