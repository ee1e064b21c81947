/*
 * Builds one shared register set for the Obderen9899, created in the static constructor and
 * returned by Instance. The private constructor adds eight commands, and CommandsBase reads them
 * through Commands next to an empty attribute dictionary. GetClearableInfo returns clear details
 * only for the STATUS register, and getDefaultValue gives none for any command.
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
	/// Register set for the Obderen9899. It declares no design-rule list, so DesignRules comes
	/// from CommandsBase.
	/// </summary>
	public class Obderen9899Commands : CommandsBase
	{
		#region STATIC SINGLETON ENFORCEMENT

		private static Obderen9899Commands _instance;

		/// <summary>
		/// This constructor has no design-rule step, unlike the other register sets, so it only
		/// fills the command list.
		/// </summary>
		private Obderen9899Commands()
		{
			// Commands yields these eight entries in this order, with STATUS first.
			this._commands.Add(CltPmbusCommand.STATUS_OBDEREN9899);
            this._commands.Add(CltPmbusCommand.CONTROL_OBDEREN9899);
            this._commands.Add(CltPmbusCommand.CONFIG_OBDEREN9899);
            this._commands.Add(CltPmbusCommand.INERTIA_OBDEREN9899);
            this._commands.Add(CltPmbusCommand.RIPPLE_ALT_OBDEREN9899);
            this._commands.Add(CltPmbusCommand.RIPPLE_OBDEREN9899);
            this._commands.Add(CltPmbusCommand.ASCNT_HIST_OBDEREN9899);
            // The last entry has no chip suffix in its name, unlike the others.
            this._commands.Add(CltPmbusCommand.MFR_SPECIAL_ID_OBDEREN);
        }

		/// <summary>
		/// Runs once, before Instance is first used, so the command list is filled only one time.
		/// </summary>
		static Obderen9899Commands()
		{
			_instance = new Obderen9899Commands();
		}

		#endregion

		/// <summary>
		/// Creates a new mapping object over this instance on each read.
		/// </summary>
		public override LtProdMappingsBase LtProdMappings => new LtProdMappingsFromComandsBase(this);

		#region DESIGN RULES


		/// <summary>
		/// Nothing here adds entries, so CustomCommandAttributes is always empty unless a caller
		/// fills it.
		/// </summary>
		private Dictionary<CltPmbusCommand, Attribute[]> _attributes = new Dictionary<CltPmbusCommand, Attribute[]>();

		private List<CltPmbusCommand> _commands = new List<CltPmbusCommand>();

        public override Dictionary<CltPmbusCommand, Attribute[]> CustomCommandAttributes => this._attributes;

        /// <summary>
        /// Returns the live list, so any caller's change affects every user of Instance.
        /// </summary>
        public override List<CltPmbusCommand> Commands => this._commands;

        #endregion

        public static Obderen9899Commands Instance => _instance;
        #region CLEARABLE INFO

        public override IClearableInfo GetClearableInfo(CltPmbusCommand cmd)
        {
            // CONTROL, CONFIG and every other command skip this branch and get null.
            if (cmd.Equals(CltPmbusCommand.STATUS_OBDEREN9899))
            {
                // Both values are 65535 (0xFFFF), where the Obderen4305 set passes 0 and 255.
                return new ClearableInfo(
                    eClearMethod.MaskedWriteValue,
                    (int)65535,
                    (int)65535,cmd.Command);
            }

            

            return null;
        }

        #endregion

        #region PMBUS COMMAND CONFIGURATION

        /// <summary>
        /// Returns null for every command and ignores the bag.
        /// </summary>
        protected override PmBusDataValue getDefaultValue(PagePropertyBag bag, CltPmbusCommand cmd)
		{
			return null;
		}

		#endregion

	}
}
