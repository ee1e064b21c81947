/*
 * Holds the register models for this chip and builds them lazily. createRegisters fills _registers
 * and _registerCategories only while the list is empty, and every public accessor of the list or
 * categories calls it first. ConnectToPropBag swaps in a new bag, clears the list and rebuilds, so
 * each model is created against the current bag's values. The typed properties expose the models
 * to the grid. Their setters copy the raw value into the existing model instead of replacing it,
 * so the object held in _registers stays the one shown.
 */
using System.Collections.Generic;
using System.ComponentModel;
using VisualHint.SmartPropertyGrid;
using OBDEREN.PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public class Ltm3360ChipModel : ChipModel
    {

        /// <summary>
        /// Null until the first build. Maps each model instance to its category names, the first
        /// being the main one.
        /// </summary>
        protected Dictionary<RegisterModelBase, string[]> _registerCategories = null;
        protected List<RegisterModelBase> _registers = null;

        protected LTM3360EnImonCtrlRegModel _enImonCtrlLtm3360 = null;
        protected LTM3360VoutSettingRegModel _voutSettingLtm3360 = null;
        protected LTM3360AdcSelectRegModel _adcSelectLtm3360 = null;
        protected LTM3360AdcSelectRegModel _adcSelectLiveLtm3360 = null;
        protected LTM3360AdcCtrlRegModel _adcCtrlLtm3360 = null;
        protected LTM3360AdcOutputRegModel _adcOutputLtm3360 = null;

        public Ltm3360ChipModel() : base()
        {
            _registers = new List<RegisterModelBase>();
        }

        /// <summary>
        /// Stores the bag without building registers; they are built on first use.
        /// </summary>
        protected Ltm3360ChipModel(PagePropertyBag bag) : base()
        {
            _registers = new System.Collections.Generic.List<RegisterModelBase>();

            setChipBag(bag);
        }

        public override void ConnectToPropBag(PagePropertyBag bag)
        {
            // Reconnecting the same bag does nothing, so existing models and their values are
            // kept.
            if (GetChipBag != bag)
            {
                setChipBag(bag);

                // Clearing first is what lets createRegisters run again, since it builds only when
                // the list is empty.
                _registers.Clear();
                createRegisters();
            }
        }

        public override RegisterModelBase[] Registers
        {
            get 
            {
                createRegisters();
                return _registers.ToArray();
            }
        }

        public override string GetRegCategory(RegisterModelBase model)
        {
            createRegisters();
            // Throws KeyNotFoundException for a model this chip did not create.
            return _registerCategories[model][0];
        }

        public override IEnumerable<string> GetRegCategories(RegisterModelBase model)
        {
            // Because this is an iterator, the build runs when enumeration starts, not when the
            // method is called.
            createRegisters();
            string[] categories = _registerCategories[model];
            for (int i = 0; i < categories.Length; ++i)
            {
                yield return categories[i];
            }
        }

        private void addReg(RegisterModelBase reg, string categoryOverride = "", string secondCategoryOverride = "")
        {
            List<string> categories = GetCategories(reg, categoryOverride, secondCategoryOverride);
            // Dictionary.Add throws if the same instance is added twice, so each model must be
            // registered only once.
            _registerCategories.Add(reg, categories.ToArray());
            _registers.Add(reg);
        }

        [Browsable(false)]
        public bool AnyFaultLogsPresent
        {
            get
            {
                return false;
            }
        }

        public LTM3360EnImonCtrlRegModel EN_IMON_CTRL_LTM3360
        {
            get
            {
                return _enImonCtrlLtm3360;
            }
            set
            {
                // Copies only the raw value; the assigned object itself is not kept.
                _enImonCtrlLtm3360.UShortVal = value.UShortVal;
            }
        }

        public LTM3360VoutSettingRegModel VOUT_SETTING_LTM3360
        {
            get
            {
                return _voutSettingLtm3360;
            }
            set
            {
                _voutSettingLtm3360.UShortVal = value.UShortVal;
            }
        }

        public LTM3360AdcSelectRegModel ADC_SELECT_LTM3360
        {
            get
            {
                return _adcSelectLtm3360;
            }
            set
            {
                _adcSelectLtm3360.UShortVal = value.UShortVal;
            }
        }

        /// <summary>
        /// There is no setter here, nor on ADC_OUTPUT, so these two cannot be assigned through the
        /// grid.
        /// </summary>
        public LTM3360AdcSelectRegModel ADC_SELECT_LIVE_LTM3360
        {
            get
            {
                return _adcSelectLiveLtm3360;
            }
        }

        public LTM3360AdcCtrlRegModel ADC_CTRL_LTM3360
        {
            get
            {
                return _adcCtrlLtm3360;
            }
            set
            {
                _adcCtrlLtm3360.UShortVal = value.UShortVal;
            }
        }

        public LTM3360AdcOutputRegModel ADC_OUTPUT_LTM3360
        {
            get
            {
                return _adcOutputLtm3360;
            }
        }

        private void createRegisters()
        {
            if (_registers.Count == 0)
            {
                _registerCategories = new System.Collections.Generic.Dictionary<RegisterModelBase, string[]>();

                addReg(_enImonCtrlLtm3360 = new LTM3360EnImonCtrlRegModel(pmbusFVP(CltPmbusCommand.EN_IMON_CTRL_LTM3360)));
                addReg(_voutSettingLtm3360 = new LTM3360VoutSettingRegModel(pmbusFVP(CltPmbusCommand.VOUT_SETTING_LTM3360)));
                addReg(_adcSelectLtm3360 = new LTM3360AdcSelectRegModel(pmbusFVP(CltPmbusCommand.ADC_SELECT_LTM3360)));
                // Reuses the ADC select model for the live register, so writes to it are also
                // forced to IMON.
                addReg(_adcSelectLiveLtm3360 = new LTM3360AdcSelectRegModel(pmbusFVP(CltPmbusCommand.ADC_SELECT_LIVE_LTM3360)));
                addReg(_adcCtrlLtm3360 = new LTM3360AdcCtrlRegModel(pmbusFVP(CltPmbusCommand.ADC_CTRL_LTM3360)));
                addReg(_adcOutputLtm3360 = new LTM3360AdcOutputRegModel(pmbusFVP(CltPmbusCommand.ADC_OUTPUT_LTM3360)));
            }
        }
    }
}
