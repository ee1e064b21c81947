/*
 * Models a chip's PMBus register set as typed register objects, one property per command.
 * createRegisters builds each register from pmbusFVP and its CltPmbusCommand, stores it in a
 * backing field and hands it to addRegister. It does this only when no registers exist yet and a
 * chip bag is set. Writable properties never replace a field; they copy the incoming UShortVal
 * into the existing object, so the instance in the register list and the event subscription stays
 * the same. A change to the VOUT_SCALE_LOOP register rewrites the raw VOUT_MAX and VOUT_MIN values
 * from a fixed table.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Every register field stays null until createRegisters runs with a chip bag present. Before
    /// that, getters return null and setters throw a NullReferenceException, because they
    /// dereference the field.
    /// </summary>
    public abstract class Max20860ChipModelBase : ChipModelExt
    {
        #region Constructors

        /// <summary>
        /// Sets no chip bag, so createRegisters builds nothing until a bag is set by other means.
        /// </summary>
        public Max20860ChipModelBase()
        {
        }

        protected Max20860ChipModelBase(PagePropertyBag bag)
            : base()
        {
            // The bag is stored only after the base constructor has finished. createRegisters
            // creates registers only while GetChipBag is non-null, so this is the constructor that
            // lets it work.
            setChipBag(bag);
        }

        #endregion //Constructors

        #region Fields

        /// <summary>
        /// Each register field is assigned once, inside createRegisters, and keeps that instance
        /// afterwards; property setters write into it instead of reassigning it.
        /// </summary>
        private Max20860OnOffConfigRegModel _onOffConfig;
        private WriteProtectRegModel _writeProtect;
        private CapabilityRegModel _capability;
        private VoutModeRegModel _voutMode;
        private VoutLinear16RegModel _voutCommand;
        /// <summary>
        /// _voutMax and _voutMin are rewritten by VoutScaleLoop_DataValueChanged, even though their
        /// public properties expose only getters.
        /// </summary>
        private VoutLinear16RegModel _voutMax;
        private Max20860VoutTransitionRateRegModel _voutTransitionRate;
        /// <summary>
        /// This register's DataValueChanged event is the only event this class subscribes to; its
        /// value selects the VOUT_MAX and VOUT_MIN table row.
        /// </summary>
        private Max20860VoutScaleLoopRegModel _voutScaleLoop;
        private VoutLinear16RegModel _voutMin;
        private Max20860FrequencySwitchRegModel _frequencySwitch;
        private Max20860InterleaveRegModel _interleave;
        private VoutLinear16RegModel _voutOvFaultLimit;
        private FaultResponseRegModel _voutOvFaultResponse;
        private VoutLinear16RegModel _voutUvFaultLimit;
        private FaultResponseRegModel _voutUvFaultResponse;
        private Max20860IoutOcFaultLimitRegModel _ioutOcFaultLimit;
        private FaultResponseRegModel _ioutOcFaultResponse;
        private CurrentLinear11RegModel _ioutUcFaultLimit;
        private FaultResponseRegModel _ioutUcFaultResponse;
        private Max20860OtFaultLimitRegModel _otFaultLimit;
        private FaultResponseRegModel _otFaultResponse;
        private Max20860OtWarnLimitRegModel _otWarnLimit;
        private Max20860VinOvLinear11RegModel _vinOvFaultLimit;
        private FaultResponseRegModel _vinOvFaultResponse;
        private Max20860VinUvFaultLimitRegModel _vinUvFaultLimit;
        private FaultResponseRegModel _vinUvFaultResponse;
        private StatusByteRegModel _statusByte;
        private StatusWordRegModel _statusWord;
        private StatusVoutRegModel _statusVout;
        private StatusIoutRegModel _statusIout;
        private StatusInputRegModel _statusInput;
        private StatusTemperatureRegModel _statusTemperature;
        private StatusCmlRegModel _statusCml;
        private Max20860StatusMfrSpecificRegModel _statusMfrSpecific;
        private VinLinear11RegModel _readVin;
        private VoutLinear16RegModel _readVout;
        private CurrentLinear11RegModel _readIout;
        private TemperatureLinear11RegModel _readTemperature1;
        private TemperatureLinear11RegModel _readTemperature2;
        private HexByteRegModel _pmbusRevision;
        private AsciiRegModel _icDeviceId;
        private AsciiRegModel _icDeviceRev;
        private Max20860RampSlpRegModel _rampSlp;
        private FaultResponseRegModel _slvFaultResponse;
        private FaultResponseRegModel _lxFaultResponse;
        private FaultResponseRegModel _snspFaultResponse;
        private Max20860SlvPrebiasOptionRegModel _slvPrebiasOption;
        private HexByteRegModel _remainingStores;
        private Max20860DpllFlagsRegModel _dpllFlags;
        private Max20860StatusMfrSpecific2RegModel _statusMfrSpecific2;
        private Max20860StatusMfrSpecific3RegModel _statusMfrSpecific3;
        private Max20860RvgaGainRegModel _rvgaGain;
        private Max20860ZeroSelRegModel _zeroSel;
        private Max20860AmsOptRegModel _amsOpt;
        private Max20860RocrRegModel _rocr;
        private AsciiRegModel _faultWarnList;
        /// <summary>
        /// The mask fields reuse the status register model types, so each mask decodes with the
        /// same bit layout as the status register it pairs with.
        /// </summary>
        private StatusVoutRegModel _maskStatusVout;
        private StatusIoutRegModel _maskStatusIout;
        private StatusInputRegModel _maskStatusInput;
        private StatusTemperatureRegModel _maskStatusTemperature;
        private StatusCmlRegModel _maskStatusCml;
        private Max20860StatusMfrSpecificRegModel _maskStatusMfrSpecific;
        private Max20860StatusMfrSpecific2RegModel _maskStatusMfrSpecific2;
        private Max20860StatusMfrSpecific3RegModel _maskStatusMfrSpecific3;
        /// <summary>
        /// Unlike the other registers, this one is constructed with an extra true argument.
        /// </summary>
        private AlwaysVoutPercentLinear16orHalfFloatRegModel _readVoutPercent;

        #endregion //Fields

        #region Properties

        /// <summary>
        /// Always returns false. Browsable(false) hides it from views that honour
        /// BrowsableAttribute, such as a property grid.
        /// </summary>
        [Browsable(false)] public bool AnyFaultLogsPresent => false;

        /// <summary>
        /// The getter returns the live register object. The setter copies only value.UShortVal into
        /// it, so value must be non-null and any other state it carries is ignored. Every
        /// read-write property below follows this pattern.
        /// </summary>
        public Max20860OnOffConfigRegModel ON_OFF_CONFIG
        {
            get => _onOffConfig;

            // Copying the raw word instead of assigning the reference keeps the object registered
            // by addRegister as the one callers see.
            set => _onOffConfig.UShortVal = value.UShortVal;
        }

        public WriteProtectRegModel WRITE_PROTECT
        {
            get => _writeProtect;

            set => _writeProtect.UShortVal = value.UShortVal;
        }

        /// <summary>
        /// A getter-only property blocks copying a value in through this class, but the returned
        /// object is mutable. Its UShortVal can still be set directly, as the scale-loop handler
        /// does for VOUT_MAX_READONLY and VOUT_MIN_READONLY.
        /// </summary>
        public CapabilityRegModel CAPABILITY => _capability;

        public VoutModeRegModel VOUT_MODE => _voutMode;

        public VoutLinear16RegModel VOUT_COMMAND
        {
            get => _voutCommand;

            set => _voutCommand.UShortVal = value.UShortVal;
        }

        /// <summary>
        /// The raw value is overwritten from the scale-loop table whenever VOUT_SCALE_LOOP raises
        /// DataValueChanged; see the handler at the end of the class.
        /// </summary>
        public VoutLinear16RegModel VOUT_MAX_READONLY => _voutMax;

        public Max20860VoutTransitionRateRegModel VOUT_TRANSITION_RATE_MAX20860
        {
            get => _voutTransitionRate;

            set => _voutTransitionRate.UShortVal = value.UShortVal;
        }

        /// <summary>
        /// Setting this copies the raw word into the scale-loop register. If that raises
        /// DataValueChanged, the handler recomputes VOUT_MAX_READONLY and VOUT_MIN_READONLY.
        /// </summary>
        public Max20860VoutScaleLoopRegModel VOUT_SCALE_LOOP_MAX20860
        {
            get => _voutScaleLoop;

            set => _voutScaleLoop.UShortVal = value.UShortVal;
        }

        /// <summary>
        /// Kept at half of VOUT_MAX_READONLY, rounded up, by the scale-loop handler.
        /// </summary>
        public VoutLinear16RegModel VOUT_MIN_READONLY => _voutMin;

        public Max20860FrequencySwitchRegModel FREQUENCY_SWITCH_MAX20860
        {
            get => _frequencySwitch;

            set => _frequencySwitch.UShortVal = value.UShortVal;
        }

        public Max20860InterleaveRegModel INTERLEAVE_MAX20860
        {
            get => _interleave;

            set => _interleave.UShortVal = value.UShortVal;
        }

        /// <summary>
        /// The output overvoltage and undervoltage limits are getter-only, while their matching
        /// fault response registers below are read-write.
        /// </summary>
        public VoutLinear16RegModel VOUT_OV_FAULT_LIMIT_READONLY => _voutOvFaultLimit;

        public FaultResponseRegModel VOUT_OV_FAULT_RESPONSE
        {
            get => _voutOvFaultResponse;

            set => _voutOvFaultResponse.UShortVal = value.UShortVal;
        }

        public VoutLinear16RegModel VOUT_UV_FAULT_LIMIT_READONLY => _voutUvFaultLimit;

        public FaultResponseRegModel VOUT_UV_FAULT_RESPONSE
        {
            get => _voutUvFaultResponse;

            set => _voutUvFaultResponse.UShortVal = value.UShortVal;
        }

        /// <summary>
        /// The overcurrent limit uses a chip-specific model and is writable. The undercurrent limit
        /// below uses the generic CurrentLinear11RegModel and is getter-only.
        /// </summary>
        public Max20860IoutOcFaultLimitRegModel IOUT_OC_FAULT_LIMIT_MAX20860
        {
            get => _ioutOcFaultLimit;

            set => _ioutOcFaultLimit.UShortVal = value.UShortVal;
        }

        public FaultResponseRegModel IOUT_OC_FAULT_RESPONSE
        {
            get => _ioutOcFaultResponse;

            set => _ioutOcFaultResponse.UShortVal = value.UShortVal;
        }

        public CurrentLinear11RegModel IOUT_UC_FAULT_LIMIT_READONLY => _ioutUcFaultLimit;

        public FaultResponseRegModel IOUT_UC_FAULT_RESPONSE
        {
            get => _ioutUcFaultResponse;

            set => _ioutUcFaultResponse.UShortVal = value.UShortVal;
        }

        public Max20860OtFaultLimitRegModel OT_FAULT_LIMIT_MAX20860
        {
            get => _otFaultLimit;

            set => _otFaultLimit.UShortVal = value.UShortVal;
        }

        public FaultResponseRegModel OT_FAULT_RESPONSE_GLOBAL
        {
            get => _otFaultResponse;

            set => _otFaultResponse.UShortVal = value.UShortVal;
        }

        public Max20860OtWarnLimitRegModel OT_WARN_LIMIT_MAX20860
        {
            get => _otWarnLimit;

            set => _otWarnLimit.UShortVal = value.UShortVal;
        }

        /// <summary>
        /// Getter-only, unlike VIN_UV_FAULT_LIMIT_MAX20860, which accepts writes.
        /// </summary>
        public Max20860VinOvLinear11RegModel VIN_OV_FAULT_LIMIT_MAX20860 => _vinOvFaultLimit;

        public FaultResponseRegModel VIN_OV_FAULT_RESPONSE_GLOBAL
        {
            get => _vinOvFaultResponse;

            set => _vinOvFaultResponse.UShortVal = value.UShortVal;
        }

        public Max20860VinUvFaultLimitRegModel VIN_UV_FAULT_LIMIT_MAX20860
        {
            get => _vinUvFaultLimit;

            set => _vinUvFaultLimit.UShortVal = value.UShortVal;
        }

        public FaultResponseRegModel VIN_UV_FAULT_RESPONSE_GLOBAL
        {
            get => _vinUvFaultResponse;

            set => _vinUvFaultResponse.UShortVal = value.UShortVal;
        }

        /// <summary>
        /// Status registers are getter-only here. Their MASK_ counterparts further down use the
        /// same model types and are writable.
        /// </summary>
        public StatusByteRegModel STATUS_BYTE => _statusByte;

        public StatusWordRegModel STATUS_WORD => _statusWord;

        public StatusVoutRegModel STATUS_VOUT => _statusVout;

        public StatusIoutRegModel STATUS_IOUT => _statusIout;

        public StatusInputRegModel STATUS_INPUT => _statusInput;

        public StatusTemperatureRegModel STATUS_TEMP_GLOBAL => _statusTemperature;

        public StatusCmlRegModel STATUS_CML => _statusCml;

        public Max20860StatusMfrSpecificRegModel STATUS_MFR_SPECIFIC_MAX20860 => _statusMfrSpecific;

        public VinLinear11RegModel READ_VIN => _readVin;

        public VoutLinear16RegModel READ_VOUT => _readVout;

        public CurrentLinear11RegModel READ_IOUT => _readIout;

        /// <summary>
        /// Both temperature readings share TemperatureLinear11RegModel and so decode the same way.
        /// </summary>
        public TemperatureLinear11RegModel READ_TEMPERATURE_1_GLOBAL => _readTemperature1;

        public TemperatureLinear11RegModel READ_TEMPERATURE_2 => _readTemperature2;

        public HexByteRegModel PMBUS_REVISION => _pmbusRevision;

        public AsciiRegModel IC_DEVICE_ID => _icDeviceId;

        public AsciiRegModel IC_DEVICE_REV => _icDeviceRev;

        public Max20860RampSlpRegModel RAMP_SLP_MAX20860
        {
            get => _rampSlp;

            set => _rampSlp.UShortVal = value.UShortVal;
        }

        public FaultResponseRegModel SLV_FAULT_RESPONSE_MAX20860
        {
            get => _slvFaultResponse;

            set => _slvFaultResponse.UShortVal = value.UShortVal;
        }

        /// <summary>
        /// Getter-only, although the SLV and SNSP fault response neighbours are writable.
        /// </summary>
        public FaultResponseRegModel LX_FAULT_RESPONSE_MAX20860 => _lxFaultResponse;

        public FaultResponseRegModel SNSP_FAULT_RESPONSE_MAX20860
        {
            get => _snspFaultResponse;

            set => _snspFaultResponse.UShortVal = value.UShortVal;
        }

        public Max20860SlvPrebiasOptionRegModel SLV_PREBIAS_OPTION_MAX20860
        {
            get => _slvPrebiasOption;

            set => _slvPrebiasOption.UShortVal = value.UShortVal;
        }

        /// <summary>
        /// Exposed as a single hex byte and cannot be written through this property.
        /// </summary>
        public HexByteRegModel REMAINING_STORES_MAX20860 => _remainingStores;

        public Max20860DpllFlagsRegModel DPLL_FLAGS_MAX20860 => _dpllFlags;

        public Max20860StatusMfrSpecific2RegModel STATUS_MFR_SPECIFIC_2_MAX20860 =>
            _statusMfrSpecific2;

        public Max20860StatusMfrSpecific3RegModel STATUS_MFR_SPECIFIC_3_MAX20860 =>
            _statusMfrSpecific3;

        public Max20860RvgaGainRegModel RVGA_GAIN_MAX20860
        {
            get => _rvgaGain;

            set => _rvgaGain.UShortVal = value.UShortVal;
        }

        public Max20860ZeroSelRegModel ZERO_SEL_MAX20860
        {
            get => _zeroSel;

            set => _zeroSel.UShortVal = value.UShortVal;
        }

        public Max20860AmsOptRegModel AMS_OPT_MAX20860
        {
            get => _amsOpt;

            set => _amsOpt.UShortVal = value.UShortVal;
        }

        public Max20860RocrRegModel ROCR_MAX20860
        {
            get => _rocr;

            set => _rocr.UShortVal = value.UShortVal;
        }

        /// <summary>
        /// Held as an AsciiRegModel and exposed read-only.
        /// </summary>
        public AsciiRegModel FAULT_WARN_LIST => _faultWarnList;

        /// <summary>
        /// Writes copy the raw word into the mask register; its model is StatusVoutRegModel, the
        /// same type as STATUS_VOUT.
        /// </summary>
        public StatusVoutRegModel MASK_STATUS_VOUT
        {
            get => _maskStatusVout;

            set => _maskStatusVout.UShortVal = value.UShortVal;
        }

        public StatusIoutRegModel MASK_STATUS_IOUT
        {
            get => _maskStatusIout;

            set => _maskStatusIout.UShortVal = value.UShortVal;
        }

        public StatusInputRegModel MASK_STATUS_INPUT
        {
            get => _maskStatusInput;

            set => _maskStatusInput.UShortVal = value.UShortVal;
        }

        public StatusTemperatureRegModel MASK_STATUS_TEMP_GLOBAL
        {
            get => _maskStatusTemperature;

            set => _maskStatusTemperature.UShortVal = value.UShortVal;
        }

        public StatusCmlRegModel MASK_STATUS_CML
        {
            get => _maskStatusCml;

            set => _maskStatusCml.UShortVal = value.UShortVal;
        }

        public Max20860StatusMfrSpecificRegModel MASK_STATUS_MFR_SPECIFIC_MAX20860
        {
            get => _maskStatusMfrSpecific;

            set => _maskStatusMfrSpecific.UShortVal = value.UShortVal;
        }

        public Max20860StatusMfrSpecific2RegModel MASK_STATUS_MFR_SPECIFIC_2_MAX20860
        {
            get => _maskStatusMfrSpecific2;

            set => _maskStatusMfrSpecific2.UShortVal = value.UShortVal;
        }

        public Max20860StatusMfrSpecific3RegModel MASK_STATUS_MFR_SPECIFIC_3_MAX20860
        {
            get => _maskStatusMfrSpecific3;

            set => _maskStatusMfrSpecific3.UShortVal = value.UShortVal;
        }

        /// <summary>
        /// Backed by the register created with the extra true constructor argument.
        /// </summary>
        public AlwaysVoutPercentLinear16orHalfFloatRegModel READ_VOUT_PERCENT => _readVoutPercent;

        #endregion //Properties

        #region Methods

        /// <summary>
        /// NoInlining tells the JIT not to inline this method. Each statement creates a model from
        /// pmbusFVP for its command, stores it in the backing field and passes it to addRegister in
        /// one expression. That way the field and the registered object are always the same
        /// instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void createRegisters()
        {
            // Both conditions must hold. A second call after a successful run sees a non-empty
            // register list and does nothing, so no register is duplicated and the handler is
            // never subscribed twice. A call while no chip bag is set also does nothing and can be
            // repeated later.
            if ((_registers.Count == 0) && ((GetChipBag) != null))
            {
                // Before the first addRegister call, a fresh empty map from register to string
                // array replaces any earlier one.
                _registerCategories = new Dictionary<RegisterModelBase, string[]>();
                addRegister(_onOffConfig = new Max20860OnOffConfigRegModel(pmbusFVP(CltPmbusCommand.ON_OFF_CONFIG)));
                addRegister(_writeProtect = new WriteProtectRegModel(pmbusFVP(CltPmbusCommand.WRITE_PROTECT)));
                addRegister(_capability = new CapabilityRegModel(pmbusFVP(CltPmbusCommand.CAPABILITY)));
                addRegister(_voutMode = new VoutModeRegModel(pmbusFVP(CltPmbusCommand.VOUT_MODE)));
                addRegister(_voutCommand = new VoutLinear16RegModel(pmbusFVP(CltPmbusCommand.VOUT_COMMAND)));
                addRegister(_voutMax = new VoutLinear16RegModel(pmbusFVP(CltPmbusCommand.VOUT_MAX_READONLY)));
                // Only this call and the OT_FAULT_RESPONSE_GLOBAL call pass extra addRegister
                // arguments. Here they are two empty strings and 3.
                addRegister(_voutTransitionRate =
                    new Max20860VoutTransitionRateRegModel(pmbusFVP(CltPmbusCommand.VOUT_TRANSITION_RATE_MAX20860)),
                    "", "", 3);
                addRegister(_voutScaleLoop =
                    new Max20860VoutScaleLoopRegModel(pmbusFVP(CltPmbusCommand.VOUT_SCALE_LOOP_MAX20860)));
                addRegister(_voutMin = new VoutLinear16RegModel(pmbusFVP(CltPmbusCommand.VOUT_MIN_READONLY)));
                addRegister(_frequencySwitch =
                    new Max20860FrequencySwitchRegModel(pmbusFVP(CltPmbusCommand.FREQUENCY_SWITCH_MAX20860)));
                addRegister(_interleave = new Max20860InterleaveRegModel(pmbusFVP(CltPmbusCommand.INTERLEAVE_MAX20860)));
                addRegister(_voutOvFaultLimit =
                    new VoutLinear16RegModel(pmbusFVP(CltPmbusCommand.VOUT_OV_FAULT_LIMIT_READONLY)));
                addRegister(_voutOvFaultResponse =
                    new FaultResponseRegModel(pmbusFVP(CltPmbusCommand.VOUT_OV_FAULT_RESPONSE)));
                addRegister(_voutUvFaultLimit =
                    new VoutLinear16RegModel(pmbusFVP(CltPmbusCommand.VOUT_UV_FAULT_LIMIT_READONLY)));
                addRegister(_voutUvFaultResponse =
                    new FaultResponseRegModel(pmbusFVP(CltPmbusCommand.VOUT_UV_FAULT_RESPONSE)));
                addRegister(_ioutOcFaultLimit =
                    new Max20860IoutOcFaultLimitRegModel(pmbusFVP(CltPmbusCommand.IOUT_OC_FAULT_LIMIT_MAX20860)));
                addRegister(_ioutOcFaultResponse =
                    new FaultResponseRegModel(pmbusFVP(CltPmbusCommand.IOUT_OC_FAULT_RESPONSE)));
                addRegister(_ioutUcFaultLimit =
                    new CurrentLinear11RegModel(pmbusFVP(CltPmbusCommand.IOUT_UC_FAULT_LIMIT_READONLY)));
                addRegister(_ioutUcFaultResponse =
                    new FaultResponseRegModel(pmbusFVP(CltPmbusCommand.IOUT_UC_FAULT_RESPONSE)));
                addRegister(_otFaultLimit = new Max20860OtFaultLimitRegModel(pmbusFVP(CltPmbusCommand.OT_FAULT_LIMIT_MAX20860)));
                // This call passes two Strs text constants where the transition-rate call passed
                // empty strings, and it omits the trailing number.
                addRegister(_otFaultResponse =
                    new FaultResponseRegModel(pmbusFVP(CltPmbusCommand.OT_FAULT_RESPONSE_GLOBAL)),
                    Strs.STRS_BLOCKQUOTE_3_PAGE,
                    Strs.STRS_NOTE_NOT_APPLICABLE_TO_THIS_CHIP);
                addRegister(_otWarnLimit = new Max20860OtWarnLimitRegModel(pmbusFVP(CltPmbusCommand.OT_WARN_LIMIT_MAX20860)));
                addRegister(_vinOvFaultLimit =
                    new Max20860VinOvLinear11RegModel(pmbusFVP(CltPmbusCommand.VIN_OV_FAULT_LIMIT_MAX20860)));
                addRegister(_vinOvFaultResponse =
                    new FaultResponseRegModel(pmbusFVP(CltPmbusCommand.VIN_OV_FAULT_RESPONSE_GLOBAL)));
                addRegister(_vinUvFaultLimit =
                    new Max20860VinUvFaultLimitRegModel(pmbusFVP(CltPmbusCommand.VIN_UV_FAULT_LIMIT_MAX20860)));
                addRegister(_vinUvFaultResponse =
                    new FaultResponseRegModel(pmbusFVP(CltPmbusCommand.VIN_UV_FAULT_RESPONSE_GLOBAL)));
                // Status registers are added in a block, each with its own model type.
                addRegister(_statusByte = new StatusByteRegModel(pmbusFVP(CltPmbusCommand.STATUS_BYTE)));
                addRegister(_statusWord = new StatusWordRegModel(pmbusFVP(CltPmbusCommand.STATUS_WORD)));
                addRegister(_statusVout = new StatusVoutRegModel(pmbusFVP(CltPmbusCommand.STATUS_VOUT)));
                addRegister(_statusIout = new StatusIoutRegModel(pmbusFVP(CltPmbusCommand.STATUS_IOUT)));
                addRegister(_statusInput = new StatusInputRegModel(pmbusFVP(CltPmbusCommand.STATUS_INPUT)));
                addRegister(_statusTemperature =
                    new StatusTemperatureRegModel(pmbusFVP(CltPmbusCommand.STATUS_TEMP_GLOBAL)));
                addRegister(_statusCml = new StatusCmlRegModel(pmbusFVP(CltPmbusCommand.STATUS_CML)));
                addRegister(_statusMfrSpecific =
                    new Max20860StatusMfrSpecificRegModel(pmbusFVP(CltPmbusCommand.STATUS_MFR_SPECIFIC_MAX20860)));
                addRegister(_readVin = new VinLinear11RegModel(pmbusFVP(CltPmbusCommand.READ_VIN)));
                addRegister(_readVout = new VoutLinear16RegModel(pmbusFVP(CltPmbusCommand.READ_VOUT)));
                addRegister(_readIout = new CurrentLinear11RegModel(pmbusFVP(CltPmbusCommand.READ_IOUT)));
                addRegister(_readTemperature1 =
                    new TemperatureLinear11RegModel(pmbusFVP(CltPmbusCommand.READ_TEMPERATURE_1_GLOBAL)));
                addRegister(_readTemperature2 =
                    new TemperatureLinear11RegModel(pmbusFVP(CltPmbusCommand.READ_TEMPERATURE_2)));
                addRegister(_pmbusRevision = new HexByteRegModel(pmbusFVP(CltPmbusCommand.PMBUS_REVISION)));
                addRegister(_icDeviceId = new AsciiRegModel(pmbusFVP(CltPmbusCommand.IC_DEVICE_ID)));
                addRegister(_icDeviceRev = new AsciiRegModel(pmbusFVP(CltPmbusCommand.IC_DEVICE_REV)));
                addRegister(_rampSlp = new Max20860RampSlpRegModel(pmbusFVP(CltPmbusCommand.RAMP_SLP_MAX20860)));
                addRegister(_slvFaultResponse =
                    new FaultResponseRegModel(pmbusFVP(CltPmbusCommand.SLV_FAULT_RESPONSE_MAX20860)));
                addRegister(_lxFaultResponse =
                    new FaultResponseRegModel(pmbusFVP(CltPmbusCommand.LX_FAULT_RESPONSE_MAX20860)));
                addRegister(_snspFaultResponse =
                    new FaultResponseRegModel(pmbusFVP(CltPmbusCommand.SNSP_FAULT_RESPONSE_MAX20860)));
                addRegister(_slvPrebiasOption =
                    new Max20860SlvPrebiasOptionRegModel(pmbusFVP(CltPmbusCommand.SLV_PREBIAS_OPTION_MAX20860)));
                addRegister(_remainingStores = new HexByteRegModel(pmbusFVP(CltPmbusCommand.REMAINING_STORES_MAX20860)));
                addRegister(_dpllFlags = new Max20860DpllFlagsRegModel(pmbusFVP(CltPmbusCommand.DPLL_FLAGS_MAX20860)));
                addRegister(_statusMfrSpecific2 =
                    new Max20860StatusMfrSpecific2RegModel(pmbusFVP(CltPmbusCommand.STATUS_MFR_SPECIFIC_2_MAX20860)));
                addRegister(_statusMfrSpecific3 =
                    new Max20860StatusMfrSpecific3RegModel(pmbusFVP(CltPmbusCommand.STATUS_MFR_SPECIFIC_3_MAX20860)));
                addRegister(_rvgaGain = new Max20860RvgaGainRegModel(pmbusFVP(CltPmbusCommand.RVGA_GAIN_MAX20860)));
                addRegister(_zeroSel = new Max20860ZeroSelRegModel(pmbusFVP(CltPmbusCommand.ZERO_SEL_MAX20860)));
                addRegister(_amsOpt = new Max20860AmsOptRegModel(pmbusFVP(CltPmbusCommand.AMS_OPT_MAX20860)));
                addRegister(_rocr = new Max20860RocrRegModel(pmbusFVP(CltPmbusCommand.ROCR_MAX20860)));
                addRegister(_faultWarnList = new AsciiRegModel(pmbusFVP(CltPmbusCommand.FAULT_WARN_LIST)));
                // The mask registers reuse the status model types created above, each built from
                // its own MASK_ command.
                addRegister(_maskStatusVout = new StatusVoutRegModel(pmbusFVP(CltPmbusCommand.MASK_STATUS_VOUT)));
                addRegister(_maskStatusIout = new StatusIoutRegModel(pmbusFVP(CltPmbusCommand.MASK_STATUS_IOUT)));
                addRegister(_maskStatusInput = new StatusInputRegModel(pmbusFVP(CltPmbusCommand.MASK_STATUS_INPUT)));
                addRegister(_maskStatusTemperature =
                    new StatusTemperatureRegModel(pmbusFVP(CltPmbusCommand.MASK_STATUS_TEMP_GLOBAL)));
                addRegister(_maskStatusCml = new StatusCmlRegModel(pmbusFVP(CltPmbusCommand.MASK_STATUS_CML)));
                addRegister(_maskStatusMfrSpecific =
                    new Max20860StatusMfrSpecificRegModel(pmbusFVP(CltPmbusCommand
                        .MASK_STATUS_MFR_SPECIFIC_MAX20860)));
                addRegister(_maskStatusMfrSpecific2 =
                    new Max20860StatusMfrSpecific2RegModel(pmbusFVP(CltPmbusCommand
                        .MASK_STATUS_MFR_SPECIFIC_2_MAX20860)));
                addRegister(_maskStatusMfrSpecific3 =
                    new Max20860StatusMfrSpecific3RegModel(pmbusFVP(CltPmbusCommand
                        .MASK_STATUS_MFR_SPECIFIC_3_MAX20860)));
                // The true argument is passed to the model's constructor, not to addRegister.
                addRegister(_readVoutPercent =
                    new AlwaysVoutPercentLinear16orHalfFloatRegModel(pmbusFVP(CltPmbusCommand.READ_VOUT_PERCENT),
                        true));
                // The subscription comes last, after _voutMax and _voutMin have been assigned, so
                // the handler never meets null fields. It is not invoked here, so those two
                // registers keep whatever raw values they hold until VOUT_SCALE_LOOP first reports
                // a change.
                _voutScaleLoop.DataValueChanged += VoutScaleLoop_DataValueChanged;
            }
        }
        
        #region Event Handlers
        
        /// <summary>
        /// Maps the decoded scale-loop setting to fixed raw words for VOUT_MAX and VOUT_MIN. In
        /// every row the minimum is half the maximum, rounded up: 2621/2 = 1310.5 is stored as
        /// 1311, and 819/2 = 409.5 is stored as 410. The maxima scale inversely with the factor,
        /// starting from 819 at 1.0: 819/0.5 = 1638, 819/0.3125 ≈ 2620.8 is stored as 2621, and
        /// 819/0.6875 ≈ 1191.3 is stored as 1192.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void VoutScaleLoop_DataValueChanged(object sender, EventArgs e)
        {
            // The sender and event args are ignored; the current enum value is read back from the
            // field. Any value not listed falls out of the switch and leaves both limits
            // unchanged.
            switch (_voutScaleLoop.VOUT_SCALE_LOOP)
            {
                case Max20860VoutScaleLoopRegModel.eVoutScaleLoop.ScaleFactor_0P3125:
                    // Writing UShortVal through the getter-only property changes the shared
                    // register object in place.
                    VOUT_MAX_READONLY.UShortVal = 2621;
                    VOUT_MIN_READONLY.UShortVal = 1311;
                    // Each case returns at once, so no code after the switch runs for a matched
                    // value.
                    return;
                case Max20860VoutScaleLoopRegModel.eVoutScaleLoop.ScaleFactor_0P5000:
                    VOUT_MAX_READONLY.UShortVal = 1638;
                    VOUT_MIN_READONLY.UShortVal = 819;
                    return;
                case Max20860VoutScaleLoopRegModel.eVoutScaleLoop.ScaleFactor_0P6875:
                    VOUT_MAX_READONLY.UShortVal = 1192;
                    VOUT_MIN_READONLY.UShortVal = 596;
                    return;
                // This is the base row: the maximum of 819 is what the other maxima divide by
                // their factor.
                case Max20860VoutScaleLoopRegModel.eVoutScaleLoop.ScaleFactor_1P0000:
                    VOUT_MAX_READONLY.UShortVal = 819;
                    VOUT_MIN_READONLY.UShortVal = 410;
                    return;
            }
        }
        
        #endregion //Event Handlers
        #endregion //Methods
    }
}
