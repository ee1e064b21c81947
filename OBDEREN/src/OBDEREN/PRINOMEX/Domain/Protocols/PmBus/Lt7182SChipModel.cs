/*
 * Builds a chip's register model from a page property bag by adding three manufacturer registers
 * after the ones the base class creates. BuildModelFromBag makes the object and fills its register
 * list, and the three properties then read or overwrite those register objects.
 */
using OBDEREN.PRINOMEX.Domain.Protocols;
using System.Web.UI.WebControls;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public class Lt7182SChipModel : Lt718xSChipModel
    {
        private Lt7182sMfrChanConfigRegModel _mfrChanConfig;
        private Lt71xxMfrFaultPropagateRegModel _mfrFaultPropagate;
        private Lt7182sMfrPwmModeRegModel _mfrPwmMode;

        public Lt7182SChipModel()
        {
        }

        public Lt7182SChipModel(PagePropertyBag bag) : base(bag)
        {
        }

        /// <summary>
        /// The setter copies only the 16-bit value into the register made in createRegisters, so
        /// the object held in the register list stays the same. It needs createRegisters to have
        /// run first, because the field is null until then.
        /// </summary>
        public Lt7182sMfrChanConfigRegModel MFR_CHAN_CONFIG_LT718X
        {
            get { return _mfrChanConfig; }
            set { _mfrChanConfig.UShortVal = value.UShortVal; }
        }
        public Lt71xxMfrFaultPropagateRegModel MFR_FAULT_PROPAGATE_LT71XXS
        {
            get { return _mfrFaultPropagate; }
            set { _mfrFaultPropagate.UShortVal = value.UShortVal; }
        }
        public Lt7182sMfrPwmModeRegModel MFR_PWM_MODE_LT7182S
        {
            get { return _mfrPwmMode; }
            set { _mfrPwmMode.UShortVal = value.UShortVal; }
        }
        public static Lt7182SChipModel BuildModelFromBag(PagePropertyBag bag)
        {
            Lt7182SChipModel modelFromBag = new Lt7182SChipModel(bag);
            modelFromBag.createRegisters();

            return modelFromBag;
        }

        protected override void createRegisters()
        {
            // The registers are built only once. A second call finds the list non-empty and does
            // nothing, and a model with no bag gets no registers.
            if (_registers.Count == 0 && this.GetChipBag != null)
            {
                // The base registers are added first, so these three follow them in the list.
                base.createRegisters();
                addRegister(_mfrChanConfig = new Lt7182sMfrChanConfigRegModel(
                    pmbusFVP(CltPmbusCommand.MFR_CHAN_CONFIG_LT718X)), "", "", int.MaxValue);
                addRegister(_mfrFaultPropagate = new Lt71xxMfrFaultPropagateRegModel(
                    pmbusFVP(CltPmbusCommand.MFR_FAULT_PROPAGATE_LT71XXS)), "", "", int.MaxValue);
                addRegister(_mfrPwmMode = new Lt7182sMfrPwmModeRegModel(
                    pmbusFVP(CltPmbusCommand.MFR_PWM_MODE_LT7182S)), "", "", int.MaxValue);
            }
        }
    }
}
