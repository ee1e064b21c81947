/*
 * Adds four registers to the shared MAX165XX chip model: a manufacturer-specific status register,
 * its mask, and two configuration registers. createRegisters builds the base set first and then
 * appends these. The backing fields stay null until then, so getters return null and setters
 * throw.
 */
using OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public class Max16545ChipModel : Max165XXChipModelBase
    {

        private Max16545ConfigRegModel _config;
        private Max16545Config2RegModel _config2;

        private Max16545StatusMfrSpecificRegModel _statusMfrSpecific;
        private Max16545StatusMfrSpecificRegModel _maskStatusMfrSpecific;

        public Max16545ChipModel() { }
        protected Max16545ChipModel(PagePropertyBag bag) : base(bag) { }

        /// <summary>
        /// Always false and hidden from the property grid, so this model never reports fault logs.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public bool AnyFaultLogsPresent { get { return false; } }

        public Max16545ConfigRegModel CONFIG_MAX165XX
        {
            get { return this._config; }
            // Copies only the 16-bit value into the registered object, so the instance in the
            // register list is never replaced; a null value throws.
            set { this._config.UShortVal = value.UShortVal; }
        }

        public Max16545Config2RegModel CONFIG2_MAX165XX
        {
            get { return this._config2; }
            set { this._config2.UShortVal = value.UShortVal; }
        }

        public Max16545StatusMfrSpecificRegModel STATUS_MFR_SPECIFIC_REGMODEL
        {
            // Read-only, unlike its mask below, although both use the same register type.
            get { return this._statusMfrSpecific; }
        }

        public Max16545StatusMfrSpecificRegModel MASK_STATUS_MFR_SPECIFIC_REGMODEL
        {
            get { return this._maskStatusMfrSpecific; }
            set { this._maskStatusMfrSpecific.UShortVal = value.UShortVal; }
        }

        protected override void createRegisters()
        {

            // Runs only once: a non-empty list makes later calls do nothing, and without a chip
            // bag nothing is built.
            if (_registers.Count == 0 && this.GetChipBag != null)
            {
                base.createRegisters();

                addRegister(this._statusMfrSpecific = new Max16545StatusMfrSpecificRegModel(pmbusFVP(CltPmbusCommand.STATUS_MFR_SPECIFIC_REGMODEL)), "", "", int.MaxValue);
                addRegister(this._config = new Max16545ConfigRegModel(pmbusFVP(CltPmbusCommand.CONFIG_MAX165XX)), "", "", int.MaxValue);
                addRegister(this._config2 = new Max16545Config2RegModel(pmbusFVP(CltPmbusCommand.CONFIG2_MAX165XX)), "", "", int.MaxValue);

                addRegister(this._maskStatusMfrSpecific = new Max16545StatusMfrSpecificRegModel(pmbusFVP(CltPmbusCommand.MASK_STATUS_MFR_SPECIFIC_REGMODEL)), "", "", int.MaxValue);
            }
        }
    }
}
