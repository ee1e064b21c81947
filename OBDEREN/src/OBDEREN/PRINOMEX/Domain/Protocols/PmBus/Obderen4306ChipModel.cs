/*
 * Models a six-register device for a VisualHint SmartPropertyGrid view. Obderen4306ChipModel holds
 * one register model per command, each built from the field/value pair the page property bag
 * returns. The Reg0 and Reg1 config classes split a register value into named one-bit fields that
 * the grid shows as checkboxes. Registers are created lazily, once per bag, and ConnectToPropBag
 * discards and rebuilds them when a different bag is attached. GetRegCategory maps each live
 * register instance to a Status or Configuration label, building that map on first use after the
 * registers exist. Reg0 also turns its alert and timeout bits into per-page channel fault flags.
 */
using OBDEREN.PRINOMEX.PropertyStuff;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using VisualHint.SmartPropertyGrid;
using static OBDEREN.PRINOMEX.Domain.Protocols.PmBus.Obderen4306Reg0RegModel;
using static OBDEREN.PRINOMEX.Domain.Protocols.PmBus.Obderen4306Reg1ConfigRegModel;
using static OBDEREN.PRINOMEX.Domain.Protocols.PmBus.Obderen4306Reg1StatusRegModel;
using static OBDEREN.PRINOMEX.Domain.Protocols.PmBus.Obderen4306Reg2RegModel;
using static OBDEREN.PRINOMEX.Domain.Protocols.PmBus.Obderen4306Reg3ConfigRegModel;
using static OBDEREN.PRINOMEX.Domain.Protocols.PmBus.Obderen4306Reg3StatusRegModel;
using System.Collections.Generic;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Chip-level model whose six register properties are what the grid shows. Setting a property
    /// copies the raw value into the existing register object instead of replacing it. That keeps
    /// the instances held in _registers, and used as keys in _registerCategories, the same.
    /// </summary>
    public class Obderen4306ChipModel : ChipModel
    {
        /// <summary>
        /// GetRegCategory returns these values. They match the Category attribute strings on the
        /// register properties, so a change to one needs the same change in the other to keep both
        /// groupings aligned.
        /// </summary>
        private const string CategoryStatus = "Status";
        private const string CategoryConfig = "Configuration";

        /// <summary>
        /// Guard for createRegisters. It is true once doCreateRegisters has run for the current
        /// bag, and ConnectToPropBag clears it to force a rebuild.
        /// </summary>
        private bool _createdRegisters;
        /// <summary>
        /// Holds the same six instances as the typed fields below, in creation order: reg0, reg1
        /// config, reg1 status, reg2, reg3 config, reg3 status. It is null until createRegisters
        /// runs.
        /// </summary>
        protected RegisterModelBase[] _registers;
        protected Obderen4306Reg0RegModel _reg0;
        protected Obderen4306Reg1StatusRegModel _reg1Status;
        protected Obderen4306Reg1ConfigRegModel _reg1Config;
        protected Obderen4306Reg2RegModel _reg2;
        protected Obderen4306Reg3ConfigRegModel _reg3Config;
        protected Obderen4306Reg3StatusRegModel _reg3Status;
        /// <summary>
        /// Built lazily by createCategories and keyed by register instance. It is cleared whenever
        /// the registers are replaced, so no stale instances stay as keys.
        /// </summary>
        protected Dictionary<RegisterModelBase, string> _registerCategories;

        /// <summary>
        /// Stores the bag but creates no registers, so the register properties are null until
        /// createRegisters runs. BuildModelFromBag performs both steps.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected Obderen4306ChipModel(PagePropertyBag bag)
        {
            setChipBag(bag);
        }

        /// <summary>
        /// Leaves the bag and the registers unset. A model made this way has no registers until
        /// ConnectToPropBag attaches a bag.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected Obderen4306ChipModel()
        {
        }

        /// <summary>
        /// Read-only status register shown in the Status category. The setter writes through to the
        /// existing instance's UShortVal, so it throws if the registers have not been created or if
        /// value is null.
        /// </summary>
        [SortedProperty(1)]
        [PmBusReadOnly]
        [PmBusStatus]
        [Category("Status")]
        public Obderen4306Reg0RegModel REG0_OBDEREN4306
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return _reg0; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { _reg0.UShortVal = value.UShortVal; }
        }

        [PmBusStatus]
        [PmBusReadOnly]
        [SortedProperty(1)]
        [Category("Status")]
        public Obderen4306Reg1StatusRegModel REG1_STATUS_OBDEREN4306
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return _reg1Status; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { _reg1Status.UShortVal = value.UShortVal; }
        }

        /// <summary>
        /// Writable configuration register. As with the others, assignment copies only UShortVal
        /// and leaves the held instance, and so its dictionary key, unchanged.
        /// </summary>
        [SortedProperty(1)]
        [Category("Configuration")]
        public Obderen4306Reg1ConfigRegModel REG1_CONFIG_OBDEREN4306
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return _reg1Config; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { _reg1Config.UShortVal = value.UShortVal; }
        }

        [SortedProperty(2)]
        [Category("Configuration")]
        public Obderen4306Reg2RegModel REG2_OBDEREN4306
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return _reg2; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { _reg2.UShortVal = value.UShortVal; }
        }

        [Category("Configuration")]
        [SortedProperty(3)]
        public Obderen4306Reg3ConfigRegModel  REG3_CONFIG_OBDEREN4306
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return _reg3Config; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { _reg3Config.UShortVal = value.UShortVal; }
        }

        [SortedProperty(1)] 
        [PmBusReadOnly] 
        [PmBusStatus] 
        [Category("Status")]
        public Obderen4306Reg3StatusRegModel REG3_STATUS_OBDEREN4306
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return _reg3Status; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { _reg3Status.UShortVal = value.UShortVal; }
        }

        /// <summary>
        /// Returns the array built by doCreateRegisters, or null if no bag has been connected yet.
        /// </summary>
        public override RegisterModelBase[] Registers
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return _registers; }
        }

        /// <summary>
        /// Factory that yields a ready model: the constructor only stores the bag, and
        /// createRegisters then builds every register from it before the model is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Obderen4306ChipModel BuildModelFromBag(PagePropertyBag bag)
        {
            var newModel = new Obderen4306ChipModel(bag);
            newModel.createRegisters();
            return newModel;
        }

        /// <summary>
        /// Ensures the registers and the category map exist, then looks up the instance. A register
        /// this model did not create, such as one held from before a bag change, throws
        /// KeyNotFoundException, and a null argument throws ArgumentNullException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string GetRegCategory(RegisterModelBase model)
        {
            createCategories();
            return _registerCategories[model];
        }

        /// <summary>
        /// Rebinds only when a different bag object is passed; reconnecting the same bag keeps the
        /// current registers. On a change, the guard flag and the category map are reset before
        /// createRegisters. The registers are then rebuilt from the new bag, and the map is rebuilt
        /// later with the new instances as keys.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ConnectToPropBag(PagePropertyBag bag)
        {
            if (!ReferenceEquals(GetChipBag, bag))
            {
                setChipBag(bag);
                // Must be cleared before createRegisters runs, or its guard would return early and
                // leave the registers bound to the old bag.
                _createdRegisters = false;
                _registerCategories = null;
                createRegisters();
            }
        }

        /// <summary>
        /// Hook that runs once, right after the base category map is built. An override can add
        /// entries to _registerCategories for any registers its doCreateRegisters adds.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void doAppendCategories()
        {
        }

        /// <summary>
        /// Idempotent wrapper: doCreateRegisters runs at most once until ConnectToPropBag resets
        /// the flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void createRegisters()
        {
            if (_createdRegisters)
                return;
            doCreateRegisters();
            _createdRegisters = true;
        }

        /// <summary>
        /// Builds each register from the bag's entry for its command, then gathers them into
        /// _registers. Registers exposes only what is in that array, so an override that adds
        /// registers has to place them there too.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void doCreateRegisters()
        {
            _reg0 = new Obderen4306Reg0RegModel(getPmbusFieldValuePair(CltPmbusCommand.REG0_OBDEREN4306));
            _reg1Config = new Obderen4306Reg1ConfigRegModel(getPmbusFieldValuePair(CltPmbusCommand.REG1_CONFIG_OBDEREN4306));
            _reg1Status = new Obderen4306Reg1StatusRegModel(getPmbusFieldValuePair(CltPmbusCommand.REG1_STATUS_OBDEREN4306));
            _reg2 = new Obderen4306Reg2RegModel(getPmbusFieldValuePair(CltPmbusCommand.REG2_OBDEREN4306));
            _reg3Config = new Obderen4306Reg3ConfigRegModel(getPmbusFieldValuePair(CltPmbusCommand.REG3_CONFIG_OBDEREN4306));
            _reg3Status = new Obderen4306Reg3StatusRegModel(getPmbusFieldValuePair(CltPmbusCommand.REG3_STATUS_OBDEREN4306));

            _registers = new RegisterModelBase[]
            {
                _reg0,
                _reg1Config,
                _reg1Status,
                _reg2,
                _reg3Config,
                _reg3Status,
            };
        }

        /// <summary>
        /// Registers are created first so the dictionary keys are the live register instances, not
        /// nulls. The map is built once per bag and then reused.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void createCategories()
        {
            // Runs first so that the dictionary keys below are live instances rather than nulls.
            createRegisters();
            if (_registerCategories == null)
            {
                _registerCategories = new Dictionary<RegisterModelBase, string>
                {
                    {_reg0, CategoryStatus},
                    {_reg1Config, CategoryConfig},
                    {_reg1Status, CategoryStatus},
                    {_reg2, CategoryConfig},
                    {_reg3Config, CategoryConfig},
                    {_reg3Status, CategoryStatus}
                };
                doAppendCategories();
            }
        }
    }

    /// <summary>
    /// Read-only status register split into eight one-bit fields, numbered 7 down to 0. They hold a
    /// connection bit, four ALERTB pin levels, a failed-connection bit, and latched and real-time
    /// timeout bits.
    /// </summary>
    [TypeConverter(typeof(HexFieldsByteRegConverter))]
    public class Obderen4306Reg0RegModel : RegisterModelBase
    {
        /// <summary>
        /// A null pair passes a null name to the base instead of dereferencing PmbusCommand.
        /// calcFields runs as a base-constructor argument, after the static constructor has
        /// assigned every FieldDef.
        /// </summary>
        public Obderen4306Reg0RegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        static FieldDef[] _fieldDefs;
        static FieldDef fieldDownstreamConnected;
        static FieldDef fieldAlertb1LogicState;
        static FieldDef fieldAlertb2LogicState;
        static FieldDef fieldAlertb3LogicState;
        static FieldDef fieldAlertb4LogicState;
        static FieldDef fieldFaileConnectionAttempt;
        static FieldDef fieldLatchedTimeout;
        static FieldDef fieldTimeoutRealTime;

        /// <summary>
        /// The language runs this before any instance is created, so the array that calcFields
        /// builds never holds unassigned entries.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static Obderen4306Reg0RegModel()
        {
            fieldDownstreamConnected = new FieldDef(7, 1);
            fieldAlertb1LogicState = new FieldDef(6, 1);
            fieldAlertb2LogicState = new FieldDef(5, 1);
            fieldAlertb3LogicState = new FieldDef(4, 1);
            fieldAlertb4LogicState = new FieldDef(3, 1);
            fieldFaileConnectionAttempt = new FieldDef(2, 1);
            fieldLatchedTimeout = new FieldDef(1, 1);
            fieldTimeoutRealTime = new FieldDef(0, 1);
        }

        /// <summary>
        /// Returns a new one-item list on each call, so a caller that modifies it does not affect
        /// later calls.
        /// </summary>
        public override List<string> ExtraLtProdFields
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return new List<string>() { ObderenProductionKeys.ParagonCount }; }
        }

        /// <summary>
        /// Rebuilds and stores the shared static array on every construction. Every instance
        /// receives an array of the same FieldDef objects, in order 7 down to 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static FieldDef[] calcFields()
        {
            _fieldDefs = new FieldDef[] { fieldDownstreamConnected, fieldAlertb1LogicState, fieldAlertb2LogicState, fieldAlertb3LogicState, fieldAlertb4LogicState, fieldFaileConnectionAttempt, fieldLatchedTimeout, fieldTimeoutRealTime };
            return _fieldDefs;
        }

        /// <summary>
        /// Display-only checkbox: PropertyDisable prevents editing in the grid, and the two strings
        /// label the true and false states.
        /// </summary>
        [SortedProperty(1)]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Upstream bus connected to one or more downstream buses", "(1'b 0) Upstream bus disconnected from all downstream buses")]
        [PropertyDisable()]
        public bool downstream_connected
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return fieldDownstreamConnected.GetValueAsBool(dataValue); }
            [MethodImpl(MethodImplOptions.NoInlining)] set { fieldDownstreamConnected.SetValueAsBool(dataValue, value); }
        }

        [SortedProperty(2)]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyDisable()]
        [PropertyValueDisplayedAs("(1'b 1) ALERTB1 is logic high", "(1'b 0) ALERTB1 is logic low")]
        public bool alertb1_logic_state
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return fieldAlertb1LogicState.GetValueAsBool(dataValue); }
            [MethodImpl(MethodImplOptions.NoInlining)] set { fieldAlertb1LogicState.SetValueAsBool(dataValue, value); }
        }

        [SortedProperty(3)]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyDisable()]
        [PropertyValueDisplayedAs("(1'b 1) ALERTB2 is logic high", "(1'b 0) ALERTB2 is logic low")]
        public bool alertb2_logic_state
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return fieldAlertb2LogicState.GetValueAsBool(dataValue); }
            [MethodImpl(MethodImplOptions.NoInlining)] set { fieldAlertb2LogicState.SetValueAsBool(dataValue, value); }
        }

        [SortedProperty(4)]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) ALERTB3 is logic high", "(1'b 0) ALERTB3 is logic low")]
        [PropertyDisable()]
        public bool alertb3_logic_state
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return fieldAlertb3LogicState.GetValueAsBool(dataValue); }
            [MethodImpl(MethodImplOptions.NoInlining)] set { fieldAlertb3LogicState.SetValueAsBool(dataValue, value); }
        }

        [SortedProperty(5)]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyDisable()]
        [PropertyValueDisplayedAs("(1'b 1) ALERTB4 is logic high", "(1'b 0) ALERTB4 is logic low")]
        public bool alertb4_logic_state
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return fieldAlertb4LogicState.GetValueAsBool(dataValue); }
            [MethodImpl(MethodImplOptions.NoInlining)] set { fieldAlertb4LogicState.SetValueAsBool(dataValue, value); }
        }

        [SortedProperty(6)]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyDisable()]
        [PropertyValueDisplayedAs("(1'b 1) Failed connection attempt occurred", "(1'b 0) No failed attempts at connection occurred")]
        public bool failed_connection_attempt
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return fieldFaileConnectionAttempt.GetValueAsBool(dataValue); }
            [MethodImpl(MethodImplOptions.NoInlining)] set { fieldFaileConnectionAttempt.SetValueAsBool(dataValue, value); }
        }

        [SortedProperty(7)]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyDisable()]
        [PropertyValueDisplayedAs("(1'b 1) latched timeout", "(1'b 0) no latched timeout")]
        public bool latched_timeout
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return fieldLatchedTimeout.GetValueAsBool(dataValue); }
            [MethodImpl(MethodImplOptions.NoInlining)] set { fieldLatchedTimeout.SetValueAsBool(dataValue, value); }
        }

        [SortedProperty(8)]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyDisable()]
        [PropertyValueDisplayedAs("(1'b 1) timeout is occurring", "(1'b 0) no timeout is occurring")]
        public bool timeout_realtime
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return fieldTimeoutRealTime.GetValueAsBool(dataValue); }
            [MethodImpl(MethodImplOptions.NoInlining)] set { fieldTimeoutRealTime.SetValueAsBool(dataValue, value); }
        }

        public override string ValueString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string valString = $"";
                return valString;
            }
        }

        /// <summary>
        /// Builds the fault flags for one downstream page. pageNum 0 to 3 selects ALERTB1 to
        /// ALERTB4, and any other value throws IndexOutOfRangeException. For example, with pageNum
        /// 2 and ALERTB3 low, MUX_SEG_ALERT is added. If latched_timeout is also set,
        /// MUX_TIMEOUT_FAULT is added whatever the page.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public eChannelFaults GetChannelFaults(int pageNum)
        {
            var faults = eChannelFaults.None;
            // The array order fixes the page mapping: index 0 reads ALERTB1 and index 3 reads
            // ALERTB4.
            bool[] alerts = { alertb1_logic_state, alertb2_logic_state, alertb3_logic_state, alertb4_logic_state };
            // A low alert level counts as an alert for the selected page only; the other three
            // pins are ignored.
            if (!alerts[pageNum])
            {
                faults |= eChannelFaults.MUX_SEG_ALERT;
            }
            if (!failed_connection_attempt)
            {
                faults |= eChannelFaults.MUX_SEG_CONNECT_FAULT;
            }
            // Only the latched bit is consulted here; timeout_realtime does not affect the result.
            if (latched_timeout)
            {
                faults |= eChannelFaults.MUX_TIMEOUT_FAULT;
            }
            return faults;
        }
    }

    /// <summary>
    /// Writable configuration register. It holds the accelerator enables and the GPIO output driver
    /// levels at positions 7 to 4, plus GPIO logic-state fields at 1 and 0. Those two fields are in
    /// the field list but are not exposed as properties.
    /// </summary>
    [TypeConverter(typeof(HexFieldsByteRegConverter))]
    public class Obderen4306Reg1ConfigRegModel : RegisterModelBase
    {
        /// <summary>
        /// A null pair yields a null name without dereferencing PmbusCommand. The static
        /// constructor has filled every FieldDef before calcFields runs here.
        /// </summary>
        public Obderen4306Reg1ConfigRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        static FieldDef[] _fieldDefs;
        static FieldDef fieldUpstreamAcceleratorsEnabled;
        static FieldDef fieldDownstreamAcceleratorsEnabled;
        static FieldDef fieldGpio1OutputDriverState;
        static FieldDef fieldGpio2OutputDriverState;
        static FieldDef fieldGpio1LogicState;
        static FieldDef fieldGpio2LogicState;

        [MethodImpl(MethodImplOptions.NoInlining)]
        static Obderen4306Reg1ConfigRegModel()
        {
            fieldUpstreamAcceleratorsEnabled = new FieldDef(7, 1);
            fieldDownstreamAcceleratorsEnabled = new FieldDef(6, 1);
            fieldGpio1OutputDriverState = new FieldDef(5, 1);
            fieldGpio2OutputDriverState = new FieldDef(4, 1);
            fieldGpio1LogicState = new FieldDef(1, 1);
            fieldGpio2LogicState = new FieldDef(0, 1);
        }

        /// <summary>
        /// Returns a new one-item list on each call, so callers cannot alter what later calls
        /// receive.
        /// </summary>
        public override List<string> ExtraLtProdFields
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return new List<string>() { ObderenProductionKeys.ParagonCount }; }
        }

        /// <summary>
        /// 0x00F0 sets bits 4 through 7, the same numbers given to the four fields exposed as
        /// properties. Positions 0 to 3, including the two GPIO logic-state fields, fall outside
        /// it.
        /// </summary>
        public override ulong VerificationMask
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return 0x00F0; }
        }

        /// <summary>
        /// The array order follows the static constructor's assignments: 7, 6, 5, 4, 1, 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static FieldDef[] calcFields()
        {
            _fieldDefs = new FieldDef[] { fieldUpstreamAcceleratorsEnabled, fieldDownstreamAcceleratorsEnabled, fieldGpio1OutputDriverState, fieldGpio2OutputDriverState, fieldGpio1LogicState, fieldGpio2LogicState };
            return _fieldDefs;
        }

        /// <summary>
        /// Editable in the grid, unlike the Reg0 checkboxes, because no PropertyDisable attribute
        /// is applied here.
        /// </summary>
        [SortedProperty(1)]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Upstream accelerators active", "(1'b 0) Upstream accelerators NOT active")]
        public bool upstream_accelerators_enable
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return fieldUpstreamAcceleratorsEnabled.GetValueAsBool(dataValue); }
            [MethodImpl(MethodImplOptions.NoInlining)] set { fieldUpstreamAcceleratorsEnabled.SetValueAsBool(dataValue, value); }
        }

        [SortedProperty(2)]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Downstream accelerators active", "(1'b 0) Downstream accelerators NOT active")]
        public bool downstream_accelertors_enable
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return fieldDownstreamAcceleratorsEnabled.GetValueAsBool(dataValue); }
            [MethodImpl(MethodImplOptions.NoInlining)] set { fieldDownstreamAcceleratorsEnabled.SetValueAsBool(dataValue, value); }
        }

        [SortedProperty(3)]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) GPIO1 output driver is logic high", "(1'b 0) GPIO1 output driver is logic low")]
        public bool gpio1_output_driver_state
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return fieldGpio1OutputDriverState.GetValueAsBool(dataValue); }
            [MethodImpl(MethodImplOptions.NoInlining)] set { fieldGpio1OutputDriverState.SetValueAsBool(dataValue, value); }
        }

        [SortedProperty(4)]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) GPIO2 output driver is logic high", "(1'b 0) GPIO2 output driver is logic low")]
        public bool gpio2_output_driver_state
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return fieldGpio2OutputDriverState.GetValueAsBool(dataValue); }
            [MethodImpl(MethodImplOptions.NoInlining)] set { fieldGpio2OutputDriverState.SetValueAsBool(dataValue, value); }
        }

        public override string ValueString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string valString = $"";
                return valString;
            }
        }        
    }
}
