/*
 * Keeps an in-memory model of one PMBus hotswap device's registers, with one typed register model
 * object per PMBus command. BuildModelFromBag creates the model around a PagePropertyBag and then
 * runs createRegisters. That method builds each register model from its command through pmbusFVP,
 * stores it in a field and passes it to the inherited addRegister. The public properties expose
 * those same objects. Getters return the stored instance, and the writable ones copy only
 * UShortVal from an incoming model into it, so the setters never replace the stored instances.
 * Until createRegisters has run, every register field is null.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Newtonsoft.Json;
using OBDEREN.PRINOMEX.PropertyStuff;


namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Extends ChipModelExt by overriding createRegisters. _registers, _registerCategories,
    /// addRegister and pmbusFVP are not declared here and come from the inherited side.
    /// </summary>
    public class LT4201ChipModel : ChipModelExt
    {
        #region fields
        /// <summary>
        /// Each register field is assigned only inside createRegisters, in the same expression that
        /// registers it. A model made with the parameterless constructor and never given
        /// createRegisters keeps all of them null, so its getters return null and its setters throw
        /// NullReferenceException.
        /// </summary>
        private HotswapOperationRegModel _operation;
        private HotswapWriteProtectRegModel _writeProtect;
        private HotswapCapabilityRegModel _capability;
        /// <summary>
        /// These limit fields reuse the LT4201-specific voltage, current, temperature and power
        /// model types. The same four types appear again below for the live readings and peak
        /// values of the matching quantity.
        /// </summary>
        private LT4201VoltageRegModel _voutOvWarnLimit;
        private LT4201VoltageRegModel _voutUvWarnLimit;
        private LT4201CurrentRegModel _ioutOcWarnLimit;
        private LT4201TempRegModel _otFaultLimit;
        private LT4201TempRegModel _otWarnLimit;
        private LT4201VoltageRegModel _vinOvWarnLimit;
        private LT4201VoltageRegModel _vinUvWarnLimit;
        private LT4201PowerRegModel _pinOpWarnLimit;
        /// <summary>
        /// The status fields use the generic Status*RegModel types rather than LT4201-specific
        /// ones, and none of their properties has a setter.
        /// </summary>
        private StatusByteRegModel _statusByte;
        private StatusWordRegModel _statusWord;
        private StatusVoutRegModel _statusVout;
        private StatusIoutRegModel _statusIout;
        private StatusInputRegModel _statusInput;
        private StatusTemperatureRegModel _statusTempGlobal;
        private StatusCmlRegModel _statusCml;
        /// <summary>
        /// The live reading fields are exposed only through getters.
        /// </summary>
        private LT4201VoltageRegModel _readVin;
        private LT4201VoltageRegModel _readVout;
        private LT4201CurrentRegModel _readIout;
        private LT4201TempRegModel _readTemperature1;
        private LT4201TempRegModel _readTemperature2;
        private LT4201PowerRegModel _readPin;
        private HexByteRegModel _pmbusRevision;
        private AsciiRegModel _icDeviceId;
        private AsciiRegModel _icDeviceRev;
        /// <summary>
        /// There are five user data words, all HexWordRegModel and all writable through their
        /// properties.
        /// </summary>
        private HexWordRegModel _userData00;
        private HexWordRegModel _userData01;
        private HexWordRegModel _userData02;
        private HexWordRegModel _userData03;
        private HexWordRegModel _userData04;
        private LT4201StatusMfrSpecificRegModel _statusMfrSpecificLt4201;
        private HexWordRegModel _mfrSpecialIdObderen;
        /// <summary>
        /// The peak fields reuse the reading types of the same quantity and, like the readings, are
        /// exposed read-only.
        /// </summary>
        private LT4201CurrentRegModel _mfrPeakIoutLt4201;
        private LT4201VoltageRegModel _mfrPeakVinLt4201;
        private LT4201VoltageRegModel _mfrPeakVoutLt4201;
        private LT4201PowerRegModel _mfrPeakPinLt4201;
        private LT4201TempRegModel _mfrPeakTemp1Lt4201;
        private LT4201TempRegModel _mfrPeakTemp2Lt4201;
        private LT4201GpioRegModel _mfrReadGpio1Lt4201;
        private LT4201GpioRegModel _mfrReadGpio2Lt4201;
        private LT4201HysteresisRegModel _mfrHysteresisLowLt4201;
        private LT4201HysteresisRegModel _mfrHysteresisHighLt4201;
        private LT4201HysteresisStatusRegModel _mfrHysteresisStatusLt4201;
        private LT4201OT2LimitRegModel _mfrOt2FaultLimitLt4201;
        private LT4201OT2LimitRegModel _mfrOt2WarnLimitLt4201;
        private LT4201DeviceConfig1RegModel _mfrDeviceConfig1Lt4201;
        private LT4201DeviceConfig2RegModel _mfrDeviceConfig2Lt4201;
        private LT4201AdcControlRegModel _mfrAdcControlLt4201;
        private LT4201AdcConfigRegModel _mfrAdcConfigLt4201;
        /// <summary>
        /// This field shares LT4201AdcConfigRegModel with _mfrAdcConfigLt4201 but is built from its
        /// own command, MFR_ADC_CONFIG_LIVE_STATUS_LT4201. The two therefore hold separate objects
        /// and values.
        /// </summary>
        private LT4201AdcConfigRegModel _mfrAdcConfigLiveLt4201;
        private LT4201MfrPadsLiveStatusRegModel _mfrPadsLiveStatus;
        private LT4201MfrSystemStatusRegModel _mfrSystemStatusLt4201;
        private HotswapMfrCommonRegModel _mfrCommon;
        private LT4201MfrGpioConfigRegModel _mfrGpioConfigLt4201;
        private LT4201MfrPgdIpuConfigRegModel _mfrPgdIpuConfigLt4201;
        private LT4201MfrSmbAlertConfigRegModel _mfrSmbalertConfigLt4201;
        private LT4201MfrAuxAlert1ConfigRegModel _mfrAuxalert1ConfigLt4201;
        private LT4201MfrAuxAlert2ConfigRegModel _mfrAuxalert2ConfigLt4201;
        private LT4201MfrSdCauseRegModel _mfrSdCause;
        private LT4201MfrOnOffConfigRegModel _mfrOnOffConfigLt4201;
        private LT4201MfrRebootControlRegModel _mfrRebootControl;
        private LT4201IoutCalGainRegModel _ioutCalGain;
        private HexWordRegModel _ioutCalOffset;
        private HexWordRegModel _mfrInfo;
        /// <summary>
        /// Built from MFR_READ_EIN_EXT_LT4201 and exposed as ENERGY, so neither the field name nor
        /// the property name matches the command it reads.
        /// </summary>
        private LT4201EnergyMeterRegModel _energyMeter;
        private HexByteRegModel _faultLogLength;
        #endregion
        #region constructors
        /// <summary>
        /// Creates the model with no bag passed to the base and does not call createRegisters, so
        /// every register field stays null until createRegisters is called.
        /// </summary>
        public LT4201ChipModel() {}
        /// <summary>
        /// Only reachable from this class or a derived one. BuildModelFromBag pairs it with
        /// createRegisters; a caller using it directly gets no registers until createRegisters
        /// runs.
        /// </summary>
        protected LT4201ChipModel(PagePropertyBag bag) : base(bag) {}
        #endregion
        #region others
        /// <summary>
        /// Hidden from property browsers by Browsable(false) and fixed at false. It does not
        /// consult MFR_FAULT_LOG_LENGTH_LT4201 or any other register.
        /// </summary>
        [Browsable(false)]
        public bool AnyFaultLogsPresent => false;
        #endregion
        #region registers
        /// <summary>
        /// Writable register properties all follow this pattern. The getter returns the registered
        /// instance, and the setter writes into that instance instead of replacing the field, so
        /// the object handed to addRegister keeps seeing the new value.
        /// </summary>
        public HotswapOperationRegModel OPERATION_REGMODEL
        {
            get { return _operation; }
            // Only UShortVal is carried over and any other state on the passed model is ignored.
            // Passing null throws NullReferenceException on value.UShortVal.
            set { _operation.UShortVal = value.UShortVal; }
        }
        public HotswapWriteProtectRegModel WRITE_PROTECT_REGMODEL
        {
            get { return _writeProtect; }
            set { _writeProtect.UShortVal = value.UShortVal; }
        }
        /// <summary>
        /// Read-only register properties such as this one have no setter. Their values can change
        /// only through the register object the getter returns.
        /// </summary>
        public HotswapCapabilityRegModel CAPABILITY_REGMODEL
        {
            get { return _capability; }
        }
        public LT4201VoltageRegModel VOUT_OV_WARN_LIMIT_REGMODEL
        {
            get { return _voutOvWarnLimit; }
            set { _voutOvWarnLimit.UShortVal = value.UShortVal; }
        }
        public LT4201VoltageRegModel VOUT_UV_WARN_LIMIT_REGMODEL
        {
            get { return _voutUvWarnLimit; }
            set { _voutUvWarnLimit.UShortVal = value.UShortVal; }
        }
        public LT4201CurrentRegModel IOUT_OC_WARN_LIMIT_REGMODEL
        {
            get { return _ioutOcWarnLimit; }
            set { _ioutOcWarnLimit.UShortVal = value.UShortVal; }
        }
        public LT4201TempRegModel OT_FAULT_LIMIT_REGMODEL
        {
            get { return _otFaultLimit; }
            set { _otFaultLimit.UShortVal = value.UShortVal; }
        }
        public LT4201TempRegModel OT_WARN_LIMIT_REGMODEL
        {
            get { return _otWarnLimit; }
            set { _otWarnLimit.UShortVal = value.UShortVal; }
        }
        public LT4201VoltageRegModel VIN_OV_WARN_LIMIT_REGMODEL
        {
            get { return _vinOvWarnLimit; }
            set { _vinOvWarnLimit.UShortVal = value.UShortVal; }
        }
        public LT4201VoltageRegModel VIN_UV_WARN_LIMIT_REGMODEL
        {
            get { return _vinUvWarnLimit; }
            set { _vinUvWarnLimit.UShortVal = value.UShortVal; }
        }
        public LT4201PowerRegModel PIN_OP_WARN_LIMIT_REGMODEL
        {
            get { return _pinOpWarnLimit; }
            set { _pinOpWarnLimit.UShortVal = value.UShortVal; }
        }
        /// <summary>
        /// The status registers are read-only here, so a new status word can reach them only
        /// through the returned object.
        /// </summary>
        public StatusByteRegModel STATUS_BYTE
        {
            get { return _statusByte; }
        }
        public StatusWordRegModel STATUS_WORD
        {
            get { return _statusWord; }
        }
        public StatusVoutRegModel STATUS_VOUT
        {
            get { return _statusVout; }
        }
        public StatusIoutRegModel STATUS_IOUT
        {
            get { return _statusIout; }
        }
        public StatusInputRegModel STATUS_INPUT
        {
            get { return _statusInput; }
        }
        public StatusTemperatureRegModel STATUS_TEMP_GLOBAL
        {
            get { return _statusTempGlobal; }
        }
        public StatusCmlRegModel STATUS_CML
        {
            get { return _statusCml; }
        }
        /// <summary>
        /// The reading properties give the registered objects directly. Callers that hold the
        /// returned reference see every later change to the same object.
        /// </summary>
        public LT4201VoltageRegModel READ_VIN_REGMODEL
        {
            get { return _readVin; }
        }
        public LT4201VoltageRegModel READ_VOUT_REGMODEL
        {
            get { return _readVout; }
        }
        public LT4201CurrentRegModel READ_IOUT_REGMODEL
        {
            get { return _readIout; }
        }
        public LT4201TempRegModel READ_TEMPERATURE_1_REGMODEL
        {
            get { return _readTemperature1; }
        }
        public LT4201TempRegModel READ_TEMPERATURE_2_REGMODEL
        {
            get { return _readTemperature2; }
        }
        public LT4201PowerRegModel READ_PIN_REGMODEL
        {
            get { return _readPin; }
        }
        /// <summary>
        /// The revision and identification registers are read-only. The two ID registers use
        /// AsciiRegModel, while the revision uses HexByteRegModel.
        /// </summary>
        public HexByteRegModel PMBUS_REVISION
        {
            get { return _pmbusRevision; }
        }
        public AsciiRegModel IC_DEVICE_ID
        {
            get { return _icDeviceId; }
        }
        public AsciiRegModel IC_DEVICE_REV
        {
            get { return _icDeviceRev; }
        }
        /// <summary>
        /// The user data setters copy the word into the existing HexWordRegModel, following the
        /// same pattern as the limit registers.
        /// </summary>
        public HexWordRegModel USER_DATA_00
        {
            get { return _userData00; }
            set { _userData00.UShortVal = value.UShortVal; }
        }
        public HexWordRegModel USER_DATA_01
        {
            get { return _userData01; }
            set { _userData01.UShortVal = value.UShortVal; }
        }
        public HexWordRegModel USER_DATA_02
        {
            get { return _userData02; }
            set { _userData02.UShortVal = value.UShortVal; }
        }
        public HexWordRegModel USER_DATA_03
        {
            get { return _userData03; }
            set { _userData03.UShortVal = value.UShortVal; }
        }
        public HexWordRegModel USER_DATA_04
        {
            get { return _userData04; }
            set { _userData04.UShortVal = value.UShortVal; }
        }
        /// <summary>
        /// This property is named with the _REGMODEL suffix but is backed by the chip-specific
        /// status field and has no setter.
        /// </summary>
        public LT4201StatusMfrSpecificRegModel STATUS_MFR_SPECIFIC_REGMODEL
        {
            get { return _statusMfrSpecificLt4201; }
        }
        /// <summary>
        /// A read-only hex word built from MFR_SPECIAL_ID_OBDEREN.
        /// </summary>
        public HexWordRegModel MFR_SPECIAL_ID_OBDEREN
        {
            get { return _mfrSpecialIdObderen; }
        }
        public LT4201CurrentRegModel MFR_PEAK_IOUT_LT4201
        {
            get { return _mfrPeakIoutLt4201; }
        }
        public LT4201VoltageRegModel MFR_PEAK_VIN_LT4201
        {
            get { return _mfrPeakVinLt4201; }
        }
        public LT4201VoltageRegModel MFR_PEAK_VOUT_LT4201
        {
            get { return _mfrPeakVoutLt4201; }
        }
        public LT4201PowerRegModel MFR_PEAK_PIN_LT4201
        {
            get { return _mfrPeakPinLt4201; }
        }
        public LT4201TempRegModel MFR_PEAK_TEMP_1_LT4201
        {
            get { return _mfrPeakTemp1Lt4201; }
        }
        public LT4201TempRegModel MFR_PEAK_TEMP_2_LT4201
        {
            get { return _mfrPeakTemp2Lt4201; }
        }
        public LT4201GpioRegModel MFR_READ_GPIO1_LT4201
        {
            get { return _mfrReadGpio1Lt4201; }
        }
        public LT4201GpioRegModel MFR_READ_GPIO2_LT4201
        {
            get { return _mfrReadGpio2Lt4201; }
        }
        /// <summary>
        /// The low and high hysteresis registers are writable and share LT4201HysteresisRegModel.
        /// The hysteresis status register further down has its own type and no setter.
        /// </summary>
        public LT4201HysteresisRegModel MFR_HYSTERESIS_LOW_LT4201
        {
            get { return _mfrHysteresisLowLt4201; }
            set { _mfrHysteresisLowLt4201.UShortVal = value.UShortVal; }
        }
        public LT4201HysteresisRegModel MFR_HYSTERESIS_HIGH_LT4201
        {
            get { return _mfrHysteresisHighLt4201; }
            set { _mfrHysteresisHighLt4201.UShortVal = value.UShortVal; }
        }
        public LT4201HysteresisStatusRegModel MFR_HYSTERESIS_STATUS_LT4201
        {
            get { return _mfrHysteresisStatusLt4201; }
        }
        /// <summary>
        /// The second over-temperature fault and warning limits share LT4201OT2LimitRegModel, a
        /// type distinct from the LT4201TempRegModel used by the first pair of temperature limits.
        /// </summary>
        public LT4201OT2LimitRegModel MFR_OT2_FAULT_LIMIT_LT4201
        {
            get { return _mfrOt2FaultLimitLt4201; }
            set { _mfrOt2FaultLimitLt4201.UShortVal = value.UShortVal; }
        }
        public LT4201OT2LimitRegModel MFR_OT2_WARN_LIMIT_LT4201
        {
            get { return _mfrOt2WarnLimitLt4201; }
            set { _mfrOt2WarnLimitLt4201.UShortVal = value.UShortVal; }
        }
        /// <summary>
        /// The two device configuration registers have separate model types and are both writable
        /// through the UShortVal copy.
        /// </summary>
        public LT4201DeviceConfig1RegModel MFR_DEVICE_CONFIG_1_LT4201
        {
            get { return _mfrDeviceConfig1Lt4201; }
            set { _mfrDeviceConfig1Lt4201.UShortVal = value.UShortVal; }
        }
        public LT4201DeviceConfig2RegModel MFR_DEVICE_CONFIG_2_LT4201
        {
            get { return _mfrDeviceConfig2Lt4201; }
            set { _mfrDeviceConfig2Lt4201.UShortVal = value.UShortVal; }
        }
        public LT4201AdcControlRegModel MFR_ADC_CONTROL_LT4201
        {
            get { return _mfrAdcControlLt4201; }
            set { _mfrAdcControlLt4201.UShortVal = value.UShortVal; }
        }
        public LT4201AdcConfigRegModel MFR_ADC_CONFIG_LT4201
        {
            get { return _mfrAdcConfigLt4201; }
            set { _mfrAdcConfigLt4201.UShortVal = value.UShortVal; }
        }
        public LT4201AdcConfigRegModel MFR_ADC_CONFIG_LIVE_STATUS_LT4201
        {
            get { return _mfrAdcConfigLiveLt4201; }
            set { _mfrAdcConfigLiveLt4201.UShortVal = value.UShortVal; }
        }
        public LT4201MfrPadsLiveStatusRegModel MFR_PADS_LIVE_STATUS
        {
            get { return _mfrPadsLiveStatus; }
        }
        public LT4201MfrSystemStatusRegModel MFR_SYSTEM_STATUS_LT4201
        {
            get { return _mfrSystemStatusLt4201; }
        }
        /// <summary>
        /// The common register uses the Hotswap model type shared with OPERATION, WRITE_PROTECT and
        /// CAPABILITY, and is read-only here.
        /// </summary>
        public HotswapMfrCommonRegModel MFR_COMMON_REGMODEL
        {
            get { return _mfrCommon; }
        }
        public LT4201MfrGpioConfigRegModel MFR_GPIO_CONFIG_LT4201
        {
            get { return _mfrGpioConfigLt4201; }
            set { _mfrGpioConfigLt4201.UShortVal = value.UShortVal; }
        }
        public LT4201MfrPgdIpuConfigRegModel MFR_PGD_IPU_CONFIG_LT4201
        {
            get { return _mfrPgdIpuConfigLt4201; }
            set { _mfrPgdIpuConfigLt4201.UShortVal = value.UShortVal; }
        }
        public LT4201MfrSmbAlertConfigRegModel MFR_SMBALERT_CONFIG_LT4201
        {
            get { return _mfrSmbalertConfigLt4201; }
            set { _mfrSmbalertConfigLt4201.UShortVal = value.UShortVal; }
        }
        public LT4201MfrAuxAlert1ConfigRegModel MFR_AUXALERT1_CONFIG_LT4201
        {
            get { return _mfrAuxalert1ConfigLt4201; }
            set { _mfrAuxalert1ConfigLt4201.UShortVal = value.UShortVal; }
        }
        public LT4201MfrAuxAlert2ConfigRegModel MFR_AUXALERT2_CONFIG_LT4201
        {
            get { return _mfrAuxalert2ConfigLt4201; }
            set { _mfrAuxalert2ConfigLt4201.UShortVal = value.UShortVal; }
        }
        /// <summary>
        /// The shutdown cause register is exposed without a setter, unlike the configuration
        /// registers around it.
        /// </summary>
        public LT4201MfrSdCauseRegModel MFR_SD_CAUSE
        {
            get { return _mfrSdCause; }
        }
        public LT4201MfrOnOffConfigRegModel MFR_ON_OFF_CONFIG_LT4201
        {
            get { return _mfrOnOffConfigLt4201; }
            set { _mfrOnOffConfigLt4201.UShortVal = value.UShortVal; }
        }
        /// <summary>
        /// Assigning this property copies the new word into the registered MFR_REBOOT_CONTROL
        /// model, like every other writable register.
        /// </summary>
        public LT4201MfrRebootControlRegModel MFR_REBOOT_CONTROL
        {
            get { return _mfrRebootControl; }
            set { _mfrRebootControl.UShortVal = value.UShortVal; }
        }
        /// <summary>
        /// The gain has its own LT4201 model type, while the offset below is stored as a plain hex
        /// word. Both are writable.
        /// </summary>
        public LT4201IoutCalGainRegModel IOUT_CAL_GAIN_REGMODEL
        {
            get { return _ioutCalGain; }
            set { _ioutCalGain.UShortVal = value.UShortVal; }
        }
        public HexWordRegModel IOUT_CAL_OFFSET_REGMODEL
        {
            get { return _ioutCalOffset; }
            set { _ioutCalOffset.UShortVal = value.UShortVal; }
        }
        /// <summary>
        /// A read-only hex word; it is one of only two registrations given a non-empty first text
        /// argument.
        /// </summary>
        public HexWordRegModel MFR_INFO_REGMODEL
        {
            get { return _mfrInfo; }
        }
        /// <summary>
        /// The only accessor for _energyMeter, which is read-only here.
        /// </summary>
        public LT4201EnergyMeterRegModel ENERGY
        {
            get { return _energyMeter; }
        }
        /// <summary>
        /// A read-only byte register. AnyFaultLogsPresent returns false regardless of its value.
        /// </summary>
        public HexByteRegModel MFR_FAULT_LOG_LENGTH_LT4201
        {
            get { return _faultLogLength; }
        }
        /// <summary>
        /// The factory path outside code must use, since the bag constructor is protected. It
        /// passes the bag to the base constructor and then fills the registers. If _registers is
        /// already non-empty right after the base constructor, createRegisters skips its block and
        /// every register field of the returned model stays null.
        /// </summary>
        public static LT4201ChipModel BuildModelFromBag(PagePropertyBag bag)
        {
            var module = new LT4201ChipModel(bag);
            // Without this call the returned model would expose null from every register property.
            module.createRegisters();
            return module;
        }
        #endregion
        #region creation of registers
        /// <summary>
        /// Builds and registers the full set of register models. Each line gets a value from
        /// pmbusFVP for its command, constructs the typed model from it, assigns the model to its
        /// backing field inside the call expression, and passes it to addRegister with two text
        /// arguments and int.MaxValue. Because of the Count check, a second call changes nothing:
        /// the existing objects, fields and categories are all kept.
        /// </summary>
        protected override void createRegisters()
        {
            // Any existing entry in _registers skips the whole block, including the category
            // reset. Only with zero entries is the set built.
            if (_registers.Count == 0)//early out
            {
                // A fresh dictionary replaces any earlier categories before the first add, so the
                // category map starts empty. It is keyed by the register model objects themselves.
                _registerCategories = new Dictionary<RegisterModelBase, string[]>();
                // Unless noted below, every register passes two empty strings and int.MaxValue.
                // The field assignment inside the call is what makes the matching property getter
                // return non-null.
                addRegister(_operation = new HotswapOperationRegModel(pmbusFVP(CltPmbusCommand.OPERATION_REGMODEL)), "","",int.MaxValue);
                addRegister(_writeProtect = new HotswapWriteProtectRegModel(pmbusFVP(CltPmbusCommand.WRITE_PROTECT_REGMODEL)), "","",int.MaxValue);
                addRegister(_capability = new HotswapCapabilityRegModel(pmbusFVP(CltPmbusCommand.CAPABILITY_REGMODEL)), "","",int.MaxValue);
                addRegister(_voutOvWarnLimit = new LT4201VoltageRegModel(pmbusFVP(CltPmbusCommand.VOUT_OV_WARN_LIMIT_REGMODEL)), "","",int.MaxValue);
                addRegister(_voutUvWarnLimit = new LT4201VoltageRegModel(pmbusFVP(CltPmbusCommand.VOUT_UV_WARN_LIMIT_REGMODEL)), "","",int.MaxValue);
                addRegister(_ioutOcWarnLimit = new LT4201CurrentRegModel(pmbusFVP(CltPmbusCommand.IOUT_OC_WARN_LIMIT_REGMODEL)), "","",int.MaxValue);
                addRegister(_otFaultLimit = new LT4201TempRegModel(pmbusFVP(CltPmbusCommand.OT_FAULT_LIMIT_REGMODEL)), "","",int.MaxValue);
                addRegister(_otWarnLimit = new LT4201TempRegModel(pmbusFVP(CltPmbusCommand.OT_WARN_LIMIT_REGMODEL)), "","",int.MaxValue);
                addRegister(_vinOvWarnLimit = new LT4201VoltageRegModel(pmbusFVP(CltPmbusCommand.VIN_OV_WARN_LIMIT_REGMODEL)), "","",int.MaxValue);
                addRegister(_vinUvWarnLimit = new LT4201VoltageRegModel(pmbusFVP(CltPmbusCommand.VIN_UV_WARN_LIMIT_REGMODEL)), "","",int.MaxValue);
                addRegister(_pinOpWarnLimit = new LT4201PowerRegModel(pmbusFVP(CltPmbusCommand.PIN_OP_WARN_LIMIT_REGMODEL)), "","",int.MaxValue);
                // The status registers are built from the generic status model types, one per
                // status command, with the same empty text and int.MaxValue arguments as the
                // limits.
                addRegister(_statusByte = new StatusByteRegModel(pmbusFVP(CltPmbusCommand.STATUS_BYTE)), "","",int.MaxValue);
                addRegister(_statusWord = new StatusWordRegModel(pmbusFVP(CltPmbusCommand.STATUS_WORD)), "","",int.MaxValue);
                addRegister(_statusVout = new StatusVoutRegModel(pmbusFVP(CltPmbusCommand.STATUS_VOUT)), "","",int.MaxValue);
                addRegister(_statusIout = new StatusIoutRegModel(pmbusFVP(CltPmbusCommand.STATUS_IOUT)), "","",int.MaxValue);
                addRegister(_statusInput = new StatusInputRegModel(pmbusFVP(CltPmbusCommand.STATUS_INPUT)), "","",int.MaxValue);
                addRegister(_statusTempGlobal = new StatusTemperatureRegModel(pmbusFVP(CltPmbusCommand.STATUS_TEMP_GLOBAL)), "","",int.MaxValue);
                addRegister(_statusCml = new StatusCmlRegModel(pmbusFVP(CltPmbusCommand.STATUS_CML)), "","",int.MaxValue);
                // The reading registers reuse the voltage, current, temperature and power types
                // already used for the limits above, each built from its own READ_ command.
                addRegister(_readVin = new LT4201VoltageRegModel(pmbusFVP(CltPmbusCommand.READ_VIN_REGMODEL)), "","",int.MaxValue);
                addRegister(_readVout = new LT4201VoltageRegModel(pmbusFVP(CltPmbusCommand.READ_VOUT_REGMODEL)), "","",int.MaxValue);
                addRegister(_readIout = new LT4201CurrentRegModel(pmbusFVP(CltPmbusCommand.READ_IOUT_REGMODEL)), "","",int.MaxValue);
                addRegister(_readTemperature1 = new LT4201TempRegModel(pmbusFVP(CltPmbusCommand.READ_TEMPERATURE_1_REGMODEL)), "","",int.MaxValue);
                addRegister(_readTemperature2 = new LT4201TempRegModel(pmbusFVP(CltPmbusCommand.READ_TEMPERATURE_2_REGMODEL)), "","",int.MaxValue);
                addRegister(_readPin = new LT4201PowerRegModel(pmbusFVP(CltPmbusCommand.READ_PIN_REGMODEL)), "","",int.MaxValue);
                addRegister(_pmbusRevision = new HexByteRegModel(pmbusFVP(CltPmbusCommand.PMBUS_REVISION)), "","",int.MaxValue);
                addRegister(_icDeviceId = new AsciiRegModel(pmbusFVP(CltPmbusCommand.IC_DEVICE_ID)), "","",int.MaxValue);
                addRegister(_icDeviceRev = new AsciiRegModel(pmbusFVP(CltPmbusCommand.IC_DEVICE_REV)), "","",int.MaxValue);
                addRegister(_userData00 = new HexWordRegModel(pmbusFVP(CltPmbusCommand.USER_DATA_00)), "","",int.MaxValue);
                addRegister(_userData01 = new HexWordRegModel(pmbusFVP(CltPmbusCommand.USER_DATA_01)), "","",int.MaxValue);
                addRegister(_userData02 = new HexWordRegModel(pmbusFVP(CltPmbusCommand.USER_DATA_02)), "","",int.MaxValue);
                addRegister(_userData03 = new HexWordRegModel(pmbusFVP(CltPmbusCommand.USER_DATA_03)), "","",int.MaxValue);
                addRegister(_userData04 = new HexWordRegModel(pmbusFVP(CltPmbusCommand.USER_DATA_04)), "","",int.MaxValue);
                // From here the commands carry chip- or product-specific names, but each model is
                // still built from pmbusFVP of its command in the same way.
                addRegister(_statusMfrSpecificLt4201 = new LT4201StatusMfrSpecificRegModel(pmbusFVP(CltPmbusCommand.STATUS_MFR_SPECIFIC_REGMODEL)), "","",int.MaxValue);
                addRegister(_mfrSpecialIdObderen = new HexWordRegModel(pmbusFVP(CltPmbusCommand.MFR_SPECIAL_ID_OBDEREN)), "","",int.MaxValue);
                addRegister(_mfrPeakIoutLt4201 = new LT4201CurrentRegModel(pmbusFVP(CltPmbusCommand.MFR_PEAK_IOUT_LT4201)), "","",int.MaxValue);
                addRegister(_mfrPeakVinLt4201 = new LT4201VoltageRegModel(pmbusFVP(CltPmbusCommand.MFR_PEAK_VIN_LT4201)), "","",int.MaxValue);
                addRegister(_mfrPeakVoutLt4201 = new LT4201VoltageRegModel(pmbusFVP(CltPmbusCommand.MFR_PEAK_VOUT_LT4201)), "","",int.MaxValue);
                addRegister(_mfrPeakPinLt4201 = new LT4201PowerRegModel(pmbusFVP(CltPmbusCommand.MFR_PEAK_PIN_LT4201)), "","",int.MaxValue);
                addRegister(_mfrPeakTemp1Lt4201 = new LT4201TempRegModel(pmbusFVP(CltPmbusCommand.MFR_PEAK_TEMP_1_LT4201)), "","",int.MaxValue);
                addRegister(_mfrPeakTemp2Lt4201 = new LT4201TempRegModel(pmbusFVP(CltPmbusCommand.MFR_PEAK_TEMP_2_LT4201)), "","",int.MaxValue);
                addRegister(_mfrReadGpio1Lt4201 = new LT4201GpioRegModel(pmbusFVP(CltPmbusCommand.MFR_READ_GPIO1_LT4201)), "","",int.MaxValue);
                addRegister(_mfrReadGpio2Lt4201 = new LT4201GpioRegModel(pmbusFVP(CltPmbusCommand.MFR_READ_GPIO2_LT4201)), "","",int.MaxValue);
                addRegister(_mfrHysteresisLowLt4201 = new LT4201HysteresisRegModel(pmbusFVP(CltPmbusCommand.MFR_HYSTERESIS_LOW_LT4201)), "","",int.MaxValue);
                addRegister(_mfrHysteresisHighLt4201 = new LT4201HysteresisRegModel(pmbusFVP(CltPmbusCommand.MFR_HYSTERESIS_HIGH_LT4201)), "","",int.MaxValue);
                addRegister(_mfrHysteresisStatusLt4201 = new LT4201HysteresisStatusRegModel(pmbusFVP(CltPmbusCommand.MFR_HYSTERESIS_STATUS_LT4201)), "","",int.MaxValue);
                addRegister(_mfrOt2FaultLimitLt4201 = new LT4201OT2LimitRegModel(pmbusFVP(CltPmbusCommand.MFR_OT2_FAULT_LIMIT_LT4201)), "","",int.MaxValue);
                addRegister(_mfrOt2WarnLimitLt4201 = new LT4201OT2LimitRegModel(pmbusFVP(CltPmbusCommand.MFR_OT2_WARN_LIMIT_LT4201)), "","",int.MaxValue);
                addRegister(_mfrDeviceConfig1Lt4201 = new LT4201DeviceConfig1RegModel(pmbusFVP(CltPmbusCommand.MFR_DEVICE_CONFIG_1_LT4201)), "","",int.MaxValue);
                addRegister(_mfrDeviceConfig2Lt4201 = new LT4201DeviceConfig2RegModel(pmbusFVP(CltPmbusCommand.MFR_DEVICE_CONFIG_2_LT4201)), "","",int.MaxValue);
                addRegister(_mfrAdcControlLt4201 = new LT4201AdcControlRegModel(pmbusFVP(CltPmbusCommand.MFR_ADC_CONTROL_LT4201)), "","",int.MaxValue);
                addRegister(_mfrAdcConfigLt4201 = new LT4201AdcConfigRegModel(pmbusFVP(CltPmbusCommand.MFR_ADC_CONFIG_LT4201)), "","",int.MaxValue);
                // Uses the live-status command, so this object is separate from the one registered
                // on the line above despite the shared type.
                addRegister(_mfrAdcConfigLiveLt4201 = new LT4201AdcConfigRegModel(pmbusFVP(CltPmbusCommand.MFR_ADC_CONFIG_LIVE_STATUS_LT4201)), "","",int.MaxValue);
                addRegister(_mfrPadsLiveStatus = new LT4201MfrPadsLiveStatusRegModel(pmbusFVP(CltPmbusCommand.MFR_PADS_LIVE_STATUS)), "","",int.MaxValue);
                addRegister(_mfrSystemStatusLt4201 = new LT4201MfrSystemStatusRegModel(pmbusFVP(CltPmbusCommand.MFR_SYSTEM_STATUS_LT4201)), "","",int.MaxValue);
                addRegister(_mfrCommon = new HotswapMfrCommonRegModel(pmbusFVP(CltPmbusCommand.MFR_COMMON_REGMODEL)), "","",int.MaxValue);
                addRegister(_mfrGpioConfigLt4201 = new LT4201MfrGpioConfigRegModel(pmbusFVP(CltPmbusCommand.MFR_GPIO_CONFIG_LT4201)), "","",int.MaxValue);
                addRegister(_mfrPgdIpuConfigLt4201 = new LT4201MfrPgdIpuConfigRegModel(pmbusFVP(CltPmbusCommand.MFR_PGD_IPU_CONFIG_LT4201)), "","",int.MaxValue);
                addRegister(_mfrSmbalertConfigLt4201 = new LT4201MfrSmbAlertConfigRegModel(pmbusFVP(CltPmbusCommand.MFR_SMBALERT_CONFIG_LT4201)), "","",int.MaxValue);
                addRegister(_mfrAuxalert1ConfigLt4201 = new LT4201MfrAuxAlert1ConfigRegModel(pmbusFVP(CltPmbusCommand.MFR_AUXALERT1_CONFIG_LT4201)), "","",int.MaxValue);
                addRegister(_mfrAuxalert2ConfigLt4201 = new LT4201MfrAuxAlert2ConfigRegModel(pmbusFVP(CltPmbusCommand.MFR_AUXALERT2_CONFIG_LT4201)), "","",int.MaxValue);
                addRegister(_mfrSdCause = new LT4201MfrSdCauseRegModel(pmbusFVP(CltPmbusCommand.MFR_SD_CAUSE)), "","",int.MaxValue);
                addRegister(_mfrOnOffConfigLt4201 = new LT4201MfrOnOffConfigRegModel(pmbusFVP(CltPmbusCommand.MFR_ON_OFF_CONFIG_LT4201)), "","",int.MaxValue);
                addRegister(_mfrRebootControl = new LT4201MfrRebootControlRegModel(pmbusFVP(CltPmbusCommand.MFR_REBOOT_CONTROL)), "","",int.MaxValue);
                addRegister(_ioutCalGain = new LT4201IoutCalGainRegModel(pmbusFVP(CltPmbusCommand.IOUT_CAL_GAIN_REGMODEL)), "","",int.MaxValue);
                addRegister(_ioutCalOffset = new HexWordRegModel(pmbusFVP(CltPmbusCommand.IOUT_CAL_OFFSET_REGMODEL)), "","",int.MaxValue);
                // "Manufacturer Info" is the first of the only two non-empty first text arguments
                // in this method; the second text argument stays empty.
                addRegister(_mfrInfo = new HexWordRegModel(pmbusFVP(CltPmbusCommand.MFR_INFO_REGMODEL)), "Manufacturer Info","",int.MaxValue);
                // The only registration whose command name differs from its field and property
                // names: it reads MFR_READ_EIN_EXT_LT4201, is labelled "Energy Meter" and is
                // exposed as ENERGY.
                addRegister(_energyMeter = new LT4201EnergyMeterRegModel(pmbusFVP(CltPmbusCommand.MFR_READ_EIN_EXT_LT4201)), "Energy Meter","",int.MaxValue);
                // The last registration. It stores the fault log length register, which
                // AnyFaultLogsPresent does not read.
                addRegister(_faultLogLength = new HexByteRegModel(pmbusFVP(CltPmbusCommand.MFR_FAULT_LOG_LENGTH_LT4201)), "","",int.MaxValue);
            }
        }
        #endregion
    }
}
