using System;
using System.Collections.Generic;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Command table of the 3882, the first of the 3882 family: Obderen3882PreCommands and
    /// Obderen3882_1Commands start from it, and Obderen3882_2Commands and Obderen7883Commands from
    /// the 3882_1 table. It follows its 388x sibling Obderen3883Commands, with the 3882 forms of the
    /// switching frequency, configuration, PWM and pads commands.
    /// </summary>
    public class Obderen3882Commands : Obderen388xCommandsBase
    {
        private static Obderen3882Commands _instance = new Obderen3882Commands();
        private readonly List<DesignRuleCheckBase> _designRules;

        /// <summary>
        /// Protected so that the variants can build their table from this one; everyone else goes
        /// through Instance. The variants edit _commands after this body has filled it.
        /// </summary>
        protected Obderen3882Commands()
            : base()
        {
            _designRules = new List<DesignRuleCheckBase>();
            setupDesignRules();
            _commands.Add(CltPmbusCommand.PAGE);
            _commands.Add(CltPmbusCommand.OPERATION);
            _commands.Add(CltPmbusCommand.ON_OFF_CONFIG);
            _commands.Add(CltPmbusCommand.CLEAR_FAULTS);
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
            _commands.Add(CltPmbusCommand.FREQUENCY_SWITCH_OBDEREN3882);
            _commands.Add(CltPmbusCommand.VIN_ON);
            _commands.Add(CltPmbusCommand.VIN_OFF);
            _commands.Add(CltPmbusCommand.IOUT_CAL_GAIN);
            _commands.Add(CltPmbusCommand.READ_PIN);
            _commands.Add(CltPmbusCommand.READ_POUT);
            _commands.Add(CltPmbusCommand.VOUT_OV_FAULT_LIMIT);
            _commands.Add(CltPmbusCommand.VOUT_OV_FAULT_RESPONSE);
            _commands.Add(CltPmbusCommand.VOUT_OV_WARN_LIMIT);
            _commands.Add(CltPmbusCommand.VOUT_UV_WARN_LIMIT);
            _commands.Add(CltPmbusCommand.VOUT_UV_FAULT_LIMIT);
            _commands.Add(CltPmbusCommand.VOUT_UV_FAULT_RESPONSE);
            _commands.Add(CltPmbusCommand.IOUT_OC_FAULT_LIMIT);
            _commands.Add(CltPmbusCommand.IOUT_OC_FAULT_RESPONSE);
            _commands.Add(CltPmbusCommand.IOUT_OC_WARN_LIMIT);
            _commands.Add(CltPmbusCommand.OT_FAULT_LIMIT_PAGED);
            _commands.Add(CltPmbusCommand.OT_FAULT_RESPONSE_PAGED);
            _commands.Add(CltPmbusCommand.OT_WARN_LIMIT_PAGED);
            _commands.Add(CltPmbusCommand.UT_FAULT_LIMIT_PAGED);
            _commands.Add(CltPmbusCommand.UT_FAULT_RESPONSE_PAGED);
            _commands.Add(CltPmbusCommand.VIN_OV_FAULT_LIMIT);
            _commands.Add(CltPmbusCommand.VIN_OV_FAULT_RESPONSE_PAGED);
            _commands.Add(CltPmbusCommand.VIN_UV_WARN_LIMIT);
            _commands.Add(CltPmbusCommand.IIN_OC_WARN_LIMIT);
            _commands.Add(CltPmbusCommand.POWER_GOOD_ON);
            _commands.Add(CltPmbusCommand.POWER_GOOD_OFF);
            _commands.Add(CltPmbusCommand.TON_DELAY);
            _commands.Add(CltPmbusCommand.TON_RISE);
            _commands.Add(CltPmbusCommand.TON_MAX_FAULT_LIMIT);
            _commands.Add(CltPmbusCommand.TON_MAX_FAULT_RESPONSE);
            _commands.Add(CltPmbusCommand.TOFF_DELAY);
            _commands.Add(CltPmbusCommand.TOFF_FALL);
            _commands.Add(CltPmbusCommand.TOFF_MAX_WARN_LIMIT);
            _commands.Add(CltPmbusCommand.STATUS_BYTE);
            _commands.Add(CltPmbusCommand.STATUS_WORD);
            _commands.Add(CltPmbusCommand.STATUS_VOUT);
            _commands.Add(CltPmbusCommand.STATUS_IOUT);
            _commands.Add(CltPmbusCommand.STATUS_INPUT);
            _commands.Add(CltPmbusCommand.STATUS_TEMP_PAGED);
            _commands.Add(CltPmbusCommand.STATUS_CML);
            _commands.Add(CltPmbusCommand.READ_VIN);
            _commands.Add(CltPmbusCommand.READ_IIN);
            _commands.Add(CltPmbusCommand.READ_VOUT);
            _commands.Add(CltPmbusCommand.READ_IOUT);
            _commands.Add(CltPmbusCommand.READ_TEMPERATURE_1_PAGED);
            _commands.Add(CltPmbusCommand.READ_TEMPERATURE_2);
            _commands.Add(CltPmbusCommand.READ_DUTY_CYCLE);
            _commands.Add(CltPmbusCommand.READ_FREQUENCY);
            _commands.Add(CltPmbusCommand.PMBUS_REVISION);
            _commands.Add(CltPmbusCommand.MFR_ID);
            _commands.Add(CltPmbusCommand.MFR_MODEL);
            _commands.Add(CltPmbusCommand.MFR_REVISION);
            _commands.Add(CltPmbusCommand.MFR_LOCATION);
            _commands.Add(CltPmbusCommand.MFR_DATE);
            _commands.Add(CltPmbusCommand.MFR_SERIAL);
            _commands.Add(CltPmbusCommand.MFR_VOUT_MAX);
            _commands.Add(CltPmbusCommand.STATUS_MFR_SPECIFIC_OBDEREN388X);
            _commands.Add(CltPmbusCommand.MFR_CHAN_CONFIG_OBDEREN388X);
            _commands.Add(CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN3882);
            _commands.Add(CltPmbusCommand.MFR_TRIM_FENVANIX);
            _commands.Add(CltPmbusCommand.MFR_CLEAR_PEAKS_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_PWM_CONFIG_OBDEREN3882);
            _commands.Add(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3882);
            _commands.Add(CltPmbusCommand.MFR_IOUT_CAL_GAIN_TC);
            _commands.Add(CltPmbusCommand.MFR_FAULT_LOG_READ_FENVANIX);
            _commands.Add(CltPmbusCommand.MFR_RETRY_DELAY_OBDEREN_PAGED);
            _commands.Add(CltPmbusCommand.MFR_GPIO__SLASH__FAULT_RESPONSE_OBDEREN388X);
            _commands.Add(CltPmbusCommand.MFR_OT_FAULT_RESPONSE_OBDEREN388X);
            _commands.Add(CltPmbusCommand.MFR_RAIL_ADDRESS_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_GPIO__SLASH__FAULT_PROPAGATE_OBDEREN388X);
            _commands.Add(CltPmbusCommand.MFR_RESTART_DELAY_OBDEREN_PAGED);
            _commands.Add(CltPmbusCommand.MFR_PADS_OBDEREN3882);
            _commands.Add(CltPmbusCommand.MFR_ADDRESS_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_SPECIAL_ID_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_TEMP_1_GAIN);
            _commands.Add(CltPmbusCommand.MFR_TEMP_1_OFFSET);
            _commands.Add(CltPmbusCommand.USER_DATA_00);
            _commands.Add(CltPmbusCommand.USER_DATA_01);
            _commands.Add(CltPmbusCommand.USER_DATA_02);
            _commands.Add(CltPmbusCommand.USER_DATA_03);
            _commands.Add(CltPmbusCommand.USER_DATA_04);
            _commands.Add(CltPmbusCommand.MFR_FAULT_LOG_STORE_FENVANIX);
            _commands.Add(CltPmbusCommand.MFR_VOUT_PEAK_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_IOUT_PEAK_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_VIN_PEAK_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_TEMPERATURE_1_PEAK_OBDEREN_PAGED);
            _commands.Add(CltPmbusCommand.MFR_TEMPERATURE_2_PEAK_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_COMMON);
            _commands.Add(CltPmbusCommand.MFR_COMPARE_USER_ALL_FENVANIX);
            _commands.Add(CltPmbusCommand.MFR_REAL_TIME_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_ROM_CRC_FENVANIX);
            _commands.Add(CltPmbusCommand.MFR_RESET_FENVANIX);
            _commands.Add(CltPmbusCommand.MFR_IIN_PEAK_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_READ_ICHIP_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_T_SELF_HEAT);
            _commands.Add(CltPmbusCommand.MFR_IOUT_CAL_GAIN_TAU_INV);
            _commands.Add(CltPmbusCommand.MFR_IOUT_CAL_GAIN_THETA);
            _commands.Add(CltPmbusCommand.FAULT_WARN_LIST);
            _commands.Add(CltPmbusCommand.TOTAL_RAIL_CURRENT);
            _commands.Add(CltPmbusCommand.PMBUS_RAIL_CURRENT);
            _commands.Add(CltPmbusCommand.PHASE_CURRENT_DEVIATION);
            _commands.Add(CltPmbusCommand.PHASE_TEMP_DEVIATION);
            _commands.Add(CltPmbusCommand.TOTAL_RAIL_POUT);
            _commands.Add(CltPmbusCommand.READ_VOUT_PERCENT);
            _commands.Add(CltPmbusCommand.MFR_VOUT_PEAK_OBDEREN_PERCENT);
            _commands.Add(CltPmbusCommand.MFR_CONFIG_ALL_LIVE_OBDEREN388X);
            _commands.Add(CltPmbusCommand.MASK_STATUS_VOUT);
            _commands.Add(CltPmbusCommand.MASK_STATUS_CML);
            _commands.Add(CltPmbusCommand.MASK_STATUS_INPUT);
            _commands.Add(CltPmbusCommand.MASK_STATUS_IOUT);
            _commands.Add(CltPmbusCommand.MASK_STATUS_MFR_SPECIFIC_OBDEREN388X);
            _commands.Add(CltPmbusCommand.MASK_STATUS_TEMP);
        }

        public override List<DesignRuleCheckBase> DesignRules
        {
            get { return _designRules; }
        }

        /// <summary>
        /// No command of this family carries extra grid attributes, so the map stays empty.
        /// </summary>
        public override Dictionary<CltPmbusCommand, Attribute[]> CustomCommandAttributes
        {
            get { return _commandAttributes; }
        }

        public static Obderen3882Commands Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// The 3882 datasheet table. Register defaults are given as UInt16 and scaled quantities as
        /// double; the cast picks the addDatasheetInfo overload. Codes whose command is not in the
        /// table of a variant are skipped.
        /// </summary>
        protected override void createCommandInfo()
        {
            addDatasheetInfo(0x01, "OPERATION: OPERATING MODE CONTROLS.", (UInt16)0x80);
            addDatasheetInfo(0x02, "ON_OFF_CONFIG: CHANNEL On/Off CONFIGURATION.", (UInt16)0x1E);
            addDatasheetInfo(0x10, "WRITE_PROTECT: LEVEL OF PROTECTION PROVIDED BY THE DEVICE AGAINST ACCIDENTAL CHANGES.", (UInt16)0x0);
            addDatasheetInfo(0x21, "VOUT_COMMAND: CHANNEL OUTPUT VOLTAGE COMMAND.", 1.0);
            addDatasheetInfo(0x24, "VOUT_MAX: MAXIMUM CHANNEL OUTPUT VOLTAGE COMMAND.", 2.75);
            addDatasheetInfo(0x25, "VOUT_MARGIN_HIGH: MARGIN HIGH OUTPUT VOLTAGE PREDEFINED COMMAND.", 1.05);
            addDatasheetInfo(0x26, "VOUT_MARGIN_LOW: MARGIN LOW OUTPUT VOLTAGE PREDEFINED COMMAND.", 0.95);
            addDatasheetInfo(0x27, "VOUT_TRANSITION_RATE: RATE OF CHANGE OF THE OUTPUT VOLTAGE WHEN TRANSITIONING BETWEEN TWO VOLTAGE LEVELS.", 0.25);
            addDatasheetInfo(0x33, "FREQUENCY_SWITCH: INDIVIDUAL CHANNEL PWM FREQUENCY IN kHz.", 500.0);
            addDatasheetInfo(0x35, "VIN_ON: INPUT VOLTAGE AT WHICH THE UNIT SHOULD START POWER CONVERSION.", 6.5);
            addDatasheetInfo(0x36, "VIN_OFF: INPUT VOLTAGE AT WHICH THE UNIT SHOULD STOP POWER CONVERSION.", 6.0);
            addDatasheetInfo(0x38, "IOUT_CAL_GAIN: GAIN OF THE CHANNEL'S OUTPUT CURRENT SENSE ELEMENT EXPRESSED IN MILLIOHMS.", 0.63);
            addDatasheetInfo(0x40, "VOUT_OV_FAULT_LIMIT: CHANNEL OVERVOLTAGE FAULT THRESHOLD.", 1.1);
            addDatasheetInfo(0x41, "VOUT_OV_FAULT_RESPONSE: CONTROLS CHANNEL BEHAVIOR WHEN OVERVOLTAGE FAULT IS DETECTED.", (UInt16)0xB8);
            addDatasheetInfo(0x42, "VOUT_OV_WARN_LIMIT: CHANNEL OVERVOLTAGE WARNING THRESHOLD.", 1.075);
            addDatasheetInfo(0x43, "VOUT_UV_WARN_LIMIT: CHANNEL UNDERVOLTAGE WARNING THRESHOLD.", 0.925);
            addDatasheetInfo(0x44, "VOUT_UV_FAULT_LIMIT: CHANNEL UNDERVOLTAGE FAULT THRESHOLD.", 0.9);
            addDatasheetInfo(0x45, "VOUT_UV_FAULT_RESPONSE: CONTROLS CHANNEL BEHAVIOR WHEN UNDERVOLTAGE FAULT IS DETECTED.", (UInt16)0xB8);
            addDatasheetInfo(0x46, "IOUT_OC_FAULT_LIMIT: CHANNEL OVER CURRENT FAULT THRESHOLD IN AMPS.", 29.75);
            addDatasheetInfo(0x47, "IOUT_OC_FAULT_RESPONSE: CONTROLS CHANNEL BEHAVIOR WHEN OVER CURENT FAULT IS DETECTED.", (UInt16)0x0);
            addDatasheetInfo(0x4A, "IOUT_OC_WARN_LIMIT: CHANNEL OVER CURRENT WARNING THRESHOLD IN AMPS.", 20.0);
            addDatasheetInfo(0x4F, "OT_FAULT_LIMIT: OVER TEMPERATURE FAULT THRESHOLD IN DEGREES C.", 100.0);
            addDatasheetInfo(0x50, "OT_FAULT_RESPONSE: CONTROLS CHANNEL BEHAVIOR WHEN OVER TEMPERATURE FAULT IS DETECTED.", (UInt16)0xB8);
            addDatasheetInfo(0x51, "OT_WARN_LIMIT: OVER TEMPERATURE WARNING THRESHOLD IN DEGREES C.", 85.0);
            addDatasheetInfo(0x53, "UT_FAULT_LIMIT: UNDER TEMPERATURE FAULT THRESHOLD IN DEGREES C.", -40.0);
            addDatasheetInfo(0x54, "UT_FAULT_RESPONSE: CONTROLS CHANNEL BEHAVIOR WHEN UNDER TEMPERATURE FAULT IS DETECTED.", (UInt16)0xB8);
            addDatasheetInfo(0x55, "VIN_OV_FAULT_LIMIT: INPUT OVER VOLTAGE FAULT THRESHOLD IN VOLTS.", 15.5);
            addDatasheetInfo(0x56, "VIN_OV_FAULT_RESPONSE: CONTROLS CHANNEL BEHAVIOR WHEN INPUT OVER VOLTAGE FAULT IS DETECTED.", (UInt16)0x80);
            addDatasheetInfo(0x58, "VIN_UV_WARN_LIMIT: INPUT UNDER VOLTAGE WARNING THRESHOLD IN VOLTS.", 6.3);
            addDatasheetInfo(0x60, "TON_DELAY: TIME FROM START CONDITION TO THE INITIAL RISE OF THE OUTPUT VOLTAGE IN msec.", 0.0);
            addDatasheetInfo(0x61, "TON_RISE: TIME FROM WHEN THE OUTPUT STAGE IS ENABLED UNTIL THE VOLTAGE ENTERS THE OUTPUT VOLTAGE REGULATION BAND IN msec.", 8.0);
            addDatasheetInfo(0x62, "TON_MAX_FAULT_LIMIT: MAXIMUM TIME IN msec BETWEEN WHEN THE OUTPUT STAGE IS ENABLED AND WHEN THE OUTPUT VOLTAGE SHOULD REACH THE CONFIGURED TURN ON THRESHOLD.", 10.0);
            addDatasheetInfo(0x63, "TON_MAX_FAULT_RESPONSE: DETERMINES THE RESPONSE OF A TURN ON TIMEOUT FAULT.", (UInt16)0xB8);
            addDatasheetInfo(0x64, "TOFF_DELAY: TIME TO DELAY THE OUTPUT VOLTAGE TRANSITION TO 0 FOLLOWING RECEIPT OF AN OFF COMMAND IN msec.", 0.0);
            addDatasheetInfo(0x65, "TOFF_FALL: TIME OF THE OUTPUT VOLTAGE FALLING EDGE IN msec.", 8.0);
            addDatasheetInfo(0x66, "TOFF_MAX_WARN_LIMIT: MAXIMUM ALLOWED TIME IN msec BETWEEN EXITING THE OUTPUT REGULATION BAND AND WHEN THE OUTPUT STAGE IS DISABLED.", 150.0);
            addDatasheetInfo(0xB0, "USER_DATA_00: ROM STORAGE CONFIGURATION DATA.", (UInt16)0x0);
            addDatasheetInfo(0xB1, "USER_DATA_01: ROM STORAGE CONFIGURATION DATA.", (UInt16)0x0);
            addDatasheetInfo(0xB2, "USER_DATA_02: ROM STORAGE CONFIGURATION DATA.", (UInt16)0x0);
            addDatasheetInfo(0xB3, "USER_DATA_03: ROM STORAGE CONFIGURATION DATA.", (UInt16)0x0);
            addDatasheetInfo(0xB4, "USER_DATA_04: ROM STORAGE CONFIGURATION DATA.", (UInt16)0x0);
            addDatasheetInfo(0xB9, "MFR_IOUT_CAL_GAIN_TAU_INV: SEE DATASHEET.", 0.0);
            addDatasheetInfo(0xBA, "MFR_IOUT_CAL_GAIN_THETA: SEE DATASHEET.", 0.0);
            addDatasheetInfo(0xD0, "MFR_CHAN_CONFIG: CHANNEL CONFIGURATION.", (UInt16)0x1D);
            addDatasheetInfo(0xD1, "MFR_CONFIG_ALL: CONFIGURATION BITS COMMON TO ALL CHANNELS.", (UInt16)0x21);
            addDatasheetInfo(0xD2, "MFR_GPIO_PROPAGATE: FAULTS PROPAGATED TO THE GPIO PINS.", (UInt16)0x6993);
            addDatasheetInfo(0xD4, "MFR_PWM_MODE: PWM MODE OF THE CHANNEL.", (UInt16)0xC8);
            addDatasheetInfo(0xD5, "MFR_GPIO_RESPONSE: CHANNEL RESPONSE WHEN A GPIO PIN IS ASSERTED LOW.", (UInt16)0xC0);
            addDatasheetInfo(0xDB, "MFR_RETRY_DELAY: RETRY INTERVAL DURING FAULT RETRY MODE IN msec.", 350.0);
            addDatasheetInfo(0xDC, "MFR_RESTART_DELAY: MINIMUM RUN OFF TIME IN msec.", 500.0);
            addDatasheetInfo(0xE6, "MFR_ADDRESS: DEVICE ADDRESS.", (UInt16)0x4F);
            addDatasheetInfo(0xF5, "MFR_PWM_CONFIG: PWM CONFIGURATION.", (UInt16)0x14);
            addDatasheetInfo(0xF6, "MFR_IOUT_CAL_GAIN_TC: TEMPERATURE COEFFICIENT OF THE CURRENT SENSE ELEMENT.", (UInt16)0xF3C);
            addDatasheetInfo(0xF8, "MFR_TEMP_1_GAIN: EXTERNAL TEMPERATURE SENSOR GAIN.", (UInt16)0x4000);
            addDatasheetInfo(0xF9, "MFR_TEMP_1_OFFSET: EXTERNAL TEMPERATURE SENSOR OFFSET.", 0.0);
            addDatasheetInfo(0xFA, "MFR_RAIL_ADDRESS: COMMON ADDRESS OF A POLYPHASE RAIL.", (UInt16)0x80);
        }

        private void setupDesignRules()
        {
            _designRules.Clear();
            _designRules.AddRange(CommonDesignRules.Instance.DesignRules);
            _designRules.Add(FenvanixGpioPowerGoodLoopCheck.CreateError());
            _designRules.Add(FenvanixGpioPropagateNeedsDecayCheck.CreateError());
            _designRules.Add(FenvanixVFBSamePolyphaseRailCheck.CreateError());
            _designRules.Add(FenvanixGpioPropagateFaultResponseCheck.CreateWarning(CltPmbusCommand.VOUT_OV_FAULT_RESPONSE, eMfrGpioFaultEnableFenvanix.VOUT_OV_FAULT));
            _designRules.Add(FenvanixGpioPropagateFaultResponseCheck.CreateWarning(CltPmbusCommand.VOUT_UV_FAULT_RESPONSE, eMfrGpioFaultEnableFenvanix.VOUT_UV_FAULT));
            _designRules.Add(FenvanixGpioPropagateFaultResponseCheck.CreateWarning(CltPmbusCommand.VIN_OV_FAULT_RESPONSE_PAGED, eMfrGpioFaultEnableFenvanix.VIN_OV_FAULT));
            _designRules.Add(FenvanixGpioPropagateFaultResponseCheck.CreateWarning(CltPmbusCommand.OT_FAULT_RESPONSE_PAGED, eMfrGpioFaultEnableFenvanix.EXTERNAL_OT_FAULT));
            _designRules.Add(FenvanixGpioPropagateFaultResponseCheck.CreateWarning(CltPmbusCommand.UT_FAULT_RESPONSE_PAGED, eMfrGpioFaultEnableFenvanix.EXTERNAL_UT_FAULT));
            _designRules.Add(FenvanixGpioPropagateFaultResponseCheck.CreateWarning(CltPmbusCommand.IOUT_OC_FAULT_RESPONSE, eMfrGpioFaultEnableFenvanix.IOUT_OC_FAULT));
            _designRules.Add(FenvanixGpioPropagateFaultResponseCheck.CreateWarning(CltPmbusCommand.TON_MAX_FAULT_RESPONSE, eMfrGpioFaultEnableFenvanix.TON_MAX_FAULT));
            _designRules.Add(FenvanixCheckUnachievableMfrRestart.CreateError());
            _designRules.Add(FenvanixCheckUnachievableTOffMaxWarn.CreateWarning());
            _designRules.Add(Obderen3882OverCurrentLimitOutOfRangeCheck.CreateWarning());

            // Output voltage commands are held to 2.75 V in the low range and 5.5 V in the high
            // range; the VOUT_IS_LOW_RANGE bit of MFR_PWM_MODE picks which check runs.
            CltPmbusCommand[] rangeCmds = new CltPmbusCommand[]
            {
                CltPmbusCommand.VOUT_MAX,
                CltPmbusCommand.VOUT_OV_FAULT_LIMIT,
                CltPmbusCommand.VOUT_OV_WARN_LIMIT,
                CltPmbusCommand.VOUT_MARGIN_HIGH,
                CltPmbusCommand.VOUT_COMMAND,
                CltPmbusCommand.VOUT_MARGIN_LOW,
                CltPmbusCommand.VOUT_UV_WARN_LIMIT,
                CltPmbusCommand.VOUT_UV_FAULT_LIMIT,
                CltPmbusCommand.POWER_GOOD_ON,
                CltPmbusCommand.POWER_GOOD_OFF
            };
            var lo = MultiCommandSingleValueComparison.CreateErrors(rangeCmds, FloatComparisonBase.LessThanOrEqual, 2.75f, CommonDesignRules.absIfActualNegative("a508b31b654adb6e47feae5a0e4de353"), CommonDesignRules.absIfActualNegative("c11f5aa082605f157a518af365a80064"));
            _designRules.AddRange(ContainerHelper.CreateRules(lo.Rules, Obderen3882ChanRangeDependentCheck.CreateLoRange));
            var hi = MultiCommandSingleValueComparison.CreateErrors(rangeCmds, FloatComparisonBase.LessThanOrEqual, 5.5f, CommonDesignRules.absIfActualNegative("1e57de9727f6800b5f06701c3da4cd6d"), CommonDesignRules.absIfActualNegative("c9d9d80bc66587cc206cc88cad713596"));
            _designRules.AddRange(ContainerHelper.CreateRules(hi.Rules, Obderen3882ChanRangeDependentCheck.CreateHiRange));

            _designRules.Add(SingleCommandComparison.CreateError(CltPmbusCommand.VIN_ON, FloatComparisonBase.LessThanOrEqual, 20f, "85678f9e4666c0f71e0b908f904c7af0", "c0a52086b830298f25a1196ed33d8918"));
            _designRules.Add(SingleCommandComparison.CreateError(CltPmbusCommand.VIN_OFF, FloatComparisonBase.LessThanOrEqual, 20f, "abcc67330c4f471286072c337647f215", "a343e911b60b0555b6de5d0e28235b42"));
        }
    }
}
