/*
 * Describes one PMBus device's command set to the rest of the program as a single shared, eagerly
 * created instance. The private constructor fills the design-rule list and then the ordered
 * command list, and the overridden properties hand those collections out directly. GetDisplayName,
 * GetClearableInfo and getDefaultValue each test the given command against fixed groups and return
 * null for any command they do not list. Callers read the instance and its lists; nothing here
 * changes them after construction.
 */
namespace PRINOMEX.Domain.Protocols.PmBus
{
    using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
    using OBDEREN.PRINOMEX.PropertyStuff;
    using OBDEREN.PRINOMEX.Workspace;
    using System;
    using System.Collections.Generic;

    public class Obderen4282Commands : CommandsBase
    {
        /// <summary>
        /// Created by the static initializer the first time the type is used, and the private
        /// constructor prevents other instances, so every caller through Instance shares the same
        /// lists and dictionary.
        /// </summary>
        private static Obderen4282Commands _instance = new Obderen4282Commands();
        /// <summary>
        /// The order of the Add calls in the constructor is the order Commands returns, since the
        /// list is handed out as is.
        /// </summary>
        private List<CltPmbusCommand> _commands = new List<CltPmbusCommand>();
        /// <summary>
        /// Returned by CustomCommandAttributes; no entries are added to it in this class.
        /// </summary>
        private Dictionary<CltPmbusCommand, Attribute[]> _attributes = new Dictionary<CltPmbusCommand, Attribute[]>();
        private List<DesignRuleCheckBase> _designRules = new List<DesignRuleCheckBase>();

        // Constructor
        private Obderen4282Commands()
        {
            // Field initializers run before the constructor body, so _designRules already exists
            // when setupDesignRules clears and fills it.
            setupDesignRules();

            _commands.Add(CltPmbusCommand.FAULT_LOG_OBDEREN4281__SLASH__2);
            _commands.Add(CltPmbusCommand.ADC_ALERT_LOG_OBDEREN4281__SLASH__2);
            _commands.Add(CltPmbusCommand.STATUS_OBDEREN4281__SLASH__2);
            _commands.Add(CltPmbusCommand.VSENSE_OBDEREN4281__SLASH__2);
            _commands.Add(CltPmbusCommand.VSENSE_MIN_OBDEREN4281__SLASH__2);
            _commands.Add(CltPmbusCommand.VSENSE_MAX_OBDEREN4281__SLASH__2);
            _commands.Add(CltPmbusCommand.VSOURCE_OBDEREN4281__SLASH__2);
            _commands.Add(CltPmbusCommand.VSOURCE_MIN_OBDEREN4281__SLASH__2);
            _commands.Add(CltPmbusCommand.VSOURCE_MAX_OBDEREN4281__SLASH__2);
            _commands.Add(CltPmbusCommand.VGPIO_OBDEREN4281__SLASH__2);
            _commands.Add(CltPmbusCommand.VGPIO_MIN_OBDEREN4281__SLASH__2);
            _commands.Add(CltPmbusCommand.VGPIO_MAX_OBDEREN4281__SLASH__2);
            _commands.Add(CltPmbusCommand.POWER_OBDEREN4281__SLASH__2);
            _commands.Add(CltPmbusCommand.POWER_MIN_OBDEREN4281__SLASH__2);
            _commands.Add(CltPmbusCommand.POWER_MAX_OBDEREN4281__SLASH__2);
            _commands.Add(CltPmbusCommand.POWER_ALARM_MAX_OBDEREN4281__SLASH__2);
            _commands.Add(CltPmbusCommand.POWER_ALARM_MIN_OBDEREN4281__SLASH__2);
            _commands.Add(CltPmbusCommand.VSENSE_ALARM_MAX_OBDEREN4281__SLASH__2);
            _commands.Add(CltPmbusCommand.VSENSE_ALARM_MIN_OBDEREN4281__SLASH__2);
            _commands.Add(CltPmbusCommand.VGPIO_ALARM_MAX_OBDEREN4281__SLASH__2);
            _commands.Add(CltPmbusCommand.VGPIO_ALARM_MIN_OBDEREN4281__SLASH__2);
            _commands.Add(CltPmbusCommand.VSOURCE_ALARM_MAX_OBDEREN4281__SLASH__2);
            _commands.Add(CltPmbusCommand.VSOURCE_ALARM_MIN_OBDEREN4281__SLASH__2);
            _commands.Add(CltPmbusCommand.CONTROL_OBDEREN4281__SLASH__2);
            _commands.Add(CltPmbusCommand.ALERT_OBDEREN4281__SLASH__2);
            _commands.Add(CltPmbusCommand.FET_BAD_FAULT_TIME_OBDEREN4281__SLASH__2);
            _commands.Add(CltPmbusCommand.METER_OBDEREN4281__SLASH__2);
            _commands.Add(CltPmbusCommand.TICK_COUNTER_OBDEREN4281__SLASH__2);
            _commands.Add(CltPmbusCommand.ILIM_ADJUST_OBDEREN4281__SLASH__2);
            _commands.Add(CltPmbusCommand.ADC_CONTROL_OBDEREN4281__SLASH__2);
            _commands.Add(CltPmbusCommand.CLOCK_DECIMATOR_OBDEREN4281__SLASH__2);
            _commands.Add(CltPmbusCommand.ALERT_CONTROL_OBDEREN4281__SLASH__2);
            _commands.Add(CltPmbusCommand.GPIO_CONFIG_OBDEREN4281__SLASH__2);
            _commands.Add(CltPmbusCommand.STATUS_ADC_CONTROL_OBDEREN4281__SLASH__2);
            _commands.Add(CltPmbusCommand.STATUS_CONTROL_OBDEREN4281__SLASH__2);
            _commands.Add(CltPmbusCommand.STATUS_ALERT_CONTROL_OBDEREN4281__SLASH__2);
        }

        /// <summary>
        /// Builds a new mapping object on every read, passing this instance, so two reads do not
        /// return the same object.
        /// </summary>
        public override LtProdMappingsBase LtProdMappings => new LtProdMappingsFromComandsBase(this);

        // Design rules
        //
        public override List<DesignRuleCheckBase> DesignRules => _designRules;

        // Overrides
        //
        public override Dictionary<CltPmbusCommand, Attribute[]> CustomCommandAttributes => _attributes;

        /// <summary>
        /// Returns the field's own list rather than a copy, so a caller that adds or removes items
        /// changes the command list of the shared instance.
        /// </summary>
        public override List<CltPmbusCommand> Commands => _commands;

        /// <summary>
        /// Strips every occurrence of "_OBDEREN4281" from the name. For example,
        /// "VSENSE_OBDEREN4281__SLASH__2" is shown as "VSENSE__SLASH__2". Names without the marker
        /// are returned unchanged.
        /// </summary>
        public override string GetDisplayName(CltPmbusCommand cmd)
        {
            var retval = cmd.Name;
            if (cmd.Name.Contains(@"_OBDEREN4281"))
            {
                retval = cmd.Name.Replace(@"_OBDEREN4281", string.Empty);
            }
            return retval;
        }

        public static Obderen4282Commands Instance => _instance;

        /// <summary>
        /// Tells callers how a command's value is cleared. Each listed group gets a clear method,
        /// two numbers and the register code to write to; any command not listed returns null.
        /// </summary>
        public override FieldValuePair.IClearableInfo GetClearableInfo(CltPmbusCommand cmd)
        {
            if (cmd.Equals(CltPmbusCommand.METER_OBDEREN4281__SLASH__2) ||
                cmd.Equals(CltPmbusCommand.TICK_COUNTER_OBDEREN4281__SLASH__2))
            {
                // METER and TICK_COUNTER are not cleared through their own registers. Both are
                // cleared by pulsing the 64 (0x40, bit 6) mask high in the ADC_CONTROL register,
                // whose code is passed instead of cmd.Command.
                return new FieldValuePair.ClearableInfo(FieldValuePair.eClearMethod.PulseMaskBitsHi, 64, 64, CltPmbusCommand.ADC_CONTROL_OBDEREN4281__SLASH__2.Command);
            }
            else if (cmd.Equals(CltPmbusCommand.FAULT_LOG_OBDEREN4281__SLASH__2))
            {
                // The fault log is cleared with a masked write of 0 under mask 255, which covers
                // one full byte.
                return new FieldValuePair.ClearableInfo(FieldValuePair.eClearMethod.MaskedWriteValue, 0, 255, cmd.Command);
            }
            else if (cmd.Equals(CltPmbusCommand.ADC_ALERT_LOG_OBDEREN4281__SLASH__2))
            {
                return new FieldValuePair.ClearableInfo(FieldValuePair.eClearMethod.MaskedWriteValue, 0, 255, cmd.Command);
            }
            else if (cmd.Equals(CltPmbusCommand.VSENSE_MAX_OBDEREN4281__SLASH__2) ||
                     cmd.Equals(CltPmbusCommand.VSOURCE_MAX_OBDEREN4281__SLASH__2) ||
                     cmd.Equals(CltPmbusCommand.VGPIO_MAX_OBDEREN4281__SLASH__2) ||
                     cmd.Equals(CltPmbusCommand.POWER_MAX_OBDEREN4281__SLASH__2))
            {
                // The four MAX readings are reset to 0 under a 16-bit mask of 65535, the lowest
                // value a word can hold.
                return new FieldValuePair.ClearableInfo(FieldValuePair.eClearMethod.MaskedWriteValue, 0, 65535, cmd.Command);
            }
            else if (cmd.Equals(CltPmbusCommand.VSENSE_MIN_OBDEREN4281__SLASH__2) ||
                     cmd.Equals(CltPmbusCommand.VSOURCE_MIN_OBDEREN4281__SLASH__2) ||
                     cmd.Equals(CltPmbusCommand.VGPIO_MIN_OBDEREN4281__SLASH__2) ||
                     cmd.Equals(CltPmbusCommand.POWER_MIN_OBDEREN4281__SLASH__2))
            {
                // The MIN readings are reset the other way, to 65535, so value and mask are equal
                // and every bit of the word is set.
                return new FieldValuePair.ClearableInfo(FieldValuePair.eClearMethod.MaskedWriteValue, 65535, 65535, cmd.Command);
            }
            else if (cmd.Equals(CltPmbusCommand.STATUS_ALERT_CONTROL_OBDEREN4281__SLASH__2))
            {
                // Read-modify-write with mask 128 (0x80) changes only bit 7 of this register and
                // writes 0 there, leaving its other bits as they were read.
                return new FieldValuePair.ClearableInfo(FieldValuePair.eClearMethod.MaskedReadWriteModify, 0, 128, cmd.Command);
            }

            return null;
        }

        /// <summary>
        /// Supplies fixed defaults for five groups of commands and returns null for all others. The
        /// bag argument is not used here.
        /// </summary>
        protected override PmBusDataValue getDefaultValue(PagePropertyBag bag, CltPmbusCommand cmd)
        {
            if (cmd.Equals(CltPmbusCommand.CONTROL_OBDEREN4281__SLASH__2))
            {
                // CONTROL is the only command given a two-byte default, built with CreateWord; the
                // rest use CreateByte.
                return PmBusDataValue.CreateWord(0xBB02);
            }
            else if (cmd.Equals(CltPmbusCommand.FET_BAD_FAULT_TIME_OBDEREN4281__SLASH__2) ||
                     cmd.Equals(CltPmbusCommand.VGPIO_ALARM_MAX_OBDEREN4281__SLASH__2) ||
                     cmd.Equals(CltPmbusCommand.VSOURCE_ALARM_MAX_OBDEREN4281__SLASH__2) ||
                     cmd.Equals(CltPmbusCommand.VSENSE_ALARM_MAX_OBDEREN4281__SLASH__2) ||
                     cmd.Equals(CltPmbusCommand.POWER_ALARM_MAX_OBDEREN4281__SLASH__2))
            {
                // The FET_BAD_FAULT_TIME command and the four ALARM_MAX limits all default to
                // 0xFF, a byte with all bits set.
                return PmBusDataValue.CreateByte(0xFF);
            }
            else if (cmd.Equals(CltPmbusCommand.CLOCK_DECIMATOR_OBDEREN4281__SLASH__2))
            {
                // CLOCK_DECIMATOR defaults to the byte value 8.
                return PmBusDataValue.CreateByte(8);
            }
            else if (cmd.Equals(CltPmbusCommand.ILIM_ADJUST_OBDEREN4281__SLASH__2))
            {
                // ILIM_ADJUST defaults to the byte value 150 (0x96).
                return PmBusDataValue.CreateByte(150);
            }

            return null;
        }

        private void setupDesignRules()
        {
            // Emptying the list first means a second call starts from an empty list instead of
            // adding to an earlier one.
            _designRules.Clear();

            var mins = new CltPmbusCommand[]
            {
                CltPmbusCommand.VSENSE_MIN_OBDEREN4281__SLASH__2,
                CltPmbusCommand.VSOURCE_ALARM_MIN_OBDEREN4281__SLASH__2,
                CltPmbusCommand.POWER_ALARM_MIN_OBDEREN4281__SLASH__2,
                CltPmbusCommand.VGPIO_ALARM_MIN_OBDEREN4281__SLASH__2
            };

            var maxes = new CltPmbusCommand[]
            {
                CltPmbusCommand.VSENSE_MAX_OBDEREN4281__SLASH__2,
                CltPmbusCommand.VSOURCE_ALARM_MAX_OBDEREN4281__SLASH__2,
                CltPmbusCommand.POWER_ALARM_MAX_OBDEREN4281__SLASH__2,
                CltPmbusCommand.VGPIO_ALARM_MAX_OBDEREN4281__SLASH__2
            };
        }
    }
}
