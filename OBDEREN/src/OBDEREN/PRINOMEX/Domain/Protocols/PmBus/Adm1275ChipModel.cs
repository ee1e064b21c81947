using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using VisualHint.SmartPropertyGrid;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus {
	/// <summary>
	/// A manufacturer-specific subset of <see cref="BaseChipModel"/>, to handle intricacies of a certain manufacturer part.
	/// </summary>
	public class Adm1275ChipModel : ChipModel {
		/// <summary>
		/// <see langword="true"/> once the registers have been created.
		/// When the chip model is connected to another property bag, this flag is set to <see langword="false"/> and
		/// the registers are re-created.
		/// </summary>
		private bool _createdRegisters;
		/// <summary>
		/// Info to connect register category data to <see cref="RegisterModelBase"/> objects. The encapsulated <see cref="string"/> is used 
		/// in the <see cref="BaseChipModel.GetRegCategory(RegisterModelBase)"/> method. 
		/// </summary>
		protected Dictionary<RegisterModelBase, string[]> _registerCategories;
		/// <summary>
		/// A list of all available <see cref="RegisterModelBase"/> objects.
		/// </summary>
		protected List<RegisterModelBase> _registers;
		/// <summary>
		/// PMBUS_REVISION register.
		/// </summary>
		protected HexByteRegModel _pmbusRevision;
		/// <summary>
		/// CAPABILITY register.
		/// </summary>
		protected HexByteRegModel _capability;
		/// <summary>
		/// MFR_ID register.
		/// </summary>
		protected AsciiRegModel _mfrId;
		/// <summary>
		/// MFR_Model register.
		/// </summary>
		protected AsciiRegModel _mfrModel;
		/// <summary>
		/// MFR_Revision register.
		/// </summary>
		protected AsciiRegModel _mfrRevision;
		/// <summary>
		/// STATUS_BYTE register.
		/// </summary>
		protected StatusByteRegModel _statusByte;
		/// <summary>
		/// STATUS_WORD register.
		/// </summary>
		protected StatusWordRegModel _statusWord;
		/// <summary>
		/// STATUS_VOUT register.
		/// </summary>
		protected StatusVoutRegModel _statusVout;
		/// <summary>
		/// STATUS_IOUT register.
		/// </summary>
		protected StatusIoutRegModel _statusIout;
		/// <summary>
		/// STATUS_INPUT register.
		/// </summary>
		protected StatusInputRegModel _statusInput;
		/// <summary>
		/// STATUS_MFR_SPECIFIC register.
		/// </summary>
		protected Adm1275_6StatusMfrSpecificRegModel _statusMfrSpecific;
        /// <summary>
        /// OPERATION register.
        /// </summary>
        protected Adm127XOperationRegModel _operation;
        /// <summary>
        /// VOUT_OV_WARN_LIMIT register.
        /// </summary>
        protected Adm127XVoltageRegModel _voutOVWarnLimit;
        /// <summary>
        /// VOUT_UV_WARN_LIMIT register.
        /// </summary>
        protected Adm127XVoltageRegModel _voutUVWarnLimit;
        /// <summary>
        /// IOUT_OC_WARN_LIMIT register.
        /// </summary>
        protected Adm127XCurrentRegModel _ioutOCWarnLimit;
        /// <summary>
        /// IOUT_WARN2_LIMIT register.
        /// </summary>
        protected Adm127XCurrentRegModel _ioutWarn2Limit;
        /// <summary>
        /// VIN_OV_WARN_LIMIT register.
        /// </summary>
        protected Adm127XVoltageRegModel _vinOVWarnLimit;
        /// <summary>
        /// VIN_UV_WARN_LIMIT register.
        /// </summary>
        protected Adm127XVoltageRegModel _vinUVWarnLimit;
        /// <summary>
        /// READ_VIN register.
        /// </summary>
        protected Adm127XVoltageRegModel _readVin;
        /// <summary>
        /// READ_VOUT register.
        /// </summary>
        protected Adm127XVoltageRegModel _readVout;
        /// <summary>
        /// READ_IOUT register.
        /// </summary>
        protected Adm127XCurrentRegModel _readIout;
        /// <summary>
        /// PEAK_VIN register.
        /// </summary>
        protected Adm127XVoltageRegModel _peakVin;
        /// <summary>
        /// PEAK_VOUT register.
        /// </summary>
        protected Adm127XVoltageRegModel _peakVout;
        /// <summary>
        /// PEAK_IOUT register.
        /// </summary>
        protected Adm127XCurrentRegModel _peakIout;
        /// <summary>
        /// PMON_CONTROL register.
        /// </summary>
        protected Adm127XPmonControlRegModel _pmonControl;
        /// <summary>
        /// PMON_CONTROL_LIVE_STATUS register.
        /// </summary>
        protected Adm127XPmonControlRegModel _pmonControlLiveStatus;
        /// <summary>
        /// PMON_CONFIG_BYTE register.
        /// </summary>
        protected Adm1275PmonConfigRegModel _pmonConfig;
        /// <summary>
        /// ALERT1_CONFIG register.
        /// </summary>
        protected Adm1275Alert1ConfigRegModel _alert1Config;
        /// <summary>
        /// ALERT2_CONFIG register.
        /// </summary>
        protected Adm1275Alert2ConfigRegModel _alert2Config;
        /// <summary>
        /// DEVICE_CONFIG_BYTE register.
        /// </summary>
        protected Adm127XDeviceConfigByteRegModel _deviceConfig;

		/// <summary>
		/// ctor.
		/// </summary>
		/// <param name="bag"></param>
		protected Adm1275ChipModel(PagePropertyBag bag) : base() {
			// The list is created here so that Registers returns an empty array, not null, before
			// any registers are built.
			_registers = new List<RegisterModelBase>();
			// Only the bag is stored here; no registers are created yet. A later ConnectToPropBag
			// with this same bag returns early without building them.
			setChipBag(bag);
		}
		/// <summary>
		/// ctor.
		/// </summary>
		public Adm1275ChipModel() : base() {
			// Without a bag, registers can be built only after ConnectToPropBag supplies one.
			_registers = new List<RegisterModelBase>();
		}

		#region "PmBus basic register access"

		/// <inheritdoc cref="StandardCommandCode.PMBUS_REVISION"/>
		[PropertyDisable]
		public HexByteRegModel PMBUS_REVISION { get { return _pmbusRevision; } }

		/// <inheritdoc cref="StandardCommandCode.CAPABILITY"/>
		[PropertyDisable]
		public HexByteRegModel CAPABILITY { get { return _capability; } }

        /// <inheritdoc cref="StandardCommandCode.MFR_ID"/>
        [PropertyDisable]
		public AsciiRegModel MFR_ID { get { return _mfrId; } }

        /// <inheritdoc cref="StandardCommandCode.MFR_MODEL"/>
        [PropertyDisable]
		public AsciiRegModel MFR_MODEL { get { return _mfrModel; } }

        /// <inheritdoc cref="StandardCommandCode.MFR_REVISION"/>
        [PropertyDisable]
		public AsciiRegModel MFR_REVISION { get { return _mfrRevision; } }

		/// <inheritdoc cref="StandardCommandCode.STATUS_BYTE"/>
		[DisplayName("STATUS_BYTE")]
		public StatusByteRegModel STATUS_BYTE { get { return _statusByte; } }

		/// <inheritdoc cref="StandardCommandCode.STATUS_WORD"/>
		[DisplayName("STATUS_WORD")]
		public StatusWordRegModel STATUS_WORD { get { return _statusWord; } }

		/// <inheritdoc cref="StandardCommandCode.STATUS_VOUT"/>
		[DisplayName("STATUS_VOUT")]
		public StatusVoutRegModel STATUS_VOUT { get { return _statusVout; } }

		/// <inheritdoc cref="StandardCommandCode.STATUS_IOUT"/>
		[DisplayName("STATUS_IOUT")]
		public StatusIoutRegModel STATUS_IOUT { get { return _statusIout; } }

		/// <inheritdoc cref="StandardCommandCode.STATUS_INPUT"/>
		[DisplayName("STATUS_INPUT")]
		public StatusInputRegModel STATUS_INPUT { get { return _statusInput; } }

        /// <summary>
        /// Access to <see cref="CltPmbusCommand.STATUS_MFR_SPECIFIC_ADM127X"/>.
        /// </summary>
        [DisplayName("STATUS_MFR_SPECIFIC")]
		public Adm1275_6StatusMfrSpecificRegModel STATUS_MFR_SPECIFIC_ADM127X { get { return _statusMfrSpecific; } }

        /// <summary>
        /// Access to <see cref="CltPmbusCommand.OPERATION_ADM127X"/>.
        /// </summary>
        [DisplayName("OPERATION")]
        public Adm127XOperationRegModel OPERATION_ADM127X { get { return _operation; } set { _operation.UShortVal = value.UShortVal; } }

        /// <summary>
        /// Access to <see cref="CltPmbusCommand.VOUT_OV_WARN_LIMIT_ADM127X"/>.
        /// </summary>
        [DisplayName("VOUT_OV_WARN_LIMIT")]
        public Adm127XVoltageRegModel VOUT_OV_WARN_LIMIT_ADM127X { get { return _voutOVWarnLimit; } set { _voutOVWarnLimit.UShortVal = value.UShortVal; } }

        /// <summary>
        /// Access to <see cref="CltPmbusCommand.VOUT_UV_WARN_LIMIT_ADM127X"/>.
        /// </summary>
        [DisplayName("VOUT_UV_WARN_LIMIT")]
        public Adm127XVoltageRegModel VOUT_UV_WARN_LIMIT_ADM127X { get { return _voutUVWarnLimit; } set { _voutUVWarnLimit.UShortVal = value.UShortVal; } }

        /// <summary>
        /// Access to <see cref="CltPmbusCommand.IOUT_OC_WARN_LIMIT_ADM127X"/>.
        /// </summary>
        [DisplayName("IOUT_OC_WARN_LIMIT")]
        public Adm127XCurrentRegModel IOUT_OC_WARN_LIMIT_ADM127X { get { return _ioutOCWarnLimit; } set { _ioutOCWarnLimit.UShortVal = value.UShortVal; } }

        /// <summary>
        /// Access to <see cref="CltPmbusCommand.IOUT_WARN2_LIMIT_ADM127X"/>.
        /// </summary>
        [DisplayName("IOUT_WARN2_LIMIT")]
        public Adm127XCurrentRegModel IOUT_WARN2_LIMIT_ADM127X { get { return _ioutWarn2Limit; } set { _ioutWarn2Limit.UShortVal = value.UShortVal; } }

        /// <summary>
        /// Access to <see cref="CltPmbusCommand.VIN_OV_WARN_LIMIT_ADM127X"/>.
        /// </summary>
        [DisplayName("VIN_OV_WARN_LIMIT")]
        public Adm127XVoltageRegModel VIN_OV_WARN_LIMIT_ADM127X { get { return _vinOVWarnLimit; } set { _vinOVWarnLimit.UShortVal = value.UShortVal; } }

        /// <summary>
        /// Access to <see cref="CltPmbusCommand.VIN_UV_WARN_LIMIT_ADM127X"/>.
        /// </summary>
        [DisplayName("VIN_UV_WARN_LIMIT")]
        public Adm127XVoltageRegModel VIN_UV_WARN_LIMIT_ADM127X { get { return _vinUVWarnLimit; } set { _vinUVWarnLimit.UShortVal = value.UShortVal; } }

		/// <summary>
		/// Access to <see cref="CltPmbusCommand.READ_VIN_ADM127X"/>.
		/// </summary>
		[PropertyDisable]
		public Adm127XVoltageRegModel READ_VIN_ADM127X { get { return _readVin; } }

		/// <summary>
		/// Access to <see cref="CltPmbusCommand.READ_VOUT_ADM127X"/>.
		/// </summary>
		[PropertyDisable]
		public Adm127XVoltageRegModel READ_VOUT_ADM127X { get { return _readVout; } }

		/// <summary>
		/// Access to <see cref="CltPmbusCommand.READ_IOUT_ADM127X"/>.
		/// </summary>
		[PropertyDisable]
		public Adm127XCurrentRegModel READ_IOUT_ADM127X { get { return _readIout; } }

		/// <summary>
		/// Access to <see cref="CltPmbusCommand.PEAK_VIN_ADM127X"/>.
		/// </summary>
		[PropertyDisable]
		public Adm127XVoltageRegModel PEAK_VIN_ADM127X { get { return _peakVin; } }

        /// <summary>
        /// Access to <see cref="CltPmbusCommand.PEAK_VOUT_ADM127X"/>.
        /// </summary>
        [PropertyDisable]
		public Adm127XVoltageRegModel PEAK_VOUT_ADM127X { get { return _peakVout; } }
        
        /// <summary>
        /// Access to <see cref="CltPmbusCommand.PEAK_IOUT_ADM127X"/>.
        /// </summary>
        [PropertyDisable]
		public Adm127XCurrentRegModel PEAK_IOUT_ADM127X { get { return _peakIout; } }

        /// <summary>
        /// Access to <see cref="CltPmbusCommand.PMON_CONTROL"/>.
        /// </summary>
        public Adm127XPmonControlRegModel PMON_CONTROL { get { return _pmonControl; } set { _pmonControl.UShortVal = value.UShortVal; } }

        /// <summary>
        /// Access to <see cref="CltPmbusCommand.PMON_CONTROL_LIVE_STATUS"/>.
        /// </summary>
        public Adm127XPmonControlRegModel PMON_CONTROL_LIVE_STATUS { get { return _pmonControlLiveStatus; } set { _pmonControlLiveStatus.UShortVal = value.UShortVal; } }

        /// <summary>
        /// Access to <see cref="CltPmbusCommand.PMON_CONFIG_BYTE"/>.
        /// </summary>
        public Adm1275PmonConfigRegModel PMON_CONFIG_BYTE { get { return _pmonConfig; } set { _pmonConfig.UShortVal = value.UShortVal; } }
        
        /// <summary>
        /// Access to <see cref="CltPmbusCommand.ALERT1_CONFIG"/>.
        /// </summary>
        public Adm1275Alert1ConfigRegModel ALERT1_CONFIG { get { return _alert1Config; } set { _alert1Config.UShortVal = value.UShortVal; } }

        /// <summary>
        /// Access to <see cref="CltPmbusCommand.ALERT2_CONFIG"/>.
        /// </summary>
        public Adm1275Alert2ConfigRegModel ALERT2_CONFIG { get { return _alert2Config; } set { _alert2Config.UShortVal = value.UShortVal; } }

        /// <summary>
        /// Access to <see cref="CltPmbusCommand.DEVICE_CONFIG_BYTE"/>.
        /// </summary>
        public Adm127XDeviceConfigByteRegModel DEVICE_CONFIG_BYTE { get { return _deviceConfig; } set { _deviceConfig.UShortVal = value.UShortVal; } }

		#endregion "PmBus basic register access"

		#region "BaseChipModel members"

		/// <inheritdoc/>
		public override RegisterModelBase[] Registers => _registers.ToArray();

		/// <summary>
		/// This chip model has no fault logs, so this flag is always <see langword="false"/>.
		/// </summary>
		[Browsable(false)]
		public bool AnyFaultLogsPresent => false;

        /// <inheritdoc/>
        public override string GetRegCategory(RegisterModelBase model) {
			// Categories are built lazily, on the first lookup, because they are keyed by register
			// instances. The registers must exist by then: a null register reaching Dictionary.Add
			// throws ArgumentNullException.
			if (null == _registerCategories) {
				createBaseCategories();
			}
			// The indexer throws KeyNotFoundException for a register that was never given a
			// category. Index 0 always exists, because setupRegCategory always stores the primary
			// category first.
			return _registerCategories[model][0];
		}

		/// <inheritdoc/>
		public override IEnumerable<string> GetRegCategories(RegisterModelBase model) {
			// This is an iterator method, so the null check and the lazy build run only when the
			// caller starts enumerating, not when the method is called.
			if (null == _registerCategories) {
				createBaseCategories();
			}
			// The result holds one entry or two: the primary category, then the secondary category
			// if one was given.
			foreach (string st in _registerCategories[model]) {
				yield return st;
			}
		}

		/// <inheritdoc/>
		public override void ConnectToPropBag(PagePropertyBag bag) {
			// Reconnecting to the bag already in use keeps the current register objects and their
			// values; nothing is rebuilt.
			if (bag == GetChipBag) {
				return;
			}

			// The bag must be set before registers are created, because each register reads its
			// field-value pair from the current chip bag.
			setChipBag(bag);
			// Clearing the flag is what forces the rebuild. Without it, createRegisters would
			// return at its guard and keep registers bound to the previous bag.
			_createdRegisters = false;
			createRegisters();
			_registerCategories = null;
		}

		/// <summary>
		/// Called after the base categories have been set up, so derived classes
		/// may append categories of their own.
		/// </summary>
		protected virtual void doAppendCategories() {
		}
		/// <summary>
		/// Construct all PM Bus registers in the order you wish them to appear.
		/// </summary>
		protected void createRegisters() {
			// Repeated calls do nothing once the registers exist. Only ConnectToPropBag resets the
			// flag.
			if (_createdRegisters) {
				return;
			}
			// The flag is set after the build completes. If building throws, the next call tries
			// again.
			doCreateBaseRegisters();
			_createdRegisters = true;
		}

		/// <summary>
		/// Invoke this method from within <see cref="createRegisters"/>
		/// to create the base registers for this specific chip model class
		/// and all its derived classes.
		/// </summary>
		protected void doCreateBaseRegisters() {
			// The list is cleared first so a rebuild after reconnecting replaces the entries
			// instead of appending a second set.
			_registers.Clear();

			//Create one model register per command.
			//Here, you can choose which commands to include, and in what order they will appear in the property
			//grid.

            _pmbusRevision = new HexByteRegModel(getPmbusFieldValuePair(CltPmbusCommand.PMBUS_REVISION));
            // Each register wraps the field-value pair that the current chip bag holds for its
            // command, so all of these depend on setChipBag having run.
            _capability = new HexByteRegModel(getPmbusFieldValuePair(CltPmbusCommand.CAPABILITY));
            _mfrId = new AsciiRegModel(getPmbusFieldValuePair(CltPmbusCommand.MFR_ID));
            _mfrModel = new AsciiRegModel(getPmbusFieldValuePair(CltPmbusCommand.MFR_MODEL));
            _mfrRevision = new AsciiRegModel(getPmbusFieldValuePair(CltPmbusCommand.MFR_REVISION));

            // Base
            _statusByte = new StatusByteRegModel(getPmbusFieldValuePair(CltPmbusCommand.STATUS_BYTE));
            // STATUS_BYTE and STATUS_WORD are separate models over separate commands, even though
            // the word's low byte covers the same flags.
            _statusWord = new StatusWordRegModel(getPmbusFieldValuePair(CltPmbusCommand.STATUS_WORD));
			_statusVout = new StatusVoutRegModel(getPmbusFieldValuePair(CltPmbusCommand.STATUS_VOUT));
			_statusIout = new StatusIoutRegModel(getPmbusFieldValuePair(CltPmbusCommand.STATUS_IOUT));
			_statusInput = new StatusInputRegModel(getPmbusFieldValuePair(CltPmbusCommand.STATUS_INPUT));
			// The manufacturer-specific status uses a part-specific model and command code instead
			// of a generic one.
			_statusMfrSpecific = new Adm1275_6StatusMfrSpecificRegModel(getPmbusFieldValuePair(CltPmbusCommand.STATUS_MFR_SPECIFIC_ADM127X));
            
            // Voltage and current warning limits
			_operation = new Adm127XOperationRegModel(getPmbusFieldValuePair(CltPmbusCommand.OPERATION_ADM127X));
			// The voltage limits and the current limits share the two part-specific models used
			// for the live and peak readings. Limits and readings are therefore displayed in the
			// same units.
			_voutOVWarnLimit = new Adm127XVoltageRegModel(getPmbusFieldValuePair(CltPmbusCommand.VOUT_OV_WARN_LIMIT_ADM127X));
			_voutUVWarnLimit = new Adm127XVoltageRegModel(getPmbusFieldValuePair(CltPmbusCommand.VOUT_UV_WARN_LIMIT_ADM127X));
			_ioutOCWarnLimit = new Adm127XCurrentRegModel(getPmbusFieldValuePair(CltPmbusCommand.IOUT_OC_WARN_LIMIT_ADM127X));
			_ioutWarn2Limit = new Adm127XCurrentRegModel(getPmbusFieldValuePair(CltPmbusCommand.IOUT_WARN2_LIMIT_ADM127X));
			_vinOVWarnLimit = new Adm127XVoltageRegModel(getPmbusFieldValuePair(CltPmbusCommand.VIN_OV_WARN_LIMIT_ADM127X));
			_vinUVWarnLimit = new Adm127XVoltageRegModel(getPmbusFieldValuePair(CltPmbusCommand.VIN_UV_WARN_LIMIT_ADM127X));

			// Read and peak telemetries
			_readVin = new Adm127XVoltageRegModel(getPmbusFieldValuePair(CltPmbusCommand.READ_VIN_ADM127X));
			_readVout = new Adm127XVoltageRegModel(getPmbusFieldValuePair(CltPmbusCommand.READ_VOUT_ADM127X));
			_readIout = new Adm127XCurrentRegModel(getPmbusFieldValuePair(CltPmbusCommand.READ_IOUT_ADM127X));
			// Peak registers use the same models as the live readings, so a peak and its reading
			// show the same scaling.
			_peakVin = new Adm127XVoltageRegModel(getPmbusFieldValuePair(CltPmbusCommand.PEAK_VIN_ADM127X));
			_peakVout = new Adm127XVoltageRegModel(getPmbusFieldValuePair(CltPmbusCommand.PEAK_VOUT_ADM127X));
			_peakIout = new Adm127XCurrentRegModel(getPmbusFieldValuePair(CltPmbusCommand.PEAK_IOUT_ADM127X));

            // Monitoring
			_pmonControl = new Adm127XPmonControlRegModel(getPmbusFieldValuePair(CltPmbusCommand.PMON_CONTROL));
			// The live-status register reuses the PMON_CONTROL model type but is a separate
			// instance over its own command. Distinct instances matter because both become keys in
			// the category dictionary.
			_pmonControlLiveStatus = new Adm127XPmonControlRegModel(getPmbusFieldValuePair(CltPmbusCommand.PMON_CONTROL_LIVE_STATUS));

            // Advanced configurations
			_pmonConfig = new Adm1275PmonConfigRegModel(getPmbusFieldValuePair(CltPmbusCommand.PMON_CONFIG_BYTE));
			_alert1Config = new Adm1275Alert1ConfigRegModel(getPmbusFieldValuePair(CltPmbusCommand.ALERT1_CONFIG));
			_alert2Config = new Adm1275Alert2ConfigRegModel(getPmbusFieldValuePair(CltPmbusCommand.ALERT2_CONFIG));
			_deviceConfig = new Adm127XDeviceConfigByteRegModel(getPmbusFieldValuePair(CltPmbusCommand.DEVICE_CONFIG_BYTE));
			
			// The order of these Add calls is the order of the Registers array and of the entries
			// in the property grid. It matches the construction order above, but only this order
			// counts.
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
			_registers.Add(_readVin);
			_registers.Add(_readVout);
			_registers.Add(_readIout);
			_registers.Add(_peakVin);
			// Every field assigned above must be added here. A register left out would not appear
			// in Registers, even though its property would still return it.
			_registers.Add(_peakVout);
			_registers.Add(_peakIout);
			_registers.Add(_pmonControl);
			_registers.Add(_pmonControlLiveStatus);
			_registers.Add(_pmonConfig);
			_registers.Add(_alert1Config);
			_registers.Add(_alert2Config);
			_registers.Add(_deviceConfig);
			var mfrRevision = GetChipBag.MfrType;
		}
		/// <summary>
		/// See example in base class.
		/// </summary>
		/// <param name="reg"></param>
		/// <param name="primaryCategory"></param>
		/// <param name="secondaryCategory"></param>
		protected void setupRegCategory(RegisterModelBase reg, string primaryCategory, string secondaryCategory) {
			// A register gets one or two category names. For example, ("Voltage", null) stores
			// ["Voltage"], while ("Voltage", "Limits") stores ["Voltage", "Limits"].
			List<string> list = new List<string>();
			list.Add(primaryCategory);
			// An empty string is treated like null, so a secondary category of "" is dropped
			// rather than stored as a blank entry.
			if (!string.IsNullOrEmpty(secondaryCategory)) {
				list.Add(secondaryCategory);
			}
			// Dictionary.Add throws ArgumentException if the same register is added twice. Each
			// register may be given a category only once, including by derived classes in
			// doAppendCategories.
			_registerCategories.Add(reg, list.ToArray());
		}
		private void createBaseCategories() {
			// A fresh dictionary is created every time. The lookups call this method only while
			// the field is null, so it runs once for the lifetime of the dictionary.
			_registerCategories = new Dictionary<RegisterModelBase, string[]>();
			// Identity and status registers share the "Unary" category.
			setupRegCategory(_pmbusRevision, "Unary", null);
			setupRegCategory(_capability, "Unary", null);
			setupRegCategory(_mfrId, "Unary", null);
			setupRegCategory(_mfrModel, "Unary", null);
			setupRegCategory(_mfrRevision, "Unary", null);
            setupRegCategory(_statusByte, "Unary", null);
			setupRegCategory(_statusWord, "Unary", null);
			setupRegCategory(_statusVout, "Unary", null);
			setupRegCategory(_statusIout, "Unary", null);
			setupRegCategory(_statusInput, "Unary", null);
			setupRegCategory(_statusMfrSpecific, "Unary", null);
			// OPERATION sits in "Common" with the monitoring and alert settings, even though it is
			// created and listed among the warning limits. The category, not the list order,
			// decides the grid group.
			setupRegCategory(_operation, "Common", null);
			setupRegCategory(_voutOVWarnLimit, "Voltage", null);
			setupRegCategory(_voutUVWarnLimit, "Voltage", null);
			setupRegCategory(_ioutOCWarnLimit, "Voltage", null);
			setupRegCategory(_ioutWarn2Limit, "Voltage", null);
			setupRegCategory(_vinOVWarnLimit, "Voltage", null);
			setupRegCategory(_vinUVWarnLimit, "Voltage", null);
			setupRegCategory(_readVin, "Telemetry", null);
			setupRegCategory(_readVout, "Telemetry", null);
			setupRegCategory(_readIout, "Telemetry", null);
			setupRegCategory(_peakVin, "Telemetry", null);
			setupRegCategory(_peakVout, "Telemetry", null);
			setupRegCategory(_peakIout, "Telemetry", null);
			setupRegCategory(_pmonControl, "Common", null);
			// The live-status register gets a category of its own, named after the register, which
			// keeps it apart from PMON_CONTROL in "Common".
			setupRegCategory(_pmonControlLiveStatus, "PMON_CONTROL_LIVE_STATUS", null);
			setupRegCategory(_pmonConfig, "Common", null);
			setupRegCategory(_alert1Config, "Common", null);
			setupRegCategory(_alert2Config, "Common", null);
			setupRegCategory(_deviceConfig, "Common", null);
			// Called last so derived classes add their own entries after all base entries exist.
			// Keys already present here must not be added again.
			doAppendCategories();

		}
		#endregion "BaseChipModel members"
	}
}
