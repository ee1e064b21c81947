/*
 * Describes one chip revision to the rest of the program: which PMBus commands it supports, a
 * default value for many of them, extra property-grid attributes for some, and the design-rule
 * checks that apply to it. A static constructor builds the single instance. That constructor loads
 * the design rules, fills the command list, and then copies attributes from the nested customAttrs
 * fields into a per-command dictionary. getDefaultValue is a chain of command comparisons that
 * returns the first matching default. FailureFilter is handed out through DesignRuleFailureFilter
 * so that paged rules can be skipped on pages whose MFR_CONFIG adc_hires flag is set.
 */
using Linear.Common.Interfaces;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using VisualHint.SmartPropertyGrid;
using OBDEREN.PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.Workspace;
namespace PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Singleton command set. The constructor is private, and the only instance is created in the
    /// static constructor and exposed through Instance.
    /// </summary>
    public class Obderen2978Rev20Commands : CommandsBase
    {
        #region static methods...
        /// <summary>
        /// Assigned once by the static constructor. It is never null once the type is initialised.
        /// </summary>
        private static Obderen2978Rev20Commands _instance;
        #endregion

        #region ctors and fields...
        /// <summary>
        /// Filled only by copyCustomAttrs during construction. It holds entries just for commands
        /// that have a matching field in customAttrs.
        /// </summary>
        private Dictionary<CltPmbusCommand, Attribute[]> _customCommandAttributes = new Dictionary<CltPmbusCommand, Attribute[]>();
        /// <summary>
        /// Supported commands in the order they are added in the constructor. The Commands property
        /// returns this same list, not a copy.
        /// </summary>
        private List<CltPmbusCommand> _commands = new List<CltPmbusCommand>();
        /// <summary>
        /// Rebuilt by setupDesignRules: shared rules come first, then the chip-specific rules.
        /// DesignRules returns this same list.
        /// </summary>
        private List<DesignRuleCheckBase> _designRules = new List<DesignRuleCheckBase>();
        /// <summary>
        /// Field-name-to-attributes cache. It stays null until the first call to getCustomAttrs,
        /// which happens during construction through addCustomCommandAttributes.
        /// </summary>
        private Dictionary<string, Attribute[]> _customAttrLookup;
        /// <summary>
        /// Set in the constructor. getDefaultValue reads VoutModeExponent from it.
        /// </summary>
        private ChipInfo _chipInfo;
        /// <summary>
        /// The order matters. Design rules and the command list are built before
        /// addCustomCommandAttributes runs. The field initialisers above run before this body, so
        /// _customCommandAttributes already exists when attributes are copied into it.
        /// </summary>
        private Obderen2978Rev20Commands()
        {
            // Identifies the part and its revisions with the enum values passed here.
            _chipInfo = new ChipInfo(eMfrType.Obderen2978, eObderen2978Rev.Obderen2978Rev2_0, eFenvanixRev.FenvanixRev2_0, eObderen2974Rev.Rev1_0);
            // Runs first in the constructor. setupDesignRules clears the list before filling it,
            // so it would also give the same result if called again.
            setupDesignRules();

            #region fill out our commands...
            // The order here is the order consumers see in Commands. Adding a command here does
            // not give it a default value; that needs a matching branch in getDefaultValue.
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
            _commands.Add(CltPmbusCommand.VIN_ON);
            _commands.Add(CltPmbusCommand.VIN_OFF);
            _commands.Add(CltPmbusCommand.VOUT_OV_FAULT_LIMIT);
            _commands.Add(CltPmbusCommand.VOUT_OV_FAULT_RESPONSE);
            _commands.Add(CltPmbusCommand.VOUT_OV_WARN_LIMIT);
            _commands.Add(CltPmbusCommand.VOUT_UV_WARN_LIMIT);
            _commands.Add(CltPmbusCommand.VOUT_UV_FAULT_LIMIT);
            _commands.Add(CltPmbusCommand.VOUT_UV_FAULT_RESPONSE);
            _commands.Add(CltPmbusCommand.OT_FAULT_LIMIT_GLOBAL);
            _commands.Add(CltPmbusCommand.OT_FAULT_RESPONSE_GLOBAL);
            _commands.Add(CltPmbusCommand.OT_WARN_LIMIT_GLOBAL);
            _commands.Add(CltPmbusCommand.UT_WARN_LIMIT_GLOBAL);
            _commands.Add(CltPmbusCommand.UT_FAULT_LIMIT_GLOBAL);
            _commands.Add(CltPmbusCommand.UT_FAULT_RESPONSE_GLOBAL);
            _commands.Add(CltPmbusCommand.VIN_OV_FAULT_LIMIT);
            _commands.Add(CltPmbusCommand.VIN_OV_FAULT_RESPONSE_GLOBAL);
            _commands.Add(CltPmbusCommand.VIN_OV_WARN_LIMIT);
            _commands.Add(CltPmbusCommand.VIN_UV_WARN_LIMIT);
            _commands.Add(CltPmbusCommand.VIN_UV_FAULT_LIMIT);
            _commands.Add(CltPmbusCommand.VIN_UV_FAULT_RESPONSE_GLOBAL);
            _commands.Add(CltPmbusCommand.POWER_GOOD_ON);
            _commands.Add(CltPmbusCommand.POWER_GOOD_OFF);
            _commands.Add(CltPmbusCommand.TON_DELAY);
            _commands.Add(CltPmbusCommand.TON_RISE);
            _commands.Add(CltPmbusCommand.TON_MAX_FAULT_LIMIT);
            _commands.Add(CltPmbusCommand.TON_MAX_FAULT_RESPONSE);
            _commands.Add(CltPmbusCommand.TOFF_DELAY);
            _commands.Add(CltPmbusCommand.STATUS_BYTE);
            _commands.Add(CltPmbusCommand.STATUS_WORD);
            _commands.Add(CltPmbusCommand.STATUS_VOUT);
            _commands.Add(CltPmbusCommand.STATUS_INPUT);
            _commands.Add(CltPmbusCommand.STATUS_TEMP_GLOBAL);
            _commands.Add(CltPmbusCommand.STATUS_CML);
            _commands.Add(CltPmbusCommand.STATUS_MFR_SPECIFIC_OBDEREN2978);
            _commands.Add(CltPmbusCommand.READ_VIN);
            _commands.Add(CltPmbusCommand.READ_VOUT);
            _commands.Add(CltPmbusCommand.READ_TEMPERATURE_1_GLOBAL);
            _commands.Add(CltPmbusCommand.PMBUS_REVISION);
            _commands.Add(CltPmbusCommand.MFR_CONFIG_OBDEREN2978);
            _commands.Add(CltPmbusCommand.MFR_COMMON);
            _commands.Add(CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN2978);
            _commands.Add(CltPmbusCommand.MFR_FAULTBz0_PROPAGATE_OBDEREN2978);
            _commands.Add(CltPmbusCommand.MFR_FAULTBz1_PROPAGATE_OBDEREN2978);
            _commands.Add(CltPmbusCommand.MFR_PWRGD_EN_OBDEREN2978);
            _commands.Add(CltPmbusCommand.MFR_FAULTB00_RESPONSE_OBDEREN2978);
            _commands.Add(CltPmbusCommand.MFR_FAULTB01_RESPONSE_OBDEREN2978);
            _commands.Add(CltPmbusCommand.MFR_FAULTB10_RESPONSE_OBDEREN2978);
            _commands.Add(CltPmbusCommand.MFR_FAULTB11_RESPONSE_OBDEREN2978);
            _commands.Add(CltPmbusCommand.MFR_VINEN_OV_FAULT_RESPONSE_OBDEREN2978);
            _commands.Add(CltPmbusCommand.MFR_VINEN_UV_FAULT_RESPONSE_OBDEREN2978);
            _commands.Add(CltPmbusCommand.MFR_RETRY_DELAY_OBDEREN_GLOBAL);
            _commands.Add(CltPmbusCommand.MFR_RESTART_DELAY_GLOBAL);
            _commands.Add(CltPmbusCommand.MFR_VOUT_PEAK_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_VIN_PEAK_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_TEMPERATURE_1_PEAK_OBDEREN_GLOBAL);
            _commands.Add(CltPmbusCommand.MFR_DAC_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_POWERGOOD_ASSERTION_DELAY_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_WATCHDOG_T_FIRST_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_WATCHDOG_T_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_PAGE_FF_MASK_OBDEREN2978);
            _commands.Add(CltPmbusCommand.MFR_PADS_OBDEREN2978);
            _commands.Add(CltPmbusCommand.MFR_I2C_BASE_ADDRESS_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_SPECIAL_ID_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_SPECIAL_LOT_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_VOUT_DISCHARGE_THRESHOLD_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_FAULT_LOG_STORE_OBDEREN2978);
            _commands.Add(CltPmbusCommand.MFR_FAULT_LOG_RESTORE_OBDEREN2978);
            _commands.Add(CltPmbusCommand.MFR_FAULT_LOG_CLEAR_OBDEREN2978);
            _commands.Add(CltPmbusCommand.MFR_FAULT_LOG_STATUS_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_FAULT_LOG_READ_OBDEREN2978);
            _commands.Add(CltPmbusCommand.MFR_VOUT_MIN_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_VIN_MIN_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_TEMPERATURE_MIN_OBDEREN_GLOBAL);
            _commands.Add(CltPmbusCommand.MFR_SPARE0_OBDEREN2978);
            _commands.Add(CltPmbusCommand.MFR_SPARE1_OBDEREN2978);
            _commands.Add(CltPmbusCommand.MFR_SPARE2_OBDEREN2978);
            _commands.Add(CltPmbusCommand.MFR_SPARE3_OBDEREN2978);
            _commands.Add(CltPmbusCommand.MFR_DAC_LIVE_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_DAC_LIVE_PERCENTFS_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_CONFIG_ALL_LIVE_OBDEREN2978);
            _commands.Add(CltPmbusCommand.FAULT_WARN_LIST);
            _commands.Add(CltPmbusCommand.READ_VOUT_PERCENT);
            _commands.Add(CltPmbusCommand.MFR_VOUT_PEAK_OBDEREN_PERCENT);
            _commands.Add(CltPmbusCommand.MFR_VOUT_MIN_OBDEREN_PERCENT);
            #endregion
            // Must run after the fields above exist. It walks every public field of customAttrs
            // and copies any attributes it finds.
            addCustomCommandAttributes();
        }

        /// <summary>
        /// Holds no data. Each public static field's name matches a command's Name, and the
        /// attributes on the field are read by reflection in getCustomAttrs. A new field here gives
        /// extra attributes to the command with the same name.
        /// </summary>
        private static class customAttrs
        {
            #region voltage supervision...
            /// <summary>
            /// The timing fields in this region share the same 0 to 655.35 min/max validator
            /// arguments, matching the 0 to 655.35 ms range in the TON_RISE description.
            /// </summary>
            [PropertyValidator(typeof(PropertyValidatorMinMax), 0.0f, 655.35f)]
            public static object TON_MAX_FAULT_LIMIT;
            /// <summary>
            /// TON_RISE is the only field here with a Description as well as a validator.
            /// </summary>
            [PropertyValidator(typeof(PropertyValidatorMinMax), 0.0f, 655.35f)]
            [Description("The amount of time in ms that elapses after the power supply has been enabled until the OBDEREN2974’s voltage buffered current DAC soft connects and servo’s the output voltage to the desired level.  The value is rounded to the nearest 10us.  Valid values range from 0 to 655.35ms")]
            public static object TON_RISE;
            [PropertyValidator(typeof(PropertyValidatorMinMax), 0.0f, 655.35f)]
            public static object TON_DELAY;
            [PropertyValidator(typeof(PropertyValidatorMinMax), 0.0f, 655.35f)]
            public static object TOFF_DELAY;
            #endregion

            #region IC Temperature commands and limits...
            /// <summary>
            /// These four limits get only a Category, which groups them in the property grid.
            /// </summary>
            [Category("IC Temperature Commands and Limits")]
            public static object OT_FAULT_LIMIT_GLOBAL;
            [Category("IC Temperature Commands and Limits")]
            public static object OT_WARN_LIMIT_GLOBAL;
            [Category("IC Temperature Commands and Limits")]
            public static object UT_WARN_LIMIT_GLOBAL;
            [Category("IC Temperature Commands and Limits")]
            public static object UT_FAULT_LIMIT_GLOBAL;
            /// <summary>
            /// The two fault responses get their own category plus a SecondCategory pointing back
            /// to the limits group.
            /// </summary>
            [Category("Fault Responses -- IC Temperature")]
            [SecondCategory("IC Temperature Commands and Limits")]
            public static object UT_FAULT_RESPONSE_GLOBAL;
            [Category("Fault Responses -- IC Temperature")]
            [SecondCategory("IC Temperature Commands and Limits")]
            public static object OT_FAULT_RESPONSE_GLOBAL;
            #endregion


        }

        #region static methods...
        /// <summary>
        /// Runs once, before the first use of the type, so Instance is ready before any caller
        /// reads it.
        /// </summary>
        static Obderen2978Rev20Commands()
        {
            _instance = new Obderen2978Rev20Commands();
        }
        #endregion
        #endregion

        #region public methods...
        /// <summary>
        /// Returns the attributes declared on the customAttrs field whose name equals cmd.Name, or
        /// null when there is no such field. For example, the TON_RISE command gets its validator
        /// and Description attributes, while PAGE gets null. A field with no attributes would give
        /// an empty array, not null.
        /// </summary>
        public Attribute[] getCustomAttrs(CltPmbusCommand cmd)
        {
            // The cache is built on the first call. Field names in a class are unique, so Add
            // cannot hit a duplicate key.
            if (_customAttrLookup == null)
            {
                _customAttrLookup = new Dictionary<string, Attribute[]>();
                // GetFields() with no arguments returns public fields, which covers the public
                // static fields of customAttrs.
                foreach (var fld in typeof(customAttrs).GetFields())
                    _customAttrLookup.Add(fld.Name, Attribute.GetCustomAttributes(fld));
            }
            // The lookup uses the command name, so it matches on the exact, case-sensitive field
            // name.
            if (_customAttrLookup.ContainsKey(cmd.Name))
                return _customAttrLookup[cmd.Name];
            // Null means there are no extra attributes. copyCustomAttrs relies on this to skip the
            // command.
            return null;
        }

        /// <summary>
        /// Returns the default value for cmd from a chain of comparisons, or null if cmd is not
        /// listed. The first matching branch wins, so a later branch for the same command has no
        /// effect. For example, VOUT_OV_FAULT_LIMIT gives a 16-bit linear float of 1.1 built with
        /// the working-mode source wm. TON_RISE gives a 5/11 linear float of 10.
        /// </summary>
        protected override PmBusDataValue getDefaultValue(PagePropertyBag bag, CltPmbusCommand cmd)
        {
            FieldValuePair.IWorkingModes wm;
            // Without a bag, or without a page reference, the fixed HardCodedModes(-13) supplies
            // the working modes. Otherwise the bag itself is the working-mode source for the
            // 16-bit linear values.
            if (bag?.PageRef == null)
                wm = new HardCodedModes(-13);
            else
                wm = bag;
            float voutScale = _chipInfo.VoutModeExponent;

            #region regardless of the command, the first thing that checks is the command, so this function will be called a lot... keep it fast...
            // Output-voltage settings use the 16-bit linear format, which takes wm; the values are
            // 4, 1.1, 1.075, 1.05, 1, 0.95, 0.925 and 0.9. The fault-response and configuration
            // commands below use single bytes instead.
            if (cmd.Equals(CltPmbusCommand.VOUT_MAX))
                return PmBusDataValue.CreateLinearFloat16(4, wm, true);
            if (cmd.Equals(CltPmbusCommand.VOUT_OV_FAULT_LIMIT))
                return PmBusDataValue.CreateLinearFloat16(1.1f, wm, true);
            if (cmd.Equals(CltPmbusCommand.VOUT_OV_WARN_LIMIT))
                return PmBusDataValue.CreateLinearFloat16(1.075f, wm, true);
            if (cmd.Equals(CltPmbusCommand.VOUT_MARGIN_HIGH))
                return PmBusDataValue.CreateLinearFloat16(1.05f, wm, true);
            if (cmd.Equals(CltPmbusCommand.VOUT_COMMAND))
                return PmBusDataValue.CreateLinearFloat16(1, wm, true);
            if (cmd.Equals(CltPmbusCommand.VOUT_MARGIN_LOW))
                return PmBusDataValue.CreateLinearFloat16(0.95f, wm, true);
            if (cmd.Equals(CltPmbusCommand.VOUT_UV_WARN_LIMIT))
                return PmBusDataValue.CreateLinearFloat16(0.925f, wm, true);
            if (cmd.Equals(CltPmbusCommand.VOUT_UV_FAULT_LIMIT))
                return PmBusDataValue.CreateLinearFloat16(0.9f, wm, true);
            if (cmd.Equals(CltPmbusCommand.POWER_GOOD_ON))
                return PmBusDataValue.CreateLinearFloat16(0.96f, wm, true);
            if (cmd.Equals(CltPmbusCommand.POWER_GOOD_OFF))
                return PmBusDataValue.CreateLinearFloat16(0.94f, wm, true);
            if (cmd.Equals(CltPmbusCommand.VOUT_UV_FAULT_RESPONSE))
                return PmBusDataValue.CreateByte(0x7f);
            if (cmd.Equals(CltPmbusCommand.VOUT_OV_FAULT_RESPONSE))
                return PmBusDataValue.CreateByte(0x80);
            // Timing, input-voltage and temperature settings use the 5/11 linear format without
            // wm. For example, TON_MAX_FAULT_LIMIT defaults to 15, which is within the 0 to 655.35
            // range set on its customAttrs field.
            if (cmd.Equals(CltPmbusCommand.TON_DELAY))
                return PmBusDataValue.CreateLinearFloat5_11(1);
            if (cmd.Equals(CltPmbusCommand.TON_RISE))
                return PmBusDataValue.CreateLinearFloat5_11(10);
            if (cmd.Equals(CltPmbusCommand.TON_MAX_FAULT_LIMIT))
                return PmBusDataValue.CreateLinearFloat5_11(15);
            if (cmd.Equals(CltPmbusCommand.TOFF_DELAY))
                return PmBusDataValue.CreateLinearFloat5_11(1);
            if (cmd.Equals(CltPmbusCommand.TON_MAX_FAULT_RESPONSE))
                return PmBusDataValue.CreateByte(0xb8);
            if (cmd.Equals(CltPmbusCommand.MFR_DAC_OBDEREN))
                return PmBusDataValue.CreateByte(0);
            if (cmd.Equals(CltPmbusCommand.VIN_OV_FAULT_LIMIT))
                return PmBusDataValue.CreateLinearFloat5_11(15);
            if (cmd.Equals(CltPmbusCommand.VIN_OV_WARN_LIMIT))
                return PmBusDataValue.CreateLinearFloat5_11(14);
            if (cmd.Equals(CltPmbusCommand.VIN_OV_WARN_LIMIT))
                return PmBusDataValue.CreateLinearFloat5_11(14);
            if (cmd.Equals(CltPmbusCommand.VIN_ON))
                return PmBusDataValue.CreateLinearFloat5_11(10);
            if (cmd.Equals(CltPmbusCommand.VIN_OFF))
                return PmBusDataValue.CreateLinearFloat5_11(9);
            if (cmd.Equals(CltPmbusCommand.VIN_UV_WARN_LIMIT))
                return PmBusDataValue.CreateLinearFloat5_11(0);
            if (cmd.Equals(CltPmbusCommand.VIN_UV_FAULT_LIMIT))
                return PmBusDataValue.CreateLinearFloat5_11(0);
            if (cmd.Equals(CltPmbusCommand.MFR_POWERGOOD_ASSERTION_DELAY_OBDEREN))
                return PmBusDataValue.CreateLinearFloat5_11(100);
            if (cmd.Equals(CltPmbusCommand.MFR_RETRY_DELAY_OBDEREN_GLOBAL))
                return PmBusDataValue.CreateLinearFloat5_11(200);
            if (cmd.Equals(CltPmbusCommand.MFR_RESTART_DELAY_GLOBAL))
                return PmBusDataValue.CreateLinearFloat5_11(400);
            if (cmd.Equals(CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN2978))
                return PmBusDataValue.CreateByte(0x7b);
            if (cmd.Equals(CltPmbusCommand.OT_FAULT_LIMIT_GLOBAL))
                return PmBusDataValue.CreateLinearFloat5_11(85);
            if (cmd.Equals(CltPmbusCommand.OT_WARN_LIMIT_GLOBAL))
                return PmBusDataValue.CreateLinearFloat5_11(75);
            if (cmd.Equals(CltPmbusCommand.UT_WARN_LIMIT_GLOBAL))
                return PmBusDataValue.CreateLinearFloat5_11(0);
            if (cmd.Equals(CltPmbusCommand.UT_FAULT_LIMIT_GLOBAL))
                return PmBusDataValue.CreateLinearFloat5_11(-5);
            if (cmd.Equals(CltPmbusCommand.MFR_WATCHDOG_T_FIRST_OBDEREN))
                return PmBusDataValue.CreateLinearFloat5_11(0);
            if (cmd.Equals(CltPmbusCommand.MFR_WATCHDOG_T_OBDEREN))
                return PmBusDataValue.CreateLinearFloat5_11(0);
            if (cmd.Equals(CltPmbusCommand.MFR_PAGE_FF_MASK_OBDEREN2978))
                return PmBusDataValue.CreateByte(0xFF);
            if (cmd.Equals(CltPmbusCommand.MFR_PWRGD_EN_OBDEREN2978))
                return PmBusDataValue.CreateByte(0);
            if (cmd.Equals(CltPmbusCommand.VIN_OV_FAULT_RESPONSE_GLOBAL))
                return PmBusDataValue.CreateByte(0x80);
            if (cmd.Equals(CltPmbusCommand.VIN_UV_FAULT_RESPONSE_GLOBAL))
                return PmBusDataValue.CreateByte(0x00);
            if (cmd.Equals(CltPmbusCommand.OT_FAULT_RESPONSE_GLOBAL))
                return PmBusDataValue.CreateByte(0xb8);
            if (cmd.Equals(CltPmbusCommand.UT_FAULT_RESPONSE_GLOBAL))
                return PmBusDataValue.CreateByte(0xb8);
            if (cmd.Equals(CltPmbusCommand.MFR_FAULTB00_RESPONSE_OBDEREN2978))
                return PmBusDataValue.CreateByte(0x00);
            if (cmd.Equals(CltPmbusCommand.MFR_FAULTB01_RESPONSE_OBDEREN2978))
                return PmBusDataValue.CreateByte(0x00);
            if (cmd.Equals(CltPmbusCommand.MFR_FAULTB10_RESPONSE_OBDEREN2978))
                return PmBusDataValue.CreateByte(0x00);
            if (cmd.Equals(CltPmbusCommand.MFR_FAULTB11_RESPONSE_OBDEREN2978))
                return PmBusDataValue.CreateByte(0x00);
            if (cmd.Equals(CltPmbusCommand.MFR_VINEN_OV_FAULT_RESPONSE_OBDEREN2978))
                return PmBusDataValue.CreateByte(0x00);
            if (cmd.Equals(CltPmbusCommand.MFR_VINEN_UV_FAULT_RESPONSE_OBDEREN2978))
                return PmBusDataValue.CreateByte(0x00);
            if (cmd.Equals(CltPmbusCommand.ON_OFF_CONFIG))
                return PmBusDataValue.CreateByte(0x1e);
            if (cmd.Equals(CltPmbusCommand.WRITE_PROTECT))
                return PmBusDataValue.CreateByte(0);
            if (cmd.Equals(CltPmbusCommand.TON_MAX_FAULT_RESPONSE))
                return PmBusDataValue.CreateByte(0xb8);
            if (cmd.Equals(CltPmbusCommand.VOUT_OV_FAULT_RESPONSE))
                return PmBusDataValue.CreateByte(0x47);
            if (cmd.Equals(CltPmbusCommand.VOUT_UV_FAULT_RESPONSE))
                return PmBusDataValue.CreateByte(0x7f);
            if (cmd.Equals(CltPmbusCommand.MFR_CONFIG_OBDEREN2978))
                return PmBusDataValue.CreateByte(0x80);
            if (cmd.Equals(CltPmbusCommand.OPERATION))
                return PmBusDataValue.CreateByte(0);
            if (cmd.Equals(CltPmbusCommand.MFR_VOUT_DISCHARGE_THRESHOLD_OBDEREN))
                return PmBusDataValue.CreateLinearFloat5_11(2);
            if (cmd.Equals(CltPmbusCommand.MFR_FAULTBz0_PROPAGATE_OBDEREN2978))
                return PmBusDataValue.CreateByte(0);
            if (cmd.Equals(CltPmbusCommand.MFR_FAULTBz1_PROPAGATE_OBDEREN2978))
                return PmBusDataValue.CreateByte(0);
            #endregion
            // Commands with no branch, such as PAGE, STATUS_WORD and the READ_ commands, get null
            // here.
            return null;
        }

        #endregion

        #region protected methods...
        /// <summary>
        /// Builds the rule list in a fixed order: the rules in CommonDesignRules, then those in
        /// Obderen297XCommonDesignRules, then four chip-specific rules.
        /// </summary>
        private void setupDesignRules()
        {
            // Clearing first keeps the shared rules from being added twice if this method is
            // called again.
            _designRules.Clear();
            // Adds the shared rule objects themselves to this list, not copies of them.
            _designRules.AddRange(CommonDesignRules.Instance.DesignRules);
            _designRules.AddRange(Obderen297XCommonDesignRules.Instance.DesignRules);
            // A channel-set rule for channels 0, 2, 4 and 6. It wraps a RegBitRule error on
            // MFR_CONFIG_OBDEREN2978 built with the arguments 9 and false and two text arguments.
            _designRules.Add(ChanSetRule.Create(new int[] { 0, 2, 4, 6 }, RegBitRule.CreateError(CltPmbusCommand.MFR_CONFIG_OBDEREN2978, 9, false, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(274022), lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(274022))));
            // A channel-range rule created with 4 and 7. It wraps a RegBitRule error on
            // MFR_CONFIG_OBDEREN2978 with the arguments 3 and false. The next rule uses the same
            // range with 2 and false.
            _designRules.Add(ChanRangeRule.Create(4, 7, RegBitRule.CreateError(CltPmbusCommand.MFR_CONFIG_OBDEREN2978, 3, false, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(274128), lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(274128))));
            _designRules.Add(ChanRangeRule.Create(4, 7, RegBitRule.CreateError(CltPmbusCommand.MFR_CONFIG_OBDEREN2978, 2, false, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(274236), lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(274236))));
            // A warning that compares VOUT_OV_FAULT_LIMIT against 3.8 with LessThanOrEqual,
            // wrapped by CreateHiResRule of the supervisor-resolution check.
            _designRules.Add(Obderen2978SupervisorResolutionDependentCheck.CreateHiResRule(SingleCommandComparison.CreateWarning(CltPmbusCommand.VOUT_OV_FAULT_LIMIT, FloatComparisonBase.LessThanOrEqual, 3.8f, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(273544), lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(273638))));
        }
        #endregion
        #region public overrides...
        /// <summary>
        /// Each read creates a new mappings object.
        /// </summary>
        public override LtProdMappingsBase LtProdMappings
        {
            get { return new LtProdMappingsObderen2978(); }
        }

        /// <summary>
        /// Each read wraps FailureFilter in a new DesignRuleFailureFilter, so the filter always
        /// sees the current page values when it is called.
        /// </summary>
        public override DesignRuleFailureFilter DesignRuleFailureFilter
        {
            get { return new DesignRuleFailureFilter(this.FailureFilter); }
        }

        /// <summary>
        /// Returns the live list, so a change made by a caller affects every user of the singleton.
        /// </summary>
        public override List<DesignRuleCheckBase> DesignRules
        {
            get { return _designRules; }
        }

        /// <summary>
        /// Returns the dictionary that addCustomCommandAttributes filled during construction.
        /// </summary>
        public override Dictionary<CltPmbusCommand, Attribute[]> CustomCommandAttributes
        {
            get { return _customCommandAttributes; }
        }

        /// <summary>
        /// Returns the live list, in the order it was built in the constructor.
        /// </summary>
        public override List<CltPmbusCommand> Commands
        {
            get { return _commands; }
        }

        /// <summary>
        /// Never null after static construction.
        /// </summary>
        public static Obderen2978Rev20Commands Instance
        {
            get { return _instance; }
        }

        #endregion

        #region private methods...
        /// <summary>
        /// Returns false for a paged rule when the page's MFR_CONFIG_OBDEREN2978 value has
        /// adc_hires set; otherwise it returns true. For example, a paged rule on a page with
        /// adc_hires true gives false, and any rule that is not paged gives true.
        /// </summary>
        private bool FailureFilter(PagePropertyBag bag, DesignRuleCheckBase rule)
        {
            // The && short-circuits, so bag is only read for paged rules; a rule that is not paged
            // never touches bag.
            if (rule.PagedRule && bag.GetFieldValue(CltPmbusCommand.MFR_CONFIG_OBDEREN2978.Name).CurrentValue.MfrConfigObderen2978Value.adc_hires)
                return false;
            return true;
        }
        /// <summary>
        /// Runs once in the constructor. It maps each customAttrs field name to a command through
        /// CltPmbusCommand.GetCommand and copies that field's attributes.
        /// </summary>
        private void addCustomCommandAttributes()
        {
            // Each field name is unique, so each command is processed once and the Add in
            // copyCustomAttrs does not repeat a key.
            foreach (var fld in typeof(customAttrs).GetFields())
                copyCustomAttrs(CltPmbusCommand.GetCommand(fld.Name));
        }
        /// <summary>
        /// Stores the attributes for cmd only when getCustomAttrs finds any, so commands without a
        /// matching field get no dictionary entry.
        /// </summary>
        private void copyCustomAttrs(CltPmbusCommand cmd)
        {
            Attribute[] attrs = getCustomAttrs(cmd);
            // A null result, meaning no field with the command's name, is skipped.
            if (attrs != null)
                _customCommandAttributes.Add(cmd, attrs);
        }
        #endregion
    }
}
