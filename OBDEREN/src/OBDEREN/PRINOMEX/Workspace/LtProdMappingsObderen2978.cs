/*
 * Fills a command table for one device: the override passes each CltPmbusCommand it supports, with
 * a readable label, to a private helper that adds one entry keyed by the command's integer Command
 * value. The caller supplies the dictionary and owns it. This class keeps no state of its own and
 * only adds to what it is given. Because every entry goes in through Dictionary.Add, a code
 * already present makes the fill stop with an ArgumentException, leaving the entries before it in
 * place and none after it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.Workspace
{
	/// <summary>
	/// A subclass of LtProdMappingsBase whose only behavior is the AddCommandsToDictionary
	/// override. The set of codes and labels is fixed in source, so supporting another command
	/// means adding one more helper call below.
	/// </summary>
	public class LtProdMappingsObderen2978 : LtProdMappingsBase
	{
		/// <summary>
		/// With NoInlining on both this method and addDictionary, each stays its own frame in a
		/// stack trace, so an exception from a duplicate code shows both this override and the
		/// helper.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void AddCommandsToDictionary(Dictionary<int, LtProdCommandInfo> dictionary)
		{
			// Calls run top to bottom and each adds exactly one entry, so the dictionary grows by
			// one per line. The first duplicate Command value in this list, or one already in the
			// caller's dictionary, throws and ends the fill there.
			addDictionary(dictionary, CltPmbusCommand.PAGE, "Select Rail");
			addDictionary(dictionary, CltPmbusCommand.OPERATION, "Enable Output (ON or OFF)");
			addDictionary(dictionary, CltPmbusCommand.ON_OFF_CONFIG, "Set Turn ON and OFF Configuration");
			addDictionary(dictionary, CltPmbusCommand.CLEAR_FAULTS, "Clear Faults");
			addDictionary(dictionary, CltPmbusCommand.WRITE_PROTECT, "Write Protect");
			addDictionary(dictionary, CltPmbusCommand.STORE_USER_ALL, "Store EEPROM");
			addDictionary(dictionary, CltPmbusCommand.RESTORE_USER_ALL, "Restore EEPROM");
			addDictionary(dictionary, CltPmbusCommand.CAPABILITY, "Check PMBus Capability");
			addDictionary(dictionary, CltPmbusCommand.VOUT_MODE, "Vout Mode");
			addDictionary(dictionary, CltPmbusCommand.VOUT_COMMAND, "Set Voltage");
			addDictionary(dictionary, CltPmbusCommand.VOUT_MAX, "Maximum Output Voltage Limit");
			addDictionary(dictionary, CltPmbusCommand.VOUT_MARGIN_HIGH, "Set +Margin");
			addDictionary(dictionary, CltPmbusCommand.VOUT_MARGIN_LOW, "Set -Margin");
			addDictionary(dictionary, CltPmbusCommand.VIN_ON, "Input UVLO Turn ON Threshold");
			addDictionary(dictionary, CltPmbusCommand.VIN_OFF, "Input UVLO Turn OFF Threshold");
			// Fault limits and their response commands are separate entries with separate codes. A
			// response label names its limit only as text, and nothing here links the two entries.
			addDictionary(dictionary, CltPmbusCommand.VOUT_OV_FAULT_LIMIT, "Vout Overvoltage Protection Fault Threshold");
			addDictionary(dictionary, CltPmbusCommand.VOUT_OV_FAULT_RESPONSE, "Action Taken When VOUT_OV_FAULT_LIMIT is Exceeded");
			addDictionary(dictionary, CltPmbusCommand.VOUT_OV_WARN_LIMIT, "Vout Overvoltage Warning Threshold");
			addDictionary(dictionary, CltPmbusCommand.VOUT_UV_WARN_LIMIT, "Vout Undervoltage Warning Threshold");
			addDictionary(dictionary, CltPmbusCommand.VOUT_UV_FAULT_LIMIT, "Vout Undervoltage Protection Fault Threshold");
			addDictionary(dictionary, CltPmbusCommand.VOUT_UV_FAULT_RESPONSE, "Action Taken When VOUT_UV_FAULT_LIMIT is Exceeded");
			addDictionary(dictionary, CltPmbusCommand.OT_FAULT_LIMIT_GLOBAL, "OverTemperature Fault Threshold");
			addDictionary(dictionary, CltPmbusCommand.OT_FAULT_RESPONSE_GLOBAL, "Action Taken When OT_FAULT_LIMIT is Exceeded");
			addDictionary(dictionary, CltPmbusCommand.OT_WARN_LIMIT_GLOBAL, "OverTemperature Warning Threshold");
			addDictionary(dictionary, CltPmbusCommand.UT_WARN_LIMIT_GLOBAL, "UnderTemperature Warning Threshold");
			addDictionary(dictionary, CltPmbusCommand.UT_FAULT_LIMIT_GLOBAL, "Under Temperature Fault Threshold");
			addDictionary(dictionary, CltPmbusCommand.UT_FAULT_RESPONSE_GLOBAL, "Action Taken When UT_FAULT_LIMIT is Exceeded");
			addDictionary(dictionary, CltPmbusCommand.VIN_OV_FAULT_LIMIT, "Vin Overvoltage Fault Threshold");
			addDictionary(dictionary, CltPmbusCommand.VIN_OV_FAULT_RESPONSE_GLOBAL, "Action Taken When Vin OV threshold is Exceeded");
			addDictionary(dictionary, CltPmbusCommand.VIN_OV_WARN_LIMIT, "Vin OV WARN Threshold");
			addDictionary(dictionary, CltPmbusCommand.VIN_UV_WARN_LIMIT, "Vin UV WARN Threshold");
			addDictionary(dictionary, CltPmbusCommand.VIN_UV_FAULT_LIMIT, "Vin UV FAULT Threshold");
			addDictionary(dictionary, CltPmbusCommand.VIN_UV_FAULT_RESPONSE_GLOBAL, "Action Taken When Vin UV threshold is Exceeded");
			addDictionary(dictionary, CltPmbusCommand.POWER_GOOD_ON, "Power Good ON");
			addDictionary(dictionary, CltPmbusCommand.POWER_GOOD_OFF, "Power Good OFF");
			addDictionary(dictionary, CltPmbusCommand.TON_DELAY, "Delay Time: From enable to turn on");
			addDictionary(dictionary, CltPmbusCommand.TON_RISE, "Vout Turn ON Rise Time");
			addDictionary(dictionary, CltPmbusCommand.TON_MAX_FAULT_LIMIT, "Time for Output to Turn On");
			addDictionary(dictionary, CltPmbusCommand.TON_MAX_FAULT_RESPONSE, "Action Taken When Time to Turn V_OUT On Exceeded");
			addDictionary(dictionary, CltPmbusCommand.TOFF_DELAY, "Delay Time, Turn Off to Enable");
			// Status commands go in the same way as the configuration ones. The table records only
			// a code and a label, so whether a command is read-only or writable is not kept here.
			addDictionary(dictionary, CltPmbusCommand.STATUS_BYTE, "Status Byte");
			addDictionary(dictionary, CltPmbusCommand.STATUS_WORD, "Status Word");
			addDictionary(dictionary, CltPmbusCommand.STATUS_VOUT, "Check Vout Status");
			addDictionary(dictionary, CltPmbusCommand.STATUS_INPUT, "Check Vin Status");
			addDictionary(dictionary, CltPmbusCommand.STATUS_TEMP_GLOBAL, "Temperature Fault and Warning Status");
			addDictionary(dictionary, CltPmbusCommand.STATUS_CML, "Communication, Memory or Logic Fault Status");
			// Entries whose command names end in OBDEREN2978 are the chip-specific members of
			// CltPmbusCommand rather than the shared ones.
			addDictionary(dictionary, CltPmbusCommand.STATUS_MFR_SPECIFIC_OBDEREN2978, "Manufacturer Specific Status Byte (OBDEREN2978)");
			addDictionary(dictionary, CltPmbusCommand.READ_VIN, "Input Voltage Monitoring");
			addDictionary(dictionary, CltPmbusCommand.READ_VOUT, "Output Voltage monitoring");
			addDictionary(dictionary, CltPmbusCommand.READ_TEMPERATURE_1_GLOBAL, "Internal Junction Temperature Monitoring");
			addDictionary(dictionary, CltPmbusCommand.PMBUS_REVISION, "Set PMBus Revision");
			// From here on most entries are members with several suffix styles, such as
			// OBDEREN2978, OBDEREN, OBDEREN_GLOBAL and _GLOBAL. The suffix has no effect on the
			// stored entry, because the key is always cmd.Command and the label is the string
			// passed here.
			addDictionary(dictionary, CltPmbusCommand.MFR_CONFIG_OBDEREN2978, "MFR Configuration");
			addDictionary(dictionary, CltPmbusCommand.MFR_COMMON, "Common Manufacturer Specific Status Byte");
			addDictionary(dictionary, CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN2978, "Manufacturer Configurations That Apply to All Channels");
			// The channel numbers in these labels exist only as text. The key does not include a
			// channel or page, so a command code can appear just once however many channels it
			// covers.
			addDictionary(dictionary, CltPmbusCommand.MFR_FAULTBz0_PROPAGATE_OBDEREN2978, "Configure FAULTB0 Propagation (Channel 0)");
			addDictionary(dictionary, CltPmbusCommand.MFR_FAULTBz1_PROPAGATE_OBDEREN2978, "Configure FAULTB1 Propagation (Channel 0)");
			addDictionary(dictionary, CltPmbusCommand.MFR_PWRGD_EN_OBDEREN2978, "Enable FAULTB Switch Control by PG Pin(Channel 0)");
			addDictionary(dictionary, CltPmbusCommand.MFR_FAULTB00_RESPONSE_OBDEREN2978, "Action Taken When Faults Are Detected on FAULTB0 (Channel 0)");
			addDictionary(dictionary, CltPmbusCommand.MFR_FAULTB01_RESPONSE_OBDEREN2978, "Action Taken When Faults Are Detected on FAULTB1 (Channel 0)");
			addDictionary(dictionary, CltPmbusCommand.MFR_FAULTB10_RESPONSE_OBDEREN2978, "Action Taken When Faults Are Detected on FAULTB0 (Channel 1)");
			addDictionary(dictionary, CltPmbusCommand.MFR_FAULTB11_RESPONSE_OBDEREN2978, "Action Taken When Faults Are Detected on FAULTB1 (Channel 1)");
			addDictionary(dictionary, CltPmbusCommand.MFR_VINEN_OV_FAULT_RESPONSE_OBDEREN2978, "Action Taken By Supervisor When VIN_EN Overvoltage Fault is Detected");
			addDictionary(dictionary, CltPmbusCommand.MFR_VINEN_UV_FAULT_RESPONSE_OBDEREN2978, "Action Taken By Supervisor When VIN_EN Undervoltage Fault is Detected");
			addDictionary(dictionary, CltPmbusCommand.MFR_RETRY_DELAY_OBDEREN_GLOBAL, "Configures Supervisor’s Retry Behavior");
			addDictionary(dictionary, CltPmbusCommand.MFR_RESTART_DELAY_GLOBAL, "Delay Time to Restart Procedure");
			addDictionary(dictionary, CltPmbusCommand.MFR_VOUT_PEAK_OBDEREN, "Peak Vout Reporting");
			addDictionary(dictionary, CltPmbusCommand.MFR_VIN_PEAK_OBDEREN, "Peak Vin Reporting");
			addDictionary(dictionary, CltPmbusCommand.MFR_TEMPERATURE_1_PEAK_OBDEREN_GLOBAL, "Read Peak Internal Die Temperature");
			addDictionary(dictionary, CltPmbusCommand.MFR_DAC_OBDEREN, "Manually Operate DAC to Set the Output Voltage");
			addDictionary(dictionary, CltPmbusCommand.MFR_POWERGOOD_ASSERTION_DELAY_OBDEREN, "Programmable Power Delay");
			addDictionary(dictionary, CltPmbusCommand.MFR_WATCHDOG_T_FIRST_OBDEREN, "First Watchdog Time");
			addDictionary(dictionary, CltPmbusCommand.MFR_WATCHDOG_T_OBDEREN, "Watchdog Time");
			addDictionary(dictionary, CltPmbusCommand.MFR_PAGE_FF_MASK_OBDEREN2978, "Select Channels Affected by Commands Addressed to Page 0xFF");
			addDictionary(dictionary, CltPmbusCommand.MFR_PADS_OBDEREN2978, "Reading of the Contents of Pads");
			addDictionary(dictionary, CltPmbusCommand.MFR_I2C_BASE_ADDRESS_OBDEREN, "I2C Base Address of the OBDEREN2978");
			addDictionary(dictionary, CltPmbusCommand.MFR_SPECIAL_ID_OBDEREN, "Manufacturer Identification");
			addDictionary(dictionary, CltPmbusCommand.MFR_SPECIAL_LOT_OBDEREN, "OBDEREN2978 Production Lot");
			addDictionary(dictionary, CltPmbusCommand.MFR_VOUT_DISCHARGE_THRESHOLD_OBDEREN, "Vout Discharge Threshold");
			// The fault-log commands are five separate codes listed together. Their order here
			// affects only the order of Add calls, not how entries are found, since lookup is by
			// key.
			addDictionary(dictionary, CltPmbusCommand.MFR_FAULT_LOG_STORE_OBDEREN2978, "Store Fault Log to Flash");
			addDictionary(dictionary, CltPmbusCommand.MFR_FAULT_LOG_RESTORE_OBDEREN2978, "Restore Fault Log From Flash");
			addDictionary(dictionary, CltPmbusCommand.MFR_FAULT_LOG_CLEAR_OBDEREN2978, "Clear Fault Log in RAM");
			addDictionary(dictionary, CltPmbusCommand.MFR_FAULT_LOG_STATUS_OBDEREN, "Fault Log Status");
			addDictionary(dictionary, CltPmbusCommand.MFR_FAULT_LOG_READ_OBDEREN2978, "Fault Log Read");
			addDictionary(dictionary, CltPmbusCommand.MFR_VOUT_MIN_OBDEREN, "Minimum Vout Reporting");
			addDictionary(dictionary, CltPmbusCommand.MFR_VIN_MIN_OBDEREN, "Minimum Vin Reporting");
			addDictionary(dictionary, CltPmbusCommand.MFR_TEMPERATURE_MIN_OBDEREN_GLOBAL, "Read Minimum Internal Die Temperature");
			// These last four labels mark some spares as per channel and others as global, but
			// that distinction lives only in the label string and is not stored anywhere else.
			addDictionary(dictionary, CltPmbusCommand.MFR_SPARE0_OBDEREN2978, "Scratchpad Locations 0 (Per Channel for 2978)");
			addDictionary(dictionary, CltPmbusCommand.MFR_SPARE1_OBDEREN2978, "Scratchpad Locations 1 (Per Channel For 2978)");
			addDictionary(dictionary, CltPmbusCommand.MFR_SPARE2_OBDEREN2978, "Scratchpad Locations 2 (Global)");
			addDictionary(dictionary, CltPmbusCommand.MFR_SPARE3_OBDEREN2978, "Scratchpad Locations 3 (Global)");
		}

		/// <summary>
		/// Builds one entry from cmd, using its Command value twice: once as the dictionary key and
		/// once inside LtProdCommandInfo, so the key and the info's code always match. For example,
		/// passing CltPmbusCommand.CLEAR_FAULTS with "Clear Faults" stores key CLEAR_FAULTS.Command
		/// mapped to LtProdCommandInfo(CLEAR_FAULTS.Command, "Clear Faults").
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void addDictionary(Dictionary<int, LtProdCommandInfo> dictionary, CltPmbusCommand cmd, string name)
		{
			// Add is used rather than the indexer, so a repeated code throws ArgumentException
			// instead of quietly replacing the earlier label. A null dictionary fails here with a
			// NullReferenceException.
			dictionary.Add(cmd.Command, new LtProdCommandInfo(cmd.Command, name));
		}

		/// <summary>
		/// Takes no arguments and sets nothing. The parameterless LtProdMappingsBase constructor
		/// runs implicitly before this empty body.
		/// </summary>
		public LtProdMappingsObderen2978()
		{
		}
	}
}
