/*
 * Builds a fixed set of register models lazily, one per command of the current page bag, and
 * exposes them as properties, as an ordered Registers array and through a category lookup.
 * createRegisters calls doCreateRegisters only while _createdRegisters is false, and
 * createCategories fills _registerCategories only while it is null; the two virtual hooks let
 * subclasses add registers and categories. ConnectToPropBag swaps the bag, resets both caches and
 * rebuilds the registers at once, while the categories are rebuilt on the next GetRegCategory.
 * createCategories reads the register fields directly, so registers must be created before
 * categories are first requested.
 */
using System.Collections.Generic;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;
using System.Security.AccessControl;
using System.Management;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Models the registers of the OBDEREN2970 chip. Each register is exposed as a property and
    /// mapped to a display category, and all of them read from and write to the current page
    /// property bag.
    /// </summary>
    public class Obderen2970ChipModel : ChipModel
    {
        /// <summary>
        /// Guards doCreateRegisters. It is false after construction and is reset by
        /// ConnectToPropBag, which is the only shown way to rebuild the registers.
        /// </summary>
        private bool _createdRegisters;

        /// <summary>
        /// Holds the registers in display-list order, which differs from the order the fields are
        /// declared and created in.
        /// </summary>
        protected RegisterModelBase[] _registers;
        protected Obderen2970AdcMonRegModel _regADCMon;
        protected Obderen2970IoRegModel _regIO;
        protected Obderen2970FaultEnRegModel _regFaultEn;
        protected Obderen2970IdacRegModel _regCh0_A_Idac;
        protected Obderen2970TargetRegModel _regCh0_A_ServoTarget;
        protected Obderen2970LimitRegModel _regCh0_A_OV;
        protected Obderen2970LimitRegModel _regCh0_A_UV;
        protected Obderen2970LimitRegModel _regCh0_B_OV;
        protected Obderen2970LimitRegModel _regCh0_B_UV;
        protected Obderen2970LimitRegModel _regCh1_A_OV;
        protected Obderen2970LimitRegModel _regCh1_A_UV;
        protected Obderen2970LimitRegModel _regCh1_B_OV;
        protected Obderen2970LimitRegModel _regCh1_B_UV;
        protected Obderen2970LimitRegModel _regVdd_OV;
        protected Obderen2970LimitRegModel _regVdd_UV;
        protected Obderen2970LimitRegModel _regV12_OV;
        protected Obderen2970LimitRegModel _regV12_UV;
        protected Obderen2970IdacRegModel _regCh1_A_Idac;
        protected Obderen2970TargetRegModel _regCh1_A_ServoTarget;

        /// <summary>
        /// Only stores the bag; no registers exist yet. BuildModelFromBag creates them straight
        /// away, otherwise the first Registers access does.
        /// </summary>
        protected Obderen2970ChipModel(PagePropertyBag bag)
        {
            setChipBag(bag);
        }

        /// <summary>
        /// Sets no bag. In the shown code a bag is supplied afterwards through ConnectToPropBag,
        /// which also builds the registers.
        /// </summary>
        protected Obderen2970ChipModel() : base()
        { }

        #region regs props
        /// <summary>
        /// Like every register property here, the setter copies the incoming UShortVal into the
        /// existing object instead of replacing the reference. This keeps _registers and the
        /// category keys pointing at the same objects. It needs the registers to have been created,
        /// and a null value throws NullReferenceException.
        /// </summary>
        public Obderen2970IoRegModel IO
        {
            get { return _regIO; }
            set { _regIO.UShortVal = value.UShortVal; }
        }
        public Obderen2970FaultEnRegModel FAULT_EN
        {
            get { return _regFaultEn; }
            set { _regFaultEn.UShortVal = value.UShortVal; }
        }
        public Obderen2970AdcMonRegModel ADC_MON
        {
            get { return _regADCMon; }
            set { _regADCMon.UShortVal = value.UShortVal; }
        }

        public Obderen2970IdacRegModel CH0_A_IDAC
        {
            get { return _regCh0_A_Idac; }
            set { _regCh0_A_Idac.UShortVal = value.UShortVal; }
        }
        public Obderen2970TargetRegModel CH0_A_SERVO
        {
            get { return _regCh0_A_ServoTarget; }
            set { _regCh0_A_ServoTarget.UShortVal = value.UShortVal; }
        }
        public Obderen2970LimitRegModel CH0_A_OV
        {
            get { return _regCh0_A_OV; }
            set { _regCh0_A_OV.UShortVal = value.UShortVal; }
        }
        public Obderen2970LimitRegModel CH0_A_UV
        {
            get { return _regCh0_A_UV; }
            set { _regCh0_A_UV.UShortVal = value.UShortVal; }
        }
        public Obderen2970LimitRegModel CH0_B_OV
        {
            get { return _regCh0_B_OV; }
            set { _regCh0_B_OV.UShortVal = value.UShortVal; }
        }
        public Obderen2970LimitRegModel CH0_B_UV
        {
            get { return _regCh0_B_UV; }
            set { _regCh0_B_UV.UShortVal = value.UShortVal; }
        }

        public Obderen2970IdacRegModel CH1_A_IDAC
        {
            get { return _regCh1_A_Idac; }
            set { _regCh1_A_Idac.UShortVal = value.UShortVal; }
        }
        public Obderen2970TargetRegModel CH1_A_SERVO
        {
            get { return _regCh1_A_ServoTarget; }
            set { _regCh1_A_ServoTarget.UShortVal = value.UShortVal; }
        }
        public Obderen2970LimitRegModel CH1_A_OV
        {
            get { return _regCh1_A_OV; }
            set { _regCh1_A_OV.UShortVal = value.UShortVal; }
        }
        public Obderen2970LimitRegModel CH1_A_UV
        {
            get { return _regCh1_A_UV; }
            set { _regCh1_A_UV.UShortVal = value.UShortVal; }
        }
        public Obderen2970LimitRegModel CH1_B_OV
        {
            get { return _regCh1_B_OV; }
            set { _regCh1_B_OV.UShortVal = value.UShortVal; }
        }
        public Obderen2970LimitRegModel CH1_B_UV
        {
            get { return _regCh1_B_UV; }
            set { _regCh1_B_UV.UShortVal = value.UShortVal; }
        }

        public Obderen2970LimitRegModel VDD_OV
        {
            get { return _regVdd_OV; }
            set { _regVdd_OV.UShortVal = value.UShortVal; }
        }
        public Obderen2970LimitRegModel VDD_UV
        {
            get { return _regVdd_UV; }
            set { _regVdd_UV.UShortVal = value.UShortVal; }
        }

        public Obderen2970LimitRegModel V12_OV
        {
            get { return _regV12_OV; }
            set { _regV12_OV.UShortVal = value.UShortVal; }
        }
        public Obderen2970LimitRegModel V12_UV
        {
            get { return _regV12_UV; }
            set { _regV12_UV.UShortVal = value.UShortVal; }
        }
        #endregion


        /// <summary>
        /// Creates the registers on first access and returns the same array on later calls until
        /// ConnectToPropBag resets the guard.
        /// </summary>
        public override RegisterModelBase[] Registers
        {
            get
            {
                createRegisters();
                return _registers;
            }
        }

        /// <summary>
        /// Maps each register object to its display category. Null means not built yet. It is keyed
        /// by the register objects themselves, so it must be rebuilt whenever those objects are
        /// replaced.
        /// </summary>
        protected Dictionary<RegisterModelBase, string> _registerCategories;
        /// <summary>
        /// The indexer throws KeyNotFoundException for a model that is not in the map, such as a
        /// register object held from before a ConnectToPropBag call.
        /// </summary>
        public override string GetRegCategory(RegisterModelBase model)
        {
            createCategories();
            return _registerCategories[model];
        }
        /// <summary>
        /// Now, tell all of our Register Models to use this new chip bag as their
        /// source/destination as the case may be.
        /// </summary>
        /// <param name="bag"></param>
        public override void ConnectToPropBag(PagePropertyBag bag)
        {
            // Casting both sides to object forces a reference comparison, so any == overload on
            // the bag type is ignored. Passing the same bag keeps the existing register objects
            // and their values.
            if ((object)GetChipBag != (object)bag)  // If no change, do nothing.
            {
                setChipBag(bag);

                // The flag must be cleared before createRegisters, or its guard would return early
                // and leave every register bound to the old bag. The categories are dropped
                // because their keys are the old register objects.
                _createdRegisters = false;
                _registerCategories = null;

                createRegisters();
            }
        }
        /// <summary>
        /// Returns a model whose registers already exist, so Registers, the register properties and
        /// GetRegCategory can be used at once.
        /// </summary>
        public static Obderen2970ChipModel BuildModelFromBag(PagePropertyBag bag)
        {
            Obderen2970ChipModel chip;

            chip = new Obderen2970ChipModel(bag);

            chip.createRegisters();

            return chip;
        }

        /// <summary>
        /// Runs once, at the end of createCategories, after all base entries are present. An
        /// override must add only register objects not already in the map.
        /// </summary>
        protected virtual void doAppendCategories()
        {
        }
        /// <summary>
        /// Makes creation idempotent: a second call does nothing until the flag is reset.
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
        /// Each model gets a working-mode value and the field/value pair for its command, except
        /// ADC_MON, whose constructor takes only the pair. An override replaces this whole method,
        /// so it must assign every field that createCategories and the properties read.
        /// </summary>
        protected virtual void doCreateRegisters()
        {
            _regADCMon = new Obderen2970AdcMonRegModel(getPmbusFieldValuePair(CltPmbusCommand.ADC_MON_OBDEREN2970));
            _regIO = new Obderen2970IoRegModel(etWorkingModes.IO_CONTROL, getPmbusFieldValuePair(CltPmbusCommand.IO_OBDEREN2970));
            _regFaultEn = new Obderen2970FaultEnRegModel(etWorkingModes.FAULT_ENABLE, getPmbusFieldValuePair(CltPmbusCommand.FAULT_EN_OBDEREN2970));
            _regCh0_A_Idac = new Obderen2970IdacRegModel(etWorkingModes.CH0_CURRENT_SOURCE, getPmbusFieldValuePair(CltPmbusCommand.CH0_A_IDAC_OBDEREN2970));
            _regCh0_A_ServoTarget = new Obderen2970TargetRegModel(etWorkingModes.CH0_A_SERVO_TARGET_THRESHOLD, getPmbusFieldValuePair(CltPmbusCommand.CH0_A_SERVO_OBDEREN2970));
            _regCh0_A_OV = new Obderen2970LimitRegModel(etWorkingModes.Y_OVERVOLTAGE_LIMIT_0A, getPmbusFieldValuePair(CltPmbusCommand.CH0_A_OV_OBDEREN2970));
            _regCh0_A_UV = new Obderen2970LimitRegModel(etWorkingModes.Y_UNDERVOLTAGE_LIMIT_0A, getPmbusFieldValuePair(CltPmbusCommand.CH0_A_UV_OBDEREN2970));
            _regCh0_B_OV = new Obderen2970LimitRegModel(etWorkingModes.Y_OVERVOLTAGE_LIMIT_0B, getPmbusFieldValuePair(CltPmbusCommand.CH0_B_OV_OBDEREN2970));
            _regCh0_B_UV = new Obderen2970LimitRegModel(etWorkingModes.Y_UNDERVOLTAGE_LIMIT_0B, getPmbusFieldValuePair(CltPmbusCommand.CH0_B_UV_OBDEREN2970));
            _regCh1_A_OV = new Obderen2970LimitRegModel(etWorkingModes.Y_OVERVOLTAGE_LIMIT_1A, getPmbusFieldValuePair(CltPmbusCommand.CH1_A_OV_OBDEREN2970));
            _regCh1_A_UV = new Obderen2970LimitRegModel(etWorkingModes.Y_UNDERVOLTAGE_LIMIT_1A, getPmbusFieldValuePair(CltPmbusCommand.CH1_A_UV_OBDEREN2970));
            _regCh1_B_OV = new Obderen2970LimitRegModel(etWorkingModes.Y_OVERVOLTAGE_LIMIT_1B, getPmbusFieldValuePair(CltPmbusCommand.CH1_B_OV_OBDEREN2970));
            _regCh1_B_UV = new Obderen2970LimitRegModel(etWorkingModes.Y_UNDERVOLTAGE_LIMIT_1B, getPmbusFieldValuePair(CltPmbusCommand.CH1_B_UV_OBDEREN2970));
            _regVdd_OV = new Obderen2970LimitRegModel(etWorkingModes.VDD_OVERVOLTAGE_LIMIT, getPmbusFieldValuePair(CltPmbusCommand.VDD_OV_OBDEREN2970));
            _regVdd_UV = new Obderen2970LimitRegModel(etWorkingModes.VDD_UNDERVOLTAGE_LIMIT, getPmbusFieldValuePair(CltPmbusCommand.VDD_UV_OBDEREN2970));
            _regV12_OV = new Obderen2970LimitRegModel(etWorkingModes.V12_OVERVOLTAGE_LIMIT, getPmbusFieldValuePair(CltPmbusCommand.V12_OV_OBDEREN2970));
            _regV12_UV = new Obderen2970LimitRegModel(etWorkingModes.V12_UNDERVOLTAGE_LIMIT, getPmbusFieldValuePair(CltPmbusCommand.V12_UV_OBDEREN2970));
            _regCh1_A_Idac = new Obderen2970IdacRegModel(etWorkingModes.CH1_CURRENT_SOURCE, getPmbusFieldValuePair(CltPmbusCommand.CH1_A_IDAC_OBDEREN2970));
            _regCh1_A_ServoTarget = new Obderen2970TargetRegModel(etWorkingModes.CH1_A_SERVO_TARGET_THRESHOLD, getPmbusFieldValuePair(CltPmbusCommand.CH1_A_SERVO_OBDEREN2970));
            // Lists all 19 registers: general, fault and ADC controls first, then channel 0 and
            // channel 1 (IDAC, servo target, then the A and B limits), then the VDD and V12
            // limits.
            _registers = new RegisterModelBase[]
            {
                _regIO,
                _regFaultEn,
                _regADCMon,
                _regCh0_A_Idac,
                _regCh0_A_ServoTarget,
                _regCh0_A_OV,
                _regCh0_A_UV,
                _regCh0_B_OV,
                _regCh0_B_UV,
                _regCh1_A_Idac,
                _regCh1_A_ServoTarget,
                _regCh1_A_OV,
                _regCh1_A_UV,
                _regCh1_B_OV,
                _regCh1_B_UV,
                _regVdd_OV,
                _regVdd_UV,
                _regV12_OV,
                _regV12_UV
            };
        }

        /// <summary>
        /// Sorts the 19 base registers into six category strings: channel 0 and channel 1 take six
        /// registers each, the voltage limits take four, and the misc, general and fault groups
        /// take one each.
        /// </summary>
        private void createCategories()
        {
            // The map is built only once per bag. Dictionary.Add throws on a duplicate key, so each
            // register object may appear only once, whether here or in doAppendCategories.
            if (_registerCategories == null)
            {
                _registerCategories = new Dictionary<RegisterModelBase, string>();
                _registerCategories.Add(_regADCMon, "OBDEREN2970 Misc Controls");
                _registerCategories.Add(_regIO, "OBDEREN2970 (General)");
                _registerCategories.Add(_regFaultEn, "OBDEREN2970 Fault Enables");
                _registerCategories.Add(_regCh0_A_Idac, "OBDEREN2970 Channel 0");
                _registerCategories.Add(_regCh0_A_ServoTarget, "OBDEREN2970 Channel 0");
                _registerCategories.Add(_regCh0_A_OV, "OBDEREN2970 Channel 0");
                _registerCategories.Add(_regCh0_A_UV, "OBDEREN2970 Channel 0");
                _registerCategories.Add(_regCh0_B_OV, "OBDEREN2970 Channel 0");
                _registerCategories.Add(_regCh0_B_UV, "OBDEREN2970 Channel 0");
                _registerCategories.Add(_regCh1_A_Idac, "OBDEREN2970 Channel 1");
                _registerCategories.Add(_regCh1_A_ServoTarget, "OBDEREN2970 Channel 1");
                _registerCategories.Add(_regCh1_A_OV, "OBDEREN2970 Channel 1");
                _registerCategories.Add(_regCh1_A_UV, "OBDEREN2970 Channel 1");
                _registerCategories.Add(_regCh1_B_OV, "OBDEREN2970 Channel 1");
                _registerCategories.Add(_regCh1_B_UV, "OBDEREN2970 Channel 1");
                _registerCategories.Add(_regVdd_OV, "OBDEREN2970 Voltage Limits");
                _registerCategories.Add(_regVdd_UV, "OBDEREN2970 Voltage Limits");
                _registerCategories.Add(_regV12_OV, "OBDEREN2970 Voltage Limits");
                _registerCategories.Add(_regV12_UV, "OBDEREN2970 Voltage Limits");

                // Called last, so subclass entries are added to the complete base map and can rely
                // on the base registers already being present.
                doAppendCategories();
            }
        }
    }
}
