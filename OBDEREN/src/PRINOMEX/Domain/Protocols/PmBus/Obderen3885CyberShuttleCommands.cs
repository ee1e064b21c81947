/*
 * Provides the CyberShuttle command set as one shared instance that the static constructor
 * creates. The private constructor fills the command list and leaves the attribute dictionary
 * empty. The properties return these fields directly and build a fresh mapping object on every
 * read.
 */
namespace PRINOMEX.Domain.Protocols.PmBus {
    using System;
    using System.Collections.Generic;
    using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
    using OBDEREN.PRINOMEX.PropertyStuff;
    using OBDEREN.PRINOMEX.Workspace;

    /// <summary>
    /// Command set for the 3885 CyberShuttle model. Every entry carries the OBDEREN3885C suffix.
    /// No command gets help text, a value range or a default value.
    /// </summary>
    public class Obderen3885CyberShuttleCommands : CommandsBase
    {
        #region "Instance methods"

        /// <summary>
        /// Runs once, before the type is first used, so Instance is set before any caller can read
        /// it.
        /// </summary>
        static Obderen3885CyberShuttleCommands() {
            _instance = new Obderen3885CyberShuttleCommands();
        }

        #endregion // Instance methods

        #region "Protected methods"

        protected override PmBusDataValue getDefaultValue(PagePropertyBag bag, CltPmbusCommand cmd) {
            return null;
        }

        #endregion // Protected methods

        #region "Constructors"

        private Obderen3885CyberShuttleCommands() {
            // Left empty but not null, so callers of CustomCommandAttributes can enumerate it or
            // look up a command without a null check; every lookup finds nothing.
            _attributes = new Dictionary<CltPmbusCommand, System.Attribute[]>();

            // Commands returns this list in the order of the Add calls below.
            _commands = new List<CltPmbusCommand>();
            _commands.Add(CltPmbusCommand.PHASE_CTRL_OBDEREN3885C);
            _commands.Add(CltPmbusCommand.REFDAC0_TRGT_OBDEREN3885C);
            _commands.Add(CltPmbusCommand.REFDAC1_TRGT_OBDEREN3885C);
            _commands.Add(CltPmbusCommand.REFDAC0_RATE_OBDEREN3885C);
            _commands.Add(CltPmbusCommand.REFDAC1_RATE_OBDEREN3885C);
            _commands.Add(CltPmbusCommand.REFDAC_CTRL_OBDEREN3885C);
            _commands.Add(CltPmbusCommand.IDAC0_DATA_OBDEREN3885C);
            _commands.Add(CltPmbusCommand.VC0_CZ_OBDEREN3885C);
            _commands.Add(CltPmbusCommand.VC0_AZ_OBDEREN3885C);
            _commands.Add(CltPmbusCommand.VC0_ZP_OBDEREN3885C);
            _commands.Add(CltPmbusCommand.REFDAC_CTRL_OBDEREN3885C);
            _commands.Add(CltPmbusCommand.VC0_KZ_OBDEREN3885C);
            _commands.Add(CltPmbusCommand.VC1_CZ_OBDEREN3885C);
            _commands.Add(CltPmbusCommand.VC1_AZ_OBDEREN3885C);
            _commands.Add(CltPmbusCommand.VC1_ZP_OBDEREN3885C);
            _commands.Add(CltPmbusCommand.VC1_KZ_OBDEREN3885C);
            _commands.Add(CltPmbusCommand.ICI1_AZ_OBDEREN3885C);
            _commands.Add(CltPmbusCommand.ICI1_BZ_OBDEREN3885C);
            _commands.Add(CltPmbusCommand.ICI1_ZP1_OBDEREN3885C);
            _commands.Add(CltPmbusCommand.ICI1_ZP2_OBDEREN3885C);
            _commands.Add(CltPmbusCommand.PLL_CTRL_OBDEREN3885C);
            _commands.Add(CltPmbusCommand.PLL_DIV_OBDEREN3885C);
            _commands.Add(CltPmbusCommand.VSNS_CTRL_OBDEREN3885C);
            _commands.Add(CltPmbusCommand.ISNS_CTRL_OBDEREN3885C);
            _commands.Add(CltPmbusCommand.ADC_CTRL_OBDEREN3885C);
            _commands.Add(CltPmbusCommand.IDAC_CTRL_OBDEREN3885C);
            _commands.Add(CltPmbusCommand.ICOMP_CTRL_OBDEREN3885C);
            _commands.Add(CltPmbusCommand.PWM_CTRL_OBDEREN3885C);
            _commands.Add(CltPmbusCommand.TEST_MODE_OBDEREN3885C);
            _commands.Add(CltPmbusCommand.TESTA_PORT_OBDEREN3885C);
        }

        #endregion // Constructors

        #region "Public properties"

        /// <summary>
        /// The same object for every caller, set by the static constructor.
        /// </summary>
        public static Obderen3885CyberShuttleCommands Instance {
            get { return _instance; }
        }

        /// <summary>
        /// A new LtProdMappingsFromComandsBase is built from this instance on every read.
        /// </summary>
        public override LtProdMappingsBase LtProdMappings {
            get { return new LtProdMappingsFromComandsBase(this); }
        }

        /// <summary>
        /// Returns the field itself, so entries a caller adds become visible to all users of the
        /// shared instance.
        /// </summary>
        public override Dictionary<CltPmbusCommand, System.Attribute[]> CustomCommandAttributes {
            get { return _attributes; }
        }

        /// <summary>
        /// Returns the live list, not a copy.
        /// </summary>
        public override List<CltPmbusCommand> Commands {
            get { return _commands; }
        }

        #endregion // Public properties

        #region "Private fields"

        private static Obderen3885CyberShuttleCommands _instance;
        private Dictionary<CltPmbusCommand, Attribute[]> _attributes;
        private List<CltPmbusCommand> _commands;
        #endregion // Private fields
    }
}
