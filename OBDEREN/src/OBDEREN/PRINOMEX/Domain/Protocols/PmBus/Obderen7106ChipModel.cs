/*
 * Groups the register models of one chip and binds them to a property bag, so a grid can show and
 * edit each register under a category. BuildModelFromBag is the public way in: it calls the
 * protected constructor, which stores the bag, and then createRegisters, which makes every
 * register once from the bag's field-value pairs. ConnectToPropBag swaps in a different bag and
 * rebuilds both the registers and the lazily built category dictionary. Subclasses can add
 * registers and categories through doCreateRegisters and doAppendCategories.
 */
using System.Collections.Generic;
using System.ComponentModel;
using OBDEREN.PRINOMEX.PropertyStuff;
using VisualHint.SmartPropertyGrid;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public class Obderen7106ChipModel : ChipModel
    {

        #region ctr
        #region Instance


        /// <summary>
        /// Stores the bag without making registers; BuildModelFromBag calls createRegisters right
        /// after.
        /// </summary>
        protected Obderen7106ChipModel(PagePropertyBag bag)
        {

            setChipBag(bag);
        }

        /// <summary>
        /// The registers stay unset until createRegisters runs, for example through
        /// ConnectToPropBag.
        /// </summary>
        protected Obderen7106ChipModel()
            : base()
        {

        }
        #endregion
        #endregion

        #region Properties

        #region Public Properties

        [SortedProperty(1)]
        [Category("On/Off Control and Margining")]
        public Obderen7106OperationRegModel OPERATION
        {
            get { return _operation; }
            // Copies the raw value into the existing register instead of replacing it, so
            // _registers and the category dictionary keep pointing at the object the grid shows. A
            // null value throws NullReferenceException. The other settable registers work the same
            // way.
            set
            {
                _operation.UShortVal = value.UShortVal;
            }
        }

        [SortedProperty(1)]
        [Category("On/Off Control and Margining")]
        [PmBusUserCommand]
        [PmBusReadOnly]
        [PropertyDisable]
        public HexByteRegModel MFR_RAIL_ADDRESS_OBDEREN
        {
            // There is no setter, so this register and the identification registers below can only
            // be read through their properties.
            get { return _railAddress; }
        }

        [SortedProperty(1)]
        [Category("Identification/Information")]
        [PmBusUserCommand]
        [PmBusReadOnly]
        [PropertyDisable]
        public HexByteRegModel PMBUS_REVISION
        {
            get { return _pmbusRevision; }
        }

        [SortedProperty(1)]
        [Category("Identification/Information")]
        [PmBusUserCommand]
        [PmBusReadOnly]
        [PropertyDisable]
        public HexWordRegModel MFR_SPECIAL_ID_OBDEREN
        {
            get { return _mfrSpecialId; }
        }

        [SortedProperty(2)]
        [Category("Dac Levels")]
        public ObdeRen7106IOutCommandRegModel MFR_IOUT_COMMAND_OBDEREN7106
        {
            get { return _mfrIoutCommand; }
            set
            {
                _mfrIoutCommand.UShortVal = value.UShortVal;
            }
        }

        public StatusByteRegModel STATUS_BYTE
        {
            get { return _statusByte; }
        }

        [SortedProperty(1)]
        [Category("Dac Levels")]
        public ObdeRen7106IOutCommandRegModel MFR_IOUT_MARGIN_HIGH_OBDEREN7106
        {
            get { return _mfrIoutMarginHighCommand; }
            set
            {
                _mfrIoutMarginHighCommand.UShortVal = value.UShortVal;
            }
        }

        [SortedProperty(3)]
        [Category("Dac Levels")]
        public ObdeRen7106IOutCommandRegModel MFR_IOUT_MARGIN_LOW_OBDEREN7106
        {
            get { return _mfrIoutMarginLowCommand; }
            set
            {
                _mfrIoutMarginLowCommand.UShortVal = value.UShortVal;
            }
        }

        [SortedProperty(1)]
        [Category("Dac Levels")]
        public ObdeRen7106IOutCommandRegModel MFR_IOUT_MAX_OBDEREN7106
        {
            get { return _mfrIoutMaxCommand; }
            set
            {
                _mfrIoutMaxCommand.UShortVal = value.UShortVal;
            }
        }

        [SortedProperty(1)]
        [Category("General Configuration Registers")]
        public Obderen7106MfrDacCtrlRegModel MFR_DAC_CTRL_OBDEREN7106
        {
            get { return _mfrDacCtrl; }
            set
            {
                _mfrDacCtrl.UShortVal = value.UShortVal;
            }
        }

        [SortedProperty(1)]
        [Category("General Configuration Registers")]
        public Obderen7106MfrChipCtrlRegModel MFR_CHIP_CTRL_OBDEREN7106
        {
            get { return _mfrChipCtrl; }
            set
            {
                _mfrChipCtrl.UShortVal = value.UShortVal;
            }
        }

        /// <summary>
        /// Null until doCreateRegisters has run; this getter does not create the registers.
        /// </summary>
        public override RegisterModelBase[] Registers
        {
            get { return _registers; }
        }
        #endregion

        #region Protected Properties

        /// <summary>
        /// Guards createRegisters so the register objects are made only once per bag.
        /// </summary>
        private bool _createdRegisters = false;



        protected RegisterModelBase[] _registers;
        protected ObdeRen7106IOutCommandRegModel _mfrIoutCommand;
        protected ObdeRen7106IOutCommandRegModel _mfrIoutMarginHighCommand;
        protected ObdeRen7106IOutCommandRegModel _mfrIoutMarginLowCommand;
        protected ObdeRen7106IOutCommandRegModel _mfrIoutMaxCommand;
        protected Obderen7106MfrDacCtrlRegModel _mfrDacCtrl;
        protected Obderen7106MfrChipCtrlRegModel _mfrChipCtrl;
        protected Obderen7106OperationRegModel _operation;
        protected HexByteRegModel _railAddress;
        protected HexByteRegModel _pmbusRevision;
        protected HexWordRegModel _mfrSpecialId;
        protected StatusByteRegModel _statusByte;

        /// <summary>
        /// The keys are the register objects themselves. This is null until createCategories first
        /// runs, and ConnectToPropBag sets it back to null.
        /// </summary>
        protected Dictionary<RegisterModelBase, string> _registerCategories;
        #endregion

        #region Static

        #region Static Methods
        /// <summary>
        /// The only public route to a new instance, since both constructors are protected; the
        /// returned model already has its registers.
        /// </summary>
        public static Obderen7106ChipModel BuildModelFromBag(PagePropertyBag bag)
        {
            Obderen7106ChipModel chipMod = new Obderen7106ChipModel(bag);
            chipMod.createRegisters();
            return chipMod;
        }
        #endregion
        #endregion

        #endregion

        #region Public methods
        /// <summary>
        /// Builds the registers and categories on first use. The indexer throws
        /// KeyNotFoundException for a register that is not a key, such as one from another chip
        /// model or one made for a previous bag.
        /// </summary>
        public override string GetRegCategory(RegisterModelBase model)
        {
            createCategories();
            return _registerCategories[model];
        }


        public override void ConnectToPropBag(OBDEREN.PRINOMEX.PropertyStuff.PagePropertyBag bag)
        {
            // Does nothing when the same bag is passed again, so the existing register objects and
            // their categories are kept.
            if (GetChipBag != bag)
            {
                setChipBag(bag);

                // Both resets are needed: without clearing the flag, createRegisters would return
                // early, and a kept dictionary would still be keyed by the old register objects.
                _createdRegisters = false;
                _registerCategories = null;
                createRegisters();
            }
        }

        #endregion

        #region Protected methods
        /// <summary>
        /// Hook for subclasses to add categories for registers they add. It runs after the base
        /// entries and only when the dictionary is built.
        /// </summary>
        protected virtual void doAppendCategories()
        {
        }

        /// <summary>
        /// The flag is set only after doCreateRegisters returns, so if that call throws, the next
        /// call tries again.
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

        protected virtual void doCreateRegisters()
        {
            // user controls
            _operation = new Obderen7106OperationRegModel(getPmbusFieldValuePair(CltPmbusCommand.OPERATION));
            // _mfrDacCtrl must exist before the four IOut registers below, because each of them
            // takes it as a constructor argument; creating it after them would pass null.
            _mfrDacCtrl = new Obderen7106MfrDacCtrlRegModel(getPmbusFieldValuePair(CltPmbusCommand.MFR_DAC_CTRL_OBDEREN7106));
            _mfrChipCtrl = new Obderen7106MfrChipCtrlRegModel(getPmbusFieldValuePair(CltPmbusCommand.MFR_CHIP_CTRL_OBDEREN7106));
            _mfrIoutCommand = new ObdeRen7106IOutCommandRegModel("DAC Current Iout",
                getPmbusFieldValuePair(CltPmbusCommand.MFR_IOUT_COMMAND_OBDEREN7106),
                _mfrDacCtrl);
            _mfrIoutMarginHighCommand = new ObdeRen7106IOutCommandRegModel("DAC Current Iout Margin High",
                getPmbusFieldValuePair(CltPmbusCommand.MFR_IOUT_MARGIN_HIGH_OBDEREN7106),
                _mfrDacCtrl);
            _mfrIoutMarginLowCommand = new ObdeRen7106IOutCommandRegModel("DAC Current Iout Margin Low",
                getPmbusFieldValuePair(CltPmbusCommand.MFR_IOUT_MARGIN_LOW_OBDEREN7106),
                _mfrDacCtrl);
            _mfrIoutMaxCommand = new ObdeRen7106IOutCommandRegModel("DAC Current Iout Max",
                getPmbusFieldValuePair(CltPmbusCommand.MFR_IOUT_MAX_OBDEREN7106),
                _mfrDacCtrl,
                (sbyte)64,
                (sbyte)0);

            // information
            _railAddress = new HexByteRegModel(getPmbusFieldValuePair(CltPmbusCommand.MFR_RAIL_ADDRESS_OBDEREN));
            _pmbusRevision = new HexByteRegModel(getPmbusFieldValuePair(CltPmbusCommand.PMBUS_REVISION));
            _mfrSpecialId = new HexWordRegModel(getPmbusFieldValuePair(CltPmbusCommand.MFR_SPECIAL_ID_OBDEREN));
            // This is the last register made. The array below lists all eleven in this order, and
            // the Registers property returns that array.
            _statusByte = new StatusByteRegModel(getPmbusFieldValuePair(CltPmbusCommand.STATUS_BYTE));


            // all registers
            _registers = new RegisterModelBase[]{
                    _operation,

                    _mfrIoutCommand,
                    _mfrIoutMarginHighCommand,
                    _mfrIoutMarginLowCommand,
                    _mfrIoutMaxCommand,
                    _mfrChipCtrl,
                    _mfrDacCtrl,
                    _railAddress,
                    _pmbusRevision,
                    _mfrSpecialId,
                    _statusByte
            };


        }
        #endregion

        #region Private methods
        private void createCategories()
        {
            createRegisters();

            // The dictionary is built only once. Dictionary.Add throws ArgumentException on a
            // repeated key, so doAppendCategories must add only registers that are not listed
            // here.
            if (_registerCategories == null)
            {
                _registerCategories = new Dictionary<RegisterModelBase, string>();

                _registerCategories.Add(_operation, "On/Off Control and Margining");

                _registerCategories.Add(_mfrIoutCommand, "Dac Levels");
                _registerCategories.Add(_mfrDacCtrl, "General Configuration Registers");
                _registerCategories.Add(_mfrChipCtrl, "General Configuration Registers");
                _registerCategories.Add(_mfrIoutMarginHighCommand, "Dac Levels");
                _registerCategories.Add(_mfrIoutMarginLowCommand, "Dac Levels");
                _registerCategories.Add(_mfrIoutMaxCommand, "Dac Levels");

                _registerCategories.Add(_railAddress, "Identification/Information");
                _registerCategories.Add(_pmbusRevision, "Identification/Information");
                _registerCategories.Add(_mfrSpecialId, "Identification/Information");
                _registerCategories.Add(_statusByte, "Identification/Information");
                doAppendCategories();
            }
        }

        #endregion
    }
}
