/*
 * Builds one chip's register models and exposes each as a typed property for a property grid, with
 * a category for each register. Each register is created from the pair that getPmbusFieldValuePair
 * returns for a command constant. Creation is lazy and guarded: BuildModelFromBag or
 * ConnectToPropBag attach a PagePropertyBag and then call createRegisters, which runs the virtual
 * doCreateRegisters once per bag and fills both the fields and the Registers array. GetRegCategory
 * builds a map from register to category on first use, after making sure the registers exist.
 * Channel helpers turn a sequence-position register into a zero-based channel index, gather that
 * channel's four timing registers, and decide whether the channel is sequenced.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using OBDEREN.PRINOMEX.PropertyStuff;
using Linear.Common.Protocols.Pmbus;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Windows.Forms;
using VisualHint.SmartPropertyGrid; // property item

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus {
    /// <summary>
    /// Subclasses extend this model through doCreateRegisters and doAppendCategories. The two
    /// constructors are protected, so outside code builds an instance through BuildModelFromBag.
    /// </summary>
    public class Obderen2937ChipModel : ChipModel {

		/// <summary>
		/// Guard read by createRegisters. It is set only after doCreateRegisters returns, so a
		/// doCreateRegisters that throws leaves it false and the next call tries again.
		/// ConnectToPropBag clears it to force a rebuild.
		/// </summary>
		private bool _createdRegisters;


		/// <summary>
		/// Flat list of the registers built by doCreateRegisters, in the order written there.
		/// Registers returns it. It stays null until createRegisters has run at least once.
		/// </summary>
		protected RegisterModelBase[] _registers;

		#region Registers
		/// <summary>
		/// One field per register. A field is reassigned only when doCreateRegisters runs. Property
		/// setters change the value inside the existing instance and never the reference.
		/// </summary>
		protected Obderen2937WriteProtectRegModel _write_protection;
		protected Obderen2937StatusWriteProtectRegModel _statusWriteProtection;
		protected HexWordRegModel _specialLot;
		protected Obderen2937OnOffControlRegModel _on_off_control;
		protected Obderen2937VRangeRegModel _v_range;
		protected Obderen2937VThresholdRegModel _v_threshold_1;
		protected Obderen2937VThresholdRegModel _v_threshold_2;
		protected Obderen2937VThresholdRegModel _v_threshold_3;
		protected Obderen2937VThresholdRegModel _v_threshold_4;
		protected Obderen2937VThresholdRegModel _v_threshold_5;
		protected Obderen2937VThresholdRegModel _v_threshold_6;
		protected Obderen2937TonTimersRegModel _ton_timers_1;
		protected Obderen2937TonTimersRegModel _ton_timers_2;
		protected Obderen2937TonTimersRegModel _ton_timers_3;
		protected Obderen2937TonTimersRegModel _ton_timers_4;
		protected Obderen2937TonTimersRegModel _ton_timers_5;
		protected Obderen2937TonTimersRegModel _ton_timers_6;
		protected Obderen2937ToffTimersRegModel _toff_timers_1;
		protected Obderen2937ToffTimersRegModel _toff_timers_2;
		protected Obderen2937ToffTimersRegModel _toff_timers_3;
		protected Obderen2937ToffTimersRegModel _toff_timers_4;
		protected Obderen2937ToffTimersRegModel _toff_timers_5;
		protected Obderen2937ToffTimersRegModel _toff_timers_6;
		protected Obderen2937TimePositionUpRegModel _SEQ_UP_POSITION_1;
		protected Obderen2937TimePositionUpRegModel _SEQ_UP_POSITION_2;
		protected Obderen2937TimePositionUpRegModel _SEQ_UP_POSITION_3;
		protected Obderen2937TimePositionUpRegModel _SEQ_UP_POSITION_4;
		protected Obderen2937TimePositionUpRegModel _SEQ_UP_POSITION_5;
		protected Obderen2937TimePositionUpRegModel _SEQ_UP_POSITION_6;
		protected Obderen2937TimePositionDownRegModel _SEQ_DOWN_POSITION_1;
		protected Obderen2937TimePositionDownRegModel _SEQ_DOWN_POSITION_2;
		protected Obderen2937TimePositionDownRegModel _SEQ_DOWN_POSITION_3;
		protected Obderen2937TimePositionDownRegModel _SEQ_DOWN_POSITION_4;
		protected Obderen2937TimePositionDownRegModel _SEQ_DOWN_POSITION_5;
		protected Obderen2937TimePositionDownRegModel _SEQ_DOWN_POSITION_6;
		protected Obderen2937RstConfigRegModel _rstb_config;
		protected Obderen2937FaultResponseRegModel _fault_response;
		protected Obderen2937StatusFaultResponseRegModel _status_fault_response;
		protected Obderen2937StatusOnOffControlRegModel _status_on_off_control;
		protected Obderen2937MonitorStatusHistoryRegModel _monitor_status_history;
		/// <summary>
		/// Unlike the other fields, this one has no leading underscore. It is reached through
		/// STATUS_INFORMATION_OBDEREN2937.
		/// </summary>
		protected Obderen2937StatusWordRegModel StatusInformation;
		protected Obderen2937BreakpointRegModel _break_point;
		protected Obderen2937TimePositionCountRegModel _seqPositionCount;
		/// <summary>
		/// Shares its type with _monitor_status_history but is created from a different command
		/// constant, so the two hold separate values.
		/// </summary>
		protected Obderen2937MonitorStatusHistoryRegModel _monitor_backup;
		protected Obderen2937MonitorStatusRegModel _monitor_status;
		protected HexWordRegModel _deviceId;
		#endregion

		/// <summary>
		/// Filled lazily by createCategories. The keys are the register instances themselves, so
		/// lookups only succeed for the instances created for the current bag.
		/// </summary>
		protected Dictionary<RegisterModelBase, string> _registerCategories;

		/// <summary>
		/// Only attaches the bag and creates no registers. BuildModelFromBag pairs this constructor
		/// with an immediate createRegisters call.
		/// </summary>
		protected Obderen2937ChipModel(PagePropertyBag bag) { setChipBag(bag); }
		/// <summary>
		/// Leaves the bag unset and creates nothing. Registers appear once ConnectToPropBag
		/// receives a bag that differs from the current one.
		/// </summary>
		protected Obderen2937ChipModel() { }

		#region Properties

		/// <summary>
		/// Every property below follows the same pattern. The getter returns the live register
		/// object, and the setter copies only UShortVal from the assigned object into the existing
		/// one. The instance stored in _registers and used as a key in _registerCategories
		/// therefore never changes. Before the registers are created, each getter returns null and
		/// each setter throws NullReferenceException.
		/// </summary>
		[SortedProperty(19)]
		[Category("Voltage Monitor")]
		[Description("Encode Vn comparator ranges and Adjustable Polarity (High, Low or Adjustable).")]
		public Obderen2937VRangeRegModel V_RANGE_OBDEREN2937 {
			get { return _v_range; }
			set { _v_range.UShortVal = value.UShortVal; }
		}

		[Category("CH1")]
		[Description("Encode supply enable delay time and max rise time.")]
		public Obderen2937TonTimersRegModel TON_TIMERS_1_OBDEREN2937 {
			get { return _ton_timers_1; }
			set { _ton_timers_1.UShortVal = value.UShortVal; }
		}

		[Category("CH2")]
		[Description("Encode supply enable delay time and max rise time.")]
		public Obderen2937TonTimersRegModel TON_TIMERS_2_OBDEREN2937 {
			get { return _ton_timers_2; }
			set { _ton_timers_2.UShortVal = value.UShortVal; }
		}

		[Category("CH3")]
		[Description("Encode supply enable delay time and max rise time.")]
		public Obderen2937TonTimersRegModel TON_TIMERS_3_OBDEREN2937 {
			get { return _ton_timers_3; }
			set { _ton_timers_3.UShortVal = value.UShortVal; }
		}

		[Category("CH4")]
		[Description("Encode supply enable delay time and max rise time.")]
		public Obderen2937TonTimersRegModel TON_TIMERS_4_OBDEREN2937 {
			get { return _ton_timers_4; }
			set { _ton_timers_4.UShortVal = value.UShortVal; }
		}

		[Category("CH5")]
		[Description("Encode supply enable delay time and max rise time.")]
		public Obderen2937TonTimersRegModel TON_TIMERS_5_OBDEREN2937 {
			get { return _ton_timers_5; }
			set { _ton_timers_5.UShortVal = value.UShortVal; }
		}

		[Category("CH6")]
		[Description("Encode supply enable delay time and max rise time.")]
		public Obderen2937TonTimersRegModel TON_TIMERS_6_OBDEREN2937 {
			get { return _ton_timers_6; }
			set { _ton_timers_6.UShortVal = value.UShortVal; }
		}

		[Category("CH1")]
		[Description("Encode supply disable delay time and max fall time.")]
		public Obderen2937ToffTimersRegModel TOFF_TIMERS_1_OBDEREN2937 {
			get { return _toff_timers_1; }
			set { _toff_timers_1.UShortVal = value.UShortVal; }
		}

		[Category("CH2")]
		[Description("Encode supply disable delay time and max fall time.")]
		public Obderen2937ToffTimersRegModel TOFF_TIMERS_2_OBDEREN2937 {
			get { return _toff_timers_2; }
			set { _toff_timers_2.UShortVal = value.UShortVal; }
		}

		[Category("CH3")]
		[Description("Encode supply disable delay time and max fall time.")]
		public Obderen2937ToffTimersRegModel TOFF_TIMERS_3_OBDEREN2937 {
			get { return _toff_timers_3; }
			set { _toff_timers_3.UShortVal = value.UShortVal; }
		}

		[Category("CH4")]
		[Description("Encode supply disable delay time and max fall time.")]
		public Obderen2937ToffTimersRegModel TOFF_TIMERS_4_OBDEREN2937 {
			get { return _toff_timers_4; }
			set { _toff_timers_4.UShortVal = value.UShortVal; }
		}

		[Category("CH5")]
		[Description("Encode supply disable delay time and max fall time.")]
		public Obderen2937ToffTimersRegModel TOFF_TIMERS_5_OBDEREN2937 {
			get { return _toff_timers_5; }
			set { _toff_timers_5.UShortVal = value.UShortVal; }
		}

		[Category("CH6")]
		[Description("Encode supply disable delay time and max fall time.")]
		public Obderen2937ToffTimersRegModel TOFF_TIMERS_6_OBDEREN2937 {
			get { return _toff_timers_6; }
			set { _toff_timers_6.UShortVal = value.UShortVal; }
		}

		[Category("CH1")]
		[Description("Select sequence-up time position for each power supply. Also used to turn supplies on and off asynchronously")]
		public Obderen2937TimePositionUpRegModel SEQ_UP_POSITION_1_OBDEREN2937 {
			get { return _SEQ_UP_POSITION_1; }
			set { _SEQ_UP_POSITION_1.UShortVal = value.UShortVal; }
		}
		[Category("CH2")]
		[Description("Select sequence-up time position for each power supply. Also used to turn supplies on and off asynchronously")]
		public Obderen2937TimePositionUpRegModel SEQ_UP_POSITION_2_OBDEREN2937 {
			get { return _SEQ_UP_POSITION_2; }
			set { _SEQ_UP_POSITION_2.UShortVal = value.UShortVal; }
		}
		[Category("CH3")]
		[Description("Select sequence-up time position for each power supply. Also used to turn supplies on and off asynchronously")]
		public Obderen2937TimePositionUpRegModel SEQ_UP_POSITION_3_OBDEREN2937 {
			get { return _SEQ_UP_POSITION_3; }
			set { _SEQ_UP_POSITION_3.UShortVal = value.UShortVal; }
		}
		[Category("CH4")]
		[Description("Select sequence-up time position for each power supply. Also used to turn supplies on and off asynchronously")]
		public Obderen2937TimePositionUpRegModel SEQ_UP_POSITION_4_OBDEREN2937 {
			// Same get/copy pattern as its neighbours, only spread over more lines.
			get {
				return _SEQ_UP_POSITION_4;
			}
			set {
				_SEQ_UP_POSITION_4.UShortVal = value.UShortVal;
			}
		}
		[Category("CH5")]
		[Description("Select sequence-up time position for each power supply. Also used to turn supplies on and off asynchronously")]
		public Obderen2937TimePositionUpRegModel SEQ_UP_POSITION_5_OBDEREN2937 {
			get { return _SEQ_UP_POSITION_5; }
			set { _SEQ_UP_POSITION_5.UShortVal = value.UShortVal; }
		}

		[Category("CH6")]
		[Description("Select sequence-up time position for each power supply. Also used to turn supplies on and off asynchronously")]
		public Obderen2937TimePositionUpRegModel SEQ_UP_POSITION_6_OBDEREN2937 {
			get {return _SEQ_UP_POSITION_6;}
			set {_SEQ_UP_POSITION_6.UShortVal = value.UShortVal;}
		}

		[Category("CH1")]
		[Description("Select sequence-down time position for each power supply. Also select which Vn inputs receive active pulldown when the respective enable outputs are low.")]
		public Obderen2937TimePositionDownRegModel SEQ_DOWN_POSITION_1_OBDEREN2937 {
			get { return _SEQ_DOWN_POSITION_1; }
			set { _SEQ_DOWN_POSITION_1.UShortVal = value.UShortVal; }
		}

		[Category("CH2")]
		[Description("Select sequence-down time position for each power supply. Also select which Vn inputs receive active pulldown when the respective enable outputs are low.")]
		public Obderen2937TimePositionDownRegModel SEQ_DOWN_POSITION_2_OBDEREN2937 {
			get { return _SEQ_DOWN_POSITION_2; }
			set { _SEQ_DOWN_POSITION_2.UShortVal = value.UShortVal; }
		}

		[Category("CH3")]
		[Description("Select sequence-down time position for each power supply. Also select which Vn inputs receive active pulldown when the respective enable outputs are low.")]
		public Obderen2937TimePositionDownRegModel SEQ_DOWN_POSITION_3_OBDEREN2937 {
			get { return _SEQ_DOWN_POSITION_3; }
			set { _SEQ_DOWN_POSITION_3.UShortVal = value.UShortVal; }
		}

		[Category("CH4")]
		[Description("Select sequence-down time position for each power supply. Also select which Vn inputs receive active pulldown when the respective enable outputs are low.")]
		public Obderen2937TimePositionDownRegModel SEQ_DOWN_POSITION_4_OBDEREN2937 {
			get { return _SEQ_DOWN_POSITION_4; }
			set { _SEQ_DOWN_POSITION_4.UShortVal = value.UShortVal; }
		}

		[Category("CH5")]
		[Description("Select sequence-down time position for each power supply. Also select which Vn inputs receive active pulldown when the respective enable outputs are low.")]
		public Obderen2937TimePositionDownRegModel SEQ_DOWN_POSITION_5_OBDEREN2937 {
			get { return _SEQ_DOWN_POSITION_5; }
			set { _SEQ_DOWN_POSITION_5.UShortVal = value.UShortVal; }
		}

		[Category("CH6")]
		[Description("Select sequence-down time position for each power supply. Also select which Vn inputs receive active pulldown when the respective enable outputs are low.")]
		public Obderen2937TimePositionDownRegModel SEQ_DOWN_POSITION_6_OBDEREN2937 {
			get { return _SEQ_DOWN_POSITION_6; }
			set { _SEQ_DOWN_POSITION_6.UShortVal = value.UShortVal; }
		}


		[Category("Voltage Monitor")]
		[SortedProperty(20)]
		[Description("Select which channel’s comparator UV/OV outputs are AND’d into the RST output. Also determines the RST assertion delay.")]
		public Obderen2937RstConfigRegModel RSTB_CONFIG_OBDEREN2937 {
			get { return _rstb_config; }
			set { _rstb_config.UShortVal = value.UShortVal; }
		}

		



		[Category("Status -- StatusFaults")]
		[Description("Configure fault response due to sequence-up/down and RST faults.")]
		[SortedProperty(32)]
		[PmBusStatus]
		[PmBusReadOnly]
		public Obderen2937StatusFaultResponseRegModel STATUS_FAULT_RESPONSE_OBDEREN2937 {
			get { return _status_fault_response; }
			set { _status_fault_response.UShortVal = value.UShortVal; }
		}


		[Category("Status")]
		[Description("")]
		[SortedProperty(32)]
		[PmBusStatus]
		[PmBusReadOnly]
		public Obderen2937StatusOnOffControlRegModel STATUS_ON_OFF_CONTROL_OBDEREN2937 {
			get { return _status_on_off_control; }
			set { _status_on_off_control.UShortVal = value.UShortVal; }
		}


		[Category("Fault")]
		[Description("Configure fault response due to sequence-up/down and RST faults.")]
		[SortedProperty(32)]
		public Obderen2937FaultResponseRegModel FAULT_RESPONSE_OBDEREN2937 {
			get {return _fault_response;}
			set {_fault_response.UShortVal = value.UShortVal;}
		}

	

		[Category("Status -- StatusFaults")]
		[SortedProperty(34)]
		[Description("Historical voltage monitor and RST status.")]
		[PmBusReadOnly]
		public Obderen2937MonitorStatusHistoryRegModel MONITOR_STATUS_HISTORY_OBDEREN2937 {
			get { return _monitor_status_history; }
			set { _monitor_status_history.UShortVal = value.UShortVal; }
		}

		[Category("Status -- StatusFaults")]
		[SortedProperty(33)]
		[Description("Summary of faults and status.")]
		[PmBusReadOnly]
		[PmBusStatus]
		public Obderen2937StatusWordRegModel STATUS_INFORMATION_OBDEREN2937 {
			// Backed by the StatusInformation field rather than an underscored field. The setter
			// writes through to that same instance.
			get { return StatusInformation; }
			set { StatusInformation.UShortVal = value.UShortVal; }
		}

		[Category("Memory/Info/Debug")]
		[PmBusUserCommand]
		[SortedProperty(44)]
		[Description("Select sequencing break points")]
		public Obderen2937BreakpointRegModel BREAK_POINT_OBDEREN2937 {
			get { return _break_point; }
			set { _break_point.UShortVal = value.UShortVal; }
		}

		[Category("Status -- Memory/Info/Debug")]
		[PmBusStatus]
		[PmBusReadOnly]
		[PmBusUserCommand]
		[SortedProperty(43)]
		[Description("Time position counter value (up and down). Also used for I2C stepping the controller through time positions")]
		public Obderen2937TimePositionCountRegModel SEQ_POSITION_COUNT_OBDEREN2937 {
			get { return _seqPositionCount; }
			set { _seqPositionCount.UShortVal = value.UShortVal; }
		}


		[Category("Status -- StatusFaults")]
		[PmBusStatus]
		[PmBusReadOnly]
		[PmBusUserCommand]
		[SortedProperty(36)]
		[Description("Read back initial fault history word")]
		public Obderen2937MonitorStatusHistoryRegModel MONITOR_BACKUP_OBDEREN2937 {
			get { return _monitor_backup; }
			set { _monitor_backup.UShortVal = value.UShortVal; }
		}


		[Category("Status -- StatusFaults")]
		[PmBusStatus]
		[PmBusReadOnly]
		[PmBusUserCommand]
		[SortedProperty(37)]
		[Description("Present voltage monitor and RST status")]
		public Obderen2937MonitorStatusRegModel MONITOR_STATUS_OBDEREN2937 {
			get { return _monitor_status; }
			set { _monitor_status.UShortVal = value.UShortVal; }
		}


		[Category("Memory/Info/Debug")]
		[PmBusUserCommand]
		[PropertyDisable]
		[SortedProperty(42)]
		[Description("Read only. Contains ‘h2937")]
		public HexWordRegModel DEVICE_ID_OBDEREN2937 {
			get { return _deviceId; }
		}


		[Category("Memory/Info/Debug")]
		[PmBusUserCommand]
		[SortedProperty(38)]
		[Description("Contains lock key code and lock bit to prevent accidental changes")]
		public Obderen2937WriteProtectRegModel WRITE_PROTECTION_OBDEREN2937 {
			// The write-protection register the user can set. The status counterpart below is a
			// separate register marked read-only.
			get { return _write_protection; }
			set { _write_protection.UShortVal = value.UShortVal; }
		}

		[Category("Status")]
		[PmBusStatus]
		[PmBusReadOnly]
		[SortedProperty(32)]
		[Description("Contains lock key code and lock bit to prevent accidental changes")]
		public Obderen2937StatusWriteProtectRegModel STATUS_WRITE_PROTECTION_OBDEREN2937 {
			get { return _statusWriteProtection; }
			set { _statusWriteProtection.UShortVal = value.UShortVal; }
		}

		[Category("Memory/Info/Debug")]
		[PmBusUserCommand]
		[SortedProperty(41)]
		[Description("Contains factory special lot number")]
		public HexWordRegModel SPECIAL_LOT_OBDEREN2937 {
			// Plain HexWordRegModel, the same type as the device-id register, but with a setter.
			get { return _specialLot; }
			set { _specialLot.UShortVal = value.UShortVal; }
		}

		[Category("CH1")]
		[Description("Encode high and low thresholds")]
		public Obderen2937VThresholdRegModel V_THRESHOLD_1_OBDEREN2937 {
			get { return _v_threshold_1; }
			set { _v_threshold_1.UShortVal = value.UShortVal; }
		}

		[Category("CH2")]
		[Description("Encode high and low thresholds")]
		public Obderen2937VThresholdRegModel V_THRESHOLD_2_OBDEREN2937 {
			get { return _v_threshold_2; }
			set { _v_threshold_2.UShortVal = value.UShortVal; }
		}

		[Category("CH3")]
		[Description("Encode high and low thresholds")]
		public Obderen2937VThresholdRegModel V_THRESHOLD_3_OBDEREN2937 {
			get {return _v_threshold_3;}
			set {_v_threshold_3.UShortVal = value.UShortVal;}
		}

		[Category("CH4")]
		[Description("Encode high and low thresholds")]
		public Obderen2937VThresholdRegModel V_THRESHOLD_4_OBDEREN2937 {
			get { return _v_threshold_4; }
			set { _v_threshold_4.UShortVal = value.UShortVal; }
		}

		[Category("CH5")]
		[Description("Encode high and low thresholds")]
		public Obderen2937VThresholdRegModel V_THRESHOLD_5_OBDEREN2937 {
			get { return _v_threshold_5; }
			set { _v_threshold_5.UShortVal = value.UShortVal; }
		}

		[Category("CH6")]
		[Description("Encode high and low thresholds")]
		public Obderen2937VThresholdRegModel V_THRESHOLD_6_OBDEREN2937 {
			get { return _v_threshold_6; }
			set { _v_threshold_6.UShortVal = value.UShortVal; }
		}

		[Description("ON pin and communication bus directed sequence-on/off control settings.")]
		public Obderen2937OnOffControlRegModel ON_OFF_CONTROL_OBDEREN2937 {
			get {return _on_off_control;}
			set {_on_off_control.UShortVal = value.UShortVal;}
		}
		#endregion
		
		/// <summary>
		/// Returns the field itself, so callers see the same instances as the typed properties. It
		/// is null if no registers have been created yet.
		/// </summary>
		public override RegisterModelBase[] Registers {
			get { return _registers; }
		}

		/// <summary>
		/// The only public way to construct this class. It attaches the bag and immediately creates
		/// the registers, so every property is non-null on return.
		/// </summary>
		public static Obderen2937ChipModel BuildModelFromBag(PagePropertyBag bag) {
			var result = new Obderen2937ChipModel(bag);
			result.createRegisters();
			return result;
		}

		/// <summary>
		/// Builds the map on first call, which also creates the registers if needed, then looks the
		/// register up by instance. A register not in the map makes the indexer throw
		/// KeyNotFoundException. This includes an instance left over from before a ConnectToPropBag
		/// rebuild.
		/// </summary>
		public override string GetRegCategory(RegisterModelBase model) {
			createCategories();
			return _registerCategories[model];
		}

		#region Methods for VisualHint 

		/// <summary>
		/// reset the PropBag after its ready for the chip model
		/// </summary>
		/// <param name="bag"></param>
		public override void ConnectToPropBag(PagePropertyBag bag) {
			// Reconnecting to the bag already attached does nothing, so the existing registers and
			// the values inside them are kept.
			if(GetChipBag != bag) {
				setChipBag(bag);
				// Clearing the flag is what lets createRegisters run again. Without it, the old
				// registers would stay bound to the previous bag. The category map is cleared
				// too, so it is rebuilt for the new register instances.
				_createdRegisters = false;
				_registerCategories = null;
				// createRegisters now runs doCreateRegisters again, so every field and the
				// Registers array point at new instances built for the new bag.
				createRegisters();
			}

		}

		public int GetChanNum(RegisterModelBase regModel) {
			// Reads the command code from the register's Fvp and casts it to eObderen2937Command.
			// Only the twelve sequence-position commands are matched, each pair giving a
			// zero-based channel index; for example SEQ_DOWN_POSITION_4 gives 3. Every other
			// register, including the timer and threshold registers, falls to the default and
			// yields 0, the same index as channel 1.
			switch((eObderen2937Command)regModel.Fvp.PmbusCommand.Command) {
				case eObderen2937Command.SEQ_UP_POSITION_1_OBDEREN2937:
				case eObderen2937Command.SEQ_DOWN_POSITION_1_OBDEREN2937:
					return 0;
				case eObderen2937Command.SEQ_UP_POSITION_2_OBDEREN2937:
				case eObderen2937Command.SEQ_DOWN_POSITION_2_OBDEREN2937:
					return 1;
				case eObderen2937Command.SEQ_UP_POSITION_3_OBDEREN2937:
				case eObderen2937Command.SEQ_DOWN_POSITION_3_OBDEREN2937:
					return 2;
				case eObderen2937Command.SEQ_UP_POSITION_4_OBDEREN2937:
				case eObderen2937Command.SEQ_DOWN_POSITION_4_OBDEREN2937:
					return 3;
				case eObderen2937Command.SEQ_UP_POSITION_5_OBDEREN2937:
				case eObderen2937Command.SEQ_DOWN_POSITION_5_OBDEREN2937:
					return 4;
				case eObderen2937Command.SEQ_UP_POSITION_6_OBDEREN2937:
				case eObderen2937Command.SEQ_DOWN_POSITION_6_OBDEREN2937:
					return 5;
				default:
					return 0;
			}
		}
		/// <summary>
		/// chan is zero-based, from 0 to 5; any other value throws ArgumentOutOfRangeException. The
		/// registers are read through the public properties, so the bundle holds whatever instances
		/// this model currently has.
		/// </summary>
		public SequenceParams GetSequenceParams(int chan) {
			switch(chan) {
				case 0:
					return new SequenceParams(
						SEQ_UP_POSITION_1_OBDEREN2937,
						TON_TIMERS_1_OBDEREN2937,
						TOFF_TIMERS_1_OBDEREN2937,
						SEQ_DOWN_POSITION_1_OBDEREN2937);
				case 1:
					return new SequenceParams(
						SEQ_UP_POSITION_2_OBDEREN2937,
						TON_TIMERS_2_OBDEREN2937,
						TOFF_TIMERS_2_OBDEREN2937,
						SEQ_DOWN_POSITION_2_OBDEREN2937);
				case 2:
					return new SequenceParams(
						SEQ_UP_POSITION_3_OBDEREN2937,
						TON_TIMERS_3_OBDEREN2937,
						TOFF_TIMERS_3_OBDEREN2937,
						SEQ_DOWN_POSITION_3_OBDEREN2937);
				case 3:
					return new SequenceParams(
						SEQ_UP_POSITION_4_OBDEREN2937,
						TON_TIMERS_4_OBDEREN2937,
						TOFF_TIMERS_4_OBDEREN2937,
						SEQ_DOWN_POSITION_4_OBDEREN2937);
				case 4:
					return new SequenceParams(
						SEQ_UP_POSITION_5_OBDEREN2937,
						TON_TIMERS_5_OBDEREN2937,
						TOFF_TIMERS_5_OBDEREN2937,
						SEQ_DOWN_POSITION_5_OBDEREN2937);
				case 5:
					return new SequenceParams(
						SEQ_UP_POSITION_6_OBDEREN2937,
						TON_TIMERS_6_OBDEREN2937,
						TOFF_TIMERS_6_OBDEREN2937,
						SEQ_DOWN_POSITION_6_OBDEREN2937);
				default:
					throw new ArgumentOutOfRangeException("chan");
			}
		}

		/// <summary>
		/// A channel counts as sequenced only when both its up and down positions are nonzero. For
		/// example, up 3 with down 0 gives false. Any register that GetChanNum does not match maps
		/// to index 0, so passing one checks channel 1's positions.
		/// </summary>
		public bool IsChannelSequenced(RegisterModelBase regModel) {
			var sp = GetSequenceParams(GetChanNum(regModel));
			return (sp.TpUp.seq_up_position != 0) && (sp.TpDown.seq_down_position != 0);
		}

		#endregion


		/// <summary>
		/// Hook called at the end of createCategories, after all base entries exist. An override
		/// adding a register that is already present makes Dictionary.Add throw ArgumentException.
		/// </summary>
		protected virtual void doAppendCategories() { }

        /// <summary>
        /// Idempotent entry point that every caller uses. The flag check stops a second call from
        /// replacing instances that the grid and the category map already refer to.
        /// </summary>
        protected void createRegisters() {
            if(_createdRegisters)
                return;

            doCreateRegisters();
            _createdRegisters = true;
        }

        /// <summary>
        /// Creates a fresh instance for each register from the pair getPmbusFieldValuePair returns
        /// for its command, then lists them all in _registers. It does not check _createdRegisters,
        /// so it should only be reached through createRegisters.
        /// </summary>
        protected virtual void doCreateRegisters() {
            _on_off_control = new Obderen2937OnOffControlRegModel(getPmbusFieldValuePair(CltPmbusCommand.ON_OFF_CONTROL_OBDEREN2937));
			_SEQ_UP_POSITION_1 = new Obderen2937TimePositionUpRegModel(getPmbusFieldValuePair(CltPmbusCommand.SEQ_UP_POSITION_1_OBDEREN2937));
			_SEQ_UP_POSITION_2 = new Obderen2937TimePositionUpRegModel(getPmbusFieldValuePair(CltPmbusCommand.SEQ_UP_POSITION_2_OBDEREN2937));
			_SEQ_UP_POSITION_3 = new Obderen2937TimePositionUpRegModel(getPmbusFieldValuePair(CltPmbusCommand.SEQ_UP_POSITION_3_OBDEREN2937));
			_SEQ_UP_POSITION_4 = new Obderen2937TimePositionUpRegModel(getPmbusFieldValuePair(CltPmbusCommand.SEQ_UP_POSITION_4_OBDEREN2937));
			_SEQ_UP_POSITION_5 = new Obderen2937TimePositionUpRegModel(getPmbusFieldValuePair(CltPmbusCommand.SEQ_UP_POSITION_5_OBDEREN2937));
			_SEQ_UP_POSITION_6 = new Obderen2937TimePositionUpRegModel(getPmbusFieldValuePair(CltPmbusCommand.SEQ_UP_POSITION_6_OBDEREN2937));
			_ton_timers_1 = new Obderen2937TonTimersRegModel(getPmbusFieldValuePair(CltPmbusCommand.TON_TIMERS_1_OBDEREN2937));
			_ton_timers_2 = new Obderen2937TonTimersRegModel(getPmbusFieldValuePair(CltPmbusCommand.TON_TIMERS_2_OBDEREN2937));
			_ton_timers_3 = new Obderen2937TonTimersRegModel(getPmbusFieldValuePair(CltPmbusCommand.TON_TIMERS_3_OBDEREN2937));
			_ton_timers_4 = new Obderen2937TonTimersRegModel(getPmbusFieldValuePair(CltPmbusCommand.TON_TIMERS_4_OBDEREN2937));
			_ton_timers_5 = new Obderen2937TonTimersRegModel(getPmbusFieldValuePair(CltPmbusCommand.TON_TIMERS_5_OBDEREN2937));
			_ton_timers_6 = new Obderen2937TonTimersRegModel(getPmbusFieldValuePair(CltPmbusCommand.TON_TIMERS_6_OBDEREN2937));
			// _v_range must be assigned before the threshold registers below, because each of them
			// receives this instance. Moving it after them would hand them null on first build, or
			// the previous bag's range register on a rebuild.
			_v_range = new Obderen2937VRangeRegModel(getPmbusFieldValuePair(CltPmbusCommand.V_RANGE_OBDEREN2937));

			// A single coefficient object, built from three number pairs, is shared by all six
			// threshold registers.
			var thCoefs = new Obderen2937ThresholdCoefs(
				50f, 0.9f,
				100f, 0.45f,
				250f, 0.18f);

			// The second argument is the zero-based channel index, 0 for channel 1 up to 5 for
			// channel 6, the same numbering GetChanNum uses.
			_v_threshold_1 = new Obderen2937VThresholdRegModel(getPmbusFieldValuePair(CltPmbusCommand.V_THRESHOLD_1_OBDEREN2937), 0, thCoefs, _v_range);
			_v_threshold_2 = new Obderen2937VThresholdRegModel(getPmbusFieldValuePair(CltPmbusCommand.V_THRESHOLD_2_OBDEREN2937), 1, thCoefs, _v_range);
			_v_threshold_3 = new Obderen2937VThresholdRegModel(getPmbusFieldValuePair(CltPmbusCommand.V_THRESHOLD_3_OBDEREN2937), 2, thCoefs, _v_range);
			_v_threshold_4 = new Obderen2937VThresholdRegModel(getPmbusFieldValuePair(CltPmbusCommand.V_THRESHOLD_4_OBDEREN2937), 3, thCoefs, _v_range);
			_v_threshold_5 = new Obderen2937VThresholdRegModel(getPmbusFieldValuePair(CltPmbusCommand.V_THRESHOLD_5_OBDEREN2937), 4, thCoefs, _v_range);
			_v_threshold_6 = new Obderen2937VThresholdRegModel(getPmbusFieldValuePair(CltPmbusCommand.V_THRESHOLD_6_OBDEREN2937), 5, thCoefs, _v_range);
			_rstb_config = new Obderen2937RstConfigRegModel(getPmbusFieldValuePair(CltPmbusCommand.RSTB_CONFIG_OBDEREN2937));
			_SEQ_DOWN_POSITION_1 = new Obderen2937TimePositionDownRegModel(getPmbusFieldValuePair(CltPmbusCommand.SEQ_DOWN_POSITION_1_OBDEREN2937));
			_SEQ_DOWN_POSITION_2 = new Obderen2937TimePositionDownRegModel(getPmbusFieldValuePair(CltPmbusCommand.SEQ_DOWN_POSITION_2_OBDEREN2937));
			_SEQ_DOWN_POSITION_3 = new Obderen2937TimePositionDownRegModel(getPmbusFieldValuePair(CltPmbusCommand.SEQ_DOWN_POSITION_3_OBDEREN2937));
			_SEQ_DOWN_POSITION_4 = new Obderen2937TimePositionDownRegModel(getPmbusFieldValuePair(CltPmbusCommand.SEQ_DOWN_POSITION_4_OBDEREN2937));
			_SEQ_DOWN_POSITION_5 = new Obderen2937TimePositionDownRegModel(getPmbusFieldValuePair(CltPmbusCommand.SEQ_DOWN_POSITION_5_OBDEREN2937));
			_SEQ_DOWN_POSITION_6 = new Obderen2937TimePositionDownRegModel(getPmbusFieldValuePair(CltPmbusCommand.SEQ_DOWN_POSITION_6_OBDEREN2937));
			_toff_timers_1 = new Obderen2937ToffTimersRegModel(getPmbusFieldValuePair(CltPmbusCommand.TOFF_TIMERS_1_OBDEREN2937));
			_toff_timers_2 = new Obderen2937ToffTimersRegModel(getPmbusFieldValuePair(CltPmbusCommand.TOFF_TIMERS_2_OBDEREN2937));
			_toff_timers_3 = new Obderen2937ToffTimersRegModel(getPmbusFieldValuePair(CltPmbusCommand.TOFF_TIMERS_3_OBDEREN2937));
			_toff_timers_4 = new Obderen2937ToffTimersRegModel(getPmbusFieldValuePair(CltPmbusCommand.TOFF_TIMERS_4_OBDEREN2937));
			_toff_timers_5 = new Obderen2937ToffTimersRegModel(getPmbusFieldValuePair(CltPmbusCommand.TOFF_TIMERS_5_OBDEREN2937));
			_toff_timers_6 = new Obderen2937ToffTimersRegModel(getPmbusFieldValuePair(CltPmbusCommand.TOFF_TIMERS_6_OBDEREN2937));
			_fault_response = new Obderen2937FaultResponseRegModel(getPmbusFieldValuePair(CltPmbusCommand.FAULT_RESPONSE_OBDEREN2937));
			_status_fault_response = new Obderen2937StatusFaultResponseRegModel(getPmbusFieldValuePair(CltPmbusCommand.STATUS_FAULT_RESPONSE_OBDEREN2937));
			_status_on_off_control = new Obderen2937StatusOnOffControlRegModel(getPmbusFieldValuePair(CltPmbusCommand.STATUS_ON_OFF_CONTROL_OBDEREN2937));
			StatusInformation = new Obderen2937StatusWordRegModel(getPmbusFieldValuePair(CltPmbusCommand.STATUS_INFORMATION_OBDEREN2937));
			_monitor_status_history = new Obderen2937MonitorStatusHistoryRegModel(getPmbusFieldValuePair(CltPmbusCommand.MONITOR_STATUS_HISTORY_OBDEREN2937));
			_monitor_backup = new Obderen2937MonitorStatusHistoryRegModel(getPmbusFieldValuePair(CltPmbusCommand.MONITOR_BACKUP_OBDEREN2937));
			_monitor_status = new Obderen2937MonitorStatusRegModel(getPmbusFieldValuePair(CltPmbusCommand.MONITOR_STATUS_OBDEREN2937));
			_write_protection = new Obderen2937WriteProtectRegModel(getPmbusFieldValuePair(CltPmbusCommand.WRITE_PROTECTION_OBDEREN2937));
			_statusWriteProtection = new Obderen2937StatusWriteProtectRegModel(getPmbusFieldValuePair(CltPmbusCommand.STATUS_WRITE_PROTECTION_OBDEREN2937));
			_specialLot = new HexWordRegModel(getPmbusFieldValuePair(CltPmbusCommand.SPECIAL_LOT_OBDEREN2937));
			// Built the same way as _specialLot. Only the property above decides that this one has
			// no setter.
			_deviceId = new HexWordRegModel(getPmbusFieldValuePair(CltPmbusCommand.DEVICE_ID_OBDEREN2937));
			_seqPositionCount = new Obderen2937TimePositionCountRegModel(getPmbusFieldValuePair(CltPmbusCommand.SEQ_POSITION_COUNT_OBDEREN2937));
			_break_point = new Obderen2937BreakpointRegModel(getPmbusFieldValuePair(CltPmbusCommand.BREAK_POINT_OBDEREN2937));

			// Holds 46 entries, one per register created above, each appearing once. This order is
			// what Registers exposes, and it differs from the field declaration order.
			_registers = new RegisterModelBase[] { _on_off_control, _SEQ_UP_POSITION_1, _SEQ_UP_POSITION_2,
											 _SEQ_UP_POSITION_3, _SEQ_UP_POSITION_4, _SEQ_UP_POSITION_5,
											 _SEQ_UP_POSITION_6, _ton_timers_1, _ton_timers_2,
											 _ton_timers_3, _ton_timers_4, _ton_timers_5,
											 _ton_timers_6, _v_threshold_1, _v_threshold_2,
											 _v_threshold_3, _v_threshold_4, _v_threshold_5,
											 _v_threshold_6, _v_range, _rstb_config, _SEQ_DOWN_POSITION_1,
											 _SEQ_DOWN_POSITION_2, _SEQ_DOWN_POSITION_3, _SEQ_DOWN_POSITION_4, 
											 _SEQ_DOWN_POSITION_5, _SEQ_DOWN_POSITION_6,_toff_timers_1, 
											 _toff_timers_2, _toff_timers_3, _toff_timers_4, 
											 _toff_timers_5, _toff_timers_6, _fault_response, 
											 StatusInformation, _monitor_status_history, _monitor_backup, 
											 _monitor_status, _write_protection, _specialLot,
											 _deviceId, _seqPositionCount, _break_point, _statusWriteProtection,
											 _status_fault_response, _status_on_off_control
			};
        }

		#region SeqParam class
		/// <summary>
		/// Read-only bundle of one channel's four sequencing registers, as assembled by
		/// GetSequenceParams. Its properties have getters only, so the registers it holds cannot be
		/// swapped after construction.
		/// </summary>
		public class SequenceParams {
			private Obderen2937TimePositionUpRegModel _tpUp;
			private Obderen2937TonTimersRegModel _tonTimers;
			private Obderen2937ToffTimersRegModel _toffTimers;
			private Obderen2937TimePositionDownRegModel _tpDown;

			public SequenceParams(
									Obderen2937TimePositionUpRegModel tpUp,
									Obderen2937TonTimersRegModel tonTimers,
									Obderen2937ToffTimersRegModel toffTimers,
									Obderen2937TimePositionDownRegModel tpDown) {
				// Arguments are stored as given, with no null checks, so a bundle built before the
				// registers exist holds nulls.
				_tpUp = tpUp;
				_tonTimers = tonTimers;
				_toffTimers = toffTimers;
				_tpDown = tpDown;
			}

			public Obderen2937TimePositionDownRegModel TpDown {
				get {
					return _tpDown;
				}
			}

			public Obderen2937ToffTimersRegModel ToffTimers {
				get {
					return _toffTimers;
				}
			}

			public Obderen2937TonTimersRegModel TonTimers {
				get {
					return _tonTimers;
				}
			}

			public Obderen2937TimePositionUpRegModel TpUp {
				get {
					return _tpUp;
				}
			}
		}
		#endregion

		/// <summary>
		/// Calls createRegisters first so that every field used as a key is set, because
		/// Dictionary.Add throws on a null key. The body runs only while the map is null, so later
		/// calls return the map already built.
		/// </summary>
		private void createCategories() {
            createRegisters();
            if(_registerCategories == null) {
                _registerCategories = new Dictionary<RegisterModelBase, string>();
				// Grouped with CH1 even though its property carries no Category attribute.
				_registerCategories.Add(_on_off_control,"CH1");
				_registerCategories.Add(_SEQ_UP_POSITION_1, "CH1");
				_registerCategories.Add(_SEQ_UP_POSITION_2, "CH2");
				_registerCategories.Add(_SEQ_UP_POSITION_3, "CH3");
				_registerCategories.Add(_SEQ_UP_POSITION_4, "CH4");
				_registerCategories.Add(_SEQ_UP_POSITION_5, "CH5");
				_registerCategories.Add(_SEQ_UP_POSITION_6, "CH6");
				_registerCategories.Add(_ton_timers_1, "CH1");
				_registerCategories.Add(_ton_timers_2, "CH2");
				_registerCategories.Add(_ton_timers_3, "CH3");
				_registerCategories.Add(_ton_timers_4, "CH4");
				_registerCategories.Add(_ton_timers_5, "CH5");
				_registerCategories.Add(_ton_timers_6, "CH6");
				_registerCategories.Add(_v_threshold_1, "CH1");
				_registerCategories.Add(_v_threshold_2, "CH2");
				_registerCategories.Add(_v_threshold_3, "CH3");
				_registerCategories.Add(_v_threshold_4, "CH4");
				_registerCategories.Add(_v_threshold_5, "CH5");
				_registerCategories.Add(_v_threshold_6, "CH6");
				// The two configuration registers shared by all channels go to "Voltage Monitor"
				// instead of a CH group.
				_registerCategories.Add(_v_range, "Voltage Monitor");
				_registerCategories.Add(_rstb_config, "Voltage Monitor");
				_registerCategories.Add(_SEQ_DOWN_POSITION_1, "CH1");
				_registerCategories.Add(_SEQ_DOWN_POSITION_2, "CH2");
				_registerCategories.Add(_SEQ_DOWN_POSITION_3, "CH3");
				_registerCategories.Add(_SEQ_DOWN_POSITION_4, "CH4");
				_registerCategories.Add(_SEQ_DOWN_POSITION_5, "CH5");
				_registerCategories.Add(_SEQ_DOWN_POSITION_6, "CH6");
				_registerCategories.Add(_toff_timers_1, "CH1");
				_registerCategories.Add(_toff_timers_2, "CH2");
				_registerCategories.Add(_toff_timers_3, "CH3");
				_registerCategories.Add(_toff_timers_4, "CH4");
				_registerCategories.Add(_toff_timers_5, "CH5");
				_registerCategories.Add(_toff_timers_6, "CH6");
				// These five registers (fault response, status word, both history registers and
				// the present monitor status) are filed under "Status".
				_registerCategories.Add(_fault_response, "Status");
				_registerCategories.Add(StatusInformation, "Status");
				_registerCategories.Add(_monitor_status_history, "Status");
				_registerCategories.Add(_monitor_backup, "Status");
				_registerCategories.Add(_monitor_status, "Status");
				// The user-set write-protection register goes to "Memory/Info/Debug", while its
				// status counterpart a few lines below goes to "Status".
				_registerCategories.Add(_write_protection, "Memory/Info/Debug");
				_registerCategories.Add(_specialLot, "Memory/Info/Debug");
				_registerCategories.Add(_deviceId, "Memory/Info/Debug");
				_registerCategories.Add(_seqPositionCount, "Memory/Info/Debug");
				_registerCategories.Add(_break_point, "Memory/Info/Debug");
				_registerCategories.Add(_status_fault_response, "Status");
				_registerCategories.Add(_status_on_off_control, "Status");
				_registerCategories.Add(_statusWriteProtection, "Status");
                // Subclass entries are added last and inside the null check, so they are added
                // once for each fresh map.
                doAppendCategories();
            }
        }
    }
}
