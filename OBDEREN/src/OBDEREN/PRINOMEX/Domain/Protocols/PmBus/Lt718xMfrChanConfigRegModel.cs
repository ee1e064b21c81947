/*
 * Models the LT718x MFR channel configuration register as twelve one-bit flags at positions 11
 * down to 0, for display and editing in a property grid. The static constructor sets up each bit's
 * field definition. The instance constructor then passes the command name and the array from
 * buildFieldDefinitions to the base. Each property reads or writes its bit in the instance's
 * dataValue through the shared definition. The SortedProperty numbers 1 to 12 list the flags from
 * the highest bit to the lowest, the same order as the definition array.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using VisualHint.SmartPropertyGrid;

    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class Lt718xMfrChanConfigRegModel : RegisterModelLongFieldsBase
    {
        /// <summary>
        /// A null fvp passes a null name instead of dereferencing PmbusCommand, and fvp itself is
        /// still forwarded as null.
        /// </summary>
        public Lt718xMfrChanConfigRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, buildFieldDefinitions())
        {
        }

        /// <summary>
        /// One field definition per bit, static and shared by all instances; these hold positions
        /// only, never values.
        /// </summary>
        private static FieldDefLong _topDriveStrength;
        private static FieldDefLong _enableOvPgood;
        private static FieldDefLong _enableTransitionPgood;
        private static FieldDefLong _polyphaseFollowerEnable;
        private static FieldDefLong _enableShareClockPulldown;
        private static FieldDefLong _enableActivePulldown;
        private static FieldDefLong _enableFaultPinLogging;
        private static FieldDefLong _disableRunLow;
        private static FieldDefLong _shortCycle;
        private static FieldDefLong _shareClockControl;
        private static FieldDefLong _noGpiobAlertb;
        private static FieldDefLong _disableVoutDecayLimit;
        /// <summary>
        /// Holds the array handed to the base and is reassigned each time an instance is built.
        /// </summary>
        private static FieldDefLong[] _fieldDefinitions;

        /// <summary>
        /// Radio buttons for the two-member enum: Low (0) shows the reduced EMI label and High (1)
        /// shows the increased efficiency label.
        /// </summary>
        [PropertyFeel("radiobutton"), PropertyValueDisplayedAs(true, new object[] { eTopSwitchDriveStrength.Low, "0x00 (Low -- Reduced EMI mode)", eTopSwitchDriveStrength.High, "0x01 (High -- Increased efficiency mode)" }), SortedProperty(1), PropertyLook(typeof(PropertyRadioButtonLook))]
        public eTopSwitchDriveStrength TOP_SWITCH_DRIVE_STRENGTH
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                _topDriveStrength.GetValueAsEnum<eTopSwitchDriveStrength>(dataValue);
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                _topDriveStrength.SetValueAsEnum<eTopSwitchDriveStrength>(dataValue, value);
        }

        /// <summary>
        /// Per the labels, a set bit means PGOOD is not pulled down when VOUT exceeds OV, and a
        /// clear bit means it is.
        /// </summary>
        [PropertyFeel("checkbox"), SortedProperty(2), PropertyValueDisplayedAs("0x1 (Do NOT pulldown on PGOOD when VOUT > OV)", "0x0 (Pulldown on PGOOD when VOUT > OV)"), PropertyLook(typeof(PropertyCheckboxLook))]
        public bool ENABLE_OV_PGOOD
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                _enableOvPgood.GetValueAsBool(dataValue);
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                _enableOvPgood.SetValueAsBool(dataValue, value);
        }

        [SortedProperty(3), PropertyFeel("checkbox"), PropertyLook(typeof(PropertyCheckboxLook)), PropertyValueDisplayedAs("0x1 (Pulldown on PGOOD during output transitions)", "0x0 (Do NOT pulldown on PGOOD during output transitions)")]
        public bool ENABLE_TRANSITION_PGOOD
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                _enableTransitionPgood.GetValueAsBool(dataValue);
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                _enableTransitionPgood.SetValueAsBool(dataValue, value);
        }

        /// <summary>
        /// The label warns against setting this bit with the ITH pin tied high. Nothing here
        /// enforces that, and the setter writes whatever value it is given.
        /// </summary>
        [PropertyValueDisplayedAs("0x1 (Polyphase follower mode enabled.  Do NOT set this when ITH pin is tied high)", "0x0 (Polyphase follower mode disabled)"), SortedProperty(4), PropertyFeel("checkbox"), PropertyLook(typeof(PropertyCheckboxLook))]
        public bool POLYPHASE_FOLLOWER_ENABLE
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                _polyphaseFollowerEnable.GetValueAsBool(dataValue);
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                _polyphaseFollowerEnable.SetValueAsBool(dataValue, value);
        }

        [PropertyValueDisplayedAs("0x1 (Enable SHARE_CLK pulldown when VIN falls below VIN_OFF)", "0x0 (Do Not pull down on SHARE_CLK when VIN falls below VIN_OFF)"), PropertyFeel("checkbox"), PropertyLook(typeof(PropertyCheckboxLook)), SortedProperty(5)]
        public bool ENABLE_SHARE_CLOCK_PULLDOWN
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                _enableShareClockPulldown.GetValueAsBool(dataValue);
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                _enableShareClockPulldown.SetValueAsBool(dataValue, value);
        }

        /// <summary>
        /// Per the labels, a set bit selects a 200 Ohm output pulldown when off and during
        /// TOFF_FALL.
        /// </summary>
        [PropertyLook(typeof(PropertyCheckboxLook)), SortedProperty(6), PropertyValueDisplayedAs("0x1 (Enable 200Ohm output pulldown when off and during TOFF_FALL)", "0x0 (No active pulldown when turning off)"), PropertyFeel("checkbox")]
        public bool ENABLE_ACTIVE_PULLDOWN
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                _enableActivePulldown.GetValueAsBool(dataValue);
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                _enableActivePulldown.SetValueAsBool(dataValue, value);
        }

        [PropertyFeel("checkbox"), SortedProperty(7), PropertyValueDisplayedAs("0x1 (Enable fault logging of fault pin)", "0x0 (Disable fault logging of fault pin)"), PropertyLook(typeof(PropertyCheckboxLook))]
        public bool ENABLE_FAULT_PIN_LOGGING
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                _enableFaultPinLogging.GetValueAsBool(dataValue);
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                _enableFaultPinLogging.SetValueAsBool(dataValue, value);
        }

        /// <summary>
        /// Per the labels, a set bit stops the RUN pin being pulsed low on an OFF command.
        /// </summary>
        [PropertyValueDisplayedAs("0x1 (RUN pin is NOT pulsed low if commanded OFF)", "0x0 (RUN pin IS pulsed low if commanded OFF)"), SortedProperty(8), PropertyFeel("checkbox"), PropertyLook(typeof(PropertyCheckboxLook))]
        public bool DISABLE_RUN_LOW
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                _disableRunLow.GetValueAsBool(dataValue);
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                _disableRunLow.SetValueAsBool(dataValue, value);
        }

        [PropertyFeel("checkbox"), PropertyValueDisplayedAs("0x1 (Output will immediate off if commanded ON while waiting for TOFF_DELAY or TOFF_FALL)", "0x0 (output will NOT immediate off if commanded ON while waiting for TOFF_DELAY or TOFF_FALL)"), PropertyLook(typeof(PropertyCheckboxLook)), SortedProperty(9)]
        public bool SHORT_CYCLE
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                _shortCycle.GetValueAsBool(dataValue);
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                _shortCycle.SetValueAsBool(dataValue, value);
        }

        [PropertyValueDisplayedAs("0x1 (Output will be disabled if SHARE_CLOCK held low)", "0x0 (output will NOT be disabled if SHARE_CLOCK held low)"), PropertyFeel("checkbox"), PropertyLook(typeof(PropertyCheckboxLook)), SortedProperty(10)]
        public bool SHARE_CLOCK_CONTROL
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                _shareClockControl.GetValueAsBool(dataValue);
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                _shareClockControl.SetValueAsBool(dataValue, value);
        }

        /// <summary>
        /// Position 1; per the labels, a set bit keeps ALERT from being pulled low when GPIO is
        /// pulled low externally.
        /// </summary>
        [PropertyFeel("checkbox"), PropertyLook(typeof(PropertyCheckboxLook)), SortedProperty(11), PropertyValueDisplayedAs("0x1 (ALERT will NOT be pulled low if GPIO is pulled low externally)", "0x0 (ALERT WILL be pulled low if GPIO is pulled low externally)")]
        public bool NO_GPIOB_ALERTB
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                _noGpiobAlertb.GetValueAsBool(dataValue);
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                _noGpiobAlertb.SetValueAsBool(dataValue, value);
        }

        /// <summary>
        /// Position 0, the lowest field; a set bit drops the VOUT decay requirement for
        /// MFR_RETRY_TIME processing.
        /// </summary>
        [PropertyFeel("checkbox"), PropertyValueDisplayedAs("0x1 (Will DISABLE the VOUT decay value requirement for MFR_RETRY_TIME processing)", "0x0 (Will Enable the VOUT decay value requirement for MFR_RETRY_TIME processing)"), PropertyLook(typeof(PropertyCheckboxLook)), SortedProperty(12)]
        public bool DISABLE_VOUT_DECAY_LIMIT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                _disableVoutDecayLimit.GetValueAsBool(dataValue);
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                _disableVoutDecayLimit.SetValueAsBool(dataValue, value);
        }

        /// <summary>
        /// Replaces the base value text with an empty string whatever dataValue holds, so no single
        /// string summarises the twelve flags here.
        /// </summary>
        public override string ValueString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                "";
        }

        /// <summary>
        /// Returns the definitions ordered from position 11 to position 0, the same order as the
        /// SortedProperty numbers, and also keeps the array in _fieldDefinitions. Each call creates
        /// a new array, so each instance gets its own.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static FieldDefLong[] buildFieldDefinitions()
        {
            _fieldDefinitions = new[] { _topDriveStrength, _enableOvPgood, _enableTransitionPgood, _polyphaseFollowerEnable, _enableShareClockPulldown, _enableActivePulldown, _enableFaultPinLogging, _disableRunLow, _shortCycle, _shareClockControl, _noGpiobAlertb, _disableVoutDecayLimit };
            return _fieldDefinitions;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static Lt718xMfrChanConfigRegModel()
        {
            // Each pair is a position and width 1. Positions descend contiguously from 11 to 0,
            // leaving bits above 11 without a field.
            _topDriveStrength = new FieldDefLong(11, 1);
            _enableOvPgood = new FieldDefLong(10, 1);
            _enableTransitionPgood = new FieldDefLong(9, 1);
            _polyphaseFollowerEnable = new FieldDefLong(8, 1);
            _enableShareClockPulldown = new FieldDefLong(7, 1);
            _enableActivePulldown = new FieldDefLong(6, 1);
            _enableFaultPinLogging = new FieldDefLong(5, 1);
            _disableRunLow = new FieldDefLong(4, 1);
            _shortCycle = new FieldDefLong(3, 1);
            _shareClockControl = new FieldDefLong(2, 1);
            _noGpiobAlertb = new FieldDefLong(1, 1);
            _disableVoutDecayLimit = new FieldDefLong(0, 1);
        }

        /// <summary>
        /// A one-bit field can hold only 0 or 1, so every raw value maps to one of these two
        /// members.
        /// </summary>
        public enum eTopSwitchDriveStrength
        {
            Low = 0,
            High = 1
        }
    }
}
