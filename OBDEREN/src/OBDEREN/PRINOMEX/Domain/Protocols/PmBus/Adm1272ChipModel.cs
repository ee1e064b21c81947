/*
 * Models a PMBus chip's register set for display in a property grid, with one register model per
 * PMBus command and a typed property for each. A property bag is attached through
 * ConnectToPropBag, which builds every register model from that bag and rebuilds the category map
 * if one already exists. Connecting the same bag again does nothing. Registers returns the models
 * in the order they were added, and GetRegCategory builds, on first use, a map from each model to
 * one or two category names. The register list, the typed fields and the category map share the
 * same instances, so writable properties copy values into the existing models rather than
 * replacing them.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using OBDEREN.PRINOMEX.PropertyStuff;
using Linear.Common.Interfaces;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Register fields are assigned only in doCreateBaseRegisters; until registers are created,
    /// through ConnectToPropBag or a subclass calling createRegisters, every register property
    /// returns null.
    /// </summary>
    public class Adm1272ChipModel : ChipModel
    {
        /// <summary>
        /// Set once doCreateBaseRegisters finishes, so createRegisters builds only once;
        /// ConnectToPropBag clears it to force a rebuild for a new bag.
        /// </summary>
        private bool _createdRegisters;

        /// <summary>
        /// Maps each register instance to its categories, primary first. The keys are the instances
        /// themselves, so the map has to be rebuilt whenever the registers are recreated.
        /// </summary>
        protected Dictionary<RegisterModelBase, string[]> _registerCategories;

        /// <summary>
        /// Holds every created register in insertion order, and Registers copies it into an array.
        /// The STATUS_CML model is included only when the bag's MfrType is Adm1273.
        /// </summary>
        protected List<RegisterModelBase> _registers;

        /// <summary>
        /// Provide for the creation of a ChipModel dynamically without knowing the Mfr type until later.
        /// </summary>
        /// <param name="bag">Storage for bus and chip DB information.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected Adm1272ChipModel(PagePropertyBag bag)
        {
            // The list must exist before any rebuild clears it.
            _registers = new List<RegisterModelBase>();
            // This stores the bag without building registers. ConnectToPropBag ignores a bag it
            // already holds, so for this bag the registers exist only once createRegisters is
            // called.
            setChipBag(bag);
        }

        /// <summary>
        /// NoInlining keeps the JIT from inlining this call; it does not change any result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Adm1272ChipModel()
        {
            // No bag is attached here, so ConnectToPropBag must run before any register property
            // returns a model.
            _registers = new List<RegisterModelBase>();
        }

        #region Write-un-blocked registers

        /// <summary>
        /// These identification registers expose getters only, so their models change only when the
        /// registers are rebuilt.
        /// </summary>
        protected HexByteRegModel _pmbusRevision;

        [PropertyDisable]
        public HexByteRegModel PMBUS_REVISION => _pmbusRevision;

        protected HexByteRegModel _capability;

        [PropertyDisable]
        public HexByteRegModel CAPABILITY => _capability;

        /// <summary>
        /// The four MFR_* identification registers share AsciiRegModel, while the revision and
        /// capability registers use HexByteRegModel.
        /// </summary>
        protected AsciiRegModel _mfrId;

        [PropertyDisable]
        public AsciiRegModel MFR_ID => _mfrId;

        protected AsciiRegModel _mfrModel;

        [PropertyDisable]
        public AsciiRegModel MFR_MODEL => _mfrModel;

        protected AsciiRegModel _mfrRevision;

        [PropertyDisable]
        public AsciiRegModel MFR_REVISION => _mfrRevision;

        protected AsciiRegModel _mfrDate;

        public AsciiRegModel MFR_DATE => _mfrDate;

        #endregion

        #region Write-blocked Non-Fault Status registers

        /// <summary>
        /// The status models are read-only properties; only a rebuild replaces them.
        /// </summary>
        protected StatusByteRegModel _statusByte;

        /// <summary>
        /// DisplayName sets the label shown in the grid. It matches the property name here, but
        /// differs for STATUS_TEMP_GLOBAL and STATUS_MFR_SPECIFIC_ADM127X.
        /// </summary>
        [DisplayName("STATUS_BYTE")]
        public StatusByteRegModel STATUS_BYTE => _statusByte;

        protected StatusWordRegModel _statusWord;

        [DisplayName("STATUS_WORD")]
        public StatusWordRegModel STATUS_WORD => _statusWord;

        protected StatusVoutRegModel _statusVout;

        [DisplayName("STATUS_VOUT")]
        public StatusVoutRegModel STATUS_VOUT => _statusVout;

        protected StatusIoutRegModel _statusIout;

        [DisplayName("STATUS_IOUT")]
        public StatusIoutRegModel STATUS_IOUT => _statusIout;

        protected StatusInputRegModel _statusInput;

        [DisplayName("STATUS_INPUT")]
        public StatusInputRegModel STATUS_INPUT => _statusInput;

        protected StatusTemperatureRegModel _statusTemperature;

        /// <summary>
        /// The property takes the name of the STATUS_TEMP_GLOBAL command it is built from, while
        /// the grid shows STATUS_TEMPERATURE.
        /// </summary>
        [DisplayName("STATUS_TEMPERATURE")]
        public StatusTemperatureRegModel STATUS_TEMP_GLOBAL => _statusTemperature;

        protected Adm127XStatusMfrSpecificRegModel _statusMfrSpecific;

        [DisplayName("STATUS_MFR_SPECIFIC")]
        public Adm127XStatusMfrSpecificRegModel STATUS_MFR_SPECIFIC_ADM127X => _statusMfrSpecific;

        /// <summary>
        /// doCreateBaseRegisters assigns this field only when the bag's MfrType is Adm1273; for
        /// other types it is not set there and is left out of both the register list and the
        /// category map.
        /// </summary>
        protected StatusCmlRegModel _statusCml;

        [DisplayName("STATUS_CML")]
        public StatusCmlRegModel STATUS_CML => _statusCml;

        #endregion

        #region Write-blocked Value Limits

        protected Adm127XOperationRegModel _operation;

        [DisplayName("OPERATION")]
        public Adm127XOperationRegModel OPERATION_ADM127X
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _operation;
            // Copies the incoming model's UShortVal into the existing instance instead of
            // replacing it, so _registers and the category map, which hold this instance, see the
            // change. Nothing else is taken from the passed model, and a null value throws
            // NullReferenceException.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _operation.UShortVal = value.UShortVal;
        }

        /// <summary>
        /// The voltage limits share Adm127XVoltageRegModel with the READ_ and PEAK_ voltage
        /// registers further down.
        /// </summary>
        protected Adm127XVoltageRegModel _voutOVWarnLimit;

        [DisplayName("VOUT_OV_WARN_LIMIT")]
        public Adm127XVoltageRegModel VOUT_OV_WARN_LIMIT_ADM127X
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _voutOVWarnLimit;
            // Uses the same copy-in pattern as OPERATION_ADM127X: only UShortVal moves into the
            // existing model.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _voutOVWarnLimit.UShortVal = value.UShortVal;
        }

        protected Adm127XVoltageRegModel _voutUVWarnLimit;

        [DisplayName("VOUT_UV_WARN_LIMIT")]
        public Adm127XVoltageRegModel VOUT_UV_WARN_LIMIT_ADM127X
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _voutUVWarnLimit;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _voutUVWarnLimit.UShortVal = value.UShortVal;
        }

        protected Adm127XCurrentRegModel _ioutOCWarnLimit;

        [DisplayName("IOUT_OC_WARN_LIMIT")]
        public Adm127XCurrentRegModel IOUT_OC_WARN_LIMIT_ADM127X
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _ioutOCWarnLimit;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _ioutOCWarnLimit.UShortVal = value.UShortVal;
        }

        /// <summary>
        /// The fault and warn temperature limits share Adm127XTempRegModel with READ_TEMP1 and
        /// PEAK_TEMP.
        /// </summary>
        protected Adm127XTempRegModel _otFaultLimit;

        [DisplayName("OT_FAULT_LIMIT")]
        public Adm127XTempRegModel OT_FAULT_LIMIT_ADM127X
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _otFaultLimit;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _otFaultLimit.UShortVal = value.UShortVal;
        }

        protected Adm127XTempRegModel _otWarnLimit;

        [DisplayName("OT_WARN_LIMIT")]
        public Adm127XTempRegModel OT_WARN_LIMIT_ADM127X
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _otWarnLimit;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _otWarnLimit.UShortVal = value.UShortVal;
        }

        protected Adm127XVoltageRegModel _vinOVWarnLimit;

        [DisplayName("VIN_OV_WARN_LIMIT")]
        public Adm127XVoltageRegModel VIN_OV_WARN_LIMIT_ADM127X
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _vinOVWarnLimit;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _vinOVWarnLimit.UShortVal = value.UShortVal;
        }

        protected Adm127XVoltageRegModel _vinUVWarnLimit;

        [DisplayName("VIN_UV_WARN_LIMIT")]
        public Adm127XVoltageRegModel VIN_UV_WARN_LIMIT_ADM127X
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _vinUVWarnLimit;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _vinUVWarnLimit.UShortVal = value.UShortVal;
        }

        /// <summary>
        /// The input power limit uses the same model type as READ_PIN and PEAK_PIN.
        /// </summary>
        protected Adm127XPowerRegModel _pinOPWarnLimit;

        [DisplayName("PIN_OP_WARN_LIMIT")]
        public Adm127XPowerRegModel PIN_OP_WARN_LIMIT_ADM127X
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _pinOPWarnLimit;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _pinOPWarnLimit.UShortVal = value.UShortVal;
        }
        #endregion

        #region Read-only registers

        /// <summary>
        /// The measurement and peak registers have getters only, and createBaseCategories files
        /// them under Status rather than Limits.
        /// </summary>
        protected Adm127XVoltageRegModel _readVin;

        [PropertyDisableAttribute]
        public Adm127XVoltageRegModel READ_VIN_ADM127X => _readVin;

        protected Adm127XVoltageRegModel _readVout;

        [PropertyDisableAttribute]
        public Adm127XVoltageRegModel READ_VOUT_ADM127X => _readVout;

        protected Adm127XCurrentRegModel _readIout;

        [PropertyDisableAttribute]
        public Adm127XCurrentRegModel READ_IOUT_ADM127X => _readIout;

        protected Adm127XTempRegModel _readTemp1;

        [PropertyDisableAttribute]
        public Adm127XTempRegModel READ_TEMP1_ADM127X => _readTemp1;

        protected Adm127XPowerRegModel _readPin;

        [PropertyDisableAttribute]
        public Adm127XPowerRegModel READ_PIN_ADM127X => _readPin;

        /// <summary>
        /// The peak registers reuse the model types of the matching READ_ registers but are built
        /// from their own PEAK_ commands.
        /// </summary>
        protected Adm127XVoltageRegModel _peakVin;

        [PropertyDisableAttribute]
        public Adm127XVoltageRegModel PEAK_VIN_ADM127X => _peakVin;

        protected Adm127XVoltageRegModel _peakVout;

        [PropertyDisableAttribute]
        public Adm127XVoltageRegModel PEAK_VOUT_ADM127X => _peakVout;

        protected Adm127XCurrentRegModel _peakIout;

        [PropertyDisableAttribute]
        public Adm127XCurrentRegModel PEAK_IOUT_ADM127X => _peakIout;

        protected Adm127XTempRegModel _peakTemp1;

        [PropertyDisableAttribute]
        public Adm127XTempRegModel PEAK_TEMP_ADM127X => _peakTemp1;

        protected Adm127XPowerRegModel _peakPin;

        [PropertyDisableAttribute]
        public Adm127XPowerRegModel PEAK_PIN_ADM127X => _peakPin;

        #endregion

        #region Non-Value Limit write-protected registers

        /// <summary>
        /// _pmonControl and _pmonControlLiveStatus share a model type but are built from different
        /// commands. Only the live-status one is filed under Privileged Registers.
        /// </summary>
        protected Adm127XPmonControlRegModel _pmonControl;

        public Adm127XPmonControlRegModel PMON_CONTROL
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _pmonControl;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _pmonControl.UShortVal = value.UShortVal;
        }

        protected Adm127XPmonControlRegModel _pmonControlLiveStatus;

        public Adm127XPmonControlRegModel PMON_CONTROL_LIVE_STATUS
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _pmonControlLiveStatus;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _pmonControlLiveStatus.UShortVal = value.UShortVal;
        }

        protected Adm127XPmonConfigRegModel _pmonConfig;

        public Adm127XPmonConfigRegModel PMON_CONFIG_WORD
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _pmonConfig;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _pmonConfig.UShortVal = value.UShortVal;
        }

        /// <summary>
        /// The two alert configuration registers use separate model types, each built from its own
        /// command.
        /// </summary>
        protected Adm127XAlert1ConfigRegModel _alert1Config;

        public Adm127XAlert1ConfigRegModel ALERT1_CONFIG
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _alert1Config;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _alert1Config.UShortVal = value.UShortVal;
        }

        protected Adm127XAlert2ConfigRegModel _alert2Config;

        public Adm127XAlert2ConfigRegModel ALERT2_CONFIG
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _alert2Config;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _alert2Config.UShortVal = value.UShortVal;
        }

        /// <summary>
        /// Unlike most models in this region, the device configuration and the GPIO-status and
        /// restart-time registers use Adm1272-specific types.
        /// </summary>
        protected Adm1272DeviceConfigRegModel _deviceConfig;

        public Adm1272DeviceConfigRegModel DEVICE_CONFIG_WORD
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _deviceConfig;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _deviceConfig.UShortVal = value.UShortVal;
        }

        /// <summary>
        /// HYSTERESIS_LOW and HYSTERESIS_HIGH share one model type and are both filed under
        /// Control.
        /// </summary>
        protected Adm127XHysteresisRegModel _hystLow;

        public Adm127XHysteresisRegModel HYSTERESIS_LOW
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _hystLow;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _hystLow.UShortVal = value.UShortVal;
        }

        protected Adm127XHysteresisRegModel _hystHigh;

        public Adm127XHysteresisRegModel HYSTERESIS_HIGH
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _hystHigh;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _hystHigh.UShortVal = value.UShortVal;
        }

        /// <summary>
        /// STATUS_HYSTERESIS and STATUS_GPIO are writable here but are filed under Status in
        /// createBaseCategories.
        /// </summary>
        protected Adm127XStatusHysteresisRegModel _statusHyst;

        public Adm127XStatusHysteresisRegModel STATUS_HYSTERESIS
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _statusHyst;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _statusHyst.UShortVal = value.UShortVal;
        }

        protected Adm1272StatusGpioRegModel _statusGPIO;

        public Adm1272StatusGpioRegModel STATUS_GPIO
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _statusGPIO;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _statusGPIO.UShortVal = value.UShortVal;
        }

        protected Adm1272RestartTimeRegModel _restartTime;

        public Adm1272RestartTimeRegModel RESTART_TIME
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _restartTime;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _restartTime.UShortVal = value.UShortVal;
        }

        /// <summary>
        /// STRT_UP_IOUT_LIM is declared among the control registers but is filed under Limits.
        /// </summary>
        protected Adm127XStartupIoutLimitRegModel _startupLimit;

        public Adm127XStartupIoutLimitRegModel STRT_UP_IOUT_LIM
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _startupLimit;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _startupLimit.UShortVal = value.UShortVal;
        }

        /// <summary>
        /// Built from the READ_EIN_EXT_ADM127X command. Unlike the rest of this region it has no
        /// setter, so it can only be read.
        /// </summary>
        protected Adm127XEnergyMeterRegModel _energyMeter;

        public Adm127XEnergyMeterRegModel ENERGY => _energyMeter;

        #endregion

        /// <summary>
        /// Returns an array of all registers in the chip.
        /// Used in AllRegisters() in ChipModel
        /// </summary>
        public override RegisterModelBase[] Registers => _registers.ToArray();

        /// <summary>
        /// Preserved for ProtocolDescriptionManager's use in the OTP Export utility.
        /// </summary>
        [Browsable(false)]
        public bool AnyFaultLogsPresent => false;

        /// <summary>
        /// Returns the primary category, at index 0, which setupRegCategory always puts first. A
        /// model that is not a key, for example one from the registers of a previous bag, makes the
        /// dictionary indexer throw KeyNotFoundException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string GetRegCategory(RegisterModelBase model)
        {
            // The map is built lazily on first use. This needs the register fields already
            // assigned, since they become dictionary keys and a null key makes Dictionary.Add
            // throw.
            if (_registerCategories == null)
            {
                createBaseCategories();
            }
            return _registerCategories[model][0];
        }

        /// <summary>
        /// This is an iterator, so the lookup runs only when enumeration starts. It expects the map
        /// to exist already, for example after a GetRegCategory call, and yields the stored names
        /// with the primary one first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IEnumerable<string> GetRegCategories(RegisterModelBase model)
        {
            foreach (string eachCategory in _registerCategories[model])
            {
                yield return eachCategory;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ConnectToPropBag(PagePropertyBag bag)
        {
            // The casts to object force a reference comparison, so only a different bag instance
            // triggers any work; reconnecting the same bag keeps the existing registers and
            // categories.
            if ((object)GetChipBag != (object)bag)
            {
                // The order matters here. The bag is stored first because doCreateBaseRegisters
                // reads its MfrType, and the flag is cleared so that createRegisters does not
                // return early.
                setChipBag(bag);
                _createdRegisters = false;
                createRegisters();
                // The categories are rebuilt only if they were built before, because their keys
                // are the old register instances. Otherwise GetRegCategory builds them when first
                // needed.
                if (_registerCategories != null)
                {
                    createBaseCategories();
                }
            }
        }

        /// <summary>
        /// This hook runs last in createBaseCategories, so a subclass can add its own registers
        /// through setupRegCategory after the base entries. Adding a register that is already a key
        /// throws ArgumentException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void doAppendCategories()
        {
        }

        /// <summary>
        /// Builds the registers once; later calls return at once until ConnectToPropBag clears
        /// _createdRegisters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void createRegisters()
        {
            if (_createdRegisters)
            {
                return;
            }
            doCreateBaseRegisters();
            // The flag is set only after the build, so if creation throws partway the next call
            // tries again.
            _createdRegisters = true;
        }

        /// <summary>
        /// Creates a new model for each PMBus command from getPmbusFieldValuePair, then appends
        /// them to _registers in a fixed order that Registers exposes. Every call makes fresh
        /// instances, so anything keyed on the old ones must be rebuilt.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void doCreateBaseRegisters()
        {
            // Clearing first keeps a rebuild from leaving the previous bag's models in the list
            // beside the new ones.
            _registers.Clear();
            _pmbusRevision = new HexByteRegModel(getPmbusFieldValuePair(CltPmbusCommand.PMBUS_REVISION));
            _capability = new HexByteRegModel(getPmbusFieldValuePair(CltPmbusCommand.CAPABILITY));
            _mfrId = new AsciiRegModel(getPmbusFieldValuePair(CltPmbusCommand.MFR_ID));
            _mfrModel = new AsciiRegModel(getPmbusFieldValuePair(CltPmbusCommand.MFR_MODEL));
            _mfrRevision = new AsciiRegModel(getPmbusFieldValuePair(CltPmbusCommand.MFR_REVISION));
            _mfrDate = new AsciiRegModel(getPmbusFieldValuePair(CltPmbusCommand.MFR_DATE));

            _statusByte = new StatusByteRegModel(getPmbusFieldValuePair(CltPmbusCommand.STATUS_BYTE));
            _statusWord = new StatusWordRegModel(getPmbusFieldValuePair(CltPmbusCommand.STATUS_WORD));
            _statusVout = new StatusVoutRegModel(getPmbusFieldValuePair(CltPmbusCommand.STATUS_VOUT));
            _statusIout = new StatusIoutRegModel(getPmbusFieldValuePair(CltPmbusCommand.STATUS_IOUT));
            _statusInput = new StatusInputRegModel(getPmbusFieldValuePair(CltPmbusCommand.STATUS_INPUT));
            _statusTemperature = new StatusTemperatureRegModel(getPmbusFieldValuePair(CltPmbusCommand.STATUS_TEMP_GLOBAL));
            _statusMfrSpecific = new Adm127XStatusMfrSpecificRegModel(getPmbusFieldValuePair(CltPmbusCommand.STATUS_MFR_SPECIFIC_ADM127X));
            // The same Adm1273 check guards the field, its list entry and its category entry. All
            // three must agree, so that the list and the category map hold the same registers.
            if (GetChipBag.MfrType == eMfrType.Adm1273)
            {
                _statusCml = new StatusCmlRegModel(getPmbusFieldValuePair(CltPmbusCommand.STATUS_CML));
            }

            _operation = new Adm127XOperationRegModel(getPmbusFieldValuePair(CltPmbusCommand.OPERATION_ADM127X));
            _voutOVWarnLimit = new Adm127XVoltageRegModel(getPmbusFieldValuePair(CltPmbusCommand.VOUT_OV_WARN_LIMIT_ADM127X));
            _voutUVWarnLimit = new Adm127XVoltageRegModel(getPmbusFieldValuePair(CltPmbusCommand.VOUT_UV_WARN_LIMIT_ADM127X));
            _ioutOCWarnLimit = new Adm127XCurrentRegModel(getPmbusFieldValuePair(CltPmbusCommand.IOUT_OC_WARN_LIMIT_ADM127X));
            _otFaultLimit = new Adm127XTempRegModel(getPmbusFieldValuePair(CltPmbusCommand.OT_FAULT_LIMIT_ADM127X));
            _otWarnLimit = new Adm127XTempRegModel(getPmbusFieldValuePair(CltPmbusCommand.OT_WARN_LIMIT_ADM127X));
            _vinOVWarnLimit = new Adm127XVoltageRegModel(getPmbusFieldValuePair(CltPmbusCommand.VIN_OV_WARN_LIMIT_ADM127X));
            _vinUVWarnLimit = new Adm127XVoltageRegModel(getPmbusFieldValuePair(CltPmbusCommand.VIN_UV_WARN_LIMIT_ADM127X));
            _pinOPWarnLimit = new Adm127XPowerRegModel(getPmbusFieldValuePair(CltPmbusCommand.PIN_OP_WARN_LIMIT_ADM127X));

            _readVin = new Adm127XVoltageRegModel(getPmbusFieldValuePair(CltPmbusCommand.READ_VIN_ADM127X));
            _readVout = new Adm127XVoltageRegModel(getPmbusFieldValuePair(CltPmbusCommand.READ_VOUT_ADM127X));
            _readIout = new Adm127XCurrentRegModel(getPmbusFieldValuePair(CltPmbusCommand.READ_IOUT_ADM127X));
            _readTemp1 = new Adm127XTempRegModel(getPmbusFieldValuePair(CltPmbusCommand.READ_TEMP1_ADM127X));
            _readPin = new Adm127XPowerRegModel(getPmbusFieldValuePair(CltPmbusCommand.READ_PIN_ADM127X));
            _peakVin = new Adm127XVoltageRegModel(getPmbusFieldValuePair(CltPmbusCommand.PEAK_VIN_ADM127X));
            _peakVout = new Adm127XVoltageRegModel(getPmbusFieldValuePair(CltPmbusCommand.PEAK_VOUT_ADM127X));
            _peakIout = new Adm127XCurrentRegModel(getPmbusFieldValuePair(CltPmbusCommand.PEAK_IOUT_ADM127X));
            _peakTemp1 = new Adm127XTempRegModel(getPmbusFieldValuePair(CltPmbusCommand.PEAK_TEMP_ADM127X));
            _peakPin = new Adm127XPowerRegModel(getPmbusFieldValuePair(CltPmbusCommand.PEAK_PIN_ADM127X));

            _pmonControl = new Adm127XPmonControlRegModel(getPmbusFieldValuePair(CltPmbusCommand.PMON_CONTROL));
            _pmonControlLiveStatus = new Adm127XPmonControlRegModel(getPmbusFieldValuePair(CltPmbusCommand.PMON_CONTROL_LIVE_STATUS));
            _pmonConfig = new Adm127XPmonConfigRegModel(getPmbusFieldValuePair(CltPmbusCommand.PMON_CONFIG_WORD));
            _alert1Config = new Adm127XAlert1ConfigRegModel(getPmbusFieldValuePair(CltPmbusCommand.ALERT1_CONFIG));
            _alert2Config = new Adm127XAlert2ConfigRegModel(getPmbusFieldValuePair(CltPmbusCommand.ALERT2_CONFIG));
            _deviceConfig = new Adm1272DeviceConfigRegModel(getPmbusFieldValuePair(CltPmbusCommand.DEVICE_CONFIG_WORD));
            _hystLow = new Adm127XHysteresisRegModel(getPmbusFieldValuePair(CltPmbusCommand.HYSTERESIS_LOW));
            _hystHigh = new Adm127XHysteresisRegModel(getPmbusFieldValuePair(CltPmbusCommand.HYSTERESIS_HIGH));
            _statusHyst = new Adm127XStatusHysteresisRegModel(getPmbusFieldValuePair(CltPmbusCommand.STATUS_HYSTERESIS));
            _statusGPIO = new Adm1272StatusGpioRegModel(getPmbusFieldValuePair(CltPmbusCommand.STATUS_GPIO));
            _restartTime = new Adm1272RestartTimeRegModel(getPmbusFieldValuePair(CltPmbusCommand.RESTART_TIME));
            _startupLimit = new Adm127XStartupIoutLimitRegModel(getPmbusFieldValuePair(CltPmbusCommand.STRT_UP_IOUT_LIM));
            // The energy register is built from the READ_EIN_EXT_ADM127X command.
            _energyMeter = new Adm127XEnergyMeterRegModel(getPmbusFieldValuePair(CltPmbusCommand.READ_EIN_EXT_ADM127X));

            // The order of Add calls sets the order of the Registers array. For a non-Adm1273 bag,
            // _statusMfrSpecific sits at index 12 and _operation at 13, giving 45 entries in all.
            // For Adm1273, _statusCml takes index 13, which makes 46 entries.
            _registers.Add(_pmbusRevision);
            _registers.Add(_capability);
            _registers.Add(_mfrId);
            _registers.Add(_mfrModel);
            _registers.Add(_mfrRevision);
            _registers.Add(_mfrDate);

            _registers.Add(_statusByte);
            _registers.Add(_statusWord);
            _registers.Add(_statusVout);
            _registers.Add(_statusIout);
            _registers.Add(_statusInput);
            _registers.Add(_statusTemperature);
            _registers.Add(_statusMfrSpecific);
            if (GetChipBag.MfrType == eMfrType.Adm1273)
            {
                _registers.Add(_statusCml);
            }

            _registers.Add(_operation);
            _registers.Add(_voutOVWarnLimit);
            _registers.Add(_voutUVWarnLimit);
            _registers.Add(_ioutOCWarnLimit);
            _registers.Add(_otFaultLimit);
            _registers.Add(_otWarnLimit);
            _registers.Add(_vinOVWarnLimit);
            _registers.Add(_vinUVWarnLimit);
            _registers.Add(_pinOPWarnLimit);

            _registers.Add(_readVin);
            _registers.Add(_readVout);
            _registers.Add(_readIout);
            _registers.Add(_readTemp1);
            _registers.Add(_readPin);
            _registers.Add(_peakVin);
            _registers.Add(_peakVout);
            _registers.Add(_peakIout);
            _registers.Add(_peakTemp1);
            _registers.Add(_peakPin);

            _registers.Add(_pmonControl);
            _registers.Add(_pmonControlLiveStatus);
            _registers.Add(_pmonConfig);
            _registers.Add(_alert1Config);
            _registers.Add(_alert2Config);
            _registers.Add(_deviceConfig);
            _registers.Add(_hystLow);
            _registers.Add(_hystHigh);
            _registers.Add(_statusHyst);
            // The last four are added in a different order from their creation above, so
            // _restartTime ends the array.
            _registers.Add(_startupLimit);
            _registers.Add(_energyMeter);
            _registers.Add(_statusGPIO);
            _registers.Add(_restartTime);
        }

        /// <summary>
        /// Stores the categories of one register as an array with the primary category first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void setupRegCategory(RegisterModelBase reg, string primaryCategory, string secondaryCategory)
        {
            List<string> catList = new List<string>();
            catList.Add(primaryCategory);
            // A null or empty secondary category is skipped. For example ("Status", null) stores
            // ["Status"], while ("Control", "Limits") stores ["Control", "Limits"].
            if (!string.IsNullOrEmpty(secondaryCategory))
            {
                catList.Add(secondaryCategory);
            }
            // Dictionary.Add throws ArgumentException if reg is already a key and
            // ArgumentNullException if reg is null, so each register can be set up only once per
            // map.
            _registerCategories.Add(reg, catList.ToArray());
        }

        /// <summary>
        /// Replaces the map with a new one, so a rebuild after new registers never clashes with old
        /// keys. Every base register gets a primary category only: PMBUS, Status, Control, Limits,
        /// or Privileged Registers for the live-status register.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void createBaseCategories()
        {
            _registerCategories = new Dictionary<RegisterModelBase, string[]>();

            setupRegCategory(_pmbusRevision, "PMBUS", null);
            setupRegCategory(_capability, "PMBUS", null);
            setupRegCategory(_mfrId, "PMBUS", null);
            setupRegCategory(_mfrModel, "PMBUS", null);
            setupRegCategory(_mfrRevision, "PMBUS", null);
            setupRegCategory(_mfrDate, "PMBUS", null);

            setupRegCategory(_statusByte, "Status", null);
            setupRegCategory(_statusWord, "Status", null);
            setupRegCategory(_statusVout, "Status", null);
            setupRegCategory(_statusIout, "Status", null);
            setupRegCategory(_statusInput, "Status", null);
            setupRegCategory(_statusTemperature, "Status", null);
            setupRegCategory(_statusMfrSpecific, "Status", null);
            if (GetChipBag.MfrType == eMfrType.Adm1273)
            {
                setupRegCategory(_statusCml, "Status", null);
            }

            // OPERATION is filed under Control, though its field is declared among the value
            // limits.
            setupRegCategory(_operation, "Control", null);
            setupRegCategory(_voutOVWarnLimit, "Limits", null);
            setupRegCategory(_voutUVWarnLimit, "Limits", null);
            setupRegCategory(_ioutOCWarnLimit, "Limits", null);
            setupRegCategory(_otFaultLimit, "Limits", null);
            setupRegCategory(_otWarnLimit, "Limits", null);
            setupRegCategory(_vinOVWarnLimit, "Limits", null);
            setupRegCategory(_vinUVWarnLimit, "Limits", null);
            setupRegCategory(_pinOPWarnLimit, "Limits", null);


            // The read and peak values are grouped with the status registers.
            setupRegCategory(_readVin, "Status", null);
            setupRegCategory(_readVout, "Status", null);
            setupRegCategory(_readIout, "Status", null);
            setupRegCategory(_readTemp1, "Status", null);
            setupRegCategory(_readPin, "Status", null);
            setupRegCategory(_peakVin, "Status", null);
            setupRegCategory(_peakVout, "Status", null);
            setupRegCategory(_peakIout, "Status", null);
            setupRegCategory(_peakTemp1, "Status", null);
            setupRegCategory(_peakPin, "Status", null);

            setupRegCategory(_pmonControl, "Control", null);
            setupRegCategory(_pmonControlLiveStatus, "Privileged Registers", null);
            setupRegCategory(_pmonConfig, "Control", null);
            setupRegCategory(_alert1Config, "Control", null);
            setupRegCategory(_alert2Config, "Control", null);
            setupRegCategory(_deviceConfig, "Control", null);
            setupRegCategory(_hystLow, "Control", null);
            setupRegCategory(_hystHigh, "Control", null);
            setupRegCategory(_statusHyst, "Status", null);
            setupRegCategory(_statusGPIO, "Status", null);
            setupRegCategory(_restartTime, "Control", null);
            setupRegCategory(_startupLimit, "Limits", null);
            setupRegCategory(_energyMeter, "Status", null);
            // Runs after every base entry exists, so a subclass's additions see the full base map.
            doAppendCategories();
        }
    }
}
