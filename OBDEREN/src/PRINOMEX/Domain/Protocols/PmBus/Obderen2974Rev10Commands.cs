/*
 * Describes one chip revision's PMBus command set for the configuration tool: the command list,
 * factory defaults per command code, property-grid attributes and design-rule checks. A static
 * constructor builds the single instance, and its constructor fills the design-rule list at that
 * point. The command data is built later, when the base class calls createCommandInfo. That
 * override first runs setupCommands, which fills _commands and then copies attributes from the
 * nested customAttrs fields into _commandAttributes by matching field names to command names. It
 * then registers a datasheet default for each command code.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using System.Runtime.CompilerServices;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.Workspace;
using VisualHint.SmartPropertyGrid;


namespace PRINOMEX.Domain.Protocols.PmBus
{
	/// <summary>
	/// Command set, factory defaults, grid hints and design rules for revision 1.0 of the
	/// OBDEREN2974. Only one instance exists, reached through Instance.
	/// </summary>
	public class Obderen2974Rev10Commands : XmlDrivenCommandsBase
	{
		#region -- Singleton Instance ---

		/// <summary>
		/// Assigned once by the static constructor, which the runtime runs before the first use of
		/// the class, so Instance never returns an unbuilt object.
		/// </summary>
		private static Obderen2974Rev10Commands _instance;

		/// <summary>
		/// Built in the constructor from the manufacturer type and three revision enum values. It
		/// is not replaced afterwards.
		/// </summary>
		private ChipInfo _chipInfo;

		[MethodImpl( MethodImplOptions.NoInlining )]
		static Obderen2974Rev10Commands()
		{
			_instance = new Obderen2974Rev10Commands();
		}


		[MethodImpl( MethodImplOptions.NoInlining )]
		protected Obderen2974Rev10Commands()
		{
			// The list must exist before setupDesignRules runs, because that method starts by
			// calling Clear on it.
			_designRules = new List<DesignRuleCheckBase>();

			// notice that this class gets a single copy of ALL the fab dependent info
			_chipInfo = new ChipInfo(
				Linear.Common.Interfaces.eMfrType.Obderen2974,
				Linear.Common.Interfaces.eObderen2978Rev.Obderen2978Rev2_0,
				Linear.Common.Interfaces.eFenvanixRev.FenvanixRev2_0,
				Linear.Common.Interfaces.eObderen2974Rev.Rev1_0
			);

			setupDesignRules();
		}


		/// <summary>
		/// Every caller shares the object built by the static constructor.
		/// </summary>
		public static Obderen2974Rev10Commands Instance
		{
			[MethodImpl( MethodImplOptions.NoInlining )]
			get { return Obderen2974Rev10Commands._instance; }
		}

		#endregion


		/// <summary>
		/// Builds a new mapping object over this instance on every read, so two reads never return
		/// the same object.
		/// </summary>
		public override LtProdMappingsBase LtProdMappings
		{
			[MethodImpl( MethodImplOptions.NoInlining )]
			get { return new LtProdMappingsFromComandsBase( this ); }
		}


		#region -- DesignRules Stuff --

		/// <summary>
		/// DesignRules returns this list by reference, so a caller that adds to or removes from it
		/// changes the rules for every user of the singleton.
		/// </summary>
		private List<DesignRuleCheckBase> _designRules;


		[MethodImpl( MethodImplOptions.NoInlining )]
		private void setupDesignRules()
		{
			// Clearing first means a repeat call rebuilds the list rather than appending duplicate
			// rules.
			_designRules.Clear();
			// The order is shared rules, then rules common to the family, then the rule specific
			// to this chip.
			_designRules.AddRange( CommonDesignRules.Instance.DesignRules );
			_designRules.AddRange( Obderen297XCommonDesignRules.Instance.DesignRules );
			// Warns when VOUT_OV_FAULT_LIMIT fails "less than or equal to 3.8". For example, a
			// limit of 4.0 fails and raises the warning, while 3.8 passes. The same message is
			// given for both text arguments. The comparison is passed through CreateHiResRule
			// before it is added.
			_designRules.Add( Obderen2974SupervisorResolutionDependentCheck.CreateHiResRule
			(
				SingleCommandComparison.CreateWarning
				(
				CltPmbusCommand.VOUT_OV_FAULT_LIMIT,
				FloatComparisonBase.LessThanOrEqual,
				3.8f,
				"VOUT_OV_FAULT_LIMIT should be 3.8V or less to take advantage of full supervisor resolution.",
				"VOUT_OV_FAULT_LIMIT should be 3.8V or less to take advantage of full supervisor resolution."
				)
			) );

		}


		public override List<DesignRuleCheckBase> DesignRules
		{
			[MethodImpl( MethodImplOptions.NoInlining )]
			get { return _designRules; }
		}


		/// <summary>
		/// Each read wraps FailureFilter in a new delegate object.
		/// </summary>
		public override DesignRuleFailureFilter DesignRuleFailureFilter
		{
			[MethodImpl( MethodImplOptions.NoInlining )]
			get { return new DesignRuleFailureFilter( FailureFilter ); }
		}


		/// <summary>
		/// Returns true for every bag and rule, so no design-rule failure is filtered out for this
		/// chip.
		/// </summary>
		[MethodImpl( MethodImplOptions.NoInlining )]
		private bool FailureFilter( PagePropertyBag bag, DesignRuleCheckBase rule )
		{
			return true;
		}

		#endregion


		#region -- Custom Attribute Stuff --

		/// <summary>
		/// Stays null until the first getCustomAttrs call, which fills it from customAttrs.
		/// </summary>
		private Dictionary<string, Attribute[]> _customAttrLookup;


		[MethodImpl( MethodImplOptions.NoInlining )]
		public Attribute[] getCustomAttrs( CltPmbusCommand cmd )
		{
			// The lookup table is built lazily on first use and then reused for every later
			// command.
			if( _customAttrLookup == null )
			{
				_customAttrLookup = new Dictionary<string, Attribute[]>();

				Type t = typeof( customAttrs );
				// GetFields with no arguments returns the public fields, and every field of
				// customAttrs is public static.
				FieldInfo[] fields = t.GetFields();

				foreach( FieldInfo field in fields )
				{
					// Field names are unique within a class, so Add never meets a duplicate key
					// here. The value is every attribute declared on that field.
					_customAttrLookup.Add( field.Name, Attribute.GetCustomAttributes( field ) );
				}
			}

			// Matches on the command's Name. For example, a command named TON_RISE returns its
			// description and range validator, while PAGE has no field and gets null.
			if( _customAttrLookup.ContainsKey( cmd.Name ) )
			{
				return _customAttrLookup[cmd.Name];
			}
			else
			{
				return null;
			}
		}


        public override Dictionary<CltPmbusCommand, Attribute[]> CustomCommandAttributes
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
				// Ensures the command info, including _commandAttributes, has been built before
				// the dictionary is handed out.
				setupCommandInfoIfNecessary();
				return _commandAttributes;
			}
        }


        [MethodImpl( MethodImplOptions.NoInlining )]
		protected void addCustomCommandAttributes()
		{
			// Relies on each customAttrs field having exactly the same name as the CltPmbusCommand
			// it decorates. A renamed field no longer matches its command.
			Type customAttrExtrator = typeof( customAttrs );
			FieldInfo[] customAttrsFields = customAttrExtrator.GetFields();
			
			foreach( FieldInfo field in customAttrsFields )
			{
				// Looks up the command by the field name and registers that field's attributes for
				// it.
				copyCustomAttrs( CltPmbusCommand.GetCommand( field.Name ) );
			}
		}


		/// <summary>
		/// The fields only carry attributes. The shown code reads their names and attributes
		/// through reflection and never reads their values.
		/// </summary>
		protected static class customAttrs
		{
			/// <summary>
			/// Category sets the grid group the property appears in. SecondCategory adds a further
			/// group name for the same property.
			/// </summary>
			[Category( "Fault Responses -- External Temperature" )]
			[SecondCategory( new string[] { "External Temperature Commands and Limits" } )]
			public static object OT_FAULT_RESPONSE_PAGED;
			[Category( "Fault Responses -- External Temperature" )]
			[SecondCategory( new string[] { "External Temperature Commands and Limits" } )]
			public static object UT_FAULT_RESPONSE_PAGED;

			// -- Custom Temperatures Commands -- 
			[Category( "External Temperature Commands and Limits" )]
			public static object OT_FAULT_LIMIT_PAGED;
			[Category( "External Temperature Commands and Limits" )]
			public static object OT_WARN_LIMIT_PAGED;

			[Category( "External Temperature Commands and Limits" )]
			public static object UT_WARN_LIMIT_PAGED;
			[Category( "External Temperature Commands and Limits" )]
			public static object UT_FAULT_LIMIT_PAGED;


			/// <summary>
			/// The 655.35 upper bound equals 65535 steps of 10 us, matching the rounding the
			/// description states. The validator rejects values outside 0 to 655.35.
			/// </summary>
			[DescriptionAttribute( "The amount of time in ms that elapses after the power supply has been enabled until the OBDEREN2974\u2019s voltage buffered current DAC soft connects and servo\u2019s the output voltage to the desired level.  The value is rounded to the nearest 10us.  Valid values range from 0 to 655.35ms" )]
			[PropertyValidator( typeof( PropertyValidatorMinMax ), new object[] { 0f, 655.35f } )]
			public static object TON_RISE;

			/// <summary>
			/// Uses the same 0 to 655.35 range as the other timing commands but has no description
			/// override.
			/// </summary>
			[PropertyValidator( typeof( PropertyValidatorMinMax ), new object[] { 0f, 655.35f } )]
			public static object TON_MAX_FAULT_LIMIT;

			[DescriptionAttribute( "The amount of time in ms that elapses after the CONTROLn pin and/or the OPERATION command is de-asserted until the channel is disabled (soft-stop).  The value is rounded to the nearest 10us.  Valid values range from 0 to 655.35ms." )]
			[PropertyValidator( typeof( PropertyValidatorMinMax ), new object[] { 0f, 655.35f } )]
			public static object TON_DELAY;

			[DescriptionAttribute( "The amount of time in ms that elapses after the CONTROLn pin and/or the OPERATION command is de-asserted until the channel is disabled (soft-stop).  The value is rounded to the nearest 10us.  Valid values range from 0 to 655.35ms." )]
			[PropertyValidator( typeof( PropertyValidatorMinMax ), new object[] { 0f, 655.35f } )]
			public static object TOFF_DELAY;


			/// <summary>
			/// Overcurrent accepts zero or above, while undercurrent below accepts zero or below,
			/// so the two ranges meet only at 0.
			/// </summary>
			[PropertyValidator( typeof( PropertyValidatorMinMax ), new object[] { 0f, 6.5535e19f } )]
			public static object IOUT_OC_FAULT_LIMIT;
			[PropertyValidator( typeof( PropertyValidatorMinMax ), new object[] { -6.5536e19f, 0f } )]
			public static object IOUT_UC_FAULT_LIMIT;

			
			/// <summary>
			/// Matches voutModeExponent. With a 16-bit unsigned mantissa and exponent -13, the top
			/// value is 65535 × 2^-13 ≈ 7.9999 V, which is why voltages up to 8V fit, at a step of
			/// about 122 uV.
			/// </summary>
			[DescriptionAttribute( "Output voltage format control.  With the OBDEREN2974 the VOUT_MODE exponent is fixed at -13.  This gives you maximum numerical precision for voltages up to 8V" )]
			public static object VOUT_MODE;
		}

		#endregion

		[MethodImpl( MethodImplOptions.NoInlining )]
		private void setupCommands()
		{
				// Only commands added here make up this chip's command set. Each is added once.
				_commands.Add( CltPmbusCommand.PAGE );
				_commands.Add( CltPmbusCommand.OPERATION );
				_commands.Add( CltPmbusCommand.ON_OFF_CONFIG );
				_commands.Add( CltPmbusCommand.CLEAR_FAULTS );
				_commands.Add( CltPmbusCommand.WRITE_PROTECT );
				_commands.Add( CltPmbusCommand.STORE_USER_ALL );
				_commands.Add( CltPmbusCommand.RESTORE_USER_ALL );

				_commands.Add( CltPmbusCommand.CAPABILITY );
				_commands.Add( CltPmbusCommand.VOUT_MODE );
				_commands.Add( CltPmbusCommand.VOUT_COMMAND );
				_commands.Add( CltPmbusCommand.VOUT_MAX );
				_commands.Add( CltPmbusCommand.VOUT_MARGIN_HIGH );
				_commands.Add( CltPmbusCommand.VOUT_MARGIN_LOW );
				_commands.Add( CltPmbusCommand.VIN_ON );
				_commands.Add( CltPmbusCommand.VIN_OFF );

				_commands.Add( CltPmbusCommand.IOUT_CAL_GAIN );

				_commands.Add( CltPmbusCommand.VOUT_OV_FAULT_LIMIT );
				_commands.Add( CltPmbusCommand.VOUT_OV_FAULT_RESPONSE );
				_commands.Add( CltPmbusCommand.VOUT_OV_WARN_LIMIT );
				_commands.Add( CltPmbusCommand.VOUT_UV_WARN_LIMIT );
				_commands.Add( CltPmbusCommand.VOUT_UV_FAULT_LIMIT );
				_commands.Add( CltPmbusCommand.VOUT_UV_FAULT_RESPONSE );

				_commands.Add( CltPmbusCommand.IOUT_OC_FAULT_LIMIT );
				_commands.Add( CltPmbusCommand.IOUT_OC_FAULT_RESPONSE );
				_commands.Add( CltPmbusCommand.IOUT_OC_WARN_LIMIT );
				_commands.Add( CltPmbusCommand.IOUT_UC_FAULT_LIMIT );
				_commands.Add( CltPmbusCommand.IOUT_UC_FAULT_RESPONSE );

				_commands.Add( CltPmbusCommand.OT_FAULT_LIMIT_PAGED );
				_commands.Add( CltPmbusCommand.OT_FAULT_RESPONSE_PAGED );
				_commands.Add( CltPmbusCommand.OT_WARN_LIMIT_PAGED );
				_commands.Add( CltPmbusCommand.UT_WARN_LIMIT_PAGED );
				_commands.Add( CltPmbusCommand.UT_FAULT_LIMIT_PAGED );
				_commands.Add( CltPmbusCommand.UT_FAULT_RESPONSE_PAGED );

				_commands.Add( CltPmbusCommand.VIN_OV_FAULT_LIMIT );
				_commands.Add( CltPmbusCommand.VIN_OV_FAULT_RESPONSE_GLOBAL );
				_commands.Add( CltPmbusCommand.VIN_OV_WARN_LIMIT );
				_commands.Add( CltPmbusCommand.VIN_UV_WARN_LIMIT );
				_commands.Add( CltPmbusCommand.VIN_UV_FAULT_LIMIT );
				_commands.Add( CltPmbusCommand.VIN_UV_FAULT_RESPONSE_GLOBAL );

				_commands.Add( CltPmbusCommand.POWER_GOOD_ON );
				_commands.Add( CltPmbusCommand.POWER_GOOD_OFF );

				_commands.Add( CltPmbusCommand.TON_DELAY );
				_commands.Add( CltPmbusCommand.TON_RISE );
				_commands.Add( CltPmbusCommand.TON_MAX_FAULT_LIMIT );
				_commands.Add( CltPmbusCommand.TON_MAX_FAULT_RESPONSE );
				_commands.Add( CltPmbusCommand.TOFF_DELAY );

				_commands.Add( CltPmbusCommand.STATUS_BYTE );
				_commands.Add( CltPmbusCommand.STATUS_WORD );
				_commands.Add( CltPmbusCommand.STATUS_VOUT );
				_commands.Add( CltPmbusCommand.STATUS_IOUT );
				_commands.Add( CltPmbusCommand.STATUS_INPUT );
				_commands.Add( CltPmbusCommand.STATUS_TEMP_PAGED );
				_commands.Add( CltPmbusCommand.STATUS_CML );
				_commands.Add( CltPmbusCommand.STATUS_MFR_SPECIFIC_OBDEREN2974 );

				_commands.Add( CltPmbusCommand.READ_VIN );
				_commands.Add( CltPmbusCommand.READ_VOUT );
				_commands.Add( CltPmbusCommand.READ_IOUT );
				_commands.Add( CltPmbusCommand.READ_TEMPERATURE_1_PAGED );
				_commands.Add( CltPmbusCommand.READ_TEMPERATURE_2 );
				_commands.Add( CltPmbusCommand.READ_POUT );

				_commands.Add( CltPmbusCommand.PMBUS_REVISION );
				_commands.Add( CltPmbusCommand.USER_DATA_00 );
				_commands.Add( CltPmbusCommand.USER_DATA_01 );
				_commands.Add( CltPmbusCommand.USER_DATA_02 );
				_commands.Add( CltPmbusCommand.USER_DATA_03 );
				_commands.Add( CltPmbusCommand.USER_DATA_04 );

				_commands.Add( CltPmbusCommand.MFR_READ_IOUT_OBDEREN2974 );
				_commands.Add( CltPmbusCommand.MFR_CONFIG_OBDEREN2974 );
				_commands.Add( CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN2974 );
				_commands.Add( CltPmbusCommand.MFR_FAULTB0_PROPAGATE_OBDEREN2974 );
				_commands.Add( CltPmbusCommand.MFR_FAULTB1_PROPAGATE_OBDEREN2974 );
				_commands.Add( CltPmbusCommand.MFR_PWRGD_EN_OBDEREN2974 );
				_commands.Add( CltPmbusCommand.MFR_FAULTB0_RESPONSE_OBDEREN2974 );
				_commands.Add( CltPmbusCommand.MFR_FAULTB1_RESPONSE_OBDEREN2974 );
				_commands.Add( CltPmbusCommand.MFR_IOUT_PEAK_OBDEREN );
				_commands.Add( CltPmbusCommand.MFR_IOUT_MIN_OBDEREN );
				_commands.Add( CltPmbusCommand.MFR_CONFIG2_OBDEREN2974 );
				_commands.Add( CltPmbusCommand.MFR_CONFIG3_OBDEREN2974 );
				_commands.Add( CltPmbusCommand.MFR_RETRY_DELAY_OBDEREN_GLOBAL );
				_commands.Add( CltPmbusCommand.MFR_RESTART_DELAY_GLOBAL );
				_commands.Add( CltPmbusCommand.MFR_VOUT_PEAK_OBDEREN );
				_commands.Add( CltPmbusCommand.MFR_VIN_PEAK_OBDEREN );
				_commands.Add( CltPmbusCommand.MFR_TEMPERATURE_1_PEAK_OBDEREN_PAGED );
				_commands.Add( CltPmbusCommand.MFR_DAC_OBDEREN );
				_commands.Add( CltPmbusCommand.MFR_POWERGOOD_ASSERTION_DELAY_OBDEREN );
				_commands.Add( CltPmbusCommand.MFR_WATCHDOG_T_FIRST_OBDEREN );
				_commands.Add( CltPmbusCommand.MFR_WATCHDOG_T_OBDEREN );
				_commands.Add( CltPmbusCommand.MFR_PAGE_FF_MASK_OBDEREN2974 );
				_commands.Add( CltPmbusCommand.MFR_PADS_OBDEREN2974 );
				_commands.Add( CltPmbusCommand.MFR_I2C_BASE_ADDRESS_OBDEREN );
				_commands.Add( CltPmbusCommand.MFR_SPECIAL_ID_OBDEREN );
				_commands.Add( CltPmbusCommand.MFR_SPECIAL_LOT_OBDEREN );
				_commands.Add( CltPmbusCommand.MFR_VOUT_DISCHARGE_THRESHOLD_OBDEREN );
				_commands.Add( CltPmbusCommand.MFR_FAULT_LOG_STORE_OBDEREN2978 );
				_commands.Add( CltPmbusCommand.MFR_FAULT_LOG_RESTORE_OBDEREN2978 );
				_commands.Add( CltPmbusCommand.MFR_FAULT_LOG_CLEAR_OBDEREN2978 );
				_commands.Add( CltPmbusCommand.MFR_FAULT_LOG_STATUS_OBDEREN );
				_commands.Add( CltPmbusCommand.MFR_FAULT_LOG_READ_OBDEREN2978 );
				_commands.Add( CltPmbusCommand.MFR_COMMON );

				_commands.Add( CltPmbusCommand.MFR_IOUT_CAL_GAIN_TC );
				_commands.Add( CltPmbusCommand.MFR_RETRY_COUNT_OBDEREN );

				_commands.Add( CltPmbusCommand.MFR_TEMP_1_GAIN );
				_commands.Add( CltPmbusCommand.MFR_TEMP_1_OFFSET );
				_commands.Add( CltPmbusCommand.MFR_IOUT_SENSE_VOLTAGE_OBDEREN2974 );

				_commands.Add( CltPmbusCommand.MFR_VOUT_MIN_OBDEREN );
				_commands.Add( CltPmbusCommand.MFR_VIN_MIN_OBDEREN );
				_commands.Add( CltPmbusCommand.MFR_TEMPERATURE_MIN_OBDEREN_PAGED );
				_commands.Add( CltPmbusCommand.MFR_DAC_LIVE_OBDEREN );
				_commands.Add( CltPmbusCommand.MFR_DAC_LIVE_PERCENTFS_OBDEREN );
				_commands.Add( CltPmbusCommand.MFR_CONFIG_ALL_LIVE_OBDEREN2974 );

				_commands.Add( CltPmbusCommand.FAULT_WARN_LIST );
				_commands.Add( CltPmbusCommand.TOTAL_RAIL_CURRENT );
				_commands.Add( CltPmbusCommand.PMBUS_RAIL_CURRENT );
				_commands.Add( CltPmbusCommand.PHASE_CURRENT_DEVIATION );
				_commands.Add( CltPmbusCommand.PHASE_TEMP_DEVIATION );
				_commands.Add( CltPmbusCommand.TOTAL_RAIL_POUT );

				_commands.Add( CltPmbusCommand.READ_VOUT_PERCENT );
				_commands.Add( CltPmbusCommand.MFR_VOUT_PEAK_OBDEREN_PERCENT );
				_commands.Add( CltPmbusCommand.MFR_VOUT_MIN_OBDEREN_PERCENT );

				// Runs after the command list is filled, so the attribute map is built in the same
				// pass as the list.
				addCustomCommandAttributes();
		}


		/// <summary>
		/// Commands with no entry in customAttrs are skipped, so only decorated commands appear in
		/// _commandAttributes.
		/// </summary>
		[MethodImpl( MethodImplOptions.NoInlining )]
		private void copyCustomAttrs( CltPmbusCommand cmd )
		{
			Attribute[] currentAttrs = getCustomAttrs( cmd );

			// is there a custom attribute in the list?
			if( currentAttrs != null )
			{
				// Dictionary.Add rejects a key that is already present, so this must run only once
				// for each filling of _commandAttributes.
				_commandAttributes.Add( cmd, currentAttrs );
			}
		}


		[MethodImpl( MethodImplOptions.NoInlining )]
		protected override void createCommandInfo() 
		{
			// The command list and attribute map are filled before any defaults are registered.
			setupCommands();

			// The float literal -1f widens exactly to the double -1.0. That value is used below as
			// the default for command code 0x4b.
			const double VIN_PHASE0_DEFAULT = -1f;
			// Each entry gives a command code, a datasheet reference (sometimes empty) and a
			// default. A ushort default is a raw register word, and a double default is a scaled
			// value.
			addDatasheetInfo((byte) 0x01, @"Table 64 - Page", (ushort)0);
			addDatasheetInfo((byte) 0x02, @"Table 63 - OPERATION", (ushort)0x001e);
			addDatasheetInfo((byte) 0x10, @"Table 64 - WRITE_PROTECT", (ushort)0x0);
			// The nominal output of 1.0 sets the reference for the voltage limits below.
			addDatasheetInfo((byte) 0x21, @"Table 19 - VOUT_COMMAND", 1.0);
			addDatasheetInfo((byte) 0x24, @"", 4.0);
			addDatasheetInfo((byte) 0x25, @"Fig. 3", 1.05);
			addDatasheetInfo((byte) 0x26, @"", 0.95);
			addDatasheetInfo((byte) 0x35, @"Table 23 - VIN_ON", 10.0);
			addDatasheetInfo((byte) 0x36, @"Table 24 - VIN_OFF", 9.0);
			addDatasheetInfo((byte) 0x38, @"", 1.0);

			// *** These defaults are actually different between the different platforms, but we don't really care since we set them all
			//     according to the custom defaults pages
			const double VOUT_OV_FAULT_DEFAULT = 1.1;
			
			// Relative to the 1.0 VOUT_COMMAND default, the overvoltage fault sits 10% high at 1.1
			// and its warning 7.5% high at 1.075.
			addDatasheetInfo((byte) 0x40, "Table 29 - VOUT_OV_FAULT_LIMIT", VOUT_OV_FAULT_DEFAULT );
			addDatasheetInfo((byte) 0x41, "Table 30 - VOUT_OV_FAULT_RESPONSE", (ushort)0x80);
			addDatasheetInfo((byte) 0x42, "Table 32 - VOUT_OV_WARN_LIMIT", 1.075);
			// This mirrors the overvoltage pair: the undervoltage warning sits 7.5% low at 0.925
			// and the fault 10% low at 0.9.
			addDatasheetInfo((byte) 0x43, "Table 34 - VOUT_UV_WARN_LIMIT", 0.925);
			addDatasheetInfo((byte) 0x44, "Table 33 - VOUT_UV_FAULT_LIMIT", 0.9);
			addDatasheetInfo((byte) 0x45, "Table 35 - VOUT_UV_FAULT_RESPONSE", (ushort) 0x7f);
			addDatasheetInfo((byte) 0x46, @"", 10.0);
			addDatasheetInfo((byte) 0x47, @"", (ushort) 0);
			addDatasheetInfo((byte) 0x4a, @"", 5.0);
			addDatasheetInfo((byte) 0x4b, @"", VIN_PHASE0_DEFAULT );
			addDatasheetInfo( (byte)0x4c, @"", (ushort) 0 );
			// The overcurrent warning default of 60.0 sits below the 65.0 fault default, so the
			// warning is crossed first as current rises.
			addDatasheetInfo((byte) 0x4f, @"Table 38A - IOUT_OC_FAULT_LIMIT 2ch, 30A version", 65.0);
			addDatasheetInfo((byte) 0x50, @"Table 40A - IOUT_OC_FAULT_RESPONSE", (ushort) 0xB8);
			addDatasheetInfo((byte) 0x51, @"Table 42A -IOUT_OC_WARN_WARN Limit", 60.0);
			addDatasheetInfo((byte) 0x52, @"Table 38A - IOUT_UC_FAULT_LIMIT 2ch, 30A version", 0.0);
			//Setting it to -0.1 would be more accurate, but it would still round to zero when writing to the register.  We don't want things rounding
			//after defaults are recalled.
			addDatasheetInfo((byte) 0x53, @"Table 38A - IOUT_UC_FAULT_LIMIT 2ch, 30A version", -5.0);
			addDatasheetInfo((byte) 0x54, @"Table 40A - A_IOUT_UC_FAULT_RESPONSE", (ushort) 0xB8);
			// The OT warning default of 14.0 sits just under the OT fault default of 15.0.
			addDatasheetInfo((byte) 0x55, @"Table 43 -OT Fault Limit", 15.0);
			addDatasheetInfo((byte) 0x56, @"Table 44 -OT Fault Response", (ushort) 0x80);
			addDatasheetInfo((byte) 0x57, @"Table 45 -OT Warn Limit", 14.0);
			addDatasheetInfo((byte) 0x58, @"Table 47 -UT Warn Limit", 0.0);
			addDatasheetInfo((byte) 0x59, @"Table 46 -UT Fault Limit", 0.0);
			addDatasheetInfo((byte) 0x5A, @"Table 48 -UT Fault Response", (ushort) 0x00);
			// The power-good on threshold of 0.96 is above the off threshold of 0.94, leaving a
			// 0.02 gap between them around the 1.0 output.
			addDatasheetInfo((byte) 0x5e, @"Table 21 - POWER_GOOD_ON", 0.96);
			addDatasheetInfo((byte) 0x5f, @"Table 22 - POWER_GOOD_OFF", 0.94);

			// TON_MAX_FAULT_LIMIT at 15.0 exceeds TON_RISE at 10.0, leaving 5 ms after the rise
			// completes. All three timing values fall inside the 0 to 655.35 validator range.
			addDatasheetInfo((byte) 0x60, @"Table 25 - TON_DELAY", 1.0);
			addDatasheetInfo((byte) 0x61, @"Table 26 - TON_RISE", 10.0);
			addDatasheetInfo((byte) 0x62, @"Table 27 - TON_MAX_FAULT_LIMIT", 15.0);
			addDatasheetInfo((byte) 0x63, @"Table 28 - TON_MAX_FAULT_RESPONSE", (ushort) 0xb8);
			addDatasheetInfo((byte) 0x64, @"Table 26 - TOFF_DELAY", 1.0);

			addDatasheetInfo((byte) 0xb0, @"", (ushort) 0);
			addDatasheetInfo((byte) 0xb1, @"", (ushort) 0);
			addDatasheetInfo((byte) 0xb2, @"", (ushort) 0);
			addDatasheetInfo((byte) 0xb3, @"", (ushort) 0);
			addDatasheetInfo((byte) 0xb4, @"", (ushort) 0);

			addDatasheetInfo((byte) 0xB9, @"", 0.0 );
			addDatasheetInfo((byte) 0xBA, @"", 0.0 );

			// The configuration word default of 0x0080 is registered as a raw value and is not
			// scaled.
			addDatasheetInfo((byte) 0xd0, @"Table 62 - MFR_CONFIG_OBDEREN2974", (ushort) 0x0080);
			// Default for MFR_CONSTANTS was 3963 on the 0.9Rsense 30A version
			// Note 3963 is the number that's written in the EEPROM, but fault limits don't move!
			// MFR_CONSTANTS only affects telemetry in this case
			addDatasheetInfo((byte) 0xd1, @"", (ushort) 3963);
			// Obderen2974 defaults fault logging to disabled
			addDatasheetInfo((byte) 0xd2, @"", (ushort) 0 );
			addDatasheetInfo((byte) 0xd3, @"", (ushort) 0 );
			addDatasheetInfo( (byte)0xd4, @"", (ushort)0 );
			addDatasheetInfo( (byte)0xd5, @"Table 69 - MFR_GLOBAL_CONFIG", (ushort)0 );
			addDatasheetInfo( (byte)0xd6, @"", (ushort)0 );

			addDatasheetInfo( (byte)0xd9, @"Table 61 - MFR_DAC", (ushort)0 );
			addDatasheetInfo( (byte)0xda, @"Table 64 - MFR_I2C_BASE_ADDRESS", (ushort)0 );
			addDatasheetInfo( (byte)0xdb, @"", 200.0 );
			addDatasheetInfo( (byte)0xdc, @"", 400.0 );


			addDatasheetInfo((byte) 0xe0, @"", (ushort) 0x0);
			addDatasheetInfo( (byte)0xe1, @"Table 59 - MFR_IOUT_CAL_GAIN", 100.0 );
			addDatasheetInfo( (byte)0xe2, @"Table 57 - MFR_RETRY_DELAY_OBDEREN", 0.0 );
			addDatasheetInfo((byte) 0xe3, @"Table 55 - MFR_VOUT_DISCHARGE_THRESHOLD_OBDEREN", 0.0);
			addDatasheetInfo( (byte)0xe4, @"", (ushort)15);
			addDatasheetInfo( (byte)0xe6, @"Table 50 - MFR_TEMP_1_OFFSET", (ushort)92 );
			addDatasheetInfo((byte) 0xe9, @"Table 57A - MFR_TEMP_1_FS", 2.0);

			addDatasheetInfo( (byte)0xf6, @"", (ushort)0 );
			addDatasheetInfo((byte) 0xf7, @"Table 67 - MFR_SPECIAL_ID_OBDEREN", (ushort)7);
			addDatasheetInfo((byte)0xf8, @"Table 63 - MFR_PAGE_FF_MASK", (ushort) 0x4000);		// Telemetry shows 16 phases as turned off, but that's OK
			addDatasheetInfo((byte)0xf9, @"Table 58 - MFR_VOUT_PEAK_OBDEREN", 0.0);
		}


		/// <summary>
		/// Fixed for this chip regardless of the stored VOUT_MODE value, and matches the
		/// customAttrs description of VOUT_MODE.
		/// </summary>
		protected override int voutModeExponent
		{
			[MethodImpl( MethodImplOptions.NoInlining )]
			get { return -13; }
		}


	}

	
}
