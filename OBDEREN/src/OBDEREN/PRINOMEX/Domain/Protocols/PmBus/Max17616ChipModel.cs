/*
 * Describes a hot-swap controller as a flat set of typed PMBus registers, built directly on
 * ChipModelExt rather than a shared chip family. It covers standard status, identification and
 * telemetry registers, the chip's own current-limit and start-up settings, and mask registers for
 * the status groups. createRegisters creates every register exactly once, wraps each PMBus command
 * in its matching model, and stores the same object in both a backing field and the register list.
 * The properties expose those objects. Until createRegisters has run, every field is null, so each
 * getter returns null and each setter throws.
 */
using OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public class Max17616ChipModel : ChipModelExt
    {

        /// <summary>
        /// Registers 68 to 88 get getter-only properties except _operation, so callers can change
        /// their contents only through the register objects.
        /// </summary>
        private HotswapOperationRegModel _operation;
        private CapabilityRegModel _capability;
        private StatusByteRegModel _statusByte;
        private StatusWordRegModel _statusWord;
        private StatusVoutRegModel _statusVout;
        private StatusIoutRegModel _statusIout;
        private StatusInputRegModel _statusInput;
        private StatusTemperatureRegModel _statusTempGlobal;
        private StatusCmlRegModel _statusCml;
        private HexByteRegModel _pmbusRevision;
        private AsciiRegModel _mfrId;
        private AsciiRegModel _mfrModel;
        private AsciiRegModel _mfrRevision;
        private AsciiRegModel _icDeviceId;
        private AsciiRegModel _icDeviceRev;
        private Max17616VoltageRegModel _readVin;
        private Max17616VoltageRegModel _readVout;
        private Max17616CurrentRegModel _readIout;
        private Max17616TempRegModel _readTemperature1;
        private Max17616StatusMfrSpecificRegModel _statusMfrSpecific;
        private Max17616StatusOtherRegModel _statusOther;



        /// <summary>
        /// These chip-specific settings registers all get setters that overwrite the 16-bit value
        /// of the existing object.
        /// </summary>
        private Max17616SetCLModeRegModel _setClmodeMax17616;
        private Max17616SetIstartRatioRegModel _setIstartRatioMax17616;
        private Max17616SetTstocRegModel _setTstocMax17616;
        private Max17616SetIstLimRegModel _setIstlimMax17616;
        private Max17616VoutUVFaultLimitRegModel _voutUvFaultLimitMax17616;

        /// <summary>
        /// The mask registers reuse the status register types, so a mask shows the same bit fields
        /// as the status it filters, but under its own command code.
        /// </summary>
        private StatusVoutRegModel _maskStatusVout;

        private StatusIoutRegModel _maskStatusIout;
        private StatusInputRegModel _maskStatusInput;
        private StatusTemperatureRegModel _maskStatusTempGlobal;
        private StatusCmlRegModel _maskStatusCml;

        private Max17616StatusMfrSpecificRegModel _maskStatusMfrSpecific;

        public Max17616ChipModel() { }
        protected Max17616ChipModel(PagePropertyBag bag) : base(bag) { }


        /// <summary>
        /// Hidden from the property grid and fixed at false: this model never reports fault logs.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public bool AnyFaultLogsPresent
        {
            get { return false; }
        }


        /// <summary>
        /// Assigning copies UShortVal into the registered object instead of swapping the reference,
        /// so the register list and this property keep pointing at the same instance; a null value
        /// throws.
        /// </summary>
        public HotswapOperationRegModel OPERATION_REGMODEL
        {
            get { return this._operation; }
            set { this._operation.UShortVal = value.UShortVal; }
        }

        /// <summary>
        /// From here through STATUS_OTHER_REGMODEL the properties are getter-only, so replacing
        /// them is impossible and any change goes through the returned register object.
        /// </summary>
        public CapabilityRegModel CAPABILITY_REGMODEL
        {
            get { return this._capability; }
        }

        public StatusByteRegModel STATUS_BYTE
        {
            get { return this._statusByte; }
        }

        public StatusWordRegModel STATUS_WORD
        {
            get { return this._statusWord; }
        }

        public StatusVoutRegModel STATUS_VOUT
        {
            get { return this._statusVout; }
        }

        public StatusIoutRegModel STATUS_IOUT
        {
            get { return this._statusIout; }
        }

        public StatusInputRegModel STATUS_INPUT
        {
            get { return this._statusInput; }
        }

        public StatusTemperatureRegModel STATUS_TEMP_GLOBAL
        {
            get { return this._statusTempGlobal; }
        }

        public StatusCmlRegModel STATUS_CML
        {
            get { return this._statusCml; }
        }

        /// <summary>
        /// PMBUS_REVISION is shown as a hex byte, while the five identification registers that
        /// follow are decoded as ASCII text.
        /// </summary>
        public HexByteRegModel PMBUS_REVISION
        {
            get { return this._pmbusRevision; }
        }

        public AsciiRegModel MFR_ID
        {
            get { return this._mfrId; }
        }

        public AsciiRegModel MFR_MODEL
        {
            get { return this._mfrModel; }
        }

        public AsciiRegModel MFR_REVISION
        {
            get { return this._mfrRevision; }
        }

        public AsciiRegModel IC_DEVICE_ID
        {
            get { return this._icDeviceId; }
        }

        public AsciiRegModel IC_DEVICE_REV
        {
            get { return this._icDeviceRev; }
        }

        /// <summary>
        /// Input and output voltage share one chip-specific voltage model; current and temperature
        /// each have their own scaling type.
        /// </summary>
        public Max17616VoltageRegModel READ_VIN_REGMODEL
        {
            get { return this._readVin; }
        }

        public Max17616VoltageRegModel READ_VOUT_REGMODEL
        {
            get { return this._readVout; }
        }

        public Max17616CurrentRegModel READ_IOUT_REGMODEL
        {
            get { return this._readIout; }
        }

        public Max17616TempRegModel READ_TEMPERATURE_1_REGMODEL
        {
            get { return this._readTemperature1; }
        }

        public Max17616StatusMfrSpecificRegModel STATUS_MFR_SPECIFIC_REGMODEL
        {
            get { return this._statusMfrSpecific; }
        }

        public Max17616StatusOtherRegModel STATUS_OTHER_REGMODEL
        {
            get { return this._statusOther; }
        }

        /// <summary>
        /// Each setter of the chip-specific settings copies only the 16-bit value, so the register
        /// stays registered under its original command.
        /// </summary>
        public Max17616SetCLModeRegModel SET_CLMODE_MAX17616
        {
            get { return this._setClmodeMax17616; }
            set { this._setClmodeMax17616.UShortVal = value.UShortVal; }
        }

        public Max17616SetIstartRatioRegModel SET_ISTART_RATIO_MAX17616
        {
            get { return this._setIstartRatioMax17616; }
            set { this._setIstartRatioMax17616.UShortVal = value.UShortVal; }
        }

        public Max17616SetTstocRegModel SET_TSTOC_MAX17616
        {
            get { return this._setTstocMax17616; }
            set { this._setTstocMax17616.UShortVal = value.UShortVal; }
        }
        public Max17616SetIstLimRegModel SET_ISTLIM_MAX17616
        {
            get { return this._setIstlimMax17616; }
            set { this._setIstlimMax17616.UShortVal = value.UShortVal; }
        }

        public Max17616VoutUVFaultLimitRegModel VOUT_UV_FAULT_LIMIT_MAX17616
        {
            get { return this._voutUvFaultLimitMax17616; }
            set { this._voutUvFaultLimitMax17616.UShortVal = value.UShortVal; }
        }

        /// <summary>
        /// Mask setters follow the same copy-the-value rule as the settings, so the register list
        /// stays consistent with these properties.
        /// </summary>
        public StatusVoutRegModel MASK_STATUS_VOUT
        {
            get { return this._maskStatusVout; }
            set { this._maskStatusVout.UShortVal = value.UShortVal; }
        }

        public StatusIoutRegModel MASK_STATUS_IOUT
        {
            get { return this._maskStatusIout; }
            set { this._maskStatusIout.UShortVal = value.UShortVal; }
        }

        public StatusInputRegModel MASK_STATUS_INPUT
        {
            get { return this._maskStatusInput; }
            set { this._maskStatusInput.UShortVal = value.UShortVal; }
        }

        public StatusTemperatureRegModel MASK_STATUS_TEMP_GLOBAL
        {
            get { return this._maskStatusTempGlobal; }
            set { this._maskStatusTempGlobal.UShortVal = value.UShortVal; }
        }

        public StatusCmlRegModel MASK_STATUS_CML
        {
            get { return this._maskStatusCml; }
            set { this._maskStatusCml.UShortVal = value.UShortVal; }
        }

        public Max17616StatusMfrSpecificRegModel MASK_STATUS_MFR_SPECIFIC_REGMODEL
        {
            get { return this._maskStatusMfrSpecific; }
            set { this._maskStatusMfrSpecific.UShortVal = value.UShortVal; }
        }


        /// <summary>
        /// Unlike the MAX16545 model, this override does not call a base createRegisters; it builds
        /// the complete register set itself.
        /// </summary>
        protected override void createRegisters()
        {

            // The empty-list check makes repeated calls do nothing once registers exist, and with
            // no chip bag nothing is built, so every field and property stays null.
            if (_registers.Count == 0 && this.GetChipBag != null)
            {
                // A fresh category map keyed by register model is created here, before any
                // register is added, because no base call sets one up in this path.
                this._registerCategories = new System.Collections.Generic.Dictionary<RegisterModelBase, string[]>();

                // Each line wraps one PMBus command in its typed model and assigns the field in
                // the same expression, so the field and the list entry are one object; every
                // register gets empty strings and int.MaxValue for the remaining addRegister
                // arguments.
                addRegister(this._operation = new HotswapOperationRegModel(pmbusFVP(CltPmbusCommand.OPERATION_REGMODEL)), "", "", int.MaxValue);
                addRegister(this._capability = new CapabilityRegModel(pmbusFVP(CltPmbusCommand.CAPABILITY_REGMODEL)), "", "", int.MaxValue);
                addRegister(this._statusByte = new StatusByteRegModel(pmbusFVP(CltPmbusCommand.STATUS_BYTE)), "", "", int.MaxValue);
                addRegister(this._statusWord = new StatusWordRegModel(pmbusFVP(CltPmbusCommand.STATUS_WORD)), "", "", int.MaxValue);
                addRegister(this._statusVout = new StatusVoutRegModel(pmbusFVP(CltPmbusCommand.STATUS_VOUT)), "", "", int.MaxValue);
                addRegister(this._statusIout = new StatusIoutRegModel(pmbusFVP(CltPmbusCommand.STATUS_IOUT)), "", "", int.MaxValue);
                addRegister(this._statusInput = new StatusInputRegModel(pmbusFVP(CltPmbusCommand.STATUS_INPUT)), "", "", int.MaxValue);
                addRegister(this._statusTempGlobal = new StatusTemperatureRegModel(pmbusFVP(CltPmbusCommand.STATUS_TEMP_GLOBAL)), "", "", int.MaxValue);
                addRegister(this._statusCml = new StatusCmlRegModel(pmbusFVP(CltPmbusCommand.STATUS_CML)), "", "", int.MaxValue);
                addRegister(this._pmbusRevision = new HexByteRegModel(pmbusFVP(CltPmbusCommand.PMBUS_REVISION)), "", "", int.MaxValue);
                addRegister(this._mfrId = new AsciiRegModel(pmbusFVP(CltPmbusCommand.MFR_ID)), "", "", int.MaxValue);
                addRegister(this._mfrModel = new AsciiRegModel(pmbusFVP(CltPmbusCommand.MFR_MODEL)), "", "", int.MaxValue);
                addRegister(this._mfrRevision = new AsciiRegModel(pmbusFVP(CltPmbusCommand.MFR_REVISION)), "", "", int.MaxValue);
                addRegister(this._icDeviceId = new AsciiRegModel(pmbusFVP(CltPmbusCommand.IC_DEVICE_ID)), "", "", int.MaxValue);
                addRegister(this._icDeviceRev = new AsciiRegModel(pmbusFVP(CltPmbusCommand.IC_DEVICE_REV)), "", "", int.MaxValue);
                addRegister(this._readVin = new Max17616VoltageRegModel(pmbusFVP(CltPmbusCommand.READ_VIN_REGMODEL)), "", "", int.MaxValue);
                addRegister(this._readVout = new Max17616VoltageRegModel(pmbusFVP(CltPmbusCommand.READ_VOUT_REGMODEL)), "", "", int.MaxValue);
                addRegister(this._readIout = new Max17616CurrentRegModel(pmbusFVP(CltPmbusCommand.READ_IOUT_REGMODEL)), "", "", int.MaxValue);
                addRegister(this._readTemperature1 = new Max17616TempRegModel(pmbusFVP(CltPmbusCommand.READ_TEMPERATURE_1_REGMODEL)), "", "", int.MaxValue);
                addRegister(this._statusMfrSpecific = new Max17616StatusMfrSpecificRegModel(pmbusFVP(CltPmbusCommand.STATUS_MFR_SPECIFIC_REGMODEL)), "", "", int.MaxValue);
                addRegister(this._statusOther = new Max17616StatusOtherRegModel(pmbusFVP(CltPmbusCommand.STATUS_OTHER_REGMODEL)), "", "", int.MaxValue);
                // The output undervoltage fault limit is added before the four SET_ settings,
                // although its field is declared after them; the order of these calls sets the
                // order in the register list.
                addRegister(this._voutUvFaultLimitMax17616 = new Max17616VoutUVFaultLimitRegModel(pmbusFVP(CltPmbusCommand.VOUT_UV_FAULT_LIMIT_MAX17616)), "", "", int.MaxValue);



                addRegister(this._setClmodeMax17616 = new Max17616SetCLModeRegModel(pmbusFVP(CltPmbusCommand.SET_CLMODE_MAX17616)), "", "", int.MaxValue);
                addRegister(this._setIstartRatioMax17616 = new Max17616SetIstartRatioRegModel(pmbusFVP(CltPmbusCommand.SET_ISTART_RATIO_MAX17616)), "", "", int.MaxValue);
                addRegister(this._setTstocMax17616 = new Max17616SetTstocRegModel(pmbusFVP(CltPmbusCommand.SET_TSTOC_MAX17616)), "", "", int.MaxValue);
                addRegister(this._setIstlimMax17616 = new Max17616SetIstLimRegModel(pmbusFVP(CltPmbusCommand.SET_ISTLIM_MAX17616)), "", "", int.MaxValue);


                // The masks are added last, each with its own MASK_ command code even though its
                // type matches a status register above.
                addRegister(this._maskStatusVout = new StatusVoutRegModel(pmbusFVP(CltPmbusCommand.MASK_STATUS_VOUT)), "", "", int.MaxValue);
                addRegister(this._maskStatusIout = new StatusIoutRegModel(pmbusFVP(CltPmbusCommand.MASK_STATUS_IOUT)), "", "", int.MaxValue);
                addRegister(this._maskStatusInput = new StatusInputRegModel(pmbusFVP(CltPmbusCommand.MASK_STATUS_INPUT)), "", "", int.MaxValue);
                addRegister(this._maskStatusTempGlobal = new StatusTemperatureRegModel(pmbusFVP(CltPmbusCommand.MASK_STATUS_TEMP_GLOBAL)), "", "", int.MaxValue);
                addRegister(this._maskStatusCml = new StatusCmlRegModel(pmbusFVP(CltPmbusCommand.MASK_STATUS_CML)), "", "", int.MaxValue);

                // The manufacturer-specific mask pairs with STATUS_MFR_SPECIFIC_REGMODEL and
                // reuses its bit-field type.
                addRegister(this._maskStatusMfrSpecific = new Max17616StatusMfrSpecificRegModel(pmbusFVP(CltPmbusCommand.MASK_STATUS_MFR_SPECIFIC_REGMODEL)), "", "", int.MaxValue);

            }
        }
    }
}
