/*
 * Models the chip as seven register objects (two configuration, two status and three
 * housekeeping), each built from a PMBus field-value pair fetched for its command.
 * BuildModelFromBag attaches a property bag and then creates the registers, and the
 * _createdRegisters flag limits creation to once per attached bag. ConnectToPropBag rebuilds the
 * registers when a different bag arrives and drops the category map. GetRegCategory then rebuilds
 * that map lazily, keyed by the current register objects. Subclasses can change register creation
 * and add categories through two virtual hooks.
 */
using System.Collections.Generic;
using System.ComponentModel;
using OBDEREN.PRINOMEX.PropertyStuff;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    #region ChipModels
    public class Obderen4260ChipModel : ChipModel
    {
        /// <summary>
        /// Set by createRegisters and cleared only by ConnectToPropBag, so doCreateRegisters runs
        /// once per attached bag.
        /// </summary>
        bool _createdRegisters;

        #region fields
        /// <summary>
        /// Stays null until createRegisters has run. doCreateRegisters then fills it in the order
        /// A, B, C, D, E, F, G.
        /// </summary>
        protected RegisterModelBase[] _registers;
        protected Obderen4260ControlARegModel _controlA;
        protected Obderen4260AlertBRegModel _alertB;
        protected Obderen4260StatusRegModel _statusC;
        protected Obderen4260SourceFRegModel _sourceF;
        protected Obderen4260FaultRegModel _faultD;
        protected Obderen4260SenseERegModel _senseE;
        protected Obderen4260AdinGRegModel _adinG;
        /// <summary>
        /// Keys are the register objects themselves, so this map has to be rebuilt whenever the
        /// registers are recreated. A null value means the map is not built yet.
        /// </summary>
        protected Dictionary<RegisterModelBase, string> _registerCategories;
        #endregion

        #region Constructors
        /// <summary>
        /// Only attaches the bag and creates no registers, which is why BuildModelFromBag calls
        /// createRegisters right after.
        /// </summary>
        protected Obderen4260ChipModel(PagePropertyBag bag) : base()
        {
            setChipBag(bag);
        }
        /// <summary>
        /// Leaves the registers uncreated, so every register property returns null until
        /// createRegisters or ConnectToPropBag runs.
        /// </summary>
        protected Obderen4260ChipModel() : base() { }

        #endregion

        #region RegProperties
        #region Configuration
        /// <summary> (R/W) This register is used to control the GPIO pin functionality, control
        /// the OBDEREN4260 fault handling and turn the DC/DC converter on or off
        /// </summary>
        [SortedProperty(32)]
        [Category("General Configuration Registers")]
        public Obderen4260ControlARegModel CONTROL_A
        {
            get { return _controlA; }
            // Copies the raw value into the existing register instead of replacing the object, so
            // that object keeps its place in _registers and as a category key. A null value, or a
            // model whose registers are not yet created, throws NullReferenceException.
            set { _controlA.UShortVal = value.UShortVal; }
        }
        #endregion

        #region ALERT B

        /// <summary>
        /// Its category string matches the one createCategories assigns to _alertB.
        /// </summary>
        [SortedProperty(32)]
        [Category("General Configuration Registers")]
        public Obderen4260AlertBRegModel ALERT_B
        {
            get { return _alertB; }
            set { _alertB.UShortVal = value.UShortVal; }
        }
        #endregion
        #region STATUS C
        /// <summary> This register contains the fault status of the part
        /// </summary>
        [SortedProperty(32)]
        [Category("Status")]
        [PmBusStatus]
        [PmBusReadOnly]
        public Obderen4260StatusRegModel STATUS_C
        {
            get { return _statusC; }
            set { _statusC.UShortVal = value.UShortVal; }
        }
        #endregion
        #region FAULT D

        [SortedProperty(33)]
        [Category("Status")]
        [PmBusStatus]
        [PmBusReadOnly]
        public Obderen4260FaultRegModel FAULT_D
        {
            get { return _faultD; }
            set { _faultD.UShortVal = value.UShortVal; }
        }
        #endregion
        #region SENSE E
        /// <summary>
        /// The sense, source and ADIN registers have getters only, so the register object itself
        /// cannot be reassigned. Their Housekeeping category comes only from createCategories.
        /// </summary>
        public Obderen4260SenseERegModel SENSE_E
        { get { return _senseE; } }
        #endregion
        #region SOURCE F
        public Obderen4260SourceFRegModel SOURCE_F
        { get { return _sourceF; } }
        #endregion
        #region ADIN G
        public Obderen4260AdinGRegModel ADIN_G
        { get { return _adinG; } }
        #endregion
        #endregion RegProperties
        /// <summary>
        /// Returns the array built by doCreateRegisters, or null before that. Nothing is created on
        /// demand here.
        /// </summary>
        public override RegisterModelBase[] Registers
        {
            get { return _registers; }
        }

        /// <summary>
        /// Attaches the bag in the constructor, then creates the registers, so the returned model
        /// already has its register objects.
        /// </summary>
        public static Obderen4260ChipModel BuildModelFromBag(PagePropertyBag bag)
        {
            Obderen4260ChipModel model = new Obderen4260ChipModel(bag);
            model.createRegisters();
            return model;
        }

        /// <summary>
        /// Builds the registers and the category map on first use. Looking up a register that is
        /// not in the map throws KeyNotFoundException from the dictionary indexer.
        /// </summary>
        public override string GetRegCategory(RegisterModelBase model)
        {
            createCategories();
            return _registerCategories[model];
        }

        /// <summary>
        /// Does nothing when the same bag is already attached. Otherwise it clears the flag so that
        /// createRegisters really rebuilds from the new bag, and drops the map because its keys are
        /// the replaced register objects.
        /// </summary>
        public override void ConnectToPropBag(PagePropertyBag bag)
        {
            // reattach the bag to any sub-registers too
            if (GetChipBag != bag)
            {
                setChipBag(bag);
                _createdRegisters = false;
                createRegisters();
                _registerCategories = null;
            }
        }

        #region protectedMethods
        /// <summary>
        /// Called once per build of the category map, after the seven base entries are added. An
        /// override that adds a key already present makes Dictionary.Add throw ArgumentException.
        /// </summary>
        protected virtual void doAppendCategories()
        {
        }
        protected void createRegisters()
        {
            // The flag is set only after doCreateRegisters returns, so if that method throws, the
            // flag stays false and a later call tries again.
            if (_createdRegisters) { return; }
            doCreateRegisters();
            _createdRegisters = true;
        }

        /// <summary>
        /// An override that does not fill _registers leaves Registers returning null.
        /// </summary>
        protected virtual void doCreateRegisters()
        {
            _controlA = new Obderen4260ControlARegModel(getPmbusFieldValuePair(CltPmbusCommand.CONTROL_A_OBDEREN4260));
            _alertB = new Obderen4260AlertBRegModel(getPmbusFieldValuePair(CltPmbusCommand.ALERT_B_OBDEREN4260));
            _statusC = new Obderen4260StatusRegModel(getPmbusFieldValuePair(CltPmbusCommand.STATUS_C_OBDEREN4260));
            _faultD = new Obderen4260FaultRegModel(getPmbusFieldValuePair(CltPmbusCommand.FAULT_D_OBDEREN4260));
            _senseE = new Obderen4260SenseERegModel(getPmbusFieldValuePair(CltPmbusCommand.SENSE_E_OBDEREN4260));
            _sourceF = new Obderen4260SourceFRegModel(getPmbusFieldValuePair(CltPmbusCommand.SOURCE_F_OBDEREN4260));
            _adinG = new Obderen4260AdinGRegModel(getPmbusFieldValuePair(CltPmbusCommand.ADIN_G_OBDEREN4260));

            // Registers exposes this order to callers.
            _registers = new RegisterModelBase[] { _controlA, _alertB, _statusC, _faultD, _senseE, _sourceF, _adinG };
        }

        #endregion protectedMethods
        #region privateMethods
        private double directConvert(ushort val, CltPmbusCommand.DirectCoefficients coef)
        {
            return CltDirectModeConverter.DirectConvertToFloat(val, coef.M, coef.B, coef.R, coef.TwosComp);
        }

        void createCategories()
        {
            // Registers must exist first because their objects are the dictionary keys, and Add
            // throws ArgumentNullException on a null key.
            createRegisters();
            if (_registerCategories == null)
            {
                _registerCategories = new Dictionary<RegisterModelBase, string>();
                _registerCategories.Add(_controlA, "General Configuration Registers");
                _registerCategories.Add(_alertB, "General Configuration Registers");
                _registerCategories.Add(_statusC, "Status");
                _registerCategories.Add(_faultD, "Status");
                _registerCategories.Add(_senseE, "Housekeeping");
                _registerCategories.Add(_sourceF, "Housekeeping");
                _registerCategories.Add(_adinG, "Housekeeping");
                doAppendCategories();
            }
        }
        #endregion privateMethods
    }
    #endregion
}
