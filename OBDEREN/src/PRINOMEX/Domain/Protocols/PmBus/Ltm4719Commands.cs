/*
 * Singleton command set for the LTM4719. Its private constructor fills a nine-command list once,
 * and the base class answers id lookups and default values from that list and the getDefaultValue
 * override. Only two commands have defaults, the constructor adds no design rules, and
 * GetClearableInfo returns null for every command.
 */
using System;
using System.Collections.Generic;

using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using static OBDEREN.PRINOMEX.Domain.Protocols.PmBus.FieldValuePair;
using OBDEREN.PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.Workspace;

namespace PRINOMEX.Domain.Protocols.PmBus
{
    public class Ltm4719Commands : CommandsBase
    {
        /// <summary>
        /// Created eagerly when the type is first used; the constructor runs setupDesignRules and
        /// then addCommands, and every consumer shares this one instance and its lists.
        /// </summary>
        private static Ltm4719Commands _instance = new Ltm4719Commands();
        private List<DesignRuleCheckBase> _designRules = new List<DesignRuleCheckBase>();
        private Dictionary<CltPmbusCommand, Attribute[]> _attributes = new Dictionary<CltPmbusCommand, Attribute[]>();
        private List<CltPmbusCommand> _commands = new List<CltPmbusCommand>();

        public static Ltm4719Commands Instance => _instance;

        private Ltm4719Commands()
        {
            setupDesignRules();
            addCommands();
        }

        /// <summary>
        /// Starts empty; callers get this same list object, not a copy.
        /// </summary>
        public override List<DesignRuleCheckBase> DesignRules => _designRules;

        /// <summary>
        /// A new mapping object wrapping this instance is built on each access.
        /// </summary>
        public override LtProdMappingsBase LtProdMappings => new LtProdMappingsFromComandsBase(this);

        public override Dictionary<CltPmbusCommand, Attribute[]> CustomCommandAttributes => _attributes;

        public override List<CltPmbusCommand> Commands => _commands;

        /// <summary>
        /// Linear scan using Equals; an empty array yields false.
        /// </summary>
        private bool commandsHasValue(CltPmbusCommand[] array, CltPmbusCommand cmdToFind)
        {
            foreach (var item in array)
            {
                if (item.Equals(cmdToFind))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// These nine entries are what CommandsBase.GetCommandById indexes, so a command left out
        /// here cannot be found by id.
        /// </summary>
        private void addCommands()
        {
            _commands.Add(CltPmbusCommand.CONFIG_SETTINGS_LTM4719);
            _commands.Add(CltPmbusCommand.CONFIG_LIVE_STATUS_LTM4719);
            _commands.Add(CltPmbusCommand.BATTERY_STATUS_LTM4719);
            _commands.Add(CltPmbusCommand.STATUS_AND_TEMP_LTM4719);
            _commands.Add(CltPmbusCommand.VIN_PEAK_ON_LTM4719);
            _commands.Add(CltPmbusCommand.VIN_PEAK_OFF_LTM4719);
            _commands.Add(CltPmbusCommand.VOUT_PEAK_ON_LTM4719);
            _commands.Add(CltPmbusCommand.VOUT_PEAK_OFF_LTM4719);
            _commands.Add(CltPmbusCommand.TEMP_ALARMS_LTM4719);
        }

        #region  Virtual Method Overrides
        protected override PmBusDataValue getDefaultValue(PagePropertyBag bag, CltPmbusCommand cmd)
        {
            // Both defaults are the word 0xFF00, and because they are non-null, GetDefaultValue
            // then applies the bag's working modes to them; every other command yields null.
            if (cmd.Equals(CltPmbusCommand.CONFIG_SETTINGS_LTM4719))
                return PmBusDataValue.CreateWord(0xFF00);

            else if (cmd.Equals(CltPmbusCommand.TEMP_ALARMS_LTM4719))
                return PmBusDataValue.CreateWord(0xFF00);

            else
                return null;
        }

        /// <summary>
        /// Returns null for every command, as the base does.
        /// </summary>
        public override IClearableInfo GetClearableInfo(CltPmbusCommand cmd)
        {
            return null;
        }

        #endregion

        #region Private Methods
        private void setupDesignRules()
        {
            _designRules.Clear();
        }
        #endregion
    }
}
