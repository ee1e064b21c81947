/*
 * Models one chip's register set for a property grid: it builds one register model per PMBus
 * command and exposes each as a categorized, sorted property. Instances come from
 * BuildModelFromBag, which attaches a property bag and then creates the registers once.
 * ConnectToPropBag rebuilds them when a different bag is attached. The Registers array and a
 * lazily built register-to-category map hold the same objects as the backing fields, so property
 * setters copy values into the existing models instead of swapping them. Subclasses extend the set
 * by overriding doCreateRegisters and doAppendCategories.
 */
using PagePropertyBag = OBDEREN.PRINOMEX.PropertyStuff.PagePropertyBag;

using System.Collections.Generic;
using VisualHint.SmartPropertyGrid;
using System.ComponentModel;


namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
	/// <summary>
	/// Backing fields are filled only by doCreateRegisters. Until createRegisters has run, every
	/// property getter returns null and every setter throws NullReferenceException.
	/// </summary>
	public class Obderen4282ChipModel : ChipModel
	{
		#region Constructors


		/// <summary>
		/// Only stores the bag and does not build registers. Code outside subclasses gets instances
		/// through BuildModelFromBag, which calls createRegisters right after this constructor.
		/// </summary>
		protected Obderen4282ChipModel(PagePropertyBag bag)
		{
            setChipBag(bag);
		}

        /// <summary>
        /// Leaves both the chip bag and the registers unset. A subclass using this must attach a
        /// bag and create registers before any property or Registers is usable.
        /// </summary>
        protected Obderen4282ChipModel()
        {
        }

        #endregion

        #region Cluster Properties
        /// <summary>
        /// The Category string on each property here matches the string createCategories maps for
        /// the same backing field, so the grid grouping and GetRegCategory agree. Change both
        /// together.
        /// </summary>
        [Category("Status")]
        [SortedProperty(32)]
        [PmBusStatus]
        [PmBusReadOnly]
        public Obderen4282StatusRegModel STATUS
		{
            get { return _status; }
            // Copies only the raw value into the existing model rather than replacing _status,
            // because Registers and the category map hold this same object. Replacing the field
            // would leave them pointing at the old one. A null value throws
            // NullReferenceException.
            set { _status.UShortVal = value.UShortVal; }
		}

        [PmBusStatus]
        [PmBusReadOnly]
        [Category("Status")]
        [SortedProperty(32)]
        public Obderen4282FaultLogRegModel FAULT_LOG
        {
            get { return _faultLog; }
            set { _faultLog.UShortVal = value.UShortVal; }
        }

        [PmBusReadOnly]
        [PmBusStatus]
        [SortedProperty(32)]
        [Category("Status")]
        public Obderen4282AdcAlertLogRegModel ADC_ALERT_LOG
        {
            get { return _adcAlertLog; }
            set { _adcAlertLog.UShortVal = value.UShortVal; }
        }

        [Category("ADC Alarms -- Power")]
        [SortedProperty(32)]
        public Obderen4282PowerAlarmRegModel POWER_ALARM_MAX
        {
            get { return _powerAlarmMax; }
            set { _powerAlarmMax.UShortVal = value.UShortVal; }
        }

        [SortedProperty(32)]
        [Category("ADC Alarms -- Power")]
        public Obderen4282PowerAlarmRegModel POWER_ALARM_MIN
        {
            get { return _powerAlarmMin; }
            set { _powerAlarmMin.UShortVal = value.UShortVal; }
        }

        [Category("ADC Alarms -- VSense")]
        [SortedProperty(32)]
        public Obderen4282VSenseAlarmRegModel VSENSE_ALARM_MAX
        {
            get { return _vsenseAlarmMax; }
            set { _vsenseAlarmMax.UShortVal = value.UShortVal; }
        }

        [SortedProperty(32)]
        [Category("ADC Alarms -- VSense")]
        public Obderen4282VSenseAlarmRegModel VSENSE_ALARM_MIN
        {
            get { return _vsenseAlarmMin; }
            set { _vsenseAlarmMin.UShortVal = value.UShortVal; }
        }

        [Category("ADC Alarms -- VSource")]
        [SortedProperty(32)]
        public Obderen4282VSourceAlarmRegModel VSOURCE_ALARM_MAX
        {
            get { return _vsourceAlarmMax; }
            set { _vsourceAlarmMax.UShortVal = value.UShortVal; }
        }

        [SortedProperty(32)]
        [Category("ADC Alarms -- VSource")]
        public Obderen4282VSourceAlarmRegModel VSOURCE_ALARM_MIN
        {
            get { return _vsourceAlarmMin; }
            set { _vsourceAlarmMin.UShortVal = value.UShortVal; }
        }

        [SortedProperty(32)]
        [Category("ADC Alarms -- VGpio")]
        public Obderen4282VGpioAlarmRegModel VGPIO_ALARM_MAX
        {
            get { return _vgpioAlarmMax; }
            set { _vgpioAlarmMax.UShortVal = value.UShortVal; }
        }

        [SortedProperty(32)]
        [Category("ADC Alarms -- VGpio")]
        public Obderen4282VGpioAlarmRegModel VGPIO_ALARM_MIN
        {
            get { return _vgpioAlarmMin; }
            set { _vgpioAlarmMin.UShortVal = value.UShortVal; }
        }

        [Category("Configuration")]
        [SortedProperty(32)]
        public Obderen4282ControlRegModel CONTROL
        {
            get { return _control; }
            set { _control.UShortVal = value.UShortVal; }
        }

        [Category("Configuration")]
        [SortedProperty(32)]
        public Obderen4282IlimAdjustRegModel ILIM_ADJUST
        {
            get { return _ilimAdjust; }
            set { _ilimAdjust.UShortVal = value.UShortVal; }
        }

        [Category("Configuration")]
        [SortedProperty(32)]
        public Obderen4282ClockDecimatorRegModel CLOCK_DECIMATOR
        {
            get { return _clockDecimator; }
            set { _clockDecimator.UShortVal = value.UShortVal; }
        }

        [SortedProperty(32)]
        [Category("Status")]
        public Obderen4282StatusAlertControlRegModel STATUS_ALERT_CONTROL_OBDEREN4281__SLASH__2
        {
            get { return _statusAlertControl; }
            set { _statusAlertControl.UShortVal = value.UShortVal; }
        }

        [Category("Configuration")]
        [SortedProperty(32)]
        public Obderen4282GpioConfigRegModel GPIO_CONFIG
        {
            get { return _gpioConfig; }
            set { _gpioConfig.UShortVal = value.UShortVal; }
        }

        [SortedProperty(32)]
        [Category("Alerts")]
        public Obderen4282AlertRegModel ALERT
        {
            get { return _alert; }
            set { _alert.UShortVal = value.UShortVal; }
        }

        [Category("Configuration")]
        [SortedProperty(32)]
        public Obderen4282TimeMsRegisterModelBase FET_BAD_FAULT_TIME
        {
            get { return _fetBadFaultTime; }
            // Copies FloatVal instead of UShortVal, unlike the other setters. The existing
            // instance is kept for the same reason.
            set { _fetBadFaultTime.FloatVal = value.FloatVal; }
        }

        [SortedProperty(32)]
        [Category("ADC Results")]
        public Obderen4282AdcControlRegModel ADC_CONTROL
        {
            get { return _adcControl; }
            set { _adcControl.UShortVal = value.UShortVal; }
        }

        [Category("Alerts")]
        [SortedProperty(32)]
        public Obderen4282AlertControlRegModel ALERT_CONTROL
        {
            get { return _alertControl; }
            set { _alertControl.UShortVal = value.UShortVal; }
        }

        [SortedProperty(32)]
        [Category("Status")]
        public Obderen4282StatusAdcControlRegModel STATUS_ADC_CONTROL_OBDEREN4281__SLASH__2
        {
            get { return _statusAdcControl; }
            set { _statusAdcControl.UShortVal = value.UShortVal; }
        }

        [SortedProperty(32)]
        [Category("Status")]
        public Obderen4282StatusControlRegModel STATUS_CONTROL_OBDEREN4281__SLASH__2
        {
            get { return _statusControl; }
            set { _statusControl.UShortVal = value.UShortVal; }
        }

        #endregion

		/// <summary>
		/// Guards createRegisters so register objects are built once per attached bag.
		/// ConnectToPropBag clears it to force a rebuild.
		/// </summary>
		private bool _createdRegisters;
        /// <summary>
        /// Filled by doCreateRegisters with 22 of the backing fields, in an order unrelated to the
        /// property declarations.
        /// </summary>
        protected RegisterModelBase[] _registers;
		
		protected Obderen4282StatusRegModel              _status;
		protected Obderen4282FaultLogRegModel _faultLog;
		protected Obderen4282AdcAlertLogRegModel _adcAlertLog;
		protected Obderen4282PowerAlarmRegModel _powerAlarmMax;
		protected Obderen4282PowerAlarmRegModel _powerAlarmMin;
		protected Obderen4282VSenseAlarmRegModel _vsenseAlarmMax;
		protected Obderen4282VSenseAlarmRegModel _vsenseAlarmMin;
		protected Obderen4282VSourceAlarmRegModel _vsourceAlarmMax;
		protected Obderen4282VSourceAlarmRegModel _vsourceAlarmMin;
		protected Obderen4282VGpioAlarmRegModel _vgpioAlarmMax;
		protected Obderen4282VGpioAlarmRegModel _vgpioAlarmMin;
		protected Obderen4282ControlRegModel              _control;
		protected Obderen4282AlertRegModel _alert;
		protected Obderen4282TimeMsRegisterModelBase _fetBadFaultTime;
		protected Obderen4282MeterRegModel _meter;
		protected Obderen4282TickCounterRegModel _tickCounter;
		protected Obderen4282IlimAdjustRegModel _ilimAdjust;
		protected Obderen4282AdcControlRegModel _adcControl;
		protected Obderen4282AlertControlRegModel _alertControl;
		protected Obderen4282GpioConfigRegModel _gpioConfig;
		protected Obderen4282ClockDecimatorRegModel _clockDecimator;
		protected Obderen4282StatusAdcControlRegModel _statusAdcControl;
		protected Obderen4282StatusControlRegModel _statusControl;
		protected Obderen4282StatusAlertControlRegModel _statusAlertControl;

        /// <summary>
        /// Maps each register object to its grid category. It is built lazily by createCategories
        /// and discarded by ConnectToPropBag, because its keys are the register objects made for
        /// the previous bag.
        /// </summary>
        protected Dictionary<RegisterModelBase, string> _registerCategories;

        #region Accessors
        public override RegisterModelBase[] Registers
		{
            // Returns the array itself, not a copy, or null before createRegisters has run.
            get { return _registers; }
		}

        /// <summary>
        /// Sets the bag first and then creates the registers from it. Because it constructs this
        /// exact class, the result is never a subclass, and subclass overrides of doCreateRegisters
        /// never apply to it.
        /// </summary>
        public static Obderen4282ChipModel BuildModelFromBag(PagePropertyBag bag)
        {
            var rslt = new Obderen4282ChipModel(bag);
            rslt.createRegisters();
            return rslt;
        }

        public override string GetRegCategory(RegisterModelBase model)
        {
            // Builds the map on first use, which also creates the registers if needed. The indexer
            // throws KeyNotFoundException for a model not added in createCategories or
            // doAppendCategories, and ArgumentNullException for null.
            createCategories();
            return _registerCategories[model];
        }

        public override void ConnectToPropBag(PagePropertyBag bag)
        {
            // Reattaching the same bag does nothing, so the existing register objects and their
            // values survive. For example, attaching bag A and then bag B clears the flag, drops
            // the map and rebuilds the registers for B; calling again with B changes nothing.
            if (GetChipBag != bag)
            {
                setChipBag(bag);
                // Must be cleared before createRegisters is called, otherwise its guard returns
                // early and keeps the register objects of the old bag.
                _createdRegisters = false;
                // Set to null rather than cleared, so the next GetRegCategory call rebuilds it
                // keyed by the new register objects.
                _registerCategories = null;
                createRegisters();
            }
        }

        /// <summary>
        /// Hook called once, at the end of building the category map. Overrides add their own
        /// registers with Add, which throws ArgumentException for a register that is already
        /// mapped.
        /// </summary>
        protected virtual void doAppendCategories()
        {
        }

        /// <summary>
        /// Used by BuildModelFromBag, ConnectToPropBag and createCategories. The flag is set only
        /// after doCreateRegisters returns, so an exception there leaves it false and the next call
        /// tries again.
        /// </summary>
        protected void createRegisters()
        {
            if (_createdRegisters)
                return;

            doCreateRegisters();
            _createdRegisters = true;
        }

        /// <summary>
        /// An override that does not call this base version must still assign every field that
        /// createCategories adds, since Dictionary.Add rejects a null key.
        /// </summary>
        protected virtual void doCreateRegisters()
        {
            // Each model is built from the pair getPmbusFieldValuePair returns for its command.
            // Because ConnectToPropBag calls this after setChipBag, the lookups happen with the
            // new bag in place.
            _status = new Obderen4282StatusRegModel(getPmbusFieldValuePair(CltPmbusCommand.STATUS_OBDEREN4281__SLASH__2));
            _faultLog = new Obderen4282FaultLogRegModel(getPmbusFieldValuePair(CltPmbusCommand.FAULT_LOG_OBDEREN4281__SLASH__2));
            _adcAlertLog = new Obderen4282AdcAlertLogRegModel(getPmbusFieldValuePair(CltPmbusCommand.ADC_ALERT_LOG_OBDEREN4281__SLASH__2));
            // The alarm models and the fault-time model also take a string as their first
            // argument, unlike the other register models.
            _powerAlarmMax = new Obderen4282PowerAlarmRegModel("0x31", getPmbusFieldValuePair(CltPmbusCommand.POWER_ALARM_MAX_OBDEREN4281__SLASH__2));
            _powerAlarmMin = new Obderen4282PowerAlarmRegModel("0x32", getPmbusFieldValuePair(CltPmbusCommand.POWER_ALARM_MIN_OBDEREN4281__SLASH__2));
            _vsenseAlarmMax = new Obderen4282VSenseAlarmRegModel("0x33", getPmbusFieldValuePair(CltPmbusCommand.VSENSE_ALARM_MAX_OBDEREN4281__SLASH__2));
            _vsenseAlarmMin = new Obderen4282VSenseAlarmRegModel("0x34", getPmbusFieldValuePair(CltPmbusCommand.VSENSE_ALARM_MIN_OBDEREN4281__SLASH__2));
            _vsourceAlarmMax = new Obderen4282VSourceAlarmRegModel("0x35", getPmbusFieldValuePair(CltPmbusCommand.VSOURCE_ALARM_MAX_OBDEREN4281__SLASH__2));
            _vsourceAlarmMin = new Obderen4282VSourceAlarmRegModel("0x36", getPmbusFieldValuePair(CltPmbusCommand.VSOURCE_ALARM_MIN_OBDEREN4281__SLASH__2));
            _vgpioAlarmMax = new Obderen4282VGpioAlarmRegModel("0x37", getPmbusFieldValuePair(CltPmbusCommand.VGPIO_ALARM_MAX_OBDEREN4281__SLASH__2));
            _vgpioAlarmMin = new Obderen4282VGpioAlarmRegModel("0x38", getPmbusFieldValuePair(CltPmbusCommand.VGPIO_ALARM_MIN_OBDEREN4281__SLASH__2));
            _control = new Obderen4282ControlRegModel(getPmbusFieldValuePair(CltPmbusCommand.CONTROL_OBDEREN4281__SLASH__2));
            _ilimAdjust = new Obderen4282IlimAdjustRegModel(getPmbusFieldValuePair(CltPmbusCommand.ILIM_ADJUST_OBDEREN4281__SLASH__2));
            _adcControl = new Obderen4282AdcControlRegModel(getPmbusFieldValuePair(CltPmbusCommand.ADC_CONTROL_OBDEREN4281__SLASH__2));
            _alertControl = new Obderen4282AlertControlRegModel(getPmbusFieldValuePair(CltPmbusCommand.ALERT_CONTROL_OBDEREN4281__SLASH__2));
            _gpioConfig = new Obderen4282GpioConfigRegModel(getPmbusFieldValuePair(CltPmbusCommand.GPIO_CONFIG_OBDEREN4281__SLASH__2));
            _clockDecimator = new Obderen4282ClockDecimatorRegModel(getPmbusFieldValuePair(CltPmbusCommand.CLOCK_DECIMATOR_OBDEREN4281__SLASH__2));
            _alert = new Obderen4282AlertRegModel(getPmbusFieldValuePair(CltPmbusCommand.ALERT_OBDEREN4281__SLASH__2));
            _meter = new Obderen4282MeterRegModel(getPmbusFieldValuePair(CltPmbusCommand.METER_OBDEREN4281__SLASH__2));
            _tickCounter = new Obderen4282TickCounterRegModel(getPmbusFieldValuePair(CltPmbusCommand.TICK_COUNTER_OBDEREN4281__SLASH__2));
            _fetBadFaultTime = new Obderen4282TimeMsRegisterModelBase("0x39", getPmbusFieldValuePair(CltPmbusCommand.FET_BAD_FAULT_TIME_OBDEREN4281__SLASH__2));
            _statusAdcControl = new Obderen4282StatusAdcControlRegModel(getPmbusFieldValuePair(CltPmbusCommand.STATUS_ADC_CONTROL_OBDEREN4281__SLASH__2));
            _statusControl = new Obderen4282StatusControlRegModel(getPmbusFieldValuePair(CltPmbusCommand.STATUS_CONTROL_OBDEREN4281__SLASH__2));
            _statusAlertControl = new Obderen4282StatusAlertControlRegModel(getPmbusFieldValuePair(CltPmbusCommand.STATUS_ALERT_CONTROL_OBDEREN4281__SLASH__2));

            // Gives the order Registers exposes, which differs from the order of the properties
            // above. A new register must be added here and in createCategories to be both listed
            // and categorized.
            _registers = new RegisterModelBase[] { 
				_control,
				_ilimAdjust,
				_alert,
				_gpioConfig,
				_fetBadFaultTime,
				_clockDecimator,
				_vsourceAlarmMax,
				_vsourceAlarmMin,
				_vsenseAlarmMax,
				_vsenseAlarmMin,
				_powerAlarmMax,
				_powerAlarmMin,
				_vgpioAlarmMax,
				_vgpioAlarmMin,
				_alertControl,
				_adcControl,
				_faultLog,
				_adcAlertLog,
				_status,
				_statusAdcControl,
				_statusAlertControl,
				_statusControl};
	
		}
        #endregion

        #region Implementation
        private void createCategories()
		{
			// Registers must exist before the map is built. Otherwise every field is null and the
			// first Add throws ArgumentNullException.
			createRegisters();
			if(_registerCategories == null)
			{
				// Each register object may appear only once, because Add throws ArgumentException
				// on a duplicate key.
				_registerCategories = new Dictionary<RegisterModelBase, string>();
				_registerCategories.Add(_control, "Configuration");
				_registerCategories.Add(_ilimAdjust, "Configuration");
				_registerCategories.Add(_gpioConfig, "Configuration");
				_registerCategories.Add(_fetBadFaultTime, "Configuration");
				_registerCategories.Add(_clockDecimator, "Configuration");
				_registerCategories.Add(_status, "Status");
				_registerCategories.Add(_powerAlarmMax, "ADC Alarms -- Power");
				_registerCategories.Add(_powerAlarmMin, "ADC Alarms -- Power");
				_registerCategories.Add(_vsenseAlarmMax, "ADC Alarms -- VSense");
				_registerCategories.Add(_vsenseAlarmMin, "ADC Alarms -- VSense");
				_registerCategories.Add(_vsourceAlarmMax, "ADC Alarms -- VSource");
				_registerCategories.Add(_vsourceAlarmMin, "ADC Alarms -- VSource");
				_registerCategories.Add(_vgpioAlarmMax, "ADC Alarms -- VGpio");
				_registerCategories.Add(_vgpioAlarmMin, "ADC Alarms -- VGpio");
				_registerCategories.Add(_statusAdcControl, "Status");
				_registerCategories.Add(_statusControl, "Status");
				_registerCategories.Add(_statusAlertControl, "Status");
				_registerCategories.Add(_alert, "Alerts");
				_registerCategories.Add(_alertControl, "Alerts");
				_registerCategories.Add(_faultLog, "Status");
				_registerCategories.Add(_adcAlertLog, "Status");
				_registerCategories.Add(_adcControl, "ADC Results");
				// Runs after all base entries, so an override can add to the map but cannot re-add
				// any key entered above.
				doAppendCategories();
			}

		}
        #endregion
    }
}
