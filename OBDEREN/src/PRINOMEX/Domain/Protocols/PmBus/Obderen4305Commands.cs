/*
 * Builds one shared register set for the Obderen4305 and hands it out through Instance. The
 * private constructor fills the command list once, and the overrides give CommandsBase that list,
 * an empty design-rule list and an empty attribute dictionary. GetClearableInfo returns clear
 * details only for REG0, and getDefaultValue gives no default for any command.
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
	/// Register set for the Obderen4305, shared through Instance.
	/// </summary>
	public class Obderen4305Commands : CommandsBase
	{
		#region STATIC SINGLETON ENFORCEMENT

		private static Obderen4305Commands _instance;

		private Obderen4305Commands()
		{
			// Field initializers run before this body, so both lists already exist here; clearing
			// leaves the design-rule list empty.
			this._setupDesignRules();

			// Commands yields these five entries in the order they are added here.
			this._commands.Add(CltPmbusCommand.REG0_OBDEREN4305);
			this._commands.Add(CltPmbusCommand.REG1_OBDEREN4305);
			this._commands.Add(CltPmbusCommand.REG2_OBDEREN4305);
			this._commands.Add(CltPmbusCommand.REG3_CONFIG_OBDEREN4305);
			this._commands.Add(CltPmbusCommand.REG3_STATUS_OBDEREN4305);
		}

		/// <summary>
		/// The runtime runs this once, before Instance is first read, so every caller gets this
		/// same object.
		/// </summary>
		static Obderen4305Commands()
		{
			_instance = new Obderen4305Commands();
		}

		#endregion

		/// <summary>
		/// Creates a new mapping object on every read, each one wrapping the shared instance.
		/// </summary>
		public override LtProdMappingsBase LtProdMappings => new LtProdMappingsFromComandsBase(this);

		#region DESIGN RULES

		private List<DesignRuleCheckBase> _designRules = new List<DesignRuleCheckBase>();

		private Dictionary<CltPmbusCommand, Attribute[]> _attributes = new Dictionary<CltPmbusCommand, Attribute[]>();

		private List<CltPmbusCommand> _commands = new List<CltPmbusCommand>();
        
		public override List<DesignRuleCheckBase> DesignRules => this._designRules;

        public override Dictionary<CltPmbusCommand, Attribute[]> CustomCommandAttributes => this._attributes;

        /// <summary>
        /// Returns the field itself rather than a copy, so a change made by any caller is seen by
        /// every user of Instance.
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

        public static Obderen4305Commands Instance => _instance;

        #region CLEARABLE INFO

        public override IClearableInfo GetClearableInfo(CltPmbusCommand cmd)
        {
            // Only REG0 gets clear details: the masked-write method, the values 0 and 255, and its
            // own command code. Every other command returns null.
            if (cmd.Equals(CltPmbusCommand.REG0_OBDEREN4305))
            {
                return new ClearableInfo(
                    eClearMethod.MaskedWriteValue,
                    (int)0,
                    (int)255,cmd.Command);
            }

          

            return null;
        }

        #endregion

        #region PMBUS COMMAND CONFIGURATION

        /// <summary>
        /// Ignores the bag and returns null for every command.
        /// </summary>
        protected override PmBusDataValue getDefaultValue(PagePropertyBag bag, CltPmbusCommand cmd)
		{
			return null;
		}

		#endregion

    }
}
