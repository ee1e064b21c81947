/*
 * Models a PMBus chip whose register set extends the sibling 4283 layout with two sense channels,
 * exposed as typed properties for a property grid. Each channel has a live reading, a maximum, a
 * minimum and a pair of max/min threshold registers. buildModelFromBag creates a model over a
 * PagePropertyBag and calls createRegisters. doCreateRegisters builds each of the sixteen register
 * models from getPmbusFieldValuePair for its command and appends it to the shared _registers
 * collection. createCategories tags each register with a category key. Writable properties copy a
 * raw value into the existing register object, so the grid and _registers keep working on the same
 * instances.
 */
using System.ComponentModel;

using OBDEREN.PRINOMEX.PropertyStuff;

using VisualHint.SmartPropertyGrid;
using static OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltPmbusCommand;
using static lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM;
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus {
    public class Obderen4284ChipModel: Obderen4283__SLASH__4ChipModelBase {
        protected Obderen4284SystemStatusRegModel _systemStatus;
        protected Obderen4284AdcAlarmLogRegModel _adcAlarmLog;
        protected Obderen4284AdcAlertRegModel _adcAlert;
        protected Obderen4284AdcSelectRegModel _adcSelect;
        protected Obderen4284AdcStatusRegModel _adcStatus;
        protected Obderen4284AdcSnapshotRegModel _adcSnapshot;
        /// <summary>
        /// Both threshold fields of a channel use the same model type and are told apart only by
        /// the command they are bound to in doCreateRegisters. The same holds for the three
        /// telemetry fields per channel.
        /// </summary>
        protected Obderen4284Sense1AlarmRegModel _sense1MaxThr;
        protected Obderen4284Sense1AlarmRegModel _sense1MinThr;
        protected Obderen4284Sense1TelemetryRegModel _sense1;
        protected Obderen4284Sense1TelemetryRegModel _sense1Max;
        protected Obderen4284Sense1TelemetryRegModel _sense1Min;
        protected Obderen4284Sense2AlarmRegModel _sense2MaxThr;
        protected Obderen4284Sense2AlarmRegModel _sense2MinThr;
        protected Obderen4284Sense2TelemetryRegModel _sense2;
        protected Obderen4284Sense2TelemetryRegModel _sense2Max;
        protected Obderen4284Sense2TelemetryRegModel _sense2Min;
        /// <summary>
        /// Bag-backed constructor used by buildModelFromBag; all sixteen register fields stay null
        /// until doCreateRegisters assigns them.
        /// </summary>
        protected Obderen4284ChipModel(PagePropertyBag bag): base(bag) {}

        /// <summary>
        /// Creates a model with no bag; nothing here assigns the register fields, so every register
        /// property returns null on it.
        /// </summary>
        public Obderen4284ChipModel() {
        }

        [Category("Status")]
        [PmBusReadOnly]
        [SortedProperty(0)]
        [PmBusStatus]
        public Obderen4284SystemStatusRegModel SYSTEM_STATUS {
            get {
                return _systemStatus;
            }
        }

        [Category("Status")]
        [PmBusStatus]
        [SortedProperty(1)]
        public Obderen4284AdcStatusRegModel ADC_STATUS {
            get {
                return _adcStatus;
            }
        }

        [Category("Status")]
        [PmBusStatus]
        [SortedProperty(5)]
        [PmBusReadOnly]
        public Obderen4284AdcAlarmLogRegModel ADC_ALARM_LOG {
            get {
                return _adcAlarmLog;
            }
        }

        [Category("Configuration")]
        [SortedProperty(8)]
        [Description("Controls Whether the ALERT# Pin Pulls Low After an ADC Alarm is Logged")]
        public Obderen4284AdcAlertRegModel ADC_ALERT {
            get {
                return _adcAlert;
            }
            // Copies ULongVal into the register already held in _registers instead of replacing
            // the object, which would break the link between the grid and _registers. A null value
            // throws NullReferenceException.
            set {
                _adcAlert.ULongVal = value.ULongVal; 
            }
        }

        [Category("Configuration")]
        [SortedProperty(8)]
        [Description("Controls Whether the ALERT# Pin Pulls Low After an System Fault is Logged")]
        public Obderen4284FaultAlertRegModel FAULT_ALERT {
            // _faultAlert is not declared in this class, and doCreateRegisters neither creates it
            // nor adds it to _registers, so this property relies wholly on inherited state.
            get {
                return _faultAlert;
            }
            set {
                _faultAlert.ULongVal = value.ULongVal; 
            }
        }

        [Category("ADC")]
        [SortedProperty(9)]
        [Description("Selects One of the Sixteen Auxiliary ADC Inputs for Measurement")]
        public Obderen4284AdcSelectRegModel ADC_SELECT {
            get {
                return _adcSelect;
            }
            set {
                _adcSelect.ULongVal = value.ULongVal; 
            }
        }

        [Category("ADC")]
        [SortedProperty(9)]
        public Obderen4284AdcSnapshotRegModel ADC_SNAPSHOT {
            get {
                return _adcSnapshot;
            }
            set {
                _adcSnapshot.ULongVal = value.ULongVal; 
            }
        }

        [Category("Configuration")]
        [SortedProperty(37)]
        [DisplayName("SENSE1_MAX_TH")]
        [Description("Controls the System On/Off and Auto-Retry Behaviors")]
        public Obderen4284Sense1AlarmRegModel SENSE1_MAX_TH {
            get {
                return _sense1MaxThr;
            }
            // Threshold registers are copied through UShortVal rather than the ULongVal used by
            // the ADC registers, so only that view of the incoming value reaches the existing
            // register object.
            set {
                _sense1MaxThr.UShortVal = value.UShortVal; 
            }
        }

        [Category("Configuration")]
        [SortedProperty(38)]
        [DisplayName("SENSE1_MIN_TH")]
        [Description("Controls the System On/Off and Auto-Retry Behaviors")]
        public Obderen4284Sense1AlarmRegModel SENSE1_MIN_TH {
            get {
                return _sense1MinThr;
            }
            set {
                _sense1MinThr.UShortVal = value.UShortVal; 
            }
        }

        [Category("Telemetry -- ADIO1")]
        [PmBusStatus]
        [SortedProperty(39)]
        [DisplayName("SENSE1_MAX")]
        [Description("Stores the Maximum ADC Output for SENSE1")]
        [PmBusReadOnly]
        public Obderen4284Sense1TelemetryRegModel SENSE1_MAX {
            get {
                return _sense1Max;
            }
        }

        [Category("Telemetry -- ADIO1")]
        [PmBusStatus]
        [SortedProperty(40)]
        [DisplayName("SENSE1")]
        [Description("Stores the Most Recent ADC Output for SENSE1")]
        [PmBusReadOnly]
        public Obderen4284Sense1TelemetryRegModel SENSE1 {
            get {
                return _sense1;
            }
        }

        [Category("Telemetry -- ADIO1")]
        [PmBusStatus]
        [SortedProperty(41)]
        [DisplayName("SENSE1_MIN")]
        [Description("Stores the Minimum ADC Output for SENSE1")]
        [PmBusReadOnly]
        public Obderen4284Sense1TelemetryRegModel SENSE1_MIN {
            get {
                return _sense1Min;
            }
        }

        [Category("Configuration")]
        [SortedProperty(37)]
        [DisplayName("SENSE2_MAX_TH")]
        [Description("Controls the System On/Off and Auto-Retry Behaviors")]
        public Obderen4284Sense2AlarmRegModel SENSE2_MAX_TH {
            get {
                return _sense2MaxThr;
            }
            set {
                _sense2MaxThr.UShortVal = value.UShortVal; 
            }
        }

        [Category("Configuration")]
        [SortedProperty(38)]
        [DisplayName("SENSE2_MIN_TH")]
        [Description("Controls the System On/Off and Auto-Retry Behaviors")]
        public Obderen4284Sense2AlarmRegModel SENSE2_MIN_TH {
            get {
                return _sense2MinThr;
            }
            set {
                _sense2MinThr.UShortVal = value.UShortVal; 
            }
        }

        [Category("Telemetry -- ADIO1")]
        [PmBusStatus]
        [SortedProperty(39)]
        [DisplayName("SENSE2_MAX")]
        [Description("Stores the Maximum ADC Output for SENSE2")]
        [PmBusReadOnly]
        public Obderen4284Sense2TelemetryRegModel SENSE2_MAX {
            get {
                return _sense2Max;
            }
        }

        [Category("Telemetry -- ADIO1")]
        [PmBusStatus]
        [SortedProperty(40)]
        [DisplayName("SENSE2")]
        [Description("Stores the Most Recent ADC Output for SENSE2")]
        [PmBusReadOnly]
        public Obderen4284Sense2TelemetryRegModel SENSE2 {
            get {
                return _sense2;
            }
        }

        [Category("Telemetry -- ADIO1")]
        [PmBusStatus]
        [SortedProperty(41)]
        [DisplayName("SENSE2_MIN")]
        [Description("Stores the Minimum ADC Output for SENSE2")]
        [PmBusReadOnly]
        public Obderen4284Sense2TelemetryRegModel SENSE2_MIN {
            get {
                return _sense2Min;
            }
        }

        /// <summary>
        /// Factory override: creates the instance through the bag constructor and fills its
        /// registers before returning, so callers get a model with every sense and ADC register
        /// assigned.
        /// </summary>
        protected override Obderen4283__SLASH__4ChipModelBase buildModelFromBag(PagePropertyBag bag) {
            Obderen4284ChipModel chipModel = new Obderen4284ChipModel(bag);
            chipModel.createRegisters();
            return chipModel;
        }

        /// <summary>
        /// The first six registers use the same commands as the 4283 model, while the sense
        /// registers bind to SENSE1_* and SENSE2_* commands. Each register object is created here
        /// before the _registers.Add calls that follow.
        /// </summary>
        protected override void doCreateRegisters() {
            _systemStatus = new Obderen4284SystemStatusRegModel(
                getPmbusFieldValuePair(SYSTEM_STATUS_OBDEREN4283__SLASH__4)
            );
            _adcStatus = new Obderen4284AdcStatusRegModel(
                getPmbusFieldValuePair(ADC_STATUS_OBDEREN4283__SLASH__4)
            );
            _adcAlarmLog = new Obderen4284AdcAlarmLogRegModel(
                getPmbusFieldValuePair(ADC_ALARM_LOG_OBDEREN4283__SLASH__4)
            );
            _adcAlert = new Obderen4284AdcAlertRegModel(
                getPmbusFieldValuePair(ADC_ALERT_OBDEREN4283__SLASH__4)
            );
            _adcSelect = new Obderen4284AdcSelectRegModel(
                getPmbusFieldValuePair(ADC_SELECT_OBDEREN4283__SLASH__4)
            );
            _adcSnapshot = new Obderen4284AdcSnapshotRegModel(
                getPmbusFieldValuePair(ADC_SNAPSHOT_OBDEREN4283__SLASH__4)
            );
            // Sense register models take an extra first argument from eHKWi70hB, passed before the
            // field/value pair, which the ADC and status models above do not receive.
            _sense1 = new Obderen4284Sense1TelemetryRegModel(
                eHKWi70hB(205022),
                getPmbusFieldValuePair(SENSE1_OBDEREN4283__SLASH__4)
            );
            _sense1Max = new Obderen4284Sense1TelemetryRegModel(
                eHKWi70hB(205038),
                getPmbusFieldValuePair(SENSE1_MAX_OBDEREN4283__SLASH__4)
            );
            _sense1Min = new Obderen4284Sense1TelemetryRegModel(
                eHKWi70hB(205062),
                getPmbusFieldValuePair(SENSE1_MIN_OBDEREN4283__SLASH__4)
            );
            // Thresholds are built after telemetry, but construction order does not matter here;
            // only the order of the Add calls below fixes their place in _registers.
            _sense1MaxThr = new Obderen4284Sense1AlarmRegModel(
                eHKWi70hB(205086),
                getPmbusFieldValuePair(SENSE1_MAX_TH_OBDEREN4283__SLASH__4)
            );
            _sense1MinThr = new Obderen4284Sense1AlarmRegModel(
                eHKWi70hB(205116),
                getPmbusFieldValuePair(SENSE1_MIN_TH_OBDEREN4283__SLASH__4)
            );
            _sense2 = new Obderen4284Sense2TelemetryRegModel(
                eHKWi70hB(205146),
                getPmbusFieldValuePair(SENSE2_OBDEREN4283__SLASH__4)
            );
            _sense2Max = new Obderen4284Sense2TelemetryRegModel(
                eHKWi70hB(205162),
                getPmbusFieldValuePair(SENSE2_MAX_OBDEREN4283__SLASH__4)
            );
            _sense2Min = new Obderen4284Sense2TelemetryRegModel(
                eHKWi70hB(205186),
                getPmbusFieldValuePair(SENSE2_MIN_OBDEREN4283__SLASH__4)
            );
            _sense2MaxThr = new Obderen4284Sense2AlarmRegModel(
                eHKWi70hB(205210),
                getPmbusFieldValuePair(SENSE2_MAX_TH_OBDEREN4283__SLASH__4)
            );
            _sense2MinThr = new Obderen4284Sense2AlarmRegModel(
                eHKWi70hB(205240),
                getPmbusFieldValuePair(SENSE2_MIN_TH_OBDEREN4283__SLASH__4)
            );

            // Adds every register built above exactly once, sixteen in all: the three writable ADC
            // registers, then per channel the max and min thresholds followed by max, live and min
            // telemetry, and finally the three status registers.
            _registers.Add(_adcAlert);
            _registers.Add(_adcSelect);
            _registers.Add(_adcSnapshot);
            _registers.Add(_sense1MaxThr);
            _registers.Add(_sense1MinThr);
            _registers.Add(_sense1Max);
            _registers.Add(_sense1);
            _registers.Add(_sense1Min);
            _registers.Add(_sense2MaxThr);
            _registers.Add(_sense2MinThr);
            _registers.Add(_sense2Max);
            _registers.Add(_sense2);
            _registers.Add(_sense2Min);
            // The status registers go last in _registers, as in the 4283 model, even though their
            // SortedProperty values place them first in the grid.
            _registers.Add(_systemStatus);
            _registers.Add(_adcStatus);
            _registers.Add(_adcAlarmLog);
        }

        /// <summary>
        /// Each register is tagged once; equal keys group registers, so alarm log, ADC status and
        /// system status share one category, and select and snapshot share another.
        /// </summary>
        protected override void createCategories() {
            setupRegCategory(_adcAlarmLog,eHKWi70hB(111178));
            setupRegCategory(_adcAlert,eHKWi70hB(106930));
            setupRegCategory(_adcSelect,eHKWi70hB(110678));
            setupRegCategory(_adcSnapshot,eHKWi70hB(110678));
            setupRegCategory(_adcStatus,eHKWi70hB(111178));
            setupRegCategory(_systemStatus,eHKWi70hB(111178));
            // Each channel's two thresholds share one key and its three telemetry registers share
            // another, and channel 1 and channel 2 use different keys for both. For example,
            // _sense1MaxThr and _sense1MinThr both get 108146, while _sense2MaxThr gets 108190.
            setupRegCategory(_sense1MaxThr,eHKWi70hB(108146));
            setupRegCategory(_sense1MinThr,eHKWi70hB(108146));
            setupRegCategory(_sense1Max,eHKWi70hB(112746));
            setupRegCategory(_sense1,eHKWi70hB(112746));
            setupRegCategory(_sense1Min,eHKWi70hB(112746));
            setupRegCategory(_sense2MaxThr,eHKWi70hB(108190));
            setupRegCategory(_sense2MinThr,eHKWi70hB(108190));
            setupRegCategory(_sense2Max,eHKWi70hB(112788));
            setupRegCategory(_sense2,eHKWi70hB(112788));
            setupRegCategory(_sense2Min,eHKWi70hB(112788));
        }

    }


}
