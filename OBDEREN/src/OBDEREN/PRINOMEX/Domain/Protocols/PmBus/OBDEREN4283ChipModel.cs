/*
 * Models one PMBus chip's register set as typed properties that a property grid can show, with
 * attributes giving each property's group, sort position and read-only or status handling.
 * buildModelFromBag creates a model over a PagePropertyBag and calls createRegisters.
 * doCreateRegisters builds each register model from the field/value pair that
 * getPmbusFieldValuePair returns for its command and appends it to the shared _registers
 * collection. createCategories then tags each register with a category key. Setters copy a raw
 * value into the existing register object instead of swapping it, so _registers and the properties
 * keep pointing at the same instances.
 */
using System.ComponentModel;

using OBDEREN.PRINOMEX.PropertyStuff;

using VisualHint.SmartPropertyGrid;
using static OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltPmbusCommand;
using static lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM;
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus {
    public class Obderen4283ChipModel: Obderen4283__SLASH__4ChipModelBase {
        protected Obderen4283SystemStatusRegModel _systemStatus;
        protected Obderen4283AdcAlarmLogRegModel _adcAlarmLog;
        protected Obderen4283AdcAlertRegModel _adcAlert;
        protected Obderen4283AdcSelectRegModel _adcSelect;
        protected Obderen4283AdcStatusRegModel _adcStatus;
        protected Obderen4283AdcSnapshotRegModel _adcSnapshot;
        /// <summary>
        /// Bag-backed constructor used by buildModelFromBag; all six register fields stay null
        /// until doCreateRegisters assigns them.
        /// </summary>
        protected Obderen4283ChipModel(PagePropertyBag bag): base(bag) {}

        /// <summary>
        /// Creates a model with no bag; every register property returns null on it, because nothing
        /// here fills the fields.
        /// </summary>
        public Obderen4283ChipModel() {
        }

        [Category("Status")]
        [PmBusStatus]
        [SortedProperty(0)]
        [PmBusReadOnly]
        public Obderen4283SystemStatusRegModel SYSTEM_STATUS {
            get {
                return _systemStatus;
            }
        }

        [Category("Status")]
        [PmBusStatus]
        [SortedProperty(1)]
        public Obderen4283AdcStatusRegModel ADC_STATUS {
            get {
                return _adcStatus;
            }
        }

        [Category("Status")]
        [PmBusStatus]
        [SortedProperty(5)]
        [PmBusReadOnly]
        public Obderen4283AdcAlarmLogRegModel ADC_ALARM_LOG {
            get {
                return _adcAlarmLog;
            }
        }

        [Category("Configuration")]
        [SortedProperty(8)]
        [Description("Controls Whether the ALERT# Pin Pulls Low After an ADC Alarm is Logged")]
        public Obderen4283AdcAlertRegModel ADC_ALERT {
            get {
                return _adcAlert;
            }
            // Copies only the ULongVal of the incoming model into the existing register. Assigning
            // the field instead would leave _registers holding the old object, and a null value
            // throws NullReferenceException.
            set {
                _adcAlert.ULongVal = value.ULongVal; 
            }
        }

        [Category("Configuration")]
        [SortedProperty(8)]
        [Description("Controls Whether the ALERT# Pin Pulls Low After an System Fault is Logged")]
        public Obderen4284FaultAlertRegModel FAULT_ALERT {
            // _faultAlert is not declared in this class, and doCreateRegisters neither builds it
            // nor adds it to _registers, so its value depends entirely on inherited code.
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
        public Obderen4283AdcSelectRegModel ADC_SELECT {
            get {
                return _adcSelect;
            }
            set {
                _adcSelect.ULongVal = value.ULongVal; 
            }
        }

        [Category("ADC")]
        [SortedProperty(9)]
        public Obderen4283AdcSnapshotRegModel ADC_SNAPSHOT {
            get {
                return _adcSnapshot;
            }
            set {
                _adcSnapshot.ULongVal = value.ULongVal; 
            }
        }

        /// <summary>
        /// Factory override: a new instance gets its registers before being returned, so callers
        /// never see the null fields that a freshly constructed bag model has.
        /// </summary>
        protected override Obderen4283__SLASH__4ChipModelBase buildModelFromBag(PagePropertyBag bag) {
            Obderen4283ChipModel chipModel = new Obderen4283ChipModel(bag);
            chipModel.createRegisters();
            return chipModel;
        }

        /// <summary>
        /// Each register is bound to its own command constant through getPmbusFieldValuePair. The
        /// register objects must exist before the _registers.Add calls below, or null entries would
        /// be added.
        /// </summary>
        protected override void doCreateRegisters() {
            _systemStatus = new Obderen4283SystemStatusRegModel(
                getPmbusFieldValuePair(SYSTEM_STATUS_OBDEREN4283__SLASH__4)
            );
            _adcStatus = new Obderen4283AdcStatusRegModel(
                getPmbusFieldValuePair(ADC_STATUS_OBDEREN4283__SLASH__4)
            );
            _adcAlarmLog = new Obderen4283AdcAlarmLogRegModel(
                getPmbusFieldValuePair(ADC_ALARM_LOG_OBDEREN4283__SLASH__4)
            );
            _adcAlert = new Obderen4283AdcAlertRegModel(
                getPmbusFieldValuePair(ADC_ALERT_OBDEREN4283__SLASH__4)
            );
            _adcSelect = new Obderen4283AdcSelectRegModel(
                getPmbusFieldValuePair(ADC_SELECT_OBDEREN4283__SLASH__4)
            );
            _adcSnapshot = new Obderen4283AdcSnapshotRegModel(
                getPmbusFieldValuePair(ADC_SNAPSHOT_OBDEREN4283__SLASH__4)
            );

            // Adds all six registers exactly once: the three writable ADC registers first, then
            // the three status registers.
            _registers.Add(_adcAlert);
            _registers.Add(_adcSelect);
            _registers.Add(_adcSnapshot);
            _registers.Add(_systemStatus);
            _registers.Add(_adcStatus);
            _registers.Add(_adcAlarmLog);
        }

        /// <summary>
        /// Registers passed the same key share a category: _adcAlarmLog, _adcStatus and
        /// _systemStatus all use one key, and _adcSelect and _adcSnapshot share another.
        /// </summary>
        protected override void createCategories() {
            setupRegCategory(_adcAlarmLog,eHKWi70hB(111178));
            setupRegCategory(_adcAlert,eHKWi70hB(106930));
            setupRegCategory(_adcSelect,eHKWi70hB(110678));
            setupRegCategory(_adcSnapshot,eHKWi70hB(110678));
            setupRegCategory(_adcStatus,eHKWi70hB(111178));
            setupRegCategory(_systemStatus,eHKWi70hB(111178));
        }

    }


}
