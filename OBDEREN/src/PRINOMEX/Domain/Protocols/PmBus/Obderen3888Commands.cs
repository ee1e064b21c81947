/*
 * Builds the PMBus command set and design rules for one device variant by editing the command list
 * inherited from Obderen3886CommandsBase. The constructor runs after the base constructor has
 * filled that list, so it can swap inherited commands for this variant's versions, drop
 * unsupported ones and add new ones. A single static instance is built when the type loads and is
 * reached through Instance. Datasheet names, default values and product mappings all come from one
 * object that datasheetInfo() builds on first use from the hardcoded table in myCreateCommandInfo.
 * Output-voltage design rules check limits against the page's read-only VOUT_MAX, or against 3.75
 * when no page bag is available.
 */
using System;
using System.Linq;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.Domain;
using VisualHint.SmartPropertyGrid;
using OBDEREN.PRINOMEX.Workspace;
using System.ComponentModel;

namespace PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Each command list edit, validator range and default value in this class applies to this
    /// variant only; subclasses can change the command info table and the maximum-voltage lookup
    /// through the virtual methods.
    /// </summary>
    public class Obderen3888Commands : Obderen3886CommandsBase
    {
        #region Constructor
        /// <summary>
        /// The base constructor has already filled the command list, so each
        /// removeCommand/addCommand pair replaces an inherited command with this variant's version.
        /// A removal without an add leaves the command out of this variant altogether.
        /// </summary>
        protected Obderen3888Commands()
        {
            removeCommand(CltPmbusCommand.MFR_CHAN_CONFIG_OBDEREN388X);
            addCommand(CltPmbusCommand.MFR_CHAN_CONFIG_OBDEREN3888);
            // Read-only versions replace the writable VOUT_OV_FAULT_RESPONSE and VOUT_MAX.
            // getMaximumVoltage looks up VOUT_MAX_READONLY by name, so that lookup depends on the
            // add at the next-but-two line.
            removeCommand(CltPmbusCommand.VOUT_OV_FAULT_RESPONSE);
            addCommand(CltPmbusCommand.VOUT_OV_FAULT_RESPONSE_READ_ONLY);
            removeCommand(CltPmbusCommand.VOUT_MAX);
            addCommand(CltPmbusCommand.VOUT_MAX_READONLY);
            // Input current, input power and several calibration, ADC and PWM compensation
            // commands are removed here with nothing added in their place.
            removeCommand(CltPmbusCommand.READ_IIN);
            removeCommand(CltPmbusCommand.READ_PIN);
            removeCommand(CltPmbusCommand.MFR_IOUT_CAL_GAIN_TC);
            removeCommand(CltPmbusCommand.MFR_IIN_CAL_GAIN_TC);
            removeCommand(CltPmbusCommand.MFR_IIN_CAL_GAIN_OBDEREN);
            removeCommand(CltPmbusCommand.IIN_OC_WARN_LIMIT);
            removeCommand(CltPmbusCommand.MFR_IIN_PEAK_OBDEREN);
            removeCommand(CltPmbusCommand.MFR_READ_ICHIP_OBDEREN);
            removeCommand(CltPmbusCommand.MFR_ADC_CONTROL);
            removeCommand(CltPmbusCommand.MFR_IOUT_CAL_GAIN_OBDEREN);
            removeCommand(CltPmbusCommand.MFR_PWM_COMP);
            addCommand(CltPmbusCommand.MFR_PWM_COMP_OBDEREN3888);
            removeCommand(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3886);
            addCommand(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3888);
            removeCommand(CltPmbusCommand.MFR_PWM_CONFIG_OBDEREN3886);
            addCommand(CltPmbusCommand.MFR_PWM_CONFIG_OBDEREN3888);

            removeCommand(CltPmbusCommand.MFR_RVIN);
            addCommand(CltPmbusCommand.MFR_LOAD_EMULATION_OBDEREN);
            // The temperature gain and offset commands are swapped for their DRMOS versions, so
            // temperature calibration is edited through those commands.
            removeCommand(CltPmbusCommand.MFR_TEMP_1_GAIN);
            addCommand(CltPmbusCommand.MFR_TEMP_1_GAIN_DRMOS);
            removeCommand(CltPmbusCommand.MFR_TEMP_1_OFFSET);
            addCommand(CltPmbusCommand.MFR_TEMP_1_OFFSET_DRMOS);
            addCommand(CltPmbusCommand.MFR_TOTAL_IOUT_OBDEREN);
            removeCommand(CltPmbusCommand.MFR_IIN_CAL_GAIN_OBDEREN);
            addCommand(CltPmbusCommand.MFR_SPI_DATA_OBDEREN);
            removeCommand(CltPmbusCommand.MFR_PADS_OBDEREN3886);
            addCommand(CltPmbusCommand.MFR_PADS_OBDEREN3888);
            removeCommand(CltPmbusCommand.FREQUENCY_SWITCH_OBDEREN3886);
            addCommand(CltPmbusCommand.FREQUENCY_SWITCH_OBDEREN3888);



            // The paged under-temperature limit and response are removed along with the
            // output-power reads and the power maximum.
            removeCommand(CltPmbusCommand.UT_FAULT_LIMIT_PAGED);
            removeCommand(CltPmbusCommand.UT_FAULT_RESPONSE_PAGED);
            removeCommand(CltPmbusCommand.READ_POUT);
            removeCommand(CltPmbusCommand.TOTAL_RAIL_POUT);
            removeCommand(CltPmbusCommand.MFR_POUT_MAX);
            addCommand(CltPmbusCommand.MFR_READ_ALL_IOUT_OBDEREN);
            addCommand(CltPmbusCommand.EXT_POWER_STAGE_FAULT_OBDEREN3888);

            removeCommand(CltPmbusCommand.MFR_DATE);

            #region Add DesignRuleGroup
            // Severity is set by the factory used. The first six rules are registered through
            // CreateError and the last four through CreateWarning. The rules are appended after
            // the base list, so they are added once, when the single instance is built.
            _designRules.Add(MultiphaseObderen3888SameRithWithAllEasRule.CreateError());
            _designRules.Add(MultiphaseObderen3888SameGmForActiveEasRule.CreateError());
            _designRules.Add(MultiphaseObderen3888AtLeastOneEaRule.CreateError());
            _designRules.Add(MultiphaseObderen3888SameEDrMosUvHwRule.CreateError());
            _designRules.Add(Obderen3888ErrorAmpEnabledForNonPolyphaseRailCheck.CreateError());
            _designRules.Add(Obderen3888DigitalServoEnabledOnlyIfErrorAmpEnabledCheck.CreateError());
            _designRules.Add(Obderen3888OverCurrentLimitOutOfRangeCheck.CreateWarning());
            _designRules.Add(Obderen3888PowerStageLinkedForNonPolyphaseRailCheck.CreateWarning());
            _designRules.Add(Obderen3888EnsurePgoodIsClockoutChipIsntOnlyEaCheck.CreateWarning());
            _designRules.Add(Obderen3888OnlyOnePgoodRepurposedCheck.CreateWarning());
            #endregion
        }
        #endregion
        #region Custom attributes
        /// <summary>
        /// CustomAttrType returns this type. Each field is named after a command and is never
        /// assigned, so only its attributes carry information: description, validator range,
        /// category, sort order, unit type and user-command marking.
        /// </summary>
        protected static class customAttrs
        {
            [Description("Output voltage format control.  With the FENVANIX the VOUT_MODE exponent is fixed at -12.  This will change at a later date to -13")]
            public static object VOUT_MODE;

            /// <summary>
            /// Validator bounds are in milliseconds. 83E3 is 83000 ms, which gives the 83 s maximum
            /// in the description.
            /// </summary>
            [PropertyValidator(typeof(PropertyValidatorMinMax), 0f, 83E3f)]
            [Description("The amount of time, in milliseconds, between a PWM start condition and the beginning of the output voltage rise.  Valid values range from 0ms to 83s.")]
            public static object TON_DELAY;
            /// <summary>
            /// 16E3 is 16000 ms, which matches the 16 s maximum in the description.
            /// </summary>
            [PropertyValidator(typeof(PropertyValidatorMinMax), 0f, 16E3f)]
            [Description("The amount of time, in milliseconds, between a stop condition and the beginning of the output voltage fall.  Valid values range from 0ms to 16s.")]
            public static object TOFF_DELAY;
            /// <summary>
            /// Accepts 0 to 8000 ms, which is 0 to 8 s.
            /// </summary>
            [PropertyValidator(typeof(PropertyValidatorMinMax), 0f, 8E3f)]
            [Description("Sets an upper limit on how long the unit can attempt to power down the output without reaching 12.5% of the output voltage programmed at the time the unit is turned off.  A value of 7fff means that there is no limit and that the unit waits indefinitely for the output voltage to decay.")]
            public static object TOFF_MAX_WARN_LIMIT;
            /// <summary>
            /// This bound is far wider than any real limit. It does not encode the gain-dependent
            /// range that GetMinIoutOcFaultLimit and GetMaxIoutOcFaultLimit compute.
            /// </summary>
            [PropertyValidator(typeof(PropertyValidatorMinMax), 0f, 65535E15f)]
            public static object IOUT_OC_FAULT_LIMIT;
            [Description("The OPERATION command is used to turn the unit on and off in conjunction with the input from the RUN* pins. It is also used to cause the unit to set the output voltage to the upper or lower MARGIN VOLTAGEs. The unit stays in the commanded operating mode until a subsequent OPERATION command or change in the state of the RUN* pin instructs the device to change to another mode")]
            public static object OPERATION;
            /// <summary>
            /// This is the per-field input range, 0.1 to 14 V. The design rules in
            /// setupVoutDesignRules separately cap VOUT_COMMAND at the page's VOUT_MAX, which
            /// defaults to 3.75, so a value of 5 passes here but fails that rule.
            /// </summary>
            [PropertyValidator(typeof(PropertyValidatorMinMax), 0.1f, 14f)]
            public static object VOUT_COMMAND;
            [PropertyValidator(typeof(PropertyValidatorMinMax), 0.5f, 14.2f)]
            public static object VOUT_MAX;
            [PropertyValidator(typeof(PropertyValidatorMinMax), 0f, 8E3f)]
            public static object TON_MAX_FAULT_LIMIT;
            /// <summary>
            /// Accepts 0 to 1300 ms. The lower bound differs from TOFF_FALL's 0.25 ms minimum.
            /// </summary>
            [PropertyValidator(typeof(PropertyValidatorMinMax), 0f, 1.3E3f)]
            public static object TON_RISE;
            /// <summary>
            /// The validator range of 0.25 to 1300 ms matches the minimum and maximum fall times
            /// stated in the description.
            /// </summary>
            [PropertyValidator(typeof(PropertyValidatorMinMax), 0.25f, 1.3E3f)]
            [Description("The TOFF_FALL command sets the time, in milliseconds, from the end of the turn-off delay time until the output voltage\r\n" +
                "is commanded to zero. It is the ramp time of the VOUT DAC. When the VOUT DAC is zero, the part will three-state.<br/>\r\n" +
                "The part will maintain the mode of operation programmed. For defined TOFF_FALL times, the user should set the part\r\n" +
                "to continuous conduction mode. Loading the max value indicates the part will ramp down at the slowest possible rate.\r\n" +
                "The minimum supported fall time is 0.25ms. A value less than 0.25ms will result in a 0.25ms ramp. The maximum\r\n" +
                "fall time is 1.3 seconds.<br/>\r\n" +
                "In discontinuous conduction mode, the controller will not draw current from the load and the fall time will be set by\r\n" +
                "the output capacitance and load current.")]
            public static object TOFF_FALL;

            #region OBDEREN388X Group


            #region 4.8 External Temperature Commands and Limits

            /// <summary>
            /// Category attributes group these paged temperature commands under one heading in the
            /// property grid.
            /// </summary>
            [Category("External Temperature Commands and Limits")]
            public static object OT_FAULT_LIMIT_PAGED;
            [Category("External Temperature Commands and Limits")]
            public static object OT_WARN_LIMIT_PAGED;
            [Category("External Temperature Commands and Limits")]
            public static object UT_FAULT_LIMIT_PAGED;

            /// <summary>
            /// SecondCategory lists a response under a second heading as well, so it also appears
            /// next to the limits it acts on.
            /// </summary>
            [Category("Fault Responses -- External Temperature")]
            [SecondCategory("External Temperature Commands and Limits")]
            public static object UT_FAULT_RESPONSE_PAGED;
            [Category("Fault Responses -- External Temperature")]
            [SecondCategory("External Temperature Commands and Limits")]
            public static object OT_FAULT_RESPONSE_PAGED;
            #endregion

            /// <summary>
            /// Accepts 136 to 16383 ms. SortedProperty(1) places it first within its category, and
            /// PmBusUnitType marks the value as a time.
            /// </summary>
            [Category("Preconditions for Restart/Retry")]
            [SecondCategory("On/Off Control and Margining")]
            [Description("This command specifies the minimum RUN off time in milliseconds. This device will pull the RUN pin low for this length of time once a falling edge of RUN has been detected. Valid values are from 136ms to xx.xx seconds.  The internal timer has a resolution of x ms.")]
            [SortedProperty(1)]
            [PropertyValidator(typeof(PropertyValidatorMinMax), 136f, 16383f)]
            [PmBusUnitType(eUnitType.Time)]
            [PmBusUserCommand]
            public static object MFR_RESTART_DELAY_OBDEREN_PAGED;

            /// <summary>
            /// Accepts 120 to 83880 ms, which is up to 83.88 s. SortedProperty(22) orders it within
            /// its category.
            /// </summary>
            [Description("This command sets the time in milliseconds between restarts if the fault response is to retry the controller at specified intervals. This command value is used for all fault responses that require retry. The retry time starts once the fault has been detected by the offending channel. Valid values are from 120ms to xx.xx seconds.  The internal timer has a resolution of x ms\n\nNote: The retry delay time is determined by the longer of the MFR_RETRY_DELAY command or the time required for the regulated output to decay below 12.5% of the programmed value. If the natural decay time of the output is too long, it is possible to remove the voltage requirement of the MFR_RETRY_DELAY command by asserting bit 0 of MFR_CHAN_CONFIG.")]
            [Category("Preconditions for Restart/Retry")]
            [SecondCategory("Fault Responses -- All StatusFaults")]
            [SortedProperty(22)]
            [PropertyValidator(typeof(PropertyValidatorMinMax), 120f, 83880f)]
            [PmBusUserCommand]
            [PmBusUnitType(eUnitType.Time)]
            public static object MFR_RETRY_DELAY_OBDEREN_PAGED;
            #endregion
        }

        #endregion
        #region Fields
        /// <summary>
        /// These two constants are divided by the current calibration gain to give the allowed
        /// output overcurrent range. With a gain of 2.0, the range is 50/2 = 25 to 400/2 = 200.
        /// </summary>
        public const float MINIMUM_CURRENT_SENSE_VOLTAGE = 50f;
        public const float MAXIMUM_CURRENT_SENSE_VOLTAGE = 400f;
        /// <summary>
        /// 3.75 is used as the low-range output maximum, as getMaximumVoltage's fallback, and as
        /// the hardcoded default for VOUT_MAX (0x24) and 0xA5. These values must change together.
        /// </summary>
        protected const float DEFAULT_MFR_VOUT_MAX = 3.75f;
        /// <summary>
        /// The instance is created during type initialization, so the constructor's command and
        /// design-rule edits happen once, before Instance is first returned.
        /// </summary>
        private static Obderen3888Commands _instance = new Obderen3888Commands();
        /// <summary>
        /// This stays null until the first call to datasheetInfo().
        /// </summary>
        private RegularCommandsWithXmlDatasheetInfo _datasheetInfo;
        #endregion
        #region Properties
        /// <summary>
        /// NaN instead of a number; every ordinary comparison with NaN is false, so callers must
        /// test it with float.IsNaN.
        /// </summary>
        public override float maxHiRangeVout
        {
            get { return float.NaN; }
        }
        public override float maxLoRangeVout
        {
            get { return DEFAULT_MFR_VOUT_MAX; }
        }
        public override float maxVin
        {
            get { return 25f; }
        }
        public override float maxHiRangeVoutMax
        {
            get { return float.NaN; }
        }
        public override float maxLoRangeVoutMax
        {
            get { return DEFAULT_MFR_VOUT_MAX; }
        }
        public static Obderen3888Commands Instance
        {
            get { return Obderen3888Commands._instance; }
        }

        /// <summary>
        /// The first access builds the datasheet object through datasheetInfo(), as do the name and
        /// default-value lookups.
        /// </summary>
        public override LtProdMappingsBase LtProdMappings
        {
            get { return this.datasheetInfo().LtProdMappings; }
        }

        protected override float minimumVoutInHiRange
        {
            get { return 2f; }
        }

        protected override Type CustomAttrType
        {
            get { return typeof(Obderen3888Commands.customAttrs); }
        }
        #endregion
        #region Methods
        /// <summary>
        /// Both GetDatasheetName overloads, one taking a raw code and one taking a command object,
        /// pass the request to the same datasheet object.
        /// </summary>
        public override string GetDatasheetName(ushort cmd)
        {
            return this.datasheetInfo().GetDatasheetName(cmd);
        }
        /// <summary>
        /// Defaults come from the table that myCreateCommandInfo registers, resolved for the given
        /// page bag.
        /// </summary>
        protected override PmBusDataValue getDefaultValue(PagePropertyBag bag, CltPmbusCommand cmd)
        {
            return this.datasheetInfo().GetDefaultValue(bag, cmd);
        }

        public override string GetDatasheetName(CltPmbusCommand cmd)
        {
            return this.datasheetInfo().GetDatasheetName(cmd);
        }

        /// <summary>
        /// A zero gain returns NaN. Dividing a float by zero would give Infinity rather than an
        /// error. Any nonzero gain, including a negative one, is divided as is; for example, a gain
        /// of 2.0 gives 25.
        /// </summary>
        public float GetMinIoutOcFaultLimit(float ioutCalGain)
        {
            if (!ioutCalGain.Equals(0.0f))
                return MINIMUM_CURRENT_SENSE_VOLTAGE / ioutCalGain;
            else
                return float.NaN;
        }

        /// <summary>
        /// Same zero-gain rule as the minimum; for example, a gain of 2.0 gives 400/2 = 200.
        /// </summary>
        public float GetMaxIoutOcFaultLimit(float ioutCalGain)
        {
            if (!ioutCalGain.Equals(0.0f))
                return MAXIMUM_CURRENT_SENSE_VOLTAGE / ioutCalGain;
            else
                return float.NaN;
        }

        /// <summary>
        /// datasheetInfo passes this method as a callback to the datasheet object. Each call
        /// registers a command code, the source label "hardcoded" and a default value. The overload
        /// is chosen by the argument type: ushort values are raw words and double values are
        /// numeric values.
        /// </summary>
        protected virtual void myCreateCommandInfo(XmlDrivenCommandsBase cmds)
        {
            // OPERATION
            cmds.addDatasheetInfo(0x01, "hardcoded", (ushort)0x0080);
            // ON_OFF_CONFIG
            cmds.addDatasheetInfo(0x02, "hardcoded", (ushort)0x001E);
            // WRITE_PROTECT
            cmds.addDatasheetInfo(0x10, "hardcoded", (ushort)0x0000);
            // VOUT_COMMAND
            cmds.addDatasheetInfo(0x21, "hardcoded", 1.0);
            // VOUT_MAX
            cmds.addDatasheetInfo(0x24, "hardcoded", 3.75);
            // VOUT_MARGIN_HIGH
            cmds.addDatasheetInfo(0x25, "hardcoded", 1.05);
            // VOUT_MARGIN_LOW
            cmds.addDatasheetInfo(0x26, "hardcoded", 0.95);
            // VOUT_TRANSITION_RATE
            cmds.addDatasheetInfo(0x27, "hardcoded", 0.25);
            // FREQUENCY_SWITCH
            cmds.addDatasheetInfo(0x33, "hardcoded", 500.0);
            // VIN_ON
            cmds.addDatasheetInfo(0x35, "hardcoded", 6.5);
            // VIN_OFF
            cmds.addDatasheetInfo(0x36, "hardcoded", 6.0);
            // IOUT_CAL_GAIN
            cmds.addDatasheetInfo(0x38, "hardcoded", (ushort)0x0005);
            // VOUT_OV_FAULT_LIMIT
            cmds.addDatasheetInfo(0x40, "hardcoded", 1.1);
            // VOUT_OV_FAULT_RESPONSE
            cmds.addDatasheetInfo(0x41, "hardcoded", (ushort)0x0080);
            // VOUT_OV_WARN_LIMIT
            cmds.addDatasheetInfo(0x42, "hardcoded", 1.075);
            // VOUT_UV_WARN_LIMIT
            cmds.addDatasheetInfo(0x43, "hardcoded", 0.925);
            // VOUT_UV_FAULT_LIMIT
            cmds.addDatasheetInfo(0x44, "hardcoded", 0.9);
            // VOUT_UV_FAULT_RESPONSE
            cmds.addDatasheetInfo(0x45, "hardcoded", (ushort)0x00b8);
            // IOUT_OC_FAULT_LIMIT 
            cmds.addDatasheetInfo(0x46, "hardcoded", 29.75);
            // IOUT_OC_FAULT_RESPONSE
            cmds.addDatasheetInfo(0x47, "hardcoded", (ushort)0x0000);
            // IOUT_OC_WARN_LIMIT
            cmds.addDatasheetInfo(0x4A, "hardcoded", 20.0);
            // OT_FAULT_LIMIT 
            cmds.addDatasheetInfo(0x4F, "hardcoded", 100.0);
            // OT_FAULT_RESPONSE
            cmds.addDatasheetInfo(0x50, "hardcoded", (ushort)0x00B8);
            // OT_WARN_LIMIT 
            cmds.addDatasheetInfo(0x51, "hardcoded", 85.0);
            // VIN_OV_FAULT_LIMIT
            cmds.addDatasheetInfo(0x55, "hardcoded", 15.5);
            // VIN_OV_FAULT_RESPONSE
            cmds.addDatasheetInfo(0x56, "hardcoded", (ushort)0x0080);
            // VIN_UV_WARN_LIMIT
            cmds.addDatasheetInfo(0x58, "hardcoded", 6.3);
            // TON_DELAY
            cmds.addDatasheetInfo(0x60, "hardcoded", 0.0);
            // TON_RISE
            cmds.addDatasheetInfo(0x61, "hardcoded", 8.0);
            // TON_MAX_FAULT_LIMIT
            cmds.addDatasheetInfo(0x62, "hardcoded", 10.0);
            // TON_MAX_FAULT_RESPONSE
            cmds.addDatasheetInfo(0x63, "hardcoded", (ushort)0x00B8);
            // TOFF_DELAY
            cmds.addDatasheetInfo(0x64, "hardcoded", 0.0);
            // TOFF_FALL
            cmds.addDatasheetInfo(0x65, "hardcoded", 8.0);
            // TOFF_MAX_WARN_LIMIT
            cmds.addDatasheetInfo(0x66, "hardcoded", 150.0);
            // STATUS_VOUT
            cmds.addDatasheetInfo(0x7A, "hardcoded", (ushort)0x0000);
            // STATUS_IOUT
            cmds.addDatasheetInfo(0x7B, "hardcoded", (ushort)0x0000);
            // STATUS_INPUT
            cmds.addDatasheetInfo(0x7C, "hardcoded", (ushort)0x0000);
            // STATUS_TEMPERATURE
            cmds.addDatasheetInfo(0x7D, "hardcoded", (ushort)0x0000);
            // STATUS_CML
            cmds.addDatasheetInfo(0x7E, "hardcoded", (ushort)0x0000);
            // STATUS_MFR_SPECIFIC
            cmds.addDatasheetInfo(0x80, "hardcoded", (ushort)0x0011);
            // From here on, codes are registered without name comments. This one gets the same
            // 3.75 as DEFAULT_MFR_VOUT_MAX.
            cmds.addDatasheetInfo(0xA5, "hardcoded", 3.75);
            cmds.addDatasheetInfo(0xB0, "hardcoded", (ushort)0x0000);
            cmds.addDatasheetInfo(0xB1, "hardcoded", (ushort)0x0000);
            cmds.addDatasheetInfo(0xB2, "hardcoded", (ushort)0x0000);
            cmds.addDatasheetInfo(0xB3, "hardcoded", (ushort)0x0000);
            cmds.addDatasheetInfo(0xB4, "hardcoded", (ushort)0x0000);
            // These defaults are raw words (ushort), so they are stored as bit patterns and not as
            // scaled numbers.
            cmds.addDatasheetInfo(0xD0, "hardcoded", (ushort)0x001D);
            cmds.addDatasheetInfo(0xD1, "hardcoded", (ushort)0x0061);
            cmds.addDatasheetInfo(0xD2, "hardcoded", (ushort)0x6993);
            cmds.addDatasheetInfo(0xD3, "hardcoded", (ushort)0x00AE);
            cmds.addDatasheetInfo(0xD4, "hardcoded", (ushort)0x0042);
            cmds.addDatasheetInfo(0xD5, "hardcoded", (ushort)0x00C0);
            // These two codes, and 0xF8 below, use the double overload, so their defaults are
            // numbers even though the codes around them use raw words.
            cmds.addDatasheetInfo(0xDB, "hardcoded", 350.0);
            cmds.addDatasheetInfo(0xDC, "hardcoded", 500.0);
            cmds.addDatasheetInfo(0xE6, "hardcoded", (ushort)0x004F);
            cmds.addDatasheetInfo(0xF5, "hardcoded", (ushort)0x0003);
            cmds.addDatasheetInfo(0xF7, "hardcoded", (ushort)0x0000);
            cmds.addDatasheetInfo(0xF8, "hardcoded", 8.0);
            cmds.addDatasheetInfo(0xF9, "hardcoded", (ushort)0x0258);
            cmds.addDatasheetInfo(0xFA, "hardcoded", (ushort)0x0080);
        }

        /// <summary>
        /// Each rule gets a lambda instead of a fixed number, so the maximum is evaluated for each
        /// checked page from its own VOUT_MAX_READONLY. For example, if VOUT_MAX_READONLY is 3.75
        /// and VOUT_OV_FAULT_LIMIT is 3.8, the first rule reports an error.
        /// </summary>
        protected override void setupVoutDesignRules()
        {
            _designRules.Add(SingleCommandComparison.CreateError(CltPmbusCommand.VOUT_OV_FAULT_LIMIT,
                FloatComparisonBase.LessThanOrEqual, x => getMaximumVoltage(x), "Vout OV Fault Limit must be <= to the", "Maximum VOUT"));

            _designRules.Add(SingleCommandComparison.CreateError(CltPmbusCommand.VOUT_OV_WARN_LIMIT,
                FloatComparisonBase.LessThanOrEqual, x => getMaximumVoltage(x), "Vout OV Warn Limit must be <= to the", "Maximum VOUT"));

            _designRules.Add(SingleCommandComparison.CreateError(CltPmbusCommand.VOUT_MARGIN_HIGH,
                FloatComparisonBase.LessThanOrEqual, x => getMaximumVoltage(x), "VOUT_MARGIN_HIGH must be <= to the", "Maximum VOUT"));

            _designRules.Add(SingleCommandComparison.CreateError(CltPmbusCommand.VOUT_COMMAND,
                FloatComparisonBase.LessThanOrEqual, x => getMaximumVoltage(x), "VOUT_COMMAND must be <= to the", "Maximum VOUT"));

            _designRules.Add(SingleCommandComparison.CreateError(CltPmbusCommand.VOUT_MARGIN_LOW,
                FloatComparisonBase.LessThanOrEqual, x => getMaximumVoltage(x), "VOUT_MARGIN_LOW must be <= to the", "Maximum VOUT"));

            _designRules.Add(SingleCommandComparison.CreateError(CltPmbusCommand.VOUT_UV_WARN_LIMIT,
                FloatComparisonBase.LessThanOrEqual, x => getMaximumVoltage(x), "VOUT_UV_WARN_LIMIT must be <= to the", "Maximum VOUT"));

            _designRules.Add(SingleCommandComparison.CreateError(CltPmbusCommand.VOUT_UV_FAULT_LIMIT,
                FloatComparisonBase.LessThanOrEqual, x => getMaximumVoltage(x), "VOUT_UV_FAULT_LIMIT must be <= to the", "Maximum VOUT"));

            // Both margins also get a fixed lower bound of 0.1, the same as the minimum of the
            // VOUT_COMMAND validator.
            _designRules.Add(SingleCommandComparison.CreateError(CltPmbusCommand.VOUT_MARGIN_LOW,
                FloatComparisonBase.GreaterThanOrEqual, 0.1f, "VOUT_MARGIN_LOW must be >= to", "0.1"));

            _designRules.Add(SingleCommandComparison.CreateError(CltPmbusCommand.VOUT_MARGIN_HIGH,
                FloatComparisonBase.GreaterThanOrEqual, 0.1f, "VOUT_MARGIN_HIGH must be >= to", "0.1"));
        }

        /// <summary>
        /// When WorkingModes is not a PagePropertyBag, the as-cast yields null and the method
        /// returns 3.75. Otherwise it reads the page's read-only VOUT_MAX value, so a page holding
        /// 1.5 caps the rules above at 1.5.
        /// </summary>
        protected virtual float getMaximumVoltage(FieldValuePair fvp)
        {
            PagePropertyBag bag = fvp.WorkingModes as PagePropertyBag;
            if (bag != null)
            {
                return bag.GetFieldValue(CltPmbusCommand.VOUT_MAX_READONLY.Name).FloatVal;
            }
            return (Obderen3888Commands.DEFAULT_MFR_VOUT_MAX);
        }

        /// <summary>
        /// Lazy creation means myCreateCommandInfo runs only when the datasheet object is first
        /// needed. The -12 passed here is the same exponent that the VOUT_MODE description gives.
        /// </summary>
        protected XmlDrivenCommandsBase datasheetInfo()
        {
            if (_datasheetInfo == null)
            {
                _datasheetInfo = new RegularCommandsWithXmlDatasheetInfo(myCreateCommandInfo, this, -12);
            }
            return _datasheetInfo;
        }
        #endregion
    }
}
