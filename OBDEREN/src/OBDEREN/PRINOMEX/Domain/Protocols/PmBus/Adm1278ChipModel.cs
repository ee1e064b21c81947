using System.Collections.Generic;
using OBDEREN.PRINOMEX.PropertyStuff;
using Linear.Common.Interfaces;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>A model for the ADM1278 device.</summary>
    public class Adm1278ChipModel : ChipModel
    {
        /// <summary>Constructor.</summary>
        /// <param name="bag">The bag.</param>
        protected Adm1278ChipModel(PagePropertyBag bag)
        {
            // This constructor sets the bag but does not create registers. The list stays empty
            // and the register properties return null until createRegisters runs.
            _registers = new List<RegisterModelBase>();
            setChipBag(bag);
        }

        /// <summary>Initializes a new instance of the <see cref="Adm1278ChipModel"/> class.</summary>
        public Adm1278ChipModel()
        {
            // No bag is set here. ConnectToPropBag must supply one before registers can be
            // created, since creation reads GetChipBag.
            _registers = new List<RegisterModelBase>();
        }

        /// <summary>Gets the PMBus revision.</summary>
        /// <value>The PMBus revision.</value>
        [VisualHint.SmartPropertyGrid.PropertyDisable]
        public HexByteRegModel PMBUS_REVISION
        {
            get { return _pmbusRevision; }
        }

        /// <summary>Gets the bus communication capabilite.</summary>
        /// <value>The bus communication capabilite.</value>
        [VisualHint.SmartPropertyGrid.PropertyDisable]
        public HexByteRegModel CAPABILITY
        {
            get { return _capability; }
        }

        /// <summary>Gets the manufacturer identifier.</summary>
        /// <value>The manufacturer identifier.</value>
        [VisualHint.SmartPropertyGrid.PropertyDisable]
        public AsciiRegModel MFR_ID
        {
            get { return _mfrId; }
        }

        /// <summary>Gets the device's name.</summary>
        /// <value>The device's name.</value>
        [VisualHint.SmartPropertyGrid.PropertyDisable]
        public AsciiRegModel MFR_MODEL
        {
            get { return _mfrModel; }
        }

        /// <summary>Gets the device's firmware revision.</summary>
        /// <value>The device's firmware revision.</value>
        [VisualHint.SmartPropertyGrid.PropertyDisable]
        public AsciiRegModel MFR_REVISION
        {
            get { return _mfrRevision; }
        }

        /// <summary>Gets the device's firmware creation date.</summary>
        /// <value>The device's firmware creation date.</value>
        public AsciiRegModel MFR_DATE
        {
            // Unlike the other identification registers, this one has no PropertyDisable
            // attribute. It still has no setter, so the model object itself cannot be replaced
            // through the property.
            get { return _mfrDate; }
        }

        /// <summary>Gets the status of the device.</summary>
        /// <value>The device status.</value>
        [System.ComponentModel.DisplayName("STATUS_BYTE")]
        public StatusByteRegModel STATUS_BYTE
        {
            get { return _statusByte; }
        }

        /// <summary>Gets the device status word.</summary>
        /// <value>The device status word.</value>
        [System.ComponentModel.DisplayName("STATUS_WORD")]
        public StatusWordRegModel STATUS_WORD
        {
            get { return _statusWord; }
        }

        /// <summary>Gets the voltage output status.</summary>
        /// <value>The voltage output status.</value>
        [System.ComponentModel.DisplayName("STATUS_VOUT")]
        public StatusVoutRegModel STATUS_VOUT
        {
            get { return _statusVout; }
        }

        /// <summary>Gets the current output status.</summary>
        /// <value>The current output status.</value>
        [System.ComponentModel.DisplayName("STATUS_IOUT")]
        public StatusIoutRegModel STATUS_IOUT
        {
            get { return _statusIout; }
        }

        /// <summary>Gets the input status.</summary>
        /// <value>The input status.</value>
        [System.ComponentModel.DisplayName("STATUS_INPUT")]
        public StatusInputRegModel STATUS_INPUT
        {
            get { return _statusInput; }
        }

        /// <summary>Gets the temperature status.</summary>
        /// <value>The temperature status.</value>
        [System.ComponentModel.DisplayName("STATUS_TEMPERATURE")]
        public StatusTemperatureRegModel STATUS_TEMP_GLOBAL
        {
            // The property name and the command differ from the grid label. The label comes from
            // DisplayName, so renaming the property does not change what the grid shows.
            get { return _statusTemperature; }
        }

        /// <summary>Gets the communication error status.</summary>
        /// <value>The communication error status.</value>
        [System.ComponentModel.DisplayName("STATUS_CML")]
        public StatusCmlRegModel STATUS_CML
        {
            // This property is only meaningful for the Adm1281 variant. For other variants no
            // model is created for it in doCreateBaseRegisters.
            get { return _statusCml; }
        }

        /// <summary>Gets the manufacturer specific status.</summary>
        /// <value>The manufacturer specific status.</value>
        [System.ComponentModel.DisplayName("STATUS_MFR_SPECIFIC")]
        public Adm127XStatusMfrSpecificRegModel STATUS_MFR_SPECIFIC_ADM127X
        {
            get { return _statusMfrSpecific; }
        }

        /// <summary>Gets or sets the enable.</summary>
        /// <value>The enable.</value>
        [System.ComponentModel.DisplayName("OPERATION")]
        public Adm127XOperationRegModel OPERATION_ADM127X
        {
            get { return _operation; }
            // The setter copies only UShortVal into the existing model instead of replacing it.
            // This keeps the instance that the category map and the grid hold, and a null value
            // throws NullReferenceException.
            set { _operation.UShortVal = value.UShortVal; }
        }

        /// <summary>Gets or sets the overvoltage warning threshold.</summary>
        /// <value>The overvoltage warning thresold.</value>
        [System.ComponentModel.DisplayName("VOUT_OV_WARN_LIMIT")]
        public Adm127XVoltageRegModel VOUT_OV_WARN_LIMIT_ADM127X
        {
            get { return _voutOVWarnLimit; }
            // As with OPERATION, only the raw word is copied, so the limit model instance stays
            // the same one the categories are keyed on.
            set { _voutOVWarnLimit.UShortVal = value.UShortVal; }
        }

        /// <summary>Gets or sets the undervoltage warning threshold.</summary>
        /// <value>The undervoltage warning threshold.</value>
        [System.ComponentModel.DisplayName("VOUT_UV_WARN_LIMIT")]
        public Adm127XVoltageRegModel VOUT_UV_WARN_LIMIT_ADM127X
        {
            get { return _voutUVWarnLimit; }
            set { _voutUVWarnLimit.UShortVal = value.UShortVal; }
        }

        /// <summary>Gets or sets the overcurrent warning threshold.</summary>
        /// <value>The overcurrent warning threshold.</value>
        [System.ComponentModel.DisplayName("IOUT_OC_WARN_LIMIT")]
        public Adm127XCurrentRegModel IOUT_OC_WARN_LIMIT_ADM127X
        {
            get { return _ioutOCWarnLimit; }
            set { _ioutOCWarnLimit.UShortVal = value.UShortVal; }
        }

        /// <summary>Gets or sets the over temperature fault threshold.</summary>
        /// <value>The over temperature fault threshold.</value>
        [System.ComponentModel.DisplayName("OT_FAULT_LIMIT")]
        public Adm127XTempRegModel OT_FAULT_LIMIT_ADM127X
        {
            get { return _otFaultLimit; }
            set { _otFaultLimit.UShortVal = value.UShortVal; }
        }

        /// <summary>Gets or sets the over temperature warning threshold.</summary>
        /// <value>The over temperature warning threshold.</value>
        [System.ComponentModel.DisplayName("OT_WARN_LIMIT")]
        public Adm127XTempRegModel OT_WARN_LIMIT_ADM127X
        {
            get { return _otWarnLimit; }
            set { _otWarnLimit.UShortVal = value.UShortVal; }
        }

        /// <summary>Gets or sets the input over voltage warning threshold.</summary>
        /// <value>The input over voltage warning threshold.</value>
        [System.ComponentModel.DisplayName("VIN_OV_WARN_LIMIT")]
        public Adm127XVoltageRegModel VIN_OV_WARN_LIMIT_ADM127X
        {
            get { return _vinOVWarnLimit; }
            set { _vinOVWarnLimit.UShortVal = value.UShortVal; }
        }

        /// <summary>Gets or sets the input under voltage warning threshold.</summary>
        /// <value>The input under voltage warning threshold.</value>
        [System.ComponentModel.DisplayName("VIN_UV_WARN_LIMIT")]
        public Adm127XVoltageRegModel VIN_UV_WARN_LIMIT_ADM127X
        {
            get { return _vinUVWarnLimit; }
            set { _vinUVWarnLimit.UShortVal = value.UShortVal; }
        }

        /// <summary>Gets or sets the input power warning threshold.</summary>
        /// <value>The input power warning threshold.</value>
        [System.ComponentModel.DisplayName("PIN_OP_WARN_LIMIT")]
        public Adm127XPowerRegModel PIN_OP_WARN_LIMIT_ADM127X
        {
            get { return _pinOPWarnLimit; }
            set { _pinOPWarnLimit.UShortVal = value.UShortVal; }
        }

        /// <summary>Gets the input voltage.</summary>
        /// <value>The input voltage.</value>
        [VisualHint.SmartPropertyGrid.PropertyDisable]
        public Adm127XVoltageRegModel READ_VIN_ADM127X
        {
            get { return _readVin; }
        }

        /// <summary>Gets the output voltage.</summary>
        /// <value>The output voltage.</value>
        [VisualHint.SmartPropertyGrid.PropertyDisable]
        public Adm127XVoltageRegModel READ_VOUT_ADM127X
        {
            get { return _readVout; }
        }

        /// <summary>Gets the output current.</summary>
        /// <value>The output current.</value>
        [VisualHint.SmartPropertyGrid.PropertyDisable]
        public Adm127XCurrentRegModel READ_IOUT_ADM127X
        {
            get { return _readIout; }
        }

        /// <summary>Gets the onboard temperature.</summary>
        /// <value>The onboard temperature.</value>
        [VisualHint.SmartPropertyGrid.PropertyDisable]
        public Adm127XTempRegModel READ_TEMP1_ADM127X
        {
            get { return _readTemp1; }
        }

        /// <summary>Gets the input power.</summary>
        /// <value>The input power.</value>
        [VisualHint.SmartPropertyGrid.PropertyDisable]
        public Adm127XPowerRegModel READ_PIN_ADM127X
        {
            get { return _readPin; }
        }

        /// <summary>Gets the peak input voltage.</summary>
        /// <value>The peak input voltage.</value>
        [VisualHint.SmartPropertyGrid.PropertyDisable]
        public Adm127XVoltageRegModel PEAK_VIN_ADM127X
        {
            get { return _peakVin; }
        }

        /// <summary>Gets the peak output voltage.</summary>
        /// <value>The peak output voltage.</value>
        [VisualHint.SmartPropertyGrid.PropertyDisable]
        public Adm127XVoltageRegModel PEAK_VOUT_ADM127X
        {
            get { return _peakVout; }
        }

        /// <summary>Gets the peak output current.</summary>
        /// <value>The peak output current.</value>
        [VisualHint.SmartPropertyGrid.PropertyDisable]
        public Adm127XCurrentRegModel PEAK_IOUT_ADM127X
        {
            get { return _peakIout; }
        }

        /// <summary>Gets the peak temperature.</summary>
        /// <value>The peak temperature.</value>
        [VisualHint.SmartPropertyGrid.PropertyDisable]
        public Adm127XTempRegModel PEAK_TEMP_ADM127X
        {
            get { return _peakTemp1; }
        }

        /// <summary>Gets the peak input power.</summary>
        /// <value>The peak input power.</value>
        [VisualHint.SmartPropertyGrid.PropertyDisable]
        public Adm127XPowerRegModel PEAK_PIN_ADM127X
        {
            get { return _peakPin; }
        }

        /// <summary>Gets or sets the power monitor control.</summary>
        /// <value>The power monitor control.</value>
        public Adm127XPmonControlRegModel PMON_CONTROL
        {
            get { return _pmonControl; }
            // Copies the raw word into the existing model so that the instance identity used as a
            // category key is kept.
            set { _pmonControl.UShortVal = value.UShortVal; }
        }

        /// <summary>Gets or sets the live status of the pmon control.</summary>
        /// <value>The pmon control's live status.</value>
        public Adm127XPmonControlRegModel PMON_CONTROL_LIVE_STATUS
        {
            get { return _pmonControlLiveStatus; }
            // Uses the same model type as PMON_CONTROL but is backed by a different command, and
            // it is grouped under live readings rather than configuration.
            set { _pmonControlLiveStatus.UShortVal = value.UShortVal; }
        }

        /// <summary>Gets or sets the settings for the readings to take.</summary>
        /// <value>The readings to take.</value>
        public Adm127XPmonConfigRegModel PMON_CONFIG_WORD
        {
            get { return _pmonConfig; }
            set { _pmonConfig.UShortVal = value.UShortVal; }
        }

        /// <summary>Gets or sets the configuration of alert1 pin.</summary>
        /// <value>The alert1 configuration.</value>
        public Adm127XAlert1ConfigRegModel ALERT1_CONFIG
        {
            get { return _alert1Config; }
            set { _alert1Config.UShortVal = value.UShortVal; }
        }

        /// <summary>Gets or sets the configuration of alert2 pin.</summary>
        /// <value>The alert2 configuration.</value>
        public Adm127XAlert2ConfigRegModel ALERT2_CONFIG
        {
            get { return _alert2Config; }
            set { _alert2Config.UShortVal = value.UShortVal; }
        }

        /// <summary>Gets or sets the device configurations.</summary>
        /// <value>The device configurations.</value>
        public Adm1278DeviceConfigRegModel DEVICE_CONFIG_WORD
        {
            get { return _deviceConfig; }
            set { _deviceConfig.UShortVal = value.UShortVal; }
        }

        /// <summary>Gets or sets the lower threshold.</summary>
        /// <value>The lowerthreshold.</value>
        public Adm127XHysteresisRegModel HYSTERESIS_LOW
        {
            get { return _hystLow; }
            set { _hystLow.UShortVal = value.UShortVal; }
        }

        /// <summary>Gets or sets the higher threshold.</summary>
        /// <value>The higher threshold.</value>
        public Adm127XHysteresisRegModel HYSTERESIS_HIGH
        {
            get { return _hystHigh; }
            set { _hystHigh.UShortVal = value.UShortVal; }
        }

        /// <summary>Gets or sets the hysteresis of the status bits.</summary>
        /// <value>The status hysteresis.</value>
        public Adm127XStatusHysteresisRegModel STATUS_HYSTERESIS
        {
            get { return _statusHyst; }
            set { _statusHyst.UShortVal = value.UShortVal; }
        }

        /// <summary>Gets or sets the start up limit.</summary>
        /// <value>The start up current limit.</value>
        public Adm127XStartupIoutLimitRegModel STRT_UP_IOUT_LIM
        {
            get { return _startupLimit; }
            set { _startupLimit.UShortVal = value.UShortVal; }
        }

        /// <summary>Gets the energy meter.</summary>
        /// <value>The energy meter.</value>
        public Adm127XEnergyMeterRegModel ENERGY
        {
            get { return _energyMeter; }
        }

        /// <summary>Gets an array of all register models.</summary>
        /// <value>An array of all register models.</value>
        public override RegisterModelBase[] Registers
        {
            // ToArray returns a new array on every read, so callers can change the array without
            // affecting the internal list. Repeated reads in a loop allocate each time.
            get { return _registers.ToArray(); }
        }

        /// <summary>Gets a value indicating whether any fault logs are present.</summary>
        /// <value>Always false.</value>
        [System.ComponentModel.Browsable(false)]
        public bool AnyFaultLogsPresent
        {
            get
            {
                // No fault log source exists for this chip, so this is constant. Browsable(false)
                // keeps it off the property grid.
                return false;
            }
        }

        /// <summary>Gets the category under which the register's property will be placed in the UI.</summary>
        /// <param name="model">The model.</param>
        /// <returns>The register category.</returns>
        public override string GetRegCategory(RegisterModelBase model)
        {
            // Categories are built lazily on first query. By then the register fields must already
            // be assigned, because a null key makes the dictionary throw ArgumentNullException.
            if (_registerCategories == null)
            {
                createBaseCategories();
            }

            // Index 0 is the primary category. The dictionary is keyed by register instance, so a
            // register created after the categories were built is not found, and the indexer
            // throws KeyNotFoundException.
            return _registerCategories[model][0];
        }

        /// <summary>Gets the categories that the model belongs in.</summary>
        /// <param name="model">The model.</param>
        /// <returns>The categories.</returns>
        public override IEnumerable<string> GetRegCategories(RegisterModelBase model)
        {
            if (_registerCategories == null)
            {
                createBaseCategories();
            }

            // Because this is an iterator, nothing here runs at the call. The lazy category build
            // and any missing-key exception happen on the first MoveNext.
            foreach (var category in _registerCategories[model])
            {
                yield return category;
            }
        }

        /// <summary>Reset the bag to one from a new page.</summary>
        /// <param name="bag">The bag.</param>
        public override void ConnectToPropBag(PagePropertyBag bag)
        {
            // Reconnecting to the bag already held does nothing, so the existing register
            // instances and their categories stay in place.
            if (GetChipBag != bag)
            {
                // The bag is set before registers are rebuilt, because doCreateBaseRegisters reads
                // GetChipBag.MfrType to decide which registers exist.
                setChipBag(bag);

                // signal for a new construction
                _createdRegisters = false;
                // The old category map is keyed by the register instances being replaced, so it is
                // dropped and rebuilt on the next category query.
                _registerCategories = null;
                createRegisters();
            }
        }

        /// <summary>Appends the further categories.</summary>
        protected virtual void doAppendCategories()
        {
        }

        /// <summary>Creates the registers.</summary>
        protected void createRegisters()
        {
            // This guard makes repeated calls cheap and keeps the register instances stable.
            // Stable instances matter because categories and grid bindings refer to them.
            if (_createdRegisters)
            {
                return;
            }

            doCreateBaseRegisters();
            // The flag is set only after every model is created and listed. If creation throws
            // partway, the next call tries again.
            _createdRegisters = true;
        }

        /// <summary>Creates the base registers.</summary>
        protected void doCreateBaseRegisters()
        {
            // Clearing first keeps a rebuild from appending a second copy of every register to the
            // list.
            _registers.Clear();

            // indentification
            _pmbusRevision = new HexByteRegModel(getPmbusFieldValuePair(CltPmbusCommand.PMBUS_REVISION));
            _capability = new HexByteRegModel(getPmbusFieldValuePair(CltPmbusCommand.CAPABILITY));
            _mfrId = new AsciiRegModel(getPmbusFieldValuePair(CltPmbusCommand.MFR_ID));
            _mfrModel = new AsciiRegModel(getPmbusFieldValuePair(CltPmbusCommand.MFR_MODEL));
            _mfrRevision = new AsciiRegModel(getPmbusFieldValuePair(CltPmbusCommand.MFR_REVISION));
            _mfrDate = new AsciiRegModel(getPmbusFieldValuePair(CltPmbusCommand.MFR_DATE));

            // status
            _statusByte = new StatusByteRegModel(getPmbusFieldValuePair(CltPmbusCommand.STATUS_BYTE));
            _statusWord = new StatusWordRegModel(getPmbusFieldValuePair(CltPmbusCommand.STATUS_WORD));
            _statusVout = new StatusVoutRegModel(getPmbusFieldValuePair(CltPmbusCommand.STATUS_VOUT));
            _statusIout = new StatusIoutRegModel(getPmbusFieldValuePair(CltPmbusCommand.STATUS_IOUT));
            _statusInput = new StatusInputRegModel(getPmbusFieldValuePair(CltPmbusCommand.STATUS_INPUT));
            _statusTemperature = new StatusTemperatureRegModel(getPmbusFieldValuePair(CltPmbusCommand.STATUS_TEMP_GLOBAL));
            // This MfrType test must match the ones that add the register to the list and give it
            // a category. If the three disagree, a listed register can have no category entry, or
            // a null or stale one can be registered.
            if (GetChipBag.MfrType == eMfrType.Adm1281)
            {
                // Only this variant creates a communication-status model. For other types the
                // field is not assigned here.
                _statusCml = new StatusCmlRegModel(getPmbusFieldValuePair(CltPmbusCommand.STATUS_CML));
            }

            // adm127X specific
            _statusMfrSpecific = new Adm127XStatusMfrSpecificRegModel(getPmbusFieldValuePair(CltPmbusCommand.STATUS_MFR_SPECIFIC_ADM127X));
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
            // The temperature reading and its peak both use the Temp model type, but each is bound
            // to its own command.
            _readTemp1 = new Adm127XTempRegModel(getPmbusFieldValuePair(CltPmbusCommand.READ_TEMP1_ADM127X));
            _readPin = new Adm127XPowerRegModel(getPmbusFieldValuePair(CltPmbusCommand.READ_PIN_ADM127X));
            _peakVin = new Adm127XVoltageRegModel(getPmbusFieldValuePair(CltPmbusCommand.PEAK_VIN_ADM127X));
            _peakVout = new Adm127XVoltageRegModel(getPmbusFieldValuePair(CltPmbusCommand.PEAK_VOUT_ADM127X));
            _peakIout = new Adm127XCurrentRegModel(getPmbusFieldValuePair(CltPmbusCommand.PEAK_IOUT_ADM127X));
            _peakTemp1 = new Adm127XTempRegModel(getPmbusFieldValuePair(CltPmbusCommand.PEAK_TEMP_ADM127X));
            _peakPin = new Adm127XPowerRegModel(getPmbusFieldValuePair(CltPmbusCommand.PEAK_PIN_ADM127X));
            _pmonControl = new Adm127XPmonControlRegModel(getPmbusFieldValuePair(CltPmbusCommand.PMON_CONTROL));
            // A second instance of the control model type, bound to the live-status command rather
            // than the control command.
            _pmonControlLiveStatus = new Adm127XPmonControlRegModel(getPmbusFieldValuePair(CltPmbusCommand.PMON_CONTROL_LIVE_STATUS));
            _pmonConfig = new Adm127XPmonConfigRegModel(getPmbusFieldValuePair(CltPmbusCommand.PMON_CONFIG_WORD));
            _alert1Config = new Adm127XAlert1ConfigRegModel(getPmbusFieldValuePair(CltPmbusCommand.ALERT1_CONFIG));
            _alert2Config = new Adm127XAlert2ConfigRegModel(getPmbusFieldValuePair(CltPmbusCommand.ALERT2_CONFIG));
            // The device configuration uses a 1278-specific model, while the surrounding registers
            // use the shared 127X models.
            _deviceConfig = new Adm1278DeviceConfigRegModel(getPmbusFieldValuePair(CltPmbusCommand.DEVICE_CONFIG_WORD));
            _hystLow = new Adm127XHysteresisRegModel(getPmbusFieldValuePair(CltPmbusCommand.HYSTERESIS_LOW));
            _hystHigh = new Adm127XHysteresisRegModel(getPmbusFieldValuePair(CltPmbusCommand.HYSTERESIS_HIGH));
            _statusHyst = new Adm127XStatusHysteresisRegModel(getPmbusFieldValuePair(CltPmbusCommand.STATUS_HYSTERESIS));
            _startupLimit = new Adm127XStartupIoutLimitRegModel(getPmbusFieldValuePair(CltPmbusCommand.STRT_UP_IOUT_LIM));
            // The energy meter is read through the extended input-energy command. It has no setter
            // on the model, so it appears in the grid as a reading only.
            _energyMeter = new Adm127XEnergyMeterRegModel(getPmbusFieldValuePair(CltPmbusCommand.READ_EIN_EXT_ADM127X));

            // The order of these adds is the order Registers returns. It does not have to match
            // the category order, which is looked up per instance.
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
            // Must stay in step with the creation test above, so that only a freshly created
            // _statusCml is listed.
            if (GetChipBag.MfrType == eMfrType.Adm1281)
            {
                _registers.Add(_statusCml);
            }
            _registers.Add(_statusMfrSpecific);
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
            _registers.Add(_startupLimit);
            _registers.Add(_energyMeter);
        }

        /// <summary>Sets up the categories of a register.</summary>
        /// <param name="reg">The register.</param>
        /// <param name="primaryCategory">The primary category.</param>
        /// <param name="secondaryCategory">The optional secondary category.</param>
        protected void setupRegCategory(RegisterModelBase reg, string primaryCategory, string secondaryCategory)
        {
            // Each entry holds one or two categories, with the primary category always first.
            var categories = new List<string>();
            categories.Add(primaryCategory);
            // A null or empty secondary category is dropped, so a register given only a primary
            // category gets a one-element array.
            if (!string.IsNullOrEmpty(secondaryCategory))
            {
                categories.Add(secondaryCategory);
            }

            // Dictionary.Add throws ArgumentException if the same register instance is given a
            // category twice. It also throws ArgumentNullException for a register field that was
            // never created.
            _registerCategories.Add(reg, categories.ToArray());
        }

        /// <summary>Creates the base categories.</summary>
        void createBaseCategories()
        {
            // A fresh map is built on each call, so categories always reflect the current register
            // instances.
            _registerCategories = new Dictionary<RegisterModelBase, string[]>();

            // identification
            setupRegCategory(_pmbusRevision, Gc.Ident, null);
            setupRegCategory(_capability, Gc.Ident, null);
            setupRegCategory(_mfrId, Gc.Ident, null);
            setupRegCategory(_mfrModel, Gc.Ident, null);
            setupRegCategory(_mfrRevision, Gc.Ident, null);
            setupRegCategory(_mfrDate, Gc.Ident, null);

            // status
            setupRegCategory(_statusByte, Gc.Status, null);
            setupRegCategory(_statusWord, Gc.Status, null);
            // The status byte and word go under the general status category. The per-area
            // registers go under the detailed status category.
            setupRegCategory(_statusVout, Gc.StatusDetailed, null);
            setupRegCategory(_statusIout, Gc.StatusDetailed, null);
            setupRegCategory(_statusInput, Gc.StatusDetailed, null);
            setupRegCategory(_statusTemperature, Gc.StatusDetailed, null);
            // Must stay in step with the two tests in doCreateBaseRegisters, so that every listed
            // register gets exactly one category entry.
            if (GetChipBag.MfrType == eMfrType.Adm1281)
            {
                setupRegCategory(_statusCml, Gc.StatusDetailed, null);
            }
            setupRegCategory(_statusMfrSpecific, Gc.StatusDetailed, null);

            // adm127x specific
            setupRegCategory(_operation, Gc.Config, null);
            setupRegCategory(_voutOVWarnLimit, Gc.Limits, null);
            setupRegCategory(_voutUVWarnLimit, Gc.Limits, null);
            setupRegCategory(_ioutOCWarnLimit, Gc.Limits, null);
            setupRegCategory(_otFaultLimit, Gc.Limits, null);
            setupRegCategory(_otWarnLimit, Gc.Limits, null);
            setupRegCategory(_vinOVWarnLimit, Gc.Limits, null);
            setupRegCategory(_vinUVWarnLimit, Gc.Limits, null);
            setupRegCategory(_pinOPWarnLimit, Gc.Limits, null);
            // Each live reading and its peak share one category, so the grid groups them together
            // by quantity.
            setupRegCategory(_readVin, Gc.ReadingsVin, null);
            setupRegCategory(_readVout, Gc.ReadingsVout, null);
            setupRegCategory(_readIout, Gc.ReadingsIout, null);
            setupRegCategory(_readTemp1, Gc.ReadingsTemp, null);
            setupRegCategory(_readPin, Gc.ReadingsPin, null);
            setupRegCategory(_peakVin, Gc.ReadingsVin, null);
            setupRegCategory(_peakVout, Gc.ReadingsVout, null);
            setupRegCategory(_peakIout, Gc.ReadingsIout, null);
            setupRegCategory(_peakTemp1, Gc.ReadingsTemp, null);
            setupRegCategory(_peakPin, Gc.ReadingsPin, null);
            setupRegCategory(_pmonControl, Gc.Config, null);
            // The live status is grouped with readings even though its model type matches
            // PMON_CONTROL, which is grouped under configuration.
            setupRegCategory(_pmonControlLiveStatus, Gc.ReadingsLive, null);
            setupRegCategory(_pmonConfig, Gc.Config, null);
            setupRegCategory(_alert1Config, Gc.Config, null);
            setupRegCategory(_alert2Config, Gc.Config, null);
            setupRegCategory(_deviceConfig, Gc.Config, null);
            setupRegCategory(_hystLow, Gc.Config, null);
            setupRegCategory(_hystHigh, Gc.Config, null);
            // Status hysteresis is grouped with the detailed status registers, while the low and
            // high hysteresis thresholds go under configuration.
            setupRegCategory(_statusHyst, Gc.StatusDetailed, null);
            // The startup current limit is grouped with the warning and fault limits, not with
            // configuration.
            setupRegCategory(_startupLimit, Gc.Limits, null);
            setupRegCategory(_energyMeter, Gc.ReadingsEnergy, null);

            // The hook runs last, after all base entries exist. An override may add categories for
            // extra registers, but it throws if it repeats one already added here.
            doAppendCategories();
        }

        #region Fields.

        /// <summary>True to created registers.</summary>
        private bool _createdRegisters;

        /// <summary>The register categories.</summary>
        protected Dictionary<RegisterModelBase, string[]> _registerCategories;

        /// <summary>Their register models.</summary>
        protected List<RegisterModelBase> _registers;

        #endregion

        #region Register Models.

        /// <summary>The PMBus revision.</summary>
        protected HexByteRegModel _pmbusRevision;

        /// <summary>The bus communication capability.</summary>
        protected HexByteRegModel _capability;

        /// <summary>The manufacturer identifier.</summary>
        protected AsciiRegModel _mfrId;

        /// <summary>The device's name.</summary>
        protected AsciiRegModel _mfrModel;

        /// <summary>The device's firmware revision.</summary>
        protected AsciiRegModel _mfrRevision;

        /// <summary>The device's firmware creation date.</summary>
        protected AsciiRegModel _mfrDate;

        /// <summary>The device status.</summary>
        protected StatusByteRegModel _statusByte;

        /// <summary>The device status word.</summary>
        protected StatusWordRegModel _statusWord;

        /// <summary>The voltage output status.</summary>
        protected StatusVoutRegModel _statusVout;

        /// <summary>The current output status.</summary>
        protected StatusIoutRegModel _statusIout;

        /// <summary>The input status.</summary>
        protected StatusInputRegModel _statusInput;

        /// <summary>The temperature status.</summary>
        protected StatusTemperatureRegModel _statusTemperature;

        /// <summary>The communication error status.</summary>
        protected StatusCmlRegModel _statusCml;

        /// <summary>The manufacturer specific status.</summary>
        protected Adm127XStatusMfrSpecificRegModel _statusMfrSpecific;

        /// <summary>The operation (ON/OFF) settings.</summary>
        protected Adm127XOperationRegModel _operation;

        /// <summary>The output overvoltage warning threshold.</summary>
        protected Adm127XVoltageRegModel _voutOVWarnLimit;

        /// <summary>The output undervoltage warning threshold.</summary>
        protected Adm127XVoltageRegModel _voutUVWarnLimit;

        /// <summary>The output overcurrent warning threshold.</summary>
        protected Adm127XCurrentRegModel _ioutOCWarnLimit;

        /// <summary>The overtemperature fault threshold.</summary>
        protected Adm127XTempRegModel _otFaultLimit;

        /// <summary>The overtemperature warning threshold.</summary>
        protected Adm127XTempRegModel _otWarnLimit;

        /// <summary>The input overvoltage warning threshold.</summary>
        protected Adm127XVoltageRegModel _vinOVWarnLimit;

        /// <summary>The input undervoltage warning threshold.</summary>
        protected Adm127XVoltageRegModel _vinUVWarnLimit;

        /// <summary>The input overpower warning threshold.</summary>
        protected Adm127XPowerRegModel _pinOPWarnLimit;

        /// <summary>The input voltage.</summary>
        protected Adm127XVoltageRegModel _readVin;

        /// <summary>The output voltage.</summary>
        protected Adm127XVoltageRegModel _readVout;

        /// <summary>The output current.</summary>
        protected Adm127XCurrentRegModel _readIout;

        /// <summary>The onboard temperature.</summary>
        protected Adm127XTempRegModel _readTemp1;

        /// <summary>The input power.</summary>
        protected Adm127XPowerRegModel _readPin;

        /// <summary>The peak input voltage.</summary>
        protected Adm127XVoltageRegModel _peakVin;

        /// <summary>The peak output voltage.</summary>
        protected Adm127XVoltageRegModel _peakVout;

        /// <summary>The peak output current.</summary>
        protected Adm127XCurrentRegModel _peakIout;

        /// <summary>The peak temperature.</summary>
        protected Adm127XTempRegModel _peakTemp1;

        /// <summary>The peak input power.</summary>
        protected Adm127XPowerRegModel _peakPin;

        /// <summary>The power monitor control.</summary>
        protected Adm127XPmonControlRegModel _pmonControl;

        /// <summary>The live status of the pmon control.</summary>
        protected Adm127XPmonControlRegModel _pmonControlLiveStatus;

        /// <summary>The readings to take.</summary>
        protected Adm127XPmonConfigRegModel _pmonConfig;

        /// <summary>The alert1 configuration.</summary>
        protected Adm127XAlert1ConfigRegModel _alert1Config;

        /// <summary>The alert2 configuration.</summary>
        protected Adm127XAlert2ConfigRegModel _alert2Config;

        /// <summary>The device configurations.</summary>
        protected Adm1278DeviceConfigRegModel _deviceConfig;

        /// <summary>The lower threshold.</summary>
        protected Adm127XHysteresisRegModel _hystLow;

        /// <summary>The higher threshold.</summary>
        protected Adm127XHysteresisRegModel _hystHigh;

        /// <summary>The status hysteresis.</summary>
        protected Adm127XStatusHysteresisRegModel _statusHyst;

        /// <summary>The start up current limit.</summary>
        protected Adm127XStartupIoutLimitRegModel _startupLimit;

        /// <summary>The accumulate energy meter.</summary>
        protected Adm127XEnergyMeterRegModel _energyMeter;

        #endregion
    }
}
