/*
 * Describes one PMBus device model to the rest of the program as a single shared object. It lists
 * the commands the device supports, the datasheet default for each, how its status registers are
 * cleared, its fixed output-voltage exponent and the design-rule checks run against a
 * configuration. The static constructor builds the one instance, whose constructor fills the rule
 * list first and then the command list; both lists are handed out by reference through the
 * overridden properties. A nested static class carries attributes keyed by command name that set
 * grid descriptions, valid ranges and categories. myCreateCommandInfo registers command codes with
 * their defaults on a caller-supplied XmlDrivenCommandsBase.
 */
using System;
using System.Collections.Generic;
using OBDEREN.PRINOMEX.Domain;
using static OBDEREN.PRINOMEX.Domain.Protocols.PmBus.FieldValuePair;
using System.ComponentModel;
using PRINOMEX.Domain;
using PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Supplies the members overridden below for CustomAttributesDatasheetInfoCommandsBase; the
    /// attribute source it exposes is customAttrs, through CustomAttributeType.
    /// </summary>
    public class Lt7182SCommands :CustomAttributesDatasheetInfoCommandsBase 
    {
        /// <summary>
        /// Holds no data of its own: each static field is named after a command and is never
        /// assigned in this class, so only its attributes matter. The attributes give the property
        /// grid a description, a PropertyValidatorMinMax range (minimum, then maximum, as Single),
        /// categories and a sort position.
        /// </summary>
        protected static class customAttrs
        {
            [Description("Output voltage format control.  With the FENVANIX the VOUT_MODE exponent is fixed at -12.  This will change at a later date to -13")]
            public static Object VOUT_MODE;
            /// <summary>
            /// The 400 to 4000 bounds are in kHz, which spans the 400 kHz to 4 MHz of the
            /// description; the default of 1000 registered in myCreateCommandInfo lies inside it.
            /// </summary>
            [Description("This command selects the internal oscillator frequency in 100 kHz steps. The valid range is 400 kHz to 4 MHz. If the commanded frequency is not multiple of 100 kHz, the switcher will operate at the nearest multiple.")]
            [VisualHint.SmartPropertyGrid.PropertyValidator(typeof(VisualHint.SmartPropertyGrid.PropertyValidatorMinMax), new object[] { 400F, 4000F })]
            public static Object FREQUENCY_SWITCH;
            /// <summary>
            /// The 0 to 64000 bounds are milliseconds, so the upper bound is the 64 s ceiling of
            /// the description.
            /// </summary>
            [Description("The amount of time, in milliseconds, from when a start condition is received until the output voltage starts to rise.  The value is rounded down to the nearest 10us.  Valid values range from 0ms to 64s.")]
            [VisualHint.SmartPropertyGrid.PropertyValidator(typeof(VisualHint.SmartPropertyGrid.PropertyValidatorMinMax), new object[] { 0F, 64000F })]
            public static Object TON_DELAY;
            /// <summary>
            /// Uses the same millisecond bounds as TON_DELAY.
            /// </summary>
            [Description("The amount of time, in milliseconds, from when a stop condition is received until the output voltage starts to fall.  The value is rounded to the nearest 10us.  Valid values range from 0ms to 64s.")]
            [VisualHint.SmartPropertyGrid.PropertyValidator(typeof(VisualHint.SmartPropertyGrid.PropertyValidatorMinMax), new object[] { 0F, 64000F })]
            public static Object TOFF_DELAY;

            /// <summary>
            /// Category places the property under restart/retry, SecondCategory also lists it under
            /// the all-faults response group, SortedProperty(22) sets its position among sorted
            /// properties and PmBusUnitType marks the value as a time.
            /// </summary>
            [VisualHint.SmartPropertyGrid.PropertyValidator(typeof(VisualHint.SmartPropertyGrid.PropertyValidatorMinMax), new Object[] { (Single)2.0e-2, (Single)6.4e4 })]
            [Category("Preconditions for Restart/Retry")]
            [Description("This command sets the time in milliseconds between restarts if the fault response is to retry the controller at specified intervals. "+
          "This command value is used for all fault responses that require retry. The retry time starts once the fault has been detected by the offending channel. "+
          "Valid values are from 120ms to xx.xx seconds.  The internal timer has a resolution of x ms\n\n" + 
          "Note: The retry delay time is determined by the longer of the MFR_RETRY_DELAY command or the time required for the regulated output to decay below 12.5% of the programmed value. "+
          "If the natural decay time of the output is too long, it is possible to remove the voltage requirement of the MFR_RETRY_DELAY command by asserting bit 0 of MFR_CHAN_CONFIG."
          )]
               
          [OBDEREN.PRINOMEX.Domain.Protocols.PmBus.PmBusUnitType(OBDEREN.PRINOMEX.Domain.Protocols.PmBus.eUnitType.Time)]
          [OBDEREN.PRINOMEX.Domain.Protocols.PmBus.PmBusUserCommand()]
          [VisualHint.SmartPropertyGrid.SortedProperty(22)]
          [OBDEREN.PRINOMEX.Domain.SecondCategory(new string[] { "Fault Responses -- All StatusFaults" })]
           public static Object MFR_RETRY_DELAY_OBDEREN_PAGED;

            /// <summary>
            /// Carries the same kinds of attributes as MFR_RETRY_DELAY_OBDEREN_PAGED, but it is
            /// sorted at position 1 and secondarily grouped with on/off control and margining.
            /// </summary>
            [VisualHint.SmartPropertyGrid.PropertyValidator(typeof(VisualHint.SmartPropertyGrid.PropertyValidatorMinMax), new Object[] { (Single)4.0e-2, (Single)6.4e4 })]
            [Description("This command specifies the minimum RUN off time in milliseconds. This device will pull the RUN pin low for this length of time once a falling edge of RUN has been detected. Valid values are from 136ms to xx.xx seconds.  The internal timer has a resolution of x ms.")]
            [OBDEREN.PRINOMEX.Domain.Protocols.PmBus.PmBusUnitType(OBDEREN.PRINOMEX.Domain.Protocols.PmBus.eUnitType.Time)]
            [OBDEREN.PRINOMEX.Domain.Protocols.PmBus.PmBusUserCommand()]
            [VisualHint.SmartPropertyGrid.SortedProperty(1)]
            [OBDEREN.PRINOMEX.Domain.SecondCategory(new string[] { "On/Off Control and Margining" })]
            [Category("Preconditions for Restart/Retry")]
            public static Object MFR_RESTART_DELAY_OBDEREN_PAGED;


            /// <summary>
            /// Shares its 8000 ms upper bound with TON_MAX_FAULT_LIMIT; the default registered in
            /// myCreateCommandInfo is 0.
            /// </summary>
            [VisualHint.SmartPropertyGrid.PropertyValidator(typeof(VisualHint.SmartPropertyGrid.PropertyValidatorMinMax), new object[] { 0F, 8000F })]
            [Description("Sets an upper limit on how long the unit can attempt to power down the output without reaching 12.5% of the output voltage programmed at the time the unit is turned off.  A value of 7fff means that there is no limit and that the unit waits indefinitely for the output voltage to decay.")]
            public static Object TOFF_MAX_WARN_LIMIT;

            /// <summary>
            /// The 0.25 and 1300 bounds are the 0.25 ms minimum and the 1.3 s maximum fall time of
            /// the description; the registered default of 2 ms falls between them.
            /// </summary>
            [VisualHint.SmartPropertyGrid.PropertyValidator(typeof(VisualHint.SmartPropertyGrid.PropertyValidatorMinMax), new object[] { 0.25F, 1300F })]
            [Description("The TOFF_FALL command sets the time, in milliseconds, from the end of the turn-off delay time until the output voltage\r\n"+
             "is commanded to zero. It is the ramp time of the VOUT DAC. When the VOUT DAC is zero, the part will three-state.<br/>\r\n"+
             "The part will maintain the mode of operation programmed. For defined TOFF_FALL times, the user should set the part\r\n" +
             "to continuous conduction mode. Loading the max value indicates the part will ramp down at the slowest possible rate.\r\n" +
             "The minimum supported fall time is 0.25ms. A value less than 0.25ms will result in a 0.25ms ramp. The maximum\r\n"+
             "fall time is 1.3 seconds.<br/>\r\n"+
             "In discontinuous conduction mode, the controller will not draw current from the load and the fall time will be set by\r\n"+
             "the output capacitance and load current.")]
            public static Object TOFF_FALL;
            /// <summary>
            /// Only a description is attached, so this class gives OPERATION no range check; its
            /// registered default is the raw word 0x0080.
            /// </summary>
            [Description("The OPERATION command is used to turn the unit on and off in conjunction with the input from the RUN* pins. It is also used to cause the unit to set the output voltage to the upper or lower MARGIN VOLTAGEs. The unit stays in the commanded operating mode until a subsequent OPERATION command or change in the state of the RUN* pin instructs the device to change to another mode")]
            public static Object OPERATION;
            /// <summary>
            /// The grid accepts a setpoint from 0.1 V to 14.0 V, and VOUT_MAX just below goes up to
            /// 14.2 V. setupDesignRules separately adds a 3.8 V error bound on this and six other
            /// VOUT levels.
            /// </summary>
            [VisualHint.SmartPropertyGrid.PropertyValidator(typeof(VisualHint.SmartPropertyGrid.PropertyValidatorMinMax), new Object[] { (Single)0.1, (Single)14.0 })]
            public static Object VOUT_COMMAND;
            [VisualHint.SmartPropertyGrid.PropertyValidator(typeof(VisualHint.SmartPropertyGrid.PropertyValidatorMinMax), new Object[] { (Single)0.5, (Single)14.2 })]
            public static Object VOUT_MAX;
            [VisualHint.SmartPropertyGrid.PropertyValidator(typeof(VisualHint.SmartPropertyGrid.PropertyValidatorMinMax), new object[] { 0F, 6.5535E+19F })]
            public static Object IOUT_OC_FAULT_LIMIT;
            [VisualHint.SmartPropertyGrid.PropertyValidator(typeof(VisualHint.SmartPropertyGrid.PropertyValidatorMinMax), new object[] { 0F, 8000F })]
            public static Object TON_MAX_FAULT_LIMIT;
            /// <summary>
            /// TON_RISE may range from 0 to 2000 ms; its registered default is 1 ms.
            /// </summary>
            [VisualHint.SmartPropertyGrid.PropertyValidator(typeof(VisualHint.SmartPropertyGrid.PropertyValidatorMinMax), new object[] { 0F, 2000F })]
            public static Object TON_RISE;

            //IC Temperature Commands and Limits
            [Category("IC Temperature Commands and Limits")]
            public static Object OT_FAULT_LIMIT_GLOBAL;
            /// <summary>
            /// Like the field above it, carries only a Category, with no range or description,
            /// grouping the global temperature limits together.
            /// </summary>
            [Category("IC Temperature Commands and Limits")]
            public static Object OT_WARN_LIMIT_GLOBAL;
            [Category("IC Temperature Commands and Limits")]
            public static Object UT_FAULT_LIMIT_GLOBAL;

            //Fault Responses -- IC Temperature
            [Category("Fault Responses -- IC Temperature")]
            [OBDEREN.PRINOMEX.Domain.SecondCategory(new string[] { "IC Temperature Commands and Limits" })]
            public static Object UT_FAULT_RESPONSE_GLOBAL;
            /// <summary>
            /// Each response field names its own category and, through SecondCategory, also the
            /// temperature-limit category used just above.
            /// </summary>
            [Category("Fault Responses -- IC Temperature")]
            [OBDEREN.PRINOMEX.Domain.SecondCategory(new string[] { "IC Temperature Commands and Limits" })]
            public static Object OT_FAULT_RESPONSE_GLOBAL;

        }

        /// <summary>
        /// The one shared instance; it is assigned once by the static constructor and never
        /// replaced in this class.
        /// </summary>
        private static Lt7182SCommands _instance;

        /// <summary>
        /// Is never null once the type has been initialized, because the static constructor runs
        /// before the first access; an exception in the instance constructor surfaces as a
        /// TypeInitializationException instead.
        /// </summary>
        public static Lt7182SCommands Instance
        {
            get
            {
                return _instance;
            }
        }

        protected List<DesignRuleCheckBase> _designRules;
        /// <summary>
        /// Returns the live list itself, not a copy, so anything a caller adds or removes changes
        /// the rules seen by every user of Instance.
        /// </summary>
        public override List<DesignRuleCheckBase> DesignRules
        {
            get
            {
                return _designRules;
            }
        }

        protected List<CltPmbusCommand> _commands;
        /// <summary>
        /// Like DesignRules, hands out the live list, so changes by a caller affect every user of
        /// the shared instance.
        /// </summary>
        public override List<CltPmbusCommand> Commands
        {
            get
            {
                return _commands;
            }
        }
        /// <summary>
        /// Points the base class at customAttrs, so the attributes declared there are the ones
        /// looked up for this device.
        /// </summary>
        protected override Type CustomAttributeType
        {
            get
            {
                return typeof(customAttrs);
            }
        }

        /// <summary>
        /// Runs once, before the first use of the type, and calls the protected constructor, so
        /// both lists are fully built during type initialization.
        /// </summary>
        static Lt7182SCommands()
        {
            _instance = new Lt7182SCommands();
        }
        /// <summary>
        /// Threshold in volts for the VOUT_MARGIN_HIGH performance warning; it is used both in the
        /// comparison and in the warning text.
        /// </summary>
        public const Single MINIMUM_VOUT_IN_HI_RANGE = 1.375F;
        public const Single CURRENT_LIMIT = 6;
        /// <summary>
        /// Both lists must exist before the two setup calls, which add to them; otherwise those
        /// calls would throw NullReferenceException. setupDesignRules reads
        /// CommonDesignRules.Instance, so that type is initialized during this one's static
        /// construction.
        /// </summary>
        protected Lt7182SCommands()
        {
            _designRules = new List<DesignRuleCheckBase>();
            _commands = new List<CltPmbusCommand>();
            setupDesignRules();
            addCommands();
        }
        /// <summary>
        /// Returns -12 for every page and command. Under PMBus linear VOUT encoding each step is
        /// therefore 2^-12 V, so a mantissa of 2048 gives 2048 × 2^-12 = 0.5 V.
        /// </summary>
        public override int VoutModeExponent
        {
            get
            {
                return -12;
            }
        }
        /// <summary>
        /// Returns clear instructions only for the eight status registers listed; for any other
        /// command it returns null, which callers must handle. cmd must not be null, because Equals
        /// is called on it. For example, STATUS_CML matches the first branch, while READ_VOUT
        /// matches neither branch and yields null.
        /// </summary>
        public override FieldValuePair.IClearableInfo GetClearableInfo(CltPmbusCommand cmd)
        {
            IClearableInfo ci = null;
            if (cmd.Equals(CltPmbusCommand.STATUS_VOUT) ||
                cmd.Equals(CltPmbusCommand.STATUS_CML) ||
                cmd.Equals(CltPmbusCommand.STATUS_INPUT_PAGED) ||
                cmd.Equals(CltPmbusCommand.STATUS_IOUT) ||
                cmd.Equals(CltPmbusCommand.STATUS_TEMP_GLOBAL) ||
                cmd.Equals(CltPmbusCommand.STATUS_MFR_SPECIFIC_LT7182S) ||
                cmd.Equals(CltPmbusCommand.STATUS_BYTE))
            {
                // Byte-wide status registers get 0xFF for both numeric arguments, covering all
                // eight bits, and cmd.Command passes the register's own code.
                ci = new ClearableInfo(eClearMethod.MaskedWriteValue, 0xFF, 0xFF, cmd.Command);
            }
            else if (cmd.Equals(CltPmbusCommand.STATUS_WORD))
            {
                // STATUS_WORD is sixteen bits wide, so both numeric arguments widen to 0xFFFF.
                ci = new ClearableInfo(eClearMethod.MaskedWriteValue, 0xFFFF, 0xFFFF, cmd.Command);
            }
            return ci;
        }
        /// <summary>
        /// Defines the command set exposed through Commands, in the order added. Some entries, such
        /// as PAGE, CLEAR_FAULTS and STORE_USER_ALL, get no datasheet default in
        /// myCreateCommandInfo.
        /// </summary>
        private void addCommands()
        {
            _commands.Add(CltPmbusCommand.PAGE);
            _commands.Add(CltPmbusCommand.OPERATION);
            _commands.Add(CltPmbusCommand.ON_OFF_CONFIG);
            _commands.Add(CltPmbusCommand.CLEAR_FAULTS);
            _commands.Add(CltPmbusCommand.ZONE_CONFIG);
            _commands.Add(CltPmbusCommand.WRITE_PROTECT);
            _commands.Add(CltPmbusCommand.STORE_USER_ALL);
            _commands.Add(CltPmbusCommand.RESTORE_USER_ALL);
            _commands.Add(CltPmbusCommand.CAPABILITY);
            _commands.Add(CltPmbusCommand.VOUT_MODE);
            _commands.Add(CltPmbusCommand.VOUT_COMMAND);
            _commands.Add(CltPmbusCommand.VOUT_MAX);
            _commands.Add(CltPmbusCommand.VOUT_MARGIN_HIGH);
            _commands.Add(CltPmbusCommand.VOUT_MARGIN_LOW);
            _commands.Add(CltPmbusCommand.VOUT_TRANSITION_RATE);
            _commands.Add(CltPmbusCommand.FREQUENCY_SWITCH);
            _commands.Add(CltPmbusCommand.VIN_ON_PAGED);
            _commands.Add(CltPmbusCommand.VIN_OFF_PAGED);
            _commands.Add(CltPmbusCommand.VOUT_OV_FAULT_LIMIT);
            _commands.Add(CltPmbusCommand.VOUT_OV_FAULT_RESPONSE);
            _commands.Add(CltPmbusCommand.VOUT_OV_WARN_LIMIT);
            _commands.Add(CltPmbusCommand.VOUT_UV_WARN_LIMIT);
            _commands.Add(CltPmbusCommand.VOUT_UV_FAULT_LIMIT);
            _commands.Add(CltPmbusCommand.VOUT_UV_FAULT_RESPONSE);
            _commands.Add(CltPmbusCommand.IOUT_OC_FAULT_RESPONSE);
            _commands.Add(CltPmbusCommand.IOUT_OC_WARN_LIMIT);
            _commands.Add(CltPmbusCommand.OT_FAULT_LIMIT_GLOBAL);
            _commands.Add(CltPmbusCommand.OT_FAULT_RESPONSE_GLOBAL);
            _commands.Add(CltPmbusCommand.OT_WARN_LIMIT_GLOBAL);
            _commands.Add(CltPmbusCommand.VIN_OV_FAULT_RESPONSE_PAGED);
            _commands.Add(CltPmbusCommand.VIN_UV_WARN_LIMIT_PAGED);
            _commands.Add(CltPmbusCommand.IIN_OC_WARN_LIMIT_PAGED);
            _commands.Add(CltPmbusCommand.TON_DELAY);
            _commands.Add(CltPmbusCommand.TON_RISE);
            _commands.Add(CltPmbusCommand.TON_MAX_FAULT_LIMIT);
            _commands.Add(CltPmbusCommand.TON_MAX_FAULT_RESPONSE);
            _commands.Add(CltPmbusCommand.TOFF_DELAY);
            _commands.Add(CltPmbusCommand.TOFF_FALL);
            _commands.Add(CltPmbusCommand.TOFF_MAX_WARN_LIMIT);
            // These eight status registers are exactly the ones GetClearableInfo returns clear
            // instructions for.
            _commands.Add(CltPmbusCommand.STATUS_BYTE);
            _commands.Add(CltPmbusCommand.STATUS_WORD);
            _commands.Add(CltPmbusCommand.STATUS_VOUT);
            _commands.Add(CltPmbusCommand.STATUS_IOUT);
            _commands.Add(CltPmbusCommand.STATUS_INPUT_PAGED);
            _commands.Add(CltPmbusCommand.STATUS_TEMP_GLOBAL);
            _commands.Add(CltPmbusCommand.STATUS_CML);
            _commands.Add(CltPmbusCommand.STATUS_MFR_SPECIFIC_LT7182S);
            _commands.Add(CltPmbusCommand.READ_VIN_PAGED);
            _commands.Add(CltPmbusCommand.READ_IIN_PAGED);
            _commands.Add(CltPmbusCommand.READ_VOUT);
            _commands.Add(CltPmbusCommand.READ_IOUT);
            _commands.Add(CltPmbusCommand.READ_TEMPERATURE_1_GLOBAL);
            _commands.Add(CltPmbusCommand.READ_FREQUENCY_PAGED);
            _commands.Add(CltPmbusCommand.READ_POUT);
            _commands.Add(CltPmbusCommand.PMBUS_REVISION);
            _commands.Add(CltPmbusCommand.MFR_ID);
            _commands.Add(CltPmbusCommand.MFR_MODEL);
            _commands.Add(CltPmbusCommand.MFR_REVISION_BB);
            _commands.Add(CltPmbusCommand.MFR_SERIAL_BB);
            _commands.Add(CltPmbusCommand.MFR_VOUT_MAX);
            _commands.Add(CltPmbusCommand.MFR_USER_DATA_00_LT71XX);
            _commands.Add(CltPmbusCommand.MFR_USER_DATA_01_LT71XX);
            _commands.Add(CltPmbusCommand.MFR_USER_DATA_02_LT71XX);
            _commands.Add(CltPmbusCommand.MFR_USER_DATA_03_LT71XX);
            _commands.Add(CltPmbusCommand.MFR_READ_EXTVCC_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_READ_ITH_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_CHAN_CONFIG_LT718X);
            _commands.Add(CltPmbusCommand.MFR_CONFIG_ALL_LT7182S);
            _commands.Add(CltPmbusCommand.MFR_FAULT_PROPAGATE_LT71XXS);
            _commands.Add(CltPmbusCommand.MFR_PWM_MODE_LT7182S);
            _commands.Add(CltPmbusCommand.MFR_GPIO__SLASH__FAULT_RESPONSE_OBDEREN388X);
            _commands.Add(CltPmbusCommand.MFR_IOUT_PEAK_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_ADC_CONTROL_LT7182S);
            _commands.Add(CltPmbusCommand.MFR_RETRY_DELAY_OBDEREN_PAGED);
            _commands.Add(CltPmbusCommand.MFR_RESTART_DELAY_OBDEREN_PAGED);
            _commands.Add(CltPmbusCommand.MFR_VOUT_PEAK_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_VIN_PEAK_OBDEREN_PAGED);
            _commands.Add(CltPmbusCommand.MFR_TEMPERATURE_1_PEAK_OBDEREN_GLOBAL);
            _commands.Add(CltPmbusCommand.MFR_CLEAR_PEAKS_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_DISCHARGE_THRESHOLD_LT71XX);
            _commands.Add(CltPmbusCommand.MFR_PADS_LT7182S);
            _commands.Add(CltPmbusCommand.MFR_ADDRESS_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_SPECIAL_ID_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_FAULT_LOG_STORE_FENVANIX);
            _commands.Add(CltPmbusCommand.MFR_COMMON);
            _commands.Add(CltPmbusCommand.MFR_CHANNEL_STATE_LT71XX);
            _commands.Add(CltPmbusCommand.MFR_PGOOD_DELAY_LT71XX);
            _commands.Add(CltPmbusCommand.MFR_NOT_PGOOD_DELAY_LT71XX);
            _commands.Add(CltPmbusCommand.MFR_PWM_PHASE_LT7182S);
            _commands.Add(CltPmbusCommand.MFR_SYNC_CONFIG_LT71XX);
            _commands.Add(CltPmbusCommand.MFR_PIN_CONFIG_STATUS_LT7182S);
            _commands.Add(CltPmbusCommand.MFR_RAIL_ADDRESS_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_DISABLE_OUTPUT_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_EE_USER_WP_LT7182S);
            _commands.Add(CltPmbusCommand.MFR_RESET_FENVANIX);
            _commands.Add(CltPmbusCommand.FAULT_WARN_LIST);
            // There is one MASK_ entry here for each byte-wide status register that
            // GetClearableInfo handles, except STATUS_BYTE.
            _commands.Add(CltPmbusCommand.MASK_STATUS_VOUT);
            _commands.Add(CltPmbusCommand.MASK_STATUS_CML);
            _commands.Add(CltPmbusCommand.MASK_STATUS_INPUT_PAGED);
            _commands.Add(CltPmbusCommand.MASK_STATUS_IOUT);
            _commands.Add(CltPmbusCommand.MASK_STATUS_TEMP_GLOBAL);
            _commands.Add(CltPmbusCommand.MASK_STATUS_MFR_SPECIFIC_LT7182S);
            // These percent readings follow their raw counterparts, READ_VOUT and
            // MFR_VOUT_PEAK_OBDEREN, which are added earlier.
            _commands.Add(CltPmbusCommand.READ_VOUT_PERCENT);
            _commands.Add(CltPmbusCommand.MFR_VOUT_PEAK_OBDEREN_PERCENT);
            _commands.Add(CltPmbusCommand.MFR_CONFIG_ALL_LIVE_LT7182S);
        }
        /// <summary>
        /// Builds the rules in a fixed order: shared LT7182S rules first, then device-specific
        /// checks, then generated comparison rules, then the remaining polyphase and multiphase
        /// errors.
        /// </summary>
        private void setupDesignRules()
        {

            // The list is still empty right after construction; clearing it first means the rule
            // set comes only from this method even if it runs on a filled list.
            _designRules.Clear();
            // AddRange copies the entries of the shared list into this one, so additions made here
            // do not change the list in CommonDesignRules, although the rule objects themselves
            // are shared.
            _designRules.AddRange(CommonDesignRules.Instance.DesignRulesLt7182S);

            _designRules.Add(FenvanixGpioPowerGoodLoopCheck.CreateError()); 
            _designRules.Add(FenvanixGpioPropagateNeedsDecayCheck.CreateError());
            _designRules.Add(Lt7182CheckTonMaxFaultResponse.CreateWarning());
            // Each call pairs a fault-response command with the eMfrGpioFaultEnableFenvanix bit
            // for the same fault, giving one warning per pair. The five pairs cover VOUT OV, VOUT
            // UV, external OT, IOUT OC and TON_MAX.
            _designRules.Add(FenvanixGpioPropagateFaultResponseCheck.CreateWarning(CltPmbusCommand.VOUT_OV_FAULT_RESPONSE, eMfrGpioFaultEnableFenvanix.VOUT_OV_FAULT));
            _designRules.Add(FenvanixGpioPropagateFaultResponseCheck.CreateWarning(CltPmbusCommand.VOUT_UV_FAULT_RESPONSE, eMfrGpioFaultEnableFenvanix.VOUT_UV_FAULT));
            _designRules.Add(FenvanixGpioPropagateFaultResponseCheck.CreateWarning(CltPmbusCommand.OT_FAULT_RESPONSE_PAGED, eMfrGpioFaultEnableFenvanix.EXTERNAL_OT_FAULT));
            _designRules.Add(FenvanixGpioPropagateFaultResponseCheck.CreateWarning(CltPmbusCommand.IOUT_OC_FAULT_RESPONSE, eMfrGpioFaultEnableFenvanix.IOUT_OC_FAULT));
            _designRules.Add(FenvanixGpioPropagateFaultResponseCheck.CreateWarning(CltPmbusCommand.TON_MAX_FAULT_RESPONSE, eMfrGpioFaultEnableFenvanix.TON_MAX_FAULT));
            _designRules.Add(FenvanixVFBSamePolyphaseRailCheck.CreateError());
            // Flags a restart delay the device cannot achieve. This is the check behind the low
            // validator minimum on MFR_RESTART_DELAY_OBDEREN_PAGED.
            _designRules.Add(Lt7182CheckUnachievableMfrRestart.CreateError());
            _designRules.Add(FenvanixCheckUnachievableTOffMaxWarn.CreateWarning());
                           

            // Lists seven VOUT levels, from the OV fault limit down to the UV fault limit; each
            // one gets its own 3.8 error rule below.
            CltPmbusCommand[] cmdArr = { CltPmbusCommand.VOUT_OV_FAULT_LIMIT, CltPmbusCommand.VOUT_OV_WARN_LIMIT,CltPmbusCommand.VOUT_MARGIN_HIGH,CltPmbusCommand.VOUT_COMMAND,CltPmbusCommand.VOUT_MARGIN_LOW,CltPmbusCommand.VOUT_UV_WARN_LIMIT,CltPmbusCommand.VOUT_UV_FAULT_LIMIT};

            // This text is appended to both the title and the detail of the VIN_ON_PAGED and
            // VIN_OFF_PAGED errors below.
            String vinstr = String.Format("Limit adequate for phase on/off at 20V input", 20.0F);
            CltPmbusCommand[] marginHighArr = { CltPmbusCommand.VOUT_MARGIN_HIGH };
            // Creates performance warnings requiring VOUT_MARGIN_HIGH >= MINIMUM_VOUT_IN_HI_RANGE,
            // whose title becomes "Voltage too low for Hi-V range 1.375V" after String.Format("
            // {0}V", 1.375F); the decimal separator follows the current culture. The resulting
            // Rules go with Lt718xChanRangeDependentCheck.CreateHiRange into
            // ContainerHelper.CreateRules. A margin-high of 1.2 V fails the test; 1.5 V passes.
            _designRules.AddRange(ContainerHelper.CreateRules(MultiCommandSingleValueComparison.CreatePerformanceWarnings(marginHighArr, FloatComparisonBase.GreaterThanOrEqual, MINIMUM_VOUT_IN_HI_RANGE, "Voltage too low for Hi-V range" + String.Format(" {0}V", MINIMUM_VOUT_IN_HI_RANGE), "Voltage is too close to low range where accuracy is not ensured.  This effects only the MFR_VOUT_PEAK reading.  Actual output voltage can still be used.  Reference any documentation for the guaranteed operating range of Vout for the Hi-V range.  Consider the use of a 0.25V buffer on top of the specified minimum.  Specified limit is" + String.Format(" {0}V", MINIMUM_VOUT_IN_HI_RANGE) + ".").Rules, Lt718xChanRangeDependentCheck.CreateHiRange));
            // Follows the same wrapping pattern with
            // Obderen3886LowDCRModeDependentCheck.CreateLowDCRMode, creating one error per command
            // in cmdArr. A VOUT_OV_FAULT_LIMIT of 4.0 fails, while exactly 3.8 passes because the
            // test is inclusive.
            _designRules.AddRange(ContainerHelper.CreateRules(MultiCommandSingleValueComparison.CreateErrors(cmdArr,FloatComparisonBase.LessThanOrEqual,3.8f, "Voltage Programming Limit", "Voltage Programming Limit").Rules, Obderen3886LowDCRModeDependentCheck.CreateLowDCRMode));
            // Margin low and margin high must each be at least 0.1; 0.05 fails, and 0.1 passes
            // because GreaterThanOrEqual is inclusive.
            _designRules.Add(SingleCommandComparison.CreateError(CltPmbusCommand.VOUT_MARGIN_LOW, FloatComparisonBase.GreaterThanOrEqual, 0.1F, "Margin will change output to low limit.", "Margin will change output to low limit."));
            _designRules.Add(SingleCommandComparison.CreateError(CltPmbusCommand.VOUT_MARGIN_HIGH, FloatComparisonBase.GreaterThanOrEqual, 0.1F, "Margin will change output to high limit.", "Margin will change output to high limit."));
            // VIN_ON_PAGED and VIN_OFF_PAGED must each be at most 20.0, the same 20 V named in
            // vinstr; exactly 20.0 passes.
            _designRules.Add(SingleCommandComparison.CreateError(CltPmbusCommand.VIN_ON_PAGED, FloatComparisonBase.LessThanOrEqual, 20.0f, "Input divider validation error" + vinstr, "VIN_ON value is too high for channel phase to turn on: Adjust input divider resistors or adjust VIN_ON.  " + vinstr));
            _designRules.Add(SingleCommandComparison.CreateError(CltPmbusCommand.VIN_OFF_PAGED, FloatComparisonBase.LessThanOrEqual, 20.0f, "Input divider validation Error" + vinstr, "VIN_OFF value is too high for channel phase to turn off: Adjust input divider resistors or adjust VIN_OFF.  " + vinstr));
            

            // These checks are added without any wrapping dependent check, each created through
            // its own CreateError.
            _designRules.Add(Lt7182SFaultPropagateNeedsDecayCheck.CreateError());
            _designRules.Add(Lt7182SPolyphaseEnabledForNonPolyphaseRailCheck.CreateError());
            _designRules.Add(MultiphaseLt71xxOnlyOnePolyphaseDisabledRule.CreateError());
            _designRules.Add(MultiphaseLt7182SOneSyncOutputCheck.CreateError());
            _designRules.Add(MultiphaseLt7182SEnableShareClockRule.CreateError());
            _designRules.Add(MultiphaseLt7182STurnOffIfShareClockHeldLowRule.CreateError());
            _designRules.Add(MultiphaseLt718xSameErrorAmplifierRule.CreateError());
            _designRules.Add(MultiphaseLt718xSameHplvRule.CreateError());
            _designRules.Add(MultiphaseLt7182SFcmRule.CreateError());         

          }
        /// <summary>
        /// Registers each command's code byte, name and datasheet default on cmds.
        /// UseIEEHalfFloatFormat is set before any default is registered. The cast selects the
        /// overload: UInt16 for register words and double for scaled quantities. Four calls pass a
        /// second default after the first: VIN_ON_PAGED, VIN_OFF_PAGED, MFR_CHAN_CONFIG_LT718X and
        /// MFR_PWM_PHASE_LT7182S.
        /// </summary>
        protected override void myCreateCommandInfo(XmlDrivenCommandsBase cmds)
        {
            cmds.UseIEEHalfFloatFormat = true;
            cmds.addDatasheetInfo((Byte)0x01, "OPERATION", (UInt16)0x0080);
            cmds.addDatasheetInfo((Byte)0x02, "ON_OFF_CONFIG", (UInt16)0x001E);
            cmds.addDatasheetInfo((Byte)0x07, "ZONE_CONFIG", (UInt16)0xFEFE);
            cmds.addDatasheetInfo((Byte)0x10, "WRITE_PROTECT", (UInt16)0x0000);
            // The VOUT defaults are exact multiples of 2^-12, the step VoutModeExponent implies:
            // 0.5 = 2048/4096, 0.537109375 = 2200/4096, 0.52490234375 = 2150/4096 and
            // 0.47509765625 = 1946/4096.
            cmds.addDatasheetInfo((Byte)0x21, "VOUT_COMMAND", 0.5);
            cmds.addDatasheetInfo((Byte)0x24, "VOUT_MAX", 0.537109375);
            cmds.addDatasheetInfo((Byte)0x25, "VOUT_MARGIN_HIGH", 0.52490234375);
            cmds.addDatasheetInfo((Byte)0x26, "VOUT_MARGIN_LOW", 0.47509765625);
            cmds.addDatasheetInfo((Byte)0x27, "VOUT_TRANSITION_RATE", 0.25);
            // FREQUENCY_SWITCH is in kHz, so 1000 means 1 MHz, inside the 400 to 4000 validator
            // range.
            cmds.addDatasheetInfo((Byte)0x33, "FREQUENCY_SWITCH", (double)(1000));
            cmds.addDatasheetInfo((Byte)0x35, "VIN_ON_PAGED", 1.5, 1.400390625);
            cmds.addDatasheetInfo((Byte)0x36, "VIN_OFF_PAGED", 1.4501953125, 1.349609375);
            // The OV fault limit 0.5498046875 is 2252/4096 and the UV fault limit 0.465087890625
            // is 1905/4096, so the fault levels sit 204 steps above and 143 steps below the
            // 2048-step setpoint.
            cmds.addDatasheetInfo((Byte)0x40, "VOUT_OV_FAULT_LIMIT", 0.5498046875);
            cmds.addDatasheetInfo((Byte)0x41, "VOUT_OV_FAULT_RESPONSE", (UInt16)0xB8);
            cmds.addDatasheetInfo((Byte)0x42, "VOUT_OV_WARN_LIMIT", 0.537109375);
            cmds.addDatasheetInfo((Byte)0x43, "VOUT_UV_WARN_LIMIT", 0.467);
            cmds.addDatasheetInfo((Byte)0x44, "VOUT_UV_FAULT_LIMIT", 0.465087890625);
            cmds.addDatasheetInfo((Byte)0x45, "VOUT_UV_FAULT_RESPONSE", (UInt16)0x00);
            cmds.addDatasheetInfo((Byte)0x47, "IOUT_OC_FAULT_RESPONSE", (UInt16)0x00);
            cmds.addDatasheetInfo((Byte)0x4A, "IOUT_OC_WARN_LIMIT", (double)(8));
            cmds.addDatasheetInfo((Byte)0x4F, "OT_FAULT_LIMIT_GLOBAL", (double)(160));
            cmds.addDatasheetInfo((Byte)0x50, "OT_FAULT_RESPONSE_GLOBAL", (UInt16)0xC0);
            cmds.addDatasheetInfo((Byte)0x51, "OT_WARN_LIMIT_GLOBAL", (double)(140));
            cmds.addDatasheetInfo((Byte)0x56, "VIN_OV_FAULT_RESPONSE_PAGED", (UInt16)0xB8);
            cmds.addDatasheetInfo((Byte)0x58, "VIN_UV_WARN_LIMIT_PAGED", (double)(-1));
            cmds.addDatasheetInfo((Byte)0x5D, "IIN_OC_WARN_LIMIT_PAGED", (double)(8));
            // The timing defaults are milliseconds and lie within the customAttrs ranges: a 1 ms
            // rise within 0 to 2000, a 5 ms TON_MAX within 0 to 8000 and a 2 ms fall within 0.25
            // to 1300.
            cmds.addDatasheetInfo((Byte)0x60, "TON_DELAY", (double)(0));
            cmds.addDatasheetInfo((Byte)0x61, "TON_RISE", (double)(1));
            cmds.addDatasheetInfo((Byte)0x62, "TON_MAX_FAULT_LIMIT", (double)(5));
            cmds.addDatasheetInfo((Byte)0x63, "TON_MAX_FAULT_RESPONSE", (UInt16)0x00);
            cmds.addDatasheetInfo((Byte)0x64, "TOFF_DELAY", (double)(0));
            cmds.addDatasheetInfo((Byte)0x65, "TOFF_FALL", (double)(2));
            cmds.addDatasheetInfo((Byte)0x66, "TOFF_MAX_WARN_LIMIT", (double)(0));
            cmds.addDatasheetInfo((Byte)0x7A, "STATUS_VOUT", (UInt16)0x00);
            cmds.addDatasheetInfo((Byte)0x7B, "STATUS_IOUT", (UInt16)0x00);
            cmds.addDatasheetInfo((Byte)0x7C, "STATUS_INPUT_PAGED", (UInt16)0x00);
            cmds.addDatasheetInfo((Byte)0x7D, "STATUS_TEMP_GLOBAL", (UInt16)0x00);
            cmds.addDatasheetInfo((Byte)0x7E, "STATUS_CML", (UInt16)0x00);
            cmds.addDatasheetInfo((Byte)0x80, "STATUS_MFR_SPECIFIC_LT7182S", (UInt16)0x01);
            cmds.addDatasheetInfo((Byte)0xC9, "MFR_USER_DATA_00_LT71XX", (UInt16)0x0000);
            cmds.addDatasheetInfo((Byte)0xCA, "MFR_USER_DATA_01_LT71XX", (UInt16)0x0000);
            cmds.addDatasheetInfo((Byte)0xCB, "MFR_USER_DATA_02_LT71XX", (UInt16)0x0000);
            cmds.addDatasheetInfo((Byte)0xCC, "MFR_USER_DATA_03_LT71XX", (UInt16)0x0000);
            cmds.addDatasheetInfo((Byte)0xD0, "MFR_CHAN_CONFIG_LT718X", (UInt16)0xD7, (UInt16)0x57);
            cmds.addDatasheetInfo((Byte)0xD1, "MFR_CONFIG_ALL_LT7182S", (UInt16)0x0100);
            cmds.addDatasheetInfo((Byte)0xD2, "MFR_FAULT_PROPAGATE_LT71XXS", (UInt16)0xE0D7);
            cmds.addDatasheetInfo((Byte)0xD4, "MFR_PWM_MODE_LT7182S", (UInt16)0x1DD4);
            cmds.addDatasheetInfo((Byte)0xD5, "MFR_GPIO__SLASH__FAULT_RESPONSE_OBDEREN388X", (UInt16)0xC0);
            cmds.addDatasheetInfo((Byte)0xD8, "MFR_ADC_CONTROL_LT7182S", (UInt16)0x0000);
            cmds.addDatasheetInfo((Byte)0xDB, "MFR_RETRY_DELAY_OBDEREN_PAGED", (double)(10));
            cmds.addDatasheetInfo((Byte)0xDC, "MFR_RESTART_DELAY_OBDEREN_PAGED", (double)(10));
            cmds.addDatasheetInfo((Byte)0xE4, "MFR_DISCHARGE_THRESHOLD_LT71XX", 0.199951171875);
            cmds.addDatasheetInfo((Byte)0xE6, "MFR_ADDRESS_OBDEREN", (UInt16)0x4F);
            cmds.addDatasheetInfo((Byte)0xE9, "MFR_EE_USER_WP_LT7182S", (UInt16)0x9333);
            cmds.addDatasheetInfo((Byte)0xF2, "MFR_PGOOD_DELAY_LT71XX", (double)(1));
            cmds.addDatasheetInfo((Byte)0xF3, "MFR_NOT_PGOOD_DELAY_LT71XX", 0.1);
            // Like the other two-value calls, passes a second default after the first: 0 and then
            // 180.
            cmds.addDatasheetInfo((Byte)0xF5, "MFR_PWM_PHASE_LT7182S", (double)(0), (double)(180));
            cmds.addDatasheetInfo((Byte)0xF6, "MFR_SYNC_CONFIG_LT71XX", (UInt16)0x0000);
            cmds.addDatasheetInfo((Byte)0xFA, "MFR_RAIL_ADDRESS_OBDEREN", (UInt16)0x80);
            cmds.addDatasheetInfo((Byte)0xFC, "MFR_DISABLE_OUTPUT_OBDEREN", (UInt16)0x0000);
		}
	}
}
