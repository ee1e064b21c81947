/*
 * Builds the command table for one device type from a fixed list of PMBus command codes, each
 * paired with the display name to show for it. The override fills a dictionary it is handed, and
 * every entry is keyed by the command's numeric code and stores that code together with the name.
 * Entries go in through a private helper that uses Dictionary.Add. The list must therefore hold no
 * two commands with the same code, and the dictionary passed in must not already hold any of these
 * codes, or an ArgumentException stops the fill part-way.
 */
using System.Collections.Generic;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.Workspace
{
    /// <summary>
    /// The class adds no fields; its only behaviour is the contents of the table built below.
    /// </summary>
    public class LtProdMappingsObderen2977 : LtProdMappingsBase
    {
        #region IProdMappings Members
        /// <summary>
        /// Entries are added in the order listed, but lookups go by key, so the order only decides
        /// which line throws first if a code repeats. A dictionary that already has other entries
        /// is fine as long as none of these codes is present; a null dictionary fails on the first
        /// Add.
        /// </summary>
        protected override void AddCommandsToDictionary(Dictionary<int, LtProdCommandInfo> dictionary)
        {
            // The string argument, not the constant's identifier, is what gets stored as the name,
            // so the two can differ. Changing a string changes only what is shown, while changing
            // the constant changes the key.
            addDictionary(dictionary, CltPmbusCommand.PAGE, "PAGE");
            addDictionary(dictionary, CltPmbusCommand.OPERATION, "OPERATION");
            addDictionary(dictionary, CltPmbusCommand.ON_OFF_CONFIG, "ON_OFF_CONFIG");
            addDictionary(dictionary, CltPmbusCommand.CLEAR_FAULTS, "CLEAR_FAULTS");
            addDictionary(dictionary, CltPmbusCommand.WRITE_PROTECT, "WRITE_PROTECT");
            addDictionary(dictionary, CltPmbusCommand.STORE_USER_ALL, "STORE_USER_ALL");
            addDictionary(dictionary, CltPmbusCommand.RESTORE_USER_ALL, "RESTORE_USER_ALL");
            addDictionary(dictionary, CltPmbusCommand.CAPABILITY, "CAPABILITY");
            addDictionary(dictionary, CltPmbusCommand.VOUT_MODE, "VOUT_MODE");
            addDictionary(dictionary, CltPmbusCommand.VOUT_COMMAND, "VOUT_COMMAND");
            addDictionary(dictionary, CltPmbusCommand.VOUT_MAX, "VOUT_MAX");
            addDictionary(dictionary, CltPmbusCommand.VOUT_MARGIN_HIGH, "VOUT_MARGIN_HIGH");
            addDictionary(dictionary, CltPmbusCommand.VOUT_MARGIN_LOW, "VOUT_MARGIN_LOW");
            addDictionary(dictionary, CltPmbusCommand.VIN_ON, "VIN_ON");
            addDictionary(dictionary, CltPmbusCommand.VIN_OFF, "VIN_OFF");
            addDictionary(dictionary, CltPmbusCommand.VOUT_OV_FAULT_LIMIT, "VOUT_OV_FAULT_LIMIT");
            addDictionary(dictionary, CltPmbusCommand.VOUT_OV_FAULT_RESPONSE, "VOUT_OV_FAULT_RESPONSE");
            addDictionary(dictionary, CltPmbusCommand.VOUT_OV_WARN_LIMIT, "VOUT_OV_WARN_LIMIT");
            addDictionary(dictionary, CltPmbusCommand.VOUT_UV_WARN_LIMIT, "VOUT_UV_WARN_LIMIT");
            addDictionary(dictionary, CltPmbusCommand.VOUT_UV_FAULT_LIMIT, "VOUT_UV_FAULT_LIMIT");
            addDictionary(dictionary, CltPmbusCommand.VOUT_UV_FAULT_RESPONSE, "VOUT_UV_FAULT_RESPONSE");
            // The *_GLOBAL constants are stored under names with that suffix dropped, e.g.
            // OT_FAULT_LIMIT_GLOBAL is stored as "OT_FAULT_LIMIT".
            addDictionary(dictionary, CltPmbusCommand.OT_FAULT_LIMIT_GLOBAL, "OT_FAULT_LIMIT");
            addDictionary(dictionary, CltPmbusCommand.OT_FAULT_RESPONSE_GLOBAL, "OT_FAULT_RESPONSE");
            addDictionary(dictionary, CltPmbusCommand.OT_WARN_LIMIT_GLOBAL, "OT_WARN_LIMIT");
            addDictionary(dictionary, CltPmbusCommand.UT_WARN_LIMIT_GLOBAL, "UT_WARN_LIMIT");
            addDictionary(dictionary, CltPmbusCommand.UT_FAULT_LIMIT_GLOBAL, "UT_FAULT_LIMIT");
            addDictionary(dictionary, CltPmbusCommand.UT_FAULT_RESPONSE_GLOBAL, "UT_FAULT_RESPONSE");
            addDictionary(dictionary, CltPmbusCommand.VIN_OV_FAULT_LIMIT, "VIN_OV_FAULT_LIMIT");
            addDictionary(dictionary, CltPmbusCommand.VIN_OV_FAULT_RESPONSE_GLOBAL, "VIN_OV_FAULT_RESPONSE");
            addDictionary(dictionary, CltPmbusCommand.VIN_OV_WARN_LIMIT, "VIN_OV_WARN_LIMIT");
            addDictionary(dictionary, CltPmbusCommand.VIN_UV_WARN_LIMIT, "VIN_UV_WARN_LIMIT");
            addDictionary(dictionary, CltPmbusCommand.VIN_UV_FAULT_LIMIT, "VIN_UV_FAULT_LIMIT");
            addDictionary(dictionary, CltPmbusCommand.VIN_UV_FAULT_RESPONSE_GLOBAL, "VIN_UV_FAULT_RESPONSE");
            addDictionary(dictionary, CltPmbusCommand.POWER_GOOD_ON, "POWER_GOOD_ON");
            addDictionary(dictionary, CltPmbusCommand.POWER_GOOD_OFF, "POWER_GOOD_OFF");
            addDictionary(dictionary, CltPmbusCommand.TON_DELAY, "TON_DELAY");
            addDictionary(dictionary, CltPmbusCommand.TON_RISE, "TON_RISE");
            addDictionary(dictionary, CltPmbusCommand.TON_MAX_FAULT_LIMIT, "TON_MAX_FAULT_LIMIT");
            addDictionary(dictionary, CltPmbusCommand.TON_MAX_FAULT_RESPONSE, "TON_MAX_FAULT_RESPONSE");
            addDictionary(dictionary, CltPmbusCommand.TOFF_DELAY, "TOFF_DELAY");

            // Each of the six user data slots, 00 to 05, is its own command code and so its own
            // key.
            addDictionary(dictionary, CltPmbusCommand.USER_DATA_00, "USER_DATA_00");
            addDictionary(dictionary, CltPmbusCommand.USER_DATA_01, "USER_DATA_01");
            addDictionary(dictionary, CltPmbusCommand.USER_DATA_02, "USER_DATA_02");
            addDictionary(dictionary, CltPmbusCommand.USER_DATA_03, "USER_DATA_03");
            addDictionary(dictionary, CltPmbusCommand.USER_DATA_04, "USER_DATA_04");
            addDictionary(dictionary, CltPmbusCommand.USER_DATA_05, "USER_DATA_05");

            addDictionary(dictionary, CltPmbusCommand.STATUS_BYTE, "STATUS_BYTE");
            addDictionary(dictionary, CltPmbusCommand.STATUS_WORD, "STATUS_WORD");
            addDictionary(dictionary, CltPmbusCommand.STATUS_VOUT, "STATUS_VOUT");
            addDictionary(dictionary, CltPmbusCommand.STATUS_INPUT, "STATUS_INPUT");
            addDictionary(dictionary, CltPmbusCommand.STATUS_TEMP_GLOBAL, "STATUS_TEMP");
            addDictionary(dictionary, CltPmbusCommand.STATUS_CML, "STATUS_CML");
            // Constants named for other device variants are reused here, and the key is whatever
            // code those constants hold. The stored name drops the suffix, e.g.
            // STATUS_MFR_SPECIFIC_OBDEREN2978 becomes "STATUS_MFR_SPECIFIC".
            addDictionary(dictionary, CltPmbusCommand.STATUS_MFR_SPECIFIC_OBDEREN2978, "STATUS_MFR_SPECIFIC");
            addDictionary(dictionary, CltPmbusCommand.MFR_STATUS_2_OBDEREN297X, "MFR_STATUS_2");

            addDictionary(dictionary, CltPmbusCommand.READ_VIN, "READ_VIN");
            addDictionary(dictionary, CltPmbusCommand.READ_VOUT, "READ_VOUT");
            addDictionary(dictionary, CltPmbusCommand.READ_TEMPERATURE_1_GLOBAL, "READ_TEMPERATURE");

            addDictionary(dictionary, CltPmbusCommand.PMBUS_REVISION, "PMBUS_REVISION");

            // This entry keeps its device suffix in the stored name, unlike the neighbouring MFR_
            // entries whose suffix is removed, e.g. MFR_CONFIG_ALL_OBDEREN2977 on the line after
            // is stored as "MFR_CONFIG_ALL".
            addDictionary(dictionary, CltPmbusCommand.MFR_CONFIG_OBDEREN2977, "MFR_CONFIG_OBDEREN2977");
            addDictionary(dictionary, CltPmbusCommand.MFR_COMMON, "MFR_COMMON");
            addDictionary(dictionary, CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN2977, "MFR_CONFIG_ALL");
            // Stored names here differ from the constants beyond the suffix:
            // MFR_FAULTBz0_PROPAGATE_OBDEREN2978 is shown as "MFR_FAULT0_PROPAGATE". In the four
            // response entries below, B00, B01, B10 and B11 are stored as FAULT0 through FAULT3.
            addDictionary(dictionary, CltPmbusCommand.MFR_FAULTBz0_PROPAGATE_OBDEREN2978, "MFR_FAULT0_PROPAGATE");
            addDictionary(dictionary, CltPmbusCommand.MFR_FAULTBz1_PROPAGATE_OBDEREN2978, "MFR_FAULT1_PROPAGATE");
            addDictionary(dictionary, CltPmbusCommand.MFR_PWRGD_EN_OBDEREN2978, "MFR_PWRGD_EN");
            addDictionary(dictionary, CltPmbusCommand.MFR_FAULTB00_RESPONSE_OBDEREN2978, "MFR_FAULT0_RESPONSE");
            addDictionary(dictionary, CltPmbusCommand.MFR_FAULTB01_RESPONSE_OBDEREN2978, "MFR_FAULT1_RESPONSE");
            addDictionary(dictionary, CltPmbusCommand.MFR_FAULTB10_RESPONSE_OBDEREN2978, "MFR_FAULT2_RESPONSE");
            addDictionary(dictionary, CltPmbusCommand.MFR_FAULTB11_RESPONSE_OBDEREN2978, "MFR_FAULT3_RESPONSE");
            addDictionary(dictionary, CltPmbusCommand.MFR_VINEN_OV_FAULT_RESPONSE_OBDEREN2978, "MFR_VINEN_OV_FAULT_RESPONSE");
            addDictionary(dictionary, CltPmbusCommand.MFR_VINEN_UV_FAULT_RESPONSE_OBDEREN2978, "MFR_VINEN_UV_FAULT_RESPONSE");
            addDictionary(dictionary, CltPmbusCommand.MFR_RETRY_DELAY_OBDEREN_GLOBAL, "MFR_RETRY_DELAY");
            addDictionary(dictionary, CltPmbusCommand.MFR_RESTART_DELAY_GLOBAL, "MFR_RESTART_DELAY");
            addDictionary(dictionary, CltPmbusCommand.MFR_VOUT_PEAK_OBDEREN, "MFR_VOUT_PEAK");
            addDictionary(dictionary, CltPmbusCommand.MFR_VIN_PEAK_OBDEREN, "MFR_VIN_PEAK");
            addDictionary(dictionary, CltPmbusCommand.MFR_TEMPERATURE_1_PEAK_OBDEREN_GLOBAL, "MFR_TEMPERATURE_1_PEAK");
            addDictionary(dictionary, CltPmbusCommand.MFR_DAC_OBDEREN, "MFR_DAC");
            // The stored name "MFR_POWERGOOD_ON" is not a shortened form of the constant's
            // identifier, so searching for the displayed name will not lead to this constant.
            addDictionary(dictionary, CltPmbusCommand.MFR_POWERGOOD_ASSERTION_DELAY_OBDEREN, "MFR_POWERGOOD_ON");
            addDictionary(dictionary, CltPmbusCommand.MFR_WATCHDOG_T_FIRST_OBDEREN, "MFR_WATCHDOG_T_FIRST");
            addDictionary(dictionary, CltPmbusCommand.MFR_WATCHDOG_T_OBDEREN, "MFR_WATCHDOG_T");
            addDictionary(dictionary, CltPmbusCommand.MFR_PAGE_FF_MASK_OBDEREN2978, "MFR_PAGE_FF_MASK");
            addDictionary(dictionary, CltPmbusCommand.MFR_PADS_OBDEREN2978, "MFR_PADS");
            addDictionary(dictionary, CltPmbusCommand.MFR_I2C_BASE_ADDRESS_OBDEREN, "MFR_I2C_BASE_ADDRESS");
            addDictionary(dictionary, CltPmbusCommand.MFR_SPECIAL_ID_OBDEREN, "MFR_SPECIAL_ID");
            addDictionary(dictionary, CltPmbusCommand.MFR_SPECIAL_LOT_OBDEREN, "MFR_SPECIAL_LOT");
            addDictionary(dictionary, CltPmbusCommand.MFR_VOUT_DISCHARGE_THRESHOLD_OBDEREN, "MFR_VOUT_DISCHARGE_THRESHOLD");
            addDictionary(dictionary, CltPmbusCommand.MFR_FAULT_LOG_STORE_OBDEREN2978, "MFR_FAULT_LOG_STORE");
            addDictionary(dictionary, CltPmbusCommand.MFR_FAULT_LOG_RESTORE_OBDEREN2978, "MFR_FAULT_LOG_RESTORE");
            addDictionary(dictionary, CltPmbusCommand.MFR_FAULT_LOG_CLEAR_OBDEREN2978, "MFR_FAULT_LOG_CLEAR");
            addDictionary(dictionary, CltPmbusCommand.MFR_FAULT_LOG_STATUS_OBDEREN, "MFR_FAULT_LOG_STATUS");
            addDictionary(dictionary, CltPmbusCommand.MFR_FAULT_LOG_READ_OBDEREN2978, "MFR_FAULT_LOG_READ");
            addDictionary(dictionary, CltPmbusCommand.MFR_VOUT_MIN_OBDEREN, "MFR_VOUT_MIN");
            addDictionary(dictionary, CltPmbusCommand.MFR_VIN_MIN_OBDEREN, "MFR_VIN_MIN");
            addDictionary(dictionary, CltPmbusCommand.MFR_TEMPERATURE_MIN_OBDEREN_GLOBAL, "MFR_TEMPERATURE_MIN");
            addDictionary(dictionary, CltPmbusCommand.MFR_RETRY_COUNT_OBDEREN, "MFR_RETRY_COUNT");
        }
        #endregion

        /// <summary>
        /// Registers one command under its numeric code. The code is read from cmd both for the key
        /// and for the stored info, so the key and the info's code always match.
        /// </summary>
        private void addDictionary(Dictionary<int, LtProdCommandInfo> dictionary, CltPmbusCommand cmd, string name)
        {
            // Add throws ArgumentException when the key is already present, unlike the
            // skip-if-present helper in the 3815 mapping. A repeated code therefore aborts the
            // fill instead of keeping the first name.
            dictionary.Add(cmd.Command, new LtProdCommandInfo(cmd.Command, name));
        }
    }
}
