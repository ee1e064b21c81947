/*
 * Supplies the per-device tables that the shared PMBus command framework reads: an ordered list of
 * supported commands, an empty design-rule list, an empty custom-attribute map, 45 datasheet
 * default values, and which status commands can be cleared. A single instance is built by a static
 * field initializer and reached through Instance, so every caller shares the same collections.
 * Construction fills the lists once, and the overridden properties then hand out those lists
 * themselves. myCreateCommandInfo writes only into the command set passed to it, and
 * GetClearableInfo looks only at its argument, so neither reads instance state.
 */
using System;
using System.Collections.Generic;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using static OBDEREN.PRINOMEX.Domain.Protocols.PmBus.FieldValuePair;

namespace PRINOMEX.Domain.Protocols.PmBus
{
    public class LT4201Commands : DatasheetInfoCommandsBase
    {
        #region Member Variables
        /// <summary>
        /// Exposed unchanged by DesignRules; setupDesignRules is the only code in this class that
        /// writes to it.
        /// </summary>
        private List<DesignRuleCheckBase> _designRules = new List<DesignRuleCheckBase>();
        /// <summary>
        /// No code in this class adds entries, so CustomCommandAttributes exposes an empty map
        /// unless a caller adds to the returned dictionary itself.
        /// </summary>
        private Dictionary<CltPmbusCommand, Attribute[]> _attributes = new Dictionary<CltPmbusCommand, Attribute[]>();
        /// <summary>
        /// Filled once by addCommands; entries keep the order in which they were appended.
        /// </summary>
        private List<CltPmbusCommand> _commands = new List<CltPmbusCommand>();
        /// <summary>
        /// The static initializer runs the private constructor once, before the type's static
        /// members are first used. The instance field initializers above have already allocated the
        /// three collections by the time the constructor body starts.
        /// </summary>
        private static LT4201Commands _instance = new LT4201Commands();
        #endregion /Member Variables

        #region CTOR / Instantiation

        /// <summary>
        /// Constructor
        /// </summary>
        private LT4201Commands()
        {
            // The order of these two calls does not matter, because each one touches only its own
            // list. Both rely on the field initializers having created the collections first.
            setupDesignRules();
            addCommands();
        }/* LT4201Commands() */

        #endregion /CTOR / Instantiation

        #region Properties

        public static LT4201Commands Instance
        {
            // This is the only way to reach the object, because the constructor is private.
            get { return _instance; }
        }

        /// Receive list of Design Rule classes to generate error listing
        public override List<DesignRuleCheckBase> DesignRules
        {
            // Returns the field itself rather than a copy, so a change made by one caller is seen
            // by every user of Instance.
            get { return _designRules; }
        }/* DesignRules */

        /// Return attribute collection for any custom commands
        public override Dictionary<CltPmbusCommand, Attribute[]> CustomCommandAttributes
        {
            get { return _attributes; }
        }/* CustomCommandAttributes */

        /// Return list of available commands
        public override List<CltPmbusCommand> Commands
        {
            // Returns the live list filled by addCommands, so callers see the commands in the
            // order of the Add calls.
            get { return _commands; }
        }/* Commands */
        #endregion /Properties

        #region Methods
        /// Find matching Clear command field value for the given command
        public override IClearableInfo GetClearableInfo(CltPmbusCommand cmd)
        {
            // Matching uses Equals against seven fixed commands: five standard status registers
            // and two manufacturer status commands. STATUS_BYTE and STATUS_WORD, although in the
            // command list, are not among them.
            if (cmd.Equals(CltPmbusCommand.STATUS_VOUT) ||
                cmd.Equals(CltPmbusCommand.STATUS_CML) ||
                cmd.Equals(CltPmbusCommand.STATUS_INPUT) ||
                cmd.Equals(CltPmbusCommand.STATUS_IOUT) ||
                cmd.Equals(CltPmbusCommand.STATUS_TEMP_GLOBAL) ||
                cmd.Equals(CltPmbusCommand.MFR_SYSTEM_STATUS_LT4201) ||
                cmd.Equals(CltPmbusCommand.STATUS_MFR_SPECIFIC_REGMODEL))
            {
                // Every matched command gets the same clear method and the same two 0xFF
                // arguments; only the last argument, taken from cmd.Command, varies. For example,
                // passing STATUS_CML yields an info whose last argument is the STATUS_CML command
                // code.
                return new ClearableInfo(eClearMethod.MaskedWriteValue, 0xFF, 0xFF, cmd.Command);
            }

            // Any unmatched command yields null, so callers must check the result before using it.
            return null;

        }/* GetClearableInfo */

        /// Add datasheet EEPROM values and device custom commands
        protected override void myCreateCommandInfo(XmlDrivenCommandsBase cmds)
        {
            // Set on the caller's command set before any entries are added; the method keeps no
            // state of its own.
            cmds.UseIEEHalfFloatFormat = false;

            // Each call pairs a one-byte command code with a label and a 16-bit default value. The
            // entries run in ascending code order, 45 in all from 0x01 to 0xFD. The explicit byte
            // and ushort casts fix the argument types passed to addDatasheetInfo.
            cmds.addDatasheetInfo((byte)(0x01), "PAGE default value", (ushort)0x0080);
            cmds.addDatasheetInfo((byte)(0x10), "Fault Response default value", (ushort)0x0000);
            cmds.addDatasheetInfo((byte)(0x19), "Capability default value", (ushort)0x00D0);
            cmds.addDatasheetInfo((byte)(0x38), "IOUT_OC_WARN_LIMIT default value", (ushort)0x03E8);
            cmds.addDatasheetInfo((byte)(0x39), "OT_FAULT_LIMIT default value", (ushort)0x0000);
            cmds.addDatasheetInfo((byte)(0x42), "OT_WARN_LIMIT default value", (ushort)0x0FFF);
            cmds.addDatasheetInfo((byte)(0x43), "VIN_OV_WARN_LIMIT default value", (ushort)0x0000);
            cmds.addDatasheetInfo((byte)(0x4A), "VIN_UV_WARN_LIMIT default value", (ushort)0x0FFF);
            cmds.addDatasheetInfo((byte)(0x4F), "PIN_OP_WARN_LIMIT default value", (ushort)0x01FF);
            cmds.addDatasheetInfo((byte)(0x51), "POUT_OP_WARN_LIMIT default value", (ushort)0x01FF);
            cmds.addDatasheetInfo((byte)(0x57), "VOUT_OV_WARN_LIMIT default value", (ushort)0x0FFF);
            cmds.addDatasheetInfo((byte)(0x58), "VOUT_UV_WARN_LIMIT default value", (ushort)0x0000);
            cmds.addDatasheetInfo((byte)(0x6B), "PMBUS_REVISION default value", (ushort)0x7FFF);
            cmds.addDatasheetInfo((byte)(0x78), "STATUS_BYTE default value", (ushort)0x0000);
            cmds.addDatasheetInfo((byte)(0x79), "STATUS_WORD default value", (ushort)0x0000);
            cmds.addDatasheetInfo((byte)(0x7A), "STATUS_VOUT default value", (ushort)0x0000);
            cmds.addDatasheetInfo((byte)(0x7B), "STATUS_IOUT default value", (ushort)0x0000);
            cmds.addDatasheetInfo((byte)(0x7C), "STATUS_INPUT default value", (ushort)0x0000);
            cmds.addDatasheetInfo((byte)(0x7D), "STATUS_TEMP_GLOBAL default value", (ushort)0x0000);
            cmds.addDatasheetInfo((byte)(0x7E), "STATUS_CML default value", (ushort)0x0000);
            cmds.addDatasheetInfo((byte)(0x80), "Command 0x80 default value", (ushort)0x0000);
            cmds.addDatasheetInfo((byte)(0x98), "READ_PIN default value", (ushort)0x0033);
            cmds.addDatasheetInfo((byte)(0xB0), "USER_DATA_00 default value", (ushort)0x0000);
            cmds.addDatasheetInfo((byte)(0xB1), "USER_DATA_01 default value", (ushort)0x0000);
            cmds.addDatasheetInfo((byte)(0xB2), "USER_DATA_02 default value", (ushort)0x0000);
            cmds.addDatasheetInfo((byte)(0xB3), "USER_DATA_03 default value", (ushort)0x0000);
            cmds.addDatasheetInfo((byte)(0xB4), "USER_DATA_04 default value", (ushort)0x0000);
            cmds.addDatasheetInfo((byte)(0xB6), "MFR_SPECIAL_ID_OBDEREN default value", (ushort)0x00B6);
            cmds.addDatasheetInfo((byte)(0xCE), "Command 0xCE default value", (ushort)0x00FF);
            cmds.addDatasheetInfo((byte)(0xCF), "Command 0xCF default value", (ushort)0x00FF);
            cmds.addDatasheetInfo((byte)(0xD1), "MFR_PEAK_VIN_LT4201 default value", (ushort)0x1512);
            cmds.addDatasheetInfo((byte)(0xD2), "MFR_PEAK_VOUT_LT4201 default value", (ushort)0x04C0);
            cmds.addDatasheetInfo((byte)(0xD9), "MFR_READ_GPIO1_LT4201 default value", (ushort)0x007F);
            cmds.addDatasheetInfo((byte)(0xDA), "MFR_READ_GPIO2_LT4201 default value", (ushort)0x018F);
            cmds.addDatasheetInfo((byte)(0xDB), "Command 0xDB default value", (ushort)0x2150);
            cmds.addDatasheetInfo((byte)(0xDC), "MFR_HYSTERESIS_LOW_LT4201 default value", (ushort)0x0006);
            cmds.addDatasheetInfo((byte)(0xDD), "MFR_HYSTERESIS_HIGH_LT4201 default value", (ushort)0x0000);
            cmds.addDatasheetInfo((byte)(0xDE), "MFR_HYSTERESIS_STATUS_LT4201 default value", (ushort)0x0000);
            cmds.addDatasheetInfo((byte)(0xDF), "Command 0xDF default value", (ushort)0x0000);
            cmds.addDatasheetInfo((byte)(0xE0), "Command 0xE0 default value", (ushort)0x0000);
            cmds.addDatasheetInfo((byte)(0xE7), "MFR_READ_REGr14C8 default value", (ushort)0x1C1D);
            cmds.addDatasheetInfo((byte)(0xF2), "Command 0xF2 default value", (ushort)0x0000);
            cmds.addDatasheetInfo((byte)(0xF3), "Command 0xF3 default value", (ushort)0x7FFF);
            cmds.addDatasheetInfo((byte)(0xFC), "MFR_READ_EIN_EXT_LT4201 default value", (ushort)0x001F);
            cmds.addDatasheetInfo((byte)(0xFD), "MFR_FAULT_LOG_LENGTH_LT4201 default value", (ushort)0x0003);
        }/* myCreateCommandInfo */

        /// <summary>
        /// Scans the array in order with Equals and returns true at the first match. An empty array
        /// gives false, and a null array throws NullReferenceException when the loop reads it.
        /// </summary>
        private bool commandsHasValue(CltPmbusCommand[] array, CltPmbusCommand cmdToFind)
        {
            foreach (CltPmbusCommand c in array)
            {
                if (c.Equals(cmdToFind))
                {
                    return true;
                }
            }

            return false;
        }/* commandsHasValue */

        /// Master list of agreed upon commands in the correct order
        private void addCommands()
        {
            // Each Add appends, so the list order is exactly the order of these 68 calls. This
            // runs once from the constructor; a second call would append a second copy of every
            // command.
            _commands.Add(CltPmbusCommand.OPERATION_REGMODEL);
            _commands.Add(CltPmbusCommand.WRITE_PROTECT_REGMODEL);
            _commands.Add(CltPmbusCommand.CAPABILITY_REGMODEL);
            _commands.Add(CltPmbusCommand.VOUT_OV_WARN_LIMIT_REGMODEL);
            _commands.Add(CltPmbusCommand.VOUT_UV_WARN_LIMIT_REGMODEL);
            _commands.Add(CltPmbusCommand.IOUT_OC_WARN_LIMIT_REGMODEL);
            _commands.Add(CltPmbusCommand.OT_FAULT_LIMIT_REGMODEL);
            _commands.Add(CltPmbusCommand.OT_WARN_LIMIT_REGMODEL);
            _commands.Add(CltPmbusCommand.VIN_OV_WARN_LIMIT_REGMODEL);
            _commands.Add(CltPmbusCommand.VIN_UV_WARN_LIMIT_REGMODEL);
            _commands.Add(CltPmbusCommand.PIN_OP_WARN_LIMIT_REGMODEL);
            _commands.Add(CltPmbusCommand.STATUS_BYTE);
            _commands.Add(CltPmbusCommand.STATUS_WORD);
            _commands.Add(CltPmbusCommand.STATUS_VOUT);
            _commands.Add(CltPmbusCommand.STATUS_IOUT);
            _commands.Add(CltPmbusCommand.STATUS_INPUT);
            _commands.Add(CltPmbusCommand.STATUS_TEMP_GLOBAL);
            _commands.Add(CltPmbusCommand.STATUS_CML);
            _commands.Add(CltPmbusCommand.READ_VIN_REGMODEL);
            _commands.Add(CltPmbusCommand.READ_VOUT_REGMODEL);
            _commands.Add(CltPmbusCommand.READ_IOUT_REGMODEL);
            _commands.Add(CltPmbusCommand.READ_TEMPERATURE_1_REGMODEL);
            _commands.Add(CltPmbusCommand.READ_TEMPERATURE_2_REGMODEL);
            _commands.Add(CltPmbusCommand.READ_PIN_REGMODEL);
            _commands.Add(CltPmbusCommand.PMBUS_REVISION);
            _commands.Add(CltPmbusCommand.IC_DEVICE_ID);
            _commands.Add(CltPmbusCommand.IC_DEVICE_REV);
            _commands.Add(CltPmbusCommand.USER_DATA_00);
            _commands.Add(CltPmbusCommand.USER_DATA_01);
            _commands.Add(CltPmbusCommand.USER_DATA_02);
            _commands.Add(CltPmbusCommand.USER_DATA_03);
            _commands.Add(CltPmbusCommand.USER_DATA_04);
            // This entry and MFR_SYSTEM_STATUS_LT4201 further down are the two manufacturer
            // commands that GetClearableInfo treats as clearable.
            _commands.Add(CltPmbusCommand.STATUS_MFR_SPECIFIC_REGMODEL);
            _commands.Add(CltPmbusCommand.MFR_SPECIAL_ID_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_PEAK_IOUT_LT4201);
            _commands.Add(CltPmbusCommand.MFR_PEAK_VIN_LT4201);
            _commands.Add(CltPmbusCommand.MFR_PEAK_VOUT_LT4201);
            _commands.Add(CltPmbusCommand.MFR_PEAK_PIN_LT4201);
            _commands.Add(CltPmbusCommand.MFR_PEAK_TEMP_1_LT4201);
            _commands.Add(CltPmbusCommand.MFR_PEAK_TEMP_2_LT4201);
            _commands.Add(CltPmbusCommand.MFR_READ_GPIO1_LT4201);
            _commands.Add(CltPmbusCommand.MFR_READ_GPIO2_LT4201);
            _commands.Add(CltPmbusCommand.MFR_HYSTERESIS_LOW_LT4201);
            _commands.Add(CltPmbusCommand.MFR_HYSTERESIS_HIGH_LT4201);
            _commands.Add(CltPmbusCommand.MFR_HYSTERESIS_STATUS_LT4201);
            _commands.Add(CltPmbusCommand.MFR_OT2_FAULT_LIMIT_LT4201);
            _commands.Add(CltPmbusCommand.MFR_OT2_WARN_LIMIT_LT4201);
            _commands.Add(CltPmbusCommand.MFR_DEVICE_CONFIG_1_LT4201);
            _commands.Add(CltPmbusCommand.MFR_DEVICE_CONFIG_2_LT4201);
            _commands.Add(CltPmbusCommand.MFR_ADC_CONTROL_LT4201);
            _commands.Add(CltPmbusCommand.MFR_ADC_CONFIG_LT4201);
            _commands.Add(CltPmbusCommand.MFR_ADC_CONFIG_LIVE_STATUS_LT4201);
            _commands.Add(CltPmbusCommand.MFR_PADS_LIVE_STATUS);
            _commands.Add(CltPmbusCommand.MFR_SYSTEM_STATUS_LT4201);
            _commands.Add(CltPmbusCommand.MFR_COMMON_REGMODEL);
            _commands.Add(CltPmbusCommand.MFR_GPIO_CONFIG_LT4201);
            _commands.Add(CltPmbusCommand.MFR_PGD_IPU_CONFIG_LT4201);
            _commands.Add(CltPmbusCommand.MFR_SMBALERT_CONFIG_LT4201);
            _commands.Add(CltPmbusCommand.MFR_AUXALERT1_CONFIG_LT4201);
            _commands.Add(CltPmbusCommand.MFR_AUXALERT2_CONFIG_LT4201);
            _commands.Add(CltPmbusCommand.MFR_SD_CAUSE);
            _commands.Add(CltPmbusCommand.MFR_ON_OFF_CONFIG_LT4201);
            _commands.Add(CltPmbusCommand.MFR_REBOOT_CONTROL);
            _commands.Add(CltPmbusCommand.IOUT_CAL_GAIN_REGMODEL);
            _commands.Add(CltPmbusCommand.IOUT_CAL_OFFSET_REGMODEL);
            _commands.Add(CltPmbusCommand.MFR_INFO_REGMODEL);
            _commands.Add(CltPmbusCommand.MFR_READ_EIN_EXT_LT4201);
            _commands.Add(CltPmbusCommand.MFR_FAULT_LOG_LENGTH_LT4201);
        }/* addCommands */

        /// Rules specific to this device
        private void setupDesignRules()
        {
            // Only clears the list and adds nothing, so after construction DesignRules returns an
            // empty list for this device.
            _designRules.Clear();
        }/* setupDesignRules */

        #endregion /Methods
    }/* class LT4201Commands */
}/* PRINOMEX.Domain.Protocols.PmBus */
