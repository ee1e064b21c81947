using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using VisualHint.SmartPropertyGrid;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Chip model for ADM1276 and its variants
    ///  - ADM127X does not have fault logging register: MFR_FAULT_LOG_STATUS
    /// </summary>
    public class Adm1276ChipModel : ChipModel
    {
        /// <summary>
        /// True once the register set has been built for the current chip bag. It is cleared
        /// whenever a different bag is connected.
        /// </summary>
        bool _createdRegisters;

        /// <summary>
        /// Provide categories for registers
        /// </summary>
        protected Dictionary<RegisterModelBase, string[]> _registerCategories;

        /// <summary>
        /// List of registers for this chip model
        /// </summary>
        protected List<RegisterModelBase> _registers;

        /// <summary>
        /// Constructor that takes a chip bag
        /// </summary>
        /// <param name="bag">The chip prop bag</param>
        protected Adm1276ChipModel(PagePropertyBag bag)
        {
            // The list exists before setChipBag runs, so code reached from there can use it.
            // Registers are not created here; that happens in ConnectToPropBag.
            _registers = new List<RegisterModelBase>();
            setChipBag(bag);
        }

        /// <summary>
        /// (For subclasses) Constructor for plugins
        /// </summary>
        public Adm1276ChipModel()
        {
            // Leaves the chip bag unset. ConnectToPropBag must run before any register or category
            // is used.
            _registers = new List<RegisterModelBase>();
        }
        #region Private registers for descendants

        /// <summary>
        /// PMBUS_REVISION
        /// </summary>
        protected HexByteRegModel _pmbusRevision;

        /// <summary>
        /// CAPABILITY
        /// </summary>
        protected HexByteRegModel _capability;

        /// <summary>
        /// MFR_ID mfr. specific register
        /// </summary>
        protected AsciiRegModel _mfrId;

        /// <summary>
        /// MFR_MODEL mfr. specific register
        /// </summary>
        protected AsciiRegModel _mfrModel;

        /// <summary>
        /// MFR_REVISION mfr. specific register
        /// </summary>
        protected AsciiRegModel _mfrRevision;

        /// <summary>
        /// Chip status byte
        /// </summary>
        protected StatusByteRegModel _statusByte;

        /// <summary>
        /// Chip status word
        /// </summary>
        protected StatusWordRegModel _statusWord;

        /// <summary>
        /// Chip status vout
        /// </summary>
        protected StatusVoutRegModel _statusVout;

        /// <summary>
        /// Chip status iout
        /// </summary>
        protected StatusIoutRegModel _statusIout;

        /// <summary>
        /// Chip status input
        /// </summary>
        protected StatusInputRegModel _statusInput;

        /// <summary>
        /// mfr specific register
        /// </summary>
        protected Adm1275_6StatusMfrSpecificRegModel _statusMfrSpecific;

        /// <summary>
        /// mfr specific register that can be written to
        /// </summary>
        protected Adm127XOperationRegModel _operation;

        /// <summary>
        /// mfr specific register that can be written to
        /// </summary>
        protected Adm127XVoltageRegModel _voutOVWarnLimit;

        /// <summary>
        /// mfr specific register that can be written to
        /// </summary>
        protected Adm127XVoltageRegModel _voutUVWarnLimit;

        /// <summary>
        /// mfr specific register that can be written to
        /// </summary>
        protected Adm127XCurrentRegModel _ioutOCWarnLimit;

        /// <summary>
        /// mfr specific register that can be written to
        /// </summary>
        protected Adm127XCurrentRegModel _ioutWarn2Limit;

        /// <summary>
        /// mfr specific register that can be written to
        /// </summary>
        protected Adm127XVoltageRegModel _vinOVWarnLimit;

        /// <summary>
        /// mfr specific register that can be written to
        /// </summary>
        protected Adm127XVoltageRegModel _vinUVWarnLimit;

        /// <summary>
        /// mfr specific register that can be written to
        /// </summary>
        protected Adm127XPowerRegModel _pinOPWarnLimit;

        /// <summary>
        /// mfr specific register
        /// </summary>
        protected Adm127XVoltageRegModel _readVin;

        /// <summary>
        /// mfr specific register
        /// </summary>
        protected Adm127XVoltageRegModel _readVout;

        /// <summary>
        /// mfr specific register
        /// </summary>
        protected Adm127XCurrentRegModel _readIout;

        /// <summary>
        /// mfr specific register
        /// </summary>
        protected Adm127XPowerRegModel _readPin;

        /// <summary>
        /// mfr specific register
        /// </summary>
        protected Adm127XVoltageRegModel _peakVin;

        /// <summary>
        /// mfr specific register
        /// </summary>
        protected Adm127XVoltageRegModel _peakVout;

        /// <summary>
        /// mfr specific register
        /// </summary>
        protected Adm127XCurrentRegModel _peakIout;

        /// <summary>
        /// mfr specific register
        /// </summary>
        protected Adm127XPowerRegModel _peakPin;

        /// <summary>
        /// mfr specific register
        /// </summary>
        protected Adm127XPmonControlRegModel _pmonControl;

        /// <summary>
        /// mfr specific register value read via GPIO_MONITOR special command.
        /// </summary>
        protected Adm127XPmonControlRegModel _pmonControlLiveStatus;

        /// <summary>
        /// mfr specific register. Setting GPIO pin configuration.
        /// </summary>
        protected Adm1276PmonConfigRegModel _pmonConfig;

        /// <summary>
        /// mfr specific register. Alert2 register for ADM1276.
        /// </summary>
        protected Adm1276Alert2ConfigRegModel _alert2Config;

        /// <summary>
        /// mfr specific register 0xD9 in ADM127X/ADM1075
        /// </summary>
        protected Adm127XDeviceConfigByteRegModel _deviceConfig;

        /// <summary>
        /// mfr specific register 0xD9 in ADM127X
        /// </summary>
        protected Adm127XEnergyMeterRegModel _energyMeter;

        #endregion

        #region Properties

        /// <summary>
        /// PMBUS_REVISION
        /// </summary>
        [PropertyDisable]
        public HexByteRegModel PMBUS_REVISION
        {
            get { return _pmbusRevision; }
        }

        /// <summary>
        /// CAPABILITY
        /// </summary>
        [PropertyDisable]
        public HexByteRegModel CAPABILITY
        {
            get { return _capability; }
        }

        /// <summary>
        /// MFR_ID mfr. specific register
        /// </summary>
        [PropertyDisable()]
        public AsciiRegModel MFR_ID
        {
            get { return _mfrId; }
        }

        /// <summary>
        /// MFR_MODEL mfr. specific register
        /// </summary>
        [PropertyDisable()]
        public AsciiRegModel MFR_MODEL
        {
            get { return _mfrModel; }
        }

        /// <summary>
        /// MFR_REVISION mfr. specific register
        /// </summary>
        [PropertyDisable()]
        public AsciiRegModel MFR_REVISION
        {
            get { return _mfrRevision; }
        }

        /// <summary>
        /// Chip status byte
        /// </summary>
        [DisplayName("STATUS_BYTE")]
        public StatusByteRegModel STATUS_BYTE
        {
            get { return _statusByte; }
        }

        /// <summary>
        /// Chip status word
        /// </summary>
        [DisplayName("STATUS_WORD")]
        public StatusWordRegModel STATUS_WORD
        {
            get { return _statusWord; }
        }

        /// <summary>
        /// Chip status vout
        /// </summary>
        [DisplayName("STATUS_VOUT")]
        public StatusVoutRegModel STATUS_VOUT
        {
            get { return _statusVout; }
        }

        /// <summary>
        /// Chip status iout
        /// </summary>
        [DisplayName("STATUS_IOUT")]
        public StatusIoutRegModel STATUS_IOUT
        {
            get { return _statusIout; }
        }

        /// <summary>
        /// Chip status input
        /// </summary>
        [DisplayName("STATUS_INPUT")]
        public StatusInputRegModel STATUS_INPUT
        {
            get { return _statusInput; }
        }

        /// <summary>
        /// mfr specific register
        /// </summary>
        [DisplayName("STATUS_MFR_SPECIFIC")]
        public Adm1275_6StatusMfrSpecificRegModel STATUS_MFR_SPECIFIC_ADM127X
        {
            get { return _statusMfrSpecific; }
        }

        /// <summary>
        /// mfr specific register that can be written to
        /// </summary>
        [DisplayName("OPERATION")]
        public Adm127XOperationRegModel OPERATION_ADM127X
        {
            get { return _operation; }
            // Only the raw value is copied into the existing register object. The instance held in
            // the register list and the category map stays the same, so those lookups keep working
            // after an edit from the grid.
            set { _operation.UShortVal = value.UShortVal; }
        }

        /// <summary>
        /// mfr specific register that can be written to
        /// </summary>
        [DisplayName("VOUT_OV_WARN_LIMIT")]
        public Adm127XVoltageRegModel VOUT_OV_WARN_LIMIT_ADM127X
        {
            get { return _voutOVWarnLimit; }
            // Copies the raw value and keeps the existing register instance, as with OPERATION.
            set { _voutOVWarnLimit.UShortVal = value.UShortVal; }
        }

        /// <summary>
        /// mfr specific register that can be written to
        /// </summary>
        [DisplayName("VOUT_UV_WARN_LIMIT")]
        public Adm127XVoltageRegModel VOUT_UV_WARN_LIMIT_ADM127X
        {
            get { return _voutUVWarnLimit; }
            set { _voutUVWarnLimit.UShortVal = value.UShortVal; }
        }

        /// <summary>
        /// mfr specific register that can be written to
        /// </summary>        
        [DisplayName("IOUT_OC_WARN_LIMIT")]
        public Adm127XCurrentRegModel IOUT_OC_WARN_LIMIT_ADM127X
        {
            get { return _ioutOCWarnLimit; }
            set { _ioutOCWarnLimit.UShortVal = value.UShortVal; }
        }

        /// <summary>
        /// mfr specific register that can be written to
        /// </summary>  
        [DisplayName("IOUT_WARN2_LIMIT")]
        public Adm127XCurrentRegModel IOUT_WARN2_LIMIT_ADM127X
        {
            get { return _ioutWarn2Limit; }
            set { _ioutWarn2Limit.UShortVal = value.UShortVal; }
        }

        /// <summary>
        /// mfr specific register that can be written to
        /// </summary>  
        [DisplayName("VIN_OV_WARN_LIMIT")]
        public Adm127XVoltageRegModel VIN_OV_WARN_LIMIT_ADM127X
        {
            get { return _vinOVWarnLimit; }
            set { _vinOVWarnLimit.UShortVal = value.UShortVal; }
        }

        /// <summary>
        /// mfr specific register that can be written to
        /// </summary>
        [DisplayName("VIN_UV_WARN_LIMIT")]
        public Adm127XVoltageRegModel VIN_UV_WARN_LIMIT_ADM127X
        {
            get { return _vinUVWarnLimit; }
            set { _vinUVWarnLimit.UShortVal = value.UShortVal; }
        }

        /// <summary>
        /// mfr specific register that can be written to
        /// </summary>
        [DisplayName("PIN_OP_WARN_LIMIT")]
        public Adm127XPowerRegModel PIN_OP_WARN_LIMIT_ADM127X
        {
            get { return _pinOPWarnLimit; }
            set { _pinOPWarnLimit.UShortVal = value.UShortVal; }
        }

        /// <summary>
        /// mfr specific register
        /// </summary>
        [PropertyDisable()]
        public Adm127XVoltageRegModel READ_VIN_ADM127X
        {
            get { return _readVin; }
        }

        /// <summary>
        /// mfr specific register
        /// </summary>
        [PropertyDisable()]
        public Adm127XVoltageRegModel READ_VOUT_ADM127X
        {
            get { return _readVout; }
        }

        /// <summary>
        /// mfr specific register
        /// </summary>
        [PropertyDisable()]
        public Adm127XCurrentRegModel READ_IOUT_ADM127X
        {
            get { return _readIout; }
        }

        /// <summary>
        /// mfr specific register
        /// </summary>
        [PropertyDisable()]
        public Adm127XPowerRegModel READ_PIN_ADM127X
        {
            get { return _readPin; }
        }

        /// <summary>
        /// mfr specific register
        /// </summary>
        [PropertyDisable()]
        public Adm127XVoltageRegModel PEAK_VIN_ADM127X
        {
            get { return _peakVin; }
        }

        /// <summary>
        /// mfr specific register
        /// </summary>
        [PropertyDisable()]
        public Adm127XVoltageRegModel PEAK_VOUT_ADM127X
        {
            get { return _peakVout; }
        }

        /// <summary>
        /// mfr specific register
        /// </summary>
        [PropertyDisable()]
        public Adm127XCurrentRegModel PEAK_IOUT_ADM127X
        {
            get { return _peakIout; }
        }

        /// <summary>
        /// mfr specific register
        /// </summary>
        [PropertyDisable()]
        public Adm127XPowerRegModel PEAK_PIN_ADM127X
        {
            get { return _peakPin; }
        }

        /// <summary>
        /// mfr specific register.
        /// </summary>
        public Adm127XPmonControlRegModel PMON_CONTROL
        {
            get { return _pmonControl; }
            // Copies the raw value and keeps the existing register instance, as with the writable
            // limits.
            set { _pmonControl.UShortVal = value.UShortVal; }
        }

        /// <summary>
        /// GPIO_MONITOR read value
        /// </summary>
        public Adm127XPmonControlRegModel PMON_CONTROL_LIVE_STATUS
        {
            get { return _pmonControlLiveStatus; }
            // Writable like the other PMON registers, and it copies only the raw value into the
            // existing instance.
            set { _pmonControlLiveStatus.UShortVal = value.UShortVal; }
        }

        /// <summary>
        /// PMON config byte
        /// </summary>
        public Adm1276PmonConfigRegModel PMON_CONFIG_BYTE
        {
            get { return _pmonConfig; }
            set { _pmonConfig.UShortVal = value.UShortVal; }
        }

        /// <summary>
        /// ALERT2 Config byte
        /// </summary>
        public Adm1276Alert2ConfigRegModel ALERT2_CONFIG
        {
            get { return _alert2Config; }
            set { _alert2Config.UShortVal = value.UShortVal; }
        }

        /// <summary>
        /// Byte 1 of device config register, not available in ADM1075
        /// </summary>
        public Adm127XDeviceConfigByteRegModel DEVICE_CONFIG_BYTE
        {
            get { return _deviceConfig; }
            set { _deviceConfig.UShortVal = value.UShortVal; }
        }

        /// <summary>
        /// Energy meter
        /// </summary>
        public Adm127XEnergyMeterRegModel ENERGY
        {
            get { return _energyMeter; }
        }

        /// <summary>
        /// Get chip registers
        /// </summary>
        public override RegisterModelBase[] Registers
        {
            // Returns a new array on each call, so callers cannot add to or remove from the
            // internal list. The register objects inside are still shared.
            get { return _registers.ToArray(); }
        }
        #endregion

        /// <summary>
        /// For ADM1275/6/7 this is hard-coded false since there is no
        /// MFR_FAULT_LOG_STATUS register
        /// </summary>
        [Browsable(false)]
        public bool AnyFaultLogsPresent
        {
            // No fault log is read for this family, so this always reports none.
            get { return false; }
        }

        /// <summary>
        /// Return a category associated with the given register
        /// </summary>
        /// <param name="model">Register to query</param>
        /// <returns>Primary category for register</returns>
        public override string GetRegCategory(RegisterModelBase model)
        {
            if (_registerCategories == null)
            {
                // Categories are built lazily on first query, from the register fields as they
                // stand at that moment. The registers must already exist, or a null key reaches
                // Dictionary.Add and it throws.
                createBaseCategories();
            }
            // The category map is keyed by register instance, so only registers created by this
            // model are found; any other instance makes the dictionary lookup throw
            // KeyNotFoundException. Index 0 is always the primary category, because
            // setupRegCategory puts it first.
            return _registerCategories[model][0];
        }

        /// <summary>
        /// Get all categories associated with a reg
        /// </summary>
        /// <param name="model">Register to query</param>
        /// <returns>List of reg categories, primary is first</returns>
        public override IEnumerable<string> GetRegCategories(RegisterModelBase model)
        {
            if (_registerCategories == null)
            {
                // Built lazily, the same way as in GetRegCategory.
                createBaseCategories();
            }
            // Yields the primary category first, then the secondary category if one was set.
            foreach (string cat in _registerCategories[model])
                yield return cat;
        }

        public override void ConnectToPropBag(PagePropertyBag bag)
        {
            // Reconnecting to the same bag is a no-op, so registers and their current values are
            // kept.
            if (GetChipBag != bag)
            {
                setChipBag(bag);
                // The flag is cleared before createRegisters so the registers are rebuilt against
                // the new bag. Without this, the guard in createRegisters would keep the register
                // objects built for the previous bag.
                _createdRegisters = false;
                createRegisters();
                _registerCategories = null;
            }
        }

        /// <summary>
        /// Allow derived classes to setup their own register categories
        /// </summary>
        protected virtual void doAppendCategories()
        {
        }

        /// <summary>
        /// Builds the registers at most once per connected bag.
        /// </summary>
        protected void createRegisters()
        {
            // Guard so that repeated calls do not replace register instances that the property
            // grid and the category map already hold by reference.
            if (!_createdRegisters)
            {
                doCreateBaseRegisters();
                _createdRegisters = true;
            }
        }        

        /// <summary>
        /// Create  all the registers
        /// </summary>
        protected void doCreateBaseRegisters()
        {
            // Clearing first keeps the list to one instance per register when it is rebuilt for a
            // new bag.
            _registers.Clear();

            // Every register is built from the field/value pair that the current chip bag supplies
            // for its command, so a bag must be set before this runs. The public constructor does
            // not set one.
            _pmbusRevision = new HexByteRegModel(getPmbusFieldValuePair(CltPmbusCommand.PMBUS_REVISION));
            _capability = new HexByteRegModel(getPmbusFieldValuePair(CltPmbusCommand.CAPABILITY));
            _mfrId = new AsciiRegModel(getPmbusFieldValuePair(CltPmbusCommand.MFR_ID));
            _mfrModel = new AsciiRegModel(getPmbusFieldValuePair(CltPmbusCommand.MFR_MODEL));
            _mfrRevision = new AsciiRegModel(getPmbusFieldValuePair(CltPmbusCommand.MFR_REVISION));
            _statusByte = new StatusByteRegModel(getPmbusFieldValuePair(CltPmbusCommand.STATUS_BYTE));
            _statusWord = new StatusWordRegModel(getPmbusFieldValuePair(CltPmbusCommand.STATUS_WORD));
            _statusVout = new StatusVoutRegModel(getPmbusFieldValuePair(CltPmbusCommand.STATUS_VOUT));
            _statusIout = new StatusIoutRegModel(getPmbusFieldValuePair(CltPmbusCommand.STATUS_IOUT));
            _statusInput = new StatusInputRegModel(getPmbusFieldValuePair(CltPmbusCommand.STATUS_INPUT));
            _statusMfrSpecific = new Adm1275_6StatusMfrSpecificRegModel(getPmbusFieldValuePair(CltPmbusCommand.STATUS_MFR_SPECIFIC_ADM127X));
            _operation = new Adm127XOperationRegModel(getPmbusFieldValuePair(CltPmbusCommand.OPERATION_ADM127X));
            _voutOVWarnLimit = new Adm127XVoltageRegModel(getPmbusFieldValuePair(CltPmbusCommand.VOUT_OV_WARN_LIMIT_ADM127X));
            _voutUVWarnLimit = new Adm127XVoltageRegModel(getPmbusFieldValuePair(CltPmbusCommand.VOUT_UV_WARN_LIMIT_ADM127X));
            _ioutOCWarnLimit = new Adm127XCurrentRegModel(getPmbusFieldValuePair(CltPmbusCommand.IOUT_OC_WARN_LIMIT_ADM127X));
            _ioutWarn2Limit = new Adm127XCurrentRegModel(getPmbusFieldValuePair(CltPmbusCommand.IOUT_WARN2_LIMIT_ADM127X));
            _vinOVWarnLimit = new Adm127XVoltageRegModel(getPmbusFieldValuePair(CltPmbusCommand.VIN_OV_WARN_LIMIT_ADM127X));
            _vinUVWarnLimit = new Adm127XVoltageRegModel(getPmbusFieldValuePair(CltPmbusCommand.VIN_UV_WARN_LIMIT_ADM127X));
            _pinOPWarnLimit = new Adm127XPowerRegModel(getPmbusFieldValuePair(CltPmbusCommand.PIN_OP_WARN_LIMIT_ADM127X));
            _readVin = new Adm127XVoltageRegModel(getPmbusFieldValuePair(CltPmbusCommand.READ_VIN_ADM127X));
            _readVout = new Adm127XVoltageRegModel(getPmbusFieldValuePair(CltPmbusCommand.READ_VOUT_ADM127X));
            _readIout = new Adm127XCurrentRegModel(getPmbusFieldValuePair(CltPmbusCommand.READ_IOUT_ADM127X));
            _readPin = new Adm127XPowerRegModel(getPmbusFieldValuePair(CltPmbusCommand.READ_PIN_ADM127X));
            _peakVin = new Adm127XVoltageRegModel(getPmbusFieldValuePair(CltPmbusCommand.PEAK_VIN_ADM127X));
            _peakVout = new Adm127XVoltageRegModel(getPmbusFieldValuePair(CltPmbusCommand.PEAK_VOUT_ADM127X));
            _peakIout = new Adm127XCurrentRegModel(getPmbusFieldValuePair(CltPmbusCommand.PEAK_IOUT_ADM127X));
            _peakPin = new Adm127XPowerRegModel(getPmbusFieldValuePair(CltPmbusCommand.PEAK_PIN_ADM127X));
            _pmonControl = new Adm127XPmonControlRegModel(getPmbusFieldValuePair(CltPmbusCommand.PMON_CONTROL));
            // Shares the PMON_CONTROL model type but reads a separate command, so the live
            // GPIO_MONITOR state and the configured control value are kept as distinct registers.
            _pmonControlLiveStatus = new Adm127XPmonControlRegModel(getPmbusFieldValuePair(CltPmbusCommand.PMON_CONTROL_LIVE_STATUS));
            _pmonConfig = new Adm1276PmonConfigRegModel(getPmbusFieldValuePair(CltPmbusCommand.PMON_CONFIG_BYTE));
            _alert2Config = new Adm1276Alert2ConfigRegModel(getPmbusFieldValuePair(CltPmbusCommand.ALERT2_CONFIG));
            _deviceConfig = new Adm127XDeviceConfigByteRegModel(getPmbusFieldValuePair(CltPmbusCommand.DEVICE_CONFIG_BYTE));
            // The energy meter register is built from the READ_EIN_EXT command.
            _energyMeter = new Adm127XEnergyMeterRegModel(getPmbusFieldValuePair(CltPmbusCommand.READ_EIN_EXT_ADM127X));

            // The order of these Add calls is the order returned by Registers.
            _registers.Add(_pmbusRevision);
            _registers.Add(_capability);
            _registers.Add(_mfrId);
            _registers.Add(_mfrModel);
            _registers.Add(_mfrRevision);
            _registers.Add(_statusByte);
            _registers.Add(_statusWord);
            _registers.Add(_statusVout);
            _registers.Add(_statusIout);
            _registers.Add(_statusInput);
            _registers.Add(_statusMfrSpecific);
            _registers.Add(_operation);
            _registers.Add(_voutOVWarnLimit);
            _registers.Add(_voutUVWarnLimit);
            _registers.Add(_ioutOCWarnLimit);
            _registers.Add(_ioutWarn2Limit);
            _registers.Add(_vinOVWarnLimit);
            _registers.Add(_vinUVWarnLimit);
            _registers.Add(_pinOPWarnLimit);
            _registers.Add(_readVin);
            _registers.Add(_readVout);
            _registers.Add(_readIout);
            _registers.Add(_readPin);
            _registers.Add(_peakVin);
            _registers.Add(_peakVout);
            _registers.Add(_peakIout);
            _registers.Add(_peakPin);
            _registers.Add(_pmonControl);
            _registers.Add(_pmonControlLiveStatus);
            _registers.Add(_pmonConfig);
            _registers.Add(_alert2Config);
            _registers.Add(_deviceConfig);
            _registers.Add(_energyMeter);

            // Requires a chip bag to be set, like the register construction above.
            var mfrType = GetChipBag.MfrType;
        }

        /// <summary>
        /// Setup a primary, secondary category
        /// </summary>
        /// <param name="reg">Register to setup</param>
        /// <param name="primaryCategory">Primary category</param>
        /// <param name="secondaryCategory">Secondary category</param>
        protected void setupRegCategory(RegisterModelBase reg, string primaryCategory, string secondaryCategory)
        {
            var cat = new List<string>();
            cat.Add(primaryCategory);
            // A null or empty secondary category is dropped rather than stored, so callers get a
            // single-element array instead of an empty string.
            if (!string.IsNullOrEmpty(secondaryCategory))
            {
                cat.Add(secondaryCategory);
            }
            // Throws if the register is already present or is null. The array holds one entry when
            // no secondary category is given, and two otherwise.
            _registerCategories.Add(reg, cat.ToArray());
        }

        /// <summary>
        /// Create all the base registers
        /// </summary>
        private void createBaseCategories()
        {
            // The map is filled once. A register passed to setupRegCategory a second time makes
            // Dictionary.Add throw, so each register appears exactly once here and in
            // doAppendCategories.
            _registerCategories = new Dictionary<RegisterModelBase, string[]>();
            setupRegCategory(_pmbusRevision, "PMBUS", null);
            setupRegCategory(_capability, "PMBUS", null);
            setupRegCategory(_mfrId, "PMBUS", null);
            setupRegCategory(_mfrModel, "PMBUS", null);
            setupRegCategory(_mfrRevision, "PMBUS", null);
            setupRegCategory(_statusByte, "Status", null);
            setupRegCategory(_statusWord, "Status", null);
            setupRegCategory(_statusVout, "Status", null);
            setupRegCategory(_statusIout, "Status", null);
            setupRegCategory(_statusInput, "Status", null);
            setupRegCategory(_statusMfrSpecific, "Status", null);
            setupRegCategory(_operation, "PMBUS", null);
            setupRegCategory(_voutOVWarnLimit, "Limits", null);
            setupRegCategory(_voutUVWarnLimit, "Limits", null);
            setupRegCategory(_ioutOCWarnLimit, "Limits", null);
            setupRegCategory(_ioutWarn2Limit, "Limits", null);
            setupRegCategory(_vinOVWarnLimit, "Limits", null);
            setupRegCategory(_vinUVWarnLimit, "Limits", null);
            setupRegCategory(_pinOPWarnLimit, "Limits", null);
            setupRegCategory(_readVin, "Readback", null);
            setupRegCategory(_readVout, "Readback", null);
            setupRegCategory(_readIout, "Readback", null);
            setupRegCategory(_readPin, "Readback", null);
            setupRegCategory(_peakVin, "Readback", null);
            setupRegCategory(_peakVout, "Readback", null);
            setupRegCategory(_peakIout, "Readback", null);
            setupRegCategory(_peakPin, "Readback", null);
            setupRegCategory(_pmonControl, "PMBUS", null);
            setupRegCategory(_pmonControlLiveStatus, "GPIO fault pin", null);
            setupRegCategory(_pmonConfig, "PMBUS", null);
            setupRegCategory(_alert2Config, "PMBUS", null);
            setupRegCategory(_deviceConfig, "PMBUS", null);
            setupRegCategory(_energyMeter, "Energy Meter", null);
            // Runs after the base entries, so a derived class can categorise its own extra
            // registers. It must not add a base register again, because Dictionary.Add rejects
            // duplicate keys.
            doAppendCategories();
        }
    }
}
