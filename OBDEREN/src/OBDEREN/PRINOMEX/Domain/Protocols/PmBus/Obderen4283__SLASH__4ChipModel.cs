/*
 * Models one chip's registers for a property grid and the PMBus layer. Each register is one object
 * in a protected field, exposed by a typed property whose attributes set its grid category, sort
 * key, label and PMBus read-only and status marks. No registers exist until the first bag
 * connection. BuildModelFromBag runs the constructor, which calls ConnectToPropBag, which calls
 * createRegisters, which runs the virtual doCreateRegisters to fill every field, the flat
 * Registers array and the register-to-category map. GetRegCategory and GetRegCategories read only
 * that map. Writable properties store the new object and pass it to NotifyStateChanged, while the
 * array and the map keep the objects built at creation.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
   using System.Diagnostics;
   using System.ComponentModel;
   using OBDEREN.PRINOMEX.PropertyStuff;
   using System.Collections.Generic;
   using System;
   using VisualHint.SmartPropertyGrid;

   /// <summary>
   /// Status, telemetry and latched-log registers are exposed with getters only, while control,
   /// configuration, ADC, IO and threshold registers have setters. Both constructors are protected,
   /// so code outside the class hierarchy creates instances through BuildModelFromBag. The base
   /// type reaches this chip's data through the four ChipModel members overridden here: Registers,
   /// GetRegCategory, GetRegCategories and ConnectToPropBag.
   /// </summary>
   public class Obderen4283__SLASH__4ChipModel : ChipModel
   {
      #region fields
      /// <summary>
      /// This flag is private, so derived classes cannot reset it, and no code in this class ever
      /// clears it. Once it is true, every later call to createRegisters returns before touching
      /// any field. That is what lets ConnectToPropBag be called again and again without rebuilding
      /// the register objects or losing their state.
      /// </summary>
      private bool _createdRegisters;
      /// <summary>
      /// This array is assigned once, as a single array literal at the end of doCreateRegisters,
      /// and Registers hands it out as is. Setters only reassign the typed fields, so the array
      /// keeps holding the objects that existed when it was built. For this class that is 116
      /// objects, with the status registers first and the five-object channel groups last.
      /// </summary>
      protected RegisterModelBase[] _registers;
      /// <summary>
      /// The status fields are declared in a different order from the one doCreateRegisters uses.
      /// For example, _systemStatus is declared third here but created first, so it is element 0 of
      /// Registers, while _meterControlStatus, declared first, is element 1. Only the creation
      /// order counts for Registers and for the category map.
      /// </summary>
      protected Obderen4284MeterControlStatusRegModel _meterControlStatus;
      protected Obderen4284FaultLogControlStatusRegModel _faultLogControlStatus;
      protected Obderen4284SystemStatusRegModel _systemStatus;
      protected Obderen4284InputStatusRegModel _inputStatus;
      protected Obderen4284FaultStatusRegModel _faultStatus;
      protected Obderen4284FaultLatchedRegModel _fault;
      protected Obderen4284AdcStatusRegModel _adcStatus;
      /// <summary>
      /// This field and the other configuration fields down to _adioConfig have public setters on
      /// their properties. After a set, the field may hold a different object from the one at the
      /// same position in Registers. Code that needs the current object should read the property,
      /// not the array.
      /// </summary>
      protected Obderen4284ControlRegModel _control;
      protected Obderen4284ConfigRegModel _config;
      protected Obderen4284AdcAlertRegModel _adcAlert;
      protected Obderen4284FaultAlertRegModel _faultAlert;
      protected Obderen4284PgioConfigRegModel _pgioConfig;
      protected Obderen4284AdioConfigRegModel _adioConfig;
      protected Obderen4284AdcSelectRegModel _adcSelect;
      protected Obderen4284AdcSnapshotRegModel _adcSnapshot;
      protected Obderen4284MeterControlRegModel _meterControl;
      protected Obderen4284FaultLogControlRegModel _faultLogControl;
      protected Obderen4284RebootRegModel _reboot;
      /// <summary>
      /// The min and max thresholds share one type, and so do the live, max and min telemetry
      /// fields that follow, so only the field and its property tell them apart. The category map
      /// keys on each object, and doCreateRegisters creates a fresh one for every field, so sharing
      /// a type does not make two map entries collide.
      /// </summary>
      protected Obderen4284SenseAlarmRegModel _vsenseMaxThr;
      protected Obderen4284SenseAlarmRegModel _vsenseMinThr;
      protected Obderen4284VSenseTelemetryRegModel _vsense;
      protected Obderen4284VSenseTelemetryRegModel _vsenseMax;
      protected Obderen4284VSenseTelemetryRegModel _vsenseMin;
      protected Obderen4284AdinAlarmRegModel _adin1MaxThr;
      protected Obderen4284AdinAlarmRegModel _adin1MinThr;
      protected Obderen4284AdinTelemetryRegModel _adin1;
      protected Obderen4284AdinTelemetryRegModel _adin1Max;
      protected Obderen4284AdinTelemetryRegModel _adin1Min;
      protected Obderen4284AdinAlarmRegModel _adin2MaxThr;
      protected Obderen4284AdinAlarmRegModel _adin2MinThr;
      protected Obderen4284AdinTelemetryRegModel _adin2;
      protected Obderen4284AdinTelemetryRegModel _adin2Max;
      protected Obderen4284AdinTelemetryRegModel _adin2Min;
      protected Obderen4284AdinAlarmRegModel _adin3MaxThr;
      protected Obderen4284AdinAlarmRegModel _adin3MinThr;
      protected Obderen4284AdinTelemetryRegModel _adin3;
      protected Obderen4284AdinTelemetryRegModel _adin3Max;
      protected Obderen4284AdinTelemetryRegModel _adin3Min;
      protected Obderen4284AdinAlarmRegModel _adin4MaxThr;
      protected Obderen4284AdinAlarmRegModel _adin4MinThr;
      protected Obderen4284AdinTelemetryRegModel _adin4;
      protected Obderen4284AdinTelemetryRegModel _adin4Max;
      protected Obderen4284AdinTelemetryRegModel _adin4Min;
      protected Obderen4284AdinDiffAlarmRegModel _adin12MaxThr;
      protected Obderen4284AdinDiffAlarmRegModel _adin12MinThr;
      protected Obderen4284AdinDiffTelemetryRegModel _adin12;
      protected Obderen4284AdinDiffTelemetryRegModel _adin12Max;
      protected Obderen4284AdinDiffTelemetryRegModel _adin12Min;
      protected Obderen4284AdinDiffAlarmRegModel _adin34MaxThr;
      protected Obderen4284AdinDiffAlarmRegModel _adin34MinThr;
      protected Obderen4284AdinDiffTelemetryRegModel _adin34;
      protected Obderen4284AdinDiffTelemetryRegModel _adin34Max;
      protected Obderen4284AdinDiffTelemetryRegModel _adin34Min;
      protected Obderen4284AdioAlarmRegModel _adio1MaxThr;
      protected Obderen4284AdioAlarmRegModel _adio1MinThr;
      protected Obderen4284AdioTelemetryRegModel _adio1;
      protected Obderen4284AdioTelemetryRegModel _adio1Max;
      protected Obderen4284AdioTelemetryRegModel _adio1Min;
      protected Obderen4284AdioAlarmRegModel _adio2MaxThr;
      protected Obderen4284AdioAlarmRegModel _adio2MinThr;
      protected Obderen4284AdioTelemetryRegModel _adio2;
      protected Obderen4284AdioTelemetryRegModel _adio2Max;
      protected Obderen4284AdioTelemetryRegModel _adio2Min;
      protected Obderen4284AdioAlarmRegModel _adio3MaxThr;
      protected Obderen4284AdioAlarmRegModel _adio3MinThr;
      protected Obderen4284AdioTelemetryRegModel _adio3;
      protected Obderen4284AdioTelemetryRegModel _adio3Max;
      protected Obderen4284AdioTelemetryRegModel _adio3Min;
      protected Obderen4284AdioAlarmRegModel _adio4MaxThr;
      protected Obderen4284AdioAlarmRegModel _adio4MinThr;
      protected Obderen4284AdioTelemetryRegModel _adio4;
      protected Obderen4284AdioTelemetryRegModel _adio4Max;
      protected Obderen4284AdioTelemetryRegModel _adio4Min;
      protected Obderen4284AdioDiffAlarmRegModel _adio12MaxThr;
      protected Obderen4284AdioDiffAlarmRegModel _adio12MinThr;
      protected Obderen4284AdioDiffTelemetryRegModel _adio12;
      protected Obderen4284AdioDiffTelemetryRegModel _adio12Max;
      protected Obderen4284AdioDiffTelemetryRegModel _adio12Min;
      protected Obderen4284AdioDiffAlarmRegModel _adio34MaxThr;
      protected Obderen4284AdioDiffAlarmRegModel _adio34MinThr;
      protected Obderen4284AdioDiffTelemetryRegModel _adio34;
      protected Obderen4284AdioDiffTelemetryRegModel _adio34Max;
      protected Obderen4284AdioDiffTelemetryRegModel _adio34Min;
      protected Obderen4284DrainAlarmRegModel _drainMaxThr;
      protected Obderen4284DrainAlarmRegModel _drainMinThr;
      protected Obderen4284DrainTelemetryRegModel _drain;
      protected Obderen4284DrainTelemetryRegModel _drainMax;
      protected Obderen4284DrainTelemetryRegModel _drainMin;
      protected Obderen4284DrnsAlarmRegModel _drnsMaxThr;
      protected Obderen4284DrnsAlarmRegModel _drnsMinThr;
      protected Obderen4284DrnsTelemetryRegModel _drns;
      protected Obderen4284DrnsTelemetryRegModel _drnsMax;
      protected Obderen4284DrnsTelemetryRegModel _drnsMin;
      protected Obderen4284PowerAlarmRegModel _powerMaxThr;
      protected Obderen4284PowerAlarmRegModel _powerMinThr;
      protected Obderen4284PowerTelemetryRegModel _power;
      protected Obderen4284PowerTelemetryRegModel _powerMax;
      protected Obderen4284PowerTelemetryRegModel _powerMin;
      protected Obderen4284RtnsAlarmRegModel _rtnsMaxThr;
      protected Obderen4284RtnsAlarmRegModel _rtnsMinThr;
      protected Obderen4284RtnsTelemetryRegModel _rtns;
      protected Obderen4284RtnsTelemetryRegModel _rtnsMax;
      protected Obderen4284RtnsTelemetryRegModel _rtnsMin;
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
      /// These three are declared after every channel field, but they are status registers.
      /// doCreateRegisters creates them directly after _fault, which puts _adcAlarmLog,
      /// _energyMeter and _tickCounter at indices 7, 8 and 9 of Registers, just before _control at
      /// index 10.
      /// </summary>
      protected Obderen4284AdcAlarmLogRegModel _adcAlarmLog;
      protected Obderen4284EnergyMeterRegModel _energyMeter;
      protected Obderen4284TickCounterRegModel _tickCounter;
      /// <summary>
      /// Every value array this class stores has exactly one element, the main category, because
      /// neither doCreateRegisters nor doAppendCategories supplies a sub-category. So
      /// GetRegCategories yields a single string for any register it finds here.
      /// </summary>
      protected Dictionary<RegisterModelBase, string[]> _registerCategories;
      #endregion

      #region register-specific model properties

      #region status/read-only
     
      #region portable access to logical data

      #region Obderen4284SystemStatus
      /// <summary>
      /// The status properties have no setters. The PmBus attributes mark them for the status and
      /// read-only handling of the PMBus layer, while the C# shape alone only keeps the grid from
      /// assigning a new object.
      /// </summary>
      [VisualHint.SmartPropertyGrid.SortedProperty(0)]
      [Category("Status")]
      [PmBusReadOnly()]
      [PmBusStatus()]
      public Obderen4284SystemStatusRegModel SYSTEM_STATUS
      {
         // Like every getter in this class, this returns null until doCreateRegisters has assigned
         // the field. After that it returns the same object on every call, because this property
         // offers no way to replace it.
         get 
         { 
            // The field refers to a register class object, so the caller receives the model's own
            // instance, not a copy. Changes made through it change the very register that
            // Registers and the category map also hold.
            return _systemStatus ; 
         }
      }
      #endregion

     

      #region METER_CONTROL_STATUS
      /// <summary>
      /// This shares sort key 0 with SYSTEM_STATUS and FAULT_LOG_CONTROL_STATUS, so the number
      /// alone leaves these three unordered among themselves. After them the keyed Status order
      /// runs 1 for ADC_STATUS, then 2, 3 and 4, and 5 for the log and counter registers.
      /// </summary>
      [VisualHint.SmartPropertyGrid.SortedProperty(0)]
      [Category("Status")]
      [PmBusReadOnly()]
      [PmBusStatus()]
      public Obderen4284MeterControlStatusRegModel METER_CONTROL_STATUS
      {
         // This is a read-only view of _meterControlStatus. The writable METER_CONTROL property
         // below uses a different field and a different register type, so setting METER_CONTROL
         // leaves this object untouched.
         get { return _meterControlStatus ; }
      }
       
      #endregion

       #region FAULT_LOG_CONTROL_STATUS
      /// <summary>
      /// This follows the same split as METER_CONTROL_STATUS. The status object here has no setter,
      /// while FAULT_LOG_CONTROL in Configuration holds a separate, replaceable register of another
      /// type.
      /// </summary>
      [VisualHint.SmartPropertyGrid.SortedProperty(0)]
      [Category("Status")]
      [PmBusReadOnly()]
      [PmBusStatus()]
      public Obderen4284FaultLogControlStatusRegModel FAULT_LOG_CONTROL_STATUS
      {
         get { return _faultLogControlStatus ; }
      }
       
      #endregion

      #region ADC_STATUS
      /// <summary>
      /// Unlike the other status registers, this one is not marked PmBusReadOnly, though it is
      /// still exposed without a setter.
      /// </summary>
      [VisualHint.SmartPropertyGrid.SortedProperty(1)]
      [Category("Status")]
      [PmBusStatus()]
      public Obderen4284AdcStatusRegModel ADC_STATUS
      {
         // _adcStatus is created fourth in doCreateRegisters, so it sits at index 3 of Registers,
         // and the category map files it under STATUS like the other status registers.
         get { return _adcStatus; }
      }
      #endregion

      #region INPUT_STATUS
      
      /// <summary>
      /// Sort key 2 places INPUT_STATUS between ADC_STATUS at 1 and FAULT_STATUS at 3 among the
      /// keyed Status entries.
      /// </summary>
      [VisualHint.SmartPropertyGrid.SortedProperty(2)]
      [Category("Status")]
      [PmBusReadOnly()]
      [PmBusStatus()]
      public Obderen4284InputStatusRegModel INPUT_STATUS
      {
         get { return _inputStatus ; }
      }
      #endregion

      #region FAULT_STATUS
      /// <summary>
      /// FAULT_STATUS at key 3 and the latched register exposed as FAULT at key 4 are separate
      /// objects of separate types. They are created one after the other, at indices 5 and 6 of
      /// Registers.
      /// </summary>
      [VisualHint.SmartPropertyGrid.SortedProperty(3)]
      [Category("Status")]
      [PmBusReadOnly()]
      [PmBusStatus()]
      public Obderen4284FaultStatusRegModel FAULT_STATUS
      {
         get { return _faultStatus ; }
      }
      #endregion

      #region FAULT_LATCHED
      /// <summary>
      /// The property is named FAULT, while its region says FAULT_LATCHED and its field is _fault.
      /// It has no DisplayName attribute, so code that looks it up by property name has to use
      /// FAULT.
      /// </summary>
      [VisualHint.SmartPropertyGrid.SortedProperty(4)]
      [Category("Status")]
      [PmBusReadOnly()]
      [PmBusStatus()]
      public Obderen4284FaultLatchedRegModel FAULT
      {
         get { return _fault; }
      }
      #endregion



      #region ADC_ALARM_LOG
      /// <summary>
      /// This is the first of the three key-5 Status entries. Like ENERGY and TICK_COUNTER it has
      /// no setter, so its object stays the one at index 7 of Registers.
      /// </summary>
      [VisualHint.SmartPropertyGrid.SortedProperty(5)]
      [Category("Status")]
      [PmBusReadOnly()]
      [PmBusStatus()]
      public Obderen4284AdcAlarmLogRegModel ADC_ALARM_LOG
      {
         get { return _adcAlarmLog ; }
      }
      #endregion

      #region ENERGY
      /// <summary>
      /// ADC_ALARM_LOG, ENERGY and TICK_COUNTER share sort key 5, so their relative order within
      /// Status comes from something other than this number.
      /// </summary>
      [VisualHint.SmartPropertyGrid.SortedProperty(5)]
      [Category("Status")]
      [PmBusReadOnly()]
      [PmBusStatus()]
      public Obderen4284EnergyMeterRegModel ENERGY
      {
         // The property name, the field name _energyMeter and the type name all differ here, so
         // lookups by property name need ENERGY.
         get { return _energyMeter ; }
      }
      #endregion

      #region TICK_COUNTER
      /// <summary>
      /// This is the last status register in creation order, so it is index 9 of Registers. The
      /// configuration registers start right after it, with CONTROL at index 10.
      /// </summary>
      [VisualHint.SmartPropertyGrid.SortedProperty(5)]
      [Category("Status")]
      [PmBusReadOnly()]
      [PmBusStatus()]
      public Obderen4284TickCounterRegModel TICK_COUNTER
      {
         get { return _tickCounter ; }
      }
      #endregion


      


      #endregion

      #endregion

      #region portable access to logical data

      #region CONTROL
      /// <summary>
      /// Key 6 is shared by CONTROL, METER_CONTROL, FAULT_LOG_CONTROL and REBOOT, so the key gives
      /// those four no order among themselves. CONFIG follows alone at 7, and the two alert
      /// registers share 8.
      /// </summary>
      [VisualHint.SmartPropertyGrid.SortedProperty(6)]
      [Category("Configuration")]
      [Description("Controls the System On/Off and Auto-Retry Behaviors")]
      public Obderen4284ControlRegModel CONTROL
      {
         get 
         { 
            return _control ; 
         }
         // The setter neither compares the incoming value with the current one nor checks for
         // null. Assigning the same object still raises a notification, and assigning null stores
         // null, so the getter then returns null.
         set
         {
            // Replacing the register object does not update _registers or _registerCategories.
            // Those still refer to the instance built in doCreateRegisters, so category lookups
            // for the new object return an empty string.
            _control = value ;
            // Notification is sent after the field is updated, so listeners that read CONTROL see
            // the new value. Passing the new instance tells listeners which register changed.
            this.NotifyStateChanged(this._control) ;
         }
      }
      #endregion

      #region METER_CONTROL
      /// <summary>
      /// This is the writable counterpart of METER_CONTROL_STATUS, kept in its own field and type.
      /// Unlike CONTROL and CONFIG, it has no Description attribute.
      /// </summary>
      [VisualHint.SmartPropertyGrid.SortedProperty(6)]
      [Category("Configuration")]
      public Obderen4284MeterControlRegModel METER_CONTROL
      {
         get 
         { 
            return _meterControl ; 
         }
         set
         {
            // As with CONTROL, the new object is not added to the Registers array or to the
            // category map.
            _meterControl = value ;
            // The field is passed after assignment, so the argument is the incoming object, null
            // included, and not the one that was replaced. A listener that needs the previous
            // register cannot get it from this call.
            this.NotifyStateChanged(this._meterControl) ;
         }
      }
      #endregion

      #region FAULT_LOG_CONTROL
      /// <summary>
      /// Apart from doCreateRegisters, this setter is the only place in this class that assigns
      /// _faultLogControl. After creation its value changes only through this property or through
      /// derived code writing the protected field.
      /// </summary>
      [VisualHint.SmartPropertyGrid.SortedProperty(6)]
      [Category("Configuration")]
      public Obderen4284FaultLogControlRegModel FAULT_LOG_CONTROL
      {
         get 
         { 
            return _faultLogControl; 
         }
         set
         {
            _faultLogControl = value ;
            this.NotifyStateChanged(this._faultLogControl) ;
         }
      }
      #endregion


      #region REBOOT
      /// <summary>
      /// If REBOOT has never been set, it returns the object made in doCreateRegisters, which is
      /// index 13 of Registers. After a set it returns the last object assigned, and Registers
      /// contains that object only if it is the original one.
      /// </summary>
      [VisualHint.SmartPropertyGrid.SortedProperty(6)]
      [Category("Configuration")]
      public Obderen4284RebootRegModel REBOOT
      {
         get 
         { 
            return _reboot ; 
         }
         set
         {
            _reboot = value ;
            this.NotifyStateChanged(this._reboot) ;
         }
      }
      #endregion

      #region CONFIG
      /// <summary>
      /// This is the only entry with key 7, so among the keyed Configuration entries CONFIG comes
      /// after the key-6 group and before ADC_ALERT and FAULT_ALERT at 8.
      /// </summary>
      [VisualHint.SmartPropertyGrid.SortedProperty(7)]
      [Category("Configuration")]
      [Description("Configures Current Limit, Foldback, Delays, and Other System Parameters ")]
      public Obderen4284ConfigRegModel CONFIG
      {
         get
         {
            return _config;
         }
         set
         {
            _config = value;
            // The listener receives the new CONFIG instance after the field already holds it.
            this.NotifyStateChanged(_config);
         }
      }
      #endregion

      #region ADC_ALERT
      /// <summary>
      /// ADC_ALERT and FAULT_ALERT share key 8, and both map to ChipRegCategories.CONFIG in the
      /// category map. They sit at indices 15 and 16 of Registers.
      /// </summary>
      [VisualHint.SmartPropertyGrid.SortedProperty(8)]
      [Category("Configuration")]
      [Description("Controls Whether the ALERT# Pin Pulls Low After an ADC Alarm is Logged")]
      public Obderen4284AdcAlertRegModel ADC_ALERT
      {
         get { return _adcAlert; }
         set
         {
            _adcAlert = value;
            this.NotifyStateChanged(_adcAlert);
         }
      }
      #endregion

      #region FAULT_ALERT
       [VisualHint.SmartPropertyGrid.SortedProperty(8)]
      [Category("Configuration")]
      [Description("Controls Whether the ALERT# Pin Pulls Low After an System Fault is Logged")]
      public Obderen4284FaultAlertRegModel FAULT_ALERT
      {
         get { return _faultAlert; }
         set
         {
            _faultAlert = value;
            this.NotifyStateChanged(_faultAlert);
         }
      }
      #endregion

      #region ADC_SELECT
      /// <summary>
      /// ADC_SELECT and ADC_SNAPSHOT are the only properties in the ADC grid category, and they
      /// share key 9. They are also the only registers mapped to ChipRegCategories.ADC, at indices
      /// 17 and 18 of Registers.
      /// </summary>
      [VisualHint.SmartPropertyGrid.SortedProperty(9)]
      [Category("ADC")]
      [Description("Selects One of the Sixteen Auxiliary ADC Inputs for Measurement")]
      public Obderen4284AdcSelectRegModel ADC_SELECT
      {
         get { return _adcSelect; }
         set
         {
            _adcSelect = value;
            this.NotifyStateChanged(_adcSelect);
         }
      }
      #endregion

      #region ADC_SNAPSHOT
      /// <summary>
      /// Unlike ADC_SELECT, this has no Description attribute. Replacing it sends a notification
      /// with the new snapshot object, but index 18 of Registers keeps the original.
      /// </summary>
      [VisualHint.SmartPropertyGrid.SortedProperty(9)]
      [Category("ADC")]
      public Obderen4284AdcSnapshotRegModel ADC_SNAPSHOT
      {
         get { return _adcSnapshot; }
         set
         {
            _adcSnapshot = value;
            this.NotifyStateChanged(_adcSnapshot);
         }
      }
      #endregion

      #region PGIO_CONFIG
      /// <summary>
      /// PGIO_CONFIG at key 10 and ADIO_CONFIG at 11 are the only IO Config entries and the only
      /// registers mapped to ChipRegCategories.IO_CONFIG. A caller that filters Registers by CONFIG
      /// therefore sees neither of them.
      /// </summary>
      [VisualHint.SmartPropertyGrid.SortedProperty(10)]
      [Category("IO Config")]
      [Description("Configures I/O States and Outputs of PGIO1-4 Pins")]
      public Obderen4284PgioConfigRegModel PGIO_CONFIG
      {
         get { return _pgioConfig ; }
         set
         {
            _pgioConfig = value ;
            this.NotifyStateChanged(this._pgioConfig) ;
         }
      }
      #endregion

      #region ADIO_CONFIG
      /// <summary>
      /// This is a single configuration register object. Replacing it does not touch any of the
      /// ADIO channel fields further down, which stay the objects built in doCreateRegisters.
      /// </summary>
      [VisualHint.SmartPropertyGrid.SortedProperty(11)]
      [Category("IO Config")]
      [Description("Configures I/O States and Outputs of ADIO1-4 Pins, Controls ADC")]
      public Obderen4284AdioConfigRegModel ADIO_CONFIG
      {
         get { return _adioConfig ; }
         set
         {
            _adioConfig = value ;
            this.NotifyStateChanged(this._adioConfig) ;
         }
      }
      #endregion

      #region SENSE_MAX_TH
      /// <summary>
      /// Thresholds carry sort keys interleaved with the telemetry entries, but they sit in the
      /// Configuration category, so the keys only order them among the other configuration entries.
      /// </summary>
      [VisualHint.SmartPropertyGrid.SortedProperty(12)]
      [Category("Configuration")]
      [Description("Controls the System On/Off and Auto-Retry Behaviors")]
      [System.ComponentModel.DisplayName("SENSE_MAX_TH")]
      public Obderen4284SenseAlarmRegModel SENSE_MAX_TH
      {
         // The DisplayName attribute sets the display name a PropertyDescriptor reports, so that
         // name stays SENSE_MAX_TH even if the property is renamed. The same holds for every
         // channel property below that carries the attribute.
         get { return _vsenseMaxThr ; }
         set
         {
            _vsenseMaxThr = value ;
            this.NotifyStateChanged(this._vsenseMaxThr) ;
         }
      }
      #endregion

      #region SENSE_MIN_TH
      /// <summary>
      /// This has the same type as SENSE_MAX_TH, so min versus max is carried only by which field
      /// holds the object. If the max object were assigned here too, both properties would return
      /// one instance, while the map would still list the two original objects.
      /// </summary>
      [VisualHint.SmartPropertyGrid.SortedProperty(13)]
      [Category("Configuration")]
      [Description("Controls the System On/Off and Auto-Retry Behaviors")]
      [System.ComponentModel.DisplayName("SENSE_MIN_TH")]
      public Obderen4284SenseAlarmRegModel SENSE_MIN_TH
      {
         get { return _vsenseMinThr ; }
         set
         {
            _vsenseMinThr = value ;
            this.NotifyStateChanged(this._vsenseMinThr) ;
         }
      }
      #endregion

      #region SENSE
      /// <summary>
      /// The SENSE group lists the live value first, at key 14, then max at 15 and min at 16. The
      /// ADIN and ADIO groups put MAX one key ahead of the live value instead.
      /// </summary>
      [VisualHint.SmartPropertyGrid.SortedProperty(14)]
      [Category("Telemetry -- General")]
      [PmBusReadOnly()]
      [PmBusStatus()]
      [Description("Stores the Most Recent ADC Output for SENSE")]
      [System.ComponentModel.DisplayName("SENSE")]
      public Obderen4284VSenseTelemetryRegModel SENSE
      {
         // With no setter, this property cannot swap the live SENSE object, so it stays the same
         // instance held at index 23 of Registers.
         get { return _vsense ; }
      }
       #endregion

       #region SENSE_MAX
       /// <summary>
       /// SENSE, SENSE_MAX and SENSE_MIN are the only entries in Telemetry -- General. In the
       /// category map they are the only registers under plain ChipRegCategories.TELEMETRY rather
       /// than a numbered channel.
       /// </summary>
       [Description("Stores the Maximum ADC Output for SENSE")]
       [VisualHint.SmartPropertyGrid.SortedProperty(15)]
       [Category("Telemetry -- General")]
       [System.ComponentModel.DisplayName("SENSE_MAX")]
       [PmBusReadOnly()]
       [PmBusStatus()]
      public Obderen4284VSenseTelemetryRegModel SENSE_MAX
      {
         get { return _vsenseMax ; }
      }
       #endregion

      #region SENSE_MIN
       /// <summary>
       /// Key 16 is the last SENSE entry. The ADIN1 group starts at 17 with its max threshold.
       /// </summary>
       [Description("Stores the Minimum ADC Output for SENSE")]
       [VisualHint.SmartPropertyGrid.SortedProperty(16)]
       [Category("Telemetry -- General")]
       [System.ComponentModel.DisplayName("SENSE_MIN")]
       [PmBusReadOnly()]
       [PmBusStatus()]
      public Obderen4284VSenseTelemetryRegModel SENSE_MIN
      {
         get { return _vsenseMin ; }
      }
      #endregion

      #region ADIN1_MAX_TH
       /// <summary>
       /// Each numbered channel takes five consecutive keys, in the order max threshold, min
       /// threshold, MAX, live, MIN. Channel n starts at 17 + 5(n - 1), so ADIN1 uses 17 to 21 and
       /// ADIN4 starts at 17 + 15 = 32. The next block, 37, is where the differential groups begin.
       /// </summary>
       [VisualHint.SmartPropertyGrid.SortedProperty(17)]
       [Category("Configuration")]
       [Description("Controls the System On/Off and Auto-Retry Behaviors")]
       [System.ComponentModel.DisplayName("ADIN1_MAX_TH")]
      public Obderen4284AdinAlarmRegModel ADIN1_MAX_TH
      {
         get { return _adin1MaxThr ; }
         // Any object of the declared type is accepted, including one already held by another
         // threshold property. Nothing checks that the five objects of a channel stay distinct.
         set
         {
            _adin1MaxThr = value ;
            this.NotifyStateChanged(this._adin1MaxThr) ;
         }
      }
      #endregion

      #region ADIN1_MIN_TH
       /// <summary>
       /// Threshold properties carry neither PmBusReadOnly nor PmBusStatus. That is what sets them
       /// apart from the telemetry entries of the same channel, which all carry both marks and have
       /// no setter.
       /// </summary>
       [VisualHint.SmartPropertyGrid.SortedProperty(18)]
       [Category("Configuration")]
       [Description("Controls the System On/Off and Auto-Retry Behaviors")]
       [System.ComponentModel.DisplayName("ADIN1_MIN_TH")]
      public Obderen4284AdinAlarmRegModel ADIN1_MIN_TH
      {
         get { return _adin1MinThr ; }
         set
         {
            _adin1MinThr = value ;
            this.NotifyStateChanged(this._adin1MinThr) ;
         }
      }
      #endregion

      #region ADIN1_MAX
       /// <summary>
       /// Key 19 is below the 20 of the live ADIN1 value, so within Telemetry -- ADIN1 the maximum
       /// is keyed ahead of the current reading, and the minimum comes last at 21.
       /// </summary>
       [VisualHint.SmartPropertyGrid.SortedProperty(19)]
       [Category("Telemetry -- ADIN1")]
       [Description("Stores the Maximum ADC Output for ADIN1")]
       [PmBusReadOnly()]
       [PmBusStatus()]
       [System.ComponentModel.DisplayName("ADIN1_MAX")]
      public Obderen4284AdinTelemetryRegModel ADIN1_MAX
      {
         get { return _adin1Max ; }
      }
      #endregion

      #region ADIN1
      [VisualHint.SmartPropertyGrid.SortedProperty(20)]
      [Category("Telemetry -- ADIN1")]
      [Description("Stores the Most Recent ADC Output for ADIN1")]
      [PmBusReadOnly()]
      [PmBusStatus()]
      [System.ComponentModel.DisplayName("ADIN1")]
      public Obderen4284AdinTelemetryRegModel ADIN1
      {
         // The live ADIN1 object sits at index 28 of Registers. Its max and min thresholds are at
         // 26 and 27, and its MAX and MIN objects at 29 and 30.
         get { return _adin1 ; }
      }
      #endregion

      #region ADIN1_MIN
      [VisualHint.SmartPropertyGrid.SortedProperty(21)]
      [Category("Telemetry -- ADIN1")]
      [Description("Stores the Minimum ADC Output for ADIN1")]
      [PmBusReadOnly()]
      [PmBusStatus()]
      [System.ComponentModel.DisplayName("ADIN1_MIN")]
      public Obderen4284AdinTelemetryRegModel ADIN1_MIN
      {
         get { return _adin1Min ; }
      }
      #endregion

      #region ADIN2_MAX_TH
       /// <summary>
       /// Channel 2 adds 5 to every channel-1 key, giving 22 to 26. Its thresholds map to CONFIG,
       /// and its three telemetry objects map to TELEMETRY_ADIOn(2).
       /// </summary>
       [VisualHint.SmartPropertyGrid.SortedProperty(22)]
       [Category("Configuration")]
       [Description("Controls the System On/Off and Auto-Retry Behaviors")]
       [System.ComponentModel.DisplayName("ADIN2_MAX_TH")]
      public Obderen4284AdinAlarmRegModel ADIN2_MAX_TH
      {
         get { return _adin2MaxThr ; }
         set
         {
            _adin2MaxThr = value ;
            this.NotifyStateChanged(this._adin2MaxThr) ;
         }
      }
      #endregion

      #region ADIN2_MIN_TH
       [VisualHint.SmartPropertyGrid.SortedProperty(23)]
       [Category("Configuration")]
       [Description("Controls the System On/Off and Auto-Retry Behaviors")]
       [System.ComponentModel.DisplayName("ADIN2_MIN_TH")]
      public Obderen4284AdinAlarmRegModel ADIN2_MIN_TH
      {
         get { return _adin2MinThr ; }
         set
         {
            _adin2MinThr = value ;
            this.NotifyStateChanged(this._adin2MinThr) ;
         }
      }
      #endregion

      #region ADIN2_MAX
       /// <summary>
       /// In the grid, ADIN2 and ADIO2 telemetry fall in separate categories, Telemetry -- ADIN2
       /// and Telemetry -- ADIO2. The category map gives both the value of TELEMETRY_ADIOn(2).
       /// </summary>
       [VisualHint.SmartPropertyGrid.SortedProperty(24)]
       [Category("Telemetry -- ADIN2")]
       [Description("Stores the Maximum ADC Output for ADIN2")]
       [PmBusReadOnly()]
       [PmBusStatus()]
       [System.ComponentModel.DisplayName("ADIN2_MAX")]
      public Obderen4284AdinTelemetryRegModel ADIN2_MAX
      {
         get { return _adin2Max ; }
      }
      #endregion

      #region ADIN2
       [VisualHint.SmartPropertyGrid.SortedProperty(25)]
       [Category("Telemetry -- ADIN2")]
       [Description("Stores the Most Recent ADC Output for ADIN2")]
       [PmBusReadOnly()]
       [PmBusStatus()]
       [System.ComponentModel.DisplayName("ADIN2")]
      public Obderen4284AdinTelemetryRegModel ADIN2
      {
         get { return _adin2 ; }
      }
      #endregion

      #region ADIN2_MIN
       [VisualHint.SmartPropertyGrid.SortedProperty(26)]
       [Category("Telemetry -- ADIN2")]
       [Description("Stores the Minimum ADC Output for ADIN2")]
       [PmBusReadOnly()]
       [PmBusStatus()]
       [System.ComponentModel.DisplayName("ADIN2_MIN")]
      public Obderen4284AdinTelemetryRegModel ADIN2_MIN
      {
         get { return _adin2Min ; }
      }
      #endregion

      #region ADIN3_MAX_TH
       /// <summary>
       /// Channel 3 uses keys 27 to 31. It is group 3 in Registers, at indices 36 to 40.
       /// </summary>
       [VisualHint.SmartPropertyGrid.SortedProperty(27)]
       [Category("Configuration")]
       [Description("Controls the System On/Off and Auto-Retry Behaviors")]
       [System.ComponentModel.DisplayName("ADIN3_MAX_TH")]
      public Obderen4284AdinAlarmRegModel ADIN3_MAX_TH
      {
         get { return _adin3MaxThr ; }
         set
         {
            _adin3MaxThr = value ;
            this.NotifyStateChanged(this._adin3MaxThr) ;
         }
      }
      #endregion

      #region ADIN3_MIN_TH
       [VisualHint.SmartPropertyGrid.SortedProperty(28)]
       [Category("Configuration")]
       [Description("Controls the System On/Off and Auto-Retry Behaviors")]
       [System.ComponentModel.DisplayName("ADIN3_MIN_TH")]
      public Obderen4284AdinAlarmRegModel ADIN3_MIN_TH
      {
         get { return _adin3MinThr ; }
         set
         {
            _adin3MinThr = value ;
            this.NotifyStateChanged(this._adin3MinThr) ;
         }
      }
      #endregion

      #region ADIN3_MAX
       [VisualHint.SmartPropertyGrid.SortedProperty(29)]
       [Category("Telemetry -- ADIN3")]
       [Description("Stores the Maximum ADC Output for ADIN3")]
       [PmBusReadOnly()]
       [PmBusStatus()]
       [System.ComponentModel.DisplayName("ADIN3_MAX")]
      public Obderen4284AdinTelemetryRegModel ADIN3_MAX
      {
         get { return _adin3Max ; }
      }
      #endregion

      #region ADIN3
       [VisualHint.SmartPropertyGrid.SortedProperty(30)]
       [Category("Telemetry -- ADIN3")]
       [Description("Stores the Most Recent ADC Output for ADIN3")]
       [PmBusReadOnly()]
       [PmBusStatus()]
       [System.ComponentModel.DisplayName("ADIN3")]
      public Obderen4284AdinTelemetryRegModel ADIN3
      {
         get { return _adin3 ; }
      }
      #endregion

      #region ADIN3_MIN
       [VisualHint.SmartPropertyGrid.SortedProperty(31)]
       [Category("Telemetry -- ADIN3")]
       [Description("Stores the Minimum ADC Output for ADIN3")]
       [PmBusReadOnly()]
       [PmBusStatus()]
       [System.ComponentModel.DisplayName("ADIN3_MIN")]
      public Obderen4284AdinTelemetryRegModel ADIN3_MIN
      {
         get { return _adin3Min ; }
      }
      #endregion

      #region ADIN4_MAX_TH
       /// <summary>
       /// Channel 4 uses keys 32 to 36, the last per-channel block. It is group 4 in Registers, at
       /// indices 41 to 45, and its telemetry maps to TELEMETRY_ADIOn(4).
       /// </summary>
       [VisualHint.SmartPropertyGrid.SortedProperty(32)]
       [Category("Configuration")]
       [Description("Controls the System On/Off and Auto-Retry Behaviors")]
       [System.ComponentModel.DisplayName("ADIN4_MAX_TH")]
      public Obderen4284AdinAlarmRegModel ADIN4_MAX_TH
      {
         get { return _adin4MaxThr ; }
         set
         {
            _adin4MaxThr = value ;
            this.NotifyStateChanged(this._adin4MaxThr) ;
         }
      }
      #endregion

      #region ADIN4_MIN_TH
       [VisualHint.SmartPropertyGrid.SortedProperty(33)]
       [Category("Configuration")]
       [Description("Controls the System On/Off and Auto-Retry Behaviors")]
       [System.ComponentModel.DisplayName("ADIN4_MIN_TH")]
      public Obderen4284AdinAlarmRegModel ADIN4_MIN_TH
      {
         get { return _adin4MinThr ; }
         set
         {
            _adin4MinThr = value ;
            this.NotifyStateChanged(this._adin4MinThr) ;
         }
      }
      #endregion

      #region ADIN4_MAX
       [VisualHint.SmartPropertyGrid.SortedProperty(34)]
       [Category("Telemetry -- ADIN4")]
       [Description("Stores the Maximum ADC Output for ADIN4")]
       [PmBusReadOnly()]
       [PmBusStatus()]
       [System.ComponentModel.DisplayName("ADIN4_MAX")]
      public Obderen4284AdinTelemetryRegModel ADIN4_MAX
      {
         get { return _adin4Max ; }
      }
      #endregion

      #region ADIN4
       [VisualHint.SmartPropertyGrid.SortedProperty(35)]
       [Category("Telemetry -- ADIN4")]
       [Description("Stores the Most Recent ADC Output for ADIN4")]
       [PmBusReadOnly()]
       [PmBusStatus()]
       [System.ComponentModel.DisplayName("ADIN4")]
      public Obderen4284AdinTelemetryRegModel ADIN4
      {
         get { return _adin4 ; }
      }
      #endregion

      #region ADIN4_MIN
       [VisualHint.SmartPropertyGrid.SortedProperty(36)]
       [Category("Telemetry -- ADIN4")]
       [Description("Stores the Minimum ADC Output for ADIN4")]
       [PmBusReadOnly()]
       [PmBusStatus()]
       [System.ComponentModel.DisplayName("ADIN4_MIN")]
      public Obderen4284AdinTelemetryRegModel ADIN4_MIN
      {
         get { return _adin4Min ; }
      }
      #endregion

      #region ADIN12_MAX_TH
       /// <summary>
       /// The differential thresholds use the AdinDiff alarm type and keys 37 and 38, the block
       /// after ADIN4's 32 to 36. ADIN12 is group 5 in Registers, at indices 46 to 50.
       /// </summary>
       [VisualHint.SmartPropertyGrid.SortedProperty(37)]
       [Category("Configuration")]
       [Description("Controls the System On/Off and Auto-Retry Behaviors")]
       [System.ComponentModel.DisplayName("ADIN12_MAX_TH")]
      public Obderen4284AdinDiffAlarmRegModel ADIN12_MAX_TH
      {
         get { return _adin12MaxThr ; }
         set
         {
            _adin12MaxThr = value ;
            this.NotifyStateChanged(this._adin12MaxThr) ;
         }
      }
      #endregion

      #region ADIN12_MIN_TH
       [VisualHint.SmartPropertyGrid.SortedProperty(38)]
       [Category("Configuration")]
       [Description("Controls the System On/Off and Auto-Retry Behaviors")]
       [System.ComponentModel.DisplayName("ADIN12_MIN_TH")]
      public Obderen4284AdinDiffAlarmRegModel ADIN12_MIN_TH
      {
         get { return _adin12MinThr ; }
         set
         {
            _adin12MinThr = value ;
            this.NotifyStateChanged(this._adin12MinThr) ;
         }
      }
      #endregion

      #region ADIN12_MAX
       /// <summary>
       /// Differential telemetry is shown in Telemetry -- ADIN1 at keys 39 to 41, above ADIN1's own
       /// 19 to 21. So inside that category the single-channel entries and the differential ones
       /// never share a key.
       /// </summary>
       [VisualHint.SmartPropertyGrid.SortedProperty(39)]
       [Category("Telemetry -- ADIN1")]
       [Description("Stores the Maximum ADC Output for ADIN12")]
       [PmBusReadOnly()]
       [PmBusStatus()]
       [System.ComponentModel.DisplayName("ADIN12_MAX")]
      public Obderen4284AdinDiffTelemetryRegModel ADIN12_MAX
      {
         get { return _adin12Max ; }
      }
      #endregion

      #region ADIN12
       [VisualHint.SmartPropertyGrid.SortedProperty(40)]
       [Category("Telemetry -- ADIN1")]
       [Description("Stores the Most Recent ADC Output for ADIN12")]
       [PmBusReadOnly()]
       [PmBusStatus()]
       [System.ComponentModel.DisplayName("ADIN12")]
      public Obderen4284AdinDiffTelemetryRegModel ADIN12
      {
         get { return _adin12 ; }
      }
      #endregion

      #region ADIN12_MIN
       [VisualHint.SmartPropertyGrid.SortedProperty(41)]
       [Category("Telemetry -- ADIN1")]
       [Description("Stores the Minimum ADC Output for ADIN12")]
       [PmBusReadOnly()]
       [PmBusStatus()]
       [System.ComponentModel.DisplayName("ADIN12_MIN")]
      public Obderen4284AdinDiffTelemetryRegModel ADIN12_MIN
      {
         get { return _adin12Min ; }
      }
      #endregion

      #region ADIN34_MAX_TH
       /// <summary>
       /// ADIN34 reuses the sort keys 37 to 41 of ADIN12, and the ADIO, DRAIN, DRNS, POWER, RTNS
       /// and SENSE1/2 groups reuse them as well. Entries that share a key have no defined order
       /// between them from this attribute.
       /// </summary>
       [VisualHint.SmartPropertyGrid.SortedProperty(37)]
       [Category("Configuration")]
       [Description("Controls the System On/Off and Auto-Retry Behaviors")]
       [System.ComponentModel.DisplayName("ADIN34_MAX_TH")]
      public Obderen4284AdinDiffAlarmRegModel ADIN34_MAX_TH
      {
         get { return _adin34MaxThr ; }
         set
         {
            _adin34MaxThr = value ;
            this.NotifyStateChanged(this._adin34MaxThr) ;
         }
      }
      #endregion

      #region ADIN34_MIN_TH
       [VisualHint.SmartPropertyGrid.SortedProperty(38)]
       [Category("Configuration")]
       [Description("Controls the System On/Off and Auto-Retry Behaviors")]
       [System.ComponentModel.DisplayName("ADIN34_MIN_TH")]
      public Obderen4284AdinDiffAlarmRegModel ADIN34_MIN_TH
      {
         get { return _adin34MinThr ; }
         set
         {
            _adin34MinThr = value ;
            this.NotifyStateChanged(this._adin34MinThr) ;
         }
      }
      #endregion

      #region ADIN34_MAX
       /// <summary>
       /// These telemetry registers all share the "Telemetry -- ADIN1" category with ADIN12.
       /// </summary>
       [VisualHint.SmartPropertyGrid.SortedProperty(39)]
       [Category("Telemetry -- ADIN1")]
       [Description("Stores the Maximum ADC Output for ADIN34")]
       [PmBusReadOnly()]
       [PmBusStatus()]
       [System.ComponentModel.DisplayName("ADIN34_MAX")]
      public Obderen4284AdinDiffTelemetryRegModel ADIN34_MAX
      {
         get { return _adin34Max ; }
      }
      #endregion

      #region ADIN34
       [VisualHint.SmartPropertyGrid.SortedProperty(40)]
       [Category("Telemetry -- ADIN1")]
       [Description("Stores the Most Recent ADC Output for ADIN34")]
       [PmBusReadOnly()]
       [PmBusStatus()]
       [System.ComponentModel.DisplayName("ADIN34")]
      public Obderen4284AdinDiffTelemetryRegModel ADIN34
      {
         get { return _adin34 ; }
      }
      #endregion

      #region ADIN34_MIN
       [VisualHint.SmartPropertyGrid.SortedProperty(41)]
       [Category("Telemetry -- ADIN1")]
       [Description("Stores the Minimum ADC Output for ADIN34")]
       [PmBusReadOnly()]
       [PmBusStatus()]
       [System.ComponentModel.DisplayName("ADIN34_MIN")]
      public Obderen4284AdinDiffTelemetryRegModel ADIN34_MIN
      {
         get { return _adin34Min ; }
      }
      #endregion

      #region ADIO1_MAX_TH
       /// <summary>
       /// The ADIO sort keys 17 to 36 duplicate the ADIN keys, so within a shared category the
       /// order between an ADIO entry and an ADIN entry is not fixed by these numbers.
       /// </summary>
       [VisualHint.SmartPropertyGrid.SortedProperty(17)]
       [Category("Configuration")]
       [Description("Controls the System On/Off and Auto-Retry Behaviors")]
       [System.ComponentModel.DisplayName("ADIO1_MAX_TH")]
      public Obderen4284AdioAlarmRegModel ADIO1_MAX_TH
      {
         get { return _adio1MaxThr ; }
         set
         {
            _adio1MaxThr = value ;
            this.NotifyStateChanged(this._adio1MaxThr) ;
         }
      }
      #endregion

      #region ADIO1_MIN_TH
       [VisualHint.SmartPropertyGrid.SortedProperty(18)]
       [Category("Configuration")]
       [Description("Controls the System On/Off and Auto-Retry Behaviors")]
       [System.ComponentModel.DisplayName("ADIO1_MIN_TH")]
      public Obderen4284AdioAlarmRegModel ADIO1_MIN_TH
      {
         get { return _adio1MinThr ; }
         set
         {
            _adio1MinThr = value ;
            this.NotifyStateChanged(this._adio1MinThr) ;
         }
      }
      #endregion

      #region ADIO1_MAX
       /// <summary>
       /// Telemetry -- ADIO1 holds 27 entries. ADIO1's three use keys 19 to 21, and the ADIO12,
       /// ADIO34, DRAIN, DRNS, POWER, RTNS, SENSE1 and SENSE2 groups all use 39 to 41, so key 39
       /// alone is shared by eight MAX entries.
       /// </summary>
       [VisualHint.SmartPropertyGrid.SortedProperty(19)]
       [Category("Telemetry -- ADIO1")]
       [Description("Stores the Maximum ADC Output for ADIO1")]
       [PmBusReadOnly()]
       [PmBusStatus()]
       [System.ComponentModel.DisplayName("ADIO1_MAX")]
      public Obderen4284AdioTelemetryRegModel ADIO1_MAX
      {
         get { return _adio1Max ; }
      }
      #endregion

      #region ADIO1
       /// <summary>
       /// No other entry in Telemetry -- ADIO1 uses keys 19 to 21. That makes ADIO1's three entries
       /// the only ones in that category whose order the keys fully fix.
       /// </summary>
       [VisualHint.SmartPropertyGrid.SortedProperty(20)]
       [Category("Telemetry -- ADIO1")]
       [Description("Stores the Most Recent ADC Output for ADIO1")]
       [PmBusReadOnly()]
       [PmBusStatus()]
       [System.ComponentModel.DisplayName("ADIO1")]
      public Obderen4284AdioTelemetryRegModel ADIO1
      {
         get { return _adio1 ; }
      }
      #endregion

      #region ADIO1_MIN
       [VisualHint.SmartPropertyGrid.SortedProperty(21)]
       [Category("Telemetry -- ADIO1")]
       [Description("Stores the Minimum ADC Output for ADIO1")]
       [PmBusReadOnly()]
       [PmBusStatus()]
       [System.ComponentModel.DisplayName("ADIO1_MIN")]
      public Obderen4284AdioTelemetryRegModel ADIO1_MIN
      {
         get { return _adio1Min ; }
      }
      #endregion

      #region ADIO2_MAX_TH
       [VisualHint.SmartPropertyGrid.SortedProperty(22)]
       [Category("Configuration")]
       [Description("Controls the System On/Off and Auto-Retry Behaviors")]
       [System.ComponentModel.DisplayName("ADIO2_MAX_TH")]
      public Obderen4284AdioAlarmRegModel ADIO2_MAX_TH
      {
         get { return _adio2MaxThr ; }
         set
         {
            _adio2MaxThr = value ;
            this.NotifyStateChanged(this._adio2MaxThr) ;
         }
      }
      #endregion

      #region ADIO2_MIN_TH
       [VisualHint.SmartPropertyGrid.SortedProperty(23)]
       [Category("Configuration")]
       [Description("Controls the System On/Off and Auto-Retry Behaviors")]
       [System.ComponentModel.DisplayName("ADIO2_MIN_TH")]
      public Obderen4284AdioAlarmRegModel ADIO2_MIN_TH
      {
         get { return _adio2MinThr ; }
         set
         {
            _adio2MinThr = value ;
            this.NotifyStateChanged(this._adio2MinThr) ;
         }
      }
      #endregion

      #region ADIO2_MAX
       [VisualHint.SmartPropertyGrid.SortedProperty(24)]
       [Category("Telemetry -- ADIO2")]
       [Description("Stores the Maximum ADC Output for ADIO2")]
       [PmBusReadOnly()]
       [PmBusStatus()]
       [System.ComponentModel.DisplayName("ADIO2_MAX")]
      public Obderen4284AdioTelemetryRegModel ADIO2_MAX
      {
         get { return _adio2Max ; }
      }
      #endregion

      #region ADIO2
       [VisualHint.SmartPropertyGrid.SortedProperty(25)]
       [Category("Telemetry -- ADIO2")]
       [Description("Stores the Most Recent ADC Output for ADIO2")]
       [PmBusReadOnly()]
       [PmBusStatus()]
       [System.ComponentModel.DisplayName("ADIO2")]
      public Obderen4284AdioTelemetryRegModel ADIO2
      {
         get { return _adio2 ; }
      }
      #endregion

      #region ADIO2_MIN
       [VisualHint.SmartPropertyGrid.SortedProperty(26)]
       [Category("Telemetry -- ADIO2")]
       [Description("Stores the Minimum ADC Output for ADIO2")]
       [PmBusReadOnly()]
       [PmBusStatus()]
       [System.ComponentModel.DisplayName("ADIO2_MIN")]
      public Obderen4284AdioTelemetryRegModel ADIO2_MIN
      {
         get { return _adio2Min ; }
      }
      #endregion

      #region ADIO3_MAX_TH
       [VisualHint.SmartPropertyGrid.SortedProperty(27)]
       [Category("Configuration")]
       [Description("Controls the System On/Off and Auto-Retry Behaviors")]
       [System.ComponentModel.DisplayName("ADIO3_MAX_TH")]
      public Obderen4284AdioAlarmRegModel ADIO3_MAX_TH
      {
         get { return _adio3MaxThr ; }
         set
         {
            _adio3MaxThr = value ;
            this.NotifyStateChanged(this._adio3MaxThr) ;
         }
      }
      #endregion

      #region ADIO3_MIN_TH
       [VisualHint.SmartPropertyGrid.SortedProperty(28)]
       [Category("Configuration")]
       [Description("Controls the System On/Off and Auto-Retry Behaviors")]
       [System.ComponentModel.DisplayName("ADIO3_MIN_TH")]
      public Obderen4284AdioAlarmRegModel ADIO3_MIN_TH
      {
         get { return _adio3MinThr ; }
         set
         {
            _adio3MinThr = value ;
            this.NotifyStateChanged(this._adio3MinThr) ;
         }
      }
      #endregion

      #region ADIO3_MAX
       [VisualHint.SmartPropertyGrid.SortedProperty(29)]
       [Category("Telemetry -- ADIO3")]
       [Description("Stores the Maximum ADC Output for ADIO3")]
       [PmBusReadOnly()]
       [PmBusStatus()]
       [System.ComponentModel.DisplayName("ADIO3_MAX")]
      public Obderen4284AdioTelemetryRegModel ADIO3_MAX
      {
         get { return _adio3Max ; }
      }
      #endregion

      #region ADIO3
       [VisualHint.SmartPropertyGrid.SortedProperty(30)]
       [Category("Telemetry -- ADIO3")]
       [Description("Stores the Most Recent ADC Output for ADIO3")]
       [PmBusReadOnly()]
       [PmBusStatus()]
       [System.ComponentModel.DisplayName("ADIO3")]
      public Obderen4284AdioTelemetryRegModel ADIO3
      {
         get { return _adio3 ; }
      }
      #endregion

      #region ADIO3_MIN
       [VisualHint.SmartPropertyGrid.SortedProperty(31)]
       [Category("Telemetry -- ADIO3")]
       [Description("Stores the Minimum ADC Output for ADIO3")]
       [PmBusReadOnly()]
       [PmBusStatus()]
       [System.ComponentModel.DisplayName("ADIO3_MIN")]
      public Obderen4284AdioTelemetryRegModel ADIO3_MIN
      {
         get { return _adio3Min ; }
      }
      #endregion

      #region ADIO4_MAX_TH
       [VisualHint.SmartPropertyGrid.SortedProperty(32)]
       [Category("Configuration")]
       [Description("Controls the System On/Off and Auto-Retry Behaviors")]
       [System.ComponentModel.DisplayName("ADIO4_MAX_TH")]
      public Obderen4284AdioAlarmRegModel ADIO4_MAX_TH
      {
         get { return _adio4MaxThr ; }
         set
         {
            _adio4MaxThr = value ;
            this.NotifyStateChanged(this._adio4MaxThr) ;
         }
      }
      #endregion

      #region ADIO4_MIN_TH
       [VisualHint.SmartPropertyGrid.SortedProperty(33)]
       [Category("Configuration")]
       [Description("Controls the System On/Off and Auto-Retry Behaviors")]
       [System.ComponentModel.DisplayName("ADIO4_MIN_TH")]
      public Obderen4284AdioAlarmRegModel ADIO4_MIN_TH
      {
         get { return _adio4MinThr ; }
         set
         {
            _adio4MinThr = value ;
            this.NotifyStateChanged(this._adio4MinThr) ;
         }
      }
      #endregion

      #region ADIO4_MAX
       [VisualHint.SmartPropertyGrid.SortedProperty(34)]
       [Category("Telemetry -- ADIO4")]
       [Description("Stores the Maximum ADC Output for ADIO4")]
       [PmBusReadOnly()]
       [PmBusStatus()]
       [System.ComponentModel.DisplayName("ADIO4_MAX")]
      public Obderen4284AdioTelemetryRegModel ADIO4_MAX
      {
         get { return _adio4Max ; }
      }
      #endregion

      #region ADIO4
       [VisualHint.SmartPropertyGrid.SortedProperty(35)]
       [Category("Telemetry -- ADIO4")]
       [Description("Stores the Most Recent ADC Output for ADIO4")]
       [PmBusReadOnly()]
       [PmBusStatus()]
       [System.ComponentModel.DisplayName("ADIO4")]
      public Obderen4284AdioTelemetryRegModel ADIO4
      {
         get { return _adio4 ; }
      }
      #endregion

      #region ADIO4_MIN
       [VisualHint.SmartPropertyGrid.SortedProperty(36)]
       [Category("Telemetry -- ADIO4")]
       [Description("Stores the Minimum ADC Output for ADIO4")]
       [PmBusReadOnly()]
       [PmBusStatus()]
       [System.ComponentModel.DisplayName("ADIO4_MIN")]
      public Obderen4284AdioTelemetryRegModel ADIO4_MIN
      {
         get { return _adio4Min ; }
      }
      #endregion

      #region ADIO12_MAX_TH
       /// <summary>
       /// The ADIO differential thresholds use the AdioDiff alarm type, distinct from the AdinDiff
       /// type of ADIN12 and ADIN34. They share keys 37 and 38 with those groups in Configuration.
       /// </summary>
       [VisualHint.SmartPropertyGrid.SortedProperty(37)]
       [Category("Configuration")]
       [Description("Controls the System On/Off and Auto-Retry Behaviors")]
       [System.ComponentModel.DisplayName("ADIO12_MAX_TH")]
      public Obderen4284AdioDiffAlarmRegModel ADIO12_MAX_TH
      {
         get { return _adio12MaxThr ; }
         set
         {
            _adio12MaxThr = value ;
            this.NotifyStateChanged(this._adio12MaxThr) ;
         }
      }
      #endregion

      #region ADIO12_MIN_TH
       [VisualHint.SmartPropertyGrid.SortedProperty(38)]
       [Category("Configuration")]
       [Description("Controls the System On/Off and Auto-Retry Behaviors")]
       [System.ComponentModel.DisplayName("ADIO12_MIN_TH")]
      public Obderen4284AdioDiffAlarmRegModel ADIO12_MIN_TH
      {
         get { return _adio12MinThr ; }
         set
         {
            _adio12MinThr = value ;
            this.NotifyStateChanged(this._adio12MinThr) ;
         }
      }
      #endregion

      #region ADIO12_MAX
       /// <summary>
       /// ADIO12 telemetry is shown in Telemetry -- ADIO1 and mapped to TELEMETRY_ADIOn(1), so the
       /// ADIO12 pair has no grid or map category of its own. It is group 11 in Registers, at
       /// indices 76 to 80.
       /// </summary>
       [VisualHint.SmartPropertyGrid.SortedProperty(39)]
       [Category("Telemetry -- ADIO1")]
       [Description("Stores the Maximum ADC Output for ADIO12")]
       [PmBusReadOnly()]
       [PmBusStatus()]
       [System.ComponentModel.DisplayName("ADIO12_MAX")]
      public Obderen4284AdioDiffTelemetryRegModel ADIO12_MAX
      {
         get { return _adio12Max ; }
      }
      #endregion

      #region ADIO12
       [VisualHint.SmartPropertyGrid.SortedProperty(40)]
       [Category("Telemetry -- ADIO1")]
       [Description("Stores the Most Recent ADC Output for ADIO12")]
       [PmBusReadOnly()]
       [PmBusStatus()]
       [System.ComponentModel.DisplayName("ADIO12")]
      public Obderen4284AdioDiffTelemetryRegModel ADIO12
      {
         get { return _adio12 ; }
      }
      #endregion

      #region ADIO12_MIN
       [VisualHint.SmartPropertyGrid.SortedProperty(41)]
       [Category("Telemetry -- ADIO1")]
       [Description("Stores the Minimum ADC Output for ADIO12")]
       [PmBusReadOnly()]
       [PmBusStatus()]
       [System.ComponentModel.DisplayName("ADIO12_MIN")]
      public Obderen4284AdioDiffTelemetryRegModel ADIO12_MIN
      {
         get { return _adio12Min ; }
      }
      #endregion

      #region ADIO34_MAX_TH
       [VisualHint.SmartPropertyGrid.SortedProperty(37)]
       [Category("Configuration")]
       [Description("Controls the System On/Off and Auto-Retry Behaviors")]
       [System.ComponentModel.DisplayName("ADIO34_MAX_TH")]
      public Obderen4284AdioDiffAlarmRegModel ADIO34_MAX_TH
      {
         get { return _adio34MaxThr ; }
         set
         {
            _adio34MaxThr = value ;
            this.NotifyStateChanged(this._adio34MaxThr) ;
         }
      }
      #endregion

      #region ADIO34_MIN_TH
       [VisualHint.SmartPropertyGrid.SortedProperty(38)]
       [Category("Configuration")]
       [Description("Controls the System On/Off and Auto-Retry Behaviors")]
       [System.ComponentModel.DisplayName("ADIO34_MIN_TH")]
      public Obderen4284AdioDiffAlarmRegModel ADIO34_MIN_TH
      {
         get { return _adio34MinThr ; }
         set
         {
            _adio34MinThr = value ;
            this.NotifyStateChanged(this._adio34MinThr) ;
         }
      }
      #endregion

      #region ADIO34_MAX
       /// <summary>
       /// ADIO34 carries the same keys 39 to 41 as ADIO12 in the same category, so the keys give no
       /// order between the two pairs. ADIO34 is group 12, at indices 81 to 85.
       /// </summary>
       [VisualHint.SmartPropertyGrid.SortedProperty(39)]
       [Category("Telemetry -- ADIO1")]
       [Description("Stores the Maximum ADC Output for ADIO34")]
       [PmBusReadOnly()]
       [PmBusStatus()]
       [System.ComponentModel.DisplayName("ADIO34_MAX")]
      public Obderen4284AdioDiffTelemetryRegModel ADIO34_MAX
      {
         get { return _adio34Max ; }
      }
      #endregion

      #region ADIO34
       [VisualHint.SmartPropertyGrid.SortedProperty(40)]
       [Category("Telemetry -- ADIO1")]
       [Description("Stores the Most Recent ADC Output for ADIO34")]
       [PmBusReadOnly()]
       [PmBusStatus()]
       [System.ComponentModel.DisplayName("ADIO34")]
      public Obderen4284AdioDiffTelemetryRegModel ADIO34
      {
         get { return _adio34 ; }
      }
      #endregion

      #region ADIO34_MIN
       [VisualHint.SmartPropertyGrid.SortedProperty(41)]
       [Category("Telemetry -- ADIO1")]
       [Description("Stores the Minimum ADC Output for ADIO34")]
       [PmBusReadOnly()]
       [PmBusStatus()]
       [System.ComponentModel.DisplayName("ADIO34_MIN")]
      public Obderen4284AdioDiffTelemetryRegModel ADIO34_MIN
      {
         get { return _adio34Min ; }
      }
      #endregion

      #region DRAIN_MAX_TH
       /// <summary>
       /// Key 37 is used by ten max thresholds: those of ADIN12, ADIN34, ADIO12, ADIO34, DRAIN,
       /// DRNS, POWER, RTNS, SENSE1 and SENSE2, all in Configuration. Key 38 is used by the ten
       /// matching min thresholds.
       /// </summary>
       [VisualHint.SmartPropertyGrid.SortedProperty(37)]
       [Category("Configuration")]
       [Description("Controls the System On/Off and Auto-Retry Behaviors")]
       [System.ComponentModel.DisplayName("DRAIN_MAX_TH")]
      public Obderen4284DrainAlarmRegModel DRAIN_MAX_TH
      {
         get { return _drainMaxThr ; }
         set
         {
            _drainMaxThr = value ;
            this.NotifyStateChanged(this._drainMaxThr) ;
         }
      }
      #endregion

      #region DRAIN_MIN_TH
       [VisualHint.SmartPropertyGrid.SortedProperty(38)]
       [Category("Configuration")]
       [Description("Controls the System On/Off and Auto-Retry Behaviors")]
       [System.ComponentModel.DisplayName("DRAIN_MIN_TH")]
      public Obderen4284DrainAlarmRegModel DRAIN_MIN_TH
      {
         get { return _drainMinThr ; }
         set
         {
            _drainMinThr = value ;
            this.NotifyStateChanged(this._drainMinThr) ;
         }
      }
      #endregion

      #region DRAIN_MAX
       /// <summary>
       /// DRAIN, DRNS, POWER, RTNS, SENSE1 and SENSE2 telemetry all appear in the "Telemetry --
       /// ADIO1" grid category, matching the channel-1 category they are given in the category map.
       /// </summary>
       [VisualHint.SmartPropertyGrid.SortedProperty(39)]
       [Category("Telemetry -- ADIO1")]
       [Description("Stores the Maximum ADC Output for DRAIN")]
       [System.ComponentModel.DisplayName("DRAIN_MAX")]
       [PmBusReadOnly()]
       [PmBusStatus()]
      public Obderen4284DrainTelemetryRegModel DRAIN_MAX
      {
         get { return _drainMax ; }
      }
      #endregion

      #region DRAIN
       /// <summary>
       /// The attributes here are listed in a different order from the ADIN entries. In C#
       /// attribute order does not change which attributes apply, so DRAIN still gets the same kind
       /// of category, key, label and PMBus marks as any other telemetry entry.
       /// </summary>
       [VisualHint.SmartPropertyGrid.SortedProperty(40)]
       [Category("Telemetry -- ADIO1")]
       [Description("Stores the Most Recent ADC Output for DRAIN")]
       [System.ComponentModel.DisplayName("DRAIN")]
       [PmBusReadOnly()]
       [PmBusStatus()]
      public Obderen4284DrainTelemetryRegModel DRAIN
      {
         // _drain is index 88 of Registers, the middle of the DRAIN group at 86 to 90, with its
         // two thresholds just before it and its max and min just after.
         get { return _drain ; }
      }
      #endregion

      #region DRAIN_MIN
       [VisualHint.SmartPropertyGrid.SortedProperty(41)]
       [Category("Telemetry -- ADIO1")]
       [Description("Stores the Minimum ADC Output for DRAIN")]
       [System.ComponentModel.DisplayName("DRAIN_MIN")]
       [PmBusReadOnly()]
       [PmBusStatus()]
      public Obderen4284DrainTelemetryRegModel DRAIN_MIN
      {
         get { return _drainMin ; }
      }
      #endregion

      #region DRNS_MAX_TH
       /// <summary>
       /// DRNS has its own Drns alarm and telemetry types. It is group 14 in Registers, at indices
       /// 91 to 95; its thresholds map to CONFIG and its telemetry to TELEMETRY_ADIOn(1).
       /// </summary>
       [VisualHint.SmartPropertyGrid.SortedProperty(37)]
       [Category("Configuration")]
       [Description("Controls the System On/Off and Auto-Retry Behaviors")]
       [System.ComponentModel.DisplayName("DRNS_MAX_TH")]
      public Obderen4284DrnsAlarmRegModel DRNS_MAX_TH
      {
         get { return _drnsMaxThr ; }
         set
         {
            _drnsMaxThr = value ;
            this.NotifyStateChanged(this._drnsMaxThr) ;
         }
      }
      #endregion

      #region DRNS_MIN_TH
       [VisualHint.SmartPropertyGrid.SortedProperty(38)]
       [Category("Configuration")]
       [Description("Controls the System On/Off and Auto-Retry Behaviors")]
       [System.ComponentModel.DisplayName("DRNS_MIN_TH")]
      public Obderen4284DrnsAlarmRegModel DRNS_MIN_TH
      {
         get { return _drnsMinThr ; }
         set
         {
            _drnsMinThr = value ;
            this.NotifyStateChanged(this._drnsMinThr) ;
         }
      }
      #endregion

      #region DRNS_MAX
       [VisualHint.SmartPropertyGrid.SortedProperty(39)]
       [Category("Telemetry -- ADIO1")]
       [Description("Stores the Maximum ADC Output for DRNS")]
       [System.ComponentModel.DisplayName("DRNS_MAX")]
       [PmBusReadOnly()]
       [PmBusStatus()]
      public Obderen4284DrnsTelemetryRegModel DRNS_MAX
      {
         get { return _drnsMax ; }
      }
      #endregion

      #region DRNS
       [VisualHint.SmartPropertyGrid.SortedProperty(40)]
       [Category("Telemetry -- ADIO1")]
       [Description("Stores the Most Recent ADC Output for DRNS")]
       [System.ComponentModel.DisplayName("DRNS")]
       [PmBusReadOnly()]
       [PmBusStatus()]
      public Obderen4284DrnsTelemetryRegModel DRNS
      {
         get { return _drns ; }
      }
      #endregion

      #region DRNS_MIN
       [VisualHint.SmartPropertyGrid.SortedProperty(41)]
       [Category("Telemetry -- ADIO1")]
       [Description("Stores the Minimum ADC Output for DRNS")]
       [System.ComponentModel.DisplayName("DRNS_MIN")]
       [PmBusReadOnly()]
       [PmBusStatus()]
      public Obderen4284DrnsTelemetryRegModel DRNS_MIN
      {
         get { return _drnsMin ; }
      }
      #endregion

      #region POWER_MAX_TH
       /// <summary>
       /// POWER is group 15 in Registers, at indices 96 to 100. Replacing POWER_MAX_TH sends a
       /// notification with the new object, while index 96 keeps the one built in
       /// doCreateRegisters.
       /// </summary>
       [VisualHint.SmartPropertyGrid.SortedProperty(37)]
       [Category("Configuration")]
       [Description("Controls the System On/Off and Auto-Retry Behaviors")]
       [System.ComponentModel.DisplayName("POWER_MAX_TH")]
      public Obderen4284PowerAlarmRegModel POWER_MAX_TH
      {
         get { return _powerMaxThr ; }
         set
         {
            _powerMaxThr = value ;
            this.NotifyStateChanged(this._powerMaxThr) ;
         }
      }
      #endregion

      #region POWER_MIN_TH
       [VisualHint.SmartPropertyGrid.SortedProperty(38)]
       [Category("Configuration")]
       [Description("Controls the System On/Off and Auto-Retry Behaviors")]
       [System.ComponentModel.DisplayName("POWER_MIN_TH")]
      public Obderen4284PowerAlarmRegModel POWER_MIN_TH
      {
         get { return _powerMinThr ; }
         set
         {
            _powerMinThr = value ;
            this.NotifyStateChanged(this._powerMinThr) ;
         }
      }
      #endregion

      #region POWER_MAX
       [VisualHint.SmartPropertyGrid.SortedProperty(39)]
       [Category("Telemetry -- ADIO1")]
       [Description("Stores the Maximum ADC Output for POWER")]
       [System.ComponentModel.DisplayName("POWER_MAX")]
       [PmBusReadOnly()]
       [PmBusStatus()]
      public Obderen4284PowerTelemetryRegModel POWER_MAX
      {
         get { return _powerMax ; }
      }
      #endregion

      #region POWER
       [VisualHint.SmartPropertyGrid.SortedProperty(40)]
       [Category("Telemetry -- ADIO1")]
       [Description("Stores the Most Recent ADC Output for POWER")]
       [System.ComponentModel.DisplayName("POWER")]
       [PmBusReadOnly()]
       [PmBusStatus()]
      public Obderen4284PowerTelemetryRegModel POWER
      {
         get { return _power ; }
      }
      #endregion

      #region POWER_MIN
       [VisualHint.SmartPropertyGrid.SortedProperty(41)]
       [Category("Telemetry -- ADIO1")]
       [Description("Stores the Minimum ADC Output for POWER")]
       [System.ComponentModel.DisplayName("POWER_MIN")]
       [PmBusReadOnly()]
       [PmBusStatus()]
      public Obderen4284PowerTelemetryRegModel POWER_MIN
      {
         get { return _powerMin ; }
      }
      #endregion

      #region RTNS_MAX_TH
       /// <summary>
       /// RTNS is group 16, at indices 101 to 105. Like the other groups from DRAIN on, it has two
       /// writable thresholds and three read-only telemetry entries.
       /// </summary>
       [VisualHint.SmartPropertyGrid.SortedProperty(37)]
       [Category("Configuration")]
       [Description("Controls the System On/Off and Auto-Retry Behaviors")]
       [System.ComponentModel.DisplayName("RTNS_MAX_TH")]
      public Obderen4284RtnsAlarmRegModel RTNS_MAX_TH
      {
         get { return _rtnsMaxThr ; }
         set
         {
            _rtnsMaxThr = value ;
            this.NotifyStateChanged(this._rtnsMaxThr) ;
         }
      }
      #endregion

      #region RTNS_MIN_TH
       [VisualHint.SmartPropertyGrid.SortedProperty(38)]
       [Category("Configuration")]
       [Description("Controls the System On/Off and Auto-Retry Behaviors")]
       [System.ComponentModel.DisplayName("RTNS_MIN_TH")]
      public Obderen4284RtnsAlarmRegModel RTNS_MIN_TH
      {
         get { return _rtnsMinThr ; }
         set
         {
            _rtnsMinThr = value ;
            this.NotifyStateChanged(this._rtnsMinThr) ;
         }
      }
      #endregion

      #region RTNS_MAX
       [VisualHint.SmartPropertyGrid.SortedProperty(39)]
       [Category("Telemetry -- ADIO1")]
       [Description("Stores the Maximum ADC Output for RTNS")]
       [System.ComponentModel.DisplayName("RTNS_MAX")]
       [PmBusReadOnly()]
       [PmBusStatus()]
      public Obderen4284RtnsTelemetryRegModel RTNS_MAX
      {
         get { return _rtnsMax ; }
      }
      #endregion

      #region RTNS
       [VisualHint.SmartPropertyGrid.SortedProperty(40)]
       [Category("Telemetry -- ADIO1")]
       [Description("Stores the Most Recent ADC Output for RTNS")]
       [System.ComponentModel.DisplayName("RTNS")]
       [PmBusReadOnly()]
       [PmBusStatus()]
      public Obderen4284RtnsTelemetryRegModel RTNS
      {
         get { return _rtns ; }
      }
      #endregion

      #region RTNS_MIN
       [VisualHint.SmartPropertyGrid.SortedProperty(41)]
       [Category("Telemetry -- ADIO1")]
       [Description("Stores the Minimum ADC Output for RTNS")]
       [System.ComponentModel.DisplayName("RTNS_MIN")]
       [PmBusReadOnly()]
       [PmBusStatus()]
      public Obderen4284RtnsTelemetryRegModel RTNS_MIN
      {
         get { return _rtnsMin ; }
      }
      #endregion

      #region SENSE1_MAX_TH
       /// <summary>
       /// SENSE1 and SENSE2 differ from the SENSE group at keys 12 to 16 in three ways. They use
       /// the Sense1 and Sense2 types, they sit in Telemetry -- ADIO1 instead of Telemetry --
       /// General, and they map to TELEMETRY_ADIOn(1) instead of TELEMETRY.
       /// </summary>
       [VisualHint.SmartPropertyGrid.SortedProperty(37)]
       [Category("Configuration")]
       [Description("Controls the System On/Off and Auto-Retry Behaviors")]
       [System.ComponentModel.DisplayName("SENSE1_MAX_TH")]
      public Obderen4284Sense1AlarmRegModel SENSE1_MAX_TH
      {
         get { return _sense1MaxThr ; }
         set
         {
            _sense1MaxThr = value ;
            this.NotifyStateChanged(this._sense1MaxThr) ;
         }
      }
      #endregion

      #region SENSE1_MIN_TH
       [VisualHint.SmartPropertyGrid.SortedProperty(38)]
       [Category("Configuration")]
       [Description("Controls the System On/Off and Auto-Retry Behaviors")]
       [System.ComponentModel.DisplayName("SENSE1_MIN_TH")]
      public Obderen4284Sense1AlarmRegModel SENSE1_MIN_TH
      {
         get { return _sense1MinThr ; }
         set
         {
            _sense1MinThr = value ;
            this.NotifyStateChanged(this._sense1MinThr) ;
         }
      }
      #endregion

      #region SENSE1_MAX
       [VisualHint.SmartPropertyGrid.SortedProperty(39)]
       [Category("Telemetry -- ADIO1")]
       [Description("Stores the Maximum ADC Output for SENSE1")]
       [System.ComponentModel.DisplayName("SENSE1_MAX")]
       [PmBusReadOnly()]
       [PmBusStatus()]
      public Obderen4284Sense1TelemetryRegModel SENSE1_MAX
      {
         get { return _sense1Max ; }
      }
      #endregion

      #region SENSE1
       [VisualHint.SmartPropertyGrid.SortedProperty(40)]
       [Category("Telemetry -- ADIO1")]
       [Description("Stores the Most Recent ADC Output for SENSE1")]
       [System.ComponentModel.DisplayName("SENSE1")]
       [PmBusReadOnly()]
       [PmBusStatus()]
      public Obderen4284Sense1TelemetryRegModel SENSE1
      {
         get { return _sense1 ; }
      }
      #endregion

      #region SENSE1_MIN
       [VisualHint.SmartPropertyGrid.SortedProperty(41)]
       [Category("Telemetry -- ADIO1")]
       [Description("Stores the Minimum ADC Output for SENSE1")]
       [System.ComponentModel.DisplayName("SENSE1_MIN")]
       [PmBusReadOnly()]
       [PmBusStatus()]
      public Obderen4284Sense1TelemetryRegModel SENSE1_MIN
      {
         get { return _sense1Min ; }
      }
      #endregion

      #region SENSE2_MAX_TH
       /// <summary>
       /// SENSE2 is the last group, number 18 in Registers, at indices 111 to 115. Its thresholds
       /// share keys 37 and 38 with the nine other differential and extra groups.
       /// </summary>
       [VisualHint.SmartPropertyGrid.SortedProperty(37)]
       [Category("Configuration")]
       [Description("Controls the System On/Off and Auto-Retry Behaviors")]
       [System.ComponentModel.DisplayName("SENSE2_MAX_TH")]
      public Obderen4284Sense2AlarmRegModel SENSE2_MAX_TH
      {
         get { return _sense2MaxThr ; }
         set
         {
            _sense2MaxThr = value ;
            this.NotifyStateChanged(this._sense2MaxThr) ;
         }
      }
      #endregion

      #region SENSE2_MIN_TH
       [VisualHint.SmartPropertyGrid.SortedProperty(38)]
       [Category("Configuration")]
       [Description("Controls the System On/Off and Auto-Retry Behaviors")]
       [System.ComponentModel.DisplayName("SENSE2_MIN_TH")]
      public Obderen4284Sense2AlarmRegModel SENSE2_MIN_TH
      {
         get { return _sense2MinThr ; }
         set
         {
            _sense2MinThr = value ;
            this.NotifyStateChanged(this._sense2MinThr) ;
         }
      }
      #endregion

      #region SENSE2_MAX
       [VisualHint.SmartPropertyGrid.SortedProperty(39)]
       [Category("Telemetry -- ADIO1")]
       [Description("Stores the Maximum ADC Output for SENSE2")]
       [System.ComponentModel.DisplayName("SENSE2_MAX")]
       [PmBusReadOnly()]
       [PmBusStatus()]
      public Obderen4284Sense2TelemetryRegModel SENSE2_MAX
      {
         get { return _sense2Max ; }
      }
      #endregion

      #region SENSE2
       [VisualHint.SmartPropertyGrid.SortedProperty(40)]
       [Category("Telemetry -- ADIO1")]
       [Description("Stores the Most Recent ADC Output for SENSE2")]
       [System.ComponentModel.DisplayName("SENSE2")]
       [PmBusReadOnly()]
       [PmBusStatus()]
      public Obderen4284Sense2TelemetryRegModel SENSE2
      {
         get { return _sense2 ; }
      }
      #endregion

      #region SENSE2_MIN
       [VisualHint.SmartPropertyGrid.SortedProperty(41)]
       [Category("Telemetry -- ADIO1")]
       [Description("Stores the Minimum ADC Output for SENSE2")]
       [System.ComponentModel.DisplayName("SENSE2_MIN")]
       [PmBusReadOnly()]
       [PmBusStatus()]
      public Obderen4284Sense2TelemetryRegModel SENSE2_MIN
      {
         // _sense2Min is the last element of Registers, at index 115, which gives the array 116
         // entries.
         get { return _sense2Min ; }
      }
      #endregion
      #endregion
      #endregion

      #region model state change propagator
      /// <summary>
      /// This is null until createRegisters has run. The order is status, then configuration, then
      /// each threshold/telemetry group in turn, and it is the only register list this class
      /// exposes.
      /// </summary>
      public override RegisterModelBase[] Registers { get { return _registers; } }
      #endregion

      #region constructors
      /// <summary>
      /// Factory used instead of the protected constructors. It returns null in two cases: when the
      /// bag is null, and when construction throws. So callers must check for null, and they cannot
      /// tell the two cases apart.
      /// </summary>
      public static Obderen4283__SLASH__4ChipModel BuildModelFromBag(PagePropertyBag bag)
      {
          // A null bag returns null right away, without building a model. The protected
          // constructor behaves differently: passed a null bag, it still yields a model with
          // registers.
          if (bag != null)
          {
              // The variable starts as null so that, if the constructor throws, the return below
              // yields null rather than a partly built object.
              Obderen4283__SLASH__4ChipModel model = null;
              // The factory always creates this exact class, so the virtual ConnectToPropBag and
              // doCreateRegisters resolve to the versions in this file. Derived classes need their
              // own factory for their overrides to run.
              try
              {
                      // This builds the registers and then attaches the bag through
                      // ConnectToPropBag.
                      model = new Obderen4283__SLASH__4ChipModel(bag);
              }
              catch (Exception ex)
              {
                  // Only the stack trace goes to debug output. The exception message and type are
                  // dropped, and the caller just gets null.
                  Debug.WriteLine(ex.StackTrace);
              }
              
              // A model returned here already has Registers filled, so callers can read the
              // register properties without calling ConnectToPropBag again.
              return model;
          }
          return null;
      }

      /// <summary>
      /// Chaining to the parameterless constructor runs base initialisation first, and only then
      /// connects the bag.
      /// </summary>
      protected Obderen4283__SLASH__4ChipModel(PagePropertyBag bag)
         : this()
      {
         // ConnectToPropBag is virtual. When a derived class is constructed, its override runs
         // here, before the derived constructor body. This class's version, and with it
         // createRegisters, is reached only if that override calls base.ConnectToPropBag or calls
         // createRegisters itself.
         ConnectToPropBag(bag);
      }

      /// <summary>
      /// The registers are not created here. They are built lazily through createRegisters, which
      /// ConnectToPropBag calls, so a model built with this constructor alone has null register
      /// fields and a null Registers array.
      /// </summary>
      protected Obderen4283__SLASH__4ChipModel()
         : base()
      {
          

      }
      #endregion

      #region public interface
      /// <summary>
      /// override this in derived classes 
      /// if you need to add any other categories, make sure you call the base class implementation first.
      /// </summary>
      protected virtual void doAppendCategories()
      {
         // The registers must already exist when this runs. setupRegCategories silently skips null
         // models, so calling it before createRegisters adds nothing and gives no error.
         setupRegCategories(_systemStatus, ChipRegCategories.STATUS);
         // Each call writes through the dictionary indexer, so running this method after
         // doCreateRegisters overwrites existing entries instead of throwing. For every register
         // named here, the new array holds the same category value that doCreateRegisters put in
         // its map.
         setupRegCategories(_meterControlStatus, ChipRegCategories.STATUS);
         setupRegCategories(_faultLogControlStatus, ChipRegCategories.STATUS);
         setupRegCategories(_adcStatus, ChipRegCategories.STATUS);
         setupRegCategories(_inputStatus, ChipRegCategories.STATUS);
         setupRegCategories(_faultStatus, ChipRegCategories.STATUS);
         setupRegCategories(_fault, ChipRegCategories.STATUS);
         
         // The log and counter registers are tagged STATUS right after _fault, which matches their
         // place at indices 7 to 9 of Registers.
         setupRegCategories(_adcAlarmLog, ChipRegCategories.STATUS);
         setupRegCategories(_energyMeter, ChipRegCategories.STATUS);
         setupRegCategories(_tickCounter, ChipRegCategories.STATUS);

         // Configuration-group registers follow. For any register already in the dictionary, the
         // category set here replaces the earlier one.
         setupRegCategories(_control, ChipRegCategories.CONFIG);
         setupRegCategories(_meterControl, ChipRegCategories.CONFIG);
         setupRegCategories(_faultLogControl, ChipRegCategories.CONFIG);
         setupRegCategories(_reboot, ChipRegCategories.CONFIG);
         setupRegCategories(_config, ChipRegCategories.CONFIG);
         setupRegCategories(_adcAlert, ChipRegCategories.CONFIG);
         setupRegCategories(_faultAlert, ChipRegCategories.CONFIG);
         // The two ADC registers get their own category rather than CONFIG, which matches the
         // "ADC" grid category on their properties.
         setupRegCategories(_adcSelect, ChipRegCategories.ADC);
         setupRegCategories(_adcSnapshot, ChipRegCategories.ADC);
         // The PGIO and ADIO configuration registers get IO_CONFIG instead of CONFIG, so a caller
         // that groups registers by CONFIG will not find them there.
         setupRegCategories(_pgioConfig, ChipRegCategories.IO_CONFIG);
         setupRegCategories(_adioConfig, ChipRegCategories.IO_CONFIG);
         // Threshold registers for every channel go under CONFIG, and their telemetry registers go
         // under the per-channel categories further down.
         setupRegCategories(_vsenseMaxThr, ChipRegCategories.CONFIG);
         setupRegCategories(_vsenseMinThr, ChipRegCategories.CONFIG);
         // The thresholds go channel by channel, max before min. Call order would matter only if
         // one register were named twice, and no register is named twice in this method.
         setupRegCategories(_adin1MaxThr, ChipRegCategories.CONFIG);
         setupRegCategories(_adin1MinThr, ChipRegCategories.CONFIG);
         setupRegCategories(_adin2MaxThr, ChipRegCategories.CONFIG);
         setupRegCategories(_adin2MinThr, ChipRegCategories.CONFIG);
         setupRegCategories(_adin3MaxThr, ChipRegCategories.CONFIG);
         setupRegCategories(_adin3MinThr, ChipRegCategories.CONFIG);
         setupRegCategories(_adin4MaxThr, ChipRegCategories.CONFIG);
         setupRegCategories(_adin4MinThr, ChipRegCategories.CONFIG);
         setupRegCategories(_adin12MaxThr, ChipRegCategories.CONFIG);
         setupRegCategories(_adin12MinThr, ChipRegCategories.CONFIG);
         setupRegCategories(_adin34MaxThr, ChipRegCategories.CONFIG);
         setupRegCategories(_adin34MinThr, ChipRegCategories.CONFIG);
         setupRegCategories(_adio1MaxThr, ChipRegCategories.CONFIG);
         setupRegCategories(_adio1MinThr, ChipRegCategories.CONFIG);
         setupRegCategories(_adio2MaxThr, ChipRegCategories.CONFIG);
         setupRegCategories(_adio2MinThr, ChipRegCategories.CONFIG);
         setupRegCategories(_adio3MaxThr, ChipRegCategories.CONFIG);
         setupRegCategories(_adio3MinThr, ChipRegCategories.CONFIG);
         setupRegCategories(_adio4MaxThr, ChipRegCategories.CONFIG);
         setupRegCategories(_adio4MinThr, ChipRegCategories.CONFIG);
         setupRegCategories(_adio12MaxThr, ChipRegCategories.CONFIG);
         setupRegCategories(_adio12MinThr, ChipRegCategories.CONFIG);
         setupRegCategories(_adio34MaxThr, ChipRegCategories.CONFIG);
         setupRegCategories(_adio34MinThr, ChipRegCategories.CONFIG);
         setupRegCategories(_drainMaxThr, ChipRegCategories.CONFIG);
         setupRegCategories(_drainMinThr, ChipRegCategories.CONFIG);
         setupRegCategories(_drnsMaxThr, ChipRegCategories.CONFIG);
         setupRegCategories(_drnsMinThr, ChipRegCategories.CONFIG);
         setupRegCategories(_powerMaxThr, ChipRegCategories.CONFIG);
         setupRegCategories(_powerMinThr, ChipRegCategories.CONFIG);
         setupRegCategories(_rtnsMaxThr, ChipRegCategories.CONFIG);
         setupRegCategories(_rtnsMinThr, ChipRegCategories.CONFIG);
         setupRegCategories(_sense1MaxThr, ChipRegCategories.CONFIG);
         setupRegCategories(_sense1MinThr, ChipRegCategories.CONFIG);
         setupRegCategories(_sense2MaxThr, ChipRegCategories.CONFIG);
         setupRegCategories(_sense2MinThr, ChipRegCategories.CONFIG);
         
         // Only the SENSE group uses the plain TELEMETRY category. Every other telemetry group
         // gets a numbered one from TELEMETRY_ADIOn.
         setupRegCategories(_vsense, ChipRegCategories.TELEMETRY);
         setupRegCategories(_vsenseMax, ChipRegCategories.TELEMETRY);
         setupRegCategories(_vsenseMin, ChipRegCategories.TELEMETRY);
      
         // TELEMETRY_ADIOn takes the channel number. The ADIN channels reuse the same numbered
         // categories as the ADIO channels, so ADIN1 and ADIO1 share one category.
         setupRegCategories(_adin1, ChipRegCategories.TELEMETRY_ADIOn(1));
         setupRegCategories(_adin1Max, ChipRegCategories.TELEMETRY_ADIOn(1));
         setupRegCategories(_adin1Min, ChipRegCategories.TELEMETRY_ADIOn(1));
         setupRegCategories(_adin2, ChipRegCategories.TELEMETRY_ADIOn(2));
         setupRegCategories(_adin2Max, ChipRegCategories.TELEMETRY_ADIOn(2));
         setupRegCategories(_adin2Min, ChipRegCategories.TELEMETRY_ADIOn(2));
         setupRegCategories(_adin3, ChipRegCategories.TELEMETRY_ADIOn(3));
         setupRegCategories(_adin3Max, ChipRegCategories.TELEMETRY_ADIOn(3));
         setupRegCategories(_adin3Min, ChipRegCategories.TELEMETRY_ADIOn(3));
         setupRegCategories(_adin4, ChipRegCategories.TELEMETRY_ADIOn(4));
         setupRegCategories(_adin4Max, ChipRegCategories.TELEMETRY_ADIOn(4));
         setupRegCategories(_adin4Min, ChipRegCategories.TELEMETRY_ADIOn(4));
         // The ADIN12 differential registers go under channel 1's category, not a category of
         // their own.
         setupRegCategories(_adin12, ChipRegCategories.TELEMETRY_ADIOn(1));
         setupRegCategories(_adin12Max, ChipRegCategories.TELEMETRY_ADIOn(1));
         setupRegCategories(_adin12Min, ChipRegCategories.TELEMETRY_ADIOn(1));
      
         setupRegCategories(_adio1, ChipRegCategories.TELEMETRY_ADIOn(1));
         setupRegCategories(_adio1Max, ChipRegCategories.TELEMETRY_ADIOn(1));
         setupRegCategories(_adio1Min, ChipRegCategories.TELEMETRY_ADIOn(1));
         setupRegCategories(_adio2, ChipRegCategories.TELEMETRY_ADIOn(2));
         setupRegCategories(_adio2Max, ChipRegCategories.TELEMETRY_ADIOn(2));
         setupRegCategories(_adio2Min, ChipRegCategories.TELEMETRY_ADIOn(2));
         setupRegCategories(_adio3, ChipRegCategories.TELEMETRY_ADIOn(3));
         setupRegCategories(_adio3Max, ChipRegCategories.TELEMETRY_ADIOn(3));
         setupRegCategories(_adio3Min, ChipRegCategories.TELEMETRY_ADIOn(3));
         setupRegCategories(_adio4, ChipRegCategories.TELEMETRY_ADIOn(4));
         setupRegCategories(_adio4Max, ChipRegCategories.TELEMETRY_ADIOn(4));
         setupRegCategories(_adio4Min, ChipRegCategories.TELEMETRY_ADIOn(4));
         // The ADIO12 and ADIO34 differential groups both go under channel 1, the same as ADIN12
         // above. None of the differential groups gets a number of its own.
         setupRegCategories(_adio12, ChipRegCategories.TELEMETRY_ADIOn(1));
         setupRegCategories(_adio12Max, ChipRegCategories.TELEMETRY_ADIOn(1));
         setupRegCategories(_adio12Min, ChipRegCategories.TELEMETRY_ADIOn(1));
         setupRegCategories(_adio34, ChipRegCategories.TELEMETRY_ADIOn(1));
         setupRegCategories(_adio34Max, ChipRegCategories.TELEMETRY_ADIOn(1));
         setupRegCategories(_adio34Min, ChipRegCategories.TELEMETRY_ADIOn(1));
      
         // DRAIN, DRNS, POWER, RTNS, SENSE1 and SENSE2 telemetry are all put under channel 1's
         // category.
         setupRegCategories(_drain, ChipRegCategories.TELEMETRY_ADIOn(1));
         setupRegCategories(_drainMax, ChipRegCategories.TELEMETRY_ADIOn(1));
         setupRegCategories(_drainMin, ChipRegCategories.TELEMETRY_ADIOn(1));
         setupRegCategories(_drns, ChipRegCategories.TELEMETRY_ADIOn(1));
         setupRegCategories(_drnsMax, ChipRegCategories.TELEMETRY_ADIOn(1));
         setupRegCategories(_drnsMin, ChipRegCategories.TELEMETRY_ADIOn(1));
         setupRegCategories(_power, ChipRegCategories.TELEMETRY_ADIOn(1));
         setupRegCategories(_powerMax, ChipRegCategories.TELEMETRY_ADIOn(1));
         setupRegCategories(_powerMin, ChipRegCategories.TELEMETRY_ADIOn(1));
         setupRegCategories(_rtns, ChipRegCategories.TELEMETRY_ADIOn(1));
         setupRegCategories(_rtnsMax, ChipRegCategories.TELEMETRY_ADIOn(1));
         setupRegCategories(_rtnsMin, ChipRegCategories.TELEMETRY_ADIOn(1));
         setupRegCategories(_sense1, ChipRegCategories.TELEMETRY_ADIOn(1));
         setupRegCategories(_sense1Max, ChipRegCategories.TELEMETRY_ADIOn(1));
         setupRegCategories(_sense1Min, ChipRegCategories.TELEMETRY_ADIOn(1));
         setupRegCategories(_sense2, ChipRegCategories.TELEMETRY_ADIOn(1));
         setupRegCategories(_sense2Max, ChipRegCategories.TELEMETRY_ADIOn(1));
         setupRegCategories(_sense2Min, ChipRegCategories.TELEMETRY_ADIOn(1));
      }

      /// <summary>
      /// Keys are the register objects themselves. The indexer overwrites an existing entry, so
      /// when a register is set up twice, the last call wins. When subCategory is omitted, the
      /// entry holds only the category, and no null second element is added.
      /// </summary>
      private void setupRegCategories(RegisterModelBase model, string category, string subCategory = null)
      {
         // A null register is ignored rather than stored. This keeps lookups from having to handle
         // a null key.
         if (model == null)
            return;

         // The dictionary is created on first use so this method can run before doCreateRegisters.
         // doCreateRegisters will replace it, though.
         if (_registerCategories == null)
            _registerCategories = new Dictionary<RegisterModelBase, string[]>();

         // The first element is always the main category, and GetRegCategory relies on that order.
         _registerCategories[model] = subCategory == null
            ? new string[] { category }
            : new string[] { category, subCategory };
      }

      /// <summary>
      /// Returns the main category for a register. It returns null when no category map exists yet,
      /// and an empty string when the register is not in the map. A null model makes the dictionary
      /// lookup throw ArgumentNullException.
      /// </summary>
      public override string GetRegCategory(RegisterModelBase model)
      {
         // A null map means neither doCreateRegisters nor any setupRegCategories call has run yet.
         // So callers can read null as not ready and an empty string as not found.
         if (_registerCategories == null)
            return null;
         
         string[] values;
         
         // values[0] is always present, because every array stored by this class holds at least
         // one element.
         if (_registerCategories.TryGetValue(model, out values))
            return values[0];
         
         // This result also covers a register object from another instance of this model, because
         // each instance builds its own register objects and uses only those as keys.
         return String.Empty ;
      }

      /// <summary>
      /// This is an iterator, so the dictionary is read only when the result is enumerated, not
      /// when the method is called. Enumerating after the map has been replaced gives the new map's
      /// entries.
      /// </summary>
      public override IEnumerable<string> GetRegCategories(RegisterModelBase model)
      {
         // A missing map and an unknown register both produce an empty sequence. Unlike
         // GetRegCategory, this method cannot tell those two cases apart.
         if (_registerCategories == null)
            yield break ;
         
         string[] values;
         
         // A null model throws ArgumentNullException here, and only if the map exists. Because
         // this is an iterator, the throw comes at the first MoveNext, not at the call; with a
         // null map, a null model just yields nothing.
         if (_registerCategories.TryGetValue(model, out values))
         {
            // The categories come back in stored order: the main category first, then the
            // sub-category if one was set.
            foreach(string s in values)
               yield return s ;

             // For any register this class maps, the sequence ends after one element, since every
             // array stored here has length 1.
             yield break ;
         }
       }
      /// <summary>
      /// Use this to actually create the registers contained inside this chip model
      /// Done this way for what appear to be some stability/performance issues wrt the designer
      /// </summary>
      protected void createRegisters()
      {
         // This guard makes register creation run at most once per instance, so a second
         // ConnectToPropBag keeps the existing register objects and whatever state they hold. The
         // flag is set only after doCreateRegisters returns, so if creation throws, the flag stays
         // false and the next call starts the whole creation again.
         if (_createdRegisters)
            return;

         // doCreateRegisters is virtual, so a derived override decides which registers exist. When
         // this runs inside the constructor chain, that override executes before the derived
         // class's constructor body has run.
         doCreateRegisters() ;

         // The flag is private and is never cleared, so once this line is reached, the instance
         // never rebuilds its registers.
         _createdRegisters = true;
      }

      /// <summary>
      /// Derived classes may override this to build a different register set. Whatever they build,
      /// they must fill every field the properties and doAppendCategories read, plus _registers and
      /// _registerCategories, because nothing else populates them.
      /// </summary>
      protected virtual void doCreateRegisters()
      {
         
         // The status registers come first. They are created in the same order they appear in
         // _registers.
         _systemStatus = new Obderen4284SystemStatusRegModel();
         _meterControlStatus = new Obderen4284MeterControlStatusRegModel();
         _faultLogControlStatus = new Obderen4284FaultLogControlStatusRegModel();
         // _adcStatus is created fourth, after the two control-status registers, even though its
         // field is declared later, so it lands at index 3 of Registers.
         _adcStatus = new Obderen4284AdcStatusRegModel();
         _inputStatus = new Obderen4284InputStatusRegModel();
         _faultStatus = new Obderen4284FaultStatusRegModel();
         // _fault holds the latched fault register. It is distinct from _faultStatus, created just
         // before it, and it is the object the FAULT property returns.
         _fault = new Obderen4284FaultLatchedRegModel();
         _adcAlarmLog = new Obderen4284AdcAlarmLogRegModel();
         _energyMeter = new Obderen4284EnergyMeterRegModel();
         _tickCounter = new Obderen4284TickCounterRegModel();
         
         // Configuration registers follow, in the order they appear in _registers and in the
         // category map.
         _control = new Obderen4284ControlRegModel() ;
         // _control is index 10 of Registers, and the configuration run ends with _adioConfig at
         // 20, eleven objects in all. Of these, seven map to CONFIG, two to ADC and two to
         // IO_CONFIG.
         _meterControl = new Obderen4284MeterControlRegModel();
         _faultLogControl = new Obderen4284FaultLogControlRegModel();
         _reboot = new Obderen4284RebootRegModel();
         _config = new Obderen4284ConfigRegModel() ;
         _adcAlert = new Obderen4284AdcAlertRegModel() ;
         _faultAlert = new Obderen4284FaultAlertRegModel();
         // The two ADC registers are created next and take indices 17 and 18, between the alert
         // registers and the two IO configuration registers.
         _adcSelect = new Obderen4284AdcSelectRegModel();
         _adcSnapshot = new Obderen4284AdcSnapshotRegModel();
         _pgioConfig = new Obderen4284PgioConfigRegModel();
         // _adioConfig is index 20, the last register that does not belong to a channel group. The
         // channel groups start at index 21 with _vsenseMaxThr.
         _adioConfig = new Obderen4284AdioConfigRegModel();
         // Each channel gets five separate objects: the max threshold, the min threshold, the live
         // value, the max value and the min value. They are distinct instances even when they
         // share a type, so each has its own dictionary key.
         _vsenseMaxThr = new Obderen4284SenseAlarmRegModel();
         _vsenseMinThr = new Obderen4284SenseAlarmRegModel();
         _vsense = new Obderen4284VSenseTelemetryRegModel();
         _vsenseMax = new Obderen4284VSenseTelemetryRegModel();
         _vsenseMin = new Obderen4284VSenseTelemetryRegModel();
         // Each group occupies five consecutive indices in Registers in the order max threshold,
         // min threshold, live, max, min. Group g starts at 21 + 5g, counting SENSE as 0 and ADIN1
         // as 1, so ADIN1 takes indices 26 to 30.
         _adin1MaxThr = new Obderen4284AdinAlarmRegModel() ;
         _adin1MinThr = new Obderen4284AdinAlarmRegModel() ;
         _adin1 = new Obderen4284AdinTelemetryRegModel() ;
         _adin1Max = new Obderen4284AdinTelemetryRegModel() ;
         _adin1Min = new Obderen4284AdinTelemetryRegModel() ;
         _adin2MaxThr = new Obderen4284AdinAlarmRegModel() ;
         _adin2MinThr = new Obderen4284AdinAlarmRegModel() ;
         _adin2 = new Obderen4284AdinTelemetryRegModel() ;
         _adin2Max = new Obderen4284AdinTelemetryRegModel() ;
         _adin2Min = new Obderen4284AdinTelemetryRegModel() ;
         _adin3MaxThr = new Obderen4284AdinAlarmRegModel() ;
         _adin3MinThr = new Obderen4284AdinAlarmRegModel() ;
         _adin3 = new Obderen4284AdinTelemetryRegModel() ;
         _adin3Max = new Obderen4284AdinTelemetryRegModel() ;
         _adin3Min = new Obderen4284AdinTelemetryRegModel() ;
         _adin4MaxThr = new Obderen4284AdinAlarmRegModel() ;
         _adin4MinThr = new Obderen4284AdinAlarmRegModel() ;
         _adin4 = new Obderen4284AdinTelemetryRegModel() ;
         _adin4Max = new Obderen4284AdinTelemetryRegModel() ;
         _adin4Min = new Obderen4284AdinTelemetryRegModel() ;
         _adin12MaxThr = new Obderen4284AdinDiffAlarmRegModel() ;
         _adin12MinThr = new Obderen4284AdinDiffAlarmRegModel() ;
         _adin12 = new Obderen4284AdinDiffTelemetryRegModel() ;
         _adin12Max = new Obderen4284AdinDiffTelemetryRegModel() ;
         _adin12Min = new Obderen4284AdinDiffTelemetryRegModel() ;
         // ADIN34 is created right after ADIN12, so in Registers it is group 6, at indices 21 + 30
         // = 51 to 55.
         _adin34MaxThr = new Obderen4284AdinDiffAlarmRegModel();
         _adin34MinThr = new Obderen4284AdinDiffAlarmRegModel();
         _adin34 = new Obderen4284AdinDiffTelemetryRegModel();
         _adin34Max = new Obderen4284AdinDiffTelemetryRegModel();
         _adin34Min = new Obderen4284AdinDiffTelemetryRegModel();
         // ADIO1 is group 7, at indices 56 to 60. The ADIO groups follow the same five-object
         // order as the ADIN groups.
         _adio1MaxThr = new Obderen4284AdioAlarmRegModel() ;
         _adio1MinThr = new Obderen4284AdioAlarmRegModel() ;
         _adio1 = new Obderen4284AdioTelemetryRegModel() ;
         _adio1Max = new Obderen4284AdioTelemetryRegModel() ;
         _adio1Min = new Obderen4284AdioTelemetryRegModel() ;
         _adio2MaxThr = new Obderen4284AdioAlarmRegModel() ;
         _adio2MinThr = new Obderen4284AdioAlarmRegModel() ;
         _adio2 = new Obderen4284AdioTelemetryRegModel() ;
         _adio2Max = new Obderen4284AdioTelemetryRegModel() ;
         _adio2Min = new Obderen4284AdioTelemetryRegModel() ;
         _adio3MaxThr = new Obderen4284AdioAlarmRegModel() ;
         _adio3MinThr = new Obderen4284AdioAlarmRegModel() ;
         _adio3 = new Obderen4284AdioTelemetryRegModel() ;
         _adio3Max = new Obderen4284AdioTelemetryRegModel() ;
         _adio3Min = new Obderen4284AdioTelemetryRegModel() ;
         _adio4MaxThr = new Obderen4284AdioAlarmRegModel() ;
         _adio4MinThr = new Obderen4284AdioAlarmRegModel() ;
         _adio4 = new Obderen4284AdioTelemetryRegModel() ;
         _adio4Max = new Obderen4284AdioTelemetryRegModel() ;
         _adio4Min = new Obderen4284AdioTelemetryRegModel() ;
         _adio12MaxThr = new Obderen4284AdioDiffAlarmRegModel() ;
         _adio12MinThr = new Obderen4284AdioDiffAlarmRegModel() ;
         _adio12 = new Obderen4284AdioDiffTelemetryRegModel() ;
         _adio12Max = new Obderen4284AdioDiffTelemetryRegModel() ;
         _adio12Min = new Obderen4284AdioDiffTelemetryRegModel() ;
         _adio34MaxThr = new Obderen4284AdioDiffAlarmRegModel();
         _adio34MinThr = new Obderen4284AdioDiffAlarmRegModel();
         _adio34 = new Obderen4284AdioDiffTelemetryRegModel();
         _adio34Max = new Obderen4284AdioDiffTelemetryRegModel();
         _adio34Min = new Obderen4284AdioDiffTelemetryRegModel();
         // DRAIN is group 13, at indices 86 to 90. It is the first of the six groups whose
         // telemetry the map puts under channel 1 by name rather than by number.
         _drainMaxThr = new Obderen4284DrainAlarmRegModel() ;
         _drainMinThr = new Obderen4284DrainAlarmRegModel() ;
         _drain = new Obderen4284DrainTelemetryRegModel() ;
         _drainMax = new Obderen4284DrainTelemetryRegModel() ;
         _drainMin = new Obderen4284DrainTelemetryRegModel() ;
         _drnsMaxThr = new Obderen4284DrnsAlarmRegModel() ;
         _drnsMinThr = new Obderen4284DrnsAlarmRegModel() ;
         _drns = new Obderen4284DrnsTelemetryRegModel() ;
         _drnsMax = new Obderen4284DrnsTelemetryRegModel() ;
         _drnsMin = new Obderen4284DrnsTelemetryRegModel() ;
         _powerMaxThr = new Obderen4284PowerAlarmRegModel() ;
         _powerMinThr = new Obderen4284PowerAlarmRegModel() ;
         _power = new Obderen4284PowerTelemetryRegModel() ;
         _powerMax = new Obderen4284PowerTelemetryRegModel() ;
         _powerMin = new Obderen4284PowerTelemetryRegModel() ;
         _rtnsMaxThr = new Obderen4284RtnsAlarmRegModel() ;
         _rtnsMinThr = new Obderen4284RtnsAlarmRegModel() ;
         _rtns = new Obderen4284RtnsTelemetryRegModel() ;
         _rtnsMax = new Obderen4284RtnsTelemetryRegModel() ;
         _rtnsMin = new Obderen4284RtnsTelemetryRegModel() ;
         // SENSE1 is group 17, at indices 106 to 110, and SENSE2 is group 18, at 111 to 115, the
         // final entries of Registers.
         _sense1MaxThr = new Obderen4284Sense1AlarmRegModel();
         _sense1MinThr = new Obderen4284Sense1AlarmRegModel();
         _sense1 = new Obderen4284Sense1TelemetryRegModel();
         _sense1Max = new Obderen4284Sense1TelemetryRegModel();
         _sense1Min = new Obderen4284Sense1TelemetryRegModel();
         // In the map built below, TELEMETRY_ADIOn(1) is the category of 36 objects: the live, max
         // and min of ADIN1, ADIN12, ADIN34, ADIO1, ADIO12, ADIO34, DRAIN, DRNS, POWER, RTNS,
         // SENSE1 and SENSE2, twelve groups of three.
         _sense2MaxThr = new Obderen4284Sense2AlarmRegModel();
         _sense2MinThr = new Obderen4284Sense2AlarmRegModel();
         _sense2 = new Obderen4284Sense2TelemetryRegModel();
         _sense2Max = new Obderen4284Sense2TelemetryRegModel();
         // If any constructor above throws, the fields assigned so far keep their new objects.
         // _registers and _registerCategories keep whatever they held before, because both are
         // assigned only after all 116 objects exist.
         _sense2Min = new Obderen4284Sense2TelemetryRegModel();
         // Every register created above is listed once. Because each entry is a fresh object, no
         // instance appears twice.
         _registers = new RegisterModelBase[] 
         { 
            _systemStatus,
            _meterControlStatus,
            _faultLogControlStatus,
            _adcStatus,
            _inputStatus,
            _faultStatus,
            _fault,
            _adcAlarmLog,
            _energyMeter,
            _tickCounter,
            _control,
            _meterControl,
            _faultLogControl,
            _reboot,
            _config,
            _adcAlert,
            _faultAlert,
            _adcSelect,
            _adcSnapshot,
            _pgioConfig,
            _adioConfig,
            _vsenseMaxThr,
            _vsenseMinThr,
            _vsense,
            _vsenseMax,
            _vsenseMin,
            _adin1MaxThr ,
            _adin1MinThr ,
            _adin1 ,
            _adin1Max ,
            _adin1Min ,
            _adin2MaxThr ,
            _adin2MinThr ,
            _adin2 ,
            _adin2Max ,
            _adin2Min ,
            _adin3MaxThr ,
            _adin3MinThr ,
            _adin3 ,
            _adin3Max ,
            _adin3Min ,
            _adin4MaxThr ,
            _adin4MinThr ,
            _adin4 ,
            _adin4Max ,
            _adin4Min ,
            _adin12MaxThr ,
            _adin12MinThr ,
            _adin12 ,
            _adin12Max ,
            _adin12Min ,
            _adin34MaxThr,
            _adin34MinThr ,
            _adin34,
            _adin34Max,
            _adin34Min,  
            _adio1MaxThr ,
            _adio1MinThr ,
            _adio1 ,
            _adio1Max ,
            _adio1Min ,
            _adio2MaxThr ,
            _adio2MinThr ,
            _adio2 ,
            _adio2Max ,
            _adio2Min ,
            _adio3MaxThr ,
            _adio3MinThr ,
            _adio3 ,
            _adio3Max ,
            _adio3Min ,
            _adio4MaxThr ,
            _adio4MinThr ,
            _adio4 ,
            _adio4Max ,
            _adio4Min ,
            _adio12MaxThr ,
            _adio12MinThr ,
            _adio12 ,
            _adio12Max ,
            _adio12Min ,
            _adio34MaxThr,
            _adio34MinThr ,
            _adio34,
            _adio34Max,
            _adio34Min, 
            _drainMaxThr ,
            _drainMinThr ,
            _drain ,
            _drainMax ,
            _drainMin ,
            _drnsMaxThr ,
            _drnsMinThr ,
            _drns ,
            _drnsMax ,
            _drnsMin ,
            _powerMaxThr ,
            _powerMinThr ,
            _power ,
            _powerMax ,
            _powerMin ,
            _rtnsMaxThr ,
            _rtnsMinThr ,
            _rtns ,
            _rtnsMax ,
            _rtnsMin ,
            _sense1MaxThr,
            _sense1MinThr,
            _sense1,
            _sense1Max,
            _sense1Min,
            _sense2MaxThr,
            _sense2MinThr,
            _sense2,
            _sense2Max,
            _sense2Min,
            
         } ;

         // This replaces the whole dictionary, so any entries added through setupRegCategories
         // before this point are lost. The collection initializer calls Add, which throws on a
         // duplicate key. That is why each register may be listed only once here, unlike
         // setupRegCategories, which overwrites.
         _registerCategories = new Dictionary<RegisterModelBase, string[]>() 
         {
           {_systemStatus,new string[] {ChipRegCategories.STATUS}}, 
           {_meterControlStatus,new string[] {ChipRegCategories.STATUS}}, 
           {_faultLogControlStatus,new string[] {ChipRegCategories.STATUS}}, 
           {_adcStatus,new string[] {ChipRegCategories.STATUS}}, 
           {_inputStatus,new string[] {ChipRegCategories.STATUS}}, 
           {_faultStatus,new string[] {ChipRegCategories.STATUS}}, 
           {_fault,new string[] {ChipRegCategories.STATUS}}, 
           {_adcAlarmLog,new string[] {ChipRegCategories.STATUS}}, 
           {_energyMeter,new string[] {ChipRegCategories.STATUS}}, 
           {_tickCounter,new string[] {ChipRegCategories.STATUS}}, 
           {_control,new string[] {ChipRegCategories.CONFIG}}, 
           {_meterControl,new string[] {ChipRegCategories.CONFIG}}, 
           {_faultLogControl,new string[] {ChipRegCategories.CONFIG}}, 
           {_reboot,new string[] {ChipRegCategories.CONFIG}}, 
           {_config,new string[] {ChipRegCategories.CONFIG}}, 
           {_adcAlert,new string[] {ChipRegCategories.CONFIG}}, 
           {_faultAlert,new string[] {ChipRegCategories.CONFIG}}, 
           {_adcSelect,new string[] {ChipRegCategories.ADC}}, 
           {_adcSnapshot,new string[] {ChipRegCategories.ADC}}, 
           {_pgioConfig,new string[] {ChipRegCategories.IO_CONFIG}}, 
           {_adioConfig,new string[] {ChipRegCategories.IO_CONFIG}}, 
           {_vsenseMaxThr,new string[] {ChipRegCategories.CONFIG}}, 
           {_vsenseMinThr,new string[] {ChipRegCategories.CONFIG}}, 
           {_vsense,new string[] {ChipRegCategories.TELEMETRY}}, 
           {_vsenseMax,new string[] {ChipRegCategories.TELEMETRY}}, 
           {_vsenseMin,new string[] {ChipRegCategories.TELEMETRY}}, 
           {_adin1MaxThr ,new string[] {ChipRegCategories.CONFIG}}, 
           {_adin1MinThr ,new string[] {ChipRegCategories.CONFIG}}, 
           {_adin1 ,new string[] {ChipRegCategories.TELEMETRY_ADIOn(1)}}, 
           {_adin1Max ,new string[] {ChipRegCategories.TELEMETRY_ADIOn(1)}}, 
           {_adin1Min ,new string[] {ChipRegCategories.TELEMETRY_ADIOn(1)}}, 
           {_adin2MaxThr ,new string[] {ChipRegCategories.CONFIG}}, 
           {_adin2MinThr ,new string[] {ChipRegCategories.CONFIG}}, 
           {_adin2 ,new string[] {ChipRegCategories.TELEMETRY_ADIOn(2)}}, 
           {_adin2Max ,new string[] {ChipRegCategories.TELEMETRY_ADIOn(2)}}, 
           {_adin2Min ,new string[] {ChipRegCategories.TELEMETRY_ADIOn(2)}}, 
           {_adin3MaxThr ,new string[] {ChipRegCategories.CONFIG}}, 
           {_adin3MinThr ,new string[] {ChipRegCategories.CONFIG}}, 
           {_adin3 ,new string[] {ChipRegCategories.TELEMETRY_ADIOn(3)}}, 
           {_adin3Max ,new string[] {ChipRegCategories.TELEMETRY_ADIOn(3)}}, 
           {_adin3Min ,new string[] {ChipRegCategories.TELEMETRY_ADIOn(3)}}, 
           {_adin4MaxThr ,new string[] {ChipRegCategories.CONFIG}}, 
           {_adin4MinThr ,new string[] {ChipRegCategories.CONFIG}}, 
           {_adin4 ,new string[] {ChipRegCategories.TELEMETRY_ADIOn(4)}}, 
           {_adin4Max ,new string[] {ChipRegCategories.TELEMETRY_ADIOn(4)}}, 
           {_adin4Min ,new string[] {ChipRegCategories.TELEMETRY_ADIOn(4)}}, 
           {_adin12MaxThr ,new string[] {ChipRegCategories.CONFIG}}, 
           {_adin12MinThr ,new string[] {ChipRegCategories.CONFIG}}, 
           {_adin12 ,new string[] {ChipRegCategories.TELEMETRY_ADIOn(1)}}, 
           {_adin12Max ,new string[] {ChipRegCategories.TELEMETRY_ADIOn(1)}}, 
           {_adin12Min ,new string[] {ChipRegCategories.TELEMETRY_ADIOn(1)}}, 
           {_adin34MaxThr ,new string[] {ChipRegCategories.CONFIG}}, 
           {_adin34MinThr ,new string[] {ChipRegCategories.CONFIG}}, 
           {_adin34 ,new string[] {ChipRegCategories.TELEMETRY_ADIOn(1)}}, 
           {_adin34Max ,new string[] {ChipRegCategories.TELEMETRY_ADIOn(1)}}, 
           {_adin34Min ,new string[] {ChipRegCategories.TELEMETRY_ADIOn(1)}}, 
           {_adio1MaxThr ,new string[] {ChipRegCategories.CONFIG}}, 
           {_adio1MinThr ,new string[] {ChipRegCategories.CONFIG}}, 
           {_adio1 ,new string[] {ChipRegCategories.TELEMETRY_ADIOn(1)}}, 
           {_adio1Max ,new string[] {ChipRegCategories.TELEMETRY_ADIOn(1)}}, 
           {_adio1Min ,new string[] {ChipRegCategories.TELEMETRY_ADIOn(1)}}, 
           {_adio2MaxThr ,new string[] {ChipRegCategories.CONFIG}}, 
           {_adio2MinThr ,new string[] {ChipRegCategories.CONFIG}}, 
           {_adio2 ,new string[] {ChipRegCategories.TELEMETRY_ADIOn(2)}}, 
           {_adio2Max ,new string[] {ChipRegCategories.TELEMETRY_ADIOn(2)}}, 
           {_adio2Min ,new string[] {ChipRegCategories.TELEMETRY_ADIOn(2)}}, 
           {_adio3MaxThr ,new string[] {ChipRegCategories.CONFIG}}, 
           {_adio3MinThr ,new string[] {ChipRegCategories.CONFIG}}, 
           {_adio3 ,new string[] {ChipRegCategories.TELEMETRY_ADIOn(3)}}, 
           {_adio3Max ,new string[] {ChipRegCategories.TELEMETRY_ADIOn(3)}}, 
           {_adio3Min ,new string[] {ChipRegCategories.TELEMETRY_ADIOn(3)}}, 
           {_adio4MaxThr ,new string[] {ChipRegCategories.CONFIG}}, 
           {_adio4MinThr ,new string[] {ChipRegCategories.CONFIG}}, 
           {_adio4 ,new string[] {ChipRegCategories.TELEMETRY_ADIOn(4)}}, 
           {_adio4Max ,new string[] {ChipRegCategories.TELEMETRY_ADIOn(4)}}, 
           {_adio4Min ,new string[] {ChipRegCategories.TELEMETRY_ADIOn(4)}}, 
           {_adio12MaxThr ,new string[] {ChipRegCategories.CONFIG}}, 
           {_adio12MinThr ,new string[] {ChipRegCategories.CONFIG}}, 
           {_adio12 ,new string[] {ChipRegCategories.TELEMETRY_ADIOn(1)}}, 
           {_adio12Max ,new string[] {ChipRegCategories.TELEMETRY_ADIOn(1)}}, 
           {_adio12Min ,new string[] {ChipRegCategories.TELEMETRY_ADIOn(1)}}, 
           {_adio34MaxThr ,new string[] {ChipRegCategories.CONFIG}}, 
           {_adio34MinThr ,new string[] {ChipRegCategories.CONFIG}}, 
           {_adio34 ,new string[] {ChipRegCategories.TELEMETRY_ADIOn(1)}}, 
           {_adio34Max ,new string[] {ChipRegCategories.TELEMETRY_ADIOn(1)}}, 
           {_adio34Min ,new string[] {ChipRegCategories.TELEMETRY_ADIOn(1)}}, 
           {_drainMaxThr ,new string[] {ChipRegCategories.CONFIG}}, 
           {_drainMinThr ,new string[] {ChipRegCategories.CONFIG}}, 
           {_drain ,new string[] {ChipRegCategories.TELEMETRY_ADIOn(1)}}, 
           {_drainMax ,new string[] {ChipRegCategories.TELEMETRY_ADIOn(1)}}, 
           {_drainMin ,new string[] {ChipRegCategories.TELEMETRY_ADIOn(1)}}, 
           {_drnsMaxThr ,new string[] {ChipRegCategories.CONFIG}}, 
           {_drnsMinThr ,new string[] {ChipRegCategories.CONFIG}}, 
           {_drns ,new string[] {ChipRegCategories.TELEMETRY_ADIOn(1)}}, 
           {_drnsMax ,new string[] {ChipRegCategories.TELEMETRY_ADIOn(1)}}, 
           {_drnsMin ,new string[] {ChipRegCategories.TELEMETRY_ADIOn(1)}}, 
           {_powerMaxThr ,new string[] {ChipRegCategories.CONFIG}}, 
           {_powerMinThr ,new string[] {ChipRegCategories.CONFIG}}, 
           {_power ,new string[] {ChipRegCategories.TELEMETRY_ADIOn(1)}}, 
           {_powerMax ,new string[] {ChipRegCategories.TELEMETRY_ADIOn(1)}}, 
           {_powerMin ,new string[] {ChipRegCategories.TELEMETRY_ADIOn(1)}}, 
           {_rtnsMaxThr ,new string[] {ChipRegCategories.CONFIG}}, 
           {_rtnsMinThr ,new string[] {ChipRegCategories.CONFIG}}, 
           {_rtns ,new string[] {ChipRegCategories.TELEMETRY_ADIOn(1)}}, 
           {_rtnsMax ,new string[] {ChipRegCategories.TELEMETRY_ADIOn(1)}}, 
           {_rtnsMin ,new string[] {ChipRegCategories.TELEMETRY_ADIOn(1)}}, 
           {_sense1MaxThr,new string[] {ChipRegCategories.CONFIG}}, 
           {_sense1MinThr,new string[] {ChipRegCategories.CONFIG}}, 
           {_sense1,new string[] {ChipRegCategories.TELEMETRY_ADIOn(1)}}, 
           {_sense1Max,new string[] {ChipRegCategories.TELEMETRY_ADIOn(1)}}, 
           {_sense1Min,new string[] {ChipRegCategories.TELEMETRY_ADIOn(1)}}, 
           {_sense2MaxThr,new string[] {ChipRegCategories.CONFIG}}, 
           {_sense2MinThr,new string[] {ChipRegCategories.CONFIG}}, 
           {_sense2,new string[] {ChipRegCategories.TELEMETRY_ADIOn(1)}}, 
           {_sense2Max,new string[] {ChipRegCategories.TELEMETRY_ADIOn(1)}}, 
           {_sense2Min,new string[] {ChipRegCategories.TELEMETRY_ADIOn(1)}}, 
         }; 

      }

      /// <summary>
      /// Use this to connect the chip model to the property bag.
      /// </summary>
      public override void ConnectToPropBag(PagePropertyBag bag)
      {
         // Registers are created before the null check on purpose. A call with a null bag still
         // leaves the model with a full register set, and it keeps any bag connected earlier.
         createRegisters();

         // When a non-null bag follows, it replaces whatever bag was stored before. The register
         // objects built on the first call stay in place and are not rebuilt for the new bag.
         if (bag == null)
            return;

         // The bag is only stored here. Nothing in this method reads from the bag or writes into
         // it.
         _currentConnectedBag = bag;
      }
      #endregion
   }
}
