/*
 * Provides a four-command set as one shared instance made by the static constructor. It has no
 * custom attributes and a null default for every command. Its properties hand out the fields
 * directly, plus a new mapping object on each read.
 */
namespace PRINOMEX.Domain.Protocols.PmBus {
    using System;
    using System.Collections.Generic;
    using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
    using OBDEREN.PRINOMEX.PropertyStuff;
    using OBDEREN.PRINOMEX.Workspace;

    public class Obderen4151Commands : CommandsBase
    {
        #region "Instance methods"

        /// <summary>
        /// Runs once, before the type is first used, so Instance is set before any read.
        /// </summary>
        static Obderen4151Commands() {
            _instance = new Obderen4151Commands();
        }

        #endregion // Instance methods

        #region "Protected methods"

        protected override PmBusDataValue getDefaultValue(PagePropertyBag bag, CltPmbusCommand cmd) {
            return null;
        }

        #endregion // Protected methods

        #region "Constructors"

        private Obderen4151Commands() {
            // Kept empty, so CustomCommandAttributes returns an empty dictionary rather than null.
            _attributes = new Dictionary<CltPmbusCommand, System.Attribute[]>();

            // Commands returns this same list, in the order of these Add calls.
            _commands = new List<CltPmbusCommand>();
            _commands.Add(CltPmbusCommand.SENSE_OBDEREN4151);
            _commands.Add(CltPmbusCommand.VIN_OBDEREN4151);
            _commands.Add(CltPmbusCommand.ADIN_OBDEREN4151);
            _commands.Add(CltPmbusCommand.CONTROL_OBDEREN4151);
        }

        #endregion // Constructors

        #region "Public properties"

        public static Obderen4151Commands Instance {
            get { return _instance; }
        }

        /// <summary>
        /// Builds a fresh mapping from this command set on every access.
        /// </summary>
        public override LtProdMappingsBase LtProdMappings {
            get { return new LtProdMappingsFromComandsBase(this); }
        }

        public override Dictionary<CltPmbusCommand, System.Attribute[]> CustomCommandAttributes {
            get { return _attributes; }
        }

        public override List<CltPmbusCommand> Commands {
            get { return _commands; }
        }

        #endregion // Public properties

        #region "Private fields"

        private static Obderen4151Commands _instance;
        private Dictionary<CltPmbusCommand, Attribute[]> _attributes;
        private List<CltPmbusCommand> _commands;
        #endregion // Private fields
    }
}
