/*
 * Max20860ACommands describes one device's PMBus command set as a singleton created in the static
 * constructor. Its constructor creates the command list, the design-rule list and the attribute
 * map. It then fills them through setupDesignRules and the overridable addCommands. The overridden
 * properties return those same collections, not copies, so any change a caller makes is seen by
 * every user of Instance. GetClearableInfo tells how status commands are cleared, and
 * VoutModeExponent fixes the output-voltage exponent. myCreateCommandInfo registers a label and a
 * default value per command code on a caller-supplied XmlDrivenCommandsBase.
 */
using System;
using System.Collections.Generic;

using static OBDEREN.PRINOMEX.Domain.Protocols.PmBus.FieldValuePair;
using OBDEREN.PRINOMEX.Workspace;
using PRINOMEX.Domain;
using PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus {
    using cltCmd = CltPmbusCommand;

    public class Max20860ACommands : DatasheetInfoCommandsBase {
        private static Max20860ACommands _instance;

        /// <summary>
        /// The list is always empty after construction, since setupDesignRules clears it and
        /// nothing in this class adds rules.
        /// </summary>
        private List<DesignRuleCheckBase> _designRules;
        /// <summary>
        /// Nothing in this class adds entries, so CustomCommandAttributes yields an empty map
        /// unless a caller fills it.
        /// </summary>
        private Dictionary<CltPmbusCommand, Attribute[]> _attributes;
        /// <summary>
        /// Holds commands in the order addCommands adds them. List allows duplicates, so an
        /// override that re-adds a listed command would list it twice.
        /// </summary>
        private List<CltPmbusCommand> _commands;

        static Max20860ACommands() {
            _instance = new Max20860ACommands();
        }

        protected Max20860ACommands()
            : base() {
            // All three collections must exist before addCommands runs. A subclass override, such
            // as the one in Max20860BCommands, executes inside this constructor, before the
            // subclass constructor body, and writes through Commands.
            _designRules = new List<DesignRuleCheckBase>();
            _attributes = new Dictionary<CltPmbusCommand, Attribute[]>();
            _commands = new List<CltPmbusCommand>();

            setupDesignRules();
            // This is a virtual call from the constructor, so the most derived override runs here.
            addCommands();
        }

        public static Max20860ACommands Instance {
            get { return _instance; }
        }

        /// <summary>
        /// Under PMBus linear VOUT encoding, a value is its raw mantissa times 2^-10, so a raw 512
        /// means 0.5. The VOUT_MODE default of 0x16 registered below agrees, since its low five
        /// bits 10110 read as -10 in two's complement.
        /// </summary>
        public override int VoutModeExponent {
            get { return -10; }
        }

        public override List<DesignRuleCheckBase> DesignRules {
            get { return _designRules; }
        }

        public override LtProdMappingsBase LtProdMappings {
            // A new mapping object is built on every read, so callers get a distinct instance each
            // time.
            get { return new LtProdMappingsFromComandsBase(this); }
        }

        public override Dictionary<CltPmbusCommand, Attribute[]> CustomCommandAttributes {
            get { return _attributes; }
        }

        public override List<CltPmbusCommand> Commands {
            get { return _commands; }
        }

        /// <summary>
        /// Each listed 8-bit status command gets a MaskedWriteValue clear with 0xFF for both
        /// values. STATUS_WORD gets 0xFFFF to cover its two bytes. Any other command returns null.
        /// </summary>
        public override IClearableInfo GetClearableInfo(cltCmd cmd) {
            if (cmd.Equals(cltCmd.STATUS_BYTE) ||
                cmd.Equals(cltCmd.STATUS_VOUT) ||
                cmd.Equals(cltCmd.STATUS_CML) ||
                cmd.Equals(cltCmd.STATUS_INPUT) ||
                cmd.Equals(cltCmd.STATUS_IOUT) ||
                cmd.Equals(cltCmd.STATUS_TEMP_GLOBAL) ||
                cmd.Equals(cltCmd.STATUS_MFR_SPECIFIC_MAX20860) ||
                cmd.Equals(cltCmd.STATUS_MFR_SPECIFIC_2_MAX20860) ||
                cmd.Equals(cltCmd.STATUS_MFR_SPECIFIC_3_MAX20860)) {
                return new ClearableInfo(eClearMethod.MaskedWriteValue, 0xFF, 0xFF, cmd.Command);
            } else if (cmd.Equals(cltCmd.STATUS_WORD)) {
                return new ClearableInfo(eClearMethod.MaskedWriteValue, 0xFFFF, 0xFFFF, cmd.Command);
            }

            // Callers must handle null here, which includes the MASK_STATUS commands and the READ
            // commands.
            return null;
        }

        /// <summary>
        /// This is virtual so derived parts can extend the list. Because it is called from the base
        /// constructor, overrides must not rely on fields set in their own constructors.
        /// </summary>
        protected virtual void addCommands() {
            _commands.Add(cltCmd.OPERATION);
            _commands.Add(cltCmd.ON_OFF_CONFIG);
            _commands.Add(cltCmd.CLEAR_FAULTS);
            _commands.Add(cltCmd.WRITE_PROTECT);
            _commands.Add(cltCmd.STORE_USER_ALL);
            _commands.Add(cltCmd.RESTORE_USER_ALL);
            _commands.Add(cltCmd.CAPABILITY);
            _commands.Add(cltCmd.VOUT_MODE);
            _commands.Add(cltCmd.VOUT_COMMAND);
            _commands.Add(cltCmd.VOUT_MAX_READONLY);
            _commands.Add(cltCmd.VOUT_TRANSITION_RATE_MAX20860);
            _commands.Add(cltCmd.VOUT_SCALE_LOOP_MAX20860);
            _commands.Add(cltCmd.VOUT_MIN_READONLY);
            _commands.Add(cltCmd.FREQUENCY_SWITCH_MAX20860);
            _commands.Add(cltCmd.INTERLEAVE_MAX20860);
            _commands.Add(cltCmd.VOUT_OV_FAULT_LIMIT_READONLY);
            _commands.Add(cltCmd.VOUT_OV_FAULT_RESPONSE);
            _commands.Add(cltCmd.VOUT_UV_FAULT_LIMIT_READONLY);
            _commands.Add(cltCmd.VOUT_UV_FAULT_RESPONSE);
            _commands.Add(cltCmd.IOUT_OC_FAULT_LIMIT_MAX20860);
            _commands.Add(cltCmd.IOUT_OC_FAULT_RESPONSE);
            _commands.Add(cltCmd.IOUT_UC_FAULT_LIMIT_READONLY);
            _commands.Add(cltCmd.IOUT_UC_FAULT_RESPONSE);
            _commands.Add(cltCmd.OT_FAULT_LIMIT_MAX20860);
            _commands.Add(cltCmd.OT_FAULT_RESPONSE_GLOBAL);
            _commands.Add(cltCmd.OT_WARN_LIMIT_MAX20860);
            _commands.Add(cltCmd.VIN_OV_FAULT_LIMIT_MAX20860);
            _commands.Add(cltCmd.VIN_OV_FAULT_RESPONSE_GLOBAL);
            _commands.Add(cltCmd.VIN_UV_FAULT_LIMIT_MAX20860);
            _commands.Add(cltCmd.VIN_UV_FAULT_RESPONSE_GLOBAL);
            _commands.Add(cltCmd.STATUS_BYTE);
            _commands.Add(cltCmd.STATUS_WORD);
            _commands.Add(cltCmd.STATUS_VOUT);
            _commands.Add(cltCmd.STATUS_IOUT);
            _commands.Add(cltCmd.STATUS_INPUT);
            _commands.Add(cltCmd.STATUS_TEMP_GLOBAL);
            _commands.Add(cltCmd.STATUS_CML);
            _commands.Add(cltCmd.STATUS_MFR_SPECIFIC_MAX20860);
            _commands.Add(cltCmd.READ_VIN);
            _commands.Add(cltCmd.READ_VOUT);
            _commands.Add(cltCmd.READ_IOUT);
            _commands.Add(cltCmd.READ_TEMPERATURE_1_GLOBAL);
            _commands.Add(cltCmd.READ_TEMPERATURE_2);
            _commands.Add(cltCmd.PMBUS_REVISION);
            _commands.Add(cltCmd.IC_DEVICE_ID);
            _commands.Add(cltCmd.IC_DEVICE_REV);
            _commands.Add(cltCmd.RAMP_SLP_MAX20860);
            _commands.Add(cltCmd.SLV_FAULT_RESPONSE_MAX20860);
            _commands.Add(cltCmd.LX_FAULT_RESPONSE_MAX20860);
            _commands.Add(cltCmd.SNSP_FAULT_RESPONSE_MAX20860);
            _commands.Add(cltCmd.SLV_PREBIAS_OPTION_MAX20860);
            _commands.Add(cltCmd.REMAINING_STORES_MAX20860);
            _commands.Add(cltCmd.DPLL_FLAGS_MAX20860);
            _commands.Add(cltCmd.STATUS_MFR_SPECIFIC_2_MAX20860);
            _commands.Add(cltCmd.STATUS_MFR_SPECIFIC_3_MAX20860);
            _commands.Add(cltCmd.RVGA_GAIN_MAX20860);
            _commands.Add(cltCmd.ZERO_SEL_MAX20860);
            _commands.Add(cltCmd.AMS_OPT_MAX20860);
            _commands.Add(cltCmd.ROCR_MAX20860);
            _commands.Add(cltCmd.FAULT_WARN_LIST);
            _commands.Add(cltCmd.MASK_STATUS_VOUT);
            _commands.Add(cltCmd.MASK_STATUS_CML);
            _commands.Add(cltCmd.MASK_STATUS_INPUT);
            _commands.Add(cltCmd.MASK_STATUS_IOUT);
            _commands.Add(cltCmd.MASK_STATUS_TEMP_GLOBAL);
            _commands.Add(cltCmd.MASK_STATUS_MFR_SPECIFIC_MAX20860);
            _commands.Add(cltCmd.MASK_STATUS_MFR_SPECIFIC_2_MAX20860);
            _commands.Add(cltCmd.MASK_STATUS_MFR_SPECIFIC_3_MAX20860);
            _commands.Add(cltCmd.READ_VOUT_PERCENT);
        }

        /// <summary>
        /// Turns off the IEEE half-float format on the shared command object, then registers one
        /// entry per command code with a label and a default.
        /// </summary>
        protected override void myCreateCommandInfo(XmlDrivenCommandsBase cmds) {
            cmds.UseIEEHalfFloatFormat = false;
            // Keys are PMBus command codes. Defaults mix integer register values, such as 0x8A for
            // OPERATION, with floating-point values, such as 0.5 for VOUT_COMMAND.
            cmds.addDatasheetInfo(0x01, "Operation pg 36", 0x8A);
            cmds.addDatasheetInfo(0x02, "On_Off_Config pg 37", 0x001F);
            cmds.addDatasheetInfo(0x10, "WP Pin Only", 0x00);
            cmds.addDatasheetInfo(0x19, "Capability pg 39", 0x00D4);
            cmds.addDatasheetInfo(0x20, "Vout_Mode pg 39", 0x16);
            cmds.addDatasheetInfo(0x21, "Vout_Command  0 to 2 pg 40", 0.5);
            cmds.addDatasheetInfo(0x24, "Vout_Max  0 to 2V pg 41", 0.7997999787330627);
            cmds.addDatasheetInfo(0x27, "Vout_Transition_Rate pg 40", 0xBA00);
            cmds.addDatasheetInfo(0x29, "Vout_Scale_Loop", 0xE010);
            cmds.addDatasheetInfo(0x2B, "Vout_Min 0 to 2V pg 43", 0.4004000127315521);
            cmds.addDatasheetInfo(0x33, "Fswitch pg 44", 500.00);
            cmds.addDatasheetInfo(0x37, "Interleave pg 45", 0x0180);
            cmds.addDatasheetInfo(0x40, "Vout_OV_Fault_Limit  0 to 2V pg 49", 0.5649999976158142);
            cmds.addDatasheetInfo(0x41, "Vout_OV_Fault_Response pg 48", 0xB9);
            cmds.addDatasheetInfo(0x44, "Vout_Uv_Fault_Limit 0 to 2V pg 50", 0.4350000023841858);
            cmds.addDatasheetInfo(0x45, "Vout_Uv_Fault_Response pg 49", 0x0039);
            cmds.addDatasheetInfo(0x46, "Iout_Oc_Fault_Limit pg 50", 80.00);
            cmds.addDatasheetInfo(0x47, "Iout_Oc_Fault_Response pg 54", 0x00F9);
            cmds.addDatasheetInfo(0x4B, "Iout_Uc_Fault_Limit", 17.00);
            cmds.addDatasheetInfo(0x4C, "Iout_Uc_Fault_Response", 0x00F9);
            cmds.addDatasheetInfo(0x4F, "OT_Fault_Limit pg 57", 155.00);
            cmds.addDatasheetInfo(0x50, "Ot_Fault_Response pg 54", 0x00B9);
            cmds.addDatasheetInfo(0x51, "OT_Warn_Limit pg 55", 125.00);
            cmds.addDatasheetInfo(0x55, "Vin_OV_Fault_Limit pg 53", 0x00B2);
            cmds.addDatasheetInfo(0x56, "Vin_OV_Fault_Response pg 51", 0x0039);
            cmds.addDatasheetInfo(0x59, "Vin_UV_Fault_Limit pg 54", 0xD853);
            cmds.addDatasheetInfo(0x5A, "Vin_UV_Fault_Response pg 52", 0x00F9);
            // The status registers all default to zero, meaning no flags set.
            cmds.addDatasheetInfo(0x78, "Status_byte pg 58", 0x00);
            cmds.addDatasheetInfo(0x79, "Status_word pg 58", 0x00);
            cmds.addDatasheetInfo(0x7A, "Status_vout pg 58", 0x00);
            cmds.addDatasheetInfo(0x7B, "Status_iout pg 58", 0x00);
            cmds.addDatasheetInfo(0x7C, "Status_input pg 59", 0x00);
            cmds.addDatasheetInfo(0x7D, "Status_temp pg 59", 0x00);
            cmds.addDatasheetInfo(0x7E, "Status_cml pg 60", 0x00);
            cmds.addDatasheetInfo(0x80, "Status_Mfr_Special pg 61", 0x00);
            cmds.addDatasheetInfo(0xD4, "RAMP_SLP", 0x00);
            cmds.addDatasheetInfo(0xD9, "SLV_FAULT_RESPONSE", 0xC1);
            cmds.addDatasheetInfo(0xDA, "LX_FAULT_RESPONSE", 0x80);
            cmds.addDatasheetInfo(0xDB, "SNSP_FAULT_RESPONSE", 0x81);
            cmds.addDatasheetInfo(0xDC, "SLV_PREBIAS_OPTION", 0x00);
            cmds.addDatasheetInfo(0xDD, "REMAINING_STORES", 0x10);
            cmds.addDatasheetInfo(0xDE, "DPLL_FLAGS", 0x4);
            cmds.addDatasheetInfo(0xE0, "STATUS_MFR_SPECIFIC_2", 0x00);
            cmds.addDatasheetInfo(0xE1, "STATUS_MFR_SPECIFIC_3", 0x00);
            cmds.addDatasheetInfo(0xE7, "RVGA_GAIN", 0x00);
            cmds.addDatasheetInfo(0xE8, "ZERO_SEL", 0x00);
            cmds.addDatasheetInfo(0xE9, "AMS_OPT", 0x00);
            cmds.addDatasheetInfo(0xF1, "ROCR", 0x00);
        }

        /// <summary>
        /// Scans linearly using Equals and returns on the first match. An empty array returns
        /// false, and a null array throws NullReferenceException at the foreach.
        /// </summary>
        private bool commandsHasValue(CltPmbusCommand[] array, CltPmbusCommand cmdToFind) {
            foreach (CltPmbusCommand c in array) {
                if (c.Equals(cmdToFind)) {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Resets the rule list to empty; calling it again later would discard any rules added
        /// since.
        /// </summary>
        private void setupDesignRules() {
            _designRules.Clear();
        }

    }
}
