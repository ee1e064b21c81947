/*
 * Runs one power operation (on, off, a margin, or off then on) across many power chips at once
 * using PMBus group commands, and presents it as a menu and dialog command. SystemOperationCommand
 * takes the operation either from Execute's arguments or from its dialog. It takes the hierarchy
 * locks and a temporary connection, then hands a GroupOperationVisitor to the subject; every visit
 * ends in the visitor's ProcessHierarchy. That method picks the chips or pages and splits them
 * into power-dependency groups when at least two apply, then sends them through ProcessDevicePages
 * or ProcessChips. Those set each chip's PAGE, batch one write per chip for each mux segment, send
 * the batches and then update cached register values. CheckValid decides IsValid, and the
 * command's own visitor methods set its menu text.
 */
namespace OBDEREN.PRINOMEX.UserInterface.Commands
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    using global::PRINOMEX.PropertyStuff;

    using Linear.Common;
    using Linear.Common.Interfaces;

    using OBDEREN.PRINOMEX.Domain;
    using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
    using OBDEREN.PRINOMEX.Domain.Protocols.SmBus;
    using OBDEREN.PRINOMEX.UserInterface.Commands.Projects;
    using OBDEREN.PRINOMEX.UserInterface.Controls;
    using OBDEREN.PRINOMEX.UserInterface.Dialogs;
    using OBDEREN.PRINOMEX.UserInterface.Graphics;
    using OBDEREN.PRINOMEX.UserInterface.TreeNodes;

    /// <summary>
    /// Acts as menu command, dialog host and visitor at once. Visiting the subject with this object
    /// only sets _text, which the Text getter then returns.
    /// </summary>
    public class SystemOperationCommand : CommandBase, IValidatedCommand, ICommand, IVisitor, IDialogCommand
    {
        #region Fields

        /// <summary>
        /// Tree node whose parent is refreshed after each batch of writes.
        /// </summary>
        private readonly ITreeNode _node;
        /// <summary>
        /// Item the command runs on. Its hierarchy supplies both locks, and visiting it with a
        /// GroupOperationVisitor starts the bus work.
        /// </summary>
        private readonly TaggedLeaf _subject;
        /// <summary>
        /// Dialog taken from ObjectFactory. It supplies the operation when Execute gets no
        /// arguments, and it shows the step of an off-then-on cycle.
        /// </summary>
        private readonly IOperationChoiceCommand _operationDialog;

        #endregion

        #region Constructors and Destructors

        public SystemOperationCommand(ITreeNode node, TaggedLeaf subject, IApplicationController controller)
            {
            _node = node;
            _subject = subject;

            // Created once in each constructor call, so Control, ControlSize and
            // BottomRightControl all refer to this same dialog instance.
            _operationDialog = ObjectFactory.GetInstance<IOperationChoiceCommand>();
            // Default text, kept until Text visits the subject and reaches one of the Process
            // methods below.
            _text = "Group Operation...";
            }

        #endregion

        #region Public Properties

        public string OkText { get; } = "Run";

        public string CancelText { get; } = "Close";

        public ITreeNode Node => _node;

        public TaggedLeaf Subject => _subject;

        /// <summary>
        /// Recomputed on every read by visiting the subject with a new CheckValid; CheckValid holds
        /// the rules.
        /// </summary>
        public bool IsValid
            {
            get
                {
                var cv = new CheckValid();
                _subject.AcceptVisitor(cv);
                return cv.Valid;
                }
            }

        #endregion

        #region IDialogCommand Members

        public IDialogControl Control => _operationDialog;

        public bool Ready => true;

        public bool NeedsOk => false;

        /// <summary>
        /// Requires the dialog from ObjectFactory to be an OperationChoice. For any other type the
        /// as cast gives null and reading Size throws.
        /// </summary>
        public Size ControlSize
            {
            get { return (_operationDialog as OperationChoice).Size; }
            }

        public Control BottomRightControl => _operationDialog.BottomRightControl;

        #endregion

        #region IVisitor Members

        public void ProcessHierarchy(IProjectHierarchy hierarchy)
            {
            // The interpolation inserts the literal text {NAME}, so _text becomes "Group Operation
            // on {NAME}..." with the braces kept as written.
            _text = $"Group Operation on {"{NAME}"}...";
            }

        public void ProcessChip(IChip chip)
            {
            _text = $"Group Operation on {"{NAME}"}...";
            }

        public void ProcessDevicePage(IDevicePage devicePage)
            {
            _text = $"Group Operation on {"{NAME}"}...";
            }

        public void ProcessRail(MultiphaseRailGroup rail)
            {
            _text = $"Group Operation on {"{NAME}"}...";
            }

        /// <summary>
        /// A group has no text of its own here and takes the same path as its hierarchy.
        /// </summary>
        public void ProcessGroup(IGroup group)
            {
            ProcessHierarchy(group.Hierarchy);
            }
        #endregion

        #region Public Methods and Operators

        public void Start()
            {
            }

        /// <summary>
        /// When given, parms[0] is the operation and an optional parms[1] is a target list. A null
        /// array means the dialog's operation is used and the visitor chooses all eligible chips
        /// itself.
        /// </summary>
        public override void Execute(object[] parms)
            {
            // Only a starting value; both branches below assign operation again.
            eGroupOperation operation = eGroupOperation.On;

            List<IChip> chips = null;
            List<IDevicePage> pages = null;

            if (parms != null)
                {
                // The cast here runs before the try block, so a wrong argument type throws to the
                // caller instead of producing the error notice.
                operation = (eGroupOperation)parms[ 0 ];
                if (parms.Length == 2)
                    {
                    // A List<IChip> limits the run to those chips. Any other object in parms[1] is
                    // cast to List<IDevicePage>, and an object of neither type throws. With a
                    // single argument both lists stay null.
                    if (parms[ 1 ] is List<IChip>)
                        {
                        chips = (List<IChip>)parms[ 1 ];
                        }
                    else
                        {
                        pages = (List<IDevicePage>)parms[ 1 ];
                        }
                    }
                }
            else
                {
                operation = _operationDialog.Operation;
                }

            try
                {
                // Measures time from the end of a batch of writes plus refresh. Only the cycle
                // path reads it.
                Stopwatch stopwatch = new Stopwatch();

                bool isCycle = false;
                Trace.WriteLine("\nGroupOp:");
                Trace.WriteLine("****APPLICATION: Group operation");
                var appController = ObjectFactory.GetInstance<IApplicationController>();
                // Scopes nest in a fixed order: animation off, hierarchy lock, lock with comms,
                // then the temporary connection. They are released in reverse, and the refresh
                // runs after the connection scope ends while both locks are still held.
                using (appController.DisableAnimationForBlock)
                    {
                    using (_subject.Hierarchy.DisposableLock)
                        {
                        using (_subject.Hierarchy.DisposableLockWithComms)
                            {
                            Trace.WriteLine("    Applying...");
                            using (ApplicationController.AutoConnect.Instance.UsingTempConnection)
                                {
                                // A cycle runs as two passes: SoftOff now, then On after the
                                // configured delay, each pass under its own locks.
                                if (operation == eGroupOperation.CycleOffThenOn)
                                    {
                                    isCycle = true;
                                    // The off pass gets the same chip and page lists that the
                                    // later on pass will get.
                                    _subject.AcceptVisitor(new GroupOperationVisitor(eOperation.SoftOff, chips, pages));
                                    }
                                else
                                    {
                                    // Every other operation is cast straight to eOperation, so the
                                    // cast maps by numeric value and the two enums must agree for
                                    // on, both offs and the margins.
                                    _subject.AcceptVisitor(new GroupOperationVisitor((eOperation)operation, chips, pages));
                                    }
                                }

                            // The stopwatch starts here, after all writes of the off pass, so the
                            // wait below counts from the end of that pass rather than from the
                            // start of Execute.
                            stopwatch.Reset();
                            stopwatch.Start();
                            _node.RefreshParent();
                            }
                        }
                    }

                // Only a cycle continues. UpdateCycleStep shows 2 while waiting and 3 while
                // switching back on.
                if (isCycle)
                    {
                    using (appController.DisableAnimationForBlock)
                        {
                        _operationDialog.UpdateCycleStep(2);

                        // Waits by calling DoEvents in a loop rather than sleeping, so window
                        // messages keep being processed. With a DelayBetweenOffAndOn of 2000 the
                        // loop spins until two seconds after the off pass ended.
                        do
                            {
                            Application.DoEvents();
                            }
                        while (stopwatch.ElapsedMilliseconds < AppPreferences.Instance.DelayBetweenOffAndOn);

                        // Both locks are taken again for the on pass, because they were released
                        // for the wait.
                        using (_subject.Hierarchy.DisposableLock)
                            {
                            using (_subject.Hierarchy.DisposableLockWithComms)
                                {
                                _operationDialog.UpdateCycleStep(3);
                                using (ApplicationController.AutoConnect.Instance.UsingTempConnection)
                                    {
                                    // The on pass reuses the same lists, so a chip or page subset
                                    // given to Execute applies to both passes.
                                    _subject.AcceptVisitor(new GroupOperationVisitor(eOperation.On, chips, pages));
                                    }

                                stopwatch.Reset();
                                stopwatch.Start();
                                _node.RefreshParent();
                                }
                            }

                        // After the on pass, messages are pumped for a fixed 700 ms counted from
                        // the refresh before Execute returns.
                        do
                            {
                            Application.DoEvents();
                            }
                        while (stopwatch.ElapsedMilliseconds < 700);
                        }
                    }

                Trace.WriteLine("****APPLICATION: Group operation done");
                }
            catch (Exception exception)
                {
                // Any exception from either pass is shown as an error notice with its message and
                // is not rethrown. Locks and connections have already been released by their using
                // blocks.
                ObjectFactory.GetInstance<IMessageBoxCreator>()
                             .DisplayNotice(
                                            UserMessage.CreateError(
                                                                    "Group Operation Failed",
                                                                    $"{exception.Message}")
                                            );
                }
            }

        /// <summary>
        /// Runs the dialog's chosen operation with no chip or page list.
        /// </summary>
        public override void Execute()
            {
            this.Execute(null);
            }


        /// <summary>
        /// Visiting the subject with this object rewrites _text before returning it, so each read
        /// follows the subject's current type.
        /// </summary>
        public override string Text
            {
            get
                {
                _subject.AcceptVisitor(this);
                return _text;
                }
            }

        #endregion

        public override Pictures Picture => Pictures.GroupOperation;

        /// <summary>
        /// Carries out one operation. Every visit method forwards to ProcessHierarchy, so the
        /// visited item only selects the hierarchy; the targets come from the constructor's lists
        /// or from the whole hierarchy.
        /// </summary>
        private class GroupOperationVisitor : IVisitor
            {
            private eOperation _operation;

            /// <summary>
            /// Null means every user-visible chip that supports group operation.
            /// </summary>
            private List<IChip> _chipsToApply;

            /// <summary>
            /// Null means every page of the chosen chips.
            /// </summary>
            private List<IDevicePage> _pagesToApply;

            public GroupOperationVisitor(eOperation operation, List<IChip> chipsToApply, List<IDevicePage> pagesToApply)
                {
                _operation = operation;
                _chipsToApply = chipsToApply;
                _pagesToApply = pagesToApply;
                }

            /// <summary>
            /// True for both off operations. ProcessDevicePages uses it to decide whether a failed
            /// mask restore may be ignored.
            /// </summary>
            public bool isOff => _operation == eOperation.ImmediateOff || _operation == eOperation.SoftOff;

            /// <summary>
            /// Picks the targets, then takes one of three paths: dependency groups in order, a
            /// single per-page run, or one run over whole chips with paging.
            /// </summary>
            public void ProcessHierarchy(IProjectHierarchy hierarchy)
                {
                List<IChip> chips = new List<IChip>();
                if (_chipsToApply != null)
                    {
                    // A given chip list is used as it is, without the SupportsGroupOperation
                    // filter applied in the else branch; ProcessChips drops unsupported chips
                    // later.
                    chips = _chipsToApply;
                    }
                else
                    {
                    foreach (IChip chip in hierarchy.AllUserVisibleChips)
                        {
                        if (chip.GetChipInfo.SupportsGroupOperation)
                            {
                            chips.Add(chip);
                            }
                        }
                    }

                // Pages default to every page of the chosen chips, so a chip list with no page
                // list reaches all of its chips' pages.
                List<IDevicePage> pages = _pagesToApply;
                if (_pagesToApply == null)
                    {
                    pages = new List<IDevicePage>();
                    foreach (var chip in chips)
                        {
                        foreach (var page in chip.DevicePages)
                            {
                            pages.Add(page);
                            }
                        }
                    }

                // True when a chip list exists or no page list exists. It is false only for a page
                // list without a chip list: for example, chips null and three pages given gives a
                // per-page run.
                bool entireHierarchy = _chipsToApply != null || _pagesToApply == null;
                bool usingPowerGroups = false;
                // Dependency groups come from the hierarchy in ObjectFactory, not from the
                // hierarchy parameter. They only change the path when there are at least two.
                List<List<IDevicePage>> dependencies =
                        ObjectFactory.GetInstance<IProjectHierarchy>().PowerDependencyGroups;
                usingPowerGroups = dependencies.Count > 1;
                if (usingPowerGroups)
                    {
                    // Removes pages not being operated on and drops groups left empty, then
                    // recounts. For example, groups [A,B], [C], [D] with pages A and C give [A],
                    // [C]; that is still two groups, so the grouped path is used.
                    dependencies = intersectWithRequested(dependencies, pages);
                    usingPowerGroups = dependencies.Count > 1;
                    if (usingPowerGroups)
                        {
                        entireHierarchy = false;
                        }
                    }

                // Reached with power groups in use, or with a page list and no chip list.
                if (!entireHierarchy)
                    {
                    if (usingPowerGroups)
                        {
                        // The outer list is copied so reversing it leaves dependencies in place.
                        // Off runs the groups last to first, the reverse of the order used for on.
                        List<List<IDevicePage>> dependenciesForThisOp = new List<List<IDevicePage>>(dependencies);
                        if (_operation == eOperation.ImmediateOff || _operation == eOperation.SoftOff)
                            {
                            dependenciesForThisOp.Reverse();
                            }

                        foreach (var dependency in dependenciesForThisOp)
                            {
                            // Each group uses the per-page path with anyDependencies true.
                            // Thread.Sleep then blocks this thread for one second before the next
                            // group, with no message pumping.
                            ProcessDevicePages(dependency, true);
                            System.Threading.Thread.Sleep(1000);
                            }
                        }
                    else
                        {
                        // A page list always exists here, because without power groups
                        // entireHierarchy can only be false when _pagesToApply is not null.
                        ProcessDevicePages(_pagesToApply);
                        }

                    return;
                    }

                // Here usingPowerGroups is always false, so anyDependencies is false. doPaging
                // true makes ProcessChips select all pages of each paged chip around the command.
                ProcessChips(chips, true, usingPowerGroups);
                }

            public void ProcessChip(IChip chip)
                {
                ProcessHierarchy(chip.Hierarchy);
                }

            public void ProcessDevicePage(IDevicePage devicePage)
                {
                ProcessHierarchy(devicePage.Hierarchy);
                }

            public void ProcessRail(MultiphaseRailGroup rail)
                {
                ProcessHierarchy(rail.Hierarchy);
                }

            public void ProcessGroup(IGroup group)
                {
                ProcessHierarchy(group.Hierarchy);
                }

            /// <summary>
            /// Edits the given lists in place. Each inner list loses the pages not in pagesToApply,
            /// inner lists left empty are removed from the outer list, and that same outer list is
            /// returned. Removals are collected first because a List cannot change while it is
            /// being enumerated.
            /// </summary>
            private List<List<IDevicePage>> intersectWithRequested(List<List<IDevicePage>> dependencies, List<IDevicePage> pagesToApply)
                {
                List<List<IDevicePage>> pruneThese = new List<List<IDevicePage>>();
                foreach (List<IDevicePage> dependency in dependencies)
                    {
                    List<IDevicePage> prunePages = new List<IDevicePage>();
                    foreach (IDevicePage page in dependency)
                        {
                        if (!pagesToApply.Contains(page))
                            {
                            prunePages.Add(page);
                            }
                        }

                    foreach (IDevicePage page in prunePages)
                        {
                        dependency.Remove(page);
                        }

                    if (dependency.Count == 0)
                        {
                        pruneThese.Add(dependency);
                        }
                    }

                foreach (var pruneMe in pruneThese)
                    {
                    dependencies.Remove(pruneMe);
                    }

                return dependencies;
                }

            /// <summary>
            /// Per-page run outside any dependency group, so a failed mask restore is always
            /// rethrown.
            /// </summary>
            private void ProcessDevicePages(List<IDevicePage> pagesToApply)
                {
                ProcessDevicePages(pagesToApply, false);
                }

            /// <summary>
            /// Sets each chip's PAGE, and for chips with more than two pages its page mask, so one
            /// command reaches only the requested pages. It then runs ProcessChips without paging
            /// and writes the saved masks back.
            /// </summary>
            private void ProcessDevicePages(List<IDevicePage> pagesToApply, bool anyDependencies)
                {
                // Holds one flag per device page for each chip, true where a page was requested.
                // These arrays later limit which cached OPERATION values syncOpCommand updates.
                Dictionary<IChip, bool[]> requestedPages = new Dictionary<IChip, bool[]>();

                Dictionary<IChip, byte> savedMask = new Dictionary<IChip, byte>();

                IProjectHierarchy hierarchy = ObjectFactory.GetInstance<IProjectHierarchy>();
                foreach (IDevicePage page in pagesToApply)
                    {
                    if (!requestedPages.ContainsKey(page.Chip))
                        {
                        // Each array is sized by the chip's page count the first time that chip
                        // appears.
                        requestedPages.Add(page.Chip, new bool[page.Chip.DevicePages.Length]);
                        }

                    // PageNum is used as the array index, so it must be below the chip's page
                    // count.
                    requestedPages[ page.Chip ][ page.PageRef.PageNum ] = true;
                    }

                foreach (IChip chip in requestedPages.Keys)
                    {
                    if (chip.GetChipInfo.SupportsPage)
                        {
                        int pageCount = chip.DevicePages.Length;
                        bool[] pageRequests = requestedPages[ chip ];

                        // 255 selects all pages through PAGE. Chips with more than two pages keep
                        // 255 and narrow the selection through the mask.
                        byte pageIndex = 255;
                        bool useMask = true;
                        ushort mask = 0;
                        // Builds one bit per requested page: each pass sets bit pageCount, then
                        // shifts right once, so page i ends at bit i. Example with four pages and
                        // 0, 1, 3 requested: 16→8, 24→12, 12→6, 22→11, giving 0b1011. useMask
                        // stays true only when every page is requested.
                        for (int i = 0; i < pageCount; i++)
                            {
                            if (!pageRequests[ i ])
                                {
                                useMask = false;
                                }
                            else
                                {
                                mask |= (ushort)(1 << pageCount);
                                }

                            mask >>= 1;
                            }

                        // One page gives PAGE 0. Two pages give 255 when both are requested;
                        // otherwise the single requested page is used, with 0 taking precedence
                        // when page 0 is set.
                        if (pageCount == 1)
                            {
                            pageIndex = 0;
                            }
                        else if (pageCount == 2)
                            {
                            if (useMask)
                                {
                                pageIndex = 255;
                                }
                            else
                                {
                                pageIndex = (byte)(pageRequests[ 0 ] ? 0 : 1);
                                }
                            }

                        // The temporary mux connection routes the bus to this chip for these
                        // writes. PEC is synced first so the writes match the device's PEC
                        // setting.
                        using (chip.UsingTemporaryMuxConnection)
                            {
                            chip.SyncTransportToDevicePecEnabled();
                            // Chips with more than two pages have their current mask byte saved,
                            // then receive the new mask through page 0's PageRef. Only the low
                            // byte of mask is written.
                            if (pageCount > 2)
                                {
                                savedMask[ chip ] =
                                        chip.Transport.ReadCommandValueRaw(chip.Address, CltPmbusCommand.MFR_PAGE_FF_MASK_OBDEREN2978)
                                            .ByteValue;
                                chip.Transport.WriteCommandValueRaw(
                                                                    chip.Address,
                                                                    CltPmbusCommand.MFR_PAGE_FF_MASK_OBDEREN2978,
                                                                    chip.DevicePages[ 0 ].PageRef,
                                                                    PmBusDataValue.CreateByte((byte)mask));
                                }

                            // Every paged chip then gets PAGE set to pageIndex, which is 255 for
                            // chips with more than two pages.
                            chip.Transport.WriteCommandValueRaw(
                                                                chip.Address,
                                                                CltPmbusCommand.PAGE,
                                                                chip.DevicePages[ 0 ].PageRef,
                                                                PmBusDataValue.CreateByte(pageIndex));
                            }
                        }
                    }

                List<IChip> chips = new List<IChip>(requestedPages.Keys);
                // doPaging false leaves PAGE as set above. requestedPages is passed on to limit
                // the cache updates.
                ProcessChips(chips, false, anyDependencies, requestedPages);

                // savedMask holds exactly the chips tested here, since both places require
                // SupportsPage and more than two pages.
                foreach (IChip chip in requestedPages.Keys)
                    {
                    if (chip.GetChipInfo.SupportsPage && chip.DevicePages.Length > 2)
                        {
                        using (chip.UsingTemporaryMuxConnection)
                            {
                            try
                                {
                                chip.Transport.WriteCommandValueRaw(
                                                                    chip.Address,
                                                                    CltPmbusCommand.MFR_PAGE_FF_MASK_OBDEREN2978,
                                                                    chip.DevicePages[ 0 ].PageRef,
                                                                    PmBusDataValue.CreateByte(savedMask[ chip ])
                                                                    );
                                }
                            catch
                                {
                                // A failed restore is ignored only inside a dependency group
                                // during an off operation; in every other case it is rethrown.
                                if (anyDependencies && isOff)
                                    {
                                    }
                                else
                                    {
                                    throw;
                                    }
                                }
                            }
                        }
                    }
                }

            /// <summary>
            /// Adds at most one write for the chip to the seg list, chosen by manufacturer type.
            /// Several types add nothing unless IssueHotswapFetOffOnWithGroupOp is set, but the seg
            /// entry is created either way. Some types read registers from the bus here, so the
            /// segment's mux connection must already be open.
            /// </summary>
            private void addCommandWrite(string seg, IChip chip, Dictionary<string, List<CommandWriteInfo>> commandWrites, eOperation operation)
                {
                if (!commandWrites.ContainsKey(seg))
                    {
                    commandWrites.Add(seg, new List<CommandWriteInfo>());
                    }

                eMfrType chipMfrType = chip.GetChipInfo.MfrType;
                switch (chipMfrType)
                    {
                    case eMfrType.Obderen2937:
                        {
                        // Reads the whole word, then clears or sets bit 4 (0x10). The byte cast
                        // keeps only the low eight bits: for example, 0x35 with an off gives 0x25.
                        ushort onOffRegVal = chip.Transport.SmBusTransport.ReadWord(chip.Address, CltPmbusCommand.ON_OFF_CONTROL_OBDEREN2937)
                                         .EntireWord;

                        switch (operation)
                            {
                            case eOperation.ImmediateOff:
                            case eOperation.SoftOff:
                                onOffRegVal = (byte)(onOffRegVal & ~(1 << 4));
                                break;

                            case eOperation.On:
                            case eOperation.MarginLowIgnoreFaults:
                            case eOperation.MarginLow:
                            case eOperation.MarginHighIgnoreFaults:
                            case eOperation.MarginHigh:
                                onOffRegVal = (byte)(onOffRegVal | (1 << 4));
                                break;

                            // Any value other than the offs, on and margins throws, which ends the
                            // whole run.
                            default:
                                throw new ArgumentOutOfRangeException(nameof(operation));
                            }

                        commandWrites[seg]
                                .Add(
                                     new CommandWriteInfo(CltPmbusCommand.ON_OFF_CONTROL_OBDEREN2937.Command, chip.Address, onOffRegVal)
                                    );
                        }

                        break;

                    case eMfrType.Obderen4215:
                    case eMfrType.Obderen4260:
                    case eMfrType.Obderen4261:
                    case eMfrType.Obderen4280:
                    case eMfrType.Obderen4282:
                    case eMfrType.Obderen4281:
                        // With the preference set, bit 3 of the CONTROL byte is cleared for off
                        // (mask 0xf7) or set for on and all margins (0x08).
                        if (AppPreferences.Instance.IssueHotswapFetOffOnWithGroupOp)
                            {
                            byte controlRegVal = chip.Transport.ReadByte(chip.Address, CltPmbusCommand.CONTROL_OBDEREN4281__SLASH__2);
                            switch (operation)
                                {
                                case eOperation.ImmediateOff:
                                case eOperation.SoftOff:
                                    controlRegVal &= (0xf7);
                                    break;

                                case eOperation.On:
                                case eOperation.MarginLowIgnoreFaults:
                                case eOperation.MarginLow:
                                case eOperation.MarginHighIgnoreFaults:
                                case eOperation.MarginHigh:
                                    controlRegVal |= 0x08;
                                    break;

                                default:
                                    throw new ArgumentOutOfRangeException(nameof(operation));
                                }

                            commandWrites[seg]
                                    .Add(
                                         new CommandWriteInfo(CltPmbusCommand.CONTROL_OBDEREN4281__SLASH__2.Command, chip.Address, controlRegVal)
                                        );
                            }

                        break;

                    case eMfrType.Obderen4284:
                    case eMfrType.Obderen4283:
                        // Same scheme using bit 7: 0x7f clears it and 0x80 sets it.
                        if (AppPreferences.Instance.IssueHotswapFetOffOnWithGroupOp)
                            {
                            byte controlRegVal = chip.Transport.ReadByte(chip.Address, CltPmbusCommand.CONTROL_OBDEREN4283__SLASH__4);
                            switch (operation)
                                {
                                case eOperation.ImmediateOff:
                                case eOperation.SoftOff:
                                    controlRegVal &= (0x7f);
                                    break;

                                case eOperation.On:
                                case eOperation.MarginLowIgnoreFaults:
                                case eOperation.MarginLow:
                                case eOperation.MarginHighIgnoreFaults:
                                case eOperation.MarginHigh:
                                    controlRegVal |= 0x80;
                                    break;

                                default:
                                    throw new ArgumentOutOfRangeException(nameof(operation));
                                }

                            commandWrites[seg]
                                    .Add(
                                         new CommandWriteInfo(CltPmbusCommand.CONTROL_OBDEREN4283__SLASH__4.Command, chip.Address, controlRegVal)
                                        );
                            }

                        break;
                    case eMfrType.Ltp8800:
                    case eMfrType.Ltp8800_1A:
                    case eMfrType.Ltp8800_2:
                    case eMfrType.Ltp8800_3:
                    case eMfrType.Ltp8800_4A:
                    case eMfrType.Ltp8801:
                    case eMfrType.Ltp8802:
                    case eMfrType.Ltp8802A:
                    case eMfrType.Ltp8802A_1B:
                    case eMfrType.Ltp8803:
                    case eMfrType.Ltp8803_1A:

                        // These types reach margins by scaling VOUT_COMMAND instead of a margin
                        // OPERATION value. The current OPERATION and VOUT_COMMAND come from the
                        // cached chip property bag, not from a bus read.
                        bool pseudoMargin = operation == eOperation.MarginHigh || operation == eOperation.MarginLow;
                        var pageBag = ObjectFactory.GetInstance<IPagePropertyRegistry>().GetChipBag(chip);
                        var opVal = pageBag.GetFieldValue(CltPmbusCommand.OPERATION.Name);
                        eOperation currentOp = opVal.CurrentValue.OperationValue;

                        var voutCmd = ObjectFactory.GetInstance<IPagePropertyRegistry>().GetChipBag(chip).GetFieldValue(CltPmbusCommand.VOUT_COMMAND.Name);
                        ushort voutCmdVal = voutCmd.CurrentValue.WordValue.EntireWord;
                        if (operation == eOperation.MarginHigh)
                            {
                            // Example: a cached 4000 with a 5 percent setting gives 4000 × 1.05 =
                            // 4200. The ushort cast drops any fraction.
                            voutCmdVal = (ushort)(voutCmdVal * (1.0 + AppPreferences.Instance.GroupOpPseudoMarginHighPercent / 100.0));
                            }
                        else if (operation == eOperation.MarginLow)
                            {
                            voutCmdVal = (ushort)(voutCmdVal * (1.0 + AppPreferences.Instance.GroupOpPseudoMarginLowPercent / 100.0));
                            }
                        else if (operation == eOperation.On)
                            {
                            voutCmdVal = voutCmdVal;
                            }
                        // Margin high and low are sent as On. The ignore-faults margins and both
                        // offs keep their own value.
                        eOperation writeOp = operation;
                        if (pseudoMargin)
                            {
                            writeOp = eOperation.On;
                            }

                        CommandWriteInfo opWr = new CommandWriteInfo(
                                                                        CltPmbusCommand.OPERATION.Command,
                                                                        chip.Address,
                                                                        (byte)writeOp
                                                                    );

                        // Operations for which an output that is already on gets VOUT_COMMAND in
                        // the group instead of OPERATION.
                        bool doingPseudotMargin = operation == eOperation.MarginHigh ||
                                                    operation == eOperation.MarginLow ||
                                                    operation == eOperation.On;

                        // Off is judged from the cached OPERATION value read above, not from the
                        // device.
                        bool offPseudoMargin = currentOp == eOperation.SoftOff || currentOp == eOperation.ImmediateOff;

                        // When the output is off, the new VOUT is written at once through page 0,
                        // outside the group, and the group write turns the output on with
                        // OPERATION. When it is on, the group carries only VOUT_COMMAND. Example:
                        // off plus MarginHigh gives a VOUT write now and OPERATION On in the
                        // group.
                        if (offPseudoMargin)
                            {
                            chip.DevicePages[ 0 ].WriteCommandValue(CltPmbusCommand.VOUT_COMMAND, new PmBusDataValue(voutCmdVal));
                            }
                        else if (doingPseudotMargin)
                            {
                            opWr = new CommandWriteInfo(
                                                        CltPmbusCommand.VOUT_COMMAND.Command,
                                                        chip.Address,
                                                        voutCmdVal
                                                        );
                            }

                        commandWrites[seg]
                                .Add(
                                        opWr
                                    );
                                     
                        break;

                    case eMfrType.Obderen4287:
                    case eMfrType.Obderen4286:
                    case eMfrType.LT4201:
                    case eMfrType.Max16545:
                    case eMfrType.Max16550:
                    case eMfrType.Max17616:

                    case eMfrType.Adm1272:
                    case eMfrType.Adm1273:
                    case eMfrType.Adm1275:
                    case eMfrType.Adm1276:
                    case eMfrType.Adm1278:
                    case eMfrType.Adm1281:
                        // Hot-swap types get a plain OPERATION write, and only with the preference
                        // set. Both offs become ImmediateOff, and on and every margin become On.
                        if (AppPreferences.Instance.IssueHotswapFetOffOnWithGroupOp)
                            {
                            eOperation opByte = operation;

                            switch (operation)
                                {
                                case eOperation.ImmediateOff:
                                case eOperation.SoftOff:
                                    opByte = eOperation.ImmediateOff;
                                    break;

                                case eOperation.On:
                                case eOperation.MarginLowIgnoreFaults:
                                case eOperation.MarginLow:
                                case eOperation.MarginHighIgnoreFaults:
                                case eOperation.MarginHigh:
                                    opByte = eOperation.On;
                                    break;

                                default:
                                    throw new ArgumentOutOfRangeException(nameof(operation));
                                }

                            commandWrites[seg]
                                    .Add(
                                         new CommandWriteInfo(CltPmbusCommand.OPERATION.Command, chip.Address, (byte)opByte)
                                        );
                            }
                        break;

                    case eMfrType.Max20860A:
                    case eMfrType.Max20860B:
                        // These types take their OPERATION byte from byteValueForOperation instead
                        // of the raw enum value.
                        commandWrites[seg]
                                .Add(
                                     new CommandWriteInfo(CltPmbusCommand.OPERATION.Command, chip.Address, byteValueForOperation(chip, operation))
                                    );
                        break;

                    default:
                        // Any other type gets the operation's numeric value as its OPERATION byte.
                        commandWrites[seg]
                                .Add(
                                     new CommandWriteInfo(CltPmbusCommand.OPERATION.Command, chip.Address, (byte)operation)
                                    );
                        break;
                    }
                }

            /// <summary>
            /// Sorts found, group-capable chips by mux segment, builds one write per chip, and
            /// sends a PMBus group command per segment. With doPaging each paged chip is set to all
            /// pages (0xff) first and its previous page is restored afterwards. Without it,
            /// requestedPages names the pages of each chip that the command reaches.
            /// </summary>
            private void ProcessChips(List<IChip> chips, bool doPaging, bool anyDependencies, Dictionary<IChip, bool[]> requestedPages = null)
                {
                // Maps a segment name to the writes for the single group command sent on that
                // segment.
                Dictionary<string, List<CommandWriteInfo>> commandWrites = new Dictionary<string, List<CommandWriteInfo>>();

                IProjectHierarchy hierarchy = ObjectFactory.GetInstance<IProjectHierarchy>();
                Dictionary<string, List<IChip>> chipsPerSeg = new Dictionary<string, List<IChip>>();

                // Chips with no mux channel. They are sent together with the first segment.
                List<IChip> powerRails = new List<IChip>();

                foreach (IChip chip in chips)
                    {
                    // A chip that is not found is skipped, and throws only when partial runs are
                    // not allowed and no dependency group is in use. Found chips without group
                    // support are dropped silently.
                    if (chip.Found)
                        {
                        if (chip.GetChipInfo.SupportsGroupOperation)
                            {
                            if (string.IsNullOrEmpty(chip.MuxChan))
                                {
                                powerRails.Add(chip);
                                }
                            else
                                {
                                if (!chipsPerSeg.ContainsKey(chip.MuxChan))
                                    {
                                    chipsPerSeg.Add(chip.MuxChan, new List<IChip>());
                                    }

                                chipsPerSeg[ chip.MuxChan ].Add(chip);
                                }
                            }
                        }
                    else
                        {
                        if (!AppPreferences.Instance.AllowPartialGroupOperation && !anyDependencies)
                            {
                            throw new Exception("Failed to communicate with all requested supplies.");
                            }
                        }
                    }

                int segCount = chipsPerSeg.Count;
                // Unmuxed chips join the first segment in key order, or form a segment with an
                // empty name when there are no muxed chips. Example: segments A and B plus one
                // unmuxed chip gives A with that chip added, still two segments.
                if (powerRails.Count > 0)
                    {
                    if (segCount > 0)
                        {
                        List<IChip> segOne = chipsPerSeg[ chipsPerSeg.Keys.First() ];
                        segOne.AddRange(powerRails);
                        }
                    else
                        {
                        chipsPerSeg.Add("", powerRails);
                        }
                    }

                // Recounted because a segment with an empty name may have been added.
                segCount = chipsPerSeg.Count;

                // Saved PAGE value for each chip, filled only when doPaging is true.
                Dictionary<IChip, byte> pageIndexes = new Dictionary<IChip, byte>();

                foreach (string seg in chipsPerSeg.Keys)
                    {
                    // The segment's first chip opens the mux connection, which then serves every
                    // chip in that list.
                    IChip firstChip = chipsPerSeg[ seg ][ 0 ];
                    using (firstChip.UsingTemporaryMuxConnection)
                        {
                        foreach (IChip chip in chipsPerSeg[ seg ])
                            {
                            chip.SyncTransportToDevicePecEnabled();
                            // With doPaging, each paged chip's current PAGE is saved and PAGE is
                            // set to 0xff so the command reaches all its pages. A chip listed
                            // twice in chips would make Add throw.
                            if (doPaging && chip.GetChipInfo.SupportsPage)
                                {
                                pageIndexes.Add(chip,
                                                chip.Transport.ReadCommandValueRaw(chip.Address, CltPmbusCommand.PAGE)
                                                    .ByteValue
                                               );
                                chip.Transport.WriteCommandValueRaw(
                                                                    chip.Address,
                                                                    CltPmbusCommand.PAGE,
                                                                    chip.DevicePages[ 0 ].PageRef,
                                                                    PmBusDataValue.CreateByte(0xff)
                                                                    );
                                }

                            addCommandWrite(seg, chip, commandWrites, _operation);
                            }
                        }
                    }

                // addCommandWrite creates a key for every segment it visits, so this is false only
                // when no chip reached a segment.
                if (commandWrites.Count > 0)
                    {
                    // Synchronised path, used only with paging, more than one segment and
                    // PreferSynchronization. The per-chip writes in commandWrites are not sent on
                    // this path.
                    if (doPaging && segCount > 1 &&
                        AppPreferences.Instance.GroupOpSegmentBehavior == AppPreferences.eGroupOpSegmentBehavior.PreferSynchronization)
                        {
                            {
                            foreach (IChip chip in hierarchy.AllChips)
                                {
                                // A programmable bus mux is used only when automatic mux switching
                                // is on, and it must not sit on a channel itself or
                                // NotSupportedException is thrown. Its REG3_CONFIG register is
                                // written with 0xff and read back 30 ms later.
                                if (chip.GetChipInfo.IsProgrammableBusMux && AppPreferences.Instance.AutomaticMuxSegmentSwitching)
                                    {
                                    if (!string.IsNullOrEmpty(chip.MuxChan))
                                        {
                                        throw new NotSupportedException();
                                        }

                                    chips[ 0 ]
                                            .Transport.SmBusTransport.WriteByte(
                                                                                chip.Address,
                                                                                CltPmbusCommand.REG3_CONFIG_OBDEREN4305,
                                                                                0xff);
                                    System.Threading.Thread.Sleep(30);
                                    byte configManager =
                                            chips[ 0 ].Transport.SmBusTransport.ReadByte(
                                                                                        chip.Address,
                                                                                        CltPmbusCommand.REG3_CONFIG_OBDEREN4305);
                                    }
                                }

                            // Two writes to the fixed address 0xb6 through the first chip's
                            // transport: PAGE 0xff, then command 0x1 carrying the operation's
                            // numeric value.
                            chips[ 0 ].Transport.SmBusTransport.WriteByte(
                                                                            new SmBusAddress(0xb6),
                                                                            CltPmbusCommand.PAGE,
                                                                            0xff);
                            chips[ 0 ].Transport.SmBusTransport.WriteByte(
                                                                            new SmBusAddress(0xb6),
                                                                            new SmBusCommand(0x1),
                                                                            (byte)_operation);
                            }
                        }
                    else
                        {
                        // Default path: one group command per segment, sent through chips[0]'s
                        // transport while the segment's first chip holds the mux connection.
                        foreach (string seg in chipsPerSeg.Keys)
                            {
                            List<IChip> chipsInSeg = chipsPerSeg[ seg ];
                            IChip firstChip = chipsInSeg[ 0 ];
                            using (firstChip.UsingTemporaryMuxConnection)
                                {
                                chips[ 0 ].Transport.GroupCommand(commandWrites[ seg ]);
                                }
                            }
                        }

                    // After the command is sent, cached register values are brought into line with
                    // the new state and, when paging was done here, each chip's saved page is
                    // written back.
                    foreach (IChip chip in chips)
                        {
                        // When requestedPages is given it holds every chip in chips, because
                        // ProcessDevicePages builds chips from its keys.
                        if (chip.Found && chip.GetChipInfo.SupportsGroupOperation)
                            {
                            syncOpCommand(chip, _operation, requestedPages == null ? null : requestedPages[ chip ]);
                            }
                        }

                    if (doPaging)
                        {
                        foreach (IChip chip in chips)
                            {
                            if (chip.Found && chip.GetChipInfo.SupportsGroupOperation)
                                {
                                // Restores the PAGE saved before the command. Only chips with page
                                // support were saved, which matches this test.
                                if (chip.GetChipInfo.SupportsPage)
                                    {
                                    using (chip.UsingTemporaryMuxConnection)
                                        {
                                        chip.Transport.WriteCommandValueRaw(
                                                                            chip.Address,
                                                                            CltPmbusCommand.PAGE,
                                                                            chip.DevicePages[ 0 ].PageRef,
                                                                            new PmBusDataValue(pageIndexes[ chip ])
                                                                            );
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

            /// <summary>
            /// Brings cached values in line with the operation just sent, without any bus reads.
            /// Chips that support OPERATION get the value page by page; others get the matching
            /// control bit in their chip bag.
            /// </summary>
            private void syncOpCommand(IChip chip, eOperation operation, bool[] pages = null)
                {
                if (chip.GetChipInfo.SupportsOperation)
                    {
                    bool doSyncOp = true;

                    // ADM127x and the listed hot-swap types were written only when
                    // IssueHotswapFetOffOnWithGroupOp is set, so their cache follows the same
                    // preference.
                    if (global::PRINOMEX.ChipInfo.MfrIsADM127x(chip.GetChipInfo.MfrType))
                        {
                        doSyncOp = AppPreferences.Instance.IssueHotswapFetOffOnWithGroupOp;
                        }
                    else
                        {
                        switch (chip.GetChipInfo.MfrType)
                            {
                            case eMfrType.Obderen4287:
                            case eMfrType.Obderen4286:
                            case eMfrType.LT4201:
                            case eMfrType.Max16545:
                            case eMfrType.Max16550:
                            case eMfrType.Max16551:
                            case eMfrType.Max17616:
                            case eMfrType.Max17616A:
                                doSyncOp = AppPreferences.Instance.IssueHotswapFetOffOnWithGroupOp;
                                break;
                            default:
                                break;
                            }
                        }

                    // For 880x types only on and the two offs are cached. Margins went out as
                    // VOUT_COMMAND, so their cached OPERATION is left unchanged.
                    if (chip.GetChipInfo.Is880x)
                        {
                        doSyncOp = false;
                        switch (operation)
                            {
                            case eOperation.ImmediateOff:
                            case eOperation.On:
                            case eOperation.SoftOff:
                                doSyncOp = true;
                                break;

                            default:
                                break;
                            }
                        }


                    if (doSyncOp)
                        {
                        foreach (IDevicePage page in chip.DevicePages)
                            {
                            FieldValuePair opBagVal = ObjectFactory.GetInstance<IPagePropertyRegistry>().GetPageBag(page.PageRef)
                                                   .GetFieldValue(CltPmbusCommand.OPERATION.Name);

                            // Don't sync OP if we have the 297x pages off
                            bool syncOp = true;
                            if (pages != null)
                                {
                                // Per-page path: only the requested pages were operated on.
                                syncOp = pages[ page.PageRef.PageNum ];
                                }
                            else if (chip.GetChipInfo.Is297x)
                                {
                                // Uses the low byte of the cached mask. Example: mask 0x0B and
                                // page 2 gives (1 << 2) & 0x0B = 0, so page 2 is not updated.
                                ushort maskFF = ObjectFactory.GetInstance<IPagePropertyRegistry>().GetChipBag(chip)
                                                           .GetFieldValue(CltPmbusCommand.MFR_PAGE_FF_MASK_OBDEREN2978.Command).CurrentValue.RawUShortVal;
                                maskFF = (byte)(maskFF & 0xff);

                                bool pageSupported = (1 << (int)page.PageRef.PageNum & maskFF) != 0;

                                if (!pageSupported)
                                    {
                                    syncOp = false;
                                    }
                                }

                            if (syncOp)
                                {
                                // The cached OPERATION gets the chip-specific byte and its changed
                                // flag is cleared. The transport's cached write value for that
                                // page's OPERATION is set to 0xff.
                                opBagVal.CurrentValue.SetInternalValue(byteValueForOperation(chip, operation));
                                opBagVal.ResetChanged();
                                chip.Transport.SetCachedWriteValue(
                                                                    GroupPropertyBag.PropertyIdentifiers.Get(
                                                                                                                page.PageRef,
                                                                                                                CltPmbusCommand.OPERATION.Name,
                                                                                                                CltPmbusCommand.OPERATION.Global),
                                                                    PmBusDataValue.CreateByte(0xff));
                                }
                            }
                        }
                    }
                else
                    {
                    // For chips without OPERATION support, the CONTROL high byte, or the 2937
                    // ON_OFF word, gets the same bit change that addCommandWrite sent.
                    if (chip.GetChipInfo.MfrType == eMfrType.Obderen4282 || chip.GetChipInfo.MfrType == eMfrType.Obderen4281)
                        {
                        if (AppPreferences.Instance.IssueHotswapFetOffOnWithGroupOp)
                            {
                            var chipBagVal = ObjectFactory.GetInstance<IPagePropertyRegistry>()
                                                    .GetChipBag(chip)
                                                    .GetFieldValue(CltPmbusCommand.CONTROL_OBDEREN4281__SLASH__2.Command);

                            switch (operation)
                                {
                                case eOperation.ImmediateOff:
                                case eOperation.SoftOff:
                                    chipBagVal.CurrentValue.WordValue.HighByte &= 0xf7;
                                    break;

                                case eOperation.On:
                                case eOperation.MarginLowIgnoreFaults:
                                case eOperation.MarginLow:
                                case eOperation.MarginHighIgnoreFaults:
                                case eOperation.MarginHigh:
                                    chipBagVal.CurrentValue.WordValue.HighByte |= 0x08;
                                    break;

                                default:
                                    throw new ArgumentOutOfRangeException(nameof(operation));
                                }
                            }
                        }
                    else if (chip.GetChipInfo.Is4283_or_4)
                        {
                        if (AppPreferences.Instance.IssueHotswapFetOffOnWithGroupOp)
                            {
                            var chipBagVal = ObjectFactory.GetInstance<IPagePropertyRegistry>()
                                                    .GetChipBag(chip)
                                                    .GetFieldValue(CltPmbusCommand.CONTROL_OBDEREN4283__SLASH__4.Command);

                            switch (operation)
                                {
                                case eOperation.ImmediateOff:
                                case eOperation.SoftOff:
                                    chipBagVal.CurrentValue.WordValue.HighByte &= 0x7f;
                                    break;

                                case eOperation.On:
                                case eOperation.MarginLowIgnoreFaults:
                                case eOperation.MarginLow:
                                case eOperation.MarginHighIgnoreFaults:
                                case eOperation.MarginHigh:
                                    chipBagVal.CurrentValue.WordValue.HighByte |= 0x80;
                                    break;

                                default:
                                    throw new ArgumentOutOfRangeException(nameof(operation));
                                }
                            }
                        }
                    else if (chip.GetChipInfo.MfrType == eMfrType.Obderen2937)
                        {
                        var chipBagVal = ObjectFactory.GetInstance<IPagePropertyRegistry>()
                                                    .GetChipBag(chip)
                                                    .GetFieldValue(CltPmbusCommand.ON_OFF_CONTROL_OBDEREN2937.Command);
                        // Bit 4 is cleared or set as in addCommandWrite. The byte cast again keeps
                        // only the low eight bits before the word is stored back.
                        ushort val = chipBagVal.CurrentValue.WordValue.EntireWord;
                        switch (operation)
                            {
                            case eOperation.ImmediateOff:
                            case eOperation.SoftOff:
                                val = (byte)(val & ~(1 << 4));
                                break;

                            case eOperation.On:
                            case eOperation.MarginLowIgnoreFaults:
                            case eOperation.MarginLow:
                            case eOperation.MarginHighIgnoreFaults:
                            case eOperation.MarginHigh:
                                val = (byte)(val | (1 << 4));
                                break;

                            default:
                                throw new ArgumentOutOfRangeException(nameof(operation));
                            }

                        chipBagVal.CurrentValue.WordValue.EntireWord = val;
                        }
                    }
                }

            /// <summary>
            /// Max20860A and B use fixed bytes: 0x8a for on and every margin, 0x4a for SoftOff,
            /// 0x0a for ImmediateOff. Other values throw for these types. All other types use the
            /// operation's numeric value.
            /// </summary>
            private byte byteValueForOperation(IChip chip, eOperation operation)
                {
                byte ret;
                if (chip.GetChipInfo.MfrType == eMfrType.Max20860A || chip.GetChipInfo.MfrType == eMfrType.Max20860B)
                    {
                    switch (operation)
                        {
                        case eOperation.MarginHighIgnoreFaults:
                        case eOperation.MarginHigh:
                        case eOperation.On:
                        case eOperation.MarginLowIgnoreFaults:
                        case eOperation.MarginLow:
                            ret = 0x8a;
                            break;

                        case eOperation.SoftOff:
                            ret = 0x4a;
                            break;

                        case eOperation.ImmediateOff:
                            ret = 0xa;
                            break;

                        default:
                            throw new ArgumentOutOfRangeException(nameof(operation));
                        }
                    }
                else
                    {
                    ret = (byte)operation;
                    }

                return ret;
                }
            }

        /// <summary>
        /// Starts false and becomes true only for a hierarchy that has children, is online, has a
        /// found chip and has a chip supporting group operation.
        /// </summary>
        private class CheckValid : IVisitor
            {
            private bool _valid;

            public bool Valid => _valid;

            public void ProcessHierarchy(IProjectHierarchy hierarchy)
                {
                // A hierarchy with no children leaves _valid at its default of false.
                if (hierarchy.Children.Length != 0)
                    {
                    _valid = hierarchy.AnyOnline && hierarchy.AnyFound;
                    _valid = _valid && hierarchy.AnyChipSupportsGroupOperation();
                    }
                }

            public void ProcessChip(IChip chip)
                {
                ProcessHierarchy(chip.Hierarchy);
                }

            public void ProcessDevicePage(IDevicePage devicePage)
                {
                // A page reaches its hierarchy through its chip here, whereas the operation
                // visitor uses the page's own Hierarchy.
                ProcessHierarchy(devicePage.Chip.Hierarchy);
                }

            public void ProcessRail(MultiphaseRailGroup rail)
                {
                ProcessHierarchy(rail.Hierarchy);
                }

            public void ProcessGroup(IGroup group)
                {
                ProcessHierarchy(group.Hierarchy);
                }
            }
        }
}
