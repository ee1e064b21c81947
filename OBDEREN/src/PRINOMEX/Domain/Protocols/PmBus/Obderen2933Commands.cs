/*
 * Singleton command set for the Obderen2933 that lists twenty-three commands and otherwise keeps
 * the base behaviour. The base class builds its id lookup from this list, and LtProdMappings wraps
 * this instance. Because getDefaultValue returns null, GetDefaultValue yields null for every
 * command. DesignRules is not overridden, so it returns the base getter-only auto-property, which
 * nothing assigns, and so it is null.
 */
using System;
using System.Collections.Generic;
using Linear.Common;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Workspace;

namespace PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Command set for the Obderen2933, with no register defaults and no custom attributes.
    /// </summary>
    public class Obderen2933Commands : CommandsBase
    {
        /// <summary>
        /// Created eagerly; the private constructor fills _commands before any consumer can reach
        /// Instance.
        /// </summary>
        private static Obderen2933Commands _instance = new Obderen2933Commands();
        /// <summary>
        /// Stays empty, so CustomCommandAttributes is an empty table.
        /// </summary>
        private Dictionary<CltPmbusCommand, Attribute[]> _attributes = new Dictionary<CltPmbusCommand, Attribute[]>();
        private List<CltPmbusCommand> _commands = new List<CltPmbusCommand>();


        /// <summary>
        /// HISTORY_WORD_OBDEREN2933 and WRITE_PROTECT_LOCK_STATUS appear here but have no entry in
        /// LtProdMappingsObderen2936.
        /// </summary>
        private Obderen2933Commands()
        {
            // The order matters only to GetCommandById: if two entries share a Command id, the
            // later one wins.
            _commands.Add(CltPmbusCommand.WRITE_PROTECT_OBDEREN2933);

            _commands.Add(CltPmbusCommand.GPI_CONFIG_OBDEREN2933);
            _commands.Add(CltPmbusCommand.GPIO1_CONFIG_OBDEREN2933);
            _commands.Add(CltPmbusCommand.GPIO2_3_CONFIG_OBDEREN2933);

            _commands.Add(CltPmbusCommand.V1_THR_OBDEREN2933);
            _commands.Add(CltPmbusCommand.V1_CONFIG_OBDEREN2933);

            _commands.Add(CltPmbusCommand.V2_THR_OBDEREN2933);
            _commands.Add(CltPmbusCommand.V2_CONFIG_OBDEREN2933);

            _commands.Add(CltPmbusCommand.V3_THR_OBDEREN2933);
            _commands.Add(CltPmbusCommand.V3_CONFIG_OBDEREN2933);

            _commands.Add(CltPmbusCommand.V4_THR_OBDEREN2933);
            _commands.Add(CltPmbusCommand.V4_CONFIG_OBDEREN2933);

            _commands.Add(CltPmbusCommand.V5_THR_OBDEREN2933);
            _commands.Add(CltPmbusCommand.V5_CONFIG_OBDEREN2933);

            _commands.Add(CltPmbusCommand.V6_THR_OBDEREN2933);
            _commands.Add(CltPmbusCommand.V6_CONFIG_OBDEREN2933);

            _commands.Add(CltPmbusCommand.HISTORY_WORD_OBDEREN2933);
            _commands.Add(CltPmbusCommand.CLEAR_HISTORY_OBDEREN2933);
            _commands.Add(CltPmbusCommand.STORE_USER_OBDEREN2933);
            _commands.Add(CltPmbusCommand.RESTORE_USER_OBDEREN2933);
            _commands.Add(CltPmbusCommand.BACKUP_WORD_OBDEREN2933);

            _commands.Add(CltPmbusCommand.STATUS_WORD_OBDEREN2933);
            // The one entry without the Obderen2933 suffix; it still goes into the base id map
            // like the rest.
            _commands.Add(CltPmbusCommand.WRITE_PROTECT_LOCK_STATUS);
        }

        /// <summary>
        /// Built from this command list on every access, not from LtProdMappingsObderen2936.
        /// </summary>
        public override LtProdMappingsBase LtProdMappings => new LtProdMappingsFromComandsBase(this);

        public override Dictionary<CltPmbusCommand, Attribute[]> CustomCommandAttributes => _attributes;

        public override List<CltPmbusCommand> Commands => _commands;

        public static Obderen2933Commands Instance => _instance;
        /// <summary>
        /// Because this returns null, the base never calls SetWorkingModes for this command set.
        /// </summary>
        protected override PmBusDataValue getDefaultValue(PagePropertyBag bag, CltPmbusCommand cmd)
        {
            return null;
        }
    }
}
