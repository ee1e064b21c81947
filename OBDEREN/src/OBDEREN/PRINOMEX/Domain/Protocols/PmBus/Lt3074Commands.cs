using PRINOMEX.Domain;
using PRINOMEX.Domain.Protocols.PmBus;
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
	using static OBDEREN.PRINOMEX.Domain.Protocols.PmBus.FieldValuePair;
	using OBDEREN.PRINOMEX.PropertyStuff;
	using OBDEREN.PRINOMEX.Workspace;

	using System;
	using System.Collections.Generic;
	using System.ComponentModel;

	/// <summary>
	/// Singleton class concrete implementation to hold the set of values associated 
	/// with LT3074 PMBus command set.  
	/// </summary>
	public class Lt3074Commands : DatasheetInfoCommandsBase
	{
		/// <summary>
		/// The KEYCODE value for the LT3074.
		/// </summary>
		public const UInt16 KEYCODE = 0x3074;

		/// <summary>
		/// The single instance variable
		/// </summary>
		private static Lt3074Commands _instance = new Lt3074Commands();

		/// <summary>
		/// DesignRule instance.
		/// </summary>
		private List<DesignRuleCheckBase> _designRules = new List<DesignRuleCheckBase>();

		/// <summary>
		/// The dictionary to hold Attribute information about a CltPmbusCommand
		/// </summary>
		private Dictionary<CltPmbusCommand, System.Attribute[]> _attributes = new Dictionary<CltPmbusCommand, Attribute[]>();

		/// <summary>
		/// List of commands applicable to the LT3074
		/// </summary>
		private List<CltPmbusCommand> _commands = new List<CltPmbusCommand>();

		/// <summary>
		/// Private constructor since this class cannot be instantiated by clients.
		/// </summary>
		private Lt3074Commands()
		{
			// The order matters: the command list is filled before custom attributes are attached,
			// and buildCustomCommandAttributes replaces any attribute array already stored for a
			// command, so a later entry overrides an earlier one.
			setupDesignRules();
			addCommands();
			buildCustomCommandAttributes();
		}

		/// <summary>
		/// Singleton accesspoint to the instance of this object.
		/// </summary>
		public static Lt3074Commands Instance
		{
			get
			{

				// Created by the static field initializer, so all command lists are already filled
				// before any caller can read them.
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
				// A new mapping object is built on every read, so callers should not rely on
				// getting the same instance back.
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
		/// Defines the Type where all attributes for the commands of this class are defined
		/// </summary>
		protected virtual Type CustomAttributeType
		{
			get
			{
				// Subclasses can override this to supply their own attribute-holder type;
				// getCustomFields reads from whatever type is returned here.
				return typeof(customAttributes);
			}
		}

		/// <summary>
		/// Returns the information needed to clear a status command.
		/// Byte wide status commands are cleared by writing all bits set,
		/// STATUS_WORD by writing all sixteen bits set.  All other commands
		/// return null.
		/// </summary>
		/// <param name="cmd">The fault command being cleared.</param>
		/// <returns>The IClearableInfo to clear the command.</returns>
		public override IClearableInfo GetClearableInfo(CltPmbusCommand cmd)
		{
			// Stays null for every command not listed below, including non-status commands, so
			// callers must treat null as not clearable.
			IClearableInfo info = null;
			if (
			cmd.Equals(CltPmbusCommand.STATUS_BYTE) ||
			cmd.Equals(CltPmbusCommand.STATUS_VOUT) ||
			cmd.Equals(CltPmbusCommand.STATUS_IOUT) ||
			cmd.Equals(CltPmbusCommand.STATUS_INPUT) ||
			cmd.Equals(CltPmbusCommand.STATUS_TEMP_GLOBAL) ||
			cmd.Equals(CltPmbusCommand.STATUS_CML) ||
			cmd.Equals(CltPmbusCommand.STATUS_MFR_SPECIFIC_LT3074))
			{
				// Byte-wide status registers take a mask and write value of 0xff, so every bit of
				// the register is written as set to clear it.
				info = new ClearableInfo(eClearMethod.MaskedWriteValue, 0xff, 0xff, cmd.Command);
			}
			else if (cmd.Equals(CltPmbusCommand.STATUS_WORD))
			{
				// STATUS_WORD is sixteen bits wide, so both the mask and the written value are
				// 0xffff; using 0xff here would leave the high byte untouched.
				info = new ClearableInfo(eClearMethod.MaskedWriteValue, 0xffff, 0xffff, cmd.Command);
			}

			return info;
		}

		/// <summary>
		/// Function that adds the custom command attributes to a known set of CltPmbusCommand
		/// attributes.
		/// </summary>
		protected void buildCustomCommandAttributes()
		{
			foreach (System.Reflection.FieldInfo finfo in getCustomFields())
			{
				// Each field name in customAttributes must match a CltPmbusCommand name exactly,
				// because the command is looked up by that name; renaming a field changes which
				// command receives its attributes.
				CltPmbusCommand cmd = CltPmbusCommand.GetCommand(finfo.Name);
				// Only the attributes declared on the field are taken; the field value itself is
				// never read.
				Attribute[] finfoAtts = Attribute.GetCustomAttributes(finfo);
				// A command seen twice keeps only the last attribute array, so the dictionary
				// always holds one entry per command.
				if (_attributes.ContainsKey(cmd))
				{
					_attributes[cmd] = finfoAtts;
				}
				else
				{
					this._attributes.Add(cmd, finfoAtts);
				}
			}
		}

		/// <summary>
		/// Returns a list of static fields defined by a Type.
		/// </summary>
		/// <returns>The listing of fields.</returns>
		protected virtual List<System.Reflection.FieldInfo> getCustomFields()
		{
			// GetFields with no binding flags returns only public fields, so a private or
			// protected field in customAttributes is never picked up.
			return new List<System.Reflection.FieldInfo>(CustomAttributeType.GetFields());
		}

		/// <inheritdoc cref="XmlDrivenCommandsBase.myCreateCommandInfo"/>
		protected override void myCreateCommandInfo(XmlDrivenCommandsBase cmds)
		{

			//Indicate we don't support IEEE half-float formats
			cmds.UseIEEHalfFloatFormat = false;

			//Set up datasheet information
			cmds.addDatasheetInfo((Byte)0x01, "LT3074 PMBUS Command Code: OPERATION", 0b10000000);
			// Byte-valued defaults are given as bit patterns, and limit defaults as doubles in
			// engineering units, such as 5.0 for VOUT_OV_WARN_LIMIT.
			cmds.addDatasheetInfo((Byte)0x02, "LT3074 PMBUS Command Code: ON_OFF_CONFIG", 0b00011111);
			cmds.addDatasheetInfo((Byte)0x10, "LT3074 PMBUS Command Code: WRITE_PROTECT", 0x00);
			cmds.addDatasheetInfo((Byte)0x19, "LT3074 PMBUS Command Code: CAPABILITY", 0b10110000);
			cmds.addDatasheetInfo((Byte)0x20, "LT3074 PMBUS Command Code: VOUT_MODE", 0b00010011);
			cmds.addDatasheetInfo((Byte)0x42, "LT3074 PMBUS Command Code: VOUT_OV_WARN_LIMIT", 5.0D);
			cmds.addDatasheetInfo((Byte)0x43, "LT3074 PMBUS Command Code: VOUT_UV_WARN_LIMIT", 0.0D);
			cmds.addDatasheetInfo((Byte)0x46, "LT3074 PMBUS Command Code: IOUT_OC_FAULT_LIMIT", 3.3D);
			cmds.addDatasheetInfo((Byte)0x47, "LT3074 PMBUS Command Code: IOUT_OC_FAULT_RESPONSE", 0b00000000);
			cmds.addDatasheetInfo((Byte)0x51, "LT3074 PMBUS Command Code: OT_WARN_LIMIT", 150.0D);
			cmds.addDatasheetInfo((Byte)0x57, "LT3074 PMBUS Command Code: VIN_OV_WARN_LIMIT", 5.5D);
			cmds.addDatasheetInfo((Byte)0x58, "LT3074 PMBUS Command Code: VIN_UV_WARN_LIMIT", 0.5D);
			cmds.addDatasheetInfo((Byte)0x78, "LT3074 PMBUS Command Code: STATUS_BYTE", 0b00000000);
			cmds.addDatasheetInfo((Byte)0x79, "LT3074 PMBUS Command Code: STATUS_WORD", 0b00000000);
			cmds.addDatasheetInfo((Byte)0x7A, "LT3074 PMBUS Command Code: STATUS_VOUT", 0b00000000);
			cmds.addDatasheetInfo((Byte)0x7B, "LT3074 PMBUS Command Code: STATUS_IOUT", 0b00000000);
			cmds.addDatasheetInfo((Byte)0x7C, "LT3074 PMBUS Command Code: STATUS_INPUT", 0b00000000);
			cmds.addDatasheetInfo((Byte)0x7D, "LT3074 PMBUS Command Code: STATUS_TEMPERATURE", 0b00000000);
			
			// The status registers all default to zero, meaning no fault bits are set.
			cmds.addDatasheetInfo((Byte)0x7E, "LT3074 PMBUS Command Code: STATUS_CML", 0b00000000);
			cmds.addDatasheetInfo((Byte)0x80, "LT3074 PMBUS Command Code: STATUS_MFR_SPECIFIC", 0b00000000);
			cmds.addDatasheetInfo((Byte)0xC4, "LT3074 PMBUS Command Code: MFR_MARGIN", 0b00110011);
			cmds.addDatasheetInfo((Byte)0xC7, "LT3074 PMBUS Command Code: MFR_BIAS_OV_WARN_LIMIT", 5.5D);
			cmds.addDatasheetInfo((Byte)0xC8, "LT3074 PMBUS Command Code: MFR_BIAS_UV_WARN_LIMIT", 2.2D);
			cmds.addDatasheetInfo((Byte)0xC9, "LT3074 PMBUS Command Code: MFR_IOUT_MIN_WARN_LIMIT", 0.1D);
			cmds.addDatasheetInfo((Byte)0xFA, "LT3074 PMBUS Command Code: MFR_SPECIAL_ID", 0b10000000);
			
		}

		/// <summary>
		/// Adds in all commands applicable to a LT3074
		/// </summary>
		private void addCommands()
		{
			_commands.Add(CltPmbusCommand.OPERATION);
			_commands.Add(CltPmbusCommand.ON_OFF_CONFIG);
			_commands.Add(CltPmbusCommand.CLEAR_FAULTS);
			_commands.Add(CltPmbusCommand.WRITE_PROTECT);
			_commands.Add(CltPmbusCommand.CAPABILITY);
			_commands.Add(CltPmbusCommand.VOUT_MODE);
			// The LT3074 uses its own variants of several commands; their names must match the
			// field names in customAttributes for units to be attached.
			_commands.Add(CltPmbusCommand.VOUT_OV_WARN_LIMIT_LT3074);
			_commands.Add(CltPmbusCommand.VOUT_UV_WARN_LIMIT_LT3074);
			_commands.Add(CltPmbusCommand.IOUT_OC_FAULT_LIMIT);
			_commands.Add(CltPmbusCommand.IOUT_OC_FAULT_RESPONSE);
			_commands.Add(CltPmbusCommand.OT_WARN_LIMIT_GLOBAL);
			_commands.Add(CltPmbusCommand.VIN_OV_WARN_LIMIT);
			_commands.Add(CltPmbusCommand.VIN_UV_WARN_LIMIT);
			_commands.Add(CltPmbusCommand.STATUS_BYTE);
			_commands.Add(CltPmbusCommand.STATUS_WORD);
			_commands.Add(CltPmbusCommand.STATUS_VOUT);
			_commands.Add(CltPmbusCommand.STATUS_IOUT);
			_commands.Add(CltPmbusCommand.STATUS_INPUT);
			_commands.Add(CltPmbusCommand.STATUS_TEMP_GLOBAL);
			_commands.Add(CltPmbusCommand.STATUS_CML);
			_commands.Add(CltPmbusCommand.STATUS_MFR_SPECIFIC_LT3074);
			_commands.Add(CltPmbusCommand.READ_VIN);
			_commands.Add(CltPmbusCommand.READ_VOUT);
			_commands.Add(CltPmbusCommand.READ_IOUT);
			_commands.Add(CltPmbusCommand.READ_TEMPERATURE_1_GLOBAL);
			_commands.Add(CltPmbusCommand.PMBUS_REVISION);
			_commands.Add(CltPmbusCommand.IC_DEVICE_ID);
			_commands.Add(CltPmbusCommand.IC_DEVICE_REV_LT3074);
			_commands.Add(CltPmbusCommand.MFR_MARGIN_LT3074);
			_commands.Add(CltPmbusCommand.MFR_READ_VBIAS_LT3074);
			_commands.Add(CltPmbusCommand.MFR_BIAS_OV_WARN_LIMIT_LT3074);
			_commands.Add(CltPmbusCommand.MFR_BIAS_UV_WARN_LIMIT_LT3074);
			_commands.Add(CltPmbusCommand.MFR_IOUT_MIN_WARN_LIMIT_LT3074);
			_commands.Add(CltPmbusCommand.MFR_SPECIAL_ID_OBDEREN);
			_commands.Add(CltPmbusCommand.KEYCODE_LIVE_LT3074);
			_commands.Add(CltPmbusCommand.KEYCODE_LT3074);
			_commands.Add(CltPmbusCommand.TESTMODE_LT3074);
			_commands.Add(CltPmbusCommand.READ_ADC_LT3074);
			_commands.Add(CltPmbusCommand.MFR_ADC_GAIN_TRIM_LT3074);
			_commands.Add(CltPmbusCommand.MFR_DEFAULT_CONFIG_LT3074);
			_commands.Add(CltPmbusCommand.MFR_RAIL_ADDRESS_OBDEREN);
			_commands.Add(CltPmbusCommand.MFR_RESET_FENVANIX);
		}

		/// <summary>
		/// Setup the instance of the DesignRules.
		/// </summary>
		private void setupDesignRules()
		{
			//No DesignRules by default.
			_designRules.Clear();
		}

		/// <summary>
		/// Returns whether an array of CltPmbusCommands contains a particular command
		/// </summary>
		/// <param name="array">the array of commands</param>
		/// <param name="cmdToFind">the command we are looking for</param>
		/// <returns>TRUE if the command is present in the array, FALSE otherwise</returns>
		private bool commandsHasValue(CltPmbusCommand[] array, CltPmbusCommand cmdToFind)
		{
			// Uses Equals rather than reference comparison; an empty array returns false.
			foreach (CltPmbusCommand cmd in array)
			{
				if (cmd.Equals(cmdToFind))
					return true;
			}
			return false;
		}

		#region CUSTOM COMMAND ATTRIBUTES

		/// <summary>
		/// Class that holds the command support attributes for this part type.
		/// </summary>
		protected static class customAttributes
		{
			/// <summary>
			/// Voltage limit for the upper portion of V_OUT.
			/// </summary>
			[PmBusUnitType(eUnitType.Voltage)]
			public static object VOUT_OV_WARN_LIMIT_LT3074;

			/// <summary>
			/// Voltage limit for the lower portion of V_OUT.
			/// </summary>
			[PmBusUnitType(eUnitType.Voltage)]
			public static object VOUT_UV_WARN_LIMIT_LT3074;

			/// <summary>
			/// Max current limit for O_CUR.
			/// </summary>
			[PmBusUnitType(eUnitType.Amperes)]
			public static object IOUT_OC_FAULT_LIMIT;
			

			/// <summary>
			/// External temp for which a warning is to be produced.
			/// </summary>
			[Category("External Temperature Commands and Limits")]
			public static object OT_WARN_LIMIT_GLOBAL;
			
			/// <summary>
			/// Measured output current.
			/// </summary>
			[PmBusUnitType(eUnitType.Amperes)]
			public static object READ_IOUT;
		}

		#endregion
	}
}
