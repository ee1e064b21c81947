/*
 * Maps PMBus command codes to LTProd command names, building the lookup table once, on the first
 * query. The base class owns the dictionary and asks a subclass to fill it through
 * AddCommandsToDictionary; GetCommandInfo then answers each later query from that table. The
 * Fenvanix mapping reads a fixed command set and rewrites some names as it goes. The other mapping
 * copies names unchanged from a command set passed to its constructor. In both, the first entry
 * for a code wins, except where replaceDictionary overwrites it.
 */
using System;
using System.Collections.Generic;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Domain.Protocols;

namespace OBDEREN.PRINOMEX.Workspace
{
	public class LtProdCommandInfo
	{
		private int _commandByte;
		private string _ltProdCommandName;

		public LtProdCommandInfo(int commandByte, string ltProdCommandName)
		{
			_commandByte = commandByte;
			_ltProdCommandName = ltProdCommandName;
		}

		public int CommandByte { get { return _commandByte; } }
		public string LtProdCommandName { get { return _ltProdCommandName; } set { _ltProdCommandName = value; } }
	}

	public abstract class LtProdMappingsBase
	{
		/// <summary>
		/// Stays null until the first GetCommandInfo call fills it.
		/// </summary>
		protected Dictionary<int, LtProdCommandInfo> _comandInfo;

		protected abstract void AddCommandsToDictionary(Dictionary<int, LtProdCommandInfo> dictionary);

		/// <summary>
		/// Returns null for a code the table lacks, so callers must check the result.
		/// </summary>
		public LtProdCommandInfo GetCommandInfo(int commandCode)
		{
			if (_comandInfo == null)
			{
				_comandInfo = new Dictionary<int, LtProdCommandInfo>();
				AddCommandsToDictionary(_comandInfo);
			}
			if (!_comandInfo.ContainsKey(commandCode))
				return null;
			return _comandInfo[commandCode];
		}

		/// <summary>
		/// Adds one entry per distinct code; a later command that repeats a code is skipped.
		/// </summary>
		protected void AddFromCommandList(List<CltPmbusCommand> commands, Dictionary<int, LtProdCommandInfo> dictionary)
		{
			foreach (var cmd in commands)
			{
				if (!dictionary.ContainsKey(cmd.Command))
				{
					dictionary.Add(cmd.Command, new LtProdCommandInfo(cmd.Command, cmd.Name));
				}
			}
		}
	}

	public class LtProdMappingsFenvanix : LtProdMappingsBase
	{
		protected void addDictionary(Dictionary<int, LtProdCommandInfo> dictionary, CltPmbusCommand cmd, string name)
		{
			if (!dictionary.ContainsKey(cmd.Command))
			{
				dictionary.Add(cmd.Command, new LtProdCommandInfo(cmd.Command, name));
			}
		}

		protected override void AddCommandsToDictionary(Dictionary<int, LtProdCommandInfo> dictionary)
		{
			var details = global::PRINOMEX.Domain.Protocols.PmBus.FenvanixRev20Commands.Instance.Commands;
			foreach (var item in details)
			{
				string name = item.Name;
				// Trims a trailing marker, so "X__LTPSTATUS" becomes "X". Names ending "__DEFAULT"
				// instead gain a suffix, so "Y__DEFAULT" becomes "Y__DEFAULT_REFRESH".
				if (name.EndsWith("__LTPPLUGGED"))
				{
					name = name.Substring(0, name.IndexOf("__LTPPLUGGED"));
				}
				if (name.EndsWith("__LTPSTATUS"))
				{
					name = name.Substring(0, name.IndexOf("__LTPSTATUS"));
				}
				if (name.EndsWith("__DEFAULT"))
				{
					name += "_REFRESH";
				}
				// Every variant starting with this prefix maps to the bare name. addDictionary
				// keeps the first one, so any code met later is ignored.
				if (name.StartsWith("WR_RESTORE_USER_ALL"))
				{
					name = "WR_RESTORE_USER_ALL";
				}
				addDictionary(dictionary, item, name);
				// These run on every pass, so after the first item the two codes hold these exact
				// names. When their own items come up later, addDictionary skips them because the
				// codes are already present.
				replaceDictionary(dictionary, PRINOMEX.Domain.Protocols.PmBus.CltPmbusCommand.MFR_IOUT_CAL_GAIN_TC, "MFR_IOUT_CAL_GAIN_TC");
				replaceDictionary(dictionary, PRINOMEX.Domain.Protocols.PmBus.CltPmbusCommand.MFR_TEMP_1_GAIN, "MFR_TEMP_1_GAIN");
			}
		}

		protected void replaceDictionary(Dictionary<int, LtProdCommandInfo> dictionary, CltPmbusCommand cmd, string name)
		{
			// Unlike addDictionary, this inserts or overwrites.
			dictionary[cmd.Command] = new LtProdCommandInfo(cmd.Command, name);
		}
	}

	public class LtProdMappingsFromComandsBase : LtProdMappingsBase
	{
		private global::PRINOMEX.Domain.Protocols.PmBus.CommandsBase _commands;

		/// <summary>
		/// The command set is only read on the first GetCommandInfo call, not here.
		/// </summary>
		public LtProdMappingsFromComandsBase(global::PRINOMEX.Domain.Protocols.PmBus.CommandsBase commands)
		{
			_commands = commands;
		}

		/// <summary>
		/// Being private, this keeps other code from creating the mapping without a command set.
		/// </summary>
		private LtProdMappingsFromComandsBase()
		{
		}

		protected override void AddCommandsToDictionary(Dictionary<int, LtProdCommandInfo> dictionary)
		{
			AddFromCommandList(_commands.Commands, dictionary);
		}
	}

}
