/*
 * Builds one shared register set for the Obderen4306, which the static constructor creates and
 * Instance returns. The private constructor adds six commands once. CommandsBase then reads them
 * through Commands, along with an empty design-rule list and an empty attribute dictionary. REG0
 * is the only command with clear details, and no command gets a default value.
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
	/// Register set for the Obderen4306; registers 1 and 3 each appear as separate CONFIG and
	/// STATUS entries.
	/// </summary>
	public class Obderen4306Commands : CommandsBase
	{
		#region STATIC SINGLETON ENFORCEMENT

		private static Obderen4306Commands _instance;

		private Obderen4306Commands()
		{
			// Instance field initializers run before this body, so the lists are not null here;
			// the design-rule list stays empty.
			this._setupDesignRules();

			this._commands.Add(CltPmbusCommand.REG0_OBDEREN4306);
			// Commands keeps insertion order, so REG1_STATUS comes after REG3_CONFIG rather than
			// next to REG1_CONFIG.
			this._commands.Add(CltPmbusCommand.REG1_CONFIG_OBDEREN4306);
			this._commands.Add(CltPmbusCommand.REG2_OBDEREN4306);
			this._commands.Add(CltPmbusCommand.REG3_CONFIG_OBDEREN4306);
			this._commands.Add(CltPmbusCommand.REG1_STATUS_OBDEREN4306);
			this._commands.Add(CltPmbusCommand.REG3_STATUS_OBDEREN4306);
        }

		/// <summary>
		/// Runs once, before the first access to Instance, so the constructor's list-filling never
		/// repeats.
		/// </summary>
		static Obderen4306Commands()
		{
			_instance = new Obderen4306Commands();
		}

		#endregion

		/// <summary>
		/// Each read creates a new mapping object over this instance; nothing is cached.
		/// </summary>
		public override LtProdMappingsBase LtProdMappings => new LtProdMappingsFromComandsBase(this);

		#region DESIGN RULES

		private List<DesignRuleCheckBase> _designRules = new List<DesignRuleCheckBase>();

		private Dictionary<CltPmbusCommand, Attribute[]> _attributes = new Dictionary<CltPmbusCommand, Attribute[]>();

		private List<CltPmbusCommand> _commands = new List<CltPmbusCommand>();

        public override List<DesignRuleCheckBase> DesignRules => this._designRules;

        public override Dictionary<CltPmbusCommand, Attribute[]> CustomCommandAttributes => this._attributes;

        /// <summary>
        /// Hands out the same list every time, so changes made by callers persist for all users.
        /// </summary>
        public override List<CltPmbusCommand> Commands => this._commands;

        /// <summary>
        /// CREATE CUSTOM LIST OF DESIGN RULES
        /// </summary>
        private void _setupDesignRules()
		{
			//RESET LIST OF DESIGNRULES
			this._designRules.Clear();
		}

		#endregion

		public static Obderen4306Commands Instance => _instance;

        #region CLEARABLE INFO

        public override IClearableInfo GetClearableInfo(CltPmbusCommand cmd)
        {
            // Only REG0 returns a ClearableInfo, with the masked-write method, 0, 255 and the
            // command's code. Both STATUS entries fall through to null.
            if (cmd.Equals(CltPmbusCommand.REG0_OBDEREN4306))
            {
                return new ClearableInfo(
                    eClearMethod.MaskedWriteValue,
                    (int)0,
                    (int)255, cmd.Command);
            }

            

            return null;
        }

        #endregion

        #region PMBUS COMMAND CONFIGURATION

        /// <summary>
        /// Returns null no matter which bag or command is passed.
        /// </summary>
        protected override PmBusDataValue getDefaultValue(PagePropertyBag bag, CltPmbusCommand cmd)
		{
			return null;
		}

		#endregion
    }
}
