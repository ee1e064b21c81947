/*
 * Describes one power-controller command set: which commands it supports, their datasheet
 * defaults, the design-rule checks run against a configuration, and extra display and validation
 * attributes for some commands. The static constructor builds the one instance, which is exposed
 * through Instance. The private constructor creates and fills the design-rule list, appends every
 * supported command to the inherited _commands list, and then copies attributes from the nested
 * customAttrs class into the inherited _commandAttributes map. Callers read the results through
 * the DesignRules, Commands and CustomCommandAttributes overrides, which hand back the live
 * collections.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using VisualHint.SmartPropertyGrid;

namespace PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Holds one device's command list, design rules and attribute overrides, reachable only
    /// through the static Instance property because the constructor is private.
    /// </summary>
    public class Obderen3883Commands : Obderen388xCommandsBase
    {
        /// <summary>
        /// Assigned once, in the static constructor, and returned by Instance.
        /// </summary>
        private static Obderen3883Commands _instance;
        /// <summary>
        /// Filled by setupDesignRules during construction; DesignRules returns this same list
        /// object, so changes made by a caller are seen by every other user of Instance.
        /// </summary>
        private readonly List<DesignRuleCheckBase> _designRules;
        /// <summary>
        /// Built lazily on the first getCustomAttrs call. It maps each customAttrs field name to
        /// that field's attribute array and is never rebuilt afterwards.
        /// </summary>
        private Dictionary<string, Attribute[]> _customAttrLookup;

        /// <summary>
        /// This is private so the static constructor is the only creator. base() runs before this
        /// body, and the body relies on the inherited _commands and _commandAttributes
        /// already existing.
        /// </summary>
        private Obderen3883Commands()
            : base()
        {
            // The list must exist before setupDesignRules runs, because that method starts with
            // Clear and AddRange on this field.
            _designRules = new List<DesignRuleCheckBase>();
            setupDesignRules();
            // Commands are appended in the order written, so this order is the order callers see
            // when they enumerate Commands.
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
            _commands.Add(CltPmbusCommand.FREQUENCY_SWITCH_FENVANIX);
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
            _commands.Add(CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN3883);
            _commands.Add(CltPmbusCommand.MFR_TRIM_FENVANIX);
            _commands.Add(CltPmbusCommand.MFR_CLEAR_PEAKS_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_PWM_CONFIG_OBDEREN3883);
            _commands.Add(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3883);
            _commands.Add(CltPmbusCommand.MFR_IOUT_CAL_GAIN_TC);
            _commands.Add(CltPmbusCommand.MFR_FAULT_LOG_READ_FENVANIX);
            _commands.Add(CltPmbusCommand.MFR_RETRY_DELAY_OBDEREN_PAGED);
            _commands.Add(CltPmbusCommand.MFR_GPIO__SLASH__FAULT_RESPONSE_OBDEREN388X);
            _commands.Add(CltPmbusCommand.MFR_OT_FAULT_RESPONSE_OBDEREN388X);
            _commands.Add(CltPmbusCommand.MFR_RAIL_ADDRESS_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_GPIO__SLASH__FAULT_PROPAGATE_OBDEREN388X);
            _commands.Add(CltPmbusCommand.MFR_RESTART_DELAY_OBDEREN_PAGED);
            _commands.Add(CltPmbusCommand.MFR_PADS_OBDEREN3883);
            _commands.Add(CltPmbusCommand.MFR_ADDRESS_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_SPECIAL_ID_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_TEMP_1_GAIN);
            _commands.Add(CltPmbusCommand.MFR_TEMP_1_OFFSET);
            _commands.Add(CltPmbusCommand.MFR_IIN_CAL_GAIN_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_READ_IIN_CHAN_FENVANIX);
            _commands.Add(CltPmbusCommand.USER_DATA_00);
            _commands.Add(CltPmbusCommand.USER_DATA_01);
            _commands.Add(CltPmbusCommand.USER_DATA_02);
            _commands.Add(CltPmbusCommand.USER_DATA_03);
            _commands.Add(CltPmbusCommand.USER_DATA_04);
            _commands.Add(CltPmbusCommand.MFR_FAULT_LOG_STORE_FENVANIX);
            _commands.Add(CltPmbusCommand.MFR_VOUT_PEAK_OBDEREN);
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
            _commands.Add(CltPmbusCommand.MFR_RVIN);
            _commands.Add(CltPmbusCommand.FAULT_WARN_LIST);
            _commands.Add(CltPmbusCommand.TOTAL_RAIL_CURRENT);
            _commands.Add(CltPmbusCommand.PMBUS_RAIL_CURRENT);
            _commands.Add(CltPmbusCommand.PHASE_CURRENT_DEVIATION);
            _commands.Add(CltPmbusCommand.PHASE_TEMP_DEVIATION);
            _commands.Add(CltPmbusCommand.TOTAL_RAIL_POUT);
            _commands.Add(CltPmbusCommand.READ_VOUT_PERCENT);
            _commands.Add(CltPmbusCommand.MFR_VOUT_PEAK_OBDEREN_PERCENT);
            _commands.Add(CltPmbusCommand.MFR_CONFIG_ALL_LIVE_OBDEREN388X);

            // This must run after the command list is filled and only once per instance, because
            // each matched command is added to _commandAttributes with Dictionary.Add, which
            // rejects repeated keys.
            addCustomCommandAttributes();
        }

        /// <summary>
        /// Returns the list itself, not a copy: common rules first, then the device-specific checks
        /// that setupDesignRules appends after them.
        /// </summary>
        public override List<DesignRuleCheckBase> DesignRules
        {
            get
            {
                return _designRules;
            }
        }

        /// <summary>
        /// Exposes the inherited map filled by addCustomCommandAttributes, keyed by command. A
        /// command has an entry only if customAttrs declares a field with the same name.
        /// </summary>
        public override Dictionary<CltPmbusCommand, Attribute[]> CustomCommandAttributes
        {
            get
            {
                return _commandAttributes;
            }
        }

        /// <summary>
        /// Returns the live command list filled in the constructor.
        /// </summary>
        public override List<CltPmbusCommand> Commands
        {
            get
            {
                return _commands;
            }
        }

        /// <summary>
        /// No other member assigns _instance, so every read returns the object built by the static
        /// constructor.
        /// </summary>
        public static Obderen3883Commands Instance
        {
            get
            {
                return _instance;
            }
        }

        /// <summary>
        /// Returns the attributes declared on the customAttrs field whose name equals cmd.Name, or
        /// null if there is none. The first call fills the lookup and later calls reuse it. For
        /// example, for TON_DELAY it returns that field's Description and a 0 to 83000
        /// PropertyValidator.
        /// </summary>
        public Attribute[] getCustomAttrs(CltPmbusCommand cmd)
        {
            if (_customAttrLookup == null)
            {
                //Add attributes only once
                _customAttrLookup = new Dictionary<string, Attribute[]>();
                // GetFields with no arguments returns public fields, and every customAttrs field
                // is public static, so all of them are collected.
                var attr_list = typeof(Obderen3883Commands.customAttrs).GetFields();
                foreach (var item in attr_list)
                {
                    // Field names are unique within a class, so this Add cannot meet a repeated
                    // key. A field with no attributes yields an empty array, not null.
                    _customAttrLookup.Add(item.Name, Attribute.GetCustomAttributes(item));
                }
            }
            
            // The match is an exact, case-sensitive string comparison between the command's Name
            // and the field name.
            if (_customAttrLookup.ContainsKey(cmd.Name))
            {
                return _customAttrLookup[cmd.Name];
            }
            // Reached for commands such as READ_VIN that have no customAttrs field;
            // copyCustomAttrs then adds nothing for them.
            return null;
        }

        /// <summary>
        /// Records a datasheet entry for each listed command: its command code, its description and
        /// its default value. Following the PMBus assignment, OPERATION is 0x01 and VOUT_COMMAND is
        /// 0x21. Register-style defaults are written as hex integer literals, and physical
        /// quantities such as volts or milliseconds as doubles.
        /// </summary>
        protected override void createCommandInfo()
        {
            addDatasheetInfo(0x01, Obderen3883CommandDescription.OPERATION, 0x80);
            addDatasheetInfo(0x02, Obderen3883CommandDescription.ON_OFF_CONFIG, 0x1E);
            addDatasheetInfo(0x10, Obderen3883CommandDescription.WRITE_PROTECT, 0x00);
            // This default of 1.0 satisfies the rules in setupDesignRules: it is at most 2.75, at
            // most 5.5, at least 0.1 for the validator, and not above the 2.5 performance
            // threshold.
            addDatasheetInfo(0x21, Obderen3883CommandDescription.VOUT_COMMAND, 1.0);
            addDatasheetInfo(0x24, Obderen3883CommandDescription.VOUT_MAX, 2.75);
            addDatasheetInfo(0x25, Obderen3883CommandDescription.VOUT_MARGIN_HIGH, 1.05);
            addDatasheetInfo(0x26, Obderen3883CommandDescription.VOUT_MARGIN_LOW, 0.95);
            addDatasheetInfo(0x27, Obderen3883CommandDescription.VOUT_TRANSITION_RATE, 0.25);
            addDatasheetInfo(0x33, Obderen3883CommandDescription.FREQUENCY_SWITCH_FENVANIX, 350.0);
            // VIN_ON 6.5 and VIN_OFF 6.0 both stay under the 20 limit checked at the end of
            // setupDesignRules.
            addDatasheetInfo(0x35, Obderen3883CommandDescription.VIN_ON, 6.5);
            addDatasheetInfo(0x36, Obderen3883CommandDescription.VIN_OFF, 6.0);
            addDatasheetInfo(0x38, Obderen3883CommandDescription.IOUT_CAL_GAIN, 1.8);
            addDatasheetInfo(0x40, Obderen3883CommandDescription.VOUT_OV_FAULT_LIMIT, 1.1);
            addDatasheetInfo(0x41, Obderen3883CommandDescription.VOUT_OV_FAULT_RESPONSE, 0xB8);
            addDatasheetInfo(0x42, Obderen3883CommandDescription.VOUT_OV_WARN_LIMIT, 1.075);
            addDatasheetInfo(0x43, Obderen3883CommandDescription.VOUT_UV_WARN_LIMIT, 0.925);
            addDatasheetInfo(0x44, Obderen3883CommandDescription.VOUT_UV_FAULT_LIMIT, 0.9);
            addDatasheetInfo(0x45, Obderen3883CommandDescription.VOUT_UV_FAULT_RESPONSE, 0xB8);
            addDatasheetInfo(0x46, Obderen3883CommandDescription.IOUT_OC_FAULT_LIMIT, 29.75);
            addDatasheetInfo(0x47, Obderen3883CommandDescription.IOUT_OC_FAULT_RESPONSE, 0x00);
            addDatasheetInfo(0x4A, Obderen3883CommandDescription.IOUT_OC_WARN_LIMIT, 20.0);
            addDatasheetInfo(0x4F, Obderen3883CommandDescription.OT_FAULT_LIMIT_PAGED, 100.0);
            addDatasheetInfo(0x50, Obderen3883CommandDescription.OT_FAULT_RESPONSE_PAGED, 0xB8);
            addDatasheetInfo(0x51, Obderen3883CommandDescription.OT_WARN_LIMIT_PAGED, 85.0);
            addDatasheetInfo(0x53, Obderen3883CommandDescription.UT_FAULT_LIMIT_PAGED, -40.0);
            addDatasheetInfo(0x54, Obderen3883CommandDescription.UT_FAULT_RESPONSE_PAGED, 0xB8);
            addDatasheetInfo(0x55, Obderen3883CommandDescription.VIN_OV_FAULT_LIMIT, 15.5);
            addDatasheetInfo(0x56, Obderen3883CommandDescription.VIN_OV_FAULT_RESPONSE_PAGED, 0x80);
            addDatasheetInfo(0x58, Obderen3883CommandDescription.VIN_UV_WARN_LIMIT, 6.3);
            addDatasheetInfo(0x5D, Obderen3883CommandDescription.IIN_OC_WARN_LIMIT, 10.0);
            addDatasheetInfo(0x5E, Obderen3883CommandDescription.POWER_GOOD_ON, 0.93);
            addDatasheetInfo(0x5F, Obderen3883CommandDescription.POWER_GOOD_OFF, 0.92);
            addDatasheetInfo(0x60, Obderen3883CommandDescription.TON_DELAY, 0.0);
            addDatasheetInfo(0x61, Obderen3883CommandDescription.TON_RISE, 8.0);
            addDatasheetInfo(0x62, Obderen3883CommandDescription.TON_MAX_FAULT_LIMIT, 10.0);
            addDatasheetInfo(0x63, Obderen3883CommandDescription.TON_MAX_FAULT_RESPONSE, 0xB8);
            addDatasheetInfo(0x64, Obderen3883CommandDescription.TOFF_DELAY, 0.0);
            addDatasheetInfo(0x65, Obderen3883CommandDescription.TOFF_FALL, 8.0);
            // At 150.0, this default falls inside the 0 to 8000 range of the TOFF_MAX_WARN_LIMIT
            // validator in customAttrs.
            addDatasheetInfo(0x66, Obderen3883CommandDescription.TOFF_MAX_WARN_LIMIT, 150.0);
            addDatasheetInfo(0xB0, Obderen3883CommandDescription.USER_DATA_00, 0x00);
            addDatasheetInfo(0xB1, Obderen3883CommandDescription.USER_DATA_01, 0x00);
            addDatasheetInfo(0xB2, Obderen3883CommandDescription.USER_DATA_02, 0x00);
            addDatasheetInfo(0xB3, Obderen3883CommandDescription.USER_DATA_03, 0x00);
            addDatasheetInfo(0xB4, Obderen3883CommandDescription.USER_DATA_04, 0x00);
            addDatasheetInfo(0xB9, Obderen3883CommandDescription.MFR_IOUT_CAL_GAIN_TAU_INV, 0.0);
            addDatasheetInfo(0xBA, Obderen3883CommandDescription.MFR_IOUT_CAL_GAIN_THETA, 0.0);
            addDatasheetInfo(0xD0, Obderen3883CommandDescription.MFR_CHAN_CONFIG_OBDEREN388X, 0x1F);
            addDatasheetInfo(0xD1, Obderen3883CommandDescription.MFR_CONFIG_ALL_OBDEREN3883, 0x09);
            addDatasheetInfo(0xD2, Obderen3883CommandDescription.MFR_GPIO__SLASH__FAULT_PROPAGATE_OBDEREN388X, 0x2993);
            addDatasheetInfo(0xD4, Obderen3883CommandDescription.MFR_PWM_MODE_OBDEREN3883, 0xD2);
            addDatasheetInfo(0xD5, Obderen3883CommandDescription.MFR_GPIO__SLASH__FAULT_RESPONSE_OBDEREN388X, 0xC0);
            addDatasheetInfo(0xDB, Obderen3883CommandDescription.MFR_RETRY_DELAY_OBDEREN_PAGED, 350.0);
            addDatasheetInfo(0xDC, Obderen3883CommandDescription.MFR_RESTART_DELAY_OBDEREN_PAGED, 500.0);
            addDatasheetInfo(0xE6, Obderen3883CommandDescription.MFR_ADDRESS_OBDEREN, 0x4F);
            addDatasheetInfo(0xE8, Obderen3883CommandDescription.MFR_IIN_CAL_GAIN_OBDEREN, 5.0);
            addDatasheetInfo(0xF5, Obderen3883CommandDescription.MFR_PWM_CONFIG_OBDEREN3883, 0x50);
            addDatasheetInfo(0xF6, Obderen3883CommandDescription.MFR_IOUT_CAL_GAIN_TC, 0x0F3C);
            addDatasheetInfo(0xF8, Obderen3883CommandDescription.MFR_TEMP_1_GAIN, 0x4000);
            addDatasheetInfo(0xF9, Obderen3883CommandDescription.MFR_TEMP_1_OFFSET, 0.0);
            addDatasheetInfo(0xFA, Obderen3883CommandDescription.MFR_RAIL_ADDRESS_OBDEREN, 0x80);
            addDatasheetInfo(0xF7, Obderen3883CommandDescription.MFR_RVIN, 0x12EE);
        }

        /// <summary>
        /// Rebuilds _designRules in a fixed order: shared rules, then GPIO and fault-propagation
        /// checks, then output-voltage range limits, then a performance warning, then margin and
        /// input-voltage bounds. Calling Clear first means a second call replaces the list instead
        /// of appending a second copy. The string arguments are passed to the rule factories
        /// exactly as written.
        /// </summary>
        private void setupDesignRules()
        {
            _designRules.Clear();
            //Add all the common design rules
            _designRules.AddRange(CommonDesignRules.Instance.DesignRules);
            //Check that the GPIOx config is set to PG_CONFIG.
            _designRules.Add(FenvanixGpioPowerGoodLoopCheck.CreateError());
            // The rules that follow are built through their own factories; this method only
            // decides which ones are included and in what order.
            _designRules.Add(FenvanixGpioPropagateNeedsDecayCheck.CreateError());
            _designRules.Add(FenvanixVFBSamePolyphaseRailCheck.CreateError());
            // Each of these seven warnings pairs one fault-response command with the matching
            // eMfrGpioFaultEnableFenvanix flag, for example VOUT_OV_FAULT_RESPONSE with
            // VOUT_OV_FAULT. Adding a fault type means adding one such pair.
            _designRules.Add(FenvanixGpioPropagateFaultResponseCheck.CreateWarning(CltPmbusCommand.VOUT_OV_FAULT_RESPONSE, eMfrGpioFaultEnableFenvanix.VOUT_OV_FAULT));
            _designRules.Add(FenvanixGpioPropagateFaultResponseCheck.CreateWarning(CltPmbusCommand.VOUT_UV_FAULT_RESPONSE, eMfrGpioFaultEnableFenvanix.VOUT_UV_FAULT));
            _designRules.Add(FenvanixGpioPropagateFaultResponseCheck.CreateWarning(CltPmbusCommand.VIN_OV_FAULT_RESPONSE_PAGED, eMfrGpioFaultEnableFenvanix.VIN_OV_FAULT));
            _designRules.Add(FenvanixGpioPropagateFaultResponseCheck.CreateWarning(CltPmbusCommand.OT_FAULT_RESPONSE_PAGED, eMfrGpioFaultEnableFenvanix.EXTERNAL_OT_FAULT));
            _designRules.Add(FenvanixGpioPropagateFaultResponseCheck.CreateWarning(CltPmbusCommand.UT_FAULT_RESPONSE_PAGED, eMfrGpioFaultEnableFenvanix.EXTERNAL_UT_FAULT));
            _designRules.Add(FenvanixGpioPropagateFaultResponseCheck.CreateWarning(CltPmbusCommand.IOUT_OC_FAULT_RESPONSE, eMfrGpioFaultEnableFenvanix.IOUT_OC_FAULT));
            _designRules.Add(FenvanixGpioPropagateFaultResponseCheck.CreateWarning(CltPmbusCommand.TON_MAX_FAULT_RESPONSE, eMfrGpioFaultEnableFenvanix.TON_MAX_FAULT));
            // Two checks on timing settings: an error from FenvanixCheckUnachievableMfrRestart and
            // a warning from FenvanixCheckUnachievableTOffMaxWarn.
            _designRules.Add(FenvanixCheckUnachievableMfrRestart.CreateError());
            _designRules.Add(FenvanixCheckUnachievableTOffMaxWarn.CreateWarning());

            //2.75V range stuff
            CltPmbusCommand[] lowRangeCmds = new CltPmbusCommand[]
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
            // Makes error comparisons that require each of the ten output-voltage commands to be
            // at most 2.75. With the defaults, VOUT_MAX is exactly 2.75 and passes, since the
            // comparison is LessThanOrEqual.
            var hlcard = MultiCommandSingleValueComparison.CreateErrors(lowRangeCmds, FloatComparisonBase.LessThanOrEqual, 2.75f, CommonDesignRules.absIfActualNegative("a508b31b654adb6e47feae5a0e4de353"), CommonDesignRules.absIfActualNegative("c11f5aa082605f157a518af365a80064"));
            //new "don't repeat yourself" implementation
            _designRules.AddRange(ContainerHelper.CreateRules(hlcard.Rules, FenvanixChan0RangeDependentCheck.CreateLoRange));
            // The same hlcard rules go to ContainerHelper.CreateRules twice, first with the Chan0
            // factory and then with the Chan1 factory, so both sets are appended.
            _designRules.AddRange(ContainerHelper.CreateRules(hlcard.Rules, FenvanixChan1RangeDependentCheck.CreateLoRange));

            //5.5V range stuff
            var hicard = MultiCommandSingleValueComparison.CreateErrors(lowRangeCmds, FloatComparisonBase.LessThanOrEqual, 5.5f, CommonDesignRules.absIfActualNegative("1e57de9727f6800b5f06701c3da4cd6d"), CommonDesignRules.absIfActualNegative("c9d9d80bc66587cc206cc88cad713596"));
            //new "don't repeat yourself" implementation
            _designRules.AddRange(ContainerHelper.CreateRules(hicard.Rules, FenvanixChan0RangeDependentCheck.CreateHiRange));

            // The same comparison style, this time applied to VOUT_COMMAND only.
            CltPmbusCommand[] onchipCmds = new CltPmbusCommand[]
            {
                CltPmbusCommand.VOUT_COMMAND
            };
            // Builds performance warnings, not errors. They fire when VOUT_COMMAND is above 2.5,
            // so the default of 1.0 raises nothing.
            var rules = MultiCommandSingleValueComparison.CreatePerformanceWarnings(onchipCmds, FloatComparisonBase.GreaterThan, 2.5f, "c84fec41f3939a3cd27d116f312d79a1", "a6a2c3e352aa2d18fd31427b9d2a7eb4");
            //new "don't repeat yourself" implementation
            _designRules.AddRange(ContainerHelper.CreateRules(rules.Rules, Obderen3883Chan0RangeDependentCheck.CreateHiRange));

            //special margining requirements
            _designRules.Add(SingleCommandComparison.CreateError(CltPmbusCommand.VOUT_MARGIN_LOW, FloatComparisonBase.GreaterThanOrEqual, 0.1f, "d9e0b772bc0368b310565e543efd7037", "d9e0b772bc0368b310565e543efd7037"));
            // Both margin commands must be at least 0.1. That matches the lower bound of the
            // VOUT_COMMAND validator in customAttrs, and the defaults of 0.95 and 1.05 pass.
            _designRules.Add(SingleCommandComparison.CreateError(CltPmbusCommand.VOUT_MARGIN_HIGH, FloatComparisonBase.GreaterThanOrEqual, 0.1f, "2626d7c0fac861c6acdbd6f5d60226c2", "2626d7c0fac861c6acdbd6f5d60226c2"));
            // VIN_ON and VIN_OFF are each limited to at most 20, checked separately.
            _designRules.Add(SingleCommandComparison.CreateError(CltPmbusCommand.VIN_ON, FloatComparisonBase.LessThanOrEqual, 20f, "85678f9e4666c0f71e0b908f904c7af0", "c0a52086b830298f25a1196ed33d8918"));
            _designRules.Add(SingleCommandComparison.CreateError(CltPmbusCommand.VIN_OFF, FloatComparisonBase.LessThanOrEqual, 20f, "abcc67330c4f471286072c337647f215", "a343e911b60b0555b6de5d0e28235b42"));
        }

        /// <summary>
        /// Runs once per instance, from the constructor. It walks every customAttrs field, maps the
        /// field name to a command with CltPmbusCommand.GetCommand, and copies that command's
        /// attributes.
        /// </summary>
        private void addCustomCommandAttributes()
        {
            var attr_list = typeof(Obderen3883Commands.customAttrs).GetFields();
            foreach (var item in attr_list)
            {
                // The field name is the only link between a customAttrs field and its command, so
                // renaming either side breaks the match.
                copyCustomAttrs(CltPmbusCommand.GetCommand(item.Name));
            }
        }

        /// <summary>
        /// Stores the attribute array from getCustomAttrs under cmd. A null result is skipped, so
        /// commands without a field get no entry at all.
        /// </summary>
        private void copyCustomAttrs(CltPmbusCommand cmd)
        {
            Attribute[] custom_attrs = getCustomAttrs(cmd);
            if (custom_attrs != null)
            {
                // The stored array is the same object held in _customAttrLookup, so both maps
                // share it.
                _commandAttributes.Add(cmd, custom_attrs);
            }
        }

        /// <summary>
        /// The runtime runs this once, before the first use of Instance or any other static member.
        /// That first use therefore triggers base(), the design-rule setup and the read of
        /// CommonDesignRules.Instance. If any of these throws, each later access to the type fails
        /// with TypeInitializationException.
        /// </summary>
        static Obderen3883Commands()
        {
            _instance = new Obderen3883Commands();
        }

        /// <summary>
        /// Its fields act only as carriers for attributes. Their null values are never read; only
        /// each field's name and attributes are used, through reflection. To give a command extra
        /// attributes, add a field here named exactly like the command.
        /// </summary>
        private static class customAttrs
        {
            /// <summary>
            /// Carries only a Description, so it changes the help text for VOUT_MODE and adds no
            /// validation.
            /// </summary>
            [Description("Output voltage format control.  With the FENVANIX the VOUT_MODE exponent is fixed at -12.  This will change at a later date to -13")]
            public static object VOUT_MODE = null;
            /// <summary>
            /// The upper bound is in milliseconds: 83000 ms is the 83 s stated in the description.
            /// </summary>
            [Description("The amount of time, in milliseconds, from when a start condition is received until the output voltage starts to rise. TON_DELAY will have a typical delay of 270us with an uncertainty of +/-50us.  Valid values range from 0ms to 83s."), PropertyValidator(typeof(PropertyValidatorMinMax), 0f, 83000f)]
            public static object TON_DELAY = null;
            [Description("The amount of time, in milliseconds, from when a stop condition is received until the output voltage starts to fall.  TOFF_DELAY will have a typical delay of 270us with an uncertainty of +/-50us.  Valid values range from 0ms to 83s."), PropertyValidator(typeof(PropertyValidatorMinMax), 0f, 83000f)]
            public static object TOFF_DELAY = null;
            /// <summary>
            /// Permits 0 to 8000. The datasheet default of 150.0 lies inside that range.
            /// </summary>
            [Description("Sets an upper limit on how long the unit can attempt to power down the output without reaching 12.5% of the output voltage programmed at the time the unit is turned off.  A value of 7fff means that there is no limit and that the unit waits indefinitely for the output voltage to decay."), PropertyValidator(typeof(PropertyValidatorMinMax), 0f, 8000f)]
            public static object TOFF_MAX_WARN_LIMIT = null;
            /// <summary>
            /// This field has no attributes, so the command gets an empty attribute array in
            /// _commandAttributes, not a missing entry.
            /// </summary>
            public static object IOUT_OC_FAULT_LIMIT = null;
            /// <summary>
            /// Adds no Description or validator, only presentation attributes that select a
            /// radio-button look and feel for FREQUENCY_SWITCH_FENVANIX.
            /// </summary>
            [PropertyLookAttribute(typeof(PropertyRadioButtonLook))]
            [PropertyFeelAttribute("radiobutton")]
            public static object FREQUENCY_SWITCH_FENVANIX = null;
            [Description("The OPERATION command is used to turn the unit on and off in conjunction with the input from the RUN* pins. It is also used to cause the unit to set the output voltage to the upper or lower MARGIN VOLTAGEs. The unit stays in the commanded operating mode until a subsequent OPERATION command or change in the state of the RUN* pin instructs the device to change to another mode")]
            public static object OPERATION = null;
            /// <summary>
            /// The 5.5 upper bound matches the high-range design rule. The 0.1 lower bound matches
            /// the margin rules.
            /// </summary>
            [PropertyValidator(typeof(PropertyValidatorMinMax), 0.1f, 5.5f)]
            public static object VOUT_COMMAND = null;
            /// <summary>
            /// TON_MAX_FAULT_LIMIT accepts 0 to 8000. The default of 10.0 lies inside.
            /// </summary>
            [PropertyValidator(typeof(PropertyValidatorMinMax), 0f, 8000f)]
            public static object TON_MAX_FAULT_LIMIT = null;
            [PropertyValidator(typeof(PropertyValidatorMinMax), 0f, 1300f)]
            public static object TON_RISE = null;
            /// <summary>
            /// TOFF_FALL must be at least 0.5, while TON_RISE accepts a minimum of 0. The default
            /// of 8.0 passes both.
            /// </summary>
            [PropertyValidator(typeof(PropertyValidatorMinMax), 0.5f, 1300f)]
            public static object TOFF_FALL = null;
            /// <summary>
            /// These three limit commands take the same Category, which groups them together where
            /// Category is used for grouping.
            /// </summary>
            [Category("External Temperature Commands and Limits")]
            public static object OT_FAULT_LIMIT_PAGED = null;
            [Category("External Temperature Commands and Limits")]
            public static object OT_WARN_LIMIT_PAGED = null;
            [Category("External Temperature Commands and Limits")]
            public static object UT_FAULT_LIMIT_PAGED = null;
            /// <summary>
            /// The two fault-response commands get their own Category, plus the limits' category as
            /// a SecondCategory.
            /// </summary>
            [SecondCategory("External Temperature Commands and Limits")]
            [Category("Fault Responses -- External Temperature")]
            public static object UT_FAULT_RESPONSE_PAGED = null;
            [SecondCategory("External Temperature Commands and Limits")]
            [Category("Fault Responses -- External Temperature")]
            public static object OT_FAULT_RESPONSE_PAGED = null;
        }
    }
}
