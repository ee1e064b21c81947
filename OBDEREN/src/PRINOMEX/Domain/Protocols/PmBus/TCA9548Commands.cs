/*
 * Builds one shared command set for the TCA9548A, which the static constructor creates and
 * Instance returns. The private constructor adds a CONTROL_CONFIG entry and a CONTROL_STATUS
 * entry. CommandsBase reads them next to an empty design-rule list and an empty attribute
 * dictionary, and it gets no clear details or defaults for any command.
 */
using System;
using System.Collections.Generic;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using static OBDEREN.PRINOMEX.Domain.Protocols.PmBus.FieldValuePair;
using OBDEREN.PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.Workspace;


namespace PRINOMEX.Domain.Protocols.PmBus
{
	public class TCA9548Commands : CommandsBase
	{
		#region STATIC SINGLETON ENFORCEMENT

		private static TCA9548Commands _instance;

		private TCA9548Commands()
		{
			// The lists exist before this body runs because of their field initializers, and the
			// design-rule list stays empty.
			this._setupDesignRules();
            // Commands keeps this order, with CONFIG before STATUS.
            this._commands.Add(CltPmbusCommand.CONTROL_CONFIG_TCA9548A);
            this._commands.Add(CltPmbusCommand.CONTROL_STATUS_TCA9548A);

        }

		/// <summary>
		/// Runs once, before the first access to Instance.
		/// </summary>
		static TCA9548Commands()
		{
			_instance = new TCA9548Commands();
		}

		#endregion

		/// <summary>
		/// A new mapping object is created on every read; none is cached.
		/// </summary>
		public override LtProdMappingsBase LtProdMappings => new LtProdMappingsFromComandsBase(this);

		#region DESIGN RULES
		private List<DesignRuleCheckBase> _designRules = new List<DesignRuleCheckBase>();

		private Dictionary<CltPmbusCommand, Attribute[]> _attributes = new Dictionary<CltPmbusCommand, Attribute[]>();

		private List<CltPmbusCommand> _commands = new List<CltPmbusCommand>();

        public override List<DesignRuleCheckBase> DesignRules => this._designRules;

        public override Dictionary<CltPmbusCommand, Attribute[]> CustomCommandAttributes => this._attributes;

        /// <summary>
        /// The same list object is returned each time, so edits by callers are visible to all.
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

        public static TCA9548Commands Instance => _instance;
        #region CLEARABLE INFO

        /// <summary>
        /// Returns null for every command, including both listed entries.
        /// </summary>
        public override IClearableInfo GetClearableInfo(CltPmbusCommand cmd)
        {
            
            return null;
        }

        #endregion

        #region PMBUS COMMAND CONFIGURATION

        /// <summary>
        /// Ignores both arguments and returns null.
        /// </summary>
        protected override PmBusDataValue getDefaultValue(PagePropertyBag bag, CltPmbusCommand cmd)
		{
			return null;
		}

		#endregion

	}
}
