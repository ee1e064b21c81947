using System;
using System.Collections.Generic;
using PRINOMEX.Domain;
using PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
	using static OBDEREN.PRINOMEX.Domain.Protocols.PmBus.FieldValuePair;
	using OBDEREN.PRINOMEX.PropertyStuff;
	using OBDEREN.PRINOMEX.Workspace;

	/// <summary>
	/// Singleton class concrete implementation to hold the set of values associated 
	/// with LTM3360 PMBus command set.
	/// </summary>
	public class Ltm3360Commands : CommandsBase
	{
		/// <summary>
		/// The single instance variable
		/// </summary>
		private static Ltm3360Commands _instance = new Ltm3360Commands();

		/// <summary>
		/// DesignRule instance.
		/// </summary>
		private List<DesignRuleCheckBase> _designRules = new List<DesignRuleCheckBase>();

		/// <summary>
		/// The dictionary to hold Attribute information about a CltPmbusCommand
		/// </summary>
		private Dictionary<CltPmbusCommand, System.Attribute[]> _attributes = new Dictionary<CltPmbusCommand, Attribute[]>();

		/// <summary>
		/// List of commands applicable to the LTM3360.
		/// </summary>
		private List<CltPmbusCommand> _commands = new List<CltPmbusCommand>();

		/// <summary>
		/// Private constructor since this class cannot be instantiated by clients.
		/// </summary>
		private Ltm3360Commands()
		{
			// Runs inside the static initializer of _instance, so it must not touch Instance,
			// which is still null at that point.
			setupDesignRules();
			// No custom attributes are built for this part, so CustomCommandAttributes always
			// stays empty.
			addCommands();
		}

		/// <summary>
		/// Singleton accesspoint to the instance of this object.
		/// </summary>
		public static Ltm3360Commands Instance
		{
			get
			{

				return _instance;
			}
		}

		/// <summary>
		/// Returns the _designRules instance.
		/// </summary>
		public override List<DesignRuleCheckBase> DesignRules
		{
			get
			{
				return _designRules;
			}
		}

		/// <summary>
		/// Overrides commands mapping to default commands for the device,
		/// i.e it returns an instance of LtProdMappingsFromComandsBase.
		/// </summary>
		public override LtProdMappingsBase LtProdMappings
		{
			get
			{
				return new LtProdMappingsFromComandsBase(this);
			}
		}

		/// <summary>
		/// The dictionary to hold Attribute information about a CltPmbusCommand
		/// </summary>
		public override Dictionary<CltPmbusCommand, System.Attribute[]> CustomCommandAttributes
		{
			get
			{
				return _attributes;
			}
		}

		/// <summary>
		/// List of commands used by the entire device family.
		/// </summary>
		public override List<CltPmbusCommand> Commands
		{
			get
			{
				return _commands;
			}
		}

		/// <summary>
		/// Returns a custom value for a requested register;
		/// otherwise, null is returned.
		/// </summary>
		/// <param name="bag">The page of registers to use</param>
		/// <param name="cmd">The command to get the value for.</param>
		/// <returns>The default value of the command, or null</returns>
		protected override PmBusDataValue getDefaultValue(PagePropertyBag bag, CltPmbusCommand cmd)
		{
			// Only VOUT_SETTING_LTM3360 has a custom default; the page bag is not consulted here.
			if (cmd.Equals(CltPmbusCommand.VOUT_SETTING_LTM3360))
			{
				// The default is written as one byte and does not depend on which page is being
				// read.
				return PmBusDataValue.CreateByte(0xbb);
			}

			// Null tells the caller that this class supplies no default for the command.
			return null;
		}

		/// <summary>
		/// Returns the information needed to clear a status command.
		/// The supported status commands are cleared by writing all bits set.
		/// All other commands return null.
		/// </summary>
		/// <param name="cmd">The fault command being cleared.</param>
		/// <returns>The IClearableInfo to clear the command.</returns>
		public override IClearableInfo GetClearableInfo(CltPmbusCommand cmd)
		{
			// STATUS_BYTE and STATUS_WORD are absent here, so this method returns null for them
			// and they are not cleared through this route.
			if (
				cmd.Equals(CltPmbusCommand.STATUS_VOUT) ||
				cmd.Equals(CltPmbusCommand.STATUS_CML) ||
				cmd.Equals(CltPmbusCommand.STATUS_INPUT) ||
				cmd.Equals(CltPmbusCommand.STATUS_IOUT) ||
				cmd.Equals(CltPmbusCommand.STATUS_TEMP_GLOBAL) ||
				cmd.Equals(CltPmbusCommand.STATUS_MFR_SPECIFIC_REGMODEL) 
			)
			{
				// Each listed status register is byte-wide, so the mask and the value written are
				// both 0xff, setting every bit.
				return new ClearableInfo(eClearMethod.MaskedWriteValue, 0xff, 0xff, cmd.Command);
			}

			// Every other command, including any unlisted status command, gets null.
			return null;
		}

		/// <summary>
		/// Returns whether an array of CltPmbusCommands contains a particular command
		/// </summary>
		/// <param name="array">the array of commands</param>
		/// <param name="cmdToFind">the command we are looking for</param>
		/// <returns>TRUE if the command is present in the array, FALSE otherwise</returns>
		private bool commandsHasValue(CltPmbusCommand[] array, CltPmbusCommand cmdToFind)
		{
			// An empty array always yields false.
			foreach (CltPmbusCommand cmd in array)
			{
				if (cmd.Equals(cmdToFind))
					return true;
			}
			return false;
		}

		/// <summary>
		/// Adds in all commands applicable to a LTM3360
		/// </summary>
		private void addCommands()
		{
			// This part exposes only these six commands; none of the generic PMBus status commands
			// are added to its list.
			_commands.Add(CltPmbusCommand.EN_IMON_CTRL_LTM3360);
			_commands.Add(CltPmbusCommand.VOUT_SETTING_LTM3360);
			_commands.Add(CltPmbusCommand.ADC_SELECT_LTM3360);
			_commands.Add(CltPmbusCommand.ADC_SELECT_LIVE_LTM3360);
			_commands.Add(CltPmbusCommand.ADC_CTRL_LTM3360);
			_commands.Add(CltPmbusCommand.ADC_OUTPUT_LTM3360);
		}

		/// <summary>
		/// Setup the instance of the DesignRules.
		/// </summary>
		private void setupDesignRules()
		{
			//No DesignRules by default.
			_designRules.Clear();
		}

	}
}
