/*
 * Builds and holds the seven register models of an Obderen4215 chip, each bound to a PMBus
 * field/value pair taken from the chip's property bag, and maps each register to a display
 * category. BuildModelFromBag and ConnectToPropBag set the bag and then call createRegisters,
 * which runs the virtual doCreateRegisters once per bag. GetRegCategory lazily builds a category
 * dictionary keyed by those register instances. When the bag changes, both the registers and the
 * dictionary are discarded and rebuilt, so category lookups must use instances from the current
 * Registers array.
 */
using System;
using OBDEREN.PRINOMEX.PropertyStuff;
using System.Collections.Generic;
using System.Reflection;  // for build property descriptor
using Linear.Common.Utilities;
using System.ComponentModel;  // for typeconverter, property descriptions
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// specialized chip model for obderen4215
    /// </summary>
    public class Obderen4215ChipModel : ChipModel
    {
        #region fields
        /// <summary>
        /// Guards createRegisters so that register models are built at most once, until
        /// ConnectToPropBag resets it for a new bag.
        /// </summary>
        private bool _createdRegisters;
        #endregion

        #region ctor

        /// <summary>
        /// create an obderen4215 chip model for a given propbag
        /// </summary>
        protected Obderen4215ChipModel(PagePropertyBag bag)
        {
            setChipBag(bag);
        }

        /// <summary>
        /// /// create an empty instance of a chip model for this chip type
        /// </summary>
        protected Obderen4215ChipModel()
        {

        }
        #endregion // ctors

        #region register accessors
        /// <summary>
        /// The setter copies UShortVal into the existing register instead of replacing it, so the
        /// instance held in Registers and used as a category key stays the same; a null value
        /// throws NullReferenceException.
        /// </summary>
        [Category("General Configuration Registers")]
        [SortedProperty(32)]
        public Obderen4215ControlARegModel CONTROL_A { get { return _controlA; } set { _controlA.UShortVal = value.UShortVal; } }

        [Category("General Configuration Registers")]
        [SortedProperty(32)]
        public Obderen4215AlertBRegModel ALERT_B { get { return _alertB; } set { _alertB.UShortVal = value.UShortVal; } }

        
        [Category("Status")]
        [PmBusReadOnly]
        [PmBusStatus]
        [SortedProperty(32)]
        public Obderen4215StatusRegModel STATUS_C { get { return _statusC; } set { _statusC.UShortVal = value.UShortVal; } }

        [PmBusReadOnly]
        [PmBusStatus]
        [Category("Status")]
        [SortedProperty(33)]
        public Obderen4215FaultRegModel FAULT_D { get { return _faultD; } set { _faultD.UShortVal = value.UShortVal; } }

        /// <summary>
        /// No setter, unlike the four registers above; this register and the two below change only
        /// through the returned model itself.
        /// </summary>
        public Obderen4215SenseERegModel SENSE_E
        {
            get { return _senseE; }
        }

        public Obderen4215SourceFRegModel SOURCE_F
        {
            get { return _sourceF; }
        }

        public Obderen4215AdinGRegModel ADIN_G
        {
            get { return _adinG; }
        }
        #endregion
        /// <summary>
        /// Null until createRegisters has run, for example after the parameterless constructor.
        /// </summary>
        protected RegisterModelBase[] _registers;
        public override RegisterModelBase[] Registers
        {

            get { return _registers; }
        }

        /// <summary>
        /// Sets the bag through the constructor, then builds the registers so that Registers is
        /// non-null on return.
        /// </summary>
        public static Obderen4215ChipModel BuildModelFromBag(PagePropertyBag bag)
        {
            Obderen4215ChipModel model = new Obderen4215ChipModel(bag);
            model.createRegisters();

            return model;
        }

        protected Obderen4215ControlARegModel _controlA;
        protected Obderen4215AlertBRegModel _alertB;
        protected Obderen4215StatusRegModel _statusC;
        protected Obderen4215SourceFRegModel _sourceF;
        protected Obderen4215FaultRegModel _faultD;
        protected Obderen4215SenseERegModel _senseE;
        protected Obderen4215AdinGRegModel _adinG;        

        protected Dictionary<RegisterModelBase, string> _registerCategories;

        /// <summary>
        /// Dictionary indexing throws KeyNotFoundException for a register not built by this model,
        /// such as one kept from before a bag change, and ArgumentNullException for null.
        /// </summary>
        public override string GetRegCategory(RegisterModelBase model)
        {
            // create the cat dict on demand            
            createCategories();

            return _registerCategories[model];
        }

        public override void ConnectToPropBag(PagePropertyBag bag)
        {
            // Reconnecting the same bag does nothing, so existing register instances and their
            // categories survive.
            if (GetChipBag != bag)
            {
                setChipBag(bag);

                // the chip model has to be recreated with the new properties
                _createdRegisters = false;
                // Cleared because its keys are the old register instances; createCategories
                // rebuilds it on the next lookup.
                _registerCategories = null;
                createRegisters();
            }
        }

        /// <summary>
        /// subclass hook
        /// </summary>
        protected virtual void doAppendCategories()
        {
        }

        /// <summary>
        /// The flag is set only after doCreateRegisters returns, so if that method throws, the next
        /// call retries.
        /// </summary>
        protected void createRegisters()
        {
            if (_createdRegisters)
            {
                return;
            }

            doCreateRegisters();
            _createdRegisters = true;
        }

        /// <summary>
        /// An override must assign each register field and _registers; createCategories adds each
        /// field as a dictionary key, and a null one makes Add throw ArgumentNullException.
        /// </summary>
        protected virtual void doCreateRegisters()
        {
            // general config
            _controlA = new Obderen4215ControlARegModel(getPmbusFieldValuePair(CltPmbusCommand.CONTROL_A_OBDEREN4215));
            _alertB = new Obderen4215AlertBRegModel(getPmbusFieldValuePair(CltPmbusCommand.ALERT_B_OBDEREN4215));
            _statusC = new Obderen4215StatusRegModel(getPmbusFieldValuePair(CltPmbusCommand.STATUS_C_OBDEREN4215));
            _faultD = new Obderen4215FaultRegModel(getPmbusFieldValuePair(CltPmbusCommand.FAULT_D_OBDEREN4215));
            _senseE = new Obderen4215SenseERegModel(getPmbusFieldValuePair(CltPmbusCommand.SENSE_E_OBDEREN4215));
            _sourceF = new Obderen4215SourceFRegModel(getPmbusFieldValuePair(CltPmbusCommand.SOURCE_F_OBDEREN4215));
            _adinG = new Obderen4215AdinGRegModel(getPmbusFieldValuePair(CltPmbusCommand.ADIN_G_OBDEREN4215));

            _registers = new RegisterModelBase[]{_controlA,
                                                 _alertB,
                                                 _statusC,
                                                 _faultD,
                                                 _senseE,
                                                 _sourceF,
                                                 _adinG};
        }

        /// <summary>
        /// Convert a direct mode value to a float.
        /// </summary>
        private double directConvert(UInt16 val, CltPmbusCommand.DirectCoefficients coef)
        {
            return CltDirectModeConverter.DirectConvertToFloat(val, coef.M, coef.B, coef.R, coef.TwosComp);
        }

        /// <summary>
        /// Registers must exist before their instances can be used as dictionary keys. The
        /// dictionary itself is built only once per set of registers.
        /// </summary>
        private void createCategories()
        {
            createRegisters();

            if (_registerCategories == null)
            {
                _registerCategories = new Dictionary<RegisterModelBase, string>();

                _registerCategories.Add(_controlA, PmbusTextResources.GeneralConfigurationRegistersCat);
                _registerCategories.Add(_alertB, PmbusTextResources.GeneralConfigurationRegistersCat);

                _registerCategories.Add(_statusC, PmbusTextResources.VoutRegCat);
                _registerCategories.Add(_faultD, PmbusTextResources.VoutRegCat);

                _registerCategories.Add(_senseE, PmbusTextResources.ADCCat);
                _registerCategories.Add(_sourceF, PmbusTextResources.ADCCat);
                _registerCategories.Add(_adinG, PmbusTextResources.ADCCat);

                // Runs after the base entries; a subclass that calls Add with a register already
                // listed above gets an ArgumentException.
                doAppendCategories();
            }
        }

    } // Obderen4215ChipModel
}
