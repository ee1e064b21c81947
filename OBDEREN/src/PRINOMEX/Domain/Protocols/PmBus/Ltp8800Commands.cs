/*
 * Describes one PMBus power device to the rest of the tool: which commands it supports, their
 * datasheet names and default values, which status commands can be cleared, and the extra
 * property-grid attributes some commands carry. A single shared instance is built during static
 * initialization. Its constructor fills the command list, then copies attributes from the fields
 * of the nested customAttrs class into a per-command dictionary, matching each field to a command
 * by name. Datasheet names and defaults come from a RegularCommandsWithXmlDatasheetInfo built on
 * first use, which is given myCreateCommandInfo as a callback for the defaults table and
 * getVoutModeExponent for the VOUT_MODE exponent. The attribute type, the defaults table and the
 * exponent are all virtual, so a subclass can replace any of them.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;

using VisualHint.SmartPropertyGrid;   // for PropertyValidator stuff
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using static OBDEREN.PRINOMEX.Domain.Protocols.PmBus.FieldValuePair;
using OBDEREN.PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.Workspace;

namespace PRINOMEX.Domain.Protocols.PmBus {
	/// <summary>
	/// Callers reach this command set through Instance; the constructor is protected, so only a
	/// subclass can create another one.
	/// </summary>
	public class Ltp8800Commands : CommandsBase {
		/// <summary>
		/// Created during static initialization, so the whole constructor, including the reflection
		/// over customAttrs, runs the first time the type is touched; any exception there surfaces
		/// as a TypeInitializationException.
		/// </summary>
		private static Ltp8800Commands _instance = new Ltp8800Commands();
		/// <summary>
		/// setupDesignRules only clears this list, so DesignRules returns the same empty list
		/// object on every call.
		/// </summary>
		private List<DesignRuleCheckBase> _designRules;
		/// <summary>
		/// Filled once in the constructor, keyed by command; it holds only commands whose name
		/// matched a customAttrs field.
		/// </summary>
		protected Dictionary<CltPmbusCommand, Attribute[]> _customCommandAttributes;
		private List<CltPmbusCommand> _commands;
		/// <summary>
		/// Cache from customAttrs field name to that field's attributes, built on the first
		/// getCustomAttrs call and never rebuilt afterwards.
		/// </summary>
		private Dictionary<string, Attribute[]> _customAttrLookup;
		/// <summary>
		/// Stays null until datasheetInfo first runs; after that every datasheet lookup reuses this
		/// object.
		/// </summary>
		private RegularCommandsWithXmlDatasheetInfo _datasheetInfo;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected Ltp8800Commands() {
			_designRules = new List<DesignRuleCheckBase>();
			_customCommandAttributes = new Dictionary<CltPmbusCommand, Attribute[]>();
			_commands = new List<CltPmbusCommand>();
			setupDesignRules();

			// The following commands are supported from the "list of PMBus commands" (in order from that list)
			_commands.Add(CltPmbusCommand.OPERATION);
			_commands.Add(CltPmbusCommand.ON_OFF_CONFIG);
			_commands.Add(CltPmbusCommand.CLEAR_FAULTS);
			_commands.Add(CltPmbusCommand.WRITE_PROTECT);
			_commands.Add(CltPmbusCommand.CAPABILITY);
			_commands.Add(CltPmbusCommand.VOUT_MODE);
			_commands.Add(CltPmbusCommand.VOUT_COMMAND);
			_commands.Add(CltPmbusCommand.VOUT_MAX);
			_commands.Add(CltPmbusCommand.VOUT_TRANSITION_RATE);
			_commands.Add(CltPmbusCommand.VOUT_DROOP);
			_commands.Add(CltPmbusCommand.VOUT_SCALE_LOOP);
			_commands.Add(CltPmbusCommand.VOUT_SCALE_MONITOR);
			_commands.Add(CltPmbusCommand.VIN_ON);
			_commands.Add(CltPmbusCommand.VIN_OFF);
			_commands.Add(CltPmbusCommand.INTERLEAVE);
			_commands.Add(CltPmbusCommand.VOUT_OV_FAULT_LIMIT);
			_commands.Add(CltPmbusCommand.VOUT_OV_FAULT_RESPONSE);
			_commands.Add(CltPmbusCommand.VOUT_OV_WARN_LIMIT);
			_commands.Add(CltPmbusCommand.VOUT_UV_WARN_LIMIT);
			_commands.Add(CltPmbusCommand.VOUT_UV_FAULT_LIMIT);
			_commands.Add(CltPmbusCommand.VOUT_UV_FAULT_RESPONSE);
			_commands.Add(CltPmbusCommand.IOUT_OC_FAULT_LIMIT);
			_commands.Add(CltPmbusCommand.IOUT_OC_WARN_LIMIT);
			_commands.Add(CltPmbusCommand.IOUT_UC_FAULT_LIMIT);
			_commands.Add(CltPmbusCommand.IOUT_UC_FAULT_RESPONSE);
			_commands.Add(CltPmbusCommand.OT_WARN_LIMIT_GLOBAL);
			_commands.Add(CltPmbusCommand.VIN_OV_FAULT_LIMIT);
			_commands.Add(CltPmbusCommand.VIN_OV_FAULT_RESPONSE_GLOBAL);
			_commands.Add(CltPmbusCommand.VIN_UV_FAULT_LIMIT);
			_commands.Add(CltPmbusCommand.VIN_UV_FAULT_RESPONSE_GLOBAL);
			_commands.Add(CltPmbusCommand.IIN_OC_FAULT_LIMIT);
			_commands.Add(CltPmbusCommand.POWER_GOOD_ON);
			_commands.Add(CltPmbusCommand.POWER_GOOD_OFF);
			_commands.Add(CltPmbusCommand.TON_DELAY);
			_commands.Add(CltPmbusCommand.TON_RISE);
			_commands.Add(CltPmbusCommand.TON_MAX_FAULT_LIMIT);
			_commands.Add(CltPmbusCommand.TON_MAX_FAULT_RESPONSE);
			_commands.Add(CltPmbusCommand.TOFF_DELAY);
			_commands.Add(CltPmbusCommand.POUT_OP_FAULT_LIMIT);
			_commands.Add(CltPmbusCommand.POUT_OP_FAULT_RESPONSE);
			// Commands exposes entries in the order they are added here, and a List accepts the
			// same command twice, so keep entries unique when editing.
			_commands.Add(CltPmbusCommand.STATUS_BYTE);
			_commands.Add(CltPmbusCommand.STATUS_WORD);
			_commands.Add(CltPmbusCommand.STATUS_VOUT);
			_commands.Add(CltPmbusCommand.STATUS_IOUT);
			_commands.Add(CltPmbusCommand.STATUS_INPUT);
			_commands.Add(CltPmbusCommand.STATUS_TEMP_GLOBAL);
			_commands.Add(CltPmbusCommand.STATUS_CML);
			_commands.Add(CltPmbusCommand.STATUS_MFR_SPECIFIC_LTP88XX);
			_commands.Add(CltPmbusCommand.READ_VIN);
			_commands.Add(CltPmbusCommand.READ_IIN);
			_commands.Add(CltPmbusCommand.READ_VOUT);
			_commands.Add(CltPmbusCommand.READ_IOUT); //page0
			_commands.Add(CltPmbusCommand.READ_TEMPERATURE_2);  //page 2
			_commands.Add(CltPmbusCommand.READ_TEMPERATURE_3);  //page 2, Channel temperature can be read here
			_commands.Add(CltPmbusCommand.READ_DUTY_CYCLE);
			_commands.Add(CltPmbusCommand.READ_FREQUENCY);
			_commands.Add(CltPmbusCommand.READ_POUT);  //operational
			_commands.Add(CltPmbusCommand.PMBUS_REVISION);
			_commands.Add(CltPmbusCommand.MFR_ID);
			_commands.Add(CltPmbusCommand.MFR_MODEL);
			_commands.Add(CltPmbusCommand.MFR_REVISION);
			_commands.Add(CltPmbusCommand.MFR_LOCATION);
			_commands.Add(CltPmbusCommand.MFR_DATE);
			_commands.Add(CltPmbusCommand.MFR_SERIAL_LTP88XX);
			_commands.Add(CltPmbusCommand.IC_DEVICE_ID);
			_commands.Add(CltPmbusCommand.IC_DEVICE_REV);

			// following commands are from the PMB_Commands_1.1 PDF (they are in the order they appear in that document)
			_commands.Add(CltPmbusCommand.FAULT_WARN_LIST);
			_commands.Add(CltPmbusCommand.READ_VOUT_PERCENT);
			_commands.Add(CltPmbusCommand.MFR_NM_DIGFILT_LF_GAIN_SETTING_LTP88XX);
			_commands.Add(CltPmbusCommand.MFR_NM_DIGFILT_ZERO_SETTING_LTP88XX);
			_commands.Add(CltPmbusCommand.MFR_NM_DIGFILT_POLE_SETTING_LTP88XX);
			_commands.Add(CltPmbusCommand.MFR_NM_DIGFILT_HF_GAIN_SETTING_LTP88XX);
			_commands.Add(CltPmbusCommand.MFR_LLM_DIGFILT_LF_GAIN_SETTING_LTP88XX);
			_commands.Add(CltPmbusCommand.MFR_LLM_DIGFILT_ZERO_SETTING_LTP88XX);
			_commands.Add(CltPmbusCommand.MFR_LLM_DIGFILT_POLE_SETTING_LTP88XX);
			_commands.Add(CltPmbusCommand.MFR_LLM_DIGFILT_HF_GAIN_SETTING_LTP88XX);
			_commands.Add(CltPmbusCommand.MFR_SS_DIGFILT_LF_GAIN_SETTING_LTP88XX);
			_commands.Add(CltPmbusCommand.MFR_SS_DIGFILT_ZERO_SETTING_LTP88XX);
			_commands.Add(CltPmbusCommand.MFR_SS_DIGFILT_POLE_SETTING_LTP88XX);
			_commands.Add(CltPmbusCommand.MFR_SS_DIGFILT_HF_GAIN_SETTING_LTP88XX);
			_commands.Add(CltPmbusCommand.MFR_VOUT_OV_FAST_SETTING);
			_commands.Add(CltPmbusCommand.MFR_VOUT_OV_FAST_FAULT_RESPONSE);
			_commands.Add(CltPmbusCommand.MFR_DELAY_TIME_UNIT);
			_commands.Add(CltPmbusCommand.MFR_BLACKBOX_SETTING);
			_commands.Add(CltPmbusCommand.MFR_DEEP_LLM_DISABLE_SETTING);
			_commands.Add(CltPmbusCommand.MFR_SYNC_LTP88XX);
			_commands.Add(CltPmbusCommand.MFR_DOUBLE_UPD_RATE);
			_commands.Add(CltPmbusCommand.MFR_TSNS_SETTING);
			_commands.Add(CltPmbusCommand.MFR_SR_SETTING);
			_commands.Add(CltPmbusCommand.MFR_NOMINAL_TEMP_POLE);
			_commands.Add(CltPmbusCommand.MFR_LOW_TEMP_POLE);
			_commands.Add(CltPmbusCommand.MFR_STATUS_UNKNOWN_LTP88XX);
			_commands.Add(CltPmbusCommand.MFR_FIRST_FAULT_ID_LTP88XX);
			// Must run after the fields above are assigned because it fills
			// _customCommandAttributes. It also reads the virtual CustomAttrType, so a subclass
			// override runs here before the subclass's own constructor body and must not rely on
			// fields that body sets.
			addCustomCommandAttributes();
		}

		/// <summary>
		/// Each get creates a new mappings object, so two reads never return the same instance.
		/// </summary>
		public override LtProdMappingsBase LtProdMappings {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return new LtProdMappingsFenvanix(); }
		}

		/// <summary>
		/// Returns the shared list itself, so anything a caller adds to it is seen by every later
		/// caller.
		/// </summary>
		public override List<DesignRuleCheckBase> DesignRules {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _designRules; }
		}

		public override Dictionary<CltPmbusCommand, Attribute[]> CustomCommandAttributes {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _customCommandAttributes; }
		}

		public override List<CltPmbusCommand> Commands {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _commands; }
		}

		/// <summary>
		/// This constructs the static Ltp8800Commands only once.  The only way to get a 
		/// Ltp8800Commands is to use this.
		/// </summary>
		public static Ltp8800Commands Instance {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _instance; }
		}

		/// <summary>
		/// Type whose public fields addCustomCommandAttributes and getCustomAttrs scan; a subclass
		/// can return its own nested class here so that its field names map to a different set of
		/// attributes.
		/// </summary>
		protected virtual Type CustomAttrType {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return typeof(customAttrs); }
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override IClearableInfo GetClearableInfo(CltPmbusCommand cmd) {
			// Only these six status commands are clearable. Each gets a masked-write ClearableInfo
			// whose two numeric arguments are both 255 and whose target is the queried command's
			// own code. Every other command, including STATUS_BYTE and STATUS_WORD, yields null.
			if(cmd.Equals(CltPmbusCommand.STATUS_VOUT) ||
				cmd.Equals(CltPmbusCommand.STATUS_CML) ||
				cmd.Equals(CltPmbusCommand.STATUS_INPUT) ||
				cmd.Equals(CltPmbusCommand.STATUS_IOUT) ||
				cmd.Equals(CltPmbusCommand.STATUS_TEMP_PAGED) ||
				cmd.Equals(CltPmbusCommand.STATUS_MFR_SPECIFIC_LTP88XX)) {
				return new ClearableInfo(
					eClearMethod.MaskedWriteValue,
					255,
					255,
					cmd.Command);
			}

			// A null result tells the caller that the command has no clear behaviour on this
			// device.
			return null;
		}

		/// <summary>
		/// Looks up the attributes declared on the customAttrs field whose name matches the command name.
		/// </summary>
		/// <param name="cmd">The command for which we are looking for pmbus attributes</param>
		/// <returns>the attributes for the command specified, or null if none are declared</returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public Attribute[] getCustomAttrs(CltPmbusCommand cmd) {
			// The first call builds the cache from every public field of CustomAttrType. A field
			// with no attributes maps to an empty array, not null, so a null result below means
			// only that no field carries the command's name.
			if(_customAttrLookup == null) {
				_customAttrLookup = new Dictionary<string, Attribute[]>();
				foreach(System.Reflection.FieldInfo f in CustomAttrType.GetFields()) {
					_customAttrLookup.Add(f.Name, System.Attribute.GetCustomAttributes(f));
				}
			}

			// The lookup uses cmd.Name, so a field must be spelled exactly like the command's
			// Name; for example, the field TON_RISE matches a command whose Name is "TON_RISE".
			if(_customAttrLookup.ContainsKey(cmd.Name)) {
				return _customAttrLookup[cmd.Name];
			}

			return null;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override string GetDatasheetName(ushort cmd) {
			// Both GetDatasheetName overloads and getDefaultValue go through datasheetInfo(), so
			// whichever of them runs first builds the defaults table.
			return this.datasheetInfo().GetDatasheetName(cmd);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override PmBusDataValue getDefaultValue(PagePropertyBag bag, CltPmbusCommand cmd) {
			return this.datasheetInfo().GetDefaultValue(bag, cmd);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override string GetDatasheetName(CltPmbusCommand cmd) {
			return this.datasheetInfo().GetDatasheetName(cmd);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected virtual XmlDrivenCommandsBase datasheetInfo() {
			// Built only once. The exponent from getVoutModeExponent and the entries registered by
			// myCreateCommandInfo are fixed at this moment, so an override changes results only if
			// it is in place before the first lookup. myCreateCommandInfo is passed as a method
			// group, so a subclass override is the one that gets called.
			if(this._datasheetInfo == null) {
				this._datasheetInfo = new RegularCommandsWithXmlDatasheetInfo(
					this.myCreateCommandInfo, this,
					this.getVoutModeExponent());
			}

			return this._datasheetInfo;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected virtual int getVoutModeExponent() {
			// In the PMBus linear output-voltage format a mantissa is scaled by 2 to this power.
			// With -14, one step is 2^-14 V, about 61 µV, so a mantissa of 16384 reads as exactly
			// 1.0 V.
			return -14;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected virtual void myCreateCommandInfo(XmlDrivenCommandsBase cmds) {
			cmds.addDatasheetInfo((byte) 1, "OPERATION", 0x80);
			cmds.addDatasheetInfo((byte) 2, "ON_OFF_CONFIG", 0x1E);
			cmds.addDatasheetInfo((byte) 16, "VOUT_MAX", 0x0000);

			cmds.addDatasheetInfo((byte) 33, "TON_DELAY", 1.0);
            cmds.addDatasheetInfo((byte) 36, "TON_RISE", 2.75);
            cmds.addDatasheetInfo((byte) 39, "TOFF_DELAY", 0.25);
            cmds.addDatasheetInfo((byte) 40, "TOFF_FALL", 0.0);//toff fall

            // Entries whose name is a hex string are registered under that string as it stands,
            // not under a command name.
            cmds.addDatasheetInfo((byte) 41, "0xd2", 0.662109375);
            cmds.addDatasheetInfo((byte) 42, "0xd3", 0.662109375);

			// The 1000.0 default sits exactly at the top of the 48 to 1000 range that the
			// FREQUENCY_SWITCH validator in customAttrs allows.
			cmds.addDatasheetInfo((byte) 51, "FREQUENCY_SWITCH", 1000.0);//1000kHz Note: User should ensure that the max frequency for the chip is 1MHz

			cmds.addDatasheetInfo((byte) 53, "IOUT_OC_FAULT_LIMIT", 6.5); //This section differs from datasheet.
            // The warn limit of 6.0 stays below the fault limit of 6.5 registered just above, so a
            // warning is raised before a fault.
            cmds.addDatasheetInfo((byte) 54, "IOUT_OC_WARN_LIMIT", 6.0);
			cmds.addDatasheetInfo((byte) 55, "0x37", (ushort) 2);
            // The output-voltage limits keep the order UV fault 0.9 < UV warn 0.925 < OV warn
            // 1.075 < OV fault 1.1; keep that order when changing any one of them.
            cmds.addDatasheetInfo((byte) 64, "VOUT_OV_FAULT_LIMIT", 1.1);
            cmds.addDatasheetInfo((byte) 65, "VOUT_OV_FAULT_RESPONSE", 0x7A);
            cmds.addDatasheetInfo((byte) 66, "VOUT_OV_WARN_LIMIT", 1.075);
            cmds.addDatasheetInfo((byte) 67, "VOUT_UV_WARN_LIMIT", 0.925);
            cmds.addDatasheetInfo((byte) 68, "VOUT_UV_FAULT_LIMIT", 0.9);
            cmds.addDatasheetInfo((byte) 69, "VOUT_UV_FAULT_RESPONSE", 0xB8);//shutdown with no retry

            cmds.addDatasheetInfo((byte) 70, "OT_FAULT_LIMIT_GLOBAL", 29.75);
            cmds.addDatasheetInfo((byte) 74, "OT_WARN_LIMIT_GLOBAL", 20.0);
            cmds.addDatasheetInfo((byte) 75, "UT_FAULT_LIMIT_GLOBAL", 0.0);
            cmds.addDatasheetInfo((byte) 76, "UT_FAULT_RESPONSE_GLOBAL", 0xB8);

            cmds.addDatasheetInfo((byte) 81, "VIN_ON", 85.0);
            cmds.addDatasheetInfo((byte) 85, "VIN_OV_FAULT_LIMIT", 15.5);
            cmds.addDatasheetInfo((byte) 86, "VIN_OV_FAULT_RESPONSE_GLOBAL", 0x80);
            cmds.addDatasheetInfo((byte) 89, "POWER_GOOD_ON", 3.25);
            cmds.addDatasheetInfo((byte) 90, "POWER_GOOD_OFF", 0x3A);
            cmds.addDatasheetInfo((byte) 91, "TON_MAX_FAULT_LIMIT", 10.0);
            cmds.addDatasheetInfo((byte) 94, "MFR_PSYSSCALE", 0.0);
            cmds.addDatasheetInfo((byte) 95, "MFR_IIN_CAL_GAIN_TC", 0.0);
            cmds.addDatasheetInfo((byte) 96, "MFR_IOUT_CAL_GAIN_TC", 0.0);
			cmds.addDatasheetInfo((byte) 97, "MFR_I2C_TIMEOUT", 8.0);
			cmds.addDatasheetInfo((byte) 98, "0x62", 10.0);
			cmds.addDatasheetInfo((byte) 99, "MFR_SR_SETTING", 0xB8);
			cmds.addDatasheetInfo((byte) 100, "MFR_STATUS_UNKNOWN_LTP88XX", 0.0);

			cmds.addDatasheetInfo((byte) 104, "READ_FREQUENCY", 1000.0);

			cmds.addDatasheetInfo((byte) 105, "MFR_INIT_LLM_LF_GAIN_SETTING_LTP88XX", 0x39);

			// From here the first argument is a code such as 0xFE01, which does not fit in a byte,
			// so a different addDatasheetInfo overload from the byte-indexed entries above is
			// chosen.
			cmds.addDatasheetInfo(0xFE01, "MFR_NM_DIGFILT_LF_GAIN_SETTING_LTP88XX_P0", 2);
			cmds.addDatasheetInfo(0xFE02, "MFR_NM_DIGFILT_ZERO_SETTING_LTP88XX_P0", 0xE2);
			cmds.addDatasheetInfo(0xFE03, "MFR_NM_DIGFILT_POLE_SETTING_LTP88XX_P0", 0xBC);
			cmds.addDatasheetInfo(0xFE04, "MFR_NM_DIGFILT_HF_GAIN_SETTING_LTP88XX_P0", 0x26);
			cmds.addDatasheetInfo(0xFE05, "MFR_LLM_DIGFILT_LF_GAIN_SETTING_LTP88XX_P0", 2);
			cmds.addDatasheetInfo(0xFE06, "MFR_LLM_DIGFILT_ZERO_SETTING_LTP88XX_P0", 0xF0);
			cmds.addDatasheetInfo(0xFE07, "MFR_LLM_DIGFILT_POLE_SETTING_LTP88XX_P0", 0xBD);
			cmds.addDatasheetInfo(0xFE08, "MFR_LLM_DIGFILT_HF_GAIN_SETTING_LTP88XX_P0", 0x48);
			cmds.addDatasheetInfo(0xFE09, "MFR_SS_DIGFILT_LF_GAIN_SETTING_LTP88XX_P0", 2);
			cmds.addDatasheetInfo(0xFE0A, "MFR_SS_DIGFILT_ZERO_SETTING_LTP88XX_P0", 0xF0);
			cmds.addDatasheetInfo(0xFE0B, "MFR_SS_DIGFILT_POLE_SETTING_LTP88XX_P0", 0xBD);
			cmds.addDatasheetInfo(0xFE0C, "MFR_SS_DIGFILT_HF_GAIN_SETTING_LTP88XX_P0", 0x48);

			cmds.addDatasheetInfo(0xFE2F, "MFR_VOUT_OV_FAST_SETTING", 0x80);
			cmds.addDatasheetInfo(0xFE34, "MFR_VOUT_OV_FAST_FAULT_RESPONSE", 0xB9);

			cmds.addDatasheetInfo(0xFE48, "MFR_BLACKBOX_SETTING", 1);
			cmds.addDatasheetInfo(0xFE4C, "MFR_DEEP_LLM_DISABLE_SETTING", 0x38);
			
			cmds.addDatasheetInfo(0xFE55, "MFR_SYNC_LTP88XX", 0x04);
			cmds.addDatasheetInfo(0xFE57, "MFR_DOUBLE_UPD_RATE", 0xE6);
			cmds.addDatasheetInfo(0xFE5A, "MFR_TSNS_SETTING", 0x0D);

			// These ushort casts select the same overload as the (ushort) 2 entry above, rather
			// than the int overload used by the neighbouring settings.
			cmds.addDatasheetInfo(0xFE5F, "MFR_NOMINAL_TEMP_POLE", (ushort) 0x30);
			cmds.addDatasheetInfo(0xFE60, "MFR_LOW_TEMP_POLE", (ushort) 0);

			cmds.addDatasheetInfo(0xFE61, "MFR_STATUS_UNKNOWN_LTP88XX", (ushort) 0);

		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void setupDesignRules() {
			// Clears the list and adds nothing, so this device has no design-rule checks; any
			// rules for it would be added after the Clear.
			_designRules.Clear();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void addCustomCommandAttributes() {
			//retrieve the CltPmbusCommands from all fields in the custom attributes class
			foreach(System.Reflection.FieldInfo f in CustomAttrType.GetFields()) {
				copyCustomAttrs(CltPmbusCommand.GetCommand(f.Name));
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void copyCustomAttrs(CltPmbusCommand cmd) {
			// The first call here also builds _customAttrLookup, so the constructor fills that
			// cache as a side effect.
			Attribute[] attrs = getCustomAttrs(cmd);
			if(attrs != null) {
				// Dictionary.Add throws when the key already exists, so two fields that resolve to
				// the same command would make construction, and with it type initialization, fail.
				_customCommandAttributes.Add(cmd, attrs);
			}
		}

		/// <summary>
		/// Never given values: only its field names and the attributes on them are read, by
		/// reflection. Each field name must equal a command's Name for its attributes to apply.
		/// </summary>
		protected static class customAttrs {
			[Description("Output voltage format control.  With the FENVANIX the VOUT_MODE exponent is fixed at -12.  This will change at a later date to -13")]
			public static Object VOUT_MODE;
			/// <summary>
			/// PropertyValidatorMinMax bounds are passed as floats; here they allow 0 to 1023, the
			/// same range the description states.
			/// </summary>
			[
			Description("The amount of time, in milliseconds, from when a start condition is received until the output voltage starts to rise.  The value" +
			" will be rounded down to the nearest millisecond.  Valid values range from 0ms to 1023ms."),
			PropertyValidator(typeof(PropertyValidatorMinMax), new object[] { 0f, 1023f })
			]
			public static Object TON_DELAY;

			[
			 Description("The amount of time, in milliseconds, from when a stop condition is received until the device stops transferring energy to the output." +
			"  The value will be rounded down to the nearest millisecond.  Valid values range from 0ms to 1023ms."),
			 PropertyValidator(typeof(PropertyValidatorMinMax), new object[] { 0f, 1023f })
			]
			public static Object TOFF_DELAY;

			[Description("Sets an upper limit on how long the unit can attempt to power down the output without reaching 12.5% of the output voltage programmed at the time the unit is turned off." +
			"  A value of 7fff means that there is no limit and that the unit waits indefinitely for the output voltage to decay."),
			PropertyValidator(typeof(PropertyValidatorMinMax), new object[] { 0f, 8000f })]
			public static Object TOFF_MAX_WARN_LIMIT;

			/// <summary>
			/// The upper bound of 65535e15 is far above the 6.5 default registered for this
			/// command, so the lower bound of 0 is the one that limits entries.
			/// </summary>
			[PropertyValidator(typeof(PropertyValidatorMinMax), new object[] { 0f, 65535e15f })]
			public static Object IOUT_OC_FAULT_LIMIT;

			[PropertyValidator(typeof(PropertyValidatorMinMax), new object[] { 48f, 1000f })]
			public static Object FREQUENCY_SWITCH;
			/// <summary>
			/// This field and the next carry radio-button look-and-feel attributes but no validator
			/// or description.
			/// </summary>
			[PropertyFeel ( "radiobutton" )]
			[PropertyLook ( typeof(PropertyRadioButtonLook) )]
			public static Object FREQUENCY_SWITCH_OBDEREN3886;
			[PropertyFeel ( "radiobutton" )]
			[PropertyLook ( typeof(PropertyRadioButtonLook) )]
			public static Object FREQUENCY_SWITCH_OBDEREN3887;

			[
			 Description("The OPERATION command is used to turn the unit on and off in " +
			 "conjunction with the input from the RUN* pins. It is also used to cause " +
			 "the unit to set the output voltage to the upper or lower MARGIN VOLTAGEs. " +
			 "The unit stays in the commanded operating mode until a subsequent OPERATION " +
			 "command or change in the state of the RUN* pin instructs the device to " +
			 "change to another mode")
			]
			public static Object OPERATION; //allowed values for control pins

			[PropertyValidator(typeof(PropertyValidatorMinMax), new object[] { .1f, 14f })]
			public static Object VOUT_COMMAND; //# DaC VLSB is every 62.5uV

			[PropertyValidator(typeof(PropertyValidatorMinMax), new object[] { .5f, 60f })]
			public static Object VOUT_MAX;//Datasheet says 13.9933V

				[PropertyValidator(typeof(PropertyValidatorMinMax), new object[] { 0f, 8000f })]
			public static Object TON_MAX_FAULT_LIMIT;

			/// <summary>
			/// The 2.75 default registered for TON_RISE lies inside this 0 to 1300 range.
			/// </summary>
			[PropertyValidator(typeof(PropertyValidatorMinMax), new object[] { 0f, 1300f })]
			public static Object TON_RISE;  //The valid input range is from 0 to 1300ms

			/// <summary>
			/// The validator's 0.25 lower bound matches the minimum fall time the description
			/// states. The registered TOFF_FALL default of 0.0 is below that bound, and per the
			/// description such a value gives a 0.25 ms ramp.
			/// </summary>
			[
			 Description("The TOFF_FALL command sets the time, in milliseconds, " +
				 "from the end of the turn-off delay time until the output voltage\r\n" +
				 "is commanded to zero. It is the ramp time of the VOUT DAC. " +
				 "When the VOUT DAC is zero, the part will three-state.<br/>\r\n" +
				 "The part will maintain the mode of operation programmed. " +
				 "For defined TOFF_FALL times, the user should set the part\r\n" +
				 "to continuous conduction mode. Loading the max value indicates " +
				 "the part will ramp down at the slowest possible rate.\r\n" +
				 "The minimum supported fall time is 0.25ms. A value less than 0.25ms " +
				 "will result in a 0.25ms ramp. The maximum\r\n" +
				 "fall time is 1.3 seconds.<br/>\r\n" +
				 "In discontinuous conduction mode, the controller will not draw current " +
				 "from the load and the fall time will be set by\r\n" +
				 "the output capacitance and load current."),
			 PropertyValidator(typeof(PropertyValidatorMinMax), new object[] { 0.25f, 1300f })
			]
			public static Object TOFF_FALL; //The valid input range is 0.25 to 1300ms

			/// <summary>
			/// These three limit fields share one Category heading in the property grid.
			/// </summary>
			[Category("External Temperature Commands and Limits")]
			public static Object OT_FAULT_LIMIT_GLOBAL;
			[Category("External Temperature Commands and Limits")]
			public static Object OT_WARN_LIMIT_GLOBAL;
			[Category("External Temperature Commands and Limits")]
			public static Object UT_FAULT_LIMIT_GLOBAL;

			/// <summary>
			/// The two response fields carry their own Category, and through SecondCategory they
			/// also name the external-temperature limits heading used above.
			/// </summary>
			[SecondCategory(new string[1] { "External Temperature Commands and Limits" })]
			[Category("Fault Responses -- External Temperature")]
			public static Object UT_FAULT_RESPONSE_GLOBAL;

			[Category("Fault Responses -- External Temperature")]
			[SecondCategory(new string[1] { "External Temperature Commands and Limits" })]
			public static Object OT_FAULT_RESPONSE_GLOBAL;
		}
	}
}
