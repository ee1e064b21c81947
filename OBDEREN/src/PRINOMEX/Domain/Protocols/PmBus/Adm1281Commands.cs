/*
 * Defines the PMBus command set for one device family as a single shared instance. It is built
 * once, when the type is first used. It holds an ordered list of supported commands, a design-rule
 * list and a custom-attribute map, and exposes them through the CommandsBase overrides. Two
 * lookups answer per-command questions: how a register is cleared, and what default value it
 * starts with. Any command not matched by a lookup gets null, so callers must handle a null
 * result.
 */
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using static OBDEREN.PRINOMEX.Domain.Protocols.PmBus.FieldValuePair;
using OBDEREN.PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.Workspace;
using System;
using System.Collections.Generic;

namespace PRINOMEX.Domain.Protocols.PmBus
{
    public class Adm1281Commands : CommandsBase
    {
        /// <summary>
        /// Stays empty, because setupDesignRules only clears it and nothing in this class adds to
        /// it.
        /// </summary>
        System.Collections.Generic.List<DesignRuleCheckBase> _designRules;
        /// <summary>
        /// Never filled here, so CustomCommandAttributes returns an empty map.
        /// </summary>
        private System.Collections.Generic.Dictionary<OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltPmbusCommand, System.Attribute[]> _attributes;
        /// <summary>
        /// Commands returns this list, and its order is the order of the Add calls in the
        /// constructor.
        /// </summary>
        List<CltPmbusCommand> _commands;
        /// <summary>
        /// Initialised during type initialisation, so the private constructor runs exactly once and
        /// every caller shares this object.
        /// </summary>
        static Adm1281Commands _instance = new Adm1281Commands();

        private Adm1281Commands()
        {
            _designRules = new List<DesignRuleCheckBase>();
            _attributes = new Dictionary<CltPmbusCommand, Attribute[]>();

            _commands = new List<CltPmbusCommand>();

            // Runs before any command is added; it only empties _designRules.
            setupDesignRules();


            // Commands are grouped by kind: identity, status, limits, readings and peaks, then
            // configuration. Reordering these calls changes the order callers see.
            _commands.Add(CltPmbusCommand.CAPABILITY);
            _commands.Add(CltPmbusCommand.PMBUS_REVISION);
            _commands.Add(CltPmbusCommand.MFR_ID);
            _commands.Add(CltPmbusCommand.MFR_MODEL);
            _commands.Add(CltPmbusCommand.MFR_REVISION);
            _commands.Add(CltPmbusCommand.MFR_DATE);
            _commands.Add(CltPmbusCommand.OPERATION_ADM127X);

            _commands.Add(CltPmbusCommand.STATUS_BYTE);
            _commands.Add(CltPmbusCommand.STATUS_WORD);
            _commands.Add(CltPmbusCommand.STATUS_VOUT);
            _commands.Add(CltPmbusCommand.STATUS_IOUT);
            _commands.Add(CltPmbusCommand.STATUS_INPUT);
            _commands.Add(CltPmbusCommand.STATUS_TEMP_GLOBAL);
            _commands.Add(CltPmbusCommand.STATUS_CML);
            _commands.Add(CltPmbusCommand.STATUS_MFR_SPECIFIC_ADM127X);

            _commands.Add(CltPmbusCommand.VOUT_OV_WARN_LIMIT_ADM127X);
            _commands.Add(CltPmbusCommand.VOUT_UV_WARN_LIMIT_ADM127X);
            _commands.Add(CltPmbusCommand.IOUT_OC_WARN_LIMIT_ADM127X);
            _commands.Add(CltPmbusCommand.OT_FAULT_LIMIT_ADM127X);
            _commands.Add(CltPmbusCommand.OT_WARN_LIMIT_ADM127X);
            _commands.Add(CltPmbusCommand.VIN_OV_WARN_LIMIT_ADM127X);
            _commands.Add(CltPmbusCommand.VIN_UV_WARN_LIMIT_ADM127X);
            _commands.Add(CltPmbusCommand.PIN_OP_WARN_LIMIT_ADM127X);

            _commands.Add(CltPmbusCommand.READ_VIN_ADM127X);
            _commands.Add(CltPmbusCommand.READ_VOUT_ADM127X);
            _commands.Add(CltPmbusCommand.READ_IOUT_ADM127X);
            _commands.Add(CltPmbusCommand.READ_TEMP1_ADM127X);
            _commands.Add(CltPmbusCommand.READ_PIN_ADM127X);
            _commands.Add(CltPmbusCommand.PEAK_VIN_ADM127X);
            _commands.Add(CltPmbusCommand.PEAK_VOUT_ADM127X);
            _commands.Add(CltPmbusCommand.PEAK_IOUT_ADM127X);
            _commands.Add(CltPmbusCommand.PEAK_TEMP_ADM127X);
            _commands.Add(CltPmbusCommand.PEAK_PIN_ADM127X);

            _commands.Add(CltPmbusCommand.PMON_CONTROL);
            _commands.Add(CltPmbusCommand.PMON_CONTROL_LIVE_STATUS);
            _commands.Add(CltPmbusCommand.PMON_CONFIG_WORD);
            _commands.Add(CltPmbusCommand.ALERT1_CONFIG);
            _commands.Add(CltPmbusCommand.ALERT2_CONFIG);
            _commands.Add(CltPmbusCommand.DEVICE_CONFIG_WORD);
            _commands.Add(CltPmbusCommand.HYSTERESIS_LOW);
            _commands.Add(CltPmbusCommand.HYSTERESIS_HIGH);
            _commands.Add(CltPmbusCommand.STATUS_HYSTERESIS);
            _commands.Add(CltPmbusCommand.STRT_UP_IOUT_LIM);
            _commands.Add(CltPmbusCommand.READ_EIN_EXT_ADM127X);
        }

        public override LtProdMappingsBase LtProdMappings
        {
            // Builds a new mapping object from this instance on every read, so two reads never
            // return the same object.
            get { return new LtProdMappingsFromComandsBase(this); }
        }

        public override List<DesignRuleCheckBase> DesignRules
        {
            // Returns the live list, not a copy, so a caller that changes it changes it for every
            // user of the singleton.
            get { return _designRules; }
        }
        public override Dictionary<CltPmbusCommand, Attribute[]> CustomCommandAttributes
        {
            get { return _attributes; }
        }

        public override List<CltPmbusCommand> Commands
        {
            get
            {
                // Also the live list; adding to or removing from it changes the shared command
                // set.
                return _commands;
            }
        }

        public static Adm1281Commands Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// Picks a clear method by command. Both matches use a masked write of the command's own
        /// code, but with different numeric arguments: 0xFFFF and 0xFFFF for the status command,
        /// 0x0000 and 0xFFFF for the peak registers.
        /// </summary>
        public override IClearableInfo GetClearableInfo(CltPmbusCommand cmd)
        {
            if (cmd.Equals(CltPmbusCommand.MFR_SYSTEM_STATUS1) || cmd.Equals(CltPmbusCommand.MFR_SYSTEM_STATUS1))
            {
                return new ClearableInfo(eClearMethod.MaskedWriteValue, 0xFFFF, 0xFFFF, cmd.Command);
            }
            else if (cmd.Equals(CltPmbusCommand.PEAK_VIN_ADM127X) ||
                cmd.Equals(CltPmbusCommand.PEAK_VOUT_ADM127X) ||
                cmd.Equals(CltPmbusCommand.PEAK_IOUT_ADM127X) ||
                cmd.Equals(CltPmbusCommand.PEAK_TEMP_ADM127X) ||
                cmd.Equals(CltPmbusCommand.PEAK_PIN_ADM127X)
                )
            {
                return new ClearableInfo(eClearMethod.MaskedWriteValue, 0x0000, 0xFFFF, cmd.Command);
            }
            else
            {
                // Null means this table gives no clear method, and callers must check for it.
                return null;
            }
        }

        /// <summary>
        /// The width of each default comes from the factory call, not from the literal.
        /// Undervoltage warn limits, HYSTERESIS_LOW and all status, read and peak commands fall
        /// through to null.
        /// </summary>
        protected override PmBusDataValue getDefaultValue(PagePropertyBag bag, CltPmbusCommand cmd)
        {
            if (cmd.Equals(CltPmbusCommand.VOUT_OV_WARN_LIMIT_ADM127X) ||
                cmd.Equals(CltPmbusCommand.IOUT_OC_WARN_LIMIT_ADM127X) ||
                cmd.Equals(CltPmbusCommand.OT_FAULT_LIMIT_ADM127X) ||
                cmd.Equals(CltPmbusCommand.OT_WARN_LIMIT_ADM127X) ||
                cmd.Equals(CltPmbusCommand.VIN_OV_WARN_LIMIT_ADM127X))
            {
                // 0x0FFF sets only the low 12 bits of the word.
                return PmBusDataValue.CreateWord(0x0FFF);
            }
            else if (cmd.Equals(CltPmbusCommand.PIN_OP_WARN_LIMIT_ADM127X))
            {
                return PmBusDataValue.CreateWord(0x7FFF);
            }
            else if (cmd.Equals(CltPmbusCommand.OPERATION_ADM127X))
            {
                return PmBusDataValue.CreateByte(0x80);
            }
            else if (cmd.Equals(CltPmbusCommand.CAPABILITY))
            {
                return PmBusDataValue.CreateByte(0xB0);
            }
            else if (cmd.Equals(CltPmbusCommand.PMBUS_REVISION))
            {
                return PmBusDataValue.CreateByte(0x22);
            }
            else if (cmd.Equals(CltPmbusCommand.PMON_CONTROL) || cmd.Equals(CltPmbusCommand.PMON_CONTROL_LIVE_STATUS))
            {
                return PmBusDataValue.CreateByte(0x01);
            }
            else if (cmd.Equals(CltPmbusCommand.PMON_CONFIG_WORD))
            {
                return PmBusDataValue.CreateWord(0x0714);
            }
            else if (cmd.Equals(CltPmbusCommand.ALERT1_CONFIG) || cmd.Equals(CltPmbusCommand.ALERT2_CONFIG))
            {
                // CreateWord gives a zero word of full width, even though the literal fits in a
                // byte.
                return PmBusDataValue.CreateWord(0x00);
            }
            else if (cmd.Equals(CltPmbusCommand.DEVICE_CONFIG_WORD))
            {
                // Like the other literals in this method, this value is taken as given.
                return PmBusDataValue.CreateWord(0x000D);
            }
            else if (cmd.Equals(CltPmbusCommand.HYSTERESIS_HIGH))
            {
                return PmBusDataValue.CreateWord(0xFFFF);
            }
            else if (cmd.Equals(CltPmbusCommand.STRT_UP_IOUT_LIM))
            {
                return PmBusDataValue.CreateWord(0x000f);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Only clears the list, so DesignRules stays empty and no design-rule checks apply to this
        /// device.
        /// </summary>
        private void setupDesignRules()
        {
            _designRules.Clear();
        }

        /// <summary>
        /// A linear search using Equals that returns on the first match. An empty array yields
        /// false.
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
