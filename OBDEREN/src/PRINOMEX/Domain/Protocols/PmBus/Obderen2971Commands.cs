/*
 * Supplies the PMBus command set for one chip variant as a singleton built once at type
 * initialization. Construction fills a design-rule list, and createCommandInfo swaps one command
 * in the inherited set and rebuilds the datasheet table from scratch. getDefaultValue first makes
 * sure that command info exists, then answers per page. Page 1 of the Obderen2971_3 variant gets
 * hard-coded low-voltage defaults; other pages use the datasheet table, and anything not in that
 * table yields null.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.IO;
using System.Runtime.CompilerServices;
using Linear.Common.Interfaces;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.Workspace;

namespace PRINOMEX.Domain.Protocols.PmBus
{
	/// <summary>
	/// The PMBus command set for the OBDEREN2971.
	/// </summary>
	public partial class Obderen2971Commands: Obderen2972Commands
	{
		/// <summary>
		/// Created during static initialization, and the constructor is protected, so outside code
		/// reaches this command set only through Instance.
		/// </summary>
		static Obderen2971Commands _instance = new Obderen2971Commands();
		/// <summary>
		/// DesignRules returns this same list object, not a copy, so anything a caller adds or
		/// removes changes the rules every later caller sees.
		/// </summary>
		private List<DesignRuleCheckBase> _designRules;
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected Obderen2971Commands()
		{
			// The list has to exist before setupDesignRules runs, because that method clears and
			// appends to it.
			_designRules = new List<DesignRuleCheckBase>();
			setupDesignRules();
		}
		public override List<DesignRuleCheckBase> DesignRules
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _designRules; }
		}
		public override LtProdMappingsBase LtProdMappings
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// A new mapping object wrapping this command set is built on every read of the
				// property, so callers holding an earlier one do not share it with later callers.
				return new LtProdMappingsXmlDrivenBase(this);
			}
		}



		public static Obderen2971Commands Instance
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _instance; }
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void setupDesignRules()
		{
			// Clearing first means a repeat call rebuilds the list rather than appending duplicate
			// rules.
			_designRules.Clear();
			// Rules are ordered shared checks first, then the 297X family checks, then the two
			// variant-specific checks added below.
			_designRules.AddRange(CommonDesignRules.Instance.DesignRules);
			_designRules.AddRange(Obderen297XCommonDesignRules.Instance.DesignRules);



			// Warns when VOUT_OV_FAULT_LIMIT is not less than or equal to the page's ceiling from
			// getHiResOvLimitForPage; both compared columns pass through absIfActualNegative.
			_designRules.Add(Obderen2974SupervisorResolutionDependentCheck.CreateHiResRule(
				SingleCommandComparison.CreateWarning(
					CltPmbusCommand.VOUT_OV_FAULT_LIMIT,
					FloatComparisonBase.LessThanOrEqual,
					x => getHiResOvLimitForPage(x),
					CommonDesignRules.absIfActualNegative(FieldValuePairColumns.DESIRED),
					CommonDesignRules.absIfActualNegative(FieldValuePairColumns.ACTUAL))));

			// Same comparison as the rule above, but wrapped as the low-resolution rule and using
			// the higher ceilings from getLoResOvLimitForPage.
			_designRules.Add(Obderen2974SupervisorResolutionDependentCheck.CreateLoResRule(
				SingleCommandComparison.CreateWarning(
					CltPmbusCommand.VOUT_OV_FAULT_LIMIT,
					FloatComparisonBase.LessThanOrEqual,
					x => getLoResOvLimitForPage(x),
					CommonDesignRules.absIfActualNegative(FieldValuePairColumns.DESIRED),
					CommonDesignRules.absIfActualNegative(FieldValuePairColumns.ACTUAL))));
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private float getHiResOvLimitForPage(FieldValuePair fvp)
		{
			// Page 1 of the Obderen2971_3 variant gets a much lower over-voltage ceiling than
			// every other page, matching the low-voltage defaults that getDefaultValue gives that
			// channel.
			if (fvp.WorkingModes.MfrType == eMfrType.Obderen2971_3)
			{
				if (fvp.WorkingModes.PageRef.PageNum == 1)
				{
					return 1.5f;
				}
			}

			// For example, page 0 of Obderen2971_3 and page 1 of any other variant both get 34.
			return 34f;
		}
		/// <summary>
		/// Low-resolution counterpart of getHiResOvLimitForPage: page 1 of Obderen2971_3 gets 1.8
		/// and every other case gets 60, each above its high-resolution value.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private float getLoResOvLimitForPage(FieldValuePair fvp)
		{
			if (fvp.WorkingModes.MfrType == eMfrType.Obderen2971_3)
			{
				if (fvp.WorkingModes.PageRef.PageNum == 1)
				{
					return 1.8f;
				}
			}

			return 60f;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void createCommandInfo()
		{
			// The base set must be built first, because the lines below edit the collections it
			// fills.
			base.createCommandInfo();


			//change out command sets
			_commands.Remove(CltPmbusCommand.MFR_EIN_CONFIG);
			// Removing before adding leaves MFR_EIN_CONFIG_V2 in place of MFR_EIN_CONFIG rather
			// than beside it.
			_commands.Add(CltPmbusCommand.MFR_EIN_CONFIG_V2);

			// Discards any datasheet entries the base filled, so only the codes listed below have
			// defaults. Any other command falls through to null in getDefaultValue.
			_datasheetInfo.Clear();

			// Each entry pairs a command code with range text and a default. A ushort cast or a D
			// suffix on the default decides which addDatasheetInfo overload receives it.
			addDatasheetInfo(0x01, "0-255", (ushort)0);
			addDatasheetInfo(0x02, "10100000" + ObderenStandardUnspecified, (ushort)30);
			addDatasheetInfo(0x10, "000" + ObderenStandardUnspecified, (ushort)0);
			addDatasheetInfo(0x21, "000" + ObderenStandardUnspecified, 12D);
			addDatasheetInfo(0x24, "0-4" + VOLTS + ObderenStandardUnspecified, 15D);
			addDatasheetInfo(0x25, "0-4" + VOLTS + ObderenStandardUnspecified, 12.59961D);
			addDatasheetInfo(0x26, "0-4" + VOLTS + ObderenStandardUnspecified, 11.40039D);
			addDatasheetInfo(0x35, "0-4" + VOLTS + ObderenStandardUnspecified, 10D);
			addDatasheetInfo(0x36, "0.06250-17.75" + VOLTS + "/ms" + ObderenStandardUnspecified, 9D);
			addDatasheetInfo(0x38, "100-1000" + KILO_HERTZ + ObderenStandardUnspecified, 1D);
			addDatasheetInfo(0x39, "0-18.914" + VOLTS + ObderenStandardUnspecified, 0D);
			addDatasheetInfo(0x40, "0-18.914" + VOLTS + ObderenStandardUnspecified, 13.2002D);
			addDatasheetInfo(0x41, "0-4092 mOhm" + ObderenStandardUnspecified, (ushort)128);
			addDatasheetInfo(0x42, "0-" + VOLTS + ObderenStandardUnspecified, 12.90039D);
			addDatasheetInfo(0x43, "0-" + VOLTS + ObderenStandardUnspecified, 11.09961D);
			addDatasheetInfo(0x44, "0-" + VOLTS + ObderenStandardUnspecified, 10.7998D);
			addDatasheetInfo(0x45, "0-" + VOLTS + ObderenStandardUnspecified, (ushort)127);
			addDatasheetInfo(0x4A, "0-134.96875" + CELSIUS + ObderenStandardUnspecified, 5D);
			addDatasheetInfo(0x4F, "0-" + VOLTS + ObderenStandardUnspecified, 65D);
			addDatasheetInfo(0x50, "0-" + VOLTS + ObderenStandardUnspecified, (ushort)184);
			addDatasheetInfo(0x51, "-" + "1.6384-4.0956" + " ms" + ObderenStandardUnspecified, 60D);
			addDatasheetInfo(0x52, "-1.6384-4.0950" + " ms" + ObderenStandardUnspecified, 0D);
			addDatasheetInfo(0x53, "-1.6384-4.0950" + " ms" + ObderenStandardUnspecified, -5D);
			addDatasheetInfo(0x54, "0-( ."+ "5" + "s)" + ObderenStandardUnspecified, (ushort)184);
			addDatasheetInfo(0x55, "only if operating" + ObderenStandardUnspecified, 15D);
			addDatasheetInfo(0x56, "only if operating" + ObderenStandardUnspecified, (ushort)128);
			addDatasheetInfo(0x57, "only if operating" + ObderenStandardUnspecified, 14D);
			addDatasheetInfo(0x58, "only if operating" + ObderenStandardUnspecified, 0D);
			addDatasheetInfo(0x59, "only if operating" + ObderenStandardUnspecified, 0D);
			addDatasheetInfo(0x5A, "only if operating" + ObderenStandardUnspecified, (ushort)0);
			addDatasheetInfo(0x5E, "0-18.914" + VOLTS + ObderenStandardUnspecified, 11.51953D);
			addDatasheetInfo(0x5F, "0-" + VOLTS + ObderenStandardUnspecified, 11.28027D);
			addDatasheetInfo(0x60, "0-200 mV/Rsense" + AMPS + ObderenStandardUnspecified, 1D);
			addDatasheetInfo(0x61, "0-134.96875" + CELSIUS + ObderenStandardUnspecified, 10D);
			addDatasheetInfo(0x62, "0-134.96875" + CELSIUS + ObderenStandardUnspecified, 15D);
			addDatasheetInfo(0x63, "0-134.96875" + CELSIUS + ObderenStandardUnspecified, (ushort)184);
			addDatasheetInfo(0x64, "only if operating" + ObderenStandardUnspecified, 1D);
			addDatasheetInfo(0xB0, "If set to non-zero(normal), can have unacknowledged faults"+ ObderenStandardUnspecified, (ushort)0);
			addDatasheetInfo(0xB1, "If set to non-zero(normal), can have unacknowledged faults" + ObderenStandardUnspecified, (ushort)0);
			addDatasheetInfo(0xB2, "If set to non-zero(normal), can have unacknowledged faults" + ObderenStandardUnspecified, (ushort)0);
			addDatasheetInfo(0xB3, "If set to non-zero(normal), can have unacknowledged faults" + ObderenStandardUnspecified, (ushort)0);
			addDatasheetInfo(0xB4, "If set to non-zero(normal), can have unacknowledged faults" + ObderenStandardUnspecified, (ushort)0);
			addDatasheetInfo(0xB9, "0-0x1F" + ObderenStandardUnspecified, 0D);
			addDatasheetInfo(0xBA, "0-255" + ObderenStandardUnspecified, 0D);
			addDatasheetInfo(0xC1, "", (ushort)0);
			addDatasheetInfo(0xC3, "", (ushort)0);
			addDatasheetInfo(0xCB, "Master: 0x0C, Child page: 0x38" + ObderenStandardUnspecified, (ushort)49222);
			addDatasheetInfo(0xCD, "000" + ObderenStandardUnspecified, (ushort)0);
			addDatasheetInfo(0xCE, "000" + ObderenStandardUnspecified, (ushort)0);
			// Concatenating the enum member puts its name into the range text.
			addDatasheetInfo(0xD0, "0-" + eVOLTAGE.mV_per_A_per_Rsns + " * 16383 / R_SNS" + ObderenStandardUnspecified, (ushort)128);
			addDatasheetInfo(0xD1, "0-" + eVOLTAGE.mV_per_A_per_Rsns + " * (18 * 16383 + 7) / R_SNS" + ObderenStandardUnspecified, (ushort)123);
			addDatasheetInfo(0xD2, "0-" + eVOLTAGE.mV_per_A_per_Rsns + " * 16383 / R_SNS" + ObderenStandardUnspecified, (ushort)0);
			addDatasheetInfo(0xD3, "0-0x1F" + ObderenStandardUnspecified, (ushort)0);
			addDatasheetInfo(0xD4, "000" + ObderenStandardUnspecified, (ushort)0);
			addDatasheetInfo(0xD5, "", (ushort)0);
			addDatasheetInfo(0xD6, "", (ushort)0);
			addDatasheetInfo(0xD9, "", (ushort)0);
			addDatasheetInfo(0xDA, "", (ushort)0);
			addDatasheetInfo(0xDB, "", 200D);
			addDatasheetInfo(0xDC, "", 400D);
			addDatasheetInfo(0xE0, "", (ushort)0);
			addDatasheetInfo(0xE1, "", 100D);
			addDatasheetInfo(0xE2, "", 0D);
			addDatasheetInfo(0xE3, "", 0D);
			addDatasheetInfo(0xE4, "", (ushort)3);
			addDatasheetInfo(0xE6, "", (ushort)92);
			addDatasheetInfo(0xE8, "", 1D);
			addDatasheetInfo(0xE9, "", 2D);
			addDatasheetInfo(0xF6, "", (ushort)0);
			addDatasheetInfo(0xF7, "", (ushort)7);
			addDatasheetInfo(0xF8, "", (ushort)16384);
			addDatasheetInfo(0xF9, "", 0D);
		}

		/// <summary>
		/// Matches the -10 exponent that getDefaultValue gives the voltage pages' working modes.
		/// </summary>
		protected override int voutModeExponent
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return -10; }
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override PmBusDataValue getDefaultValue(PagePropertyBag bag, CltPmbusCommand cmd)
		{
			// _datasheetInfo is read further down, so command info must be set up before any
			// lookup.
			setupCommandInfoIfNecessary();

			// Stays 0 when bag or its PageRef is null, so such a lookup asks the datasheet table
			// for page 0.
			int piPage = 0;
			FieldValuePair.IWorkingModes workingModes = null;
			if (bag?.PageRef != null)
			{
				piPage = bag.PageRef.PageNum;
			}

			// Only page 1 of the Obderen2971_3 variant is treated as the current channel; every
			// other page and variant uses the voltage defaults. bag is dereferenced here without a
			// null check, so a null bag throws even though the page lookup above tolerates it.
			bool isCurrentChannel = bag.MfrType == eMfrType.Obderen2971_3 && piPage == 1;
			if (isCurrentChannel)
			{
				// The current channel's values go through lin16 with exponent -13, while every
				// other page uses -10.
				workingModes = new HardCodedModes(-13);
			}
			else
			{
				workingModes = new HardCodedModes(-10);
			}

			// VOUT_MODE is answered for every page and variant. Whichever code is created, its
			// exponent is then overwritten with the one in bag.ChipInfo.
			if (cmd.Equals(CltPmbusCommand.VOUT_MODE))
			{
				var retv = (isCurrentChannel && piPage == 1) ? CltVOutModeValue.Create(19) : CltVOutModeValue.Create(16);

				retv.PmBusDataValue.VOutExponentValue = bag.ChipInfo.VoutModeExponent;
				return retv.PmBusDataValue;
			}
			else if (cmd.Equals(CltPmbusCommand.VOUT_COMMAND) & isCurrentChannel)
			{
				// The ten branches below apply only while isCurrentChannel is true. For example,
				// VOUT_COMMAND on page 0 skips all of them and is looked up in the datasheet
				// table. The single & evaluates both operands, which changes nothing here.
				return lin16(1.0f, workingModes);
			}
			else if (cmd.Equals(CltPmbusCommand.VOUT_MAX) & isCurrentChannel)
			{
				return lin16(4.0f, workingModes);
			}
			else if (cmd.Equals(CltPmbusCommand.VOUT_MARGIN_HIGH) & isCurrentChannel)
			{
				return lin16(1.05f, workingModes);
			}
			else if (cmd.Equals(CltPmbusCommand.VOUT_MARGIN_LOW) & isCurrentChannel)
			{
				return lin16(0.95f, workingModes);
			}
			else if (cmd.Equals(CltPmbusCommand.VOUT_OV_FAULT_LIMIT) & isCurrentChannel)
			{
				// A default of 1.10 stays under both design-rule ceilings for this page (1.5 and
				// 1.8), so an unchanged current channel raises no over-voltage warning.
				return lin16(1.10f, workingModes);
			}
			else if (cmd.Equals(CltPmbusCommand.VOUT_OV_WARN_LIMIT) & isCurrentChannel)
			{
				return lin16(1.075f, workingModes);
			}
			else if (cmd.Equals(CltPmbusCommand.VOUT_UV_WARN_LIMIT) & isCurrentChannel)
			{
				return lin16(0.925f, workingModes);
			}
			else if (cmd.Equals(CltPmbusCommand.VOUT_UV_FAULT_LIMIT) & isCurrentChannel)
			{
				return lin16(0.90f, workingModes);
			}
			else if (cmd.Equals(CltPmbusCommand.POWER_GOOD_ON) & isCurrentChannel)
			{
				return lin16(0.96f, workingModes);
			}
			else if (cmd.Equals(CltPmbusCommand.POWER_GOOD_OFF) & isCurrentChannel)
			{
				// POWER_GOOD_ON at 0.96 and POWER_GOOD_OFF at 0.94 sit between the 0.925 and 1.075
				// warning limits set above.
				return lin16(0.94f, workingModes);
			}

			else if (_datasheetInfo.ContainsKey(cmd))
			{
				// The page number is passed along, so a table entry can return a different default
				// for each page.
				return _datasheetInfo[cmd].DefaultPmbusValue(piPage);
			}

			// Reached only for commands that are neither handled above nor listed in the datasheet
			// table.
			return null;
		}



	}
}
