/*
 * Keeps a multiphase setup, meaning rail groups of device channels plus per-chip settings, and
 * derives binding rules that keep PMBus register values matched or locked across the chips and
 * channels of each rail. State is loaded from a V3 project config (repairing chip mismatches first
 * when asked), inferred from the MFR_RAIL_ADDRESS values already held in the property bags, or
 * deep-copied from another instance. Binding rules are built lazily on the first read of
 * BindingRules and rebuilt after every load. Wizard values are read from the property bags into a
 * copy and later written back to pages, chips and bags.
 */
using global::PRINOMEX.PropertyStuff;
using Linear.Common;
using Linear.Common.Interfaces;
using Linear.Common.ProjectConfig.V3;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Engine;
using OBDEREN.PRINOMEX.PropertyStuff;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace OBDEREN.PRINOMEX.Domain
{
	/// <summary>
	/// The register tables below are per-instance caches filled on first access, and all of them
	/// are read only while createBindingRules and its helpers run.
	/// </summary>
	public class MultiPhaseConfigState : IMultiphaseConfigState
	{
		/// <summary>
		/// Leaves _railGroups and _chipConfigs null; CreateNew, CopyFrom, the V3 loaders or
		/// InferStateFromConfig set them, and members that enumerate them throw if used before
		/// that.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MultiPhaseConfigState()
		{
		}

		/// <summary>
		/// Rail groups in load order; GetRailForChan returns the first match, so this order decides
		/// which group wins when a channel appears in two groups.
		/// </summary>
		private List<MultiphaseRailGroup> _railGroups;

		/// <summary>
		/// One entry per chip taking part in the multiphase setup; GetChipConfig looks entries up
		/// by name first and by address second.
		/// </summary>
		private List<MultiphaseChipConfig> _chipConfigs;

		/// <summary>
		/// Returns the live list, so callers that add or remove groups change this state directly
		/// and must call RebuildBindingRules for the rules to follow.
		/// </summary>
		public List<MultiphaseRailGroup> RailGroups
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _railGroups;
			}
		}

		/// <summary>
		/// Also the live list; InferNewWizardSettingsFromConfigState and
		/// CopyWizardSettingsToConfigState read and write the fields of its entries.
		/// </summary>
		public List<MultiphaseChipConfig> ChipConfigs
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _chipConfigs;
			}
		}

		/// <summary>
		/// Null means not built yet; RebuildBindingRules sets it back to null to force a fresh
		/// build.
		/// </summary>
		private List<BindingRuleBase> _bindingRules;

		public List<BindingRuleBase> BindingRules
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The first read builds rules from the current rail groups, which must already be
				// set; later reads return the same list until RebuildBindingRules runs.
				if (_bindingRules == null)
				{
					createBindingRules();
				}

				return _bindingRules;
			}
		}

		/// <summary>
		/// Suffix placed after the phase number in page names, for example the rail name, a space,
		/// the phase number and then this character.
		/// </summary>
		protected static string phi
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "\u03d5";
			}
		}

		private List<string> _globalSyncRegisters;

		/// <summary>
		/// Register names whose values must match on every chip of a merged chip group, not just
		/// within one rail; createBindingRules passes each name to addToSynchedFvps, keyed by the
		/// first chip's value.
		/// </summary>
		private List<string> globalSyncRegisters
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (_globalSyncRegisters == null)
				{
					_globalSyncRegisters = new List<string>();

					// Several FREQUENCY_SWITCH variants are listed; a chip bag lacking a given
					// name is skipped by addToSynchedFvps rather than causing an error.
					_globalSyncRegisters.Add(CltPmbusCommand.VIN_OFF.Name);
					_globalSyncRegisters.Add(CltPmbusCommand.VIN_ON.Name);
					_globalSyncRegisters.Add(CltPmbusCommand.VIN_OV_FAULT_LIMIT.Name);
					_globalSyncRegisters.Add(CltPmbusCommand.VIN_UV_WARN_LIMIT.Name);
					_globalSyncRegisters.Add(CltPmbusCommand.MFR_CONFIG_ALL_FENVANIX.Name);
					_globalSyncRegisters.Add(CltPmbusCommand.FREQUENCY_SWITCH_OBDEREN3882.Name);
					_globalSyncRegisters.Add(CltPmbusCommand.FREQUENCY_SWITCH_OBDEREN3882_2.Name);
					_globalSyncRegisters.Add(CltPmbusCommand.FREQUENCY_SWITCH_OBDEREN3886.Name);
					_globalSyncRegisters.Add(CltPmbusCommand.FREQUENCY_SWITCH_OBDEREN3884.Name);
					_globalSyncRegisters.Add(CltPmbusCommand.FREQUENCY_SWITCH_OBDEREN3887.Name);
					_globalSyncRegisters.Add(CltPmbusCommand.FREQUENCY_SWITCH_OBDEREN3888.Name);
					_globalSyncRegisters.Add(CltPmbusCommand.FREQUENCY_SWITCH_OBDEREN3889.Name);
					_globalSyncRegisters.Add(CltPmbusCommand.FREQUENCY_SWITCH_DRAVELIO.Name);
					_globalSyncRegisters.Add(CltPmbusCommand.FREQUENCY_SWITCH_OBDEREN7883.Name);
					_globalSyncRegisters.Add(CltPmbusCommand.MASK_STATUS_CML.Name);
					_globalSyncRegisters.Add(CltPmbusCommand.MASK_STATUS_INPUT.Name);
					_globalSyncRegisters.Add(CltPmbusCommand.WRITE_PROTECT.Name);

				}

				return _globalSyncRegisters;
			}
		}

		private List<CltPmbusCommand> _noSyncRegisters;

		/// <summary>
		/// Per-channel registers kept out of the generic per-channel sync list. They are compared
		/// with the command object rather than its name, so this list holds commands, not names.
		/// </summary>
		private List<CltPmbusCommand> noSyncRegisters
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (_noSyncRegisters == null)
				{
					_noSyncRegisters = new List<CltPmbusCommand>();
					// The rail address and 3888 PWM mode entries are caught by earlier branches of
					// the per-channel pass, so for them this list only backs up those branches.
					_noSyncRegisters.Add(CltPmbusCommand.MFR_RAIL_ADDRESS_OBDEREN);
					_noSyncRegisters.Add(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3888);
					_noSyncRegisters.Add(CltPmbusCommand.MFR_PWM_COMP_OBDEREN3888);
					_noSyncRegisters.Add(CltPmbusCommand.MFR_PWM_PHASE_LT7182S);

				}

				return _noSyncRegisters;
			}
		}

		private Dictionary<string, BitFieldDefinition[]> _neverEditableFields;

		/// <summary>
		/// Maps a register name to bit fields that get a never-editable field rule on every page of
		/// every chip in the hierarchy that has the register, whether or not the chip is in a rail.
		/// </summary>
		private Dictionary<string, BitFieldDefinition[]> neverEditableFields
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (_neverEditableFields == null)
				{
					_neverEditableFields = new Dictionary<string, BitFieldDefinition[]>();

					List<BitFieldDefinition> neverEditableFieldsList = new List<BitFieldDefinition>();

					neverEditableFieldsList.Add(BitFieldDefinition.Create(128, "MFR_GPIO_RESPONSE (0xE0), OBDEREN388x : Sync Pin State = Passive (High Impedance)"));
					_neverEditableFields.Add(CltPmbusCommand.MFR_PWM_CONFIG_FENVANIX.Name, neverEditableFieldsList.ToArray());
				}

				return _neverEditableFields;
			}
		}

		private Dictionary<string, BitFieldDefinition[]> _alwaysEditableFullySyncedFields;

		/// <summary>
		/// Maps a register name to bit fields that stay editable but are forced equal across a
		/// rail's channels, or across a merged chip group for global registers. Several of these
		/// registers are also listed as freely variable, so only these fields, not the whole
		/// register, are tied together.
		/// </summary>
		private Dictionary<string, BitFieldDefinition[]> alwaysEditableFullySyncedFields
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (_alwaysEditableFullySyncedFields == null)
				{
					// MFR_PWM_CONFIG (0xD4), FENVANIX
					_alwaysEditableFullySyncedFields = new Dictionary<string, BitFieldDefinition[]>();

					List<BitFieldDefinition> pwmConfigFields = new List<BitFieldDefinition>();
					pwmConfigFields.Add(BitFieldDefinition.Create(16, "MFR_PWM_CONFIG (0xD4) : Frequency Switch Base"));
					pwmConfigFields.Add(BitFieldDefinition.Create(8, "MFR_PWM_CONFIG (0xD4) : Sequence Off Delay"));

					// Dictionary.Add throws on a repeated key, so each register name may appear
					// only once in this table.
					_alwaysEditableFullySyncedFields.Add(CltPmbusCommand.MFR_PWM_CONFIG_FENVANIX.Name, pwmConfigFields.ToArray());

					// MFR_PWM_CONFIG (0xD4), OBDEREN3886
					List<BitFieldDefinition> lt3886PwmConfigFields = new List<BitFieldDefinition>();
					lt3886PwmConfigFields.Add(BitFieldDefinition.Create(16, "MFR_PWM_CONFIG (0xD4) : Frequency Switch Base"));
					_alwaysEditableFullySyncedFields.Add(CltPmbusCommand.MFR_PWM_CONFIG_OBDEREN3886.Name, lt3886PwmConfigFields.ToArray());
					
					// MFR_PWM_CONFIG (0xD4), OBDEREN3884
					List<BitFieldDefinition> lt3884PwmConfigFields = new List<BitFieldDefinition>();
					lt3884PwmConfigFields.Add(BitFieldDefinition.Create(16, "MFR_PWM_CONFIG (0xD4) : Frequency Switch Base"));
					_alwaysEditableFullySyncedFields.Add(CltPmbusCommand.MFR_PWM_CONFIG_OBDEREN3884.Name, lt3884PwmConfigFields.ToArray());

					// MFR_PWM_CONFIG (0xD4), OBDEREN3887
					List<BitFieldDefinition> lt3887PwmConfigFields = new List<BitFieldDefinition>();
					lt3887PwmConfigFields.Add(BitFieldDefinition.Create(16, "MFR_PWM_CONFIG (0xD4) : Frequency Switch Base"));
					lt3887PwmConfigFields.Add(BitFieldDefinition.Create(8, "MFR_PWM_CONFIG (0xD4) : Sequence Off Delay"));

					_alwaysEditableFullySyncedFields.Add(CltPmbusCommand.MFR_PWM_CONFIG_OBDEREN3887.Name, lt3887PwmConfigFields.ToArray());

					// MFR_PWM_CONFIG (0xD4), OBDEREN3888
					List<BitFieldDefinition> obderen3888PwmConfigFields = new List<BitFieldDefinition>();
					obderen3888PwmConfigFields.Add(BitFieldDefinition.Create(240, "MFR_PWM_CONFIG (0xD4) : Frequency Switch Base + Reserved"));

					_alwaysEditableFullySyncedFields.Add(CltPmbusCommand.MFR_PWM_CONFIG_OBDEREN3888.Name, obderen3888PwmConfigFields.ToArray());

					// MFR_PWM_MODE (0xD7), FENVANIX
					List<BitFieldDefinition> fenvanixPwmModeFields = new List<BitFieldDefinition>();
					fenvanixPwmModeFields.Add(BitFieldDefinition.Create(128, "MFR_PWM_MODE (0xD7) : Reserved"));
					fenvanixPwmModeFields.Add(BitFieldDefinition.Create(3, "MFR_PWM_MODE (0xD7) : I_OUT_OC_WARN_LIMIT Mode"));
					_alwaysEditableFullySyncedFields.Add(CltPmbusCommand.MFR_PWM_MODE_FENVANIX.Name, fenvanixPwmModeFields.ToArray());

					// MFR_PWM_MODE (0xD7), LTM4676
					List<BitFieldDefinition> ltm4676PwmModeFields = new List<BitFieldDefinition>();
					ltm4676PwmModeFields.Add(BitFieldDefinition.Create(128, "MFR_PWM_MODE (0xD7) : Reserved"));
					ltm4676PwmModeFields.Add(BitFieldDefinition.Create(3, "MFR_PWM_MODE (0xD7) : I_OUT_OC_WARN_LIMIT Mode"));
					_alwaysEditableFullySyncedFields.Add(CltPmbusCommand.MFR_PWM_MODE_LTM4676.Name, ltm4676PwmModeFields.ToArray());

					// MFR_PWM_MODE (0xD7), OBDEREN3886
					List<BitFieldDefinition> obderen3886PwmModeFields = new List<BitFieldDefinition>();
					obderen3886PwmModeFields.Add(BitFieldDefinition.Create(128, "MFR_PWM_MODE (0xD7) : Reserved"));
					obderen3886PwmModeFields.Add(BitFieldDefinition.Create(1, "MFR_PWM_MODE (0xD7) : Reserved PWM MODE 2"));
					obderen3886PwmModeFields.Add(BitFieldDefinition.Create(2, "MFR_PWM_MODE (0xD7) : Reserved PWM MODE 3"));
					_alwaysEditableFullySyncedFields.Add(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3886.Name, obderen3886PwmModeFields.ToArray());

					// MFR_PWM_MODE (0xD7), OBDEREN7880
					List<BitFieldDefinition> obderen7880PwmModeFields = new List<BitFieldDefinition>();
					obderen7880PwmModeFields.Add(BitFieldDefinition.Create(128, "MFR_PWM_MODE (0xD7) : Reserved"));
					obderen7880PwmModeFields.Add(BitFieldDefinition.Create(1, "MFR_PWM_MODE (0xD7) : Reserved PWM MODE 2"));
					obderen7880PwmModeFields.Add(BitFieldDefinition.Create(2, "MFR_PWM_MODE (0xD7) : Reserved PWM MODE 3"));
					_alwaysEditableFullySyncedFields.Add(CltPmbusCommand.MFR_PWM_MODE_OBDEREN7880.Name, obderen7880PwmModeFields.ToArray());

					// MFR_PWM_MODE (0xD7), OBDEREN3889
					List<BitFieldDefinition> obderen3889PwmModeFields = new List<BitFieldDefinition>();
					obderen3889PwmModeFields.Add(BitFieldDefinition.Create(128, "MFR_PWM_MODE (0xD7) : Reserved"));
					obderen3889PwmModeFields.Add(BitFieldDefinition.Create(1, "MFR_PWM_MODE (0xD7) : Reserved PWM MODE 2"));
					obderen3889PwmModeFields.Add(BitFieldDefinition.Create(2, "MFR_PWM_MODE (0xD7) : Reserved PWM MODE 3"));
					_alwaysEditableFullySyncedFields.Add(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3889.Name, obderen3889PwmModeFields.ToArray());

					// MFR_PWM_MODE (0xD7), OBDEREN3888
					List<BitFieldDefinition> obderen3888PwmModeFields = new List<BitFieldDefinition>();
					obderen3888PwmModeFields.Add(BitFieldDefinition.Create(32, "MFR_PWM_MODE (0xD7) : Reserved"));
					obderen3888PwmModeFields.Add(BitFieldDefinition.Create(8, "MFR_PWM_MODE (0xD7) : Phase Mode"));
					obderen3888PwmModeFields.Add(BitFieldDefinition.Create(4, "MFR_PWM_MODE (0xD7) : Other PWM Modes"));
					obderen3888PwmModeFields.Add(BitFieldDefinition.Create(2, "MFR_PWM_MODE (0xD7) : Phase Addr / Latency"));
					obderen3888PwmModeFields.Add(BitFieldDefinition.Create(1, "MFR_PWM_MODE (0xD7) : Current Sense Polarity"));
					_alwaysEditableFullySyncedFields.Add(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3888.Name, obderen3888PwmModeFields.ToArray());

					// MFR_PWM_MODE (0xD7), OBDEREN3882
					List<BitFieldDefinition> obderen3882PwmModeFields = new List<BitFieldDefinition>();
					obderen3882PwmModeFields.Add(BitFieldDefinition.Create(128, "MFR_PWM_MODE (0xD7) : Any Unimplemented Bit"));
					obderen3882PwmModeFields.Add(BitFieldDefinition.Create(64, "MFR_PWM_MODE (0xD7) : Reserved"));
					obderen3882PwmModeFields.Add(BitFieldDefinition.Create(32, "MFR_PWM_MODE (0xD7) : Reserved"));
					obderen3882PwmModeFields.Add(BitFieldDefinition.Create(24, "MFR_PWM_MODE (0xD7) : iLim, TON Rise"));
					obderen3882PwmModeFields.Add(BitFieldDefinition.Create(96, "MFR_PWM_MODE (0xD7) : Sense Res + Reserved PWM MODE 3"));
					_alwaysEditableFullySyncedFields.Add(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3882.Name, obderen3882PwmModeFields.ToArray());

					// MFR_PWM_MODE (0xD7), OBDEREN3882 chip, for 2nd output only, 1st changeable
					List<BitFieldDefinition> obderen3882_1_PwmModeFields = new List<BitFieldDefinition>();
					obderen3882_1_PwmModeFields.Add(BitFieldDefinition.Create(128, "MFR_PWM_MODE (0xD7) : Any Unimplemented Bit"));
					obderen3882_1_PwmModeFields.Add(BitFieldDefinition.Create(64, "MFR_PWM_MODE (0xD7) : Reserved"));
					obderen3882_1_PwmModeFields.Add(BitFieldDefinition.Create(32, "MFR_PWM_MODE (0xD7) : Reserved"));
					obderen3882_1_PwmModeFields.Add(BitFieldDefinition.Create(24, "MFR_PWM_MODE (0xD7) : iLim, TON Rise"));
					obderen3882_1_PwmModeFields.Add(BitFieldDefinition.Create(96, "MFR_PWM_MODE (0xD7) : Sense Res + Reserved PWM MODE 3"));
					// Separate key for the _1 command with the same field list; each key only
					// gathers pages that carry that exact register name.
					_alwaysEditableFullySyncedFields.Add(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3882_1.Name, obderen3882_1_PwmModeFields.ToArray());

					// MFR_PWM_MODE (0xD7), OBDEREN3884
					List<BitFieldDefinition> lt3884PwmModeFields = new List<BitFieldDefinition>();
					lt3884PwmModeFields.Add(BitFieldDefinition.Create(128, "MFR_PWM_MODE (0xD7) : Reserved"));
					lt3884PwmModeFields.Add(BitFieldDefinition.Create(1, "MFR_PWM_MODE (0xD7) : Reserved PWM MODE 2"));
					lt3884PwmModeFields.Add(BitFieldDefinition.Create(2, "MFR_PWM_MODE (0xD7) : Reserved PWM MODE 3"));
					lt3884PwmModeFields.Add(BitFieldDefinition.Create(4, "MFR_PWM_MODE (0xD7) : Reserved PWM MODE 4"));
					_alwaysEditableFullySyncedFields.Add(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3884.Name, lt3884PwmModeFields.ToArray());


				}

				return _alwaysEditableFullySyncedFields;
			}
		}

		private List<string> _neverEditableRegisters;

		/// <summary>
		/// Created empty; any name added here makes createNeverEditableRules register a
		/// whole-register never-editable rule with BindingRuleManager on every page that has it.
		/// </summary>
		private List<string> neverEditableRegisters
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (_neverEditableRegisters == null)
				{
					_neverEditableRegisters = new List<string>();
				}

				return _neverEditableRegisters;
			}
		}

		private List<string> _alwaysEditableFreelyVariableRegisters;

		/// <summary>
		/// Registers kept independent per page or chip. The chip-level pass skips every name in
		/// this list, while the per-channel pass still syncs IOUT_CAL_GAIN and
		/// MFR_IOUT_CAL_GAIN_OBDEREN despite their being listed here.
		/// </summary>
		private List<string> alwaysEditableFreelyVariableRegisters
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (_alwaysEditableFreelyVariableRegisters == null)
				{
					_alwaysEditableFreelyVariableRegisters = new List<string>();

					_alwaysEditableFreelyVariableRegisters.Add(CltPmbusCommand.MFR_CHANNEL_ADDRESS_OBDEREN.Name);

					_alwaysEditableFreelyVariableRegisters.Add(CltPmbusCommand.MFR_TEMP_1_OFFSET.Name);
					_alwaysEditableFreelyVariableRegisters.Add(CltPmbusCommand.IOUT_CAL_GAIN.Name);
					_alwaysEditableFreelyVariableRegisters.Add(CltPmbusCommand.MFR_IOUT_CAL_GAIN_OBDEREN.Name);
					_alwaysEditableFreelyVariableRegisters.Add(CltPmbusCommand.MFR_IOUT_CAL_GAIN_LTM4678.Name);
					_alwaysEditableFreelyVariableRegisters.Add(CltPmbusCommand.MFR_PWM_CONFIG_FENVANIX.Name);
					_alwaysEditableFreelyVariableRegisters.Add(CltPmbusCommand.MFR_PWM_CONFIG_OBDEREN3886.Name);
					_alwaysEditableFreelyVariableRegisters.Add(CltPmbusCommand.MFR_PWM_CONFIG_OBDEREN3884.Name);
					_alwaysEditableFreelyVariableRegisters.Add(CltPmbusCommand.MFR_PWM_CONFIG_OBDEREN3887.Name);
					_alwaysEditableFreelyVariableRegisters.Add(CltPmbusCommand.MFR_PWM_MODE_FENVANIX.Name);
					_alwaysEditableFreelyVariableRegisters.Add(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3886.Name);
					_alwaysEditableFreelyVariableRegisters.Add(CltPmbusCommand.MFR_PWM_MODE_OBDEREN7880.Name);
					_alwaysEditableFreelyVariableRegisters.Add(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3889.Name);
					_alwaysEditableFreelyVariableRegisters.Add(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3888.Name);
					_alwaysEditableFreelyVariableRegisters.Add(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3884.Name);
					_alwaysEditableFreelyVariableRegisters.Add(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3887.Name);
					_alwaysEditableFreelyVariableRegisters.Add(CltPmbusCommand.MFR_PWM_MODE_LTM4676.Name);
					_alwaysEditableFreelyVariableRegisters.Add(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3883.Name);
					_alwaysEditableFreelyVariableRegisters.Add(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3882.Name);
					_alwaysEditableFreelyVariableRegisters.Add(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3882_1.Name);

					// user data registers are not part of the G-X design spec and are never synchronized
					_alwaysEditableFreelyVariableRegisters.Add(CltPmbusCommand.USER_DATA_00.Name);
					_alwaysEditableFreelyVariableRegisters.Add(CltPmbusCommand.USER_DATA_01.Name);
					_alwaysEditableFreelyVariableRegisters.Add(CltPmbusCommand.USER_DATA_02.Name);
					_alwaysEditableFreelyVariableRegisters.Add(CltPmbusCommand.USER_DATA_03.Name);
					_alwaysEditableFreelyVariableRegisters.Add(CltPmbusCommand.USER_DATA_04.Name);
					_alwaysEditableFreelyVariableRegisters.Add(CltPmbusCommand.USER_DATA_05.Name);
					_alwaysEditableFreelyVariableRegisters.Add(CltPmbusCommand.USER_DATA_06.Name);
					_alwaysEditableFreelyVariableRegisters.Add(CltPmbusCommand.USER_DATA_07.Name);
					_alwaysEditableFreelyVariableRegisters.Add(CltPmbusCommand.USER_DATA_08.Name);
					_alwaysEditableFreelyVariableRegisters.Add(CltPmbusCommand.USER_DATA_09.Name);
					_alwaysEditableFreelyVariableRegisters.Add(CltPmbusCommand.USER_DATA_10.Name);
					_alwaysEditableFreelyVariableRegisters.Add(CltPmbusCommand.USER_DATA_11.Name);
					_alwaysEditableFreelyVariableRegisters.Add(CltPmbusCommand.USER_DATA_12.Name);
					_alwaysEditableFreelyVariableRegisters.Add(CltPmbusCommand.USER_DATA_13.Name);
					_alwaysEditableFreelyVariableRegisters.Add(CltPmbusCommand.USER_DATA_14.Name);
					_alwaysEditableFreelyVariableRegisters.Add(CltPmbusCommand.USER_DATA_15.Name);

					// new gpio registers are not part of the G-X design spec and are never synchronized
					_alwaysEditableFreelyVariableRegisters.Add(CltPmbusCommand.MFR_GPIO__SLASH__FAULT_PROPAGATE_OBDEREN388X.Name);
					_alwaysEditableFreelyVariableRegisters.Add(CltPmbusCommand.MFR_GPIO_PROPAGATE_OBDEREN7880.Name);
					_alwaysEditableFreelyVariableRegisters.Add(CltPmbusCommand.MFR_FAULT_PROPAGATE_LT71XXS.Name);
					_alwaysEditableFreelyVariableRegisters.Add(CltPmbusCommand.MFR_GPIO__SLASH__FAULT_RESPONSE_OBDEREN388X.Name);
					_alwaysEditableFreelyVariableRegisters.Add(CltPmbusCommand.MFR_PWM_COMP_OBDEREN3888.Name);
				}

				return _alwaysEditableFreelyVariableRegisters;
			}
		}

		private Dictionary<string, BitFieldDefinition[]> _multiphaseNeverEditableFields;

		/// <summary>
		/// Maps a register name to bit fields locked while a chip or channel is in a rail; created
		/// empty, so createSinglePhaseOnlyEditableRules has no effect until entries are added.
		/// </summary>
		private Dictionary<string, BitFieldDefinition[]> multiphaseNeverEditableFields
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (_multiphaseNeverEditableFields == null)
				{
					_multiphaseNeverEditableFields = new Dictionary<string, BitFieldDefinition[]>();
				}

				return _multiphaseNeverEditableFields;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public MultiPhaseConfigState Copy()
		{
			MultiPhaseConfigState copy = new MultiPhaseConfigState();
			copy.CopyFrom(this);
			return copy;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CopyFrom(MultiPhaseConfigState mpc)
		{
			_chipConfigs = new List<MultiphaseChipConfig>();
			_railGroups = new List<MultiphaseRailGroup>();

			foreach (MultiphaseChipConfig chipConfig in mpc.ChipConfigs)
			{
				_chipConfigs.Add(chipConfig.Copy());
			}

			// Both source lists must be non-null, because enumerating a null list throws.
			foreach (MultiphaseRailGroup railGroup in mpc._railGroups)
			{
				_railGroups.Add(railGroup.Copy());
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void RebuildBindingRules()
		{
			using (BindingRuleManager.Instance.UsingSuspendRules)
			{
				BindingRuleManager.Instance.ClearAll();
				_bindingRules = null;
				createBindingRules();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CopyFromV3Config(ProjectConfig config)
		{
			_railGroups = new List<MultiphaseRailGroup>();
			_railGroups.Clear();
			_chipConfigs = new List<MultiphaseChipConfig>();
			_chipConfigs.Clear();

			AddFromV3Config(config.MultiPhaseConfigV3, 0, config, true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddFromV3Config(MultiPhaseConfigV3 configV3, int uOffset, ProjectConfig config, bool enforceConsistency)
		{
			if (_railGroups == null)
			{
				_railGroups = new List<MultiphaseRailGroup>();
			}

			if (_chipConfigs == null)
			{
				_chipConfigs = new List<MultiphaseChipConfig>();
			}

			// Inconsistency is detected, logged and repaired here before loading continues.
			if (enforceConsistency)
			{
				// Two checks run in order: every chip name in every rail group must be known to
				// config, then every chip address in configV3; the first failure stops the
				// checking.
				bool configIsInconsistent = false;
				foreach (MultiphaseRailGroupV3Config grc in configV3.RailGroupsV3Config)
				{
					if (!config.HasAllChipNames(grc.AllChipNames))
					{
						// something is wrong, there's an unknown chipname
						configIsInconsistent = true;
						break;
					}
				}

				if (!configIsInconsistent)
				{
					foreach (MultiphaseChipConfigV3 cc in configV3.ChipConfigsV3)
					{
						if (!config.HasChip(cc.ChipAddress))
						{
							// something is wrong, there's an unknown chip address
							configIsInconsistent = true;
							break;
						}
					}
				}

				// something is wrong
				if (configIsInconsistent)
				{
					Trace.WriteLine("fixing inconsistencies");
					// consistentify rewrites configV3's arrays in place, so the caller's object
					// changes and the loops below read the repaired data.
					consistentify(configV3, config);
				}
			}

			// The hierarchy comes from the service locator, not from config; file chips it cannot
			// resolve are logged and left out of the map.
			IProjectHierarchy projectHierarchy = ObjectFactory.GetInstance<IProjectHierarchy>();

			// uCount is the chip's position in config.ChipConfigs and rises even for missing
			// chips, so positions stay tied to file order. Example: found, missing, found gives a
			// map of {0: first name, 2: third name} with no key 1.
			int uCount = 0;
			Dictionary<int, string> chipPositionMap = new Dictionary<int, string>();
			Trace.WriteLine("Config file chips:");
			foreach (Linear.Common.ProjectConfig.V3.ChipConfig cc in config.ChipConfigs)
			{
				IChip chip1 = projectHierarchy.GetChip(cc.ChipId);
				Trace.WriteLine(string.Format("{0} : {1} : {2}", uCount, cc.ChipId, chip1 == null ? "not found" : chip1.GetInternalNameWithoutAddress(true)));
				if (chip1 != null)
				{
					chipPositionMap.Add(uCount, chip1.GetInternalNameWithoutAddress(true));
				}
				uCount++;
			}

			foreach (MultiphaseRailGroupV3Config grc in configV3.RailGroupsV3Config)
			{
				// Each rail group is built with the position map, the only chip lookup passed to
				// it.
				_railGroups.Add(MultiphaseRailGroup.AddFromV3Config(grc, chipPositionMap));
			}

			foreach (MultiphaseChipConfigV3 cc in configV3.ChipConfigsV3)
			{
				_chipConfigs.Add(MultiphaseChipConfig.AddFromV3Config(cc, uOffset));
			}

			// Runs on every call, so appending several configs rebuilds the rules each time.
			RebuildBindingRules();
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MultiphaseRailGroup GetRailForChan(IDevicePage pageToFind)
		{
			return GetRailForChan(pageToFind.PageRef);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public MultiphaseRailGroup GetRailForChan(IPageRef pageToFind)
		{
			foreach (MultiphaseRailGroup railGroup in _railGroups)
			{
				foreach (IDevicePage page in railGroup.MemberChannels)
				{
					if (page.PageRef.Equals(pageToFind))
					{
						return railGroup;
					}
				}
			}

			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void InferNewWizardSettingsFromConfigState(IProjectConfigState state)
		{
			MultiPhaseConfigState mpc = new MultiPhaseConfigState();
			mpc.CopyFrom(this);

			IPagePropertyRegistry propReg = ObjectFactory.GetInstance<IPagePropertyRegistry>();

			// Now find the properties to set

			foreach (MultiphaseRailGroup grc in mpc.RailGroups)
			{
				// With SynchronizeRailAddresses on, each member page overwrites the rail address,
				// so the last page read wins. Example: pages reading 5, 5 and 7 leave 7.
				if (grc.MemberChannels.Count > 0)
				{
					foreach (IDevicePage page in grc.MemberChannels)
					{
						PagePropertyBag pageBag = propReg.GetPageBag(page.PageRef);

						if (AppPreferences.Instance.SynchronizeRailAddresses)
						{
							grc.SevenBitRailAddress = pageBag.GetFieldValue(CltPmbusCommand.MFR_RAIL_ADDRESS_OBDEREN.Name).CurrentValue.ByteValue;
						}
					}
				}
			}

			foreach (MultiphaseChipConfig cc in mpc.ChipConfigs)
			{
				PagePropertyBag chipBag = propReg.GetChipBag(cc.Chip);

				// The chip address always comes from the live chip and overwrites any loaded
				// value.
				cc.ChipAddress = cc.Chip.Address.SevenBitAddress;

				// LT717x and LT718x chips store a phase per page: the LT7182S register is read as
				// a float when present, otherwise the LT717X byte is widened to float. Pages with
				// neither are skipped, so the array can be shorter than the page count, and
				// MaxDuty is not refreshed on this path.
				if (cc.Chip.GetChipInfo.IsLT717x || cc.Chip.GetChipInfo.IsLT718x)
				{
					List<float> phases = new List<float>();
					foreach (IDevicePage page in cc.Chip.DevicePages)
					{
						PagePropertyBag pageBag = propReg.GetPageBag(page.PageRef);

						if (pageBag.HasFieldValue(CltPmbusCommand.MFR_PWM_PHASE_LT7182S.Name))
						{
							phases.Add((pageBag.GetFieldValue(CltPmbusCommand.MFR_PWM_PHASE_LT7182S.Name).FloatVal));
						}
						else if (pageBag.HasFieldValue(CltPmbusCommand.MFR_PWM_PHASE_LT717X.Name))
						{
							phases.Add((float)pageBag.GetFieldValue(CltPmbusCommand.MFR_PWM_PHASE_LT717X.Name).CurrentValue.ByteValue);
						}
					}

					cc.PhaseAngles = phases.ToArray();
				}
				else
				{
					cc.MaxDuty = chipBag.GetMaxDuty();
					cc.PhaseAngles = chipBag.GetPhaseAngles();
				}

				// The frequency keeps its loaded value when the bag reports none.
				int? freqSwitch = chipBag.GetFrequencySwitch();

				if (freqSwitch.HasValue)
				{
					cc.FrequencyInkHz = (int)freqSwitch;
				}

				// 3888-derived chips also take their phase setting from
				// MFR_PWM_CONFIG_OBDEREN3888, looked up by command byte.
				if (chipBag.ChipInfo.IsDerivedFrom3888)
				{
					cc.PhaseConfig88 = chipBag.GetFieldValue((int)CltPmbusCommand.MFR_PWM_CONFIG_OBDEREN3888.CommandByte).CurrentValue.MfrPhaseObderen3888Value.PHASE;
				}
			}

			// Copies back; any existing _bindingRules stay as they were built.
			CopyFrom(mpc);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public MultiphaseChipConfig GetChipConfig(IChip chip)
		{
			foreach (MultiphaseChipConfig cc in _chipConfigs)
			{
				if (cc.Chip.NameWithoutAddress == chip.NameWithoutAddress)
				{
					return cc;
				}
			}

			foreach (MultiphaseChipConfig cc in _chipConfigs)
			{
				if (cc.Chip.Address.Equals(chip.Address))
				{
					return cc;
				}
			}

			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void RemoveChip(IChip chip)
		{
			List<MultiphaseRailGroup> railGroupsToRemove = new List<MultiphaseRailGroup>();

			foreach (MultiphaseRailGroup grc in _railGroups)
			{
				if (grc.UniqueMemberChips.Contains(chip))
				{
					railGroupsToRemove.Add(grc);
				}
			}

			foreach (MultiphaseRailGroup grc in railGroupsToRemove)
			{
				_railGroups.Remove(grc);
			}

			List<MultiphaseChipConfig> chipConfigsToRemove = new List<MultiphaseChipConfig>();

			foreach (MultiphaseChipConfig cc in _chipConfigs)
			{
				if (cc.Chip.Equals(chip))
				{
					chipConfigsToRemove.Add(cc);
				}
			}

			foreach (MultiphaseChipConfig cc in chipConfigsToRemove)
			{
				_chipConfigs.Remove(cc);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public List<IChip> GetSiblingChips(IChip chip)
		{
			List<IChip> chipList = new List<IChip>();
			chipList.Add(chip);

			foreach (MultiphaseRailGroup railGroup in _railGroups)
			{
				if (railGroup.UniqueMemberChips.Contains(chip))
				{
					foreach (IChip cc in railGroup.UniqueMemberChips)
					{
						if (!chipList.Contains(cc))
						{
							chipList.Add(cc);
						}
					}
				}
			}

			return chipList;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static MultiPhaseConfigState CreateNew()
		{

			MultiPhaseConfigState mpc = new MultiPhaseConfigState();
			mpc._chipConfigs = new List<MultiphaseChipConfig>();
			mpc._railGroups = new List<MultiphaseRailGroup>();
			return mpc;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CopyWizardSettingsToConfigState(ProjectConfigState state)
		{
			using (ObjectFactory.GetInstance<IEventPublisher>().SuspendAllEvents())
			{
				using (BindingRuleManager.Instance.UsingSuspendRules)
				{
					IPagePropertyRegistry propReg = ObjectFactory.GetInstance<IPagePropertyRegistry>();

					foreach (MultiphaseRailGroup grc in _railGroups)
					{
						Trace.WriteLine(string.Format("RailName = {0}", grc.RailName));
						int tCount = 0;
						foreach (IDevicePage page in grc.MemberChannels)
						{
							tCount++;
							// Only multiphase rails number their pages: a two-phase rail named
							// Rail A yields Rail A 1 and Rail A 2, each followed by the phi
							// suffix, while a single-phase rail gets just Rail A.
							string phaseCountText = grc.NumberOfPhases > 1 ? string.Format(" {0}{1}", tCount, phi) : string.Empty;

							page.Name = string.Format("{0}{1}", grc.RailName, phaseCountText);

							PagePropertyBag pageBag = propReg.GetPageBag(page.PageRef);

							// The rail address is written only for rails with more than one phase;
							// single-phase pages keep their current value.
							if (grc.NumberOfPhases > 1)
							{
								pageBag.GetFieldValue(CltPmbusCommand.MFR_RAIL_ADDRESS_OBDEREN.Name).CurrentValue.ByteValue = grc.SevenBitRailAddress;
							}
						}
					}

					foreach (MultiphaseChipConfig cc in _chipConfigs)
					{
						// The address is set both on the Address object and through
						// Change7BitAddress, and both run for every chip config.
						cc.Chip.Address.SevenBitAddress = cc.ChipAddress;
						cc.Chip.Change7BitAddress(cc.ChipAddress);

						PagePropertyBag chipBag = propReg.GetChipBag(cc.Chip);

						// 3888-derived chips take a single phase value; other chips get angles and
						// max duty only when angles exist.
						if (chipBag.ChipInfo.IsDerivedFrom3888)
						{
							chipBag.SetChipPhaseValue(cc.ChipPhaseValue);
						}
						else
						{
							if (cc.PhaseAngles != null)
							{
								chipBag.SetPhaseAngles(cc.PhaseAngles, cc.MaxDuty);
							}
						}

						// For every chip config, the frequency is written by command byte as a
						// float of the kHz integer.
						chipBag.GetFieldValue((int)CltPmbusCommand.FREQUENCY_SWITCH.CommandByte).FloatVal = cc.FrequencyInkHz;
					}
				}
			}

			if (_railGroups.Count > 0)
			{
				ObjectFactory.GetInstance<IEventPublisher>().PublishEvent(new HierarchyChanged(ObjectFactory.GetInstance<IProjectHierarchy>()));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool HasAnyRailAddresses(IProjectHierarchy projectHierarchy, ProjectConfigState projectConfigState)
		{
			bool atLeastOneChipIsConfigured = false;

			foreach (IChip cc in projectHierarchy.AllChips)
			{
				if (cc.GetChipInfo.IsMultiphaseAvailable)
				{
					foreach (IDevicePage page in cc.DevicePages)
					{
						if (projectConfigState.GetBag(page.PageRef).GetFieldValue(CltPmbusCommand.MFR_RAIL_ADDRESS_OBDEREN.Name).CurrentValue.ByteValue != 128)
						{
							atLeastOneChipIsConfigured = true;
							break;
						}
					}
				}
			}

			return atLeastOneChipIsConfigured;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static MultiPhaseConfigState InferStateFromConfig(IProjectHierarchy projectHierarchy, ProjectConfigState projectConfigState, bool modifyExistingNames)
		{
			// Set by the mere presence of a multiphase-capable chip, so null is returned only when
			// there is none; capable chips without rail addresses still give a state with chip
			// configs and no rails.
			bool atLeastOneChipIsConfigured = false;
			Dictionary<byte, List<IDevicePage>> railsFound = new Dictionary<byte, List<IDevicePage>>();

			foreach (IChip cc in projectHierarchy.AllChips)
			{
				if (cc.GetChipInfo.IsMultiphaseAvailable)
				{
					atLeastOneChipIsConfigured = true;
					foreach (IDevicePage page in cc.DevicePages)
					{
						// A page on a multiphase-capable chip joins railsFound under its address;
						// the value 128 keeps it out of every group.
						byte railAddress = projectConfigState.GetBag(page.PageRef).GetFieldValue(CltPmbusCommand.MFR_RAIL_ADDRESS_OBDEREN.Name).CurrentValue.ByteValue;

						if (railAddress != 128)
						{
							if (!railsFound.ContainsKey(railAddress))
							{
								railsFound.Add(railAddress, new List<IDevicePage>());
							}

							railsFound[railAddress].Add(page);
						}
					}
				}
			}

			// Names already used by the project's current rail groups, so new proposals skip them.
			List<string> namesSoFar = new List<string>();

			if (projectConfigState.HasMultiphaseConfig)
			{
				foreach (MultiphaseRailGroup grc in projectConfigState.MultiphaseConfigState.RailGroups)
				{
					if (!namesSoFar.Contains(grc.RailName))
					{
						namesSoFar.Add(grc.RailName);
					}
				}
			}

			// First free letter from A upward. Example: with Rail A and Rail B taken, the first
			// proposal is Rail C.
			char startChar = 'A';
			string name = string.Format("Rail {0}",startChar);

			while (namesSoFar.Contains(name))
			{
				startChar++;
				name = string.Format("Rail {0}", startChar);
			}

			Trace.WriteLine(string.Format("Found a base rail name of {0} in a new multiphase state", name));

			List<MultiphaseRailGroup> rails = new List<MultiphaseRailGroup>();
			foreach (byte addr in railsFound.Keys)
			{
				MultiphaseRailGroup grc = MultiphaseRailGroup.CreateEmpty();
				// CreateEmpty's member list is cleared first, so only the pages found here become
				// members.
				grc.MemberChannels.Clear();
				grc.RailName = name;
				Trace.WriteLine(string.Format("Proposed rail {0} with name {1}",addr,grc.RailName));

				// when not modifying existing names and not loading a config

				if ( (!modifyExistingNames) &&
					 (projectConfigState.HasMultiphaseConfig) )
				{
					// search through the project for an existing rail with this
					// and get its Rail Name 
					bool atLeastOneFound = false;
					// Reuses the name of the first existing rail with the same address; without a
					// match the group keeps the proposed letter name.
					MultiphaseRailGroup railFound = null;
					foreach (MultiphaseRailGroup g in projectConfigState.MultiphaseConfigState.RailGroups)
					{
						if (g.SevenBitRailAddress == addr)
						{
							railFound = g;
							atLeastOneFound = true;
							break;
						}
					}

					if (atLeastOneFound)
					{
						grc.RailName = railFound.RailName;
						Trace.WriteLine(string.Format("Found existing rail {1} for address {0}", addr, grc.RailName));
					}
				}

				// Every page is numbered, even in a group of one page, unlike
				// CopyWizardSettingsToConfigState, which numbers only multiphase rails.
				int uCount = 1;
				foreach (IDevicePage page in railsFound[addr])
				{
					grc.MemberChannels.Add(page);
					page.Name = string.Format("{0} {1}{2}", grc.RailName, uCount, phi);
					Trace.WriteLine(string.Format("Named page {0}", page.Name));
					uCount++;
				}
				grc.ManagePhases = true;
				// The phase count is simply the number of pages sharing the address.
				grc.NumberOfPhases = railsFound[addr].Count;
				grc.SevenBitRailAddress = addr;
				grc.Hierarchy = projectHierarchy;

				rails.Add(grc);
				// The proposed name is used up only if this group took it; a group that reused an
				// existing rail's name leaves the letter free for the next group. Example: after
				// Rail C is used, with D taken elsewhere, the next proposal is Rail E.
				if (grc.RailName.Equals(name))
				{
					namesSoFar.Add(name);
					do
					{
						startChar++;
						name = string.Format("Rail {0}", startChar);
					} while (namesSoFar.Contains(name));
					Trace.WriteLine(string.Format("Found a base rail name of {0} in a new multiphase state", name));

				}
			}

			List<MultiphaseChipConfig> chipConfigs = new List<MultiphaseChipConfig>();

			// One chip config for each multiphase-capable chip in the hierarchy, whether or not it
			// belongs to any rail.
			foreach (IChip cc in projectHierarchy.AllChips)
			{
				if (cc.GetChipInfo.IsMultiphaseAvailable)
				{
					MultiphaseChipConfig ccfg = MultiphaseChipConfig.CreateFromChip(cc);
					chipConfigs.Add(ccfg);
				}
			}

			if (!atLeastOneChipIsConfigured)
				return null;

			// The object initializer sets the private fields directly; no binding rules are built
			// until BindingRules is read.
			return new MultiPhaseConfigState()
			{
				_railGroups = rails,
				_chipConfigs = chipConfigs
			};
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void addToSynchedFvps(string registerName, PagePropertyBag firstChipBag, List<IChip> chipGroup, IPagePropertyRegistry propReg, Dictionary<FieldValuePair, List<FieldValuePair>> listOfSyncedFvps)
		{
			List<FieldValuePair> syncedChipFvps = new List<FieldValuePair>();
			if (firstChipBag.HasFieldValue(registerName))
			{
				FieldValuePair primaryFvp = firstChipBag.GetFieldValue(registerName);

				foreach (IChip chip in chipGroup)
				{
					PagePropertyBag chipBag = propReg.GetChipBag(chip);
					if (chipBag.HasFieldValue(registerName))
					{
						syncedChipFvps.Add(chipBag.GetFieldValue(registerName));
					}
				}

				Trace.WriteLine(string.Format("Synchronized list for chip property {0}", primaryFvp.DisplayName));

				listOfSyncedFvps.Add(primaryFvp, syncedChipFvps);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void createBindingRules()
		{

			// The guard makes repeated calls harmless, which is why RebuildBindingRules must null
			// the list first.
			if (_bindingRules == null)
			{
				_bindingRules = new List<BindingRuleBase>();

				IPagePropertyRegistry propReg = ObjectFactory.GetInstance<IPagePropertyRegistry>();

				Dictionary<FieldValuePair, List<FieldValuePair>> globalSynchedChipFvps = new Dictionary<FieldValuePair, List<FieldValuePair>>();
				Dictionary<FieldValuePair, List<FieldValuePair>> voutMaxSynchedChipFvps = new Dictionary<FieldValuePair, List<FieldValuePair>>();
				Dictionary<FieldValuePair, List<FieldValuePair>> railAddressSynchedChipFvps = new Dictionary<FieldValuePair, List<FieldValuePair>>();
				Dictionary<FieldValuePair, List<FieldValuePair>> frequencySyncedChipFvps = new Dictionary<FieldValuePair, List<FieldValuePair>>();
				Dictionary<FieldValuePair, List<FieldValuePair>> pwmModeSyncedChipFvps = new Dictionary<FieldValuePair, List<FieldValuePair>>();
				Dictionary<FieldValuePair, List<FieldValuePair>> pwmSyncedChipFvps = new Dictionary<FieldValuePair, List<FieldValuePair>>();
				Dictionary<FieldValuePair, List<FieldValuePair>> pwmCompSyncedChipFvps = new Dictionary<FieldValuePair, List<FieldValuePair>>();
				Dictionary<FieldValuePair, List<FieldValuePair>> pwmPhaseSyncedChipFvps = new Dictionary<FieldValuePair, List<FieldValuePair>>();
				Dictionary<FieldValuePair, List<FieldValuePair>> allConfigSyncedChipFvps = new Dictionary<FieldValuePair, List<FieldValuePair>>();

				IProjectHierarchy hierarchy = ObjectFactory.GetInstance<IProjectHierarchy>();

				// now build all the fields that are ALWAYS the same again

				createNeverEditableRules(hierarchy, propReg);

				// Distinct channels and chips across all rails, used for the single-phase-only
				// rules.
				List<IDevicePage> allChannels = new List<IDevicePage>();
				List<IChip> allChips = new List<IChip>();

				foreach (MultiphaseRailGroup grc in _railGroups)
				{
					foreach (IDevicePage page in grc.MemberChannels)
					{
						if (!allChannels.Contains(page))
						{
							allChannels.Add(page);
						}

						if (!allChips.Contains(page.Chip))
						{
							allChips.Add(page.Chip);
						}
					}
				}

				createSinglePhaseOnlyEditableRules(allChips, allChannels, propReg);

				List<List<IChip>> chipGroupsForRail = new List<List<IChip>>();

				foreach (MultiphaseRailGroup grc in _railGroups)
				{
					// Per rail: the distinct chips in channel order. Each rail gets its own group
					// even when groups overlap; overlaps are merged later.
					bool somethingToSync = false;
					List<IChip> chipGroup = new List<IChip>();
					foreach (IDevicePage page in grc.MemberChannels)
					{
						if (!chipGroup.Contains(page.Chip))
						{
							chipGroup.Add(page.Chip);
						}
					}
					chipGroupsForRail.Add(chipGroup);

					foreach (IChip chip in chipGroup)
					{
						if (chip.GetChipInfo.VoutRangeIsGlobal)
						{
							somethingToSync = true;
						}
					}

					// Global VOUT range sync is added only if some chip in the rail has a global
					// range; the at-most-one-sync and fault-sharing rules are added for every
					// rail, including rails with one channel or none.
					if (somethingToSync)
					{
						_bindingRules.Add(new BindingRuleSyncGlobalVoutRangeAcrossList(grc));
					}

					_bindingRules.Add(new BindingRuleEnforceAtMostOneChipSyncEnabled(grc));

					_bindingRules.Add(new BindingRuleSyncFaultSharingPropagate(grc));
					_bindingRules.Add(new BindingRuleSyncFaultSharingResponse(grc));
				}



				// After merging, chips linked through shared rails form one group, so global
				// registers match across all of them.
				chipGroupsForRail = mergeChipGroups(chipGroupsForRail);

				// Now do the globally synced global sync registers

				foreach (List<IChip> chipGroup in chipGroupsForRail)
				{
					if (chipGroup.Count > 0)
					{
						PagePropertyBag firstChipBag = propReg.GetChipBag(chipGroup[0]);
						foreach (string registerName in globalSyncRegisters)
						{
							addToSynchedFvps(registerName, firstChipBag, chipGroup, propReg, globalSynchedChipFvps);
						}

						// These chip types also put the plain FREQUENCY_SWITCH into the global
						// sync lists; the chip-level pass below still gathers frequency separately
						// for the force-one-master rule.
						if ((firstChipBag.MfrType == eMfrType.Obderen3889) ||
							(firstChipBag.MfrType == eMfrType.Obderen7880) ||
							(firstChipBag.MfrType == eMfrType.Ltm4706) ||
							firstChipBag.ChipInfo.IsLT717x ||
							firstChipBag.ChipInfo.IsLT718x)
						{
							addToSynchedFvps(CltPmbusCommand.FREQUENCY_SWITCH.Name, firstChipBag, chipGroup, propReg, globalSynchedChipFvps);
						}
					}
				}

				// Now do the read-only full sync registers for Multiphase

				createAlwaysSyncedFieldRules(chipGroupsForRail, _railGroups, propReg);

				// Now do the on a per channel basis registers

				foreach (MultiphaseRailGroup grc in _railGroups)
				{
					// Per-channel pass: candidates come only from the first channel's bag, so in
					// this pass a register missing from that page is never synced for the rail.
					// Read-only, status and momentary values are skipped.
					if (grc.MemberChannels.Count > 0)
					{
						foreach (FieldValuePair primaryFvp in propReg.GetPageBag(grc.MemberChannels[0].PageRef).AllPageVals)
						{
							// filter for properties that should be synched
							if (!(primaryFvp.IsReadOnly || primaryFvp.IsStatus || primaryFvp.IsMomentary))
							{
								// Any PWM mode variant on the first page opens one group. For each
								// member page the first variant found, in the order below, is
								// taken, and the 3888 compensation, LT71xx channel config and sync
								// config values are gathered alongside it under the same key.
								if (primaryFvp.PmbusCommand.Equals(CltPmbusCommand.MFR_PWM_MODE_FENVANIX) ||
									primaryFvp.PmbusCommand.Equals(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3883) ||
									primaryFvp.PmbusCommand.Equals(CltPmbusCommand.MFR_PWM_MODE_LTM4676) ||
									primaryFvp.PmbusCommand.Equals(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3886) ||
									primaryFvp.PmbusCommand.Equals(CltPmbusCommand.MFR_PWM_MODE_OBDEREN7880) ||
									primaryFvp.PmbusCommand.Equals(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3889) ||
									primaryFvp.PmbusCommand.Equals(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3888) ||
									primaryFvp.PmbusCommand.Equals(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3884) ||
									primaryFvp.PmbusCommand.Equals(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3887) ||
									primaryFvp.PmbusCommand.Equals(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3882) ||
									primaryFvp.PmbusCommand.Equals(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3882_1) ||
									primaryFvp.PmbusCommand.Equals(CltPmbusCommand.MFR_PWM_MODE_LT7182S) ||
									primaryFvp.PmbusCommand.Equals(CltPmbusCommand.MFR_PWM_MODE_LT7184S) ||
									primaryFvp.PmbusCommand.Equals(CltPmbusCommand.MFR_PWM_MODE_LT717X) )
								{
									// we have a pwm mode field and we should create a fieldvaluepair list for it

									List<FieldValuePair> syncedFvps = new List<FieldValuePair>();
									List<FieldValuePair> syncedPwmCompFvps = new List<FieldValuePair>();
									List<FieldValuePair> syncedChanConfig717xFvps = new List<FieldValuePair>();
									List<FieldValuePair> syncedSyncConfig71xxFvps = new List<FieldValuePair>();

									foreach (IDevicePage page in grc.MemberChannels)
									{
										PagePropertyBag cpb = propReg.GetPageBag(page.PageRef);
										if ( cpb.HasFieldValue(CltPmbusCommand.MFR_PWM_COMP_OBDEREN3888.Name) )
										{
											syncedPwmCompFvps.Add(cpb.GetFieldValue(CltPmbusCommand.MFR_PWM_COMP_OBDEREN3888.Name));
										}

										if (cpb.HasFieldValue(CltPmbusCommand.MFR_CHAN_CONFIG_LT717X.Name))
										{
											syncedChanConfig717xFvps.Add(cpb.GetFieldValue(CltPmbusCommand.MFR_CHAN_CONFIG_LT717X.Name));
										}

										if (cpb.HasFieldValue(CltPmbusCommand.MFR_CHAN_CONFIG_LT718X.Name))
										{
											syncedChanConfig717xFvps.Add(cpb.GetFieldValue(CltPmbusCommand.MFR_CHAN_CONFIG_LT718X.Name));
										}

										if ( cpb.HasFieldValue( CltPmbusCommand.MFR_SYNC_CONFIG_LT71XX.Name ) )
										{
											syncedSyncConfig71xxFvps.Add(cpb.GetFieldValue(CltPmbusCommand.MFR_SYNC_CONFIG_LT71XX.Name));
										}


										if (cpb.HasFieldValue(CltPmbusCommand.MFR_PWM_MODE_FENVANIX.Name))
										{
											syncedFvps.Add(cpb.GetFieldValue(CltPmbusCommand.MFR_PWM_MODE_FENVANIX.Name));
										}
										else if (cpb.HasFieldValue(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3883.Name))
										{
											syncedFvps.Add(cpb.GetFieldValue(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3883.Name));
										}
										else if (cpb.HasFieldValue(CltPmbusCommand.MFR_PWM_MODE_LTM4676.Name))
										{
											syncedFvps.Add(cpb.GetFieldValue(CltPmbusCommand.MFR_PWM_MODE_LTM4676.Name));
										}
										else if (cpb.HasFieldValue(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3882.Name))
										{
											syncedFvps.Add(cpb.GetFieldValue(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3882.Name));
										}
										else if (cpb.HasFieldValue(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3882_1.Name))
										{
											syncedFvps.Add(cpb.GetFieldValue(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3882_1.Name));
										}
										else if (cpb.HasFieldValue(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3886.Name))
										{
											syncedFvps.Add(cpb.GetFieldValue(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3886.Name));
										}
										else if (cpb.HasFieldValue(CltPmbusCommand.MFR_PWM_MODE_OBDEREN7880.Name))
										{
											syncedFvps.Add(cpb.GetFieldValue(CltPmbusCommand.MFR_PWM_MODE_OBDEREN7880.Name));
										}
										else if (cpb.HasFieldValue(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3889.Name))
										{
											syncedFvps.Add(cpb.GetFieldValue(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3889.Name));
										}
										else if (cpb.HasFieldValue(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3884.Name))
										{
											syncedFvps.Add(cpb.GetFieldValue(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3884.Name));
										}
										else if (cpb.HasFieldValue(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3887.Name))
										{
											syncedFvps.Add(cpb.GetFieldValue(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3887.Name));
										}
										else if (cpb.HasFieldValue(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3888.Name))
										{
											syncedFvps.Add(cpb.GetFieldValue(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3888.Name));
										}
										else if (cpb.HasFieldValue(CltPmbusCommand.MFR_PWM_MODE_LT7182S.Name))
										{
											syncedFvps.Add(cpb.GetFieldValue(CltPmbusCommand.MFR_PWM_MODE_LT7182S.Name));
										}
										else if (cpb.HasFieldValue(CltPmbusCommand.MFR_PWM_MODE_LT7184S.Name))
										{
											syncedFvps.Add(cpb.GetFieldValue(CltPmbusCommand.MFR_PWM_MODE_LT7184S.Name));
										}
										else if (cpb.HasFieldValue(CltPmbusCommand.MFR_PWM_MODE_LT717X.Name))
										{
											syncedFvps.Add(cpb.GetFieldValue(CltPmbusCommand.MFR_PWM_MODE_LT717X.Name));
										}
									}

									// All four dictionaries get the same key together, which lets
									// the rule pass index the companion dictionaries without
									// checking.
									pwmModeSyncedChipFvps.Add(primaryFvp, syncedFvps);
									pwmCompSyncedChipFvps.Add(primaryFvp, syncedPwmCompFvps);
									pwmPhaseSyncedChipFvps.Add(primaryFvp, syncedChanConfig717xFvps);
									pwmSyncedChipFvps.Add(primaryFvp, syncedSyncConfig71xxFvps);
								}
								else if (primaryFvp.PmbusCommand.Equals(CltPmbusCommand.VOUT_MAX))
								{
									// VOUT_MAX gets its own list, so it becomes a VOUT max
									// synchronization rule rather than a plain one.
									List<FieldValuePair> syncedFvps = new List<FieldValuePair>();

									foreach (IDevicePage page in grc.MemberChannels)
									{
										PagePropertyBag cpb = propReg.GetPageBag(page.PageRef);
										if (cpb.HasFieldValue(primaryFvp.PmbusCommand.Name))
										{
											syncedFvps.Add(cpb.GetFieldValue(primaryFvp.PmbusCommand.Name));
										}
									}

									voutMaxSynchedChipFvps.Add(primaryFvp, syncedFvps);
								}
								else if (primaryFvp.PmbusCommand.Equals(CltPmbusCommand.MFR_RAIL_ADDRESS_OBDEREN))
								{
									// The members' rail address values become a rail-address sync
									// list.
									List<FieldValuePair> syncedFvps = new List<FieldValuePair>();

									foreach (IDevicePage page in grc.MemberChannels)
									{
										PagePropertyBag cpb = propReg.GetPageBag(page.PageRef);
										if (cpb.HasFieldValue(primaryFvp.PmbusCommand.Name))
										{
											syncedFvps.Add(cpb.GetFieldValue(primaryFvp.PmbusCommand.Name));
										}
									}

									if (!frequencySyncedChipFvps.ContainsKey(primaryFvp))
									{
										railAddressSynchedChipFvps.Add(primaryFvp, syncedFvps);
									}
								}
								else if (alwaysEditableFreelyVariableRegisters.Contains(primaryFvp.PmbusCommand.Name) &&
											(!(primaryFvp.PmbusCommand.Equals(CltPmbusCommand.IOUT_CAL_GAIN) ||
											   primaryFvp.PmbusCommand.Equals(CltPmbusCommand.IOUT_CAL_GAIN_GLOBAL) ||
											   primaryFvp.PmbusCommand.Equals(CltPmbusCommand.MFR_IOUT_CAL_GAIN_OBDEREN) ) ) )
								{
									// freely variable on each page, not synchronized
								}
								else
								{
									// Fallback: every other writable register on the first page is
									// synced across members unless it is in noSyncRegisters.
									// IOUT_CAL_GAIN and MFR_IOUT_CAL_GAIN_OBDEREN reach this point
									// despite being freely variable.
									if (!noSyncRegisters.Contains(primaryFvp.PmbusCommand))
									{
										// this should be synced and not covered above synchronization
										List<FieldValuePair> syncedFvps = new List<FieldValuePair>();

										foreach (IDevicePage page in grc.MemberChannels)
										{
											PagePropertyBag cpb = propReg.GetPageBag(page.PageRef);
											if (cpb.HasFieldValue(primaryFvp.PmbusCommand.Name))
											{
												syncedFvps.Add(cpb.GetFieldValue(primaryFvp.PmbusCommand.Name));
											}
										}

										// A key that is already present is logged and skipped,
										// because Add would throw.
										if (!globalSynchedChipFvps.ContainsKey(primaryFvp))
										{
											Trace.WriteLine(string.Format("Created synchroinzation list for {0}", primaryFvp.DisplayName));
											globalSynchedChipFvps.Add(primaryFvp, syncedFvps);
										}
										else
										{
											Trace.WriteLine(string.Format("DOUBLE SYNCHRONIZATION ATTEMPTED FOR {0}", primaryFvp.DisplayName));
										}
									}
								}
							}
						}
					}
				}

				// Now do the chip based registers

				foreach (MultiphaseRailGroup grc in _railGroups)
				{
					// Chip-level pass over the global values of the first member's chip, skipping
					// read-only, status, momentary and freely variable registers.
					if (grc.MemberChannels.Count > 0)
					{
						foreach (FieldValuePair primaryFvp in propReg.GetChipBag(grc.MemberChannels[0].Chip).AllGlobalVals)
						{
							// filter for properties that should be synched
							if (!(primaryFvp.IsReadOnly || primaryFvp.IsStatus || primaryFvp.IsMomentary) &&
								!alwaysEditableFreelyVariableRegisters.Contains(primaryFvp.PmbusCommand.Name))
							{
								// Matched on Command, not on the command object, so any chip's
								// frequency variant with that command code qualifies; values are
								// read by command code as well.
								if (primaryFvp.PmbusCommand.Command == CltPmbusCommand.FREQUENCY_SWITCH.Command)
								{
									// we have a frequency field and we should create a fieldvaluepair list for it

									List<FieldValuePair> syncedFvps = new List<FieldValuePair>();

									foreach (IChip chip in grc.UniqueMemberChips)
									{
										PagePropertyBag cpb = propReg.GetChipBag(chip);
										if (cpb.HasFieldValue(primaryFvp.PmbusCommand.Command))
										{
											syncedFvps.Add(cpb.GetFieldValue((int)primaryFvp.PmbusCommand.Command));
										}
									}

									// Only the first rail to reach a given key creates its entry.
									if (!frequencySyncedChipFvps.ContainsKey(primaryFvp))
									{
										frequencySyncedChipFvps.Add(primaryFvp, syncedFvps);
									}
								}
								else if (primaryFvp.PmbusCommand.Equals(CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN3882) ||
										 primaryFvp.PmbusCommand.Equals(CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN3886) ||
										 primaryFvp.PmbusCommand.Equals(CltPmbusCommand.MFR_CONFIG_ALL_LT717X) ||
										 primaryFvp.PmbusCommand.Equals(CltPmbusCommand.MFR_CONFIG_ALL_LT7182S))
								{
									// Any MFR_CONFIG_ALL variant on the first chip opens a group;
									// each member chip adds the first variant it has, in the order
									// below.
									List<FieldValuePair> syncedFvps = new List<FieldValuePair>();

									foreach (IChip chip in grc.UniqueMemberChips)
									{
										PagePropertyBag cpb = propReg.GetChipBag(chip);
										if (cpb.HasFieldValue(CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN3882.Name))
										{
											syncedFvps.Add(cpb.GetFieldValue(CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN3882.Name));
										}
										else  if (cpb.HasFieldValue(CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN3886.Name))
										{
											syncedFvps.Add(cpb.GetFieldValue(CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN3886.Name));
										}
										else if (cpb.HasFieldValue(CltPmbusCommand.MFR_CONFIG_ALL_LT717X.Name))
										{
											syncedFvps.Add(cpb.GetFieldValue(CltPmbusCommand.MFR_CONFIG_ALL_LT717X.Name));
										}
										else  if (cpb.HasFieldValue(CltPmbusCommand.MFR_CONFIG_ALL_LT7182S.Name))
										{
											syncedFvps.Add(cpb.GetFieldValue(CltPmbusCommand.MFR_CONFIG_ALL_LT7182S.Name));
										}
									}

									if (!allConfigSyncedChipFvps.ContainsKey(primaryFvp))
									{
										allConfigSyncedChipFvps.Add(primaryFvp, syncedFvps);
									}
								}
							}
						}
					}
				}

				// Rules are made from the dictionaries only now, after all lists are complete.
				foreach (KeyValuePair<FieldValuePair, List<FieldValuePair>> kvp in globalSynchedChipFvps)
				{
					BindingRuleGroupBase bindingRule = BindingRuleFactory.CreateSynchronizationList(kvp.Value);
					_bindingRules.Add(bindingRule);
				}

				foreach (KeyValuePair<FieldValuePair, List<FieldValuePair>> kvp in voutMaxSynchedChipFvps)
				{
					BindingRuleGroupBase bindingRule = BindingRuleFactory.CreateVoutMaxSynchronizationList(kvp.Value);
					_bindingRules.Add(bindingRule);
				}

				// Frequency lists become rules only when the key field's working modes ask for one
				// frequency master.
				foreach (KeyValuePair<FieldValuePair, List<FieldValuePair>> kvp in frequencySyncedChipFvps)
				{
					if ( kvp.Key.WorkingModes.ForceOneFrequencyMaster )
					{
						BindingRuleGroupBase bindingRule = BindingRuleFactory.CreateForceOneFrequencyMasterList(kvp.Value);
						_bindingRules.Add(bindingRule);
					}
				}

				foreach (KeyValuePair<FieldValuePair, List<FieldValuePair>> kvp in pwmModeSyncedChipFvps )
				{
					// LT718x chips and the listed LT717x types use their own PWM sync rule below.
					bool isLt71xxPwmSync = kvp.Key.WorkingModes.GetChipInfo.IsLT718x ||
						(kvp.Key.WorkingModes.GetChipInfo.MfrType == eMfrType.Lt7171) ||
						(kvp.Key.WorkingModes.GetChipInfo.MfrType == eMfrType.Lt7171_1) ||
						(kvp.Key.WorkingModes.GetChipInfo.MfrType == eMfrType.Lt7173);

					// A force-one-servo rule is added unless the key is in G-X voltage mode or is
					// LT71xx, and it can be added on top of the 3888 or generic rule.
					if ((!kvp.Key.WorkingModes.IsGxVoltageMode) && (!isLt71xxPwmSync))
					{ 
						BindingRuleBase bindingRule = BindingRuleFactory.CreateForceOneServoChannelList(kvp.Value);
						_bindingRules.Add(bindingRule);
					}

					// 3888-derived chips sync PWM mode together with the compensation values;
					// LT71xx chips add channel and sync config values and choose the 718x or 717x
					// factory; all others use the generic rule.
					if (kvp.Key.WorkingModes.GetChipInfo.IsDerivedFrom3888)
					{
						// A new list is built so that kvp.Value itself is not extended with the
						// companion fields.
						List<FieldValuePair> fieldPairs = new List<FieldValuePair>(kvp.Value);
						fieldPairs.AddRange(pwmCompSyncedChipFvps[kvp.Key]);

						BindingRuleBase bindingRule = BindingRuleFactory.CreateObderen3888PwmSyncChannelList(fieldPairs);
						_bindingRules.Add(bindingRule);

					}
					else if (isLt71xxPwmSync)
					{
						List<FieldValuePair> fieldPairs = new List<FieldValuePair>(kvp.Value);
						fieldPairs.AddRange(pwmPhaseSyncedChipFvps[kvp.Key]);
						fieldPairs.AddRange(pwmSyncedChipFvps[kvp.Key]);

						BindingRuleBase bindingRule = kvp.Key.WorkingModes.GetChipInfo.IsLT718x ? BindingRuleFactory.CreateLt7182SPwmSyncChannelList(fieldPairs) : BindingRuleFactory.CreateLt717xPwmSyncChannelList(fieldPairs);
						_bindingRules.Add(bindingRule);
					}
					else
					{
						BindingRuleBase bindingRule = BindingRuleFactory.CreateSyncPwmModeAllButServoChannelList(kvp.Value);
						_bindingRules.Add(bindingRule);
					}
				}

				foreach (KeyValuePair<FieldValuePair, List<FieldValuePair>> kvp in allConfigSyncedChipFvps)
				{
					// Lists whose key is not in G-X mode produce no rule.
					if (kvp.Key.WorkingModes.IsG2X)
					{
						// G-X behavior : sync everything but the sync bit, keep those per-channel

						BindingRuleBase bindingRule = BindingRuleFactory.BindingRuleSyncConfigAllExceptSyncBit(kvp.Value);
						_bindingRules.Add(bindingRule);
					}
				}

				// Each gathered rail-address list becomes one sync rule.
				foreach (KeyValuePair<FieldValuePair, List<FieldValuePair>> kvp in railAddressSynchedChipFvps)
				{
					BindingRuleGroupBase bindingRule = BindingRuleFactory.CreateSyncRailAddressChannelList(kvp.Value);
					_bindingRules.Add(bindingRule);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void createSinglePhaseOnlyEditableRules(List<IChip> multiphaseChips, List<IDevicePage> multiphaseChannels, IPagePropertyRegistry propReg)
		{
			foreach (IChip chip in multiphaseChips)
			{
				foreach (string registerName in multiphaseNeverEditableFields.Keys)
				{
					PagePropertyBag chipBag = propReg.GetChipBag(chip);

					if (chipBag.HasFieldValue(registerName))
					{
						FieldValuePair primaryFvp = chipBag.GetFieldValue(registerName);

						if (primaryFvp.PmbusCommand.Global)
						{
							foreach (BitFieldDefinition neverEditableField in multiphaseNeverEditableFields[registerName])
							{
								BindingRuleFactory.CreateFieldNeverEditableRule(primaryFvp, neverEditableField);
							}
						}
					}
				}
			}

			foreach (IDevicePage page in multiphaseChannels)
			{
				foreach (string registerName in multiphaseNeverEditableFields.Keys)
				{
					PagePropertyBag pageBag = propReg.GetPageBag(page.PageRef);

					if (pageBag.HasFieldValue(registerName))
					{
						FieldValuePair primaryFvp = pageBag.GetFieldValue(registerName);

						if (!primaryFvp.PmbusCommand.Global)
						{
							foreach (BitFieldDefinition neverEditableField in multiphaseNeverEditableFields[registerName])
							{
								BindingRuleFactory.CreateFieldNeverEditableRule(primaryFvp, neverEditableField);
							}
						}
					}
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void createNeverEditableRules(IProjectHierarchy hierarchy, IPagePropertyRegistry registry)
		{
			foreach (IChip chip in hierarchy.AllChips)
			{
				foreach (IDevicePage page in chip.DevicePages)
				{
					PagePropertyBag pageBag = registry.GetPageBag(page.PageRef);

					foreach (string registerName in neverEditableRegisters)
					{
						if (pageBag.HasFieldValue(registerName))
						{
							FieldValuePair primaryFvp = pageBag.GetFieldValue(registerName);
							BindingRuleManager.Instance.RegisterBindingRule(primaryFvp, BindingRuleFactory.CreateNeverEditableRule(primaryFvp));
						}
					}

					foreach (string registerName in neverEditableFields.Keys)
					{
						if (pageBag.HasFieldValue(registerName))
						{
							FieldValuePair primaryFvp = pageBag.GetFieldValue(registerName);

							foreach (BitFieldDefinition neverEditableField in neverEditableFields[registerName])
							{
								BindingRuleFactory.CreateFieldNeverEditableRule(primaryFvp, neverEditableField);
							}
						}
					}
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void createAlwaysSyncedFieldRules(List<List<IChip>> chipGroups, List<MultiphaseRailGroup> railGroups, IPagePropertyRegistry propReg)
		{
			foreach (MultiphaseRailGroup grc in railGroups)
			{
				if (grc.MemberChannels.Count > 1)
				{
					PagePropertyBag pageBag = propReg.GetPageBag(grc.MemberChannels[0].PageRef);

					foreach (string registerName in alwaysEditableFullySyncedFields.Keys)
					{
						if (pageBag.HasFieldValue(registerName) &&
							!pageBag.GetFieldValue(registerName).PmbusCommand.Global)
						{
							// Values from each member page that carries the register; pages
							// without it are left out.
							List<FieldValuePair> chipFvps = new List<FieldValuePair>();

							foreach (IDevicePage page in grc.MemberChannels)
							{
								PagePropertyBag chipPageBag = propReg.GetPageBag(page.PageRef);

								if (chipPageBag.HasFieldValue(registerName))
								{
									chipFvps.Add(chipPageBag.GetFieldValue(registerName));
								}
							}

							// One factory call per listed bit field, all using the same page list.
							foreach (BitFieldDefinition fieldDef in alwaysEditableFullySyncedFields[registerName])
							{
								BindingRuleFactory.CreateFieldAlwaysEditableFullySyncedRule(chipFvps, fieldDef);
							}
						}
					}
				}
			}

			if (chipGroups.Count > 0)
			{
				// bag ends up as the first chip of the last non-empty group, and that chip's
				// registers decide which global registers are handled for every group. Example:
				// groups {A}, {} and {C, D} use C's bag.
				PagePropertyBag bag = null;
				for (int idx = 0; idx < chipGroups.Count; idx++)
				{
					if (chipGroups[idx].Count > 0)
					{
						bag = propReg.GetChipBag(chipGroups[idx][0]);
					}
				}

				if (bag != null)
				{
					foreach (string registerName in alwaysEditableFullySyncedFields.Keys)
					{
						if (bag.HasFieldValue(registerName) &&
											  bag.GetFieldValue(registerName).PmbusCommand.Global)
						{
							// Each group gets its own list, and a group lacking the register
							// passes an empty list to the factory.
							foreach (List<IChip> chipSyncGroup in chipGroups)
							{
								List<FieldValuePair> chipFvps = new List<FieldValuePair>();

								foreach (IChip chip in chipSyncGroup)
								{
									PagePropertyBag chipPageBag = propReg.GetChipBag(chip);

									if (chipPageBag.HasFieldValue(registerName))
									{
										chipFvps.Add(chipPageBag.GetFieldValue(registerName));
									}
								}

								foreach (BitFieldDefinition fieldDef in alwaysEditableFullySyncedFields[registerName])
								{
									BindingRuleFactory.CreateFieldAlwaysEditableFullySyncedRule(chipFvps, fieldDef);
								}
							}
						}
					}
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private List<List<IChip>> mergeChipGroups(List<List<IChip>> groups)
		{
			// find groups with overlaps
			for (int i = 0; i < groups.Count; i++)
			{
				for (int j = 0; j < groups.Count; j++)
				{
					if (i != j)
					{
						bool needstoBemerged = false;

						foreach (IChip dp in groups[i])
						{
							if (groups[j].Contains(dp))
							{
								needstoBemerged = true;
								break;
							}
						}

						if (needstoBemerged)
						{
							return mergeChipGroups(mergeLists(groups, i, j));
						}
					}
				}
			}

			return groups;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private List<List<IChip>> mergeLists(List<List<IChip>> groups, int i, int j)
		{
			foreach (IChip page in groups[j])
			{
				if (!groups[i].Contains(page))
				{
					groups[i].Add(page);
				}
			}

			groups.Remove(groups[j]);

			return groups;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void consistentify(MultiPhaseConfigV3 configV3, ProjectConfig config)
		{
			// the goal is to take a (potentially) inconsistent
			// configuration combo and make it consistent by 
			// figuring out if the chips match the configuration
			// well enough to be remapped

			Dictionary<string, byte> chipNameGroupPortToDeviceAddress = new Dictionary<string, byte>();
			// The first entry wins when ids or addresses repeat.
			Dictionary<byte, string> deviceAddressToChipNameGroupPort = new Dictionary<byte, string>();

			foreach (MultiphaseChipConfigV3 ccc in configV3.ChipConfigsV3)
			{
				if (!chipNameGroupPortToDeviceAddress.ContainsKey(ccc.ChipId))
				{
					chipNameGroupPortToDeviceAddress.Add(ccc.ChipId, ccc.ChipAddress);
				}

				if (!deviceAddressToChipNameGroupPort.ContainsKey(ccc.ChipAddress))
				{
					deviceAddressToChipNameGroupPort.Add(ccc.ChipAddress, ccc.ChipId);
				}
			}

			Dictionary<byte, string> chipEnumeratedAddressToChipName = new Dictionary<byte, string>();
			Dictionary<string, string> chipEnumeratedOldNameToNewName = new Dictionary<string, string>();
			// Addresses of the chips actually present in the project file.
			List<byte> addressesInUse = new List<byte>();

			int uCount = 0;
			foreach (Linear.Common.ProjectConfig.V3.ChipConfig cc in config.ChipConfigs)
			{
				if (!chipEnumeratedAddressToChipName.ContainsKey(cc.SevenBitAddress))
				{
					chipEnumeratedAddressToChipName.Add(cc.SevenBitAddress, string.Format("ChipPort{0}ID", uCount));
				}
				uCount++;
				addressesInUse.Add(cc.SevenBitAddress);
			}


			// vCount is each V3 chip config's old index, wCount its new index among the kept ones.
			// Example: configs at 64, 65 and 66 with only 64 and 66 in the project map ChipPort0ID
			// to ChipPort0ID and ChipPort2ID to ChipPort1ID.
			int vCount = 0;
			int wCount = 0;

			foreach (MultiphaseChipConfigV3 ccc in configV3.ChipConfigsV3)
			{
				if (addressesInUse.Contains(ccc.ChipAddress))
				{
					chipEnumeratedOldNameToNewName.Add(string.Format("ChipPort{0}ID", vCount), string.Format("ChipPort{0}ID", wCount));
					wCount++;
				}
				vCount++;
			}


			// rewrite configV3 based on mappings
			// replace 
			//  * chip config list (both device addresses and channel names)
			//  * rail group names

			List<MultiphaseChipConfigV3> chipConfigV3 = new List<MultiphaseChipConfigV3>();

			foreach (MultiphaseChipConfigV3 ccc in configV3.ChipConfigsV3)
			{
				if (addressesInUse.Contains(ccc.ChipAddress))
				{
					// Kept chip configs are rebuilt with the new id and their other values
					// unchanged.
					MultiphaseChipConfigV3 newChipConfig = new MultiphaseChipConfigV3(chipEnumeratedOldNameToNewName[ccc.ChipId], ccc.ChipAddress, ccc.FrequencyInkHz, ccc.PhaseConfig, ccc.MaxDuty);
					chipConfigV3.Add(newChipConfig);
				}
			}

			List<MultiphaseRailGroupV3Config> railGroupV3Config = new List<MultiphaseRailGroupV3Config>();

			foreach (MultiphaseRailGroupV3Config rgc in configV3.RailGroupsV3Config)
			{
				bool allChipsAreFound = true;
				foreach (string namedButUnmappedChip in rgc.AllChipNames)
				{
					// A rail group survives only if every named chip's address is in the project.
					if (!addressesInUse.Contains(chipNameGroupPortToDeviceAddress[namedButUnmappedChip]))
					{
						// one of the chips stated in the rail group is not in the project, something is wrong
						allChipsAreFound = false;
						break;
					}
				}

				if (allChipsAreFound)
				{
					List<string> stepUpGroups = new List<string>();
					// Member entries have the form chipId:channel, separated by commas; the chip
					// id is trimmed and renamed, and the part after the colon is kept as it is.
					foreach (string stepUpString in rgc.MemberChannels.Split(','))
					{
						string[] x = stepUpString.Split(':');
						string s = string.Format("{0}:{1}", chipEnumeratedOldNameToNewName[x[0].Trim()], x[1]);
						stepUpGroups.Add(s);
					}
					string updatedMemberChannels = string.Join(",", stepUpGroups.ToArray());

					List<string> stepDownGroups = new List<string>();
					// A null or empty fault-sharing list becomes an empty string.
					if (!string.IsNullOrEmpty(rgc.FaultSharingMemberChannels))
					{
						foreach (string stepDownString in rgc.FaultSharingMemberChannels.Split(','))
						{
							string[] x = stepDownString.Split(':');

							string s = string.Format("{0}:{1}", chipEnumeratedOldNameToNewName[x[0].Trim()], x[1]);
							stepDownGroups.Add(s);
						}
					}
					string updatedFaultSharingMemberChannels = string.Join(",", stepDownGroups.ToArray());

					MultiphaseRailGroupV3Config updated = (new MultiphaseRailGroupV3Config(rgc.RailName, updatedMemberChannels,
																				 rgc.NumberOfPhases, rgc.ManagePhases,
																				 rgc.RailAddress, updatedFaultSharingMemberChannels));

					railGroupV3Config.Add(updated);
				}
			}

			// Both arrays are replaced on the caller's object.
			configV3.ChipConfigsV3 = chipConfigV3.ToArray();
			configV3.RailGroupsV3Config = railGroupV3Config.ToArray(); ;
		}
	}
}
