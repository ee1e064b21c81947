/*
 * Holds one register model object per chip register, shows most of them as attributed properties
 * for a property grid, and maps each register to one or two category strings. A bag given to the
 * protected constructor or to ConnectToPropBag is stored through setChipBag, and createRegisters
 * then builds the shared registers in doCreateBaseRegisters and the subclass registers in
 * doCreateRegisters. A flag guards that build, so repeated calls keep the existing instances.
 * Property setters copy values into the stored instance rather than replacing it. The category
 * dictionary is built on the first category lookup: base entries first, then the
 * doAppendCategories hook, then the subclass createCategories. That dictionary is dropped whenever
 * the registers are rebuilt against a new bag.
 */
using System.Collections.Generic;
using OBDEREN.PRINOMEX.PropertyStuff;
using SmartPropertyGrid = VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Abstract base for the 4283/4 chip models. It owns one model object per register, shows the
    /// shared registers as attributed properties for the property grid, and maps each register to
    /// one or more display categories. Subclasses supply the device-specific registers and
    /// categories through doCreateRegisters and createCategories.
    /// </summary>
    public abstract class Obderen4283__SLASH__4ChipModelBase : ChipModel
    {
        #region Constructors

        /// <summary>
        /// Constructor for Obderen4283__SLASH__4ChipModelBase.
        /// </summary>
        /// <param name="bag">Bag containing info.</param>
        protected Obderen4283__SLASH__4ChipModelBase(PagePropertyBag bag)
        {
            // The list must exist before setChipBag runs, because every later build path calls
            // _registers.Clear() or _registers.Add().
            _registers = new List<RegisterModelBase>();
            // Only the bag is stored here; no register objects are built yet. They are built by
            // createRegisters, which ConnectToPropBag calls when the bag changes or no registers exist yet.
            setChipBag(bag);
        }
      
        /// <summary>
        ///  Parameterless constructor.
        /// </summary>
        public Obderen4283__SLASH__4ChipModelBase()
        {
            // No bag is attached here, so every register field stays null until ConnectToPropBag
            // is called with a bag. Reading a register property before then returns null.
            _registers = new List<RegisterModelBase>();
        }

        #endregion

        #region Protected Variables

        /// <summary>
        /// Guards createRegisters so that repeated calls do not rebuild the register objects.
        /// ConnectToPropBag clears it to force a rebuild against a new bag.
        /// </summary>
        private bool            _createdRegisters;
        /// <summary>
        /// Holds every register this chip exposes, in the order they were added. Registers returns
        /// a copy of this list as an array, so the add order here is the order callers see.
        /// </summary>
        protected List<RegisterModelBase> _registers;

        #region Register Variables

        /// <summary>
        /// Each field holds one register model. The public properties return these same instances,
        /// and _registers and _registerCategories hold them too. Replacing a field with a new
        /// instance outside doCreateBaseRegisters would leave those collections pointing at the old
        /// object.
        /// </summary>
        protected Obderen4284MeterControlStatusRegModel                 _meterControlStatus;
        /// <summary>
        /// Read-only status model returned by FAULT_LOG_CONTROL_STATUS. It is built from its own
        /// command constant in doCreateBaseRegisters and is the last base entry appended to
        /// _registers. That puts it just before any device-specific registers in the Registers
        /// array.
        /// </summary>
        protected Obderen4284FaultLogControlStatusRegModel              _faultLogControlStatus;
        /// <summary>
        /// Backs INPUT_STATUS. It is the first model constructed in doCreateBaseRegisters but is
        /// appended in the trailing status block, so construction order and list order are not the
        /// same here.
        /// </summary>
        protected Obderen4284InputStatusRegModel                        _inputStatus;
        /// <summary>
        /// Backs FAULT_STATUS at sort rank 3. In the category map it shares one StringTable entry
        /// with the other fault and control-status models, while the two counters use a different
        /// one.
        /// </summary>
        protected Obderen4284FaultStatusRegModel                        _faultStatus;
        /// <summary>
        /// Backs FAULT. Its model type is the latched-fault variant, which differs from the type
        /// used for _faultStatus, although both appear side by side under Status.
        /// </summary>
        protected Obderen4284FaultLatchedRegModel                       _fault;
        /// <summary>
        /// Backs the writable CONTROL property. The setter copies UShortVal into this instance, so
        /// the reference held here changes only when doCreateBaseRegisters builds a new one.
        /// </summary>
        protected Obderen4284ControlRegModel                            _control;
        /// <summary>
        /// Backs CONFIG, whose setter moves ULongVal instead of UShortVal. It is one of three base
        /// registers mapped to two categories; the other two are _meterControl and _pgioConfig.
        /// </summary>
        protected Obderen4284ConfigRegModel                             _config;
        /// <summary>
        /// This register has no public property of its own. It reaches callers only through
        /// Registers and through its category entry.
        /// </summary>
        protected Obderen4284FaultAlertRegModel                         _faultAlert;
        /// <summary>
        /// Backs PGIO_CONFIG under the IO Config grid category at rank 10. In the category map it
        /// is the only IO configuration model with a secondary entry.
        /// </summary>
        protected Obderen4284PgioConfigRegModel                         _pgioConfig;
        /// <summary>
        /// Backs ADIO_CONFIG at rank 11. Its setter copies ULongVal, and its category entry holds
        /// only the primary string it shares with _pgioConfig.
        /// </summary>
        protected Obderen4284AdioConfigRegModel                         _adioConfig;

        /// <summary>
        /// Backs METER_CONTROL. It is the first model appended to _registers, so once the base
        /// registers are built, Registers[0] is this instance.
        /// </summary>
        protected Obderen4284MeterControlRegModel                       _meterControl;
        /// <summary>
        /// Backs FAULT_LOG_CONTROL. A separate model, _faultLogControlStatus, is built from a
        /// different command constant and shown read-only under Status.
        /// </summary>
        protected Obderen4284FaultLogControlRegModel                    _faultLogControl;
        /// <summary>
        /// Backs REBOOT. It is appended third, before _control, and uses the same primary category
        /// string as CONTROL and FAULT_LOG_CONTROL.
        /// </summary>
        protected Obderen4284RebootRegModel                             _reboot;

        /// <summary>
        /// Each measured channel below has a group of five registers: a maximum threshold, a
        /// minimum threshold, the latest reading, the peak reading and the lowest reading. The
        /// alarm model types hold the thresholds and the telemetry model types hold the readings.
        /// </summary>
        protected Obderen4284SenseAlarmRegModel                         _vsenseMaxThr;
        /// <summary>
        /// Minimum threshold for the sense group, writable through SENSE_MIN_TH. It shares its
        /// model type and its category string with _vsenseMaxThr.
        /// </summary>
        protected Obderen4284SenseAlarmRegModel                         _vsenseMinThr;
        /// <summary>
        /// Latest sense reading, returned read-only by SENSE. In _registers it sits between the
        /// peak reading and the lowest reading.
        /// </summary>
        protected Obderen4284VSenseTelemetryRegModel                    _vsense;
        /// <summary>
        /// Peak sense reading. It has the same model type as _vsense and _vsenseMin, so only the
        /// StringTable entry and command constant passed at construction tell the three apart.
        /// </summary>
        protected Obderen4284VSenseTelemetryRegModel                    _vsenseMax;
        /// <summary>
        /// Lowest sense reading, shown as SENSE_MIN at sort rank 16, the last of the three sense
        /// readings in the grid.
        /// </summary>
        protected Obderen4284VSenseTelemetryRegModel                    _vsenseMin;

        /// <summary>
        /// Maximum threshold for ADIN1. The ADIN1 to ADIN4 thresholds all use
        /// Obderen4284AdinAlarmRegModel, so a change to that type affects all four groups at once.
        /// </summary>
        protected Obderen4284AdinAlarmRegModel                          _adin1MaxThr;
        protected Obderen4284AdinAlarmRegModel                          _adin1MinThr;
        /// <summary>
        /// Latest ADIN1 reading. The four ADIN reading groups share
        /// Obderen4284AdinTelemetryRegModel and differ only in their constructor arguments.
        /// </summary>
        protected Obderen4284AdinTelemetryRegModel                      _adin1;
        protected Obderen4284AdinTelemetryRegModel                      _adin1Max;
        protected Obderen4284AdinTelemetryRegModel                      _adin1Min;

        /// <summary>
        /// The ADIN2 group repeats the ADIN1 layout. Its five fields are built, appended and
        /// categorized in the same relative order.
        /// </summary>
        protected Obderen4284AdinAlarmRegModel                          _adin2MaxThr;
        protected Obderen4284AdinAlarmRegModel                          _adin2MinThr;
        protected Obderen4284AdinTelemetryRegModel                      _adin2;
        protected Obderen4284AdinTelemetryRegModel                      _adin2Max;
        protected Obderen4284AdinTelemetryRegModel                      _adin2Min;

        /// <summary>
        /// The ADIN3 fields follow the same five-register layout, and each receives its own
        /// StringTable entry when built.
        /// </summary>
        protected Obderen4284AdinAlarmRegModel                          _adin3MaxThr;
        protected Obderen4284AdinAlarmRegModel                          _adin3MinThr;
        protected Obderen4284AdinTelemetryRegModel                      _adin3;
        protected Obderen4284AdinTelemetryRegModel                      _adin3Max;
        protected Obderen4284AdinTelemetryRegModel                      _adin3Min;

        /// <summary>
        /// The ADIN4 fields complete the ADIN1 to ADIN4 set. As in every measured group, the
        /// category map gives the thresholds one string and the readings another.
        /// </summary>
        protected Obderen4284AdinAlarmRegModel                          _adin4MaxThr;
        protected Obderen4284AdinAlarmRegModel                          _adin4MinThr;
        protected Obderen4284AdinTelemetryRegModel                      _adin4;
        protected Obderen4284AdinTelemetryRegModel                      _adin4Max;
        protected Obderen4284AdinTelemetryRegModel                      _adin4Min;

        /// <summary>
        /// These differential channels use their own alarm and telemetry model types rather than
        /// the single-channel ADIN types.
        /// </summary>
        protected Obderen4284AdinDiffAlarmRegModel                      _adin12MaxThr;
        /// <summary>
        /// Minimum threshold for ADIN12, using the diff alarm type. It is writable through
        /// ADIN12_MIN_TH, which copies UShortVal across.
        /// </summary>
        protected Obderen4284AdinDiffAlarmRegModel                      _adin12MinThr;
        protected Obderen4284AdinDiffTelemetryRegModel                  _adin12;
        protected Obderen4284AdinDiffTelemetryRegModel                  _adin12Max;
        protected Obderen4284AdinDiffTelemetryRegModel                  _adin12Min;

        /// <summary>
        /// The ADIN34 group uses the same diff types as ADIN12. It is appended to _registers
        /// directly after ADIN12 and before the ADIO groups.
        /// </summary>
        protected Obderen4284AdinDiffAlarmRegModel                      _adin34MaxThr;
        protected Obderen4284AdinDiffAlarmRegModel                      _adin34MinThr;
        protected Obderen4284AdinDiffTelemetryRegModel                  _adin34;
        protected Obderen4284AdinDiffTelemetryRegModel                  _adin34Max;
        protected Obderen4284AdinDiffTelemetryRegModel                  _adin34Min;


        /// <summary>
        /// ADIO1 to ADIO4 mirror the ADIN layout with their own Adio model types. They are appended
        /// after both ADIN diff groups.
        /// </summary>
        protected Obderen4284AdioAlarmRegModel                          _adio1MaxThr;
        protected Obderen4284AdioAlarmRegModel                          _adio1MinThr;
        protected Obderen4284AdioTelemetryRegModel                      _adio1;
        protected Obderen4284AdioTelemetryRegModel                      _adio1Max;
        protected Obderen4284AdioTelemetryRegModel                      _adio1Min;

        protected Obderen4284AdioAlarmRegModel                          _adio2MaxThr;
        protected Obderen4284AdioAlarmRegModel                          _adio2MinThr;
        protected Obderen4284AdioTelemetryRegModel                      _adio2;
        protected Obderen4284AdioTelemetryRegModel                      _adio2Max;
        protected Obderen4284AdioTelemetryRegModel                      _adio2Min;

        protected Obderen4284AdioAlarmRegModel                          _adio3MaxThr;
        protected Obderen4284AdioAlarmRegModel                          _adio3MinThr;
        protected Obderen4284AdioTelemetryRegModel                      _adio3;
        protected Obderen4284AdioTelemetryRegModel                      _adio3Max;
        protected Obderen4284AdioTelemetryRegModel                      _adio3Min;

        protected Obderen4284AdioAlarmRegModel                          _adio4MaxThr;
        protected Obderen4284AdioAlarmRegModel                          _adio4MinThr;
        protected Obderen4284AdioTelemetryRegModel                      _adio4;
        protected Obderen4284AdioTelemetryRegModel                      _adio4Max;
        protected Obderen4284AdioTelemetryRegModel                      _adio4Min;

        /// <summary>
        /// ADIO12 and ADIO34 use the ADIO diff types, in parallel with the ADIN12 and ADIN34
        /// groups.
        /// </summary>
        protected Obderen4284AdioDiffAlarmRegModel                      _adio12MaxThr;
        protected Obderen4284AdioDiffAlarmRegModel                      _adio12MinThr;
        protected Obderen4284AdioDiffTelemetryRegModel                  _adio12;
        protected Obderen4284AdioDiffTelemetryRegModel                  _adio12Max;
        protected Obderen4284AdioDiffTelemetryRegModel                  _adio12Min;

        protected Obderen4284AdioDiffAlarmRegModel                      _adio34MaxThr;
        protected Obderen4284AdioDiffAlarmRegModel                      _adio34MinThr;
        protected Obderen4284AdioDiffTelemetryRegModel                  _adio34;
        protected Obderen4284AdioDiffTelemetryRegModel                  _adio34Max;
        protected Obderen4284AdioDiffTelemetryRegModel                  _adio34Min;

        /// <summary>
        /// The DRAIN group uses the same five-register layout with its own alarm and telemetry
        /// types. It is built and appended after the ADIO groups.
        /// </summary>
        protected Obderen4284DrainAlarmRegModel                         _drainMaxThr;
        protected Obderen4284DrainAlarmRegModel                         _drainMinThr;
        protected Obderen4284DrainTelemetryRegModel                     _drain;
        protected Obderen4284DrainTelemetryRegModel                     _drainMax;
        protected Obderen4284DrainTelemetryRegModel                     _drainMin;


        /// <summary>
        /// The DRNS group is built after DRAIN and appended in the same five-step order.
        /// </summary>
        protected Obderen4284DrnsAlarmRegModel                          _drnsMaxThr;
        protected Obderen4284DrnsAlarmRegModel                          _drnsMinThr;
        protected Obderen4284DrnsTelemetryRegModel                      _drns;
        protected Obderen4284DrnsTelemetryRegModel                      _drnsMax;
        protected Obderen4284DrnsTelemetryRegModel                      _drnsMin;

        /// <summary>
        /// The POWER group's readings are shown through POWER, POWER_MAX and POWER_MIN, and its
        /// thresholds are writable like all the other thresholds.
        /// </summary>
        protected Obderen4284PowerAlarmRegModel                         _powerMaxThr;
        protected Obderen4284PowerAlarmRegModel                         _powerMinThr;
        protected Obderen4284PowerTelemetryRegModel                     _power;
        protected Obderen4284PowerTelemetryRegModel                     _powerMax;
        protected Obderen4284PowerTelemetryRegModel                     _powerMin;

        /// <summary>
        /// RTNS is the last measured group built and the last one appended before the status block.
        /// </summary>
        protected Obderen4284RtnsAlarmRegModel                          _rtnsMaxThr;
        protected Obderen4284RtnsAlarmRegModel                          _rtnsMinThr;
        protected Obderen4284RtnsTelemetryRegModel                      _rtns;
        protected Obderen4284RtnsTelemetryRegModel                      _rtnsMax;
        protected Obderen4284RtnsTelemetryRegModel                      _rtnsMin;


        /// <summary>
        /// The two counters are read-only status values and are placed in the status category.
        /// </summary>
        protected Obderen4284EnergyMeterRegModel                        _energyMeter;
        /// <summary>
        /// Tick counter, read-only through TICK_COUNTER. It is built right after _energyMeter and
        /// is also appended right after it.
        /// </summary>
        protected Obderen4284TickCounterRegModel                        _tickCounter;

        #endregion

        #endregion

        #region Public Properties

        #region Status

      

        /// <summary>
        /// PmBusReadOnly and PmBusStatus mark these properties as status data that the grid does
        /// not write. For that reason none of the status properties has a setter.
        /// </summary>
        [SmartPropertyGrid.SortedProperty(0), PmBusReadOnly, PmBusStatus, System.ComponentModel.Category("Status")]
        public Obderen4284MeterControlStatusRegModel METER_CONTROL_STATUS { get { return _meterControlStatus; } }

        /// <summary>
        /// FAULT_LOG_CONTROL_STATUS also uses sort rank 0, so rank alone does not order it against
        /// METER_CONTROL_STATUS. The grid category set here and the StringTable category returned
        /// by GetRegCategory come from separate sources, and nothing in this class keeps them in
        /// step.
        /// </summary>
        [PmBusStatus, PmBusReadOnly, System.ComponentModel.Category("Status"), SmartPropertyGrid.SortedProperty(0)]
        public Obderen4284FaultLogControlStatusRegModel FAULT_LOG_CONTROL_STATUS { get { return _faultLogControlStatus; } }

        /// <summary>
        /// No property in this class uses rank 1, so INPUT_STATUS at rank 2 comes directly after
        /// the two rank-0 status entries.
        /// </summary>
        [System.ComponentModel.Category("Status"), SmartPropertyGrid.SortedProperty(2)]
        [PmBusStatus,PmBusReadOnly]
        public Obderen4284InputStatusRegModel INPUT_STATUS { get { return _inputStatus; } }

        /// <summary>
        /// FAULT_STATUS has a getter only. A caller can still change the returned model, because
        /// the property hands out the stored instance itself.
        /// </summary>
        [System.ComponentModel.Category("Status"), SmartPropertyGrid.SortedProperty(3)]
        [PmBusStatus,PmBusReadOnly]
        public Obderen4284FaultStatusRegModel FAULT_STATUS { get { return _faultStatus; } }

        /// <summary>
        /// FAULT returns the latched-fault model at rank 4, between FAULT_STATUS and the two
        /// counters at rank 5.
        /// </summary>
        [System.ComponentModel.Category("Status"), SmartPropertyGrid.SortedProperty(4)]
        [PmBusReadOnly,PmBusStatus]
        public Obderen4284FaultLatchedRegModel FAULT { get { return _fault; } }

        /// <summary>
        /// ENERGY and TICK_COUNTER share sort rank 5 and are grouped under "Status" with the
        /// latched fault registers.
        /// </summary>
        [PmBusStatus, PmBusReadOnly, System.ComponentModel.Category("Status"), SmartPropertyGrid.SortedProperty(5)]
        public Obderen4284EnergyMeterRegModel ENERGY { get { return _energyMeter; } }

        /// <summary>
        /// TICK_COUNTER returns _tickCounter, which the category map places under the same string
        /// as _energyMeter.
        /// </summary>
        [PmBusStatus, PmBusReadOnly, System.ComponentModel.Category("Status"), SmartPropertyGrid.SortedProperty(5)]
        public Obderen4284TickCounterRegModel TICK_COUNTER { get { return _tickCounter; } }

        #endregion

        #region Configuration

        /// <summary>
        /// The setter does not replace the stored model. It copies the 16-bit value from the
        /// incoming object into the existing instance, so the object held in _registers and used as
        /// a key in _registerCategories stays the same. A null value throws a
        /// NullReferenceException.
        /// </summary>
        [System.ComponentModel.Description("Controls the System On/Off and Auto-Retry Behaviors")]
        [System.ComponentModel.Category("Configuration"), SmartPropertyGrid.SortedProperty(6)]
        public Obderen4284ControlRegModel CONTROL { get { return _control; } set { _control.UShortVal = value.UShortVal; } }

        /// <summary>
        /// METER_CONTROL, FAULT_LOG_CONTROL and REBOOT also use sort rank 6 and the same
        /// copy-into-existing setter pattern.
        /// </summary>
        [System.ComponentModel.Category("Configuration"), SmartPropertyGrid.SortedProperty(6)]
        public Obderen4284MeterControlRegModel METER_CONTROL { get { return _meterControl; } set { _meterControl.UShortVal = value.UShortVal; } }

        /// <summary>
        /// FAULT_LOG_CONTROL copies only UShortVal from the assigned object. Any other state on
        /// that object is dropped, and Registers and the category map keep referring to the stored
        /// instance.
        /// </summary>
        [System.ComponentModel.Category("Configuration"), SmartPropertyGrid.SortedProperty(6)]
        public Obderen4284FaultLogControlRegModel FAULT_LOG_CONTROL { get { return _faultLogControl; } set { _faultLogControl.UShortVal = value.UShortVal; } }

        /// <summary>
        /// REBOOT updates only the stored model's UShortVal. Nothing in this class passes that
        /// value on anywhere.
        /// </summary>
        [System.ComponentModel.Category("Configuration"), SmartPropertyGrid.SortedProperty(6)]
        public Obderen4284RebootRegModel REBOOT { get { return _reboot; } set { _reboot.UShortVal = value.UShortVal; } }

        /// <summary>
        /// CONFIG is copied through ULongVal rather than UShortVal. Its model carries a value wider
        /// than the 16-bit registers above, so only the wide value is transferred.
        /// </summary>
        [System.ComponentModel.Description("Configures Current Limit, Foldback, Delays, and Other System Parameters ")]
        [System.ComponentModel.Category("Configuration"), SmartPropertyGrid.SortedProperty(7)]
        public Obderen4284ConfigRegModel CONFIG { get { return _config; } set { _config.ULongVal = value.ULongVal; } }

        /// <summary>
        /// PGIO_CONFIG and ADIO_CONFIG use the "IO Config" grid category and also copy ULongVal
        /// into the existing instance.
        /// </summary>
        [System.ComponentModel.Description("Configures I/O States and Outputs of PGIO1-4 Pins")]
        [System.ComponentModel.Category("IO Config"), SmartPropertyGrid.SortedProperty(10)]
        public Obderen4284PgioConfigRegModel PGIO_CONFIG { get { return _pgioConfig; } set { _pgioConfig.ULongVal = value.ULongVal; } }

        /// <summary>
        /// ADIO_CONFIG uses rank 11, one after PGIO_CONFIG. ADIO_CONFIG, PGIO_CONFIG and CONFIG are
        /// the three setters that copy the wide ULongVal instead of UShortVal.
        /// </summary>
        [System.ComponentModel.Description("Configures I/O States and Outputs of ADIO1-4 Pins, Controls ADC")]
        [System.ComponentModel.Category("IO Config"), SmartPropertyGrid.SortedProperty(11)]
        public Obderen4284AdioConfigRegModel ADIO_CONFIG { get { return _adioConfig; } set { _adioConfig.ULongVal = value.ULongVal; } }

        /// <summary>
        /// The threshold properties are writable and copy only UShortVal into the stored model. The
        /// DisplayName attribute fixes the label the grid shows, independent of the property name.
        /// </summary>
        [System.ComponentModel.Description("Controls the System On/Off and Auto-Retry Behaviors")]
        [System.ComponentModel.Category("Configuration"), SmartPropertyGrid.SortedProperty(12), System.ComponentModel.DisplayName("SENSE_MAX_TH")]
        public Obderen4284SenseAlarmRegModel SENSE_MAX_TH { get { return _vsenseMaxThr; } set { _vsenseMaxThr.UShortVal = value.UShortVal; } }

        /// <summary>
        /// SENSE_MIN_TH is ranked 13, right after SENSE_MAX_TH. The grid label comes from
        /// DisplayName, so renaming the property would leave the shown text unchanged.
        /// </summary>
        [System.ComponentModel.Description("Controls the System On/Off and Auto-Retry Behaviors")]
        [System.ComponentModel.Category("Configuration"), SmartPropertyGrid.SortedProperty(13), System.ComponentModel.DisplayName("SENSE_MIN_TH")]
        public Obderen4284SenseAlarmRegModel SENSE_MIN_TH { get { return _vsenseMinThr; } set { _vsenseMinThr.UShortVal = value.UShortVal; } }

        /// <summary>
        /// The telemetry readings have getters only and carry PmBusReadOnly and PmBusStatus, so the
        /// grid treats them as values read back from the chip.
        /// </summary>
        [PmBusReadOnly, PmBusStatus, System.ComponentModel.Category("Telemetry -- General"), SmartPropertyGrid.SortedProperty(14), System.ComponentModel.Description("Stores the Most Recent ADC Output for SENSE"), System.ComponentModel.DisplayName("SENSE")]
        public Obderen4284VSenseTelemetryRegModel SENSE { get { return _vsense; } }

        /// <summary>
        /// SENSE_MAX is ranked 15, after SENSE at 14, so the grid shows the latest reading before
        /// the peak, whereas _registers holds the peak first.
        /// </summary>
        [PmBusReadOnly, PmBusStatus, System.ComponentModel.Category("Telemetry -- General"), SmartPropertyGrid.SortedProperty(15), System.ComponentModel.Description("Stores the Maximum ADC Output for SENSE"), System.ComponentModel.DisplayName("SENSE_MAX")]
        public Obderen4284VSenseTelemetryRegModel SENSE_MAX { get { return _vsenseMax; } }


        /// <summary>
        /// SENSE_MIN at rank 16 closes the Telemetry -- General category. In this class, that
        /// category holds exactly the three sense readings.
        /// </summary>
        [PmBusReadOnly, PmBusStatus, System.ComponentModel.Category("Telemetry -- General"), SmartPropertyGrid.SortedProperty(16), System.ComponentModel.Description("Stores the Minimum ADC Output for SENSE"), System.ComponentModel.DisplayName("SENSE_MIN")]
        public Obderen4284VSenseTelemetryRegModel SENSE_MIN { get { return _vsenseMin; } }

        /// <summary>
        /// The ADIN1 group follows the order used for each channel: maximum threshold, minimum
        /// threshold, peak, latest and lowest, at consecutive sort ranks 17 to 21.
        /// </summary>
        [System.ComponentModel.Description("Controls the System On/Off and Auto-Retry Behaviors")]
        [System.ComponentModel.Category("Configuration"), SmartPropertyGrid.SortedProperty(17), System.ComponentModel.DisplayName("ADIN1_MAX_TH")]
        public Obderen4284AdinAlarmRegModel ADIN1_MAX_TH { get { return _adin1MaxThr; } set { _adin1MaxThr.UShortVal = value.UShortVal; } }

        /// <summary>
        /// ADIN1_MIN_TH copies UShortVal into _adin1MinThr. After a set, reading the property back
        /// returns the same object as before, now holding the new value.
        /// </summary>
        [System.ComponentModel.Description("Controls the System On/Off and Auto-Retry Behaviors")]
        [System.ComponentModel.Category("Configuration"), SmartPropertyGrid.SortedProperty(18), System.ComponentModel.DisplayName("ADIN1_MIN_TH")]
        public Obderen4284AdinAlarmRegModel ADIN1_MIN_TH { get { return _adin1MinThr; } set { _adin1MinThr.UShortVal = value.UShortVal; } }

        /// <summary>
        /// ADIN1_MAX is ranked 19, before ADIN1 at 20. For this group the peak therefore comes
        /// first in the grid, unlike the SENSE readings, and this matches the _registers order.
        /// </summary>
        [PmBusReadOnly, PmBusStatus, System.ComponentModel.Category("Telemetry -- ADIN1"), SmartPropertyGrid.SortedProperty(19), System.ComponentModel.Description("Stores the Maximum ADC Output for ADIN1"), System.ComponentModel.DisplayName("ADIN1_MAX")]
        public Obderen4284AdinTelemetryRegModel ADIN1_MAX { get { return _adin1Max; } }

        /// <summary>
        /// ADIN1 only returns the field, so it returns null until the registers are built. That
        /// covers the parameterless constructor and the protected constructor until
        /// ConnectToPropBag runs.
        /// </summary>
        [PmBusReadOnly, PmBusStatus, System.ComponentModel.Category("Telemetry -- ADIN1"), SmartPropertyGrid.SortedProperty(20), System.ComponentModel.Description("Stores the Most Recent ADC Output for ADIN1"), System.ComponentModel.DisplayName("ADIN1")]
        public Obderen4284AdinTelemetryRegModel ADIN1 { get { return _adin1; } }

        /// <summary>
        /// ADIN1_MIN at rank 21 ends the ADIN1 group. All three ADIN1 readings use the Telemetry --
        /// ADIN1 grid category.
        /// </summary>
        [PmBusReadOnly, PmBusStatus, System.ComponentModel.Category("Telemetry -- ADIN1"), SmartPropertyGrid.SortedProperty(21), System.ComponentModel.Description("Stores the Minimum ADC Output for ADIN1"), System.ComponentModel.DisplayName("ADIN1_MIN")]
        public Obderen4284AdinTelemetryRegModel ADIN1_MIN { get { return _adin1Min; } }

        /// <summary>
        /// ADIN2 continues the same five-step pattern at sort ranks 22 to 26.
        /// </summary>
        [System.ComponentModel.Description("Controls the System On/Off and Auto-Retry Behaviors")]
        [System.ComponentModel.Category("Configuration"), SmartPropertyGrid.SortedProperty(22), System.ComponentModel.DisplayName("ADIN2_MAX_TH")]
        public Obderen4284AdinAlarmRegModel ADIN2_MAX_TH { get { return _adin2MaxThr; } set { _adin2MaxThr.UShortVal = value.UShortVal; } }

        /// <summary>
        /// ADIN2_MIN_TH at rank 23 pairs with ADIN2_MAX_TH at 22. Both setters write only UShortVal
        /// into their stored models.
        /// </summary>
        [System.ComponentModel.Description("Controls the System On/Off and Auto-Retry Behaviors")]
        [System.ComponentModel.Category("Configuration"), SmartPropertyGrid.SortedProperty(23), System.ComponentModel.DisplayName("ADIN2_MIN_TH")]
        public Obderen4284AdinAlarmRegModel ADIN2_MIN_TH { get { return _adin2MinThr; } set { _adin2MinThr.UShortVal = value.UShortVal; } }

        /// <summary>
        /// ADIN2_MAX is the peak reading at rank 24 and, as in the ADIN1 group, is shown before the
        /// latest reading.
        /// </summary>
        [PmBusReadOnly, PmBusStatus, System.ComponentModel.Category("Telemetry -- ADIN2"), SmartPropertyGrid.SortedProperty(24), System.ComponentModel.Description("Stores the Maximum ADC Output for ADIN2"), System.ComponentModel.DisplayName("ADIN2_MAX")]
        public Obderen4284AdinTelemetryRegModel ADIN2_MAX { get { return _adin2Max; } }

        /// <summary>
        /// ADIN2 returns _adin2 read-only. It is the middle one of the three readings in both grid
        /// rank and list order.
        /// </summary>
        [PmBusReadOnly, PmBusStatus, System.ComponentModel.Category("Telemetry -- ADIN2"), SmartPropertyGrid.SortedProperty(25), System.ComponentModel.Description("Stores the Most Recent ADC Output for ADIN2"), System.ComponentModel.DisplayName("ADIN2")]
        public Obderen4284AdinTelemetryRegModel ADIN2 { get { return _adin2; } }

        /// <summary>
        /// ADIN2_MIN at rank 26 closes the ADIN2 group; the next group starts at rank 27.
        /// </summary>
        [PmBusReadOnly, PmBusStatus, System.ComponentModel.Category("Telemetry -- ADIN2"), SmartPropertyGrid.SortedProperty(26), System.ComponentModel.Description("Stores the Minimum ADC Output for ADIN2"), System.ComponentModel.DisplayName("ADIN2_MIN")]
        public Obderen4284AdinTelemetryRegModel ADIN2_MIN { get { return _adin2Min; } }


        /// <summary>
        /// ADIN3 uses sort ranks 27 to 31.
        /// </summary>
        [System.ComponentModel.Description("Controls the System On/Off and Auto-Retry Behaviors")]
        [System.ComponentModel.Category("Configuration"), SmartPropertyGrid.SortedProperty(27), System.ComponentModel.DisplayName("ADIN3_MAX_TH")]
        public Obderen4284AdinAlarmRegModel ADIN3_MAX_TH { get { return _adin3MaxThr; } set { _adin3MaxThr.UShortVal = value.UShortVal; } }

        /// <summary>
        /// ADIN3_MIN_TH uses rank 28. The five ADIN3 properties span ranks 27 to 31 with no gaps.
        /// </summary>
        [System.ComponentModel.Description("Controls the System On/Off and Auto-Retry Behaviors")]
        [System.ComponentModel.Category("Configuration"), SmartPropertyGrid.SortedProperty(28), System.ComponentModel.DisplayName("ADIN3_MIN_TH")]
        public Obderen4284AdinAlarmRegModel ADIN3_MIN_TH { get { return _adin3MinThr; } set { _adin3MinThr.UShortVal = value.UShortVal; } }

        /// <summary>
        /// ADIN3_MAX returns the peak reading. Like the other readings it has no setter, so the
        /// grid cannot replace it.
        /// </summary>
        [PmBusReadOnly, PmBusStatus, System.ComponentModel.Category("Telemetry -- ADIN3"), SmartPropertyGrid.SortedProperty(29), System.ComponentModel.Description("Stores the Maximum ADC Output for ADIN3"), System.ComponentModel.DisplayName("ADIN3_MAX")]
        public Obderen4284AdinTelemetryRegModel ADIN3_MAX { get { return _adin3Max; } }

        /// <summary>
        /// ADIN3 at rank 30 is the latest reading. It is added to _registers between _adin3Max and
        /// _adin3Min, which matches the grid order.
        /// </summary>
        [PmBusReadOnly, PmBusStatus, System.ComponentModel.Category("Telemetry -- ADIN3"), SmartPropertyGrid.SortedProperty(30), System.ComponentModel.Description("Stores the Most Recent ADC Output for ADIN3"), System.ComponentModel.DisplayName("ADIN3")]
        public Obderen4284AdinTelemetryRegModel ADIN3 { get { return _adin3; } }

        /// <summary>
        /// ADIN3_MIN at rank 31 is the last ADIN3 entry.
        /// </summary>
        [PmBusReadOnly, PmBusStatus, System.ComponentModel.Category("Telemetry -- ADIN3"), SmartPropertyGrid.SortedProperty(31), System.ComponentModel.Description("Stores the Minimum ADC Output for ADIN3"), System.ComponentModel.DisplayName("ADIN3_MIN")]
        public Obderen4284AdinTelemetryRegModel ADIN3_MIN { get { return _adin3Min; } }

        

        /// <summary>
        /// ADIN4 uses sort ranks 32 to 36.
        /// </summary>
        [System.ComponentModel.Description("Controls the System On/Off and Auto-Retry Behaviors")]
        [System.ComponentModel.Category("Configuration"), SmartPropertyGrid.SortedProperty(32), System.ComponentModel.DisplayName("ADIN4_MAX_TH")]
        public Obderen4284AdinAlarmRegModel ADIN4_MAX_TH { get { return _adin4MaxThr; } set { _adin4MaxThr.UShortVal = value.UShortVal; } }

        /// <summary>
        /// ADIN4_MIN_TH at rank 33 follows ADIN4_MAX_TH at 32; the ADIN4 group uses ranks 32 to 36.
        /// </summary>
        [System.ComponentModel.Description("Controls the System On/Off and Auto-Retry Behaviors")]
        [System.ComponentModel.Category("Configuration"), SmartPropertyGrid.SortedProperty(33), System.ComponentModel.DisplayName("ADIN4_MIN_TH")]
        public Obderen4284AdinAlarmRegModel ADIN4_MIN_TH { get { return _adin4MinThr; } set { _adin4MinThr.UShortVal = value.UShortVal; } }

        /// <summary>
        /// ADIN4_MAX, the peak reading, is ranked 34 and sits under the Telemetry -- ADIN4 grid
        /// category.
        /// </summary>
        [PmBusReadOnly, PmBusStatus, System.ComponentModel.Category("Telemetry -- ADIN4"), SmartPropertyGrid.SortedProperty(34), System.ComponentModel.Description("Stores the Maximum ADC Output for ADIN4"), System.ComponentModel.DisplayName("ADIN4_MAX")]
        public Obderen4284AdinTelemetryRegModel ADIN4_MAX { get { return _adin4Max; } }

        /// <summary>
        /// ADIN4 returns _adin4. The category map puts the ADIN4 readings under one StringTable
        /// entry and the ADIN4 thresholds under another.
        /// </summary>
        [PmBusReadOnly, PmBusStatus, System.ComponentModel.Category("Telemetry -- ADIN4"), SmartPropertyGrid.SortedProperty(35), System.ComponentModel.Description("Stores the Most Recent ADC Output for ADIN4"), System.ComponentModel.DisplayName("ADIN4")]
        public Obderen4284AdinTelemetryRegModel ADIN4 { get { return _adin4; } }

        /// <summary>
        /// ADIN4_MIN at rank 36 is the last ADIN property before the differential groups.
        /// </summary>
        [PmBusReadOnly, PmBusStatus, System.ComponentModel.Category("Telemetry -- ADIN4"), SmartPropertyGrid.SortedProperty(36), System.ComponentModel.Description("Stores the Minimum ADC Output for ADIN4"), System.ComponentModel.DisplayName("ADIN4_MIN")]
        public Obderen4284AdinTelemetryRegModel ADIN4_MIN { get { return _adin4Min; } }

      
        /// <summary>
        /// The differential pair group starts at sort rank 37. Later groups reuse ranks 37 to 41 as
        /// well.
        /// </summary>
        [System.ComponentModel.Description("Controls the System On/Off and Auto-Retry Behaviors")]
        [System.ComponentModel.Category("Configuration"), SmartPropertyGrid.SortedProperty(37), System.ComponentModel.DisplayName("ADIN12_MAX_TH")]
        public Obderen4284AdinDiffAlarmRegModel ADIN12_MAX_TH { get { return _adin12MaxThr; } set { _adin12MaxThr.UShortVal = value.UShortVal; } }

        /// <summary>
        /// ADIN12_MIN_TH at rank 38 writes UShortVal into the diff alarm model _adin12MinThr.
        /// </summary>
        [System.ComponentModel.Description("Controls the System On/Off and Auto-Retry Behaviors")]
        [System.ComponentModel.Category("Configuration"), SmartPropertyGrid.SortedProperty(38), System.ComponentModel.DisplayName("ADIN12_MIN_TH")]
        public Obderen4284AdinDiffAlarmRegModel ADIN12_MIN_TH { get { return _adin12MinThr; } set { _adin12MinThr.UShortVal = value.UShortVal; } }

        /// <summary>
        /// The grid category text for these readings is taken from the attribute as written.
        /// Grouping in the grid follows that string exactly.
        /// </summary>
        [PmBusReadOnly, PmBusStatus, System.ComponentModel.Category("Telemetry -- ADIN1"), SmartPropertyGrid.SortedProperty(39), System.ComponentModel.Description("Stores the Maximum ADC Output for ADIN12"), System.ComponentModel.DisplayName("ADIN12_MAX")]
        public Obderen4284AdinDiffTelemetryRegModel ADIN12_MAX { get { return _adin12Max; } }

        /// <summary>
        /// ADIN12 returns the latest differential reading at rank 40, between ADIN12_MAX and
        /// ADIN12_MIN.
        /// </summary>
        [PmBusReadOnly, PmBusStatus, System.ComponentModel.Category("Telemetry -- ADIN1"), SmartPropertyGrid.SortedProperty(40), System.ComponentModel.Description("Stores the Most Recent ADC Output for ADIN12"), System.ComponentModel.DisplayName("ADIN12")]
        public Obderen4284AdinDiffTelemetryRegModel ADIN12 { get { return _adin12; } }

        /// <summary>
        /// ADIN12_MIN at rank 41 closes the ADIN12 group.
        /// </summary>
        [PmBusReadOnly, PmBusStatus, System.ComponentModel.Category("Telemetry -- ADIN1"), SmartPropertyGrid.SortedProperty(41), System.ComponentModel.Description("Stores the Minimum ADC Output for ADIN12"), System.ComponentModel.DisplayName("ADIN12_MIN")]
        public Obderen4284AdinDiffTelemetryRegModel ADIN12_MIN { get { return _adin12Min; } }

      

        /// <summary>
        /// ADIN34 uses the same sort ranks, 37 to 41, as ADIN12.
        /// </summary>
        [System.ComponentModel.Description("Controls the System On/Off and Auto-Retry Behaviors")]
        [System.ComponentModel.Category("Configuration"), SmartPropertyGrid.SortedProperty(37), System.ComponentModel.DisplayName("ADIN34_MAX_TH")]
        public Obderen4284AdinDiffAlarmRegModel ADIN34_MAX_TH { get { return _adin34MaxThr; } set { _adin34MaxThr.UShortVal = value.UShortVal; } }

        /// <summary>
        /// ADIN34_MIN_TH writes into _adin34MinThr. Because ADIN34 reuses ranks 37 to 41, this
        /// property ties with ADIN12_MIN_TH at rank 38.
        /// </summary>
        [System.ComponentModel.Description("Controls the System On/Off and Auto-Retry Behaviors")]
        [System.ComponentModel.Category("Configuration"), SmartPropertyGrid.SortedProperty(38), System.ComponentModel.DisplayName("ADIN34_MIN_TH")]
        public Obderen4284AdinDiffAlarmRegModel ADIN34_MIN_TH { get { return _adin34MinThr; } set { _adin34MinThr.UShortVal = value.UShortVal; } }

        /// <summary>
        /// ADIN34_MAX returns _adin34Max and ties with ADIN12_MAX at rank 39.
        /// </summary>
        [PmBusReadOnly, PmBusStatus, System.ComponentModel.Category("Telemetry -- ADIN1"), SmartPropertyGrid.SortedProperty(39), System.ComponentModel.Description("Stores the Maximum ADC Output for ADIN34"), System.ComponentModel.DisplayName("ADIN34_MAX")]
        public Obderen4284AdinDiffTelemetryRegModel ADIN34_MAX { get { return _adin34Max; } }

        /// <summary>
        /// ADIN34 is the latest ADIN34 reading, at rank 40.
        /// </summary>
        [PmBusReadOnly, PmBusStatus, System.ComponentModel.Category("Telemetry -- ADIN1"), SmartPropertyGrid.SortedProperty(40), System.ComponentModel.Description("Stores the Most Recent ADC Output for ADIN34"), System.ComponentModel.DisplayName("ADIN34")]
        public Obderen4284AdinDiffTelemetryRegModel ADIN34 { get { return _adin34; } }

        /// <summary>
        /// ADIN34_MIN at rank 41 is the last ADIN property.
        /// </summary>
        [PmBusReadOnly, PmBusStatus, System.ComponentModel.Category("Telemetry -- ADIN1"), SmartPropertyGrid.SortedProperty(41), System.ComponentModel.Description("Stores the Minimum ADC Output for ADIN34"), System.ComponentModel.DisplayName("ADIN34_MIN")]
        public Obderen4284AdinDiffTelemetryRegModel ADIN34_MIN { get { return _adin34Min; } }



        /// ADIOs
        ///
        [System.ComponentModel.Description("Controls the System On/Off and Auto-Retry Behaviors")]
        [System.ComponentModel.Category("Configuration"), SmartPropertyGrid.SortedProperty(17), System.ComponentModel.DisplayName("ADIO1_MAX_TH")]
        public Obderen4284AdioAlarmRegModel ADIO1_MAX_TH { get { return _adio1MaxThr; } set { _adio1MaxThr.UShortVal = value.UShortVal; } }

        /// <summary>
        /// The ADIO groups reuse sort ranks 17 to 41, the same numbers used by the ADIN groups, so
        /// grid order among properties of equal rank is not decided by these values alone.
        /// </summary>
        [System.ComponentModel.Description("Controls the System On/Off and Auto-Retry Behaviors")]
        [System.ComponentModel.Category("Configuration"), SmartPropertyGrid.SortedProperty(18), System.ComponentModel.DisplayName("ADIO1_MIN_TH")]
        public Obderen4284AdioAlarmRegModel ADIO1_MIN_TH { get { return _adio1MinThr; } set { _adio1MinThr.UShortVal = value.UShortVal; } }

        /// <summary>
        /// ADIO1_MAX ties with ADIN1_MAX at rank 19 but sits under its own Telemetry -- ADIO1
        /// category.
        /// </summary>
        [PmBusReadOnly, PmBusStatus, System.ComponentModel.Category("Telemetry -- ADIO1"), SmartPropertyGrid.SortedProperty(19), System.ComponentModel.Description("Stores the Maximum ADC Output for ADIO1"), System.ComponentModel.DisplayName("ADIO1_MAX")]
        public Obderen4284AdioTelemetryRegModel ADIO1_MAX { get { return _adio1Max; } }

        /// <summary>
        /// ADIO1 returns _adio1, the latest ADIO1 reading, at rank 20.
        /// </summary>
        [PmBusReadOnly, PmBusStatus, System.ComponentModel.Category("Telemetry -- ADIO1"), SmartPropertyGrid.SortedProperty(20), System.ComponentModel.Description("Stores the Most Recent ADC Output for ADIO1"), System.ComponentModel.DisplayName("ADIO1")]
        public Obderen4284AdioTelemetryRegModel ADIO1 { get { return _adio1; } }

        /// <summary>
        /// ADIO1_MIN at rank 21 ends the ADIO1 group.
        /// </summary>
        [PmBusReadOnly, PmBusStatus, System.ComponentModel.Category("Telemetry -- ADIO1"), SmartPropertyGrid.SortedProperty(21), System.ComponentModel.Description("Stores the Minimum ADC Output for ADIO1"), System.ComponentModel.DisplayName("ADIO1_MIN")]
        public Obderen4284AdioTelemetryRegModel ADIO1_MIN { get { return _adio1Min; } }

        /// <summary>
        /// ADIO2 uses sort ranks 22 to 26, the same as ADIN2.
        /// </summary>
        [System.ComponentModel.Description("Controls the System On/Off and Auto-Retry Behaviors")]
        [System.ComponentModel.Category("Configuration"), SmartPropertyGrid.SortedProperty(22), System.ComponentModel.DisplayName("ADIO2_MAX_TH")]
        public Obderen4284AdioAlarmRegModel ADIO2_MAX_TH { get { return _adio2MaxThr; } set { _adio2MaxThr.UShortVal = value.UShortVal; } }

        /// <summary>
        /// ADIO2_MIN_TH copies UShortVal into _adio2MinThr, following the same pattern as the ADIN
        /// thresholds.
        /// </summary>
        [System.ComponentModel.Description("Controls the System On/Off and Auto-Retry Behaviors")]
        [System.ComponentModel.Category("Configuration"), SmartPropertyGrid.SortedProperty(23), System.ComponentModel.DisplayName("ADIO2_MIN_TH")]
        public Obderen4284AdioAlarmRegModel ADIO2_MIN_TH { get { return _adio2MinThr; } set { _adio2MinThr.UShortVal = value.UShortVal; } }

        /// <summary>
        /// ADIO2_MAX is the peak reading at rank 24, under Telemetry -- ADIO2.
        /// </summary>
        [PmBusReadOnly, PmBusStatus, System.ComponentModel.Category("Telemetry -- ADIO2"), SmartPropertyGrid.SortedProperty(24), System.ComponentModel.Description("Stores the Maximum ADC Output for ADIO2"), System.ComponentModel.DisplayName("ADIO2_MAX")]
        public Obderen4284AdioTelemetryRegModel ADIO2_MAX { get { return _adio2Max; } }

        /// <summary>
        /// ADIO2 at rank 25 returns the latest ADIO2 reading.
        /// </summary>
        [PmBusReadOnly, PmBusStatus, System.ComponentModel.Category("Telemetry -- ADIO2"), SmartPropertyGrid.SortedProperty(25), System.ComponentModel.Description("Stores the Most Recent ADC Output for ADIO2"), System.ComponentModel.DisplayName("ADIO2")]
        public Obderen4284AdioTelemetryRegModel ADIO2 { get { return _adio2; } }

        /// <summary>
        /// ADIO2_MIN at rank 26 closes the ADIO2 group.
        /// </summary>
        [PmBusReadOnly, PmBusStatus, System.ComponentModel.Category("Telemetry -- ADIO2"), SmartPropertyGrid.SortedProperty(26), System.ComponentModel.Description("Stores the Minimum ADC Output for ADIO2"), System.ComponentModel.DisplayName("ADIO2_MIN")]
        public Obderen4284AdioTelemetryRegModel ADIO2_MIN { get { return _adio2Min; } }


        /// <summary>
        /// ADIO3 uses sort ranks 27 to 31.
        /// </summary>
        [System.ComponentModel.Description("Controls the System On/Off and Auto-Retry Behaviors")]
        [System.ComponentModel.Category("Configuration"), SmartPropertyGrid.SortedProperty(27), System.ComponentModel.DisplayName("ADIO3_MAX_TH")]
        public Obderen4284AdioAlarmRegModel ADIO3_MAX_TH { get { return _adio3MaxThr; } set { _adio3MaxThr.UShortVal = value.UShortVal; } }

        /// <summary>
        /// ADIO3_MIN_TH at rank 28 writes only UShortVal into _adio3MinThr.
        /// </summary>
        [System.ComponentModel.Description("Controls the System On/Off and Auto-Retry Behaviors")]
        [System.ComponentModel.Category("Configuration"), SmartPropertyGrid.SortedProperty(28), System.ComponentModel.DisplayName("ADIO3_MIN_TH")]
        public Obderen4284AdioAlarmRegModel ADIO3_MIN_TH { get { return _adio3MinThr; } set { _adio3MinThr.UShortVal = value.UShortVal; } }

        /// <summary>
        /// ADIO3_MAX returns the peak ADIO3 reading at rank 29.
        /// </summary>
        [PmBusReadOnly, PmBusStatus, System.ComponentModel.Category("Telemetry -- ADIO3"), SmartPropertyGrid.SortedProperty(29), System.ComponentModel.Description("Stores the Maximum ADC Output for ADIO3"), System.ComponentModel.DisplayName("ADIO3_MAX")]
        public Obderen4284AdioTelemetryRegModel ADIO3_MAX { get { return _adio3Max; } }

        /// <summary>
        /// ADIO3 returns _adio3 at rank 30.
        /// </summary>
        [PmBusReadOnly, PmBusStatus, System.ComponentModel.Category("Telemetry -- ADIO3"), SmartPropertyGrid.SortedProperty(30), System.ComponentModel.Description("Stores the Most Recent ADC Output for ADIO3"), System.ComponentModel.DisplayName("ADIO3")]
        public Obderen4284AdioTelemetryRegModel ADIO3 { get { return _adio3; } }

        /// <summary>
        /// ADIO3_MIN at rank 31 ends the ADIO3 group.
        /// </summary>
        [PmBusReadOnly, PmBusStatus, System.ComponentModel.Category("Telemetry -- ADIO3"), SmartPropertyGrid.SortedProperty(31), System.ComponentModel.Description("Stores the Minimum ADC Output for ADIO3"), System.ComponentModel.DisplayName("ADIO3_MIN")]
        public Obderen4284AdioTelemetryRegModel ADIO3_MIN { get { return _adio3Min; } }



        /// <summary>
        /// ADIO4 uses sort ranks 32 to 36.
        /// </summary>
        [System.ComponentModel.Description("Controls the System On/Off and Auto-Retry Behaviors")]
        [System.ComponentModel.Category("Configuration"), SmartPropertyGrid.SortedProperty(32), System.ComponentModel.DisplayName("ADIO4_MAX_TH")]
        public Obderen4284AdioAlarmRegModel ADIO4_MAX_TH { get { return _adio4MaxThr; } set { _adio4MaxThr.UShortVal = value.UShortVal; } }

        /// <summary>
        /// ADIO4_MIN_TH at rank 33 writes into _adio4MinThr.
        /// </summary>
        [System.ComponentModel.Description("Controls the System On/Off and Auto-Retry Behaviors")]
        [System.ComponentModel.Category("Configuration"), SmartPropertyGrid.SortedProperty(33), System.ComponentModel.DisplayName("ADIO4_MIN_TH")]
        public Obderen4284AdioAlarmRegModel ADIO4_MIN_TH { get { return _adio4MinThr; } set { _adio4MinThr.UShortVal = value.UShortVal; } }

        /// <summary>
        /// ADIO4_MAX is the peak ADIO4 reading at rank 34.
        /// </summary>
        [PmBusReadOnly, PmBusStatus, System.ComponentModel.Category("Telemetry -- ADIO4"), SmartPropertyGrid.SortedProperty(34), System.ComponentModel.Description("Stores the Maximum ADC Output for ADIO4"), System.ComponentModel.DisplayName("ADIO4_MAX")]
        public Obderen4284AdioTelemetryRegModel ADIO4_MAX { get { return _adio4Max; } }

        /// <summary>
        /// ADIO4 returns the latest ADIO4 reading at rank 35.
        /// </summary>
        [PmBusReadOnly, PmBusStatus, System.ComponentModel.Category("Telemetry -- ADIO4"), SmartPropertyGrid.SortedProperty(35), System.ComponentModel.Description("Stores the Most Recent ADC Output for ADIO4"), System.ComponentModel.DisplayName("ADIO4")]
        public Obderen4284AdioTelemetryRegModel ADIO4 { get { return _adio4; } }

        /// <summary>
        /// ADIO4_MIN at rank 36 ends the ADIO1 to ADIO4 groups.
        /// </summary>
        [PmBusReadOnly, PmBusStatus, System.ComponentModel.Category("Telemetry -- ADIO4"), SmartPropertyGrid.SortedProperty(36), System.ComponentModel.Description("Stores the Minimum ADC Output for ADIO4"), System.ComponentModel.DisplayName("ADIO4_MIN")]
        public Obderen4284AdioTelemetryRegModel ADIO4_MIN { get { return _adio4Min; } }


        /// <summary>
        /// ADIO12 uses sort ranks 37 to 41.
        /// </summary>
        [System.ComponentModel.Description("Controls the System On/Off and Auto-Retry Behaviors")]
        [System.ComponentModel.Category("Configuration"), SmartPropertyGrid.SortedProperty(37), System.ComponentModel.DisplayName("ADIO12_MAX_TH")]
        public Obderen4284AdioDiffAlarmRegModel ADIO12_MAX_TH { get { return _adio12MaxThr; } set { _adio12MaxThr.UShortVal = value.UShortVal; } }

        /// <summary>
        /// ADIO12_MIN_TH writes UShortVal into the ADIO diff alarm model at rank 38.
        /// </summary>
        [System.ComponentModel.Description("Controls the System On/Off and Auto-Retry Behaviors")]
        [System.ComponentModel.Category("Configuration"), SmartPropertyGrid.SortedProperty(38), System.ComponentModel.DisplayName("ADIO12_MIN_TH")]
        public Obderen4284AdioDiffAlarmRegModel ADIO12_MIN_TH { get { return _adio12MinThr; } set { _adio12MinThr.UShortVal = value.UShortVal; } }

        /// <summary>
        /// ADIO12_MAX returns _adio12Max at rank 39.
        /// </summary>
        [PmBusReadOnly, PmBusStatus, System.ComponentModel.Category("Telemetry -- ADIO1"), SmartPropertyGrid.SortedProperty(39), System.ComponentModel.Description("Stores the Maximum ADC Output for ADIO12"), System.ComponentModel.DisplayName("ADIO12_MAX")]
        public Obderen4284AdioDiffTelemetryRegModel ADIO12_MAX { get { return _adio12Max; } }

        /// <summary>
        /// ADIO12 returns the latest ADIO12 reading at rank 40.
        /// </summary>
        [PmBusReadOnly, PmBusStatus, System.ComponentModel.Category("Telemetry -- ADIO1"), SmartPropertyGrid.SortedProperty(40), System.ComponentModel.Description("Stores the Most Recent ADC Output for ADIO12"), System.ComponentModel.DisplayName("ADIO12")]
        public Obderen4284AdioDiffTelemetryRegModel ADIO12 { get { return _adio12; } }

        /// <summary>
        /// ADIO12_MIN at rank 41 closes the ADIO12 group.
        /// </summary>
        [PmBusReadOnly, PmBusStatus, System.ComponentModel.Category("Telemetry -- ADIO1"), SmartPropertyGrid.SortedProperty(41), System.ComponentModel.Description("Stores the Minimum ADC Output for ADIO12"), System.ComponentModel.DisplayName("ADIO12_MIN")]
        public Obderen4284AdioDiffTelemetryRegModel ADIO12_MIN { get { return _adio12Min; } }



        /// <summary>
        /// ADIO34 repeats sort ranks 37 to 41.
        /// </summary>
        [System.ComponentModel.Description("Controls the System On/Off and Auto-Retry Behaviors")]
        [System.ComponentModel.Category("Configuration"), SmartPropertyGrid.SortedProperty(37), System.ComponentModel.DisplayName("ADIO34_MAX_TH")]
        public Obderen4284AdioDiffAlarmRegModel ADIO34_MAX_TH { get { return _adio34MaxThr; } set { _adio34MaxThr.UShortVal = value.UShortVal; } }

        /// <summary>
        /// ADIO34_MIN_TH writes into _adio34MinThr at rank 38.
        /// </summary>
        [System.ComponentModel.Description("Controls the System On/Off and Auto-Retry Behaviors")]
        [System.ComponentModel.Category("Configuration"), SmartPropertyGrid.SortedProperty(38), System.ComponentModel.DisplayName("ADIO34_MIN_TH")]
        public Obderen4284AdioDiffAlarmRegModel ADIO34_MIN_TH { get { return _adio34MinThr; } set { _adio34MinThr.UShortVal = value.UShortVal; } }

        /// <summary>
        /// ADIO34_MAX returns _adio34Max at rank 39.
        /// </summary>
        [PmBusReadOnly, PmBusStatus, System.ComponentModel.Category("Telemetry -- ADIO1"), SmartPropertyGrid.SortedProperty(39), System.ComponentModel.Description("Stores the Maximum ADC Output for ADIO34"), System.ComponentModel.DisplayName("ADIO34_MAX")]
        public Obderen4284AdioDiffTelemetryRegModel ADIO34_MAX { get { return _adio34Max; } }

        /// <summary>
        /// ADIO34 returns the latest ADIO34 reading at rank 40.
        /// </summary>
        [PmBusReadOnly, PmBusStatus, System.ComponentModel.Category("Telemetry -- ADIO1"), SmartPropertyGrid.SortedProperty(40), System.ComponentModel.Description("Stores the Most Recent ADC Output for ADIO34"), System.ComponentModel.DisplayName("ADIO34")]
        public Obderen4284AdioDiffTelemetryRegModel ADIO34 { get { return _adio34; } }

        /// <summary>
        /// ADIO34_MIN at rank 41 is the last ADIO property.
        /// </summary>
        [PmBusReadOnly, PmBusStatus, System.ComponentModel.Category("Telemetry -- ADIO1"), SmartPropertyGrid.SortedProperty(41), System.ComponentModel.Description("Stores the Minimum ADC Output for ADIO34"), System.ComponentModel.DisplayName("ADIO34_MIN")]
        public Obderen4284AdioDiffTelemetryRegModel ADIO34_MIN { get { return _adio34Min; } }



        /// DRAIN
        /// 
        [System.ComponentModel.Description("Controls the System On/Off and Auto-Retry Behaviors")]
        [System.ComponentModel.Category("Configuration"), SmartPropertyGrid.SortedProperty(37), System.ComponentModel.DisplayName("DRAIN_MAX_TH")]
        public Obderen4284DrainAlarmRegModel DRAIN_MAX_TH { get { return _drainMaxThr; } set { _drainMaxThr.UShortVal = value.UShortVal; } }

        /// <summary>
        /// The DRAIN thresholds use the same writable, copy-into-existing pattern as the other
        /// thresholds.
        /// </summary>
        [System.ComponentModel.Description("Controls the System On/Off and Auto-Retry Behaviors")]
        [System.ComponentModel.Category("Configuration"), SmartPropertyGrid.SortedProperty(38), System.ComponentModel.DisplayName("DRAIN_MIN_TH")]
        public Obderen4284DrainAlarmRegModel DRAIN_MIN_TH { get { return _drainMinThr; } set { _drainMinThr.UShortVal = value.UShortVal; } }

        /// <summary>
        /// DRAIN_MAX returns the peak DRAIN reading at rank 39; like every reading property, it has
        /// a getter only.
        /// </summary>
        [PmBusReadOnly, PmBusStatus, System.ComponentModel.Category("Telemetry -- ADIO1"), SmartPropertyGrid.SortedProperty(39), System.ComponentModel.Description("Stores the Maximum ADC Output for DRAIN"), System.ComponentModel.DisplayName("DRAIN_MAX")]
        public Obderen4284DrainTelemetryRegModel DRAIN_MAX { get { return _drainMax; } }

        /// <summary>
        /// DRAIN returns _drain at rank 40.
        /// </summary>
        [PmBusReadOnly, PmBusStatus, System.ComponentModel.Category("Telemetry -- ADIO1"), SmartPropertyGrid.SortedProperty(40), System.ComponentModel.Description("Stores the Most Recent ADC Output for DRAIN"), System.ComponentModel.DisplayName("DRAIN")]
        public Obderen4284DrainTelemetryRegModel DRAIN { get { return _drain; } }

        /// <summary>
        /// DRAIN_MIN at rank 41 ends the DRAIN group.
        /// </summary>
        [PmBusReadOnly, PmBusStatus, System.ComponentModel.Category("Telemetry -- ADIO1"), SmartPropertyGrid.SortedProperty(41), System.ComponentModel.Description("Stores the Minimum ADC Output for DRAIN"), System.ComponentModel.DisplayName("DRAIN_MIN")]
        public Obderen4284DrainTelemetryRegModel DRAIN_MIN { get { return _drainMin; } }

        /// DRNS
        /// 
        [System.ComponentModel.Description("Controls the System On/Off and Auto-Retry Behaviors")]
        [System.ComponentModel.Category("Configuration"), SmartPropertyGrid.SortedProperty(37), System.ComponentModel.DisplayName("DRNS_MAX_TH")]
        public Obderen4284DrnsAlarmRegModel DRNS_MAX_TH { get { return _drnsMaxThr; } set { _drnsMaxThr.UShortVal = value.UShortVal; } }

        /// <summary>
        /// DRNS follows the five-register pattern at sort ranks 37 to 41.
        /// </summary>
        [System.ComponentModel.Description("Controls the System On/Off and Auto-Retry Behaviors")]
        [System.ComponentModel.Category("Configuration"), SmartPropertyGrid.SortedProperty(38), System.ComponentModel.DisplayName("DRNS_MIN_TH")]
        public Obderen4284DrnsAlarmRegModel DRNS_MIN_TH { get { return _drnsMinThr; } set { _drnsMinThr.UShortVal = value.UShortVal; } }

        /// <summary>
        /// DRNS_MAX returns the peak DRNS reading at rank 39.
        /// </summary>
        [PmBusReadOnly, PmBusStatus, System.ComponentModel.Category("Telemetry -- ADIO1"), SmartPropertyGrid.SortedProperty(39), System.ComponentModel.Description("Stores the Maximum ADC Output for DRNS"), System.ComponentModel.DisplayName("DRNS_MAX")]
        public Obderen4284DrnsTelemetryRegModel DRNS_MAX { get { return _drnsMax; } }

        /// <summary>
        /// DRNS returns _drns at rank 40.
        /// </summary>
        [PmBusReadOnly, PmBusStatus, System.ComponentModel.Category("Telemetry -- ADIO1"), SmartPropertyGrid.SortedProperty(40), System.ComponentModel.Description("Stores the Most Recent ADC Output for DRNS"), System.ComponentModel.DisplayName("DRNS")]
        public Obderen4284DrnsTelemetryRegModel DRNS { get { return _drns; } }

        /// <summary>
        /// DRNS_MIN at rank 41 ends the DRNS group.
        /// </summary>
        [PmBusReadOnly, PmBusStatus, System.ComponentModel.Category("Telemetry -- ADIO1"), SmartPropertyGrid.SortedProperty(41), System.ComponentModel.Description("Stores the Minimum ADC Output for DRNS"), System.ComponentModel.DisplayName("DRNS_MIN")]
        public Obderen4284DrnsTelemetryRegModel DRNS_MIN { get { return _drnsMin; } }

        /// POWER
        /// 
        [System.ComponentModel.Description("Controls the System On/Off and Auto-Retry Behaviors")]
        [System.ComponentModel.Category("Configuration"), SmartPropertyGrid.SortedProperty(37), System.ComponentModel.DisplayName("POWER_MAX_TH")]
        public Obderen4284PowerAlarmRegModel POWER_MAX_TH { get { return _powerMaxThr; } set { _powerMaxThr.UShortVal = value.UShortVal; } }

        /// <summary>
        /// POWER follows the five-register pattern at sort ranks 37 to 41.
        /// </summary>
        [System.ComponentModel.Description("Controls the System On/Off and Auto-Retry Behaviors")]
        [System.ComponentModel.Category("Configuration"), SmartPropertyGrid.SortedProperty(38), System.ComponentModel.DisplayName("POWER_MIN_TH")]
        public Obderen4284PowerAlarmRegModel POWER_MIN_TH { get { return _powerMinThr; } set { _powerMinThr.UShortVal = value.UShortVal; } }

        /// <summary>
        /// POWER_MAX returns the peak POWER reading at rank 39.
        /// </summary>
        [PmBusReadOnly, PmBusStatus, System.ComponentModel.Category("Telemetry -- ADIO1"), SmartPropertyGrid.SortedProperty(39), System.ComponentModel.Description("Stores the Maximum ADC Output for POWER"), System.ComponentModel.DisplayName("POWER_MAX")]
        public Obderen4284PowerTelemetryRegModel POWER_MAX { get { return _powerMax; } }

        /// <summary>
        /// POWER returns _power at rank 40.
        /// </summary>
        [PmBusReadOnly, PmBusStatus, System.ComponentModel.Category("Telemetry -- ADIO1"), SmartPropertyGrid.SortedProperty(40), System.ComponentModel.Description("Stores the Most Recent ADC Output for POWER"), System.ComponentModel.DisplayName("POWER")]
        public Obderen4284PowerTelemetryRegModel POWER { get { return _power; } }

        /// <summary>
        /// POWER_MIN at rank 41 ends the POWER group.
        /// </summary>
        [PmBusReadOnly, PmBusStatus, System.ComponentModel.Category("Telemetry -- ADIO1"), SmartPropertyGrid.SortedProperty(41), System.ComponentModel.Description("Stores the Minimum ADC Output for POWER"), System.ComponentModel.DisplayName("POWER_MIN")]
        public Obderen4284PowerTelemetryRegModel POWER_MIN { get { return _powerMin; } }


        /// RTNS
        /// 
        [System.ComponentModel.Description("Controls the System On/Off and Auto-Retry Behaviors")]
        [System.ComponentModel.Category("Configuration"), SmartPropertyGrid.SortedProperty(37), System.ComponentModel.DisplayName("RTNS_MAX_TH")]
        public Obderen4284RtnsAlarmRegModel RTNS_MAX_TH { get { return _rtnsMaxThr; } set { _rtnsMaxThr.UShortVal = value.UShortVal; } }

        /// <summary>
        /// RTNS follows the five-register pattern at sort ranks 37 to 41.
        /// </summary>
        [System.ComponentModel.Description("Controls the System On/Off and Auto-Retry Behaviors")]
        [System.ComponentModel.Category("Configuration"), SmartPropertyGrid.SortedProperty(38), System.ComponentModel.DisplayName("RTNS_MIN_TH")]
        public Obderen4284RtnsAlarmRegModel RTNS_MIN_TH { get { return _rtnsMinThr; } set { _rtnsMinThr.UShortVal = value.UShortVal; } }

        /// <summary>
        /// RTNS_MAX returns the peak RTNS reading at rank 39.
        /// </summary>
        [PmBusReadOnly, PmBusStatus, System.ComponentModel.Category("Telemetry -- ADIO1"), SmartPropertyGrid.SortedProperty(39), System.ComponentModel.Description("Stores the Maximum ADC Output for RTNS"), System.ComponentModel.DisplayName("RTNS_MAX")]
        public Obderen4284RtnsTelemetryRegModel RTNS_MAX { get { return _rtnsMax; } }

        /// <summary>
        /// RTNS returns _rtns at rank 40.
        /// </summary>
        [PmBusReadOnly, PmBusStatus, System.ComponentModel.Category("Telemetry -- ADIO1"), SmartPropertyGrid.SortedProperty(40), System.ComponentModel.Description("Stores the Most Recent ADC Output for RTNS"), System.ComponentModel.DisplayName("RTNS")]
        public Obderen4284RtnsTelemetryRegModel RTNS { get { return _rtns; } }

        /// <summary>
        /// RTNS_MIN at rank 41 is the last property; no property in this class uses a rank above
        /// 41.
        /// </summary>
        [PmBusReadOnly, PmBusStatus, System.ComponentModel.Category("Telemetry -- ADIO1"), SmartPropertyGrid.SortedProperty(41), System.ComponentModel.Description("Stores the Minimum ADC Output for RTNS"), System.ComponentModel.DisplayName("RTNS_MIN")]
        public Obderen4284RtnsTelemetryRegModel RTNS_MIN { get { return _rtnsMin; } }

        #endregion

        #endregion

        /// <summary>
        /// Maps each register instance to its categories. Index 0 is the primary category and an
        /// optional second entry follows. The dictionary stays null until the first GetRegCategory
        /// or GetRegCategories call, which builds it, and is reset when the registers are rebuilt.
        /// </summary>
        protected Dictionary<RegisterModelBase, string[]> _registerCategories;
   
        /// <summary>
        /// The array of register models this chip contains.
        /// </summary>
        public override RegisterModelBase[] Registers { get { return _registers.ToArray(); } }

        /// <summary>
        /// Gets the register category for a particular register model.
        /// </summary>
        /// <param name="model">The register model to get the category for.</param>
        /// <returns>The associated string category.</returns>
        public override string GetRegCategory(RegisterModelBase model)
        {
            // The categories are built lazily on first use, after the registers exist. Building
            // them earlier would pass null fields to setupRegCategory, and Dictionary.Add throws
            // on a null key.
            if (_registerCategories == null)
            {
                // The base categories go in first, so the subclass can add entries for its own
                // registers. A subclass must not add again a register that is already mapped here,
                // because Add throws on a duplicate key.
                createBaseCategories();
                // createBaseCategories assigns the new dictionary before adding any entry. If
                // either call throws, the field is already non-null, so the null check above will
                // not run the build again on later lookups.
                createCategories();
            }
            
            // Returns only the primary category. A model that was never mapped throws
            // KeyNotFoundException from the indexer.
            return _registerCategories[model][0];
        }

        /// <summary>
        /// Gets the register categories for a particular register model.
        /// </summary>
        /// <param name="model">The register model to get the category for.</param>
        /// <returns>The associated list of string categories.</returns>
        public override IEnumerable<string> GetRegCategories(RegisterModelBase model)
        {
            // The dictionary is built here on first use, as in GetRegCategory. Because it is an
            // iterator, nothing executes, and no exception surfaces, until the caller starts enumerating.
            if (_registerCategories == null)
            {
                // This is the same lazy build as in GetRegCategory. Whichever of the two methods
                // runs first fills the dictionary, and both then share it.
                createBaseCategories();
                // The subclass entries go in after the base entries and after anything added by
                // the doAppendCategories hook.
                createCategories();
            }
            // The stored array is yielded in order, primary first. For entries made through
            // setupRegCategory, that means one or two strings per register.
            foreach (var category in _registerCategories[model])
                yield return category;
        }

        #region Public Functions

        /// <summary>
        /// Abstract function to build the chip model.
        /// </summary>
        /// <param name="bag">PropertyBag.</param>
        /// <returns>The buildModelfrom.</returns>
        protected abstract Obderen4283__SLASH__4ChipModelBase buildModelFromBag(PagePropertyBag bag);

        /// <summary>
        /// Creates the device specific registers.
        /// </summary>
        protected abstract void doCreateRegisters();

        /// <summary>
        /// Creates the device specific register categories.
        /// </summary>
        protected abstract void createCategories();

        /// <summary>
        /// Connects the Model to the property bag.
        /// </summary>
        /// <param name="bag">PropertyBag.</param>
        public override void ConnectToPropBag(PagePropertyBag bag)
        {
            // The registers are rebuilt only when a different bag is supplied or none exist yet.
            // Reconnecting the same bag keeps the existing register instances and their values.
            if (GetChipBag != bag || !_createdRegisters)
            {
                // The new bag is stored before any register is constructed, so every model built
                // by createRegisters below is created after the switch.
                setChipBag(bag);
                // The category map keys the old instances, so it is rebuilt on next use.
                _registerCategories = null;
                // The flag must be cleared before createRegisters runs; otherwise its guard would
                // return early and keep registers bound to the old bag.
                _createdRegisters = false;
                // Rebuilding clears _registers and creates new instances. Register objects a
                // caller obtained from the properties before this call are no longer the ones in
                // Registers or in the category map.
                createRegisters();
            }
        }

        /// <summary>
        /// Hook that runs at the end of createBaseCategories, before createCategories. A subclass
        /// can use it to add categories for base registers through setupRegCategory.
        /// </summary>
        protected virtual void doAppendCategories()
        {
        }
        #endregion

        #region Protected Functions

        /// <summary>
        /// Creates the Registers.
        /// </summary>
        protected void createRegisters()
        {
            // If we've already created the registers stop
            if (_createdRegisters)
            {
                // Returning early keeps existing instances, and any values written into them, in
                // place across repeated calls.
                return;
            }

            // The base registers are built first because doCreateBaseRegisters clears _registers.
            // Device-specific registers added before this call would be wiped.
            doCreateBaseRegisters();


            // Create the function specific registers 
            doCreateRegisters();
            // The flag is set only after both steps finish, so an exception in either step leaves
            // the registers marked as not built and lets the next call try again.
            _createdRegisters = true;
        }

        /// <summary>
        /// Creates the Common Registers.
        /// </summary>
        protected void doCreateBaseRegisters()
        {
            // Clearing first means a rebuild after a bag change does not leave duplicate or stale
            // entries alongside the new instances.
            _registers.Clear();

             // Each model is built from the field/value pair that getPmbusFieldValuePair returns
             // for its command. The command constant decides which chip register the model
             // represents.
             _inputStatus = new Obderen4284InputStatusRegModel(getPmbusFieldValuePair(CltPmbusCommand.INPUT_STATUS_OBDEREN4283__SLASH__4));
             // The status models take only the field/value pair, with no StringTable argument,
             // unlike the telemetry and alarm models built further down.
             _faultStatus = new Obderen4284FaultStatusRegModel(getPmbusFieldValuePair(CltPmbusCommand.FAULT_STATUS_OBDEREN4283__SLASH__4));
             _fault = new Obderen4284FaultLatchedRegModel(getPmbusFieldValuePair(CltPmbusCommand.FAULT_OBDEREN4283__SLASH__4));
             // The energy and tick-counter models are built here with the status group. They are
             // appended later, after all the telemetry entries.
             _energyMeter = new Obderen4284EnergyMeterRegModel(getPmbusFieldValuePair(CltPmbusCommand.ENERGY_OBDEREN4283__SLASH__4));
             _tickCounter = new Obderen4284TickCounterRegModel(getPmbusFieldValuePair(CltPmbusCommand.TICK_COUNTER_OBDEREN4283__SLASH__4));


             // The two control-status models are built after the counters. They are appended last
             // of the base entries, so they come right before any device-specific registers.
             _meterControlStatus = new Obderen4284MeterControlStatusRegModel(getPmbusFieldValuePair(CltPmbusCommand.METER_CONTROL_STATUS_OBDEREN4283__SLASH__4));
             _faultLogControlStatus = new Obderen4284FaultLogControlStatusRegModel(getPmbusFieldValuePair(CltPmbusCommand.FAULT_LOG_CONTROL_STATUS_OBDEREN4283__SLASH__4));

            // The configuration and control models follow. Each field gets a new instance on every
            // rebuild, so references taken from the properties before a bag change point at the
            // replaced objects.
            _control = new Obderen4284ControlRegModel(getPmbusFieldValuePair(CltPmbusCommand.CONTROL_OBDEREN4283__SLASH__4));
            _config = new Obderen4284ConfigRegModel(getPmbusFieldValuePair(CltPmbusCommand.CONFIG_OBDEREN4283__SLASH__4));
            // _faultAlert is mapped under its own primary category, which differs from the
            // configuration string shared by CONTROL, FAULT_LOG_CONTROL and REBOOT.
            _faultAlert = new Obderen4284FaultAlertRegModel(getPmbusFieldValuePair(CltPmbusCommand.FAULT_ALERT_OBDEREN4283__SLASH__4));
            _meterControl = new Obderen4284MeterControlRegModel(getPmbusFieldValuePair(CltPmbusCommand.METER_CONTROL_OBDEREN4283__SLASH__4));
            _faultLogControl = new Obderen4284FaultLogControlRegModel(getPmbusFieldValuePair(CltPmbusCommand.FAULT_LOG_CONTROL_OBDEREN4283__SLASH__4));
            _reboot = new Obderen4284RebootRegModel(getPmbusFieldValuePair(CltPmbusCommand.REBOOT_OBDEREN4283__SLASH__4));
            // Both IO configuration models are built last in this block. They are appended right
            // after _config and _faultAlert.
            _pgioConfig = new Obderen4284PgioConfigRegModel(getPmbusFieldValuePair(CltPmbusCommand.PGIO_CONFIG_OBDEREN4283__SLASH__4));
            _adioConfig = new Obderen4284AdioConfigRegModel(getPmbusFieldValuePair(CltPmbusCommand.ADIO_CONFIG_OBDEREN4283__SLASH__4));

            // The telemetry and alarm models also take a StringTable entry as their first
            // argument. Each register in a group gets its own entry.
            _vsense = new                  Obderen4284VSenseTelemetryRegModel(StringTable.ST2710, getPmbusFieldValuePair(CltPmbusCommand.SENSE_OBDEREN4283__SLASH__4));
            // StringTable entries are used in consecutive order across all groups, one entry per
            // model, starting with the sense readings. A register inserted into a group needs an
            // entry of its own rather than a neighbour's.
            _vsenseMax = new               Obderen4284VSenseTelemetryRegModel(StringTable.ST2711, getPmbusFieldValuePair(CltPmbusCommand.SENSE_MAX_OBDEREN4283__SLASH__4));
            _vsenseMin = new               Obderen4284VSenseTelemetryRegModel(StringTable.ST2712, getPmbusFieldValuePair(CltPmbusCommand.SENSE_MIN_OBDEREN4283__SLASH__4));
            // In each group the two threshold models are built after the three readings. In
            // _registers, though, they are added ahead of the readings.
            _vsenseMaxThr = new            Obderen4284SenseAlarmRegModel(StringTable.ST2713, getPmbusFieldValuePair(CltPmbusCommand.SENSE_MAX_TH_OBDEREN4283__SLASH__4));
            _vsenseMinThr = new            Obderen4284SenseAlarmRegModel(StringTable.ST2714, getPmbusFieldValuePair(CltPmbusCommand.SENSE_MIN_TH_OBDEREN4283__SLASH__4));
															      
            // ADIN1 to ADIN4 use the same five-model build order: latest, peak, lowest, maximum
            // threshold, minimum threshold.
            _adin1 = new                 Obderen4284AdinTelemetryRegModel(StringTable.ST2715, getPmbusFieldValuePair(CltPmbusCommand.ADIN1_OBDEREN4283__SLASH__4));
            _adin1Max = new              Obderen4284AdinTelemetryRegModel(StringTable.ST2716, getPmbusFieldValuePair(CltPmbusCommand.ADIN1_MAX_OBDEREN4283__SLASH__4));
            _adin1Min = new              Obderen4284AdinTelemetryRegModel(StringTable.ST2717, getPmbusFieldValuePair(CltPmbusCommand.ADIN1_MIN_OBDEREN4283__SLASH__4));
            _adin1MaxThr = new           Obderen4284AdinAlarmRegModel(StringTable.ST2718, getPmbusFieldValuePair(CltPmbusCommand.ADIN1_MAX_TH_OBDEREN4283__SLASH__4));
            _adin1MinThr = new           Obderen4284AdinAlarmRegModel(StringTable.ST2719, getPmbusFieldValuePair(CltPmbusCommand.ADIN1_MIN_TH_OBDEREN4283__SLASH__4));
															      
			_adin2 = new                 Obderen4284AdinTelemetryRegModel(StringTable.ST2720, getPmbusFieldValuePair(CltPmbusCommand.ADIN2_OBDEREN4283__SLASH__4));
            _adin2Max = new              Obderen4284AdinTelemetryRegModel(StringTable.ST2721, getPmbusFieldValuePair(CltPmbusCommand.ADIN2_MAX_OBDEREN4283__SLASH__4));
            _adin2Min = new              Obderen4284AdinTelemetryRegModel(StringTable.ST2722, getPmbusFieldValuePair(CltPmbusCommand.ADIN2_MIN_OBDEREN4283__SLASH__4));
            _adin2MaxThr = new           Obderen4284AdinAlarmRegModel(StringTable.ST2723, getPmbusFieldValuePair(CltPmbusCommand.ADIN2_MAX_TH_OBDEREN4283__SLASH__4));
            _adin2MinThr = new           Obderen4284AdinAlarmRegModel(StringTable.ST2724, getPmbusFieldValuePair(CltPmbusCommand.ADIN2_MIN_TH_OBDEREN4283__SLASH__4));
																		          										  
			_adin3 = new             Obderen4284AdinTelemetryRegModel(StringTable.ST2725, getPmbusFieldValuePair(CltPmbusCommand.ADIN3_OBDEREN4283__SLASH__4));
            _adin3Max = new          Obderen4284AdinTelemetryRegModel(StringTable.ST2726, getPmbusFieldValuePair(CltPmbusCommand.ADIN3_MAX_OBDEREN4283__SLASH__4));
            _adin3Min = new          Obderen4284AdinTelemetryRegModel(StringTable.ST2727, getPmbusFieldValuePair(CltPmbusCommand.ADIN3_MIN_OBDEREN4283__SLASH__4));
            _adin3MaxThr = new           Obderen4284AdinAlarmRegModel(StringTable.ST2728, getPmbusFieldValuePair(CltPmbusCommand.ADIN3_MAX_TH_OBDEREN4283__SLASH__4));
            _adin3MinThr = new           Obderen4284AdinAlarmRegModel(StringTable.ST2729, getPmbusFieldValuePair(CltPmbusCommand.ADIN3_MIN_TH_OBDEREN4283__SLASH__4));
															      
			_adin4 = new                 Obderen4284AdinTelemetryRegModel(StringTable.ST2730, getPmbusFieldValuePair(CltPmbusCommand.ADIN4_OBDEREN4283__SLASH__4));
            _adin4Max = new              Obderen4284AdinTelemetryRegModel(StringTable.ST2731, getPmbusFieldValuePair(CltPmbusCommand.ADIN4_MAX_OBDEREN4283__SLASH__4));
            _adin4Min = new              Obderen4284AdinTelemetryRegModel(StringTable.ST2732, getPmbusFieldValuePair(CltPmbusCommand.ADIN4_MIN_OBDEREN4283__SLASH__4));
            _adin4MaxThr = new                    Obderen4284AdinAlarmRegModel(StringTable.ST2733, getPmbusFieldValuePair(CltPmbusCommand.ADIN4_MAX_TH_OBDEREN4283__SLASH__4));
            _adin4MinThr = new                 Obderen4284AdinAlarmRegModel(StringTable.ST2734, getPmbusFieldValuePair(CltPmbusCommand.ADIN4_MIN_TH_OBDEREN4283__SLASH__4));
																		          										  
			// The ADIN12 and ADIN34 groups use the diff model types, with constructor arguments
			// shaped the same way as in the single-channel groups.
			_adin12 = new          Obderen4284AdinDiffTelemetryRegModel(StringTable.ST2735, getPmbusFieldValuePair(CltPmbusCommand.ADIN12_OBDEREN4283__SLASH__4));
            _adin12Max = new       Obderen4284AdinDiffTelemetryRegModel(StringTable.ST2736, getPmbusFieldValuePair(CltPmbusCommand.ADIN12_MAX_OBDEREN4283__SLASH__4));
            _adin12Min = new       Obderen4284AdinDiffTelemetryRegModel(StringTable.ST2737, getPmbusFieldValuePair(CltPmbusCommand.ADIN12_MIN_OBDEREN4283__SLASH__4));
            _adin12MaxThr = new          Obderen4284AdinDiffAlarmRegModel(StringTable.ST2738, getPmbusFieldValuePair(CltPmbusCommand.ADIN12_MAX_TH_OBDEREN4283__SLASH__4));
            _adin12MinThr = new          Obderen4284AdinDiffAlarmRegModel(StringTable.ST2739, getPmbusFieldValuePair(CltPmbusCommand.ADIN12_MIN_TH_OBDEREN4283__SLASH__4));
													          										  
			_adin34 = new          Obderen4284AdinDiffTelemetryRegModel(StringTable.ST2740, getPmbusFieldValuePair(CltPmbusCommand.ADIN34_OBDEREN4283__SLASH__4));
            _adin34Max = new       Obderen4284AdinDiffTelemetryRegModel(StringTable.ST2741, getPmbusFieldValuePair(CltPmbusCommand.ADIN34_MAX_OBDEREN4283__SLASH__4));
            _adin34Min = new       Obderen4284AdinDiffTelemetryRegModel(StringTable.ST2742, getPmbusFieldValuePair(CltPmbusCommand.ADIN34_MIN_OBDEREN4283__SLASH__4));
            _adin34MaxThr = new          Obderen4284AdinDiffAlarmRegModel(StringTable.ST2743, getPmbusFieldValuePair(CltPmbusCommand.ADIN34_MAX_TH_OBDEREN4283__SLASH__4));
            _adin34MinThr = new          Obderen4284AdinDiffAlarmRegModel(StringTable.ST2744, getPmbusFieldValuePair(CltPmbusCommand.ADIN34_MIN_TH_OBDEREN4283__SLASH__4));


            // ADIO's
            //
            _adio1 = new                 Obderen4284AdioTelemetryRegModel(StringTable.ST2745, getPmbusFieldValuePair(CltPmbusCommand.ADIO1_OBDEREN4283__SLASH__4));
            // The ADIO groups use the Adio model types and continue the StringTable sequence
            // directly after ADIN34.
            _adio1Max = new              Obderen4284AdioTelemetryRegModel(StringTable.ST2746, getPmbusFieldValuePair(CltPmbusCommand.ADIO1_MAX_OBDEREN4283__SLASH__4));
            _adio1Min = new              Obderen4284AdioTelemetryRegModel(StringTable.ST2747, getPmbusFieldValuePair(CltPmbusCommand.ADIO1_MIN_OBDEREN4283__SLASH__4));
            _adio1MaxThr = new           Obderen4284AdioAlarmRegModel(StringTable.ST2748, getPmbusFieldValuePair(CltPmbusCommand.ADIO1_MAX_TH_OBDEREN4283__SLASH__4));
            _adio1MinThr = new           Obderen4284AdioAlarmRegModel(StringTable.ST2749, getPmbusFieldValuePair(CltPmbusCommand.ADIO1_MIN_TH_OBDEREN4283__SLASH__4));
																		        
			_adio2 = new                 Obderen4284AdioTelemetryRegModel(StringTable.ST2750, getPmbusFieldValuePair(CltPmbusCommand.ADIO2_OBDEREN4283__SLASH__4));
            _adio2Max = new              Obderen4284AdioTelemetryRegModel(StringTable.ST2751, getPmbusFieldValuePair(CltPmbusCommand.ADIO2_MAX_OBDEREN4283__SLASH__4));
            _adio2Min = new              Obderen4284AdioTelemetryRegModel(StringTable.ST2752, getPmbusFieldValuePair(CltPmbusCommand.ADIO2_MIN_OBDEREN4283__SLASH__4));
            _adio2MaxThr = new           Obderen4284AdioAlarmRegModel(StringTable.ST2753, getPmbusFieldValuePair(CltPmbusCommand.ADIO2_MAX_TH_OBDEREN4283__SLASH__4));
            _adio2MinThr = new           Obderen4284AdioAlarmRegModel(StringTable.ST2754, getPmbusFieldValuePair(CltPmbusCommand.ADIO2_MIN_TH_OBDEREN4283__SLASH__4));
          										        
			_adio3 = new             Obderen4284AdioTelemetryRegModel(StringTable.ST2755, getPmbusFieldValuePair(CltPmbusCommand.ADIO3_OBDEREN4283__SLASH__4));
            _adio3Max = new          Obderen4284AdioTelemetryRegModel(StringTable.ST2756, getPmbusFieldValuePair(CltPmbusCommand.ADIO3_MAX_OBDEREN4283__SLASH__4));
            _adio3Min = new          Obderen4284AdioTelemetryRegModel(StringTable.ST2757, getPmbusFieldValuePair(CltPmbusCommand.ADIO3_MIN_OBDEREN4283__SLASH__4));
            _adio3MaxThr = new           Obderen4284AdioAlarmRegModel(StringTable.ST2758, getPmbusFieldValuePair(CltPmbusCommand.ADIO3_MAX_TH_OBDEREN4283__SLASH__4));
            _adio3MinThr = new           Obderen4284AdioAlarmRegModel(StringTable.ST2759, getPmbusFieldValuePair(CltPmbusCommand.ADIO3_MIN_TH_OBDEREN4283__SLASH__4));
																		        
			_adio4 = new                 Obderen4284AdioTelemetryRegModel(StringTable.ST2760, getPmbusFieldValuePair(CltPmbusCommand.ADIO4_OBDEREN4283__SLASH__4));
            _adio4Max = new              Obderen4284AdioTelemetryRegModel(StringTable.ST2761, getPmbusFieldValuePair(CltPmbusCommand.ADIO4_MAX_OBDEREN4283__SLASH__4));
            _adio4Min = new              Obderen4284AdioTelemetryRegModel(StringTable.ST2762, getPmbusFieldValuePair(CltPmbusCommand.ADIO4_MIN_OBDEREN4283__SLASH__4));
            _adio4MaxThr = new           Obderen4284AdioAlarmRegModel(StringTable.ST2763, getPmbusFieldValuePair(CltPmbusCommand.ADIO4_MAX_TH_OBDEREN4283__SLASH__4));
            _adio4MinThr = new           Obderen4284AdioAlarmRegModel(StringTable.ST2764, getPmbusFieldValuePair(CltPmbusCommand.ADIO4_MIN_TH_OBDEREN4283__SLASH__4));
																		        
			// ADIO12 and ADIO34 use the ADIO diff types and take the next ten StringTable entries.
			_adio12 = new          Obderen4284AdioDiffTelemetryRegModel(StringTable.ST2765, getPmbusFieldValuePair(CltPmbusCommand.ADIO12_OBDEREN4283__SLASH__4));
            _adio12Max = new       Obderen4284AdioDiffTelemetryRegModel(StringTable.ST2766, getPmbusFieldValuePair(CltPmbusCommand.ADIO12_MAX_OBDEREN4283__SLASH__4));
            _adio12Min = new       Obderen4284AdioDiffTelemetryRegModel(StringTable.ST2767, getPmbusFieldValuePair(CltPmbusCommand.ADIO12_MIN_OBDEREN4283__SLASH__4));
            _adio12MaxThr = new          Obderen4284AdioDiffAlarmRegModel(StringTable.ST2768, getPmbusFieldValuePair(CltPmbusCommand.ADIO12_MAX_TH_OBDEREN4283__SLASH__4));
            _adio12MinThr = new          Obderen4284AdioDiffAlarmRegModel(StringTable.ST2769, getPmbusFieldValuePair(CltPmbusCommand.ADIO12_MIN_TH_OBDEREN4283__SLASH__4));
																		        
																        
			_adio34 = new          Obderen4284AdioDiffTelemetryRegModel(StringTable.ST2770, getPmbusFieldValuePair(CltPmbusCommand.ADIO34_OBDEREN4283__SLASH__4));
            _adio34Max = new       Obderen4284AdioDiffTelemetryRegModel(StringTable.ST2771, getPmbusFieldValuePair(CltPmbusCommand.ADIO34_MAX_OBDEREN4283__SLASH__4));
            _adio34Min = new       Obderen4284AdioDiffTelemetryRegModel(StringTable.ST2772, getPmbusFieldValuePair(CltPmbusCommand.ADIO34_MIN_OBDEREN4283__SLASH__4));
            _adio34MaxThr = new          Obderen4284AdioDiffAlarmRegModel(StringTable.ST2773, getPmbusFieldValuePair(CltPmbusCommand.ADIO34_MAX_TH_OBDEREN4283__SLASH__4));
            _adio34MinThr = new          Obderen4284AdioDiffAlarmRegModel(StringTable.ST2774, getPmbusFieldValuePair(CltPmbusCommand.ADIO34_MIN_TH_OBDEREN4283__SLASH__4));


            // Drain 
            _drain = new Obderen4284DrainTelemetryRegModel(StringTable.ST2775, getPmbusFieldValuePair(CltPmbusCommand.DRAIN_OBDEREN4283__SLASH__4));
            // DRAIN, DRNS, POWER and RTNS each build their five models in the same order as the
            // earlier groups.
            _drainMax = new Obderen4284DrainTelemetryRegModel(StringTable.ST2776, getPmbusFieldValuePair(CltPmbusCommand.DRAIN_MAX_OBDEREN4283__SLASH__4));
            _drainMin = new Obderen4284DrainTelemetryRegModel(StringTable.ST2777, getPmbusFieldValuePair(CltPmbusCommand.DRAIN_MIN_OBDEREN4283__SLASH__4));
            _drainMaxThr = new Obderen4284DrainAlarmRegModel(StringTable.ST2778, getPmbusFieldValuePair(CltPmbusCommand.DRAIN_MAX_TH_OBDEREN4283__SLASH__4));
            _drainMinThr = new Obderen4284DrainAlarmRegModel(StringTable.ST2779, getPmbusFieldValuePair(CltPmbusCommand.DRAIN_MIN_TH_OBDEREN4283__SLASH__4));

            // DRNS 
            _drns = new Obderen4284DrnsTelemetryRegModel(StringTable.ST2780, getPmbusFieldValuePair(CltPmbusCommand.DRNS_OBDEREN4283__SLASH__4));
            // The DRNS models use their own Drns types.
            _drnsMax = new Obderen4284DrnsTelemetryRegModel(StringTable.ST2781, getPmbusFieldValuePair(CltPmbusCommand.DRNS_MAX_OBDEREN4283__SLASH__4));
            _drnsMin = new Obderen4284DrnsTelemetryRegModel(StringTable.ST2782, getPmbusFieldValuePair(CltPmbusCommand.DRNS_MIN_OBDEREN4283__SLASH__4));
            _drnsMaxThr = new Obderen4284DrnsAlarmRegModel(StringTable.ST2783, getPmbusFieldValuePair(CltPmbusCommand.DRNS_MAX_TH_OBDEREN4283__SLASH__4));
            _drnsMinThr = new Obderen4284DrnsAlarmRegModel(StringTable.ST2784, getPmbusFieldValuePair(CltPmbusCommand.DRNS_MIN_TH_OBDEREN4283__SLASH__4));


            // POWER
            _power = new Obderen4284PowerTelemetryRegModel(StringTable.ST2785, getPmbusFieldValuePair(CltPmbusCommand.POWER_OBDEREN4283__SLASH__4));
            // The POWER models use the Power alarm and telemetry types.
            _powerMax = new Obderen4284PowerTelemetryRegModel(StringTable.ST2786, getPmbusFieldValuePair(CltPmbusCommand.POWER_MAX_OBDEREN4283__SLASH__4));
            _powerMin = new Obderen4284PowerTelemetryRegModel(StringTable.ST2787, getPmbusFieldValuePair(CltPmbusCommand.POWER_MIN_OBDEREN4283__SLASH__4));
            _powerMaxThr = new Obderen4284PowerAlarmRegModel(StringTable.ST2788, getPmbusFieldValuePair(CltPmbusCommand.POWER_MAX_TH_OBDEREN4283__SLASH__4));
            _powerMinThr = new Obderen4284PowerAlarmRegModel(StringTable.ST2789, getPmbusFieldValuePair(CltPmbusCommand.POWER_MIN_TH_OBDEREN4283__SLASH__4));

            // RTNS 
            _rtns = new Obderen4284RtnsTelemetryRegModel(StringTable.ST2790, getPmbusFieldValuePair(CltPmbusCommand.RTNS_OBDEREN4283__SLASH__4));
            // The RTNS models are the last telemetry models built in this method.
            _rtnsMax = new Obderen4284RtnsTelemetryRegModel(StringTable.ST2791, getPmbusFieldValuePair(CltPmbusCommand.RTNS_MAX_OBDEREN4283__SLASH__4));
            _rtnsMin = new Obderen4284RtnsTelemetryRegModel(StringTable.ST2792, getPmbusFieldValuePair(CltPmbusCommand.RTNS_MIN_OBDEREN4283__SLASH__4));
            _rtnsMaxThr = new Obderen4284RtnsAlarmRegModel(StringTable.ST2793, getPmbusFieldValuePair(CltPmbusCommand.RTNS_MAX_TH_OBDEREN4283__SLASH__4));
            _rtnsMinThr = new Obderen4284RtnsAlarmRegModel(StringTable.ST2794, getPmbusFieldValuePair(CltPmbusCommand.RTNS_MIN_TH_OBDEREN4283__SLASH__4));


             // The add order sets the order of the Registers array: configuration and control
             // first, then each measured group as maximum threshold, minimum threshold, peak,
             // latest and lowest, and the status and counter registers last.
             _registers.Add(_meterControl);
             // The configuration block is appended in a different order from the one it was built
             // in: the meter and fault-log controls and reboot come before control.
             _registers.Add(_faultLogControl);
             _registers.Add(_reboot);
			 // _control ends up at index 3 of Registers. Moving any Add line changes the positions
			 // callers see in that array.
			 _registers.Add(_control);
																					_registers.Add(_config);
			 // _faultAlert sits at index 5, between CONFIG and the two IO configuration models.
			 _registers.Add(_faultAlert);
																					_registers.Add(_pgioConfig);
																					_registers.Add(_adioConfig);
																					// Each measured group is appended as maximum
																					// threshold, minimum threshold, peak, latest,
																					// lowest. The sense group takes indexes 8 to 12,
																					// right after the eight configuration models at 0 to
																					// 7.
																					_registers.Add(_vsenseMaxThr);
																					_registers.Add(_vsenseMinThr);
																					_registers.Add(_vsenseMax);
																					_registers.Add(_vsense);
																					_registers.Add(_vsenseMin);
																					// The ADIN1 group starts at index 13, five entries
																					// after the sense group began at 8.
																					_registers.Add(_adin1MaxThr);
																					_registers.Add(_adin1MinThr);
																					_registers.Add(_adin1Max);
																					_registers.Add(_adin1);
																					_registers.Add(_adin1Min);
																					// ADIN2 starts at index 18, since each group adds
																					// five. ADIN3 follows at 23 and ADIN4 at 28.
																					_registers.Add(_adin2MaxThr);
																					_registers.Add(_adin2MinThr);
																					_registers.Add(_adin2Max);
																					_registers.Add(_adin2);
																					_registers.Add(_adin2Min);
																					_registers.Add(_adin3MaxThr);
																					_registers.Add(_adin3MinThr);
																					_registers.Add(_adin3Max);
																					_registers.Add(_adin3);
																					_registers.Add(_adin3Min);
																					_registers.Add(_adin4MaxThr);
																					_registers.Add(_adin4MinThr);
																					_registers.Add(_adin4Max);
																					_registers.Add(_adin4);
																					_registers.Add(_adin4Min);
																					// ADIN12 begins at index 33 and ADIN34 at 38, so the
																					// ADIN entries end at index 42.
																					_registers.Add(_adin12MaxThr);
																					_registers.Add(_adin12MinThr);
																					_registers.Add(_adin12Max);
																					_registers.Add(_adin12);
																					_registers.Add(_adin12Min);
																					_registers.Add(_adin34MaxThr);
																					_registers.Add(_adin34MinThr);
																					_registers.Add(_adin34Max);
																					_registers.Add(_adin34);
																					_registers.Add(_adin34Min);
																					
																					// The ADIO groups start at index 43, directly after
																					// ADIN34.
																					_registers.Add(_adio1MaxThr);
																					_registers.Add(_adio1MinThr);
																					_registers.Add(_adio1Max);
																					_registers.Add(_adio1);
																					_registers.Add(_adio1Min);
																					_registers.Add(_adio2MaxThr);
																					_registers.Add(_adio2MinThr);
																					_registers.Add(_adio2Max);
																					_registers.Add(_adio2);
																					_registers.Add(_adio2Min);
																					_registers.Add(_adio3MaxThr);
																					_registers.Add(_adio3MinThr);
																					_registers.Add(_adio3Max);
																					_registers.Add(_adio3);
																					_registers.Add(_adio3Min);
																					_registers.Add(_adio4MaxThr);
																					_registers.Add(_adio4MinThr);
																					_registers.Add(_adio4Max);
																					_registers.Add(_adio4);
																					_registers.Add(_adio4Min);
																					// ADIO12 begins at index 63 and ADIO34 at 68, ending
																					// the ADIO entries at 72.
																					_registers.Add(_adio12MaxThr);
																					_registers.Add(_adio12MinThr);
																					_registers.Add(_adio12Max);
																					_registers.Add(_adio12);
																					_registers.Add(_adio12Min);
																					_registers.Add(_adio34MaxThr);
																					_registers.Add(_adio34MinThr);
																					_registers.Add(_adio34Max);
																					_registers.Add(_adio34);
																					_registers.Add(_adio34Min);

            // Drains
            _registers.Add(_drainMaxThr);
            // DRAIN takes indexes 73 to 77.
            _registers.Add(_drainMinThr);
            _registers.Add(_drainMax);
            _registers.Add(_drain);
            _registers.Add(_drainMin);

            // Drns 
            _registers.Add(_drnsMaxThr);
            // DRNS takes indexes 78 to 82.
            _registers.Add(_drnsMinThr);
            _registers.Add(_drnsMax);
            _registers.Add(_drns);
            _registers.Add(_drnsMin);

            // Power 
            _registers.Add(_powerMaxThr);
            // POWER takes indexes 83 to 87.
            _registers.Add(_powerMinThr);
            _registers.Add(_powerMax);
            _registers.Add(_power);
            _registers.Add(_powerMin);

            // RTNS 
            _registers.Add(_rtnsMaxThr);
            // RTNS takes indexes 88 to 92, the last measured group.
            _registers.Add(_rtnsMinThr);
            _registers.Add(_rtnsMax);
            _registers.Add(_rtns);
            _registers.Add(_rtnsMin);

            
																		 // The status registers are appended after all
																		 // configuration and telemetry registers, so they
																		 // appear at the end of Registers.
																		 _registers.Add(_inputStatus);
																	// With the input status at index 93, the seven
																	// status entries fill 93 to 99, giving 100 base
																	// registers in all. Anything doCreateRegisters adds
																	// starts at index 100.
																	_registers.Add(_faultStatus);
																	_registers.Add(_fault);
																	// _energyMeter and _tickCounter sit after the fault
																	// registers and before the two control-status
																	// models.
																	_registers.Add(_energyMeter);
																	_registers.Add(_tickCounter);
																	_registers.Add(_meterControlStatus);
																	// _faultLogControlStatus is the last base entry. The
																	// subclass registers follow it because
																	// doCreateRegisters runs after this method returns.
																	_registers.Add(_faultLogControlStatus);

        }

          

        /// <summary>
        /// Registers a register under a primary category and an optional secondary one. Null or
        /// empty secondary text is skipped, so the array has length 1 or 2 and the primary is
        /// always at index 0.
        /// </summary>
        protected void setupRegCategory(RegisterModelBase reg, string primaryCategory, string secondaryCategory = null)
        {
            // A list is used so that the secondary entry can be appended conditionally before the
            // result is turned into a fixed-size array.
            var cats = new List<string>();
            // The primary is added without any check, so a null or empty primary is stored as
            // given and GetRegCategory returns it.
            cats.Add(primaryCategory);
            // Example: setupRegCategory(_config, ST2027, ST2035) stores a two-element array.
            // Passing null or an empty string as the third argument stores a one-element array.
            if (!string.IsNullOrEmpty(secondaryCategory))
                cats.Add(secondaryCategory);

            // Dictionary.Add throws ArgumentException if reg is already mapped and
            // ArgumentNullException if reg is null. Each register can be set up once, and only
            // after the registers are created.
            _registerCategories.Add(reg, cats.ToArray());
        }

        /// <summary>
        /// Builds the base category map: a new dictionary, one setupRegCategory call for each of
        /// the 100 base registers, and then the doAppendCategories hook. It reads every register
        /// field, so it depends on createRegisters having run first; GetRegCategory and
        /// GetRegCategories do not build registers themselves.
        /// </summary>
        private void createBaseCategories()
        {
            // A new dictionary is created on each call, but GetRegCategory only calls this method
            // while the field is still null.
            _registerCategories = new Dictionary<RegisterModelBase, string[]>();

            // Configuration/Command 
            setupRegCategory(_control, StringTable.ST2027, null);
            // CONFIG is listed under two categories, and METER_CONTROL uses the same two in
            // reverse order, so each register has a different primary category from the same pair.
            setupRegCategory(_config, StringTable.ST2027, StringTable.ST2035);
            // _faultAlert gets a primary category of its own, distinct from the one shared by
            // CONTROL, FAULT_LOG_CONTROL and REBOOT.
            setupRegCategory(_faultAlert, StringTable.ST2114,null);
            // _meterControl uses the same two strings as _config, with primary and secondary
            // swapped. GetRegCategory returns ST2027 for _config and ST2035 for _meterControl,
            // while GetRegCategories yields both strings for each.
            setupRegCategory(_meterControl, StringTable.ST2035,StringTable.ST2027);
            // FAULT_LOG_CONTROL and REBOOT take only the primary configuration string, which gives
            // one-element arrays.
            setupRegCategory(_faultLogControl, StringTable.ST2027,null);
            setupRegCategory(_reboot, StringTable.ST2027,null);

            // PGIO_CONFIG has a secondary category and ADIO_CONFIG does not, although both share
            // the same primary category.
            setupRegCategory(_pgioConfig, StringTable.ST2186, StringTable.ST2196);
            // ADIO_CONFIG passes null as the secondary, which setupRegCategory skips, so its array
            // has length 1 while PGIO_CONFIG's has length 2.
            setupRegCategory(_adioConfig, StringTable.ST2186,null);

            // Within each measured group, both thresholds share one category and the three
            // readings share another. Thresholds and readings are therefore listed in separate
            // places.
            setupRegCategory(_vsenseMaxThr, StringTable.ST2469, null);
            // Both sense thresholds map to ST2469 and all three sense readings map to ST2540, so a
            // category lookup cannot tell the maximum threshold from the minimum.
            setupRegCategory(_vsenseMinThr, StringTable.ST2469,null);
            setupRegCategory(_vsense,       StringTable.ST2540, null);
            setupRegCategory(_vsenseMax,    StringTable.ST2540, null);
            setupRegCategory(_vsenseMin,    StringTable.ST2540,null);

            // Each ADIN group gets two strings, one for its thresholds and one for its readings;
            // ADIN1 uses ST2487 and ST2484.
            setupRegCategory(_adin1MaxThr, StringTable.ST2487, null);
            setupRegCategory(_adin1MinThr, StringTable.ST2487,null);
            setupRegCategory(_adin1,       StringTable.ST2484, null);
            setupRegCategory(_adin1Max,    StringTable.ST2484, null);
            setupRegCategory(_adin1Min,    StringTable.ST2484, null);

            setupRegCategory(_adin2MaxThr, StringTable.ST2490, null);
            setupRegCategory(_adin2MinThr, StringTable.ST2490, null);
            setupRegCategory(_adin2,       StringTable.ST2485, null);
            setupRegCategory(_adin2Max,    StringTable.ST2485, null);
            setupRegCategory(_adin2Min,    StringTable.ST2485, null);
																       
            setupRegCategory(_adin3MaxThr, StringTable.ST2492, null);
            setupRegCategory(_adin3MinThr, StringTable.ST2492, null);
            // The order of the setupRegCategory calls does not affect lookups, since the
            // dictionary is keyed by the register object. What matters is that each register is
            // added once.
            setupRegCategory(_adin3,       StringTable.ST2486,      null);
            setupRegCategory(_adin3Max,    StringTable.ST2486,      null);
            setupRegCategory(_adin3Min,    StringTable.ST2486,      null);
																	      
            setupRegCategory(_adin4MaxThr,  StringTable.ST2494, null);
            setupRegCategory(_adin4MinThr,  StringTable.ST2494, null);
            // The three ADIN4 readings share one string, so GetRegCategories yields the same
            // single entry for _adin4, _adin4Max and _adin4Min.
            setupRegCategory(_adin4,        StringTable.ST2795, null);
            setupRegCategory(_adin4Max,     StringTable.ST2795, null);
            setupRegCategory(_adin4Min,     StringTable.ST2795, null);
																      
            setupRegCategory(_adin12MaxThr, StringTable.ST2496, null);
            setupRegCategory(_adin12MinThr, StringTable.ST2496, null);
            setupRegCategory(_adin12,       StringTable.ST2796, null);
            setupRegCategory(_adin12Max,    StringTable.ST2796, null);
            setupRegCategory(_adin12Min,    StringTable.ST2796, null);
															        
            setupRegCategory(_adin34MaxThr, StringTable.ST2498, null);
            setupRegCategory(_adin34MinThr, StringTable.ST2498, null);
            setupRegCategory(_adin34,       StringTable.ST2797, null);
            setupRegCategory(_adin34Max,    StringTable.ST2797, null);
            setupRegCategory(_adin34Min,    StringTable.ST2797, null);

            // The ADIO groups repeat the same split between thresholds and readings, with their
            // own StringTable entries.
            setupRegCategory(_adio1MaxThr, StringTable.ST2500, null);
            setupRegCategory(_adio1MinThr, StringTable.ST2500, null);
            setupRegCategory(_adio1,       StringTable.ST2662, null);
            setupRegCategory(_adio1Max,    StringTable.ST2662, null);
            setupRegCategory(_adio1Min,    StringTable.ST2662, null);

            setupRegCategory(_adio2MaxThr, StringTable.ST2502, null);
            setupRegCategory(_adio2MinThr, StringTable.ST2502, null);
            setupRegCategory(_adio2,       StringTable.ST2670,  null);
            setupRegCategory(_adio2Max,    StringTable.ST2670, null);
            setupRegCategory(_adio2Min,    StringTable.ST2670, null);
																       
            setupRegCategory(_adio3MaxThr, StringTable.ST2504, null);
            setupRegCategory(_adio3MinThr, StringTable.ST2504, null);
            setupRegCategory(_adio3,       StringTable.ST2674, null);
            setupRegCategory(_adio3Max,    StringTable.ST2674, null);
            setupRegCategory(_adio3Min,    StringTable.ST2674, null);
																       
            setupRegCategory(_adio4MaxThr, StringTable.ST2506, null);
            setupRegCategory(_adio4MinThr, StringTable.ST2506, null);
            setupRegCategory(_adio4,       StringTable.ST2678, null);
            setupRegCategory(_adio4Max,    StringTable.ST2678, null);
            setupRegCategory(_adio4Min,    StringTable.ST2678, null);
																       
            setupRegCategory(_adio12MaxThr, StringTable.ST2508, null);
            setupRegCategory(_adio12MinThr, StringTable.ST2508,null);
            setupRegCategory(_adio12,       StringTable.ST2682,      null);
            setupRegCategory(_adio12Max,    StringTable.ST2682,      null);
            setupRegCategory(_adio12Min,    StringTable.ST2682,      null);
																       
            setupRegCategory(_adio34MaxThr, StringTable.ST2510, null);
            setupRegCategory(_adio34MinThr, StringTable.ST2510, null);
            setupRegCategory(_adio34,       StringTable.ST2686, null);
            setupRegCategory(_adio34Max,    StringTable.ST2686, null);
            setupRegCategory(_adio34Min,    StringTable.ST2686, null);

            setupRegCategory(_drainMaxThr, StringTable.ST2512, null);
            setupRegCategory(_drainMinThr, StringTable.ST2512, null);
            // In the DRAIN, DRNS, POWER and RTNS blocks the peak reading is mapped before the
            // latest one. That matches the _registers order but has no effect on lookups.
            setupRegCategory(_drainMax, StringTable.ST2694, null);
            setupRegCategory(_drain, StringTable.ST2694, null);
            setupRegCategory(_drainMin, StringTable.ST2694, null);

            setupRegCategory(_drnsMaxThr, StringTable.ST2514, null);
            setupRegCategory(_drnsMinThr, StringTable.ST2514, null);
            setupRegCategory(_drnsMax, StringTable.ST2698, null);
            setupRegCategory(_drns, StringTable.ST2698, null);
            setupRegCategory(_drnsMin, StringTable.ST2698, null);

            // The POWER thresholds use ST2466 and its readings use ST2544.
            setupRegCategory(_powerMaxThr, StringTable.ST2466, null);
            setupRegCategory(_powerMinThr, StringTable.ST2466, null);
            setupRegCategory(_powerMax, StringTable.ST2544, null);
            setupRegCategory(_power, StringTable.ST2544, null);
            setupRegCategory(_powerMin, StringTable.ST2544, null);

            setupRegCategory(_rtnsMaxThr, StringTable.ST2516, null);
            setupRegCategory(_rtnsMinThr, StringTable.ST2516, null);
            setupRegCategory(_rtnsMax, StringTable.ST2702, null);
            setupRegCategory(_rtns, StringTable.ST2702, null);
            setupRegCategory(_rtnsMin, StringTable.ST2702, null);

            // Status 
            setupRegCategory(_meterControlStatus, StringTable.ST2520, null);
            // Five status models share ST2520; only the two counters below use a separate string.
            setupRegCategory(_faultLogControlStatus, StringTable.ST2520, null);
            setupRegCategory(_inputStatus, StringTable.ST2520, null);
            setupRegCategory(_faultStatus, StringTable.ST2520, null);
            setupRegCategory(_fault, StringTable.ST2520, null);
            // _energyMeter and _tickCounter both map to ST2550, which gives the counters a
            // category apart from the fault status registers.
            setupRegCategory(_energyMeter, StringTable.ST2550, null);
            setupRegCategory(_tickCounter, StringTable.ST2550, null);


            // The hook runs after every base register is mapped. Its additions are complete before
            // createCategories adds the device-specific entries.
            doAppendCategories();
        }
        #endregion
    }
}
