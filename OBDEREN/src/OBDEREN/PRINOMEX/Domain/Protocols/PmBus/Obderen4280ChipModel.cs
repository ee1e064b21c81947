/*
 * Holds one model object per register of the chip and ties them to a page property bag.
 * BuildModelFromBag is the public static way to get a model, since both constructors are
 * protected. It stores the bag and then creates the seven register models, each from the
 * field/value pair for its PMBus command. Registers and GetRegCategory expose those same
 * instances, and the category names are built lazily in a dictionary keyed by them.
 * ConnectToPropBag switches bags by discarding the registers and categories and building both
 * again, and the virtual hooks let a subclass add registers or categories.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using VisualHint.SmartPropertyGrid;

using OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Chip model class representing the OBDEREN4280 state.
    /// </summary>
    public class Obderen4280ChipModel : ChipModel
    {
        #region member variables
        /// <summary>
        /// Guard for createRegisters; only ConnectToPropBag clears it, so a bag change forces a
        /// rebuild.
        /// </summary>
        private bool _createdRegisters = false;
        protected RegisterModelBase[] _registers;
        protected Obderen4280ControlARegModel _controlA;
        protected Obderen4280AlertBRegModel _alertB;
        protected Obderen4280StatusRegModel _statusC;
        protected Obderen4280SourceFRegModel _sourceF;
        protected Obderen4280FaultRegModel _faultD;
        protected Obderen4280SenseERegModel _senseE;
        protected Obderen4280AdinGRegModel _adinG;
        /// <summary>
        /// Keyed by register instance, so it answers only for the objects created along with it;
        /// null until createCategories first runs and again after a bag change.
        /// </summary>
        protected Dictionary<RegisterModelBase, string> _registerCategories;
        #endregion

        /// <summary>
        /// Method for creating the Obderen4280 chip model.
        /// </summary>
        public static Obderen4280ChipModel BuildModelFromBag(PagePropertyBag bag)
        {
            Obderen4280ChipModel model = new Obderen4280ChipModel(bag);

            // The constructor only stores the bag; without this call, Registers and the register
            // properties would return null.
            model.createRegisters();

            return model;
        }

        protected Obderen4280ChipModel(PagePropertyBag bag) : base()
        {
            setChipBag(bag);
        }

        protected Obderen4280ChipModel() : base()
        {
        }

        [Category("General Configuration Registers")]
        [SortedProperty(32)]
        public Obderen4280ControlARegModel CONTROL_A
        {
            get { return _controlA; }
            // Copies only the raw value into the existing instance instead of replacing it, so the
            // objects in _registers and the dictionary keys stay the same. A null value, or a call
            // made before the registers exist, throws NullReferenceException.
            set { this._controlA.UShortVal = value.UShortVal; }
        }

        [SortedProperty(32)]
        [Category("General Configuration Registers")]
        public Obderen4280AlertBRegModel ALERT_B
        {
            get { return _alertB; }
            set { this._alertB.UShortVal = value.UShortVal; }
        }

        [PmBusStatus]
        [Category("Status")]
        [PmBusReadOnly]
        [SortedProperty(32)]
        public Obderen4280StatusRegModel STATUS_C
        {
            get { return _statusC; }
            set { this._statusC.UShortVal = value.UShortVal; }
        }

        [Category("Status")]
        [SortedProperty(33)]
        [PmBusReadOnly]
        [PmBusStatus]
        public Obderen4280FaultRegModel FAULT_D
        {
            get { return _faultD; }
            set { this._faultD.UShortVal = value.UShortVal; }
        }

        /// <summary>
        /// The three telemetry registers have no setter and no Category attribute; their category
        /// comes only from GetRegCategory.
        /// </summary>
        public Obderen4280SenseERegModel SENSE_E
        {
            get { return _senseE; }
        }

        public Obderen4280SourceFRegModel SOURCE_F
        {
            get { return _sourceF; }
        }

        public Obderen4280AdinGRegModel ADIN_G
        {
            get { return _adinG; }
        }

        public override RegisterModelBase[] Registers
        {
            get
            {
                return _registers;
            }
        }

        public override string GetRegCategory(RegisterModelBase model)
        {
            createCategories();
            // Throws KeyNotFoundException for a model this chip did not create in its latest
            // rebuild, such as a register kept from before a bag change.
            return _registerCategories[model];
        }

        public override void ConnectToPropBag(PagePropertyBag bag)
        {
            // Reconnecting to the same bag does nothing, so the existing register instances are
            // kept.
            if (GetChipBag != bag)
            {
                setChipBag(bag);
                _createdRegisters = false;
                // Its keys are the old register objects; createCategories rebuilds it on the next
                // GetRegCategory.
                _registerCategories = null;
                createRegisters();
            }
        }

        /// <summary>
        /// Runs once each time the category dictionary is built, after the seven base entries, so
        /// an override can add categories for its own registers.
        /// </summary>
        protected virtual void doAppendCategories()
        {

        }

        /// <summary>
        /// Make models for each register available within this chip.
        /// </summary>
        protected void createRegisters()
        {
            if (_createdRegisters)
            {
                return;
            }

            // The flag is set only after creation returns, so if doCreateRegisters throws, the
            // next call tries again.
            doCreateRegisters();

            _createdRegisters = true;
        }

        protected virtual void doCreateRegisters()
        {
            _controlA = new Obderen4280ControlARegModel(getPmbusFieldValuePair(CltPmbusCommand.CONTROL_A_OBDEREN4280));
            _alertB = new Obderen4280AlertBRegModel(getPmbusFieldValuePair(CltPmbusCommand.ALERT_B_OBDEREN4280));
            _statusC = new Obderen4280StatusRegModel(getPmbusFieldValuePair(CltPmbusCommand.STATUS_C_OBDEREN4280));
            _faultD = new Obderen4280FaultRegModel(getPmbusFieldValuePair(CltPmbusCommand.FAULT_D_OBDEREN4280));
            _senseE = new Obderen4280SenseERegModel(getPmbusFieldValuePair(CltPmbusCommand.SENSE_E_OBDEREN4280));
            _sourceF = new Obderen4280SourceFRegModel(getPmbusFieldValuePair(CltPmbusCommand.SOURCE_F_OBDEREN4280));
            _adinG = new Obderen4280AdinGRegModel(getPmbusFieldValuePair(CltPmbusCommand.ADIN_G_OBDEREN4280));

            _registers = new RegisterModelBase[] {_controlA, _alertB, _statusC, _faultD, _senseE, _sourceF, _adinG};
        }

        /// <summary>
        /// Method to apply PmBus formatted equation to convert direct scale value to floating point.
        /// </summary>
        private double directConvert(UInt16 val, CltPmbusCommand.DirectCoefficients coef)
        {
            // Passes the coefficients m, b and R and the two's-complement flag to the shared
            // converter, which applies the PMBus direct-format formula.
            return CltDirectModeConverter.DirectConvertToFloat(val, coef.M, coef.B, coef.R, coef.TwosComp);
        }

        /// <summary>
        /// Method to populate dictionary that maps chip model to its category.
        /// </summary>
        private void createCategories()
        {
            // The registers must exist first, since Dictionary.Add throws on a null key.
            createRegisters();

            if (_registerCategories == null)
            {
                _registerCategories = new Dictionary<RegisterModelBase, string>();

                // Each register is a distinct new object, so Add never meets a duplicate key here.
                // The strings match the Category attributes on the properties above.
                _registerCategories.Add(_controlA, "General Configuration Registers");
                _registerCategories.Add(_alertB, "General Configuration Registers");
                _registerCategories.Add(_statusC, "Status");
                _registerCategories.Add(_faultD, "Status");
                _registerCategories.Add(_senseE, "Telemetry");
                _registerCategories.Add(_sourceF, "Telemetry");
                _registerCategories.Add(_adinG, "Telemetry");

                doAppendCategories();
            }
        }
    }
}
