/*
 * Describes one device's command set as a single shared object built on DatasheetInfoCommandsBase.
 * The static initializer runs the private constructor once; the constructor clears the design-rule
 * list and then fills the ordered command list. The base-class overrides then return those same
 * collections. GetClearableInfo maps a few status and metering commands to a descriptor of how
 * they are cleared, and myCreateCommandInfo registers one datasheet entry per numeric command code
 * with the commands object it is given. The attribute dictionary is exposed but never filled here,
 * and the design-rule list stays empty.
 */
using System;
using System.Collections.Generic;
using System.Windows;

using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using static OBDEREN.PRINOMEX.Domain.Protocols.PmBus.FieldValuePair;
using OBDEREN.PRINOMEX.Workspace;

namespace PRINOMEX.Domain.Protocols.PmBus
{
	/// <summary>
	/// Device-specific command table. All of its state is built in the constructor and never
	/// changed afterwards by the code here, so every caller of Instance sees the same lists.
	/// </summary>
	public class Obderen4286Commands : DatasheetInfoCommandsBase
	{
		/// <summary>
		/// Created during type initialization, before Instance is first read. Because the
		/// constructor is private, this is the only instance the class can produce.
		/// </summary>
		private static readonly Obderen4286Commands _instance = new Obderen4286Commands();

		/// <summary>
		/// Cleared by setupDesignRules and never added to, so DesignRules returns an empty list.
		/// The list is handed out by reference, so anything a caller adds lands in this shared
		/// instance.
		/// </summary>
		private readonly List<DesignRuleCheckBase> _designRules = new List<DesignRuleCheckBase>();
		/// <summary>
		/// Nothing in this class adds entries, so CustomCommandAttributes returns an empty
		/// dictionary. Callers that look up a command here must expect a missing key.
		/// </summary>
		private readonly Dictionary< CltPmbusCommand , Attribute[]> _attributes = new Dictionary< CltPmbusCommand, Attribute[]>();
		/// <summary>
		/// Holds the commands in the order the constructor adds them. List&lt;T&gt; does not reject
		/// duplicates, so adding a command twice would make it appear twice in Commands.
		/// </summary>
		private readonly List<CltPmbusCommand> _commands = new List<CltPmbusCommand>();


		/// <summary>
		/// Private so that outside code can only reach the object through Instance.
		/// </summary>
		private Obderen4286Commands()
		{
			// Runs before the commands are added. It only empties the design-rule list, so moving
			// it later would not change the result today.
			setupDesignRules();

			// The order of these Add calls is the order Commands returns. Standard commands such
			// as CAPABILITY sit alongside device-suffixed variants of the limit and response
			// commands.
			_commands.Add( CltPmbusCommand.OPERATION_OBDEREN4286__SLASH__7 );
			_commands.Add( CltPmbusCommand.WRITE_PROTECT_OBDEREN4286__SLASH__7 );
			_commands.Add( CltPmbusCommand.CAPABILITY );
			_commands.Add( CltPmbusCommand.VOUT_OV_WARN_LIMIT_OBDEREN4286__SLASH__7 );
			_commands.Add( CltPmbusCommand.VOUT_UV_WARN_LIMIT_OBDEREN4286__SLASH__7 );
			_commands.Add( CltPmbusCommand.IOUT_OC_FAULT_RESPONSE_OBDEREN4286__SLASH__7 );
			_commands.Add( CltPmbusCommand.IOUT_OC_WARN_LIMIT_OBDEREN4286__SLASH__7 );
			_commands.Add( CltPmbusCommand.OT_FAULT_LIMIT_OBDEREN4286__SLASH__7 );
			_commands.Add( CltPmbusCommand.OT_FAULT_RESPONSE_OBDEREN4286__SLASH__7 );
			_commands.Add( CltPmbusCommand.OT_WARN_LIMIT_OBDEREN4286__SLASH__7 );
			_commands.Add( CltPmbusCommand.UT_WARN_LIMIT_OBDEREN4286__SLASH__7 );
			_commands.Add( CltPmbusCommand.VIN_OV_FAULT_RESPONSE_OBDEREN4286__SLASH__7 );
			_commands.Add( CltPmbusCommand.VIN_OV_WARN_LIMIT_OBDEREN4286__SLASH__7 );
			_commands.Add( CltPmbusCommand.VIN_UV_WARN_LIMIT_OBDEREN4286__SLASH__7 );
			_commands.Add( CltPmbusCommand.VIN_UV_FAULT_RESPONSE_OBDEREN4286__SLASH__7 );
			_commands.Add( CltPmbusCommand.PIN_OP_WARN_LIMIT_OBDEREN4286__SLASH__7 );
			// Status group. STATUS_BYTE and STATUS_WORD are listed here, but GetClearableInfo
			// gives them no clear descriptor, unlike the narrower status commands that follow.
			_commands.Add( CltPmbusCommand.STATUS_BYTE );
			_commands.Add( CltPmbusCommand.STATUS_WORD );
			_commands.Add( CltPmbusCommand.STATUS_VOUT );
			_commands.Add( CltPmbusCommand.STATUS_IOUT );
			_commands.Add( CltPmbusCommand.STATUS_INPUT );
			_commands.Add( CltPmbusCommand.STATUS_TEMP_GLOBAL );
			_commands.Add( CltPmbusCommand.STATUS_CML );
			_commands.Add( CltPmbusCommand.STATUS_OTHER_OBDEREN4286__SLASH__7 );
			_commands.Add( CltPmbusCommand.STATUS_MFR_SPECIFIC_OBDEREN4286__SLASH__7 );
			_commands.Add( CltPmbusCommand.READ_VIN_OBDEREN4286__SLASH__7 );
			_commands.Add( CltPmbusCommand.READ_VOUT_OBDEREN4286__SLASH__7 );
			_commands.Add( CltPmbusCommand.READ_IOUT_OBDEREN4286__SLASH__7 );
			_commands.Add( CltPmbusCommand.READ_TEMPERATURE_1_OBDEREN4286__SLASH__7 );
			_commands.Add( CltPmbusCommand.READ_PIN_OBDEREN4286__SLASH__7 );
			// Identification and revision commands, followed by user data and scratch entries.
			_commands.Add( CltPmbusCommand.PMBUS_REVISION );
			_commands.Add( CltPmbusCommand.MFR_ID );
			_commands.Add( CltPmbusCommand.MFR_MODEL );
			_commands.Add( CltPmbusCommand.MFR_REVISION );
			_commands.Add( CltPmbusCommand.IC_DEVICE_ID );
			_commands.Add( CltPmbusCommand.IC_DEVICE_REV_BB );
			_commands.Add( CltPmbusCommand.USER_DATA_00 );
			_commands.Add( CltPmbusCommand.USER_DATA_01 );
			_commands.Add( CltPmbusCommand.USER_DATA_02 );
			_commands.Add( CltPmbusCommand.USER_SCRATCH_1_OBDEREN4286__SLASH__7 );
			_commands.Add( CltPmbusCommand.USER_SCRATCH_2_OBDEREN4286__SLASH__7 );
			_commands.Add( CltPmbusCommand.USER_SCRATCH_3_OBDEREN4286__SLASH__7 );
			_commands.Add( CltPmbusCommand.USER_SCRATCH_4_OBDEREN4286__SLASH__7 );
			_commands.Add( CltPmbusCommand.USER_TIME_OBDEREN4286__SLASH__7 );
			// Manufacturer configuration, status and logging commands. MFR_SYSTEM_STATUS1/2 and
			// MFR_PMB_STATUS also have clear descriptors in GetClearableInfo.
			_commands.Add( CltPmbusCommand.MFR_FLT_CONFIG );
			_commands.Add( CltPmbusCommand.MFR_PGI_FAULT_RESPONSE );
			_commands.Add( CltPmbusCommand.MFR_FET_FAULT_RESPONSE );
			_commands.Add( CltPmbusCommand.MFR_OP_FAULT_RESPONSE );
			_commands.Add( CltPmbusCommand.MFR_ADC_CONFIG );
			_commands.Add( CltPmbusCommand.MFR_AVG_SEL );
			_commands.Add( CltPmbusCommand.MFR_SS_CONTROL );
			_commands.Add( CltPmbusCommand.MFR_LOFF_OBDEREN4286__SLASH__7 );
			_commands.Add( CltPmbusCommand.MFR_SYSTEM_STATUS1 );
			_commands.Add( CltPmbusCommand.MFR_SYSTEM_STATUS2 );
			_commands.Add( CltPmbusCommand.MFR_PMB_STATUS );
			_commands.Add( CltPmbusCommand.MFR_CFG_VERS );
			_commands.Add( CltPmbusCommand.MFR_PADS_LIVE_STATUS );
			_commands.Add( CltPmbusCommand.MFR_SPECIAL_ID_OBDEREN );
			_commands.Add( CltPmbusCommand.MFR_METER_CONTROL );
			_commands.Add( CltPmbusCommand.MFR_LOG_CONTROL );
			_commands.Add( CltPmbusCommand.MFR_LOG_CONFIG );
			_commands.Add( CltPmbusCommand.MFR_LOG_RIDX );
			_commands.Add( CltPmbusCommand.MFR_LOG_WIDX );
			_commands.Add( CltPmbusCommand.MFR_COMMON_OBDEREN4286__SLASH__7 );
			_commands.Add( CltPmbusCommand.MFR_LIVE_STATUS2 );
			_commands.Add( CltPmbusCommand.MFR_SD_CAUSE );
			_commands.Add( CltPmbusCommand.MFR_CONFIG1 );
			_commands.Add( CltPmbusCommand.MFR_CONFIG2 );
			_commands.Add( CltPmbusCommand.MFR_GPIO_INV );
			_commands.Add( CltPmbusCommand.MFR_GPO_SEL41 );
			_commands.Add( CltPmbusCommand.MFR_GPO_SEL85 );
			_commands.Add( CltPmbusCommand.MFR_GPI_SEL );
			_commands.Add( CltPmbusCommand.MFR_GPI_DATA );
			_commands.Add( CltPmbusCommand.MFR_GPO_DATA );
			// The clear descriptor for this command in GetClearableInfo is aimed at
			// MFR_METER_CONTROL's command code, not at this command's own code.
			_commands.Add( CltPmbusCommand.MFR_READ_EIN_OBDEREN4286__SLASH__7 );
			_commands.Add( CltPmbusCommand.MFR_ON_OFF_CONFIG );
			_commands.Add( CltPmbusCommand.MFR_REBOOT_CONTROL );
			// From here, each measured quantity is listed as a block of six in the same order:
			// value, average, minimum, maximum, and two limits. IOUT, PIN, VIN, VOUT, VDS, CH1,
			// CH2, ADIN1, ADIN2 and TEMP each follow this pattern.
			_commands.Add( CltPmbusCommand.MFR_IOUT_OBDEREN4286__SLASH__7 );
			_commands.Add( CltPmbusCommand.MFR_IOUT_AVG_OBDEREN4286__SLASH__7 );
			_commands.Add( CltPmbusCommand.MFR_IOUT_MIN_OBDEREN4286__SLASH__7 );
			_commands.Add( CltPmbusCommand.MFR_IOUT_MAX_OBDEREN4286__SLASH__7 );
			_commands.Add( CltPmbusCommand.MFR_IOUT_UC_LIMIT_OBDEREN4286__SLASH__7 );
			_commands.Add( CltPmbusCommand.MFR_IOUT_OC_LIMIT_OBDEREN4286__SLASH__7 );
			_commands.Add( CltPmbusCommand.MFR_PIN_OBDEREN4286__SLASH__7 );
			_commands.Add( CltPmbusCommand.MFR_PIN_AVG_OBDEREN4286__SLASH__7 );
			_commands.Add( CltPmbusCommand.MFR_PIN_MIN_OBDEREN4286__SLASH__7 );
			_commands.Add( CltPmbusCommand.MFR_PIN_MAX_OBDEREN4286__SLASH__7 );
			_commands.Add( CltPmbusCommand.MFR_PIN_UP_LIMIT_OBDEREN4286__SLASH__7 );
			_commands.Add( CltPmbusCommand.MFR_PIN_OP_LIMIT_OBDEREN4286__SLASH__7 );
			_commands.Add( CltPmbusCommand.MFR_VIN_OBDEREN4286__SLASH__7 );
			_commands.Add( CltPmbusCommand.MFR_VIN_AVG_OBDEREN4286__SLASH__7 );
			_commands.Add( CltPmbusCommand.MFR_VIN_MIN_OBDEREN4286__SLASH__7 );
			_commands.Add( CltPmbusCommand.MFR_VIN_MAX_OBDEREN4286__SLASH__7 );
			_commands.Add( CltPmbusCommand.MFR_VIN_UV_LIMIT_OBDEREN4286__SLASH__7 );
			_commands.Add( CltPmbusCommand.MFR_VIN_OV_LIMIT_OBDEREN4286__SLASH__7 );
			_commands.Add( CltPmbusCommand.MFR_VOUT_OBDEREN4286__SLASH__7 );
			_commands.Add( CltPmbusCommand.MFR_VOUT_AVG_OBDEREN4286__SLASH__7 );
			_commands.Add( CltPmbusCommand.MFR_VOUT_MIN_OBDEREN4286__SLASH__7 );
			_commands.Add( CltPmbusCommand.MFR_VOUT_MAX_OBDEREN4286__SLASH__7 );
			_commands.Add( CltPmbusCommand.MFR_VOUT_UV_LIMIT_OBDEREN4286__SLASH__7 );
			_commands.Add( CltPmbusCommand.MFR_VOUT_OV_LIMIT_OBDEREN4286__SLASH__7 );
			_commands.Add( CltPmbusCommand.MFR_VDS_OBDEREN4286__SLASH__7 );
			_commands.Add( CltPmbusCommand.MFR_VDS_AVG_OBDEREN4286__SLASH__7 );
			_commands.Add( CltPmbusCommand.MFR_VDS_MIN_OBDEREN4286__SLASH__7 );
			_commands.Add( CltPmbusCommand.MFR_VDS_MAX_OBDEREN4286__SLASH__7 );
			_commands.Add( CltPmbusCommand.MFR_VDS_UV_LIMIT_OBDEREN4286__SLASH__7 );
			_commands.Add( CltPmbusCommand.MFR_VDS_OV_LIMIT_OBDEREN4286__SLASH__7 );
			_commands.Add( CltPmbusCommand.MFR_CH1_OBDEREN4286__SLASH__7 );
			_commands.Add( CltPmbusCommand.MFR_CH1_AVG_OBDEREN4286__SLASH__7 );
			_commands.Add( CltPmbusCommand.MFR_CH1_MIN_OBDEREN4286__SLASH__7 );
			_commands.Add( CltPmbusCommand.MFR_CH1_MAX_OBDEREN4286__SLASH__7 );
			_commands.Add( CltPmbusCommand.MFR_CH1_UC_LIMIT_OBDEREN4286__SLASH__7 );
			_commands.Add( CltPmbusCommand.MFR_CH1_OC_LIMIT_OBDEREN4286__SLASH__7 );
			_commands.Add( CltPmbusCommand.MFR_CH2_OBDEREN4286__SLASH__7 );
			_commands.Add( CltPmbusCommand.MFR_CH2_AVG_OBDEREN4286__SLASH__7 );
			_commands.Add( CltPmbusCommand.MFR_CH2_MIN_OBDEREN4286__SLASH__7 );
			_commands.Add( CltPmbusCommand.MFR_CH2_MAX_OBDEREN4286__SLASH__7 );
			_commands.Add( CltPmbusCommand.MFR_CH2_UC_LIMIT_OBDEREN4286__SLASH__7 );
			_commands.Add( CltPmbusCommand.MFR_CH2_OC_LIMIT_OBDEREN4286__SLASH__7 );
			_commands.Add( CltPmbusCommand.MFR_ADIN1_OBDEREN4286__SLASH__7 );
			_commands.Add( CltPmbusCommand.MFR_ADIN1_AVG_OBDEREN4286__SLASH__7 );
			_commands.Add( CltPmbusCommand.MFR_ADIN1_MIN_OBDEREN4286__SLASH__7 );
			_commands.Add( CltPmbusCommand.MFR_ADIN1_MAX_OBDEREN4286__SLASH__7 );
			_commands.Add( CltPmbusCommand.MFR_ADIN1_UV_LIMIT_OBDEREN4286__SLASH__7 );
			_commands.Add( CltPmbusCommand.MFR_ADIN1_OV_LIMIT_OBDEREN4286__SLASH__7 );
			_commands.Add( CltPmbusCommand.MFR_ADIN2_OBDEREN4286__SLASH__7 );
			_commands.Add( CltPmbusCommand.MFR_ADIN2_AVG_OBDEREN4286__SLASH__7 );
			_commands.Add( CltPmbusCommand.MFR_ADIN2_MIN_OBDEREN4286__SLASH__7 );
			_commands.Add( CltPmbusCommand.MFR_ADIN2_MAX_OBDEREN4286__SLASH__7 );
			_commands.Add( CltPmbusCommand.MFR_ADIN2_UV_LIMIT_OBDEREN4286__SLASH__7 );
			_commands.Add( CltPmbusCommand.MFR_ADIN2_OV_LIMIT_OBDEREN4286__SLASH__7 );
			_commands.Add( CltPmbusCommand.MFR_TEMP_OBDEREN4286__SLASH__7 );
			_commands.Add( CltPmbusCommand.MFR_TEMP_AVG_OBDEREN4286__SLASH__7 );
			_commands.Add( CltPmbusCommand.MFR_TEMP_MIN_OBDEREN4286__SLASH__7 );
			_commands.Add( CltPmbusCommand.MFR_TEMP_MAX_OBDEREN4286__SLASH__7 );
			_commands.Add( CltPmbusCommand.MFR_TEMP_UT_LIMIT_OBDEREN4286__SLASH__7 );
			_commands.Add( CltPmbusCommand.MFR_TEMP_OT_LIMIT_OBDEREN4286__SLASH__7 );
			// Two extra input-power fault limits that fall outside the six-entry blocks above.
			_commands.Add( CltPmbusCommand.MFR_PIN_OP1_FAULT_LIMIT_OBDEREN4286__SLASH__7 );
			_commands.Add( CltPmbusCommand.MFR_PIN_OP2_FAULT_LIMIT_OBDEREN4286__SLASH__7 );
			// Alert-mask commands, one for each status group, closing the list.
			_commands.Add( CltPmbusCommand.MFR_BYTE_ALERT_MASK );
			_commands.Add( CltPmbusCommand.MFR_VOUT_ALERT_MASK );
			_commands.Add( CltPmbusCommand.MFR_IOUT_ALERT_MASK );
			_commands.Add( CltPmbusCommand.MFR_INPUT_ALERT_MASK );
			_commands.Add( CltPmbusCommand.MFR_TEMP_ALERT_MASK );
			_commands.Add( CltPmbusCommand.MFR_CML_ALERT_MASK );
			_commands.Add( CltPmbusCommand.MFR_SPECIFIC_ALERT_MASK );
			_commands.Add( CltPmbusCommand.MFR_STAT1_ALERT_MASK );
			_commands.Add( CltPmbusCommand.MFR_STAT2_ALERT_MASK );
		}

		/// <summary>
		/// Builds a new mappings object on every read, passing this instance. Callers therefore get
		/// a fresh object each time, not a cached one.
		/// </summary>
		public override LtProdMappingsBase LtProdMappings => new LtProdMappingsFromComandsBase(this);
		/// <summary>
		/// Returns the same list object every time (empty, see setupDesignRules).
		/// </summary>
		public override List<DesignRuleCheckBase> DesignRules => _designRules;
		/// <summary>
		/// Returns the shared, empty attribute dictionary.
		/// </summary>
		public override Dictionary<CltPmbusCommand, Attribute[]> CustomCommandAttributes => _attributes;
		/// <summary>
		/// Returns the shared command list built in the constructor. It is not a copy.
		/// </summary>
		public override List<CltPmbusCommand> Commands => _commands;

		/// <summary>
		/// Accessor for the single instance created by the static field initializer.
		/// </summary>
		public static Obderen4286Commands Instance => _instance;

		/// <summary>
		/// Chooses a clear descriptor by testing the command against fixed groups with Equals, in
		/// order. The first group that matches wins; a command in no group gets null. The
		/// descriptor always carries a target command code, which is the command's own code except
		/// for the metering case.
		/// </summary>
		public override IClearableInfo GetClearableInfo( CltPmbusCommand cmd )
		{
			// Seven status commands share one descriptor. STATUS_BYTE and STATUS_WORD are not in
			// this list, so they fall through to null.
			if( cmd.Equals(CltPmbusCommand.STATUS_VOUT)
				|| cmd.Equals(CltPmbusCommand.STATUS_CML)
				|| cmd.Equals(CltPmbusCommand.STATUS_INPUT)
				|| cmd.Equals(CltPmbusCommand.STATUS_IOUT)
				|| cmd.Equals(CltPmbusCommand.STATUS_TEMP_GLOBAL) 
				|| cmd.Equals(CltPmbusCommand.STATUS_MFR_SPECIFIC_OBDEREN4286__SLASH__7)
				|| cmd.Equals(CltPmbusCommand.STATUS_OTHER_OBDEREN4286__SLASH__7) )
			{
				// Example: STATUS_IOUT gives MaskedWriteValue with 0xFF for both numeric
				// arguments, aimed at STATUS_IOUT's own command code.
				return new ClearableInfo( eClearMethod.MaskedWriteValue, 0xFF, 0xFF, cmd.Command );
			}
			else if(cmd.Equals(CltPmbusCommand.MFR_SYSTEM_STATUS1) 
					|| cmd.Equals(CltPmbusCommand.MFR_SYSTEM_STATUS2) )
			{
				// Same method as the status group, but with 16-bit values (0xFFFF) for both
				// arguments on the two system-status commands.
				return new ClearableInfo( eClearMethod.MaskedWriteValue, 0xFFFF, 0xFFFF, cmd.Command );
			}
			else if(cmd.Equals(CltPmbusCommand.MFR_PMB_STATUS))
			{
				// The only masked-write descriptor whose first numeric argument (0x00) differs
				// from its second (0xFF).
				return new ClearableInfo( eClearMethod.MaskedWriteValue, 0x00, 0xFF,  cmd.Command );
			}
			else if(cmd.Equals(CltPmbusCommand.MFR_READ_EIN_OBDEREN4286__SLASH__7) )
			{
				// Uses PulseMaskBitsHi with 0x80 for both arguments. The target is
				// MFR_METER_CONTROL's command code, so clearing MFR_READ_EIN acts on a different
				// command than the one asked about.
				return new ClearableInfo( eClearMethod.PulseMaskBitsHi, 0x80, 0x80, CltPmbusCommand.MFR_METER_CONTROL.Command );
			}

			// Reached for every command not matched above, including most of the list in Commands.
			// Callers must treat null as "no clear descriptor".
			return null;
		}

		/// <summary>
		/// Fills the given commands object with one datasheet entry per numeric command code. Each
		/// call passes a code, an identifier string and a number, without reading the command list.
		/// Entries are written in ascending code order, first the one-byte codes and then the
		/// 0xFE-prefixed two-byte codes.
		/// </summary>
		protected override void myCreateCommandInfo( XmlDrivenCommandsBase cmds )
		{
			// Set before any entry is added, so this flag is already false on the commands object
			// when the registrations below run.
			cmds.UseIEEHalfFloatFormat = false;
			// The codes here are raw numbers, so an entry and a CltPmbusCommand member match only
			// if their numeric codes agree. Each code appears once in this method.
			cmds.addDatasheetInfo( 0x01, "7f5cb37c-27c4-45b3-9e4c-10064a3691f9",  0x0 );
			cmds.addDatasheetInfo( 0x10, "5df85c38-86a0-4632-99fa-4e8a017058a2",  0x0 );
			cmds.addDatasheetInfo( 0x19, "08f02ecc-d0cd-4c54-aeb1-f12dbcb36a18",  0xD0 );
			cmds.addDatasheetInfo( 0x42, "b60c2451-6480-4960-9518-4f5985ef8ccf",  0x7FFF );
			cmds.addDatasheetInfo( 0x43, "d4723ad7-893a-4a35-8978-af27b2a5df0e",  0x0 );
			cmds.addDatasheetInfo( 0x47, "04729bd2-938b-467c-9f33-2f76eeced1c5",  0xC0 );
			cmds.addDatasheetInfo( 0x4A, "94246a10-6018-4ee4-ac7b-a8287458fea5",  0x7FFF );
			cmds.addDatasheetInfo( 0x4F, "5c6a81d4-3835-45fa-855b-f5cb4238e7e8",  0x7FFF );
			cmds.addDatasheetInfo( 0x50, "bda8b0a5-ab46-46c1-b582-57c5c4f73179",  0x0080 );
			cmds.addDatasheetInfo( 0x51, "ed6298c0-8609-4985-bb0f-220c476800e7",  0x7FFF );
			cmds.addDatasheetInfo( 0x52, "f08ef82e-6a12-45ff-a582-fba9f20c6753",  0x0 );
			cmds.addDatasheetInfo( 0x56, "abc79eaa-91a8-4496-8f0f-e58343c01ad4",  0xB8 );
			cmds.addDatasheetInfo( 0x57, "df6af089-45b0-4cd1-bcea-e308c137afb9",  0x7FFF );
			cmds.addDatasheetInfo( 0x58, "2976f97c-5e96-43aa-a70f-68f5ea894aa4",  0x0 );
			cmds.addDatasheetInfo( 0x5A, "ae11a61d-d680-4d53-8283-02b8b48f7397",  0xB8 );
			cmds.addDatasheetInfo( 0x6B, "56b773ff-e860-4871-94a8-8a3416566360",  0x7FFF );
			cmds.addDatasheetInfo( 0x78, "9b86b108-dac2-4a3d-915c-a1ea7932ae68",  0x0 );
			cmds.addDatasheetInfo( 0x79, "5caaaed4-37fb-44c5-9dd9-2290d5e2defa",  0x0 );
			cmds.addDatasheetInfo( 0x7A, "264c37ea-3df9-4eb7-adaa-caf0971c1f51",  0x0 );
			cmds.addDatasheetInfo( 0x7B, "e0f366b2-36ce-4a3e-892c-d6ec8e756b44",  0x0 );
			cmds.addDatasheetInfo( 0x7C, "30b7012f-fe90-4f5a-8a42-7262a0b24e7e",  0x0 );
			cmds.addDatasheetInfo( 0x7D, "13acdc67-b3d9-484f-8002-97c53bace110",  0x0 );
			cmds.addDatasheetInfo( 0x7E, "cf4aa9bc-7429-40f4-9f82-2b1ea89ca6da",  0x0 );
			cmds.addDatasheetInfo( 0x7F, "b2e07cd4-96bb-4ec7-bb6f-fc46624a53af",  0x0 );
			cmds.addDatasheetInfo( 0x80, "bf61bedb-a3d8-4521-aa84-eb1af9f88a1f",  0x0 );
			// The one-byte codes continue through the 0xB0 to 0xFD range. Each keeps its own third
			// argument exactly as written.
			cmds.addDatasheetInfo( 0x98, "00b01b3c-411a-4069-af20-7f49bde6a09c",  0x33 );
			cmds.addDatasheetInfo( 0xB0, "28438b79-7b79-4b3c-9e7e-cd8c3d4a76cf",  0x0 );
			cmds.addDatasheetInfo( 0xB1, "b4279f29-1617-4ead-ae00-e389c13213bd",  0x0 );
			cmds.addDatasheetInfo( 0xB2, "4fcc34e1-be13-4dc2-a334-9af18dc5a987",  0x0 );
			cmds.addDatasheetInfo( 0xB3, "22c72a0c-8c5d-4b2f-9d5a-3ecb09d16b61",  0x0 );
			cmds.addDatasheetInfo( 0xB4, "d0eab508-cd88-40b4-81de-e3c36118f6fa",  0x0 );
			cmds.addDatasheetInfo( 0xB6, "d4304cd8-4aba-42fd-9542-16794e39de61",  0x0 );
			cmds.addDatasheetInfo( 0xB7, "25ad9132-9594-4931-a3e4-4547c9f65145",  0x0 );
			cmds.addDatasheetInfo( 0xB9, "f11a95aa-30fe-4cd7-8ad9-0e875a286655",  0x0 );
			cmds.addDatasheetInfo( 0xD2, "54556144-8a56-464c-86cb-e95630599d96",  0x0 );
			cmds.addDatasheetInfo( 0xD5, "8ec9f865-930f-4a70-a061-8b26dd97df83",  0x80 );
			cmds.addDatasheetInfo( 0xD6, "1f9e80ed-5846-4ea4-9a27-927a4b754865",  0x41 );
			cmds.addDatasheetInfo( 0xD7, "ce387165-8ba7-4c40-b6c4-3d962d55fc61",  0xFFE0 );
			cmds.addDatasheetInfo( 0xD8, "a5290ec6-723e-4306-9b39-71858ea3a71d",  0x1 );
			cmds.addDatasheetInfo( 0xD9, "9b378195-b790-4a3d-9f07-dd923fefe60b",  0x85 );
			cmds.addDatasheetInfo( 0xDA, "99ed5821-df2a-43c3-8cd2-cf809aa3ba00",  0x0 );
			cmds.addDatasheetInfo( 0xE2, "ac829577-3a17-4f03-96d4-d3abb61558c6",  0x0 );
			cmds.addDatasheetInfo( 0xE4, "7466eee2-aea4-4db9-bb06-6719b23e7f67",  0x0 );
			cmds.addDatasheetInfo( 0xE9, "670c10d5-ad71-457c-8600-f213a9db046a",  0x0 );
			cmds.addDatasheetInfo( 0xEA, "8ee1485b-c90d-409f-9126-8695997253c9",  0x0 );
			cmds.addDatasheetInfo( 0xEB, "fdbb25a8-3e92-4dc5-8739-657f998221f7",  0x0 );
			cmds.addDatasheetInfo( 0xEC, "0a5fe2aa-0ed8-40be-b15f-2a3db122d451",  0x0 );
			cmds.addDatasheetInfo( 0xED, "abb3b92e-2d7d-4075-bc8c-fb01955b3c9e",  0x0 );
			cmds.addDatasheetInfo( 0xF1, "8d4a6d0b-db09-419e-869c-43a1b9a7c1a2",  0x0 );
			cmds.addDatasheetInfo( 0xF2, "d5854dcd-46cd-46f2-83ff-1628a32cea88",  0x5572 );
			cmds.addDatasheetInfo( 0xF3, "24b75416-978c-46e2-88d4-418fbdef811f",  0xEF );
			cmds.addDatasheetInfo( 0xF4, "aca1cc65-fa28-46cd-9826-3e2147661c7a",  0x9B );
			cmds.addDatasheetInfo( 0xF5, "629c5e8b-b965-411a-bb39-8ecb4d04d4bb",  0x5F43 );
			cmds.addDatasheetInfo( 0xF6, "5c831656-8cdf-438f-803d-8b9c6fae410a",  0x8207 );
			cmds.addDatasheetInfo( 0xF7, "7e500f7c-0ef9-499e-8b9c-b04b92629e81",  0x5 );
			cmds.addDatasheetInfo( 0xF9, "cebca2bd-30ad-4797-8557-5bf4f94b56a5",  0xFF );
			cmds.addDatasheetInfo( 0xFC, "5ddbd534-fb29-4e1c-90e2-d8e02d58a65b",  0x1D );
			cmds.addDatasheetInfo( 0xFD, "f29ee32b-c606-410b-8590-98827543cfcd",  0x0 );
			// Two-byte codes begin here. The first argument must hold values above 0xFF, such as
			// 0xFE02.
			cmds.addDatasheetInfo( 0xFE02, "aacffd6e-0f90-4823-8345-d73dc7688c07",  0x7FFF );
			// Within each 8-code window the entries sit at offsets 2–5 and A–D, for example
			// 0xFE02–0xFE05 and then 0xFE0A–0xFE0D. In each four-entry run, the third argument is
			// 0x7FFF for the first and last entry and 0x0 for the two in the middle.
			cmds.addDatasheetInfo( 0xFE03, "007bc697-01b9-46fc-8b40-bc43eeb40abf",  0x0 );
			cmds.addDatasheetInfo( 0xFE04, "c14a0fc4-5d17-4adf-9cbf-23a3e7539c4f",  0x0 );
			cmds.addDatasheetInfo( 0xFE05, "6eeea369-f973-4020-8cb5-3a040dd009a0",  0x7FFF );
			cmds.addDatasheetInfo( 0xFE0A, "0dfebe37-c0d0-4d38-820f-43ca98915c93",  0x7FFF );
			cmds.addDatasheetInfo( 0xFE0B, "f5243eb3-9bb8-498e-9c7d-14c1b2763b87",  0x0 );
			cmds.addDatasheetInfo( 0xFE0C, "50c88dc9-5d1b-4582-85aa-57fea6b9aeb5",  0x0 );
			cmds.addDatasheetInfo( 0xFE0D, "0b25fedc-09e5-4a76-8009-f15624edb4f1",  0x7FFF );
			cmds.addDatasheetInfo( 0xFE12, "f1e5a4ce-e9d2-4f41-acda-166ae86b0e0d",  0x7FFF );
			cmds.addDatasheetInfo( 0xFE13, "e22ee6b0-8081-4778-950f-8562e9bb1d5d",  0x0 );
			cmds.addDatasheetInfo( 0xFE14, "4252c956-d93e-4192-b79f-46a3866ceda6",  0x0 );
			cmds.addDatasheetInfo( 0xFE15, "9297b863-1e5d-4d8b-ac0d-a9a4c876af19",  0x7FFF );
			cmds.addDatasheetInfo( 0xFE1A, "fa66a080-2d40-48c9-9fa6-8b9251d26fa2",  0x7FFF );
			cmds.addDatasheetInfo( 0xFE1B, "3f80b1f2-16e6-4d3c-adcf-0047165fab09",  0x0 );
			cmds.addDatasheetInfo( 0xFE1C, "631d8c15-b010-49cc-8eae-a19f91872921",  0x0 );
			cmds.addDatasheetInfo( 0xFE1D, "5519a8eb-16c8-4b35-a24d-a5e82852ece5",  0x7FFF );
			cmds.addDatasheetInfo( 0xFE22, "72d4b061-81d3-43be-9060-920cf6ae8c17",  0x7FFF );
			cmds.addDatasheetInfo( 0xFE23, "bf75279e-e1e6-4345-934e-e8df5b07e277",  0x0 );
			cmds.addDatasheetInfo( 0xFE24, "94e815cf-9eed-43a7-a75e-cb3fa8f39ebe",  0x0 );
			cmds.addDatasheetInfo( 0xFE25, "48c5d4f7-f267-4dbf-8acc-bf4367320668",  0x7FFF );
			cmds.addDatasheetInfo( 0xFE2A, "64983839-36a0-419d-95c0-0cade2b318b5",  0x7FFF );
			cmds.addDatasheetInfo( 0xFE2B, "57c9dcc2-d93c-47cd-aa5a-fe6b8b6e39d4",  0x0 );
			cmds.addDatasheetInfo( 0xFE2C, "4728baa8-e7bd-4515-ba76-1a9e2446d7b7",  0x0 );
			cmds.addDatasheetInfo( 0xFE2D, "132794d5-19a0-446d-98ed-92b6ce7d3f3f",  0x7FFF );
			cmds.addDatasheetInfo( 0xFE32, "2b68a445-b5af-4c68-85bd-454d9874c6fc",  0x7FFF );
			cmds.addDatasheetInfo( 0xFE33, "301c9539-d3dd-454e-9f47-1ebfc8fdc0b4",  0x0 );
			cmds.addDatasheetInfo( 0xFE34, "ab5ea57d-bc1b-42ae-8fca-3cafbfaa72ac",  0x0 );
			cmds.addDatasheetInfo( 0xFE35, "7f761d92-5384-4ac7-be39-71aa09b72d20",  0x7FFF );
			cmds.addDatasheetInfo( 0xFE3A, "e14f9feb-17fe-4da8-86f8-552c3e1b951c",  0x7FFF );
			cmds.addDatasheetInfo( 0xFE3B, "a304d4e0-a7fa-417f-9750-033626816f7f",  0x0 );
			cmds.addDatasheetInfo( 0xFE3C, "d081c079-75ef-4b2a-ba53-c033f939869c",  0x0 );
			cmds.addDatasheetInfo( 0xFE3D, "fdc4bf5c-9bf4-460c-b807-f8b62ef37c0f",  0x7FFF );
			cmds.addDatasheetInfo( 0xFE42, "387956fa-905d-4706-8ca3-da5e816fce75",  0x7FFF );
			cmds.addDatasheetInfo( 0xFE43, "a7a6f2fd-154b-47d5-ac78-e60e7a7850b2",  0x0 );
			cmds.addDatasheetInfo( 0xFE44, "3a5effc3-dd70-4f7b-aeb1-33321c64791b",  0x0 );
			cmds.addDatasheetInfo( 0xFE45, "44977a15-0892-4235-821d-9b0c7c2e8f93",  0x7FFF );
			cmds.addDatasheetInfo( 0xFE4A, "ad86d523-d644-4502-a9b5-0d68c79c483a",  0x7FFF );
			cmds.addDatasheetInfo( 0xFE4B, "bfcd6ce3-9073-4a7b-b481-a4b3d95ca53b",  0x0 );
			cmds.addDatasheetInfo( 0xFE4C, "41dacbca-0e1d-4145-8f17-d74530f79f4c",  0x0 );
			cmds.addDatasheetInfo( 0xFE4D, "bb7ab006-06c4-4154-a9f6-9d2b7ce15dbe",  0x7FFF );
			// Two adjacent codes that break the four-entry pattern above, both with 0x7FFF.
			cmds.addDatasheetInfo( 0xFE58, "8d192eac-5f70-45b2-94e1-3bd9bdd051ef",  0x7FFF );
			cmds.addDatasheetInfo( 0xFE59, "a0e2f3a8-c31b-4b76-8df3-1588aa52a881",  0x7FFF );
			// The last group uses 0xFF as the third argument; the final two entries use 0xFFFF.
			cmds.addDatasheetInfo( 0xFED0, "f5e65a8b-74d7-49cd-beaf-fea6d168af8a",  0xFF );
			cmds.addDatasheetInfo( 0xFED2, "9485e8e5-fedd-4314-ac57-e85f2f2aaf69",  0xFF );
			cmds.addDatasheetInfo( 0xFED3, "cee6de42-b813-4b40-8225-0ddb987775fb",  0xFF );
			cmds.addDatasheetInfo( 0xFED4, "ec515fad-3410-423f-a811-7e2a2d2ca148",  0xFF );
			cmds.addDatasheetInfo( 0xFED5, "973e89a6-ce66-4dfb-822d-34960fb614f6",  0xFF );
			cmds.addDatasheetInfo( 0xFED6, "203832ed-164c-4aa4-9f5c-2f6e12cd733b",  0xFF );
			cmds.addDatasheetInfo( 0xFED8, "beb15a92-5ab0-4952-b0b1-5c87e2bbcdbc",  0xFF );
			cmds.addDatasheetInfo( 0xFEDA, "6ac9f739-70fc-4df2-9d42-743bf23dab3c",  0xFFFF );
			cmds.addDatasheetInfo( 0xFEDC, "f2bb90b8-6dd2-4d5b-b108-f86c9f181a46",  0xFFFF );

		}

		/// <summary>
		/// Only empties the design-rule list. It is called from the constructor on a freshly
		/// created list, so the clear finds nothing to remove.
		/// </summary>
		private void setupDesignRules()
		{
			_designRules.Clear();
		}

		/// <summary>
		/// Linear search that compares each element with Equals and returns true at the first
		/// match. An empty array returns false. A null array makes the foreach throw
		/// NullReferenceException.
		/// </summary>
		private bool commandsHasValue( CltPmbusCommand[] array, CltPmbusCommand cmdToFind )
		{
			foreach( CltPmbusCommand c in array )
			{
				if( c.Equals( cmdToFind ) )
				{
					return true;
				}
			}

			// Reached only when no element matched, including when the array is empty.
			return false;
		}
	}

}
