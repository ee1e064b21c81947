/*
 * Describes one device's stored-settings layout to ExplicitGxEccPackingLibraryBase. The
 * constructor passes all four arguments to the base unchanged. When the base calls
 * buildNvmCommands, it registers a fixed table of PMBus commands. Each entry pairs a command code
 * with a data width and a memory constant from Ltm4678RestoreConstants. The base also reads this
 * class's private command entries through the privateCommands iterator. The table is split into
 * two groups by the final boolean argument of addNvmCommand.
 */
using System;
using System.Collections.Generic;
using Linear.common.mh.LabInterfaces;

namespace Linear.Common.ObderenPackingLibrary
{
    /// <summary>
    /// All packing behaviour comes from the base class. This subclass only fills in the command
    /// table and the private command enumeration.
    /// </summary>
    public class Ltm4678PackingLibrary : ExplicitGxEccPackingLibraryBase
    {
        /// <summary>
        /// Holds the private CommandInfo entries. It is created empty in the constructor, and the
        /// privateCommands getter assigns it a fresh list each time it is enumerated.
        /// </summary>
        List<CommandInfo> _myPrivateCommands;

        /// <summary>
        /// The arguments are forwarded as-is, so any check on page count, packing code or the init
        /// flags happens in the base constructor. The base constructor runs before the field below
        /// is assigned.
        /// </summary>
        public Ltm4678PackingLibrary(int nPages, ushort packingCode, bool justInit, byte privateInit) : base(nPages, packingCode, justInit, privateInit)
        {
            // Starts the field as an empty list so it is never null after construction.
            _myPrivateCommands = new List<CommandInfo>();
        }

        #region Packing Subroutines

        /// <summary>
        /// Overrides the base hook that supplies device-specific CommandInfo entries. Callers see
        /// an IEnumerable, so they cannot add to the underlying list.
        /// </summary>
        protected override IEnumerable<CommandInfo> privateCommands
        {
            // Because the getter uses yield return, its body runs lazily. The field assignment and
            // the loop happen only when a caller starts enumerating, and again on every new
            // enumeration.
            get
            {
                _myPrivateCommands = new List<CommandInfo>();
                foreach (CommandInfo info in _myPrivateCommands)
                {
                    yield return info;
                }
            }
        }

        /// <summary>
        /// Called by the base class to populate its NVM command table. Each addNvmCommand call
        /// takes the command code as an int, a PMBusDataType width, a ushort memory constant and a
        /// boolean flag. What that flag selects is decided by addNvmCommand itself.
        /// </summary>
        protected override void buildNvmCommands()
        {
            // The pattern is the same for every entry: the Commands enum member is cast to int and
            // the matching Ltm4678RestoreConstants member is cast to ushort. Adding a command
            // needs both a Commands member and a restore constant.
            addNvmCommand((int)Commands.WRITE_PROTECT, PMBusDataType.Byte, (ushort)Ltm4678RestoreConstants.WRITE_PROTECT_MEM, false);
            // SMBALERT_MASK is the only entry registered with PMBusDataType.Block. Every other
            // entry is either Byte or Word.
            addNvmCommand((int)Commands.SMBALERT_MASK, PMBusDataType.Block, (ushort)Ltm4678RestoreConstants.SMBALERT_MASK_MEM, false);
            addNvmCommand((int)Commands.FREQUENCY_SWITCH, PMBusDataType.Word, (ushort)Ltm4678RestoreConstants.FREQUENCY_SWITCH_MEM, false);
            addNvmCommand((int)Commands.VIN_ON, PMBusDataType.Word, (ushort)Ltm4678RestoreConstants.VIN_ON_MEM, false);
            addNvmCommand((int)Commands.VIN_OFF, PMBusDataType.Word, (ushort)Ltm4678RestoreConstants.VIN_OFF_MEM, false);
            addNvmCommand((int)Commands.VIN_OV_FAULT_LIMIT, PMBusDataType.Word, (ushort)Ltm4678RestoreConstants.VIN_OV_FAULT_LIMIT_MEM, false);
            addNvmCommand((int)Commands.VIN_UV_WARN_LIMIT, PMBusDataType.Word, (ushort)Ltm4678RestoreConstants.VIN_UV_WARN_LIMIT_MEM, false);
            addNvmCommand((int)Commands.IIN_OC_WARN_LIMIT, PMBusDataType.Word, (ushort)Ltm4678RestoreConstants.IIN_OC_WARN_LIMIT_MEM, false);
            // The even-numbered user data words 00, 02 and 04 are in the false group. Words 01 and
            // 03 are registered later with true.
            addNvmCommand((int)Commands.USER_DATA_00, PMBusDataType.Word, (ushort)Ltm4678RestoreConstants.USER_DATA_00_MEM, false);
            addNvmCommand((int)Commands.USER_DATA_02, PMBusDataType.Word, (ushort)Ltm4678RestoreConstants.USER_DATA_02_MEM, false);
            addNvmCommand((int)Commands.USER_DATA_04, PMBusDataType.Word, (ushort)Ltm4678RestoreConstants.USER_DATA_04_MEM, false);
            // MFR_CONFIG_ALL and MFR_ADDRESS are single-byte entries. The data type passed here
            // must match the width the base expects for that command.
            addNvmCommand((int)Commands.MFR_CONFIG_ALL, PMBusDataType.Byte, (ushort)Ltm4678RestoreConstants.MFR_CONFIG_ALL_MEM, false);
            addNvmCommand((int)Commands.MFR_ADDRESS, PMBusDataType.Byte, (ushort)Ltm4678RestoreConstants.MFR_ADDRESS_MEM, false);
            // MFR_IIN_CAL_GAIN is registered here in the false group, while the related
            // MFR_IOUT_CAL_GAIN_TC appears later with true.
            addNvmCommand((int)Commands.MFR_IIN_CAL_GAIN, PMBusDataType.Word, (ushort)Ltm4678RestoreConstants.MFR_IIN_CAL_GAIN_MEM, false);
            addNvmCommand((int)Commands.MFR_PWM_CONFIG, PMBusDataType.Byte, (ushort)Ltm4678RestoreConstants.MFR_PWM_CONFIG_MEM, false);
            addNvmCommand((int)Commands.MFR_RVIN, PMBusDataType.Word, (ushort)Ltm4678RestoreConstants.MFR_RVIN_MEM, false);

            // From this call to the end of the method, every entry passes true as the final
            // argument. Moving a command between the two groups means changing only this flag.
            addNvmCommand((int)Commands.OPERATION, PMBusDataType.Byte, (ushort)Ltm4678RestoreConstants.OPERATION_MEM, true);
            addNvmCommand((int)Commands.ON_OFF_CONFIG, PMBusDataType.Byte, (ushort)Ltm4678RestoreConstants.ON_OFF_CONFIG_MEM, true);
            // The output-voltage settings from VOUT_COMMAND through VOUT_UV_FAULT_RESPONSE
            // alternate Word limits with Byte fault responses. This follows the width rule used
            // throughout the table.
            addNvmCommand((int)Commands.VOUT_COMMAND, PMBusDataType.Word, (ushort)Ltm4678RestoreConstants.VOUT_COMMAND_MEM, true);
            addNvmCommand((int)Commands.VOUT_MAX, PMBusDataType.Word, (ushort)Ltm4678RestoreConstants.VOUT_MAX_MEM, true);
            addNvmCommand((int)Commands.VOUT_MARGIN_HIGH, PMBusDataType.Word, (ushort)Ltm4678RestoreConstants.VOUT_MARGIN_HIGH_MEM, true);
            addNvmCommand((int)Commands.VOUT_MARGIN_LOW, PMBusDataType.Word, (ushort)Ltm4678RestoreConstants.VOUT_MARGIN_LOW_MEM, true);
            addNvmCommand((int)Commands.VOUT_TRANSITION_RATE, PMBusDataType.Word, (ushort)Ltm4678RestoreConstants.VOUT_TRANSITION_RATE_MEM, true);
            addNvmCommand((int)Commands.VOUT_OV_FAULT_LIMIT, PMBusDataType.Word, (ushort)Ltm4678RestoreConstants.VOUT_OV_FAULT_LIMIT_MEM, true);
            addNvmCommand((int)Commands.VOUT_OV_FAULT_RESPONSE, PMBusDataType.Byte, (ushort)Ltm4678RestoreConstants.VOUT_OV_FAULT_RESPONSE_MEM, true);
            addNvmCommand((int)Commands.VOUT_OV_WARN_LIMIT, PMBusDataType.Word, (ushort)Ltm4678RestoreConstants.VOUT_OV_WARN_LIMIT_MEM, true);
            addNvmCommand((int)Commands.VOUT_UV_WARN_LIMIT, PMBusDataType.Word, (ushort)Ltm4678RestoreConstants.VOUT_UV_WARN_LIMIT_MEM, true);
            addNvmCommand((int)Commands.VOUT_UV_FAULT_LIMIT, PMBusDataType.Word, (ushort)Ltm4678RestoreConstants.VOUT_UV_FAULT_LIMIT_MEM, true);
            addNvmCommand((int)Commands.VOUT_UV_FAULT_RESPONSE, PMBusDataType.Byte, (ushort)Ltm4678RestoreConstants.VOUT_UV_FAULT_RESPONSE_MEM, true);
            addNvmCommand((int)Commands.IOUT_OC_FAULT_LIMIT, PMBusDataType.Word, (ushort)Ltm4678RestoreConstants.IOUT_OC_FAULT_LIMIT_MEM, true);
            addNvmCommand((int)Commands.IOUT_OC_FAULT_RESPONSE, PMBusDataType.Byte, (ushort)Ltm4678RestoreConstants.IOUT_OC_FAULT_RESPONSE_MEM, true);
            addNvmCommand((int)Commands.IOUT_OC_WARN_LIMIT, PMBusDataType.Word, (ushort)Ltm4678RestoreConstants.IOUT_OC_WARN_LIMIT_MEM, true);
            addNvmCommand((int)Commands.OT_FAULT_LIMIT, PMBusDataType.Word, (ushort)Ltm4678RestoreConstants.OT_FAULT_LIMIT_MEM, true);
            addNvmCommand((int)Commands.OT_FAULT_RESPONSE, PMBusDataType.Byte, (ushort)Ltm4678RestoreConstants.OT_FAULT_RESPONSE_MEM, true);
            addNvmCommand((int)Commands.OT_WARN_LIMIT, PMBusDataType.Word, (ushort)Ltm4678RestoreConstants.OT_WARN_LIMIT_MEM, true);
            addNvmCommand((int)Commands.UT_FAULT_LIMIT, PMBusDataType.Word, (ushort)Ltm4678RestoreConstants.UT_FAULT_LIMIT_MEM, true);
            addNvmCommand((int)Commands.UT_FAULT_RESPONSE, PMBusDataType.Byte, (ushort)Ltm4678RestoreConstants.UT_FAULT_RESPONSE_MEM, true);
            // VIN_OV_FAULT_RESPONSE sits in the true group even though VIN_OV_FAULT_LIMIT was
            // registered with false.
            addNvmCommand((int)Commands.VIN_OV_FAULT_RESPONSE, PMBusDataType.Byte, (ushort)Ltm4678RestoreConstants.VIN_OV_FAULT_RESPONSE_MEM, true);
            addNvmCommand((int)Commands.TON_DELAY, PMBusDataType.Word, (ushort)Ltm4678RestoreConstants.TON_DELAY_MEM, true);
            addNvmCommand((int)Commands.TON_RISE, PMBusDataType.Word, (ushort)Ltm4678RestoreConstants.TON_RISE_MEM, true);
            addNvmCommand((int)Commands.TON_MAX_FAULT_LIMIT, PMBusDataType.Word, (ushort)Ltm4678RestoreConstants.TON_MAX_FAULT_LIMIT_MEM, true);
            addNvmCommand((int)Commands.TON_MAX_FAULT_RESPONSE, PMBusDataType.Byte, (ushort)Ltm4678RestoreConstants.TON_MAX_FAULT_RESPONSE_MEM, true);
            addNvmCommand((int)Commands.TOFF_DELAY, PMBusDataType.Word, (ushort)Ltm4678RestoreConstants.TOFF_DELAY_MEM, true);
            addNvmCommand((int)Commands.TOFF_FALL, PMBusDataType.Word, (ushort)Ltm4678RestoreConstants.TOFF_FALL_MEM, true);
            addNvmCommand((int)Commands.TOFF_MAX_WARN_LIMIT, PMBusDataType.Word, (ushort)Ltm4678RestoreConstants.TOFF_MAX_WARN_LIMIT_MEM, true);
            // USER_DATA_01 and USER_DATA_03 complete the user data set begun in the false group.
            addNvmCommand((int)Commands.USER_DATA_01, PMBusDataType.Word, (ushort)Ltm4678RestoreConstants.USER_DATA_01_MEM, true);
            addNvmCommand((int)Commands.USER_DATA_03, PMBusDataType.Word, (ushort)Ltm4678RestoreConstants.USER_DATA_03_MEM, true);
            // The MFR entries from here on mix Byte and Word widths. Each width is given per call
            // rather than inferred from the command.
            addNvmCommand((int)Commands.MFR_CHAN_CONFIG, PMBusDataType.Byte, (ushort)Ltm4678RestoreConstants.MFR_CHAN_CONFIG_MEM, true);
            addNvmCommand((int)Commands.MFR_GPIO_PROPAGATE, PMBusDataType.Word, (ushort)Ltm4678RestoreConstants.MFR_GPIO_PROPAGATE_MEM, true);
            addNvmCommand((int)Commands.MFR_PWM_COMP, PMBusDataType.Byte, (ushort)Ltm4678RestoreConstants.MFR_PWM_COMP_MEM, true);
            addNvmCommand((int)Commands.MFR_PWM_MODE, PMBusDataType.Byte, (ushort)Ltm4678RestoreConstants.MFR_PWM_MODE_MEM, true);
            addNvmCommand((int)Commands.MFR_GPIO_RESPONSE, PMBusDataType.Byte, (ushort)Ltm4678RestoreConstants.MFR_GPIO_RESPONSE_MEM, true);
            addNvmCommand((int)Commands.MFR_RETRY_DELAY, PMBusDataType.Word, (ushort)Ltm4678RestoreConstants.MFR_RETRY_DELAY_MEM, true);
            addNvmCommand((int)Commands.MFR_RESTART_DELAY, PMBusDataType.Word, (ushort)Ltm4678RestoreConstants.MFR_RESTART_DELAY_MEM, true);
            addNvmCommand((int)Commands.MFR_IOUT_CAL_GAIN_TC, PMBusDataType.Word, (ushort)Ltm4678RestoreConstants.MFR_IOUT_CAL_GAIN_TC_MEM, true);
            addNvmCommand((int)Commands.MFR_TEMP_1_GAIN, PMBusDataType.Word, (ushort)Ltm4678RestoreConstants.MFR_TEMP_1_GAIN_MEM, true);
            addNvmCommand((int)Commands.MFR_TEMP_1_OFFSET, PMBusDataType.Word, (ushort)Ltm4678RestoreConstants.MFR_TEMP_1_OFFSET_MEM, true);
            // MFR_RAIL_ADDRESS is the final entry. New commands are added with another call in the
            // same form, using the group flag that matches where the setting belongs.
            addNvmCommand((int)Commands.MFR_RAIL_ADDRESS, PMBusDataType.Byte, (ushort)Ltm4678RestoreConstants.MFR_RAIL_ADDRESS_MEM, true);
        }
        #endregion

        #region Private Commands
        #endregion
    }
}
