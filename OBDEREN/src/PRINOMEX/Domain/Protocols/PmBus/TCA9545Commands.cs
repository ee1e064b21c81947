/*
 * Builds one shared command set for the TCA9545A, made once in the static constructor and returned
 * by Instance. It lists two entries, CONTROL_CONFIG and CONTROL_STATUS, and exposes an empty
 * design-rule list and an empty attribute dictionary to CommandsBase. No command gets clear
 * details or a default value.
 */
using System;
using System.Collections.Generic;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using static OBDEREN.PRINOMEX.Domain.Protocols.PmBus.FieldValuePair;
using OBDEREN.PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.Workspace;


namespace PRINOMEX.Domain.Protocols.PmBus
{
	public class TCA9545Commands : CommandsBase
	{
		#region STATIC SINGLETON ENFORCEMENT

		private static TCA9545Commands _instance;

		private TCA9545Commands()
		{
			// Field initializers have already created the lists, so this clear leaves the
			// design-rule list empty.
			this._setupDesignRules();

			// CONFIG is added first, so Commands yields it before STATUS.
			this._commands.Add(CltPmbusCommand.CONTROL_CONFIG_TCA9545A);
            this._commands.Add(CltPmbusCommand.CONTROL_STATUS_TCA9545A);
        }

		/// <summary>
		/// The runtime runs this once, before Instance is first read.
		/// </summary>
		static TCA9545Commands()
		{
			_instance = new TCA9545Commands();
		}

		#endregion

		/// <summary>
		/// Each read builds a new mapping object over the shared instance.
		/// </summary>
		public override LtProdMappingsBase LtProdMappings => new LtProdMappingsFromComandsBase(this);

		#region DESIGN RULES

		private List<DesignRuleCheckBase> _designRules = new List<DesignRuleCheckBase>();

		private Dictionary<CltPmbusCommand, Attribute[]> _attributes = new Dictionary<CltPmbusCommand, Attribute[]>();

		private List<CltPmbusCommand> _commands = new List<CltPmbusCommand>();

        public override List<DesignRuleCheckBase> DesignRules => this._designRules;

        public override Dictionary<CltPmbusCommand, Attribute[]> CustomCommandAttributes => this._attributes;

        /// <summary>
        /// Returns the field itself, so caller changes are shared through Instance.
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

        

        public static TCA9545Commands Instance => _instance;
        #region CLEARABLE INFO

        /// <summary>
        /// Returns null for both commands and for any other command.
        /// </summary>
        public override IClearableInfo GetClearableInfo(CltPmbusCommand cmd)
        {
            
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
