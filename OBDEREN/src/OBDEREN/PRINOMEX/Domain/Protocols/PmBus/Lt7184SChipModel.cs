/*
 * Models a sibling chip of the same family the same way: on top of the base register set it adds
 * channel configuration, fault propagation and PWM mode registers, each bound to its PMBus command
 * through pmbusFVP. Callers get a filled model from BuildModelFromBag.
 */
using OBDEREN.PRINOMEX.Domain.Protocols;
using System.Web.UI.WebControls;
using OBDEREN.PRINOMEX.PropertyStuff;


namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public class Lt7184SChipModel : Lt718xSChipModel
    {
        private Lt718xMfrChanConfigRegModel _mfrChanConfig;
        private Lt7184sMfrFaultPropagateRegModel _mfrFaultPropagate;
        private Lt7184sMfrPwmModeRegModel _mfrPwmMode;

        public Lt7184SChipModel()
        {
        }

        public Lt7184SChipModel(PagePropertyBag bag) : base(bag)
        {
        }

        /// <summary>
        /// The property keeps the register object and overwrites only its UShortVal. Using it
        /// before createRegisters reaches a null field.
        /// </summary>
        public Lt718xMfrChanConfigRegModel MFR_CHAN_CONFIG_LT718X
        {
            get { return _mfrChanConfig; }
            set { _mfrChanConfig.UShortVal = value.UShortVal; }
        }
        public Lt7184sMfrFaultPropagateRegModel MFR_FAULT_PROPAGATE_LT71XXS
        {
            get { return _mfrFaultPropagate; }
            set { _mfrFaultPropagate.UShortVal = value.UShortVal; }
        }
        public Lt7184sMfrPwmModeRegModel MFR_PWM_MODE_LT7184S
        {
            get { return _mfrPwmMode; }
            set { _mfrPwmMode.UShortVal = value.UShortVal; }
        }
        public static Lt7184SChipModel BuildModelFromBag(PagePropertyBag bag)
        {
            Lt7184SChipModel modelFromBag = new Lt7184SChipModel(bag);
            // The parameterless and bag constructors build no registers, so this call is what
            // fills the list and the three fields.
            modelFromBag.createRegisters();

            return modelFromBag;
        }

        protected override void createRegisters()
        {
            // An empty list and a present bag are both required. This keeps repeated calls from
            // adding duplicate registers.
            if (_registers.Count == 0 && this.GetChipBag != null)
            {
                base.createRegisters();
                addRegister(_mfrChanConfig = new Lt718xMfrChanConfigRegModel(
                    pmbusFVP(CltPmbusCommand.MFR_CHAN_CONFIG_LT718X)), "", "", int.MaxValue);
                addRegister(_mfrFaultPropagate = new Lt7184sMfrFaultPropagateRegModel(
                    pmbusFVP(CltPmbusCommand.MFR_FAULT_PROPAGATE_LT71XXS)), "", "", int.MaxValue);
                addRegister(_mfrPwmMode = new Lt7184sMfrPwmModeRegModel(
                    pmbusFVP(CltPmbusCommand.MFR_PWM_MODE_LT7184S)), "", "", int.MaxValue);
            }
        }
    }
}
