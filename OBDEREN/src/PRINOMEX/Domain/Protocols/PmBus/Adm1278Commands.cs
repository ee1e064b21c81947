/*
 * Describes one PMBus device's command set. A single shared instance is built when the type is
 * first used, and its constructor fills a command list, an empty design-rule list and an empty
 * attribute map, which the base class reads through the overridden properties. GetClearableInfo
 * says how a few registers are cleared by a masked write, and getDefaultValue gives starting
 * values for some commands, returning null for the rest. The properties hand out the same list and
 * map objects every time, so a change made through Instance is seen by every caller.
 */
using System;
using System.Collections.Generic;

using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using static OBDEREN.PRINOMEX.Domain.Protocols.PmBus.FieldValuePair;
using OBDEREN.PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.Workspace;

namespace PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Callers reach the one instance through Instance, since the constructor is private.
    /// </summary>
    public class Adm1278Commands : CommandsBase
    {
        // Yup, its a "singleton" :=) Each part will get its use of commands ;)
        static Adm1278Commands _instance = new Adm1278Commands();
        /// <summary>
        /// Stays empty after construction, because setupDesignRules only clears it.
        /// </summary>
        private List<DesignRuleCheckBase> _designRules;
        /// <summary>
        /// Nothing in this class adds entries, so CustomCommandAttributes returns an empty map.
        /// </summary>
        private Dictionary<CltPmbusCommand, Attribute[]> _attributes;
        /// <summary>
        /// Filled once in the constructor; the list order is the order of the Add calls below, not
        /// numeric command order.
        /// </summary>
        private List<CltPmbusCommand> _commands;

        public override LtProdMappingsBase LtProdMappings
        {
            // Builds a new mapping object on every read, wrapping this instance, so two reads
            // never give the same object.
            get { return new LtProdMappingsFromComandsBase(this); }
        }

        public override List<DesignRuleCheckBase> DesignRules
        {
            // Returns the live list, not a copy.
            get { return this._designRules; }                
        }
        
        public override Dictionary<CltPmbusCommand, Attribute[]> CustomCommandAttributes
        {
            get { return this._attributes; }
        }

        public override List<CltPmbusCommand> Commands
        {
            get { return this._commands; }
        }

        public static Adm1278Commands Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// The three collections must be created before setupDesignRules runs, because it calls
        /// Clear on _designRules and would throw a NullReferenceException on a null field.
        /// </summary>
        Adm1278Commands()
        {
            this._designRules = new List<DesignRuleCheckBase>();
            this._attributes = new Dictionary<CltPmbusCommand, Attribute[]>();
            this._commands = new List<CltPmbusCommand>();

            // Runs before any command is added; it touches only the design rules, so moving it
            // after the Adds would change nothing as the code stands.
            this.setupDesignRules();

            // Only those that are a superset of the known device commands.
            // Or just new commands not known to the base set.

            // 0x19
            this._commands.Add(CltPmbusCommand.CAPABILITY);

            // 0x98
            this._commands.Add(CltPmbusCommand.PMBUS_REVISION);

            // 0x99
            this._commands.Add(CltPmbusCommand.MFR_ID);

            // 0x9A
            this._commands.Add(CltPmbusCommand.MFR_MODEL);

            // 0x9B
            this._commands.Add(CltPmbusCommand.MFR_REVISION);

            // 0x9D
            this._commands.Add(CltPmbusCommand.MFR_DATE);

            // 0x01
            this._commands.Add(CltPmbusCommand.OPERATION_ADM127X);

            // 0x78
            this._commands.Add(CltPmbusCommand.STATUS_BYTE);

            // 0x79
            this._commands.Add(CltPmbusCommand.STATUS_WORD);

            // 0x7A
            this._commands.Add(CltPmbusCommand.STATUS_VOUT);

            // 0x7B
            this._commands.Add(CltPmbusCommand.STATUS_IOUT);

            // 0x7C
            this._commands.Add(CltPmbusCommand.STATUS_INPUT);

            // 0x7F
            this._commands.Add(CltPmbusCommand.STATUS_TEMP_GLOBAL);

            // 0x80
            this._commands.Add(CltPmbusCommand.STATUS_MFR_SPECIFIC_ADM127X);

            // 0x42
            this._commands.Add(CltPmbusCommand.VOUT_OV_WARN_LIMIT_ADM127X);

            // 0x43
            this._commands.Add(CltPmbusCommand.VOUT_UV_WARN_LIMIT_ADM127X);

            // 0x4A
            this._commands.Add(CltPmbusCommand.IOUT_OC_WARN_LIMIT_ADM127X);

            // 0x4F
            this._commands.Add(CltPmbusCommand.OT_FAULT_LIMIT_ADM127X);

            // 0x51
            this._commands.Add(CltPmbusCommand.OT_WARN_LIMIT_ADM127X);

            // 0x57
            this._commands.Add(CltPmbusCommand.VIN_OV_WARN_LIMIT_ADM127X);

            // 0x58
            this._commands.Add(CltPmbusCommand.VIN_UV_WARN_LIMIT_ADM127X);

            // 0x6B
            this._commands.Add(CltPmbusCommand.PIN_OP_WARN_LIMIT_ADM127X);

            // 0x88
            this._commands.Add(CltPmbusCommand.READ_VIN_ADM127X);
            
            // 0x8B
            this._commands.Add(CltPmbusCommand.READ_VOUT_ADM127X);

            // 0x8C
            this._commands.Add(CltPmbusCommand.READ_IOUT_ADM127X);

            // 0x8D
            this._commands.Add(CltPmbusCommand.READ_TEMP1_ADM127X);

            // 0x97
            this._commands.Add(CltPmbusCommand.READ_PIN_ADM127X);

            // 0xC4
            this._commands.Add(CltPmbusCommand.PEAK_VIN_ADM127X);

            //0xC5
            this._commands.Add(CltPmbusCommand.PEAK_VOUT_ADM127X);

            // 0xC6
            this._commands.Add(CltPmbusCommand.PEAK_IOUT_ADM127X);

            // 0xC7
            this._commands.Add(CltPmbusCommand.PEAK_TEMP_ADM127X);

            // 0xC8
            this._commands.Add(CltPmbusCommand.PEAK_PIN_ADM127X);

            // 0xD2
            this._commands.Add(CltPmbusCommand.PMON_CONTROL);

            // 0xD3
            this._commands.Add(CltPmbusCommand.PMON_CONTROL_LIVE_STATUS);

            // 0xD4
            this._commands.Add(CltPmbusCommand.PMON_CONFIG_WORD);

            // 0xD5
            this._commands.Add(CltPmbusCommand.ALERT1_CONFIG);

            // 0xD6
            this._commands.Add(CltPmbusCommand.ALERT2_CONFIG);

            // D7
            this._commands.Add(CltPmbusCommand.DEVICE_CONFIG_WORD);

            // D9
            this._commands.Add(CltPmbusCommand.HYSTERESIS_LOW);

            // DA
            this._commands.Add(CltPmbusCommand.HYSTERESIS_HIGH);

            // DB
            this._commands.Add(CltPmbusCommand.STATUS_HYSTERESIS);

            // DC
            this._commands.Add(CltPmbusCommand.STRT_UP_IOUT_LIM);

            // DD
            this._commands.Add(CltPmbusCommand.READ_EIN_EXT_ADM127X);
        }

        /// <summary>
        /// Returns a clear description only for the listed status and peak commands; any other
        /// command gets null, which callers must treat as having no clear method here.
        /// </summary>
        public override IClearableInfo GetClearableInfo(CltPmbusCommand cmd)
        {
            if (cmd.Equals(CltPmbusCommand.MFR_SYSTEM_STATUS1) || cmd.Equals(CltPmbusCommand.MFR_SYSTEM_STATUS1))
            {
                // Both word arguments are 0xFFFF here, while the peak registers below pass 0x0000
                // as the first.
                return new ClearableInfo(eClearMethod.MaskedWriteValue, 0xFFFF, 0xFFFF, cmd.Command);
            }

            // All five peak registers share one clear description, so adding a new peak command
            // means extending this condition.
            if (cmd.Equals(CltPmbusCommand.PEAK_VIN_ADM127X) ||
                cmd.Equals(CltPmbusCommand.PEAK_VOUT_ADM127X) ||
                cmd.Equals(CltPmbusCommand.PEAK_IOUT_ADM127X) ||
                cmd.Equals(CltPmbusCommand.PEAK_TEMP_ADM127X) ||
                cmd.Equals(CltPmbusCommand.PEAK_PIN_ADM127X))
            {
                return new ClearableInfo(eClearMethod.MaskedWriteValue, 0x0000, 0xFFFF, cmd.Command);
            }
            // Reached for every command not matched above, including most in _commands, such as
            // STATUS_WORD.
            return null;
        }

        /// <summary>
        /// Checks run top to bottom and the first match returns, so a command listed twice would
        /// get the earlier value. Commands with no match get null.
        /// </summary>
        protected override PmBusDataValue getDefaultValue(PagePropertyBag bag, CltPmbusCommand cmd)
        {
            // 42, 4A, 4F, 51 & 57
            if (cmd.Equals(CltPmbusCommand.VOUT_OV_WARN_LIMIT_ADM127X) ||
                cmd.Equals(CltPmbusCommand.IOUT_OC_WARN_LIMIT_ADM127X) ||
                cmd.Equals(CltPmbusCommand.OT_FAULT_LIMIT_ADM127X) ||
                cmd.Equals(CltPmbusCommand.OT_WARN_LIMIT_ADM127X) ||
                cmd.Equals(CltPmbusCommand.VIN_OV_WARN_LIMIT_ADM127X))
            {
                // 0xFFF sets only the low 12 bits (4095), not all 16 bits of the word.
                return PmBusDataValue.CreateWord(0xFFF);
            }

            if (cmd.Equals(CltPmbusCommand.PIN_OP_WARN_LIMIT_ADM127X))
            {
                // 0x7FFF is 32767, every bit of the word except the top one.
                return PmBusDataValue.CreateWord(0x7FFF);
            }

            // Created as a byte rather than a word, so the value's width differs from the limit
            // registers above.
            if (cmd.Equals(CltPmbusCommand.OPERATION_ADM127X)) { return PmBusDataValue.CreateByte(0x80); }

            if (cmd.Equals(CltPmbusCommand.CAPABILITY)) { return PmBusDataValue.CreateByte(0xB0); }

            if (cmd.Equals(CltPmbusCommand.PMBUS_REVISION)) { return PmBusDataValue.CreateByte(0x22); }

            // The configured and live-status control commands share one default.
            if (cmd.Equals(CltPmbusCommand.PMON_CONTROL) || cmd.Equals(CltPmbusCommand.PMON_CONTROL_LIVE_STATUS)) { return PmBusDataValue.CreateByte(0x01); }

            if (cmd.Equals(CltPmbusCommand.PMON_CONFIG_WORD)) { return PmBusDataValue.CreateWord(0x714); }

            // Both alert configuration words start at zero.
            if (cmd.Equals(CltPmbusCommand.ALERT1_CONFIG) || cmd.Equals(CltPmbusCommand.ALERT2_CONFIG)) { return PmBusDataValue.CreateWord(0x00); }

            if (cmd.Equals(CltPmbusCommand.DEVICE_CONFIG_WORD)) { return PmBusDataValue.CreateWord(0x0D); }

            // Unlike the five limits above, this one sets all 16 bits, 0xFFFF.
            if (cmd.Equals(CltPmbusCommand.HYSTERESIS_HIGH)) { return PmBusDataValue.CreateWord(0xFFFF); }

            if (cmd.Equals(CltPmbusCommand.STRT_UP_IOUT_LIM)) { return PmBusDataValue.CreateWord(0x0F); }

            // Commands in _commands but not checked here, for example VOUT_UV_WARN_LIMIT_ADM127X
            // and VIN_UV_WARN_LIMIT_ADM127X, fall through to null.
            return null; 
        }

        private void setupDesignRules()
        {
            // No rules are added after the Clear, so DesignRules is always empty for this class.
            this._designRules.Clear();
        }

        /// <summary>
        /// Linear search by Equals. Returns false for an empty array, and a null array throws on
        /// the foreach.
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
        }
    }
}
