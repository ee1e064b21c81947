/*
 * Wraps several chip models so the tool can show and drive them. Each wrapper builds a register
 * model and a grid view builder from a page property bag, fills a property grid with that model's
 * registers grouped by category, and maps operations such as fault clearing, reboot and
 * nonvolatile store/restore onto SMBus/PMBus transfers at the chip's address. BuildFromPropBag and
 * ConnectToPropBag both go through createModelAndBuilder, which builds the model once and then a
 * builder over it. PopulatePropGrid fetches the chip's bag from the registry and connects it
 * before reading registers. The 4283 wrapper copies registers between working and EE commands byte
 * by byte, clears fault logs with a fixed write sequence, and reboots by polling its reboot
 * register.
 */
using OBDEREN.PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.Domain.Protocols.SmBus;
using PRINOMEX.PropertyStuff;
using Linear.Common;
using Linear.Common.Protocols.Pmbus;
using System.Diagnostics;
using System.Threading;
using System.Collections.Generic;
using VisualHint.SmartPropertyGrid;
using System.Runtime.CompilerServices;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public partial class CltPmbusSystemFactory
    {
        public partial class CObderen4261Chip : ChipModelDefinedChip
        {
            /// <summary>
            /// Creates a wrapper with no persistence object and builds its model and view builder
            /// from the bag; unlike ConnectToPropBag it does not call the model's ConnectToPropBag.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static CObderen4261Chip BuildFromPropBag(PagePropertyBag bag)
            {
                CObderen4261Chip chip = new CObderen4261Chip(null);
                chip.createModelAndBuilder(bag);
                return chip;
            }

            /// <summary>
            /// Makes sure the model and builder exist, then hands the bag to the model; the order
            /// matters because on a fresh wrapper _chipModel is null until createModelAndBuilder
            /// runs.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void ConnectToPropBag(PagePropertyBag bag)
            {
                createModelAndBuilder(bag);
                _chipModel.ConnectToPropBag(bag);
            }

            /// <summary>
            /// Left empty, so a store request sends no bus traffic for this chip.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void STORE_USER_ALL()
            {

            }

            /// <summary>
            /// Left empty, so a restore request sends no bus traffic for this chip.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void RESTORE_USER_ALL()
            {

            }

            /// <summary>
            /// Clears faults with a one-byte write of 0x00 to the FAULT_B command at this chip's
            /// address.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void CLEAR_FAULTS()
            {
                mTransport.SmBusTransport.WriteByte(Address, CltPmbusCommand.FAULT_B_OBDEREN4261, 0x00);
            }


            /// <summary>
            /// Rebuilds the grid from scratch: it returns without touching the grid if the registry
            /// has no bag for the global page; otherwise it connects the chip's bag and appends one
            /// root category per register category, with the registers that pass the filters
            /// beneath it. The filter argument is not read here.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void PopulatePropGrid(PropertyGrid grid, string category, string filter, bool showTelemetryOnly)
            {
                if (!ObjectFactory.GetInstance<IPagePropertyRegistry>().HasPageBag(GlobalPage.PageRef))
                    return; // cannot build without bag

                // The chip's bag is fetched and connected on every call rather than kept in the
                // wrapper.
                PagePropertyBag bag = ObjectFactory.GetInstance<IPagePropertyRegistry>().GetChipBag(this);
                ConnectToPropBag(bag);

                // The category filter is on only when a name is given that does not start with
                // '*'; null, "" or "*All" show every tab, while "Config" keeps only registers
                // whose tab name equals "Config" exactly.
                bool showCategoryOnly = !string.IsNullOrEmpty(category) && !category.StartsWith("*");

                // BeginUpdate and EndUpdate bracket the whole rebuild so it happens as one batch;
                // clearing SelectedObject drops whatever object the grid was bound to before.
                grid.BeginUpdate();
                grid.Clear();
                grid.SelectedObject = null;

                // One counter feeds both category and property ids, so ids never repeat: the first
                // register of category A gets category id 1 and property id 2, the next register
                // in A gets 3, and a register in a new category B gets 4 and 5.
                int iPropId = 1;

                Dictionary<string, CltPmbusSystemFactory.CategoryList> mapPropertyCategory = new Dictionary<string, CltPmbusSystemFactory.CategoryList>();
                foreach (RegisterModelBase rmb in _viewBuilder.Properties)
                {
                    string regCategory = _chipModel.GetRegCategory(rmb);
                    // Grouping uses the register category, but filtering compares the tab name
                    // that category maps to.
                    string tabCategory = TabNames.GetTabNameForCategory(regCategory);

                    if (showCategoryOnly && !tabCategory.Equals(category))
                        continue;
                    // The two telemetry checks exclude each other: with showTelemetryOnly true
                    // only status registers pass, with it false only non-status ones pass, so one
                    // call never shows both kinds.
                    if (showTelemetryOnly && !rmb.Fvp.IsStatus)
                        continue;
                    if (!showTelemetryOnly && rmb.Fvp.IsStatus)
                        continue;

                    PropertyEnumerator parentEnum = null;
                    // A root category is appended the first time a register category is seen;
                    // later registers in that category reuse the stored enumerator as their
                    // parent.
                    if (!mapPropertyCategory.ContainsKey(regCategory))
                    {
                        parentEnum = grid.AppendRootCategory(iPropId++, regCategory);                 // Append a root category
                        mapPropertyCategory.Add(regCategory, new CategoryList(regCategory, parentEnum));
                    }

                    // RegisterList records which registers went under each category; the
                    // dictionary is local, so the list lasts only for this call.
                    mapPropertyCategory[regCategory].RegisterList.Add(rmb);

                    // The model instance and register name are passed as the object and member the
                    // grid row reads and edits.
                    PropertyEnumerator enumerator = grid.AppendProperty(
                        mapPropertyCategory[regCategory].CategoryPropertyEnum,  // Parent folder enumerator               
                        iPropId++,                             // Property Id
                        rmb.RegName,                   // PGParticipant Name
                        _chipModel,          // Instance containing params
                        rmb.RegName,                 // Field
                        "");                                  // Description

                    // Enable the parameter for editing.
                    grid.EnableProperty(enumerator, true);
                }
                grid.EndUpdate();
            }

            /// <summary>
            /// Builds the model from the bag and then a view builder over it, each only while still
            /// null; later calls keep the first model even if another bag is passed. The builder
            /// must come second because it is constructed from the model.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected override void createModelAndBuilder(PagePropertyBag bag)
            {
                if (_chipModel == null)
                    _chipModel = Obderen4261ChipModel.BuildModelFromBag(bag);
                if (_viewBuilder == null)
                    _viewBuilder = new ChipPropertyGridViewBuilder(_chipModel);
            }
        }

        /// <summary>
        /// Chip wrapper whose settings come from Obderen7106ChipModel. The begin and wait steps
        /// for store and restore do nothing for this type.
        /// </summary>
        [System.Serializable]
        public class CObderen7106Chip : ChipModelDefinedChip
        {
            /// <summary>
            /// Builder that supplies the register list to PopulatePropGrid; set once in
            /// createModelAndBuilder.
            /// </summary>
            protected ChipPropertyGridViewBuilder _viewBuilder;

            /// <summary>
            /// Passes the persistence object to the base; BuildFromPropBag passes null.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public CObderen7106Chip(IChipStructurePersistence persist) : base(persist)
            {
            }

            /// <summary>
            /// Typed view of the model field; the as cast yields null before createModelAndBuilder
            /// has run or if the field holds another model type.
            /// </summary>
            public Obderen7106ChipModel Model { [MethodImpl(MethodImplOptions.NoInlining)] get => _chipModel as Obderen7106ChipModel; }

            /// <summary>
            /// Same build path as the other wrappers: null persistence, then model and builder from
            /// the bag.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static CObderen7106Chip BuildFromPropBag(PagePropertyBag bag)
            {
                CObderen7106Chip chip = new CObderen7106Chip(null);
                chip.createModelAndBuilder(bag);
                return chip;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void ConnectToPropBag(PagePropertyBag bag)
            {
                createModelAndBuilder(bag);
                _chipModel.ConnectToPropBag(bag);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void BEGIN_STORE_USER_ALL()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void BEGIN_RESTORE_USER_ALL()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void WAIT_RESTORE_USER_ALL_COMPLETE() { }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void WAIT_STORE_USER_ALL_COMPLETE() { }

            /// <summary>
            /// Reboots with a send-byte transfer of the MFR_RESET_FENVANIX command byte, which
            /// carries no data byte.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void RebootChip()
            {
                mTransport.SmBusTransport.SendByte(Address, CltPmbusCommand.MFR_RESET_FENVANIX.CommandByte);
            }

            /// <summary>
            /// Clears faults by writing 0xFF to STATUS_BYTE at this chip's address.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void CLEAR_FAULTS()
            {
                mTransport.SmBusTransport.WriteByte(Address, CltPmbusCommand.STATUS_BYTE, 0xFF);
            }

            /// <summary>
            /// Same grid build as the other wrappers, reading registers from this chip's 7106
            /// model.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void PopulatePropGrid(PropertyGrid grid, string category, string filter, bool showTelemetryOnly)
            {
                if (!ObjectFactory.GetInstance<IPagePropertyRegistry>().HasPageBag(GlobalPage.PageRef))
                    return; // cannot build without bag

                PagePropertyBag bag = ObjectFactory.GetInstance<IPagePropertyRegistry>().GetChipBag(this);
                ConnectToPropBag(bag);

                bool showCategoryOnly = !string.IsNullOrEmpty(category) && !category.StartsWith("*");

                grid.BeginUpdate();
                grid.Clear();
                grid.SelectedObject = null;

                int iPropId = 1;

                Dictionary<string, CltPmbusSystemFactory.CategoryList> mapPropertyCategory = new Dictionary<string, CltPmbusSystemFactory.CategoryList>();
                foreach (RegisterModelBase rmb in _viewBuilder.Properties)
                {
                    string regCategory = _chipModel.GetRegCategory(rmb);
                    string tabCategory = TabNames.GetTabNameForCategory(regCategory);

                    if (showCategoryOnly && !tabCategory.Equals(category))
                        continue;
                    if (showTelemetryOnly && !rmb.Fvp.IsStatus)
                        continue;
                    if (!showTelemetryOnly && rmb.Fvp.IsStatus)
                        continue;

                    PropertyEnumerator parentEnum = null;
                    if (!mapPropertyCategory.ContainsKey(regCategory))
                    {
                        parentEnum = grid.AppendRootCategory(iPropId++, regCategory);                 // Append a root category
                        mapPropertyCategory.Add(regCategory, new CategoryList(regCategory, parentEnum));
                    }

                    mapPropertyCategory[regCategory].RegisterList.Add(rmb);

                    PropertyEnumerator enumerator = grid.AppendProperty(
                        mapPropertyCategory[regCategory].CategoryPropertyEnum,  // Parent folder enumerator               
                        iPropId++,                             // Property Id
                        rmb.RegName,                   // PGParticipant Name
                        _chipModel,          // Instance containing params
                        rmb.RegName,                 // Field
                        "");                                  // Description

                    // Enable the parameter for editing.
                    grid.EnableProperty(enumerator, true);
                }
                grid.EndUpdate();
            }

            /// <summary>
            /// Builds an Obderen7106ChipModel from the bag on first use, then the view builder over
            /// it; later calls keep both.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected override void createModelAndBuilder(PagePropertyBag bag)
            {
                if (_chipModel == null)
                    _chipModel = Obderen7106ChipModel.BuildModelFromBag(bag);
                if (_viewBuilder == null)
                    _viewBuilder = new ChipPropertyGridViewBuilder(_chipModel);
            }
        }

        /// <summary>
        /// Chip wrapper whose settings come from Obderen9899ChipModel. Store, restore and fault
        /// clearing send nothing to the chip.
        /// </summary>
        [System.Serializable]
        public class CObderen9899Chip : ChipModelDefinedChip
        {
            /// <summary>
            /// Builder that supplies the register list to PopulatePropGrid; set once in
            /// createModelAndBuilder.
            /// </summary>
            protected ChipPropertyGridViewBuilder _viewBuilder;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public CObderen9899Chip(IChipStructurePersistence persist) : base(persist)
            {
            }

            /// <summary>
            /// Typed view of the model field; null until the model is built or if it is not an
            /// Obderen9899ChipModel.
            /// </summary>
            public Obderen9899ChipModel Model { [MethodImpl(MethodImplOptions.NoInlining)] get => _chipModel as Obderen9899ChipModel; }

            /// <summary>
            /// Creates the wrapper with null persistence and builds the 9899 model and builder from
            /// the bag.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static CObderen9899Chip BuildFromPropBag(PagePropertyBag bag)
            {
                CObderen9899Chip chip = new CObderen9899Chip(null);
                chip.createModelAndBuilder(bag);
                return chip;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void ConnectToPropBag(PagePropertyBag bag)
            {
                createModelAndBuilder(bag);
                _chipModel.ConnectToPropBag(bag);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void STORE_USER_ALL()
            {

            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void RESTORE_USER_ALL()
            {

            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void CLEAR_FAULTS()
            {
            }


            /// <summary>
            /// Same grid build as the other wrappers, reading registers from this chip's 9899
            /// model.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void PopulatePropGrid(PropertyGrid grid, string category, string filter, bool showTelemetryOnly)
            {
                if (!ObjectFactory.GetInstance<IPagePropertyRegistry>().HasPageBag(GlobalPage.PageRef))
                    return; // cannot build without bag

                PagePropertyBag bag = ObjectFactory.GetInstance<IPagePropertyRegistry>().GetChipBag(this);
                ConnectToPropBag(bag);

                bool showCategoryOnly = !string.IsNullOrEmpty(category) && !category.StartsWith("*");

                grid.BeginUpdate();
                grid.Clear();
                grid.SelectedObject = null;

                int iPropId = 1;

                Dictionary<string, CltPmbusSystemFactory.CategoryList> mapPropertyCategory = new Dictionary<string, CltPmbusSystemFactory.CategoryList>();
                foreach (RegisterModelBase rmb in _viewBuilder.Properties)
                {
                    string regCategory = _chipModel.GetRegCategory(rmb);
                    string tabCategory = TabNames.GetTabNameForCategory(regCategory);

                    if (showCategoryOnly && !tabCategory.Equals(category))
                        continue;
                    if (showTelemetryOnly && !rmb.Fvp.IsStatus)
                        continue;
                    if (!showTelemetryOnly && rmb.Fvp.IsStatus)
                        continue;

                    PropertyEnumerator parentEnum = null;
                    if (!mapPropertyCategory.ContainsKey(regCategory))
                    {
                        parentEnum = grid.AppendRootCategory(iPropId++, regCategory);                 // Append a root category
                        mapPropertyCategory.Add(regCategory, new CategoryList(regCategory, parentEnum));
                    }

                    mapPropertyCategory[regCategory].RegisterList.Add(rmb);

                    PropertyEnumerator enumerator = grid.AppendProperty(
                        mapPropertyCategory[regCategory].CategoryPropertyEnum,  // Parent folder enumerator               
                        iPropId++,                             // Property Id
                        rmb.RegName,                   // PGParticipant Name
                        _chipModel,          // Instance containing params
                        rmb.RegName,                 // Field
                        "");                                  // Description

                    // Enable the parameter for editing.
                    grid.EnableProperty(enumerator, true);
                }
                grid.EndUpdate();
            }

            /// <summary>
            /// Builds an Obderen9899ChipModel from the bag on first use, then the view builder over
            /// it; later calls keep both.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected override void createModelAndBuilder(PagePropertyBag bag)
            {
                if (_chipModel == null)
                    _chipModel = Obderen9899ChipModel.BuildModelFromBag(bag);
                if (_viewBuilder == null)
                    _viewBuilder = new ChipPropertyGridViewBuilder(_chipModel);
            }
        }

        [System.Serializable]
        public partial class CObderen4283__SLASH__4Chip : ChipModelDefinedChip
        {
            /// <summary>
            /// Builder that supplies the register list to PopulatePropGrid; set once by
            /// createModelAndBuilder.
            /// </summary>
            protected ChipPropertyGridViewBuilder _viewBuilder;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public CObderen4283__SLASH__4Chip(IChipStructurePersistence persist) : base(persist)
            {
            }

            /// <summary>
            /// Exposes the model as the 4283 model base type; null until built or if the field
            /// holds another type.
            /// </summary>
            public Obderen4283__SLASH__4ChipModelBase Model { [MethodImpl(MethodImplOptions.NoInlining)] get => _chipModel as Obderen4283__SLASH__4ChipModelBase; }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static CObderen4283__SLASH__4Chip BuildFromPropBag(PagePropertyBag bag)
            {
                CObderen4283__SLASH__4Chip chip = new CObderen4283__SLASH__4Chip(null);
                chip.createModelAndBuilder(bag);
                return chip;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void ConnectToPropBag(PagePropertyBag bag)
            {
                createModelAndBuilder(bag);
                _chipModel.ConnectToPropBag(bag);
            }

            /// <summary>
            /// Runs the whole store synchronously, so the EE copies are written by the time it
            /// returns and the WAIT methods below have nothing to wait for.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void BEGIN_STORE_USER_ALL()
            {
                STORE_USER_ALL();
            }

            /// <summary>
            /// Runs the whole restore synchronously for the same reason, leaving
            /// WAIT_RESTORE_USER_ALL_COMPLETE empty.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void BEGIN_RESTORE_USER_ALL()
            {
                RESTORE_USER_ALL();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void WAIT_RESTORE_USER_ALL_COMPLETE()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void WAIT_STORE_USER_ALL_COMPLETE()
            {
            }

            /// <summary>
            /// Resets stored fault data in a fixed order: zero the EE fault byte and five alarm log
            /// bytes, set the EE sense and return readings and their min and max bytes, rewrite
            /// FAULT_LOG_CONTROL, then clear one bit in the live ADC alarm log. Each EE write is
            /// followed by waitEEDone before the next transfer.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void CLEAR_FAULT_LOG()
            {
                // Min registers get 255, while current and max registers get 0, the two ends of
                // the byte range.
                byte lowAdcVal = 0;
                byte highAdcval = 255;

                mTransport.SmBusTransport.WriteByte(Address, CltPmbusCommand.EE_FAULT_OBDEREN4283__SLASH__4, 0x00);
                waitEEDone();
                // Five consecutive command codes starting at EE_ADC_ALARM_LOG each get 0x00; if
                // that command were 0x30 the writes would go to 0x30 through 0x34.
                for (int i = 0; i < 5; i++)
                {
                    mTransport.SmBusTransport.WriteByte(Address, new SmBusCommand((byte)(CltPmbusCommand.EE_ADC_ALARM_LOG_OBDEREN4283__SLASH__4.Command + i)), 0x00);
                    waitEEDone();
                }
                mTransport.SmBusTransport.WriteByte(Address, CltPmbusCommand.EE_SENSE_OBDEREN4283__SLASH__4, lowAdcVal);
                waitEEDone();
                mTransport.SmBusTransport.WriteByte(Address, CltPmbusCommand.EE_RTNS_OBDEREN4283__SLASH__4, lowAdcVal);
                waitEEDone();
                mTransport.SmBusTransport.WriteByte(Address, CltPmbusCommand.EE_SENSE_MIN_OBDEREN4283__SLASH__4, highAdcval);
                waitEEDone();
                mTransport.SmBusTransport.WriteByte(Address, CltPmbusCommand.EE_SENSE_MAX_OBDEREN4283__SLASH__4, lowAdcVal);
                waitEEDone();
                mTransport.SmBusTransport.WriteByte(Address, CltPmbusCommand.EE_RTNS_MIN_OBDEREN4283__SLASH__4, highAdcval);
                waitEEDone();
                mTransport.SmBusTransport.WriteByte(Address, CltPmbusCommand.EE_RTNS_MAX_OBDEREN4283__SLASH__4, lowAdcVal);
                waitEEDone();

                // FAULT_LOG_CONTROL is read once and used for three writes: first with bit 6
                // (0x40) set, then 0x40 alone, then only bits 7 and 3 of the original; a read of
                // 0x8D gives writes 0xCD, 0x40 and 0x88.
                byte log = mTransport.SmBusTransport.ReadByte(Address, CltPmbusCommand.FAULT_LOG_CONTROL_OBDEREN4283__SLASH__4);
                mTransport.SmBusTransport.WriteByte(Address, CltPmbusCommand.FAULT_LOG_CONTROL_OBDEREN4283__SLASH__4, (byte)(log | 0x40));
                waitEEDone();
                mTransport.SmBusTransport.WriteByte(Address, CltPmbusCommand.FAULT_LOG_CONTROL_OBDEREN4283__SLASH__4, 0x40);
                waitEEDone();
                byte log2 = (byte)(log & 0x88);
                mTransport.SmBusTransport.WriteByte(Address, CltPmbusCommand.FAULT_LOG_CONTROL_OBDEREN4283__SLASH__4, log2);
                waitEEDone();
                // Read-modify-write of the alarm log: the mask clears only bit 38 (bit 6 of the
                // fifth byte from the low end) and keeps every other bit as read before the block
                // is written back.
                PmBusDataValue alarmLogReg = mTransport.ReadCommandValue(Address, CltPmbusCommand.ADC_ALARM_LOG_OBDEREN4283__SLASH__4);
                alarmLogReg.RawULongVal = alarmLogReg.RawULongVal & 0xFFFFFFBFFFFFFFFF;
                mTransport.SmBusTransport.WriteFixedBlock(Address, CltPmbusCommand.ADC_ALARM_LOG_OBDEREN4283__SLASH__4, alarmLogReg.FixedByteBlockValue);
            }

            /// <summary>
            /// Copies each non-status register's live value into its EE counterpart. For every
            /// field in the chip's bag, it maps the command to an EE command, reads the current
            /// value from the chip rather than the bag, and writes it in a form chosen by the EE
            /// command's data size. The NACK fail and retry modes are off during the loop and put
            /// back afterwards.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void STORE_USER_ALL()
            {
                PagePropertyBag bag = ObjectFactory.GetInstance<IPagePropertyRegistry>().GetChipBag(this);
                IProjectConfigState pState = ObjectFactory.GetInstance<IProjectConfigState>();
                // Saved so the transport's own NACK settings can be put back once every field is
                // written.
                bool failOnNackSave = mTransport.FailOnNack;
                bool retryOnNackSave = mTransport.RetryOnNack;

                // Disable global fail on nack / retry mode
                mTransport.FailOnNack = false;
                mTransport.RetryOnNack = false;

                System.Diagnostics.Trace.WriteLine("BEGIN STORE_USER_ALL for OBDEREN4283");
                // Status fields are skipped, and so are fields whose command maps to NO_COMMAND
                // because they have no EE counterpart.
                foreach (FieldValuePair field in bag.AllCurrentValues)
                {
                    // Don't write to status registers
                    if (!field.IsStatus)
                    {
                        // The command code is cast to int and then to the enum, so the lookup goes
                        // by numeric code.
                        eObderen4284Command eeCommand =
                            CommandUtil.GetEECommand(
                            (eObderen4284Command)(int)(field.PmbusCommand.Command));

                        System.Diagnostics.Trace.WriteLine($"Command [{field.PmbusCommand.Name}] EeCommand [{eeCommand}]");

                        if (eeCommand != eObderen4284Command.NO_COMMAND)
                        {
                            // This command has an associated EE command
                            // It may by a multi-byte command
                            CltPmbusCommand eeCltCmd = CltPmbusCommand.GetCommand(eeCommand.ToString());
                            // Read the *current* (volatile) value of the command on the chip.
                            PmBusDataValue currVal = mTransport.ReadCommandValue(Address, field.PmbusCommand);

                            System.Diagnostics.Trace.WriteLine(
                                $"EeCommand data[{currVal.HexValueString}] ");

                            // One-byte EE commands go through WriteCommandValue on the bag's page;
                            // wider ones are written one byte per consecutive command code.
                            if (eeCltCmd.NumDataBytes == 1)
                            {
                                mTransport.WriteCommandValue(Address, eeCltCmd, bag.PageRef, currVal);
                                waitEEDone();
                            }
                            else if (eeCltCmd.NumDataBytes == 2)
                            {
                                // Words are split low byte first: a current value of 0x1234 on an
                                // EE command at 0x50 sends 0x34 to 0x50 and 0x12 to 0x51, with an
                                // EE wait after each.
                                ushort currValWord = currVal.RawUShortVal;
                                mTransport.SmBusTransport.WriteByte(
                                    Address,
                                    new SmBusCommand(eeCltCmd.CommandByte),
                                    currVal.WordValue.LowByte);
                                waitEEDone();
                                mTransport.SmBusTransport.WriteByte(
                                     Address,
                                     new SmBusCommand((byte)(eeCltCmd.CommandByte + 1)),
                                     currVal.WordValue.HighByte);
                                waitEEDone();
                            }
                            else if (eeCltCmd.NumDataBytes > 2)
                            {
                                // Streaming write from first byte in command to store.
                                byte[] writeBytes = currVal.ByteBlockValue;
                                // Byte i goes to command code CommandByte + i, and the count comes
                                // from the block that was read, so a 4-byte block at 0x60 writes
                                // 0x60 through 0x63.
                                for (int i = 0; i < writeBytes.Length; i++)
                                {
                                    mTransport.SmBusTransport.WriteByte(
                                              Address,
                                              new SmBusCommand((byte)(eeCltCmd.CommandByte + i)),
                                              writeBytes[i]);
                                    waitEEDone();
                                }
                            }
                            else
                            {
                                // not supported yet
                                throw new System.NotImplementedException();
                            }
                        }
                    }
                }

                mTransport.FailOnNack = failOnNackSave;
                mTransport.RetryOnNack = retryOnNackSave;
            }

            /// <summary>
            /// Does the reverse of STORE_USER_ALL: for each non-status field with an EE
            /// counterpart, it reads the EE copy from the chip, builds a value of matching size,
            /// and writes it to the field's working command on the bag's page. The transport's NACK
            /// settings are not changed here.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void RESTORE_USER_ALL()
            {
                PagePropertyBag bag = ObjectFactory.GetInstance<IPagePropertyRegistry>().GetChipBag(this);
                IProjectConfigState pState = ObjectFactory.GetInstance<IProjectConfigState>();

                foreach (FieldValuePair field in bag.AllCurrentValues)
                {
                    // Don't write to status registers
                    if (!field.IsStatus)
                    {
                        eObderen4284Command eeCommand =
                            CommandUtil.GetEECommand(
                            (eObderen4284Command)(int)(field.PmbusCommand.Command));

                        System.Diagnostics.Trace.WriteLine($"Command [{field.PmbusCommand.Name}] EeCommand [{eeCommand}]");

                        if (eeCommand != eObderen4284Command.NO_COMMAND)
                        {
                            // This command has an associated EE command
                            // It may by a multi-byte command
                            CltPmbusCommand eeCltCmd = CltPmbusCommand.GetCommand(eeCommand.ToString());
                            // Every size branch below either assigns this or throws, so the trace
                            // and write after it always have a value.
                            PmBusDataValue currVal = null;

                            if (eeCltCmd.NumDataBytes == 1)
                            {
                                currVal = mTransport.ReadCommandValue(Address, eeCltCmd);
                                waitEEDone();
                            }
                            else if (eeCltCmd.NumDataBytes == 2)
                            {
                                // Get LS-Byte of Word response first then get MS-Byte
                                byte responseByte0 = mTransport.SmBusTransport.ReadByte(Address, new SmBusCommand(eeCltCmd.CommandByte));
                                waitEEDone();
                                byte responseByte1 = mTransport.SmBusTransport.ReadByte(Address, new SmBusCommand((byte)(eeCltCmd.CommandByte + 1)));
                                waitEEDone();
                                // Bytes combine as high << 8 | low: 0x34 from CommandByte and 0x12
                                // from CommandByte + 1 give 0x1234.
                                currVal = new PmBusDataValue((ushort)((responseByte1 << 8) | responseByte0));
                            }
                            else if (eeCltCmd.NumDataBytes > 2)
                            {
                                // Multi-byte command's data is streamed sequentially
                                byte[] responseBytes = new byte[eeCltCmd.NumDataBytes];
                                // Here the length comes from NumDataBytes, and byte i is read from
                                // CommandByte + i into position i.
                                for (int i = 0; i < responseBytes.Length; i++)
                                {
                                    byte responseByte = mTransport.SmBusTransport.ReadByte(Address, new SmBusCommand((byte)(eeCltCmd.CommandByte + i)));
                                    responseBytes[i] = responseByte;
                                    waitEEDone();
                                }
                                // The collected bytes are wrapped as a fixed byte block value.
                                currVal = new PmBusDataValue(PmBusDataValue.eDataType.FixedByteBlock);
                                currVal.ByteBlockValue = responseBytes;
                            }
                            else
                            {
                                // not supported yet
                                throw new System.NotImplementedException();
                            }

                            System.Diagnostics.Trace.WriteLine(
                                $"EeCommand data[{currVal.HexValueString}] ");

                            // The restored value goes to the working command, not back to the EE
                            // command it was read from.
                            mTransport.WriteCommandValue(Address, field.PmbusCommand, bag.PageRef, currVal);

                            // This will give the controller time to do some re-configurations that might take time.
                            // For example clearing the 'acc' pages or clearing the log...
                            if (field.PmbusCommand.Equals(CltPmbusCommand.FAULT_LOG_CONTROL_OBDEREN4283__SLASH__4))
                                Thread.Sleep(5);

                        }
                    }
                }
            }

            /// <summary>
            /// Acts only when the RebootObderen428xHotSwapOnSystemReboot preference is on;
            /// otherwise nothing is sent.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void RebootChip()
            {
                if (AppPreferences.Instance.RebootObderen428xHotSwapOnSystemReboot)
                {
                    int safetyRebootCount = 0;

                    // Keeps the register's original value so it can be written back once the
                    // reboot sequence ends.
                    byte origReboot = mTransport.SmBusTransport.ReadByte(Address, CltPmbusCommand.REBOOT_OBDEREN4283__SLASH__4);
                    byte reboot = origReboot;
                    // If bit 7 is already set, a write of 0x00 comes first, so the chip sees bit 7
                    // clear before the write of 0x80; an original 0x82 leads to writes 0x00, 0x80
                    // and finally 0x82.
                    if ((reboot & 0x80) != 0)
                    {
                        reboot = 0x0;
                        mTransport.SmBusTransport.WriteByte(Address, CltPmbusCommand.REBOOT_OBDEREN4283__SLASH__4, reboot);
                    }
                    reboot = 0x80;
                    mTransport.SmBusTransport.WriteByte(Address, CltPmbusCommand.REBOOT_OBDEREN4283__SLASH__4, reboot);
                    // Polls every 600 ms while bit 1 reads as set, at most three times, so the
                    // wait is 600 to 1800 ms; the register is read after each sleep, and the loop
                    // ends after the third sleep even if bit 1 is still set.
                    do
                    {
                        Thread.Sleep(600);
                        safetyRebootCount++;
                    } while (((mTransport.SmBusTransport.ReadByte(Address, CltPmbusCommand.REBOOT_OBDEREN4283__SLASH__4)) & 0x02) != 0 && safetyRebootCount < 3);
                    // Writes back the value read at the start, however the polling ended.
                    mTransport.SmBusTransport.WriteByte(Address, CltPmbusCommand.REBOOT_OBDEREN4283__SLASH__4, origReboot);
                }
            }
        }
    }
}
