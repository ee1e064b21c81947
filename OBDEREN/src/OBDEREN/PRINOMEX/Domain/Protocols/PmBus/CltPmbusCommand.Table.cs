using System;
using System.Collections.Generic;
using System.ComponentModel;
using OBDEREN.PRINOMEX.Domain.Protocols.SmBus;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// The command table: one instance per command name the program uses. Codes come from the command
    /// enumerations in Linear.Common.Protocols.Pmbus (ePmbusCommand and the per-chip ePmBusMfr*/e*Command);
    /// a chip variant that shares the layout of a sibling takes the sibling's code (OBDEREN388x from
    /// FENVANIX, LTM4708 from the OBDEREN2970 blocks). Data formats follow the PMBus rules: VOUT-related
    /// values are Linear16 (exponent from VOUT_MODE), other telemetry and limits Linear11, status, mask and
    /// response registers bytes, configuration registers words.
    /// </summary>
    public partial class CltPmbusCommand
    {
        [NonSerialized]
        private System.Type _typeConverter;

        /// <summary>
        /// The command code as the datasheet tables and SMBus calls take it, e.g. (byte)CltPmbusCommand.VOUT_MAX.
        /// </summary>
        public static explicit operator byte(CltPmbusCommand command)
        {
            return command.CommandByte;
        }

        public byte Byte
        {
            get { return CommandByte; }
        }

        /// <summary>
        /// The text a datasheet-info entry is listed under: the command's name.
        /// </summary>
        public string Description
        {
            get { return Name; }
        }

        private static CltPmbusCommand Define(ushort code, int numDataBytes, string name, PmBusDataValue.eDataType dataType,
            eUnitType unitType, bool global, bool showValueAsPercentOfVout = false)
        {
            return new CltPmbusCommand(code, numDataBytes, name, unitType == eUnitType.None ? string.Empty : unitType.ToString(),
                dataType, global, showValueAsPercentOfVout) { UnitType = unitType };
        }

        // VOUT_MODE comes first: a page's property bag is built in this order, and the VOUT values read its exponent.
        [PmBusUserCommand, Category("Output Voltage -- Miscellaneous")] public static readonly CltPmbusCommand VOUT_MODE = Define(0x20, 1, "VOUT_MODE", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, Category("Output Voltage -- Miscellaneous")] public static readonly CltPmbusCommand VOUT_MODE_LT8665S = Define(0x20, 1, "VOUT_MODE_LT8665S", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand ADC_ALARM_LOG_OBDEREN4283__SLASH__4 = Define(0x05, 2, "ADC_ALARM_LOG_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand ADC_ALERT_LOG_OBDEREN4281__SLASH__2 = Define(0x05, 2, "ADC_ALERT_LOG_OBDEREN4281__SLASH__2", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand ADC_ALERT_OBDEREN4283__SLASH__4 = Define(0x16, 2, "ADC_ALERT_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand ADC_CONTROL_OBDEREN4281__SLASH__2 = Define(0x1D, 2, "ADC_CONTROL_OBDEREN4281__SLASH__2", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand ADC_CTRL_LTM3360 = Define(0x05, 2, "ADC_CTRL_LTM3360", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand ADC_CTRL_OBDEREN3885C = Define(0xF6, 2, "ADC_CTRL_OBDEREN3885C", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand ADC_MON_LTM4708 = Define(0x18, 2, "ADC_MON_LTM4708", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand ADC_MON_OBDEREN2970 = Define(0x18, 2, "ADC_MON_OBDEREN2970", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand ADC_OUTPUT_LTM3360 = Define(0x06, 2, "ADC_OUTPUT_LTM3360", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand ADC_SELECT_LIVE_LTM3360 = Define(0x07, 2, "ADC_SELECT_LIVE_LTM3360", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand ADC_SELECT_LTM3360 = Define(0x04, 2, "ADC_SELECT_LTM3360", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand ADC_SELECT_OBDEREN4283__SLASH__4 = Define(0x13, 2, "ADC_SELECT_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand ADC_SNAPSHOT_OBDEREN4283__SLASH__4 = Define(0x85, 2, "ADC_SNAPSHOT_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand ADC_STATUS_OBDEREN4283__SLASH__4 = Define(0x01, 2, "ADC_STATUS_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand ADIN12_MAX_OBDEREN4283__SLASH__4 = Define(0x70, 2, "ADIN12_MAX_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand ADIN12_MAX_TH_OBDEREN4283__SLASH__4 = Define(0x3A, 2, "ADIN12_MAX_TH_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand ADIN12_MIN_OBDEREN4283__SLASH__4 = Define(0x6F, 2, "ADIN12_MIN_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand ADIN12_MIN_TH_OBDEREN4283__SLASH__4 = Define(0x39, 2, "ADIN12_MIN_TH_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand ADIN12_OBDEREN4283__SLASH__4 = Define(0x6E, 2, "ADIN12_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand ADIN1_MAX_OBDEREN4283__SLASH__4 = Define(0x4C, 2, "ADIN1_MAX_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand ADIN1_MAX_TH_OBDEREN4283__SLASH__4 = Define(0x22, 2, "ADIN1_MAX_TH_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand ADIN1_MIN_OBDEREN4283__SLASH__4 = Define(0x4B, 2, "ADIN1_MIN_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand ADIN1_MIN_TH_OBDEREN4283__SLASH__4 = Define(0x21, 2, "ADIN1_MIN_TH_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand ADIN1_OBDEREN4283__SLASH__4 = Define(0x4A, 2, "ADIN1_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand ADIN2_MAX_OBDEREN4283__SLASH__4 = Define(0x4F, 2, "ADIN2_MAX_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand ADIN2_MAX_TH_OBDEREN4283__SLASH__4 = Define(0x24, 2, "ADIN2_MAX_TH_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand ADIN2_MIN_OBDEREN4283__SLASH__4 = Define(0x4E, 2, "ADIN2_MIN_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand ADIN2_MIN_TH_OBDEREN4283__SLASH__4 = Define(0x23, 2, "ADIN2_MIN_TH_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand ADIN2_OBDEREN4283__SLASH__4 = Define(0x4D, 2, "ADIN2_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand ADIN2_OV_GH_OBDEREN4261 = Define(0x06, 2, "ADIN2_OV_GH_OBDEREN4261", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand ADIN34_MAX_OBDEREN4283__SLASH__4 = Define(0x73, 2, "ADIN34_MAX_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand ADIN34_MAX_TH_OBDEREN4283__SLASH__4 = Define(0x3C, 2, "ADIN34_MAX_TH_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand ADIN34_MIN_OBDEREN4283__SLASH__4 = Define(0x72, 2, "ADIN34_MIN_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand ADIN34_MIN_TH_OBDEREN4283__SLASH__4 = Define(0x3B, 2, "ADIN34_MIN_TH_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand ADIN34_OBDEREN4283__SLASH__4 = Define(0x71, 2, "ADIN34_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand ADIN3_MAX_OBDEREN4283__SLASH__4 = Define(0x52, 2, "ADIN3_MAX_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand ADIN3_MAX_TH_OBDEREN4283__SLASH__4 = Define(0x26, 2, "ADIN3_MAX_TH_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand ADIN3_MIN_OBDEREN4283__SLASH__4 = Define(0x51, 2, "ADIN3_MIN_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand ADIN3_MIN_TH_OBDEREN4283__SLASH__4 = Define(0x25, 2, "ADIN3_MIN_TH_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand ADIN3_OBDEREN4283__SLASH__4 = Define(0x50, 2, "ADIN3_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand ADIN4_MAX_OBDEREN4283__SLASH__4 = Define(0x55, 2, "ADIN4_MAX_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand ADIN4_MAX_TH_OBDEREN4283__SLASH__4 = Define(0x28, 2, "ADIN4_MAX_TH_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand ADIN4_MIN_OBDEREN4283__SLASH__4 = Define(0x54, 2, "ADIN4_MIN_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand ADIN4_MIN_TH_OBDEREN4283__SLASH__4 = Define(0x27, 2, "ADIN4_MIN_TH_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand ADIN4_OBDEREN4283__SLASH__4 = Define(0x53, 2, "ADIN4_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand ADIN_G_OBDEREN4215 = Define(0x06, 2, "ADIN_G_OBDEREN4215", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand ADIN_G_OBDEREN4260 = Define(0x06, 2, "ADIN_G_OBDEREN4260", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand ADIN_G_OBDEREN4280 = Define(0x06, 2, "ADIN_G_OBDEREN4280", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand ADIN_IJ_OBDEREN4261 = Define(0x08, 2, "ADIN_IJ_OBDEREN4261", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand ADIN_OBDEREN4151 = Define(0x04, 2, "ADIN_OBDEREN4151", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand ADIO12_MAX_OBDEREN4283__SLASH__4 = Define(0x76, 2, "ADIO12_MAX_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand ADIO12_MAX_TH_OBDEREN4283__SLASH__4 = Define(0x3E, 2, "ADIO12_MAX_TH_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand ADIO12_MIN_OBDEREN4283__SLASH__4 = Define(0x75, 2, "ADIO12_MIN_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand ADIO12_MIN_TH_OBDEREN4283__SLASH__4 = Define(0x3D, 2, "ADIO12_MIN_TH_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand ADIO12_OBDEREN4283__SLASH__4 = Define(0x74, 2, "ADIO12_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand ADIO1_MAX_OBDEREN4283__SLASH__4 = Define(0x58, 2, "ADIO1_MAX_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand ADIO1_MAX_TH_OBDEREN4283__SLASH__4 = Define(0x2A, 2, "ADIO1_MAX_TH_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand ADIO1_MIN_OBDEREN4283__SLASH__4 = Define(0x57, 2, "ADIO1_MIN_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand ADIO1_MIN_TH_OBDEREN4283__SLASH__4 = Define(0x29, 2, "ADIO1_MIN_TH_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand ADIO1_OBDEREN4283__SLASH__4 = Define(0x56, 2, "ADIO1_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand ADIO2_MAX_OBDEREN4283__SLASH__4 = Define(0x5B, 2, "ADIO2_MAX_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand ADIO2_MAX_TH_OBDEREN4283__SLASH__4 = Define(0x2C, 2, "ADIO2_MAX_TH_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand ADIO2_MIN_OBDEREN4283__SLASH__4 = Define(0x5A, 2, "ADIO2_MIN_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand ADIO2_MIN_TH_OBDEREN4283__SLASH__4 = Define(0x2B, 2, "ADIO2_MIN_TH_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand ADIO2_OBDEREN4283__SLASH__4 = Define(0x59, 2, "ADIO2_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand ADIO34_MAX_OBDEREN4283__SLASH__4 = Define(0x79, 2, "ADIO34_MAX_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand ADIO34_MAX_TH_OBDEREN4283__SLASH__4 = Define(0x40, 2, "ADIO34_MAX_TH_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand ADIO34_MIN_OBDEREN4283__SLASH__4 = Define(0x78, 2, "ADIO34_MIN_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand ADIO34_MIN_TH_OBDEREN4283__SLASH__4 = Define(0x3F, 2, "ADIO34_MIN_TH_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand ADIO34_OBDEREN4283__SLASH__4 = Define(0x77, 2, "ADIO34_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand ADIO3_MAX_OBDEREN4283__SLASH__4 = Define(0x5E, 2, "ADIO3_MAX_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand ADIO3_MAX_TH_OBDEREN4283__SLASH__4 = Define(0x2E, 2, "ADIO3_MAX_TH_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand ADIO3_MIN_OBDEREN4283__SLASH__4 = Define(0x5D, 2, "ADIO3_MIN_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand ADIO3_MIN_TH_OBDEREN4283__SLASH__4 = Define(0x2D, 2, "ADIO3_MIN_TH_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand ADIO3_OBDEREN4283__SLASH__4 = Define(0x5C, 2, "ADIO3_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand ADIO4_MAX_OBDEREN4283__SLASH__4 = Define(0x61, 2, "ADIO4_MAX_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand ADIO4_MAX_TH_OBDEREN4283__SLASH__4 = Define(0x30, 2, "ADIO4_MAX_TH_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand ADIO4_MIN_OBDEREN4283__SLASH__4 = Define(0x60, 2, "ADIO4_MIN_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand ADIO4_MIN_TH_OBDEREN4283__SLASH__4 = Define(0x2F, 2, "ADIO4_MIN_TH_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand ADIO4_OBDEREN4283__SLASH__4 = Define(0x5F, 2, "ADIO4_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand ADIO_CONFIG_OBDEREN4283__SLASH__4 = Define(0x12, 2, "ADIO_CONFIG_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand ALERT1_CONFIG = Define(0xD5, 2, "ALERT1_CONFIG", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand ALERT2_CONFIG = Define(0xD6, 2, "ALERT2_CONFIG", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand ALERT_B_OBDEREN4215 = Define(0x01, 2, "ALERT_B_OBDEREN4215", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand ALERT_B_OBDEREN4260 = Define(0x01, 2, "ALERT_B_OBDEREN4260", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand ALERT_B_OBDEREN4280 = Define(0x01, 2, "ALERT_B_OBDEREN4280", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand ALERT_CONTROL_OBDEREN4281__SLASH__2 = Define(0x1C, 2, "ALERT_CONTROL_OBDEREN4281__SLASH__2", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand ALERT_C_OBDEREN4261 = Define(0x02, 2, "ALERT_C_OBDEREN4261", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand ALERT_OBDEREN4281__SLASH__2 = Define(0x02, 2, "ALERT_OBDEREN4281__SLASH__2", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand AMS_OPT_MAX20860 = Define(0xE9, 2, "AMS_OPT_MAX20860", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand ASCNT_HIST_OBDEREN9899 = Define(0x40, 2, "ASCNT_HIST_OBDEREN9899", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand BACKUP_WORD_OBDEREN2933 = Define(0x1E, 2, "BACKUP_WORD_OBDEREN2933", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand BATTERY_STATUS_LTM4719 = Define(0x02, 2, "BATTERY_STATUS_LTM4719", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand BREAK_POINT_OBDEREN2937 = Define(0x2A, 2, "BREAK_POINT_OBDEREN2937", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly, Category("Identification/Information")] public static readonly CltPmbusCommand CAPABILITY = Define(0x19, 1, "CAPABILITY", PmBusDataValue.eDataType.Byte, eUnitType.None, true);
        [PmBusUserCommand, Category("Identification/Information")] public static readonly CltPmbusCommand CAPABILITY_DRAVELIO = Define(0x19, 1, "CAPABILITY_DRAVELIO", PmBusDataValue.eDataType.Byte, eUnitType.None, true);
        [PmBusUserCommand, Category("Identification/Information")] public static readonly CltPmbusCommand CAPABILITY_REGMODEL = Define(0x19, 1, "CAPABILITY_REGMODEL", PmBusDataValue.eDataType.Byte, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand CH0_A_ADC_OBDEREN2970 = Define(0x40, 2, "CH0_A_ADC_OBDEREN2970", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusNoRealCommand, PmBusReadOnly] public static readonly CltPmbusCommand CH0_A_IDAC_CONNECTED_OBDEREN2970 = Define(0x1019, 2, "CH0_A_IDAC_CONNECTED_OBDEREN2970", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand CH0_A_IDAC_OBDEREN2970 = Define(0x44, 2, "CH0_A_IDAC_OBDEREN2970", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand CH0_A_IDAC_READ_OBDEREN2970 = Define(0x45, 2, "CH0_A_IDAC_READ_OBDEREN2970", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusNoRealCommand, PmBusReadOnly] public static readonly CltPmbusCommand CH0_A_IDAC_VALUE_OBDEREN2970 = Define(0x101A, 2, "CH0_A_IDAC_VALUE_OBDEREN2970", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand CH0_A_OV_OBDEREN2970 = Define(0x41, 2, "CH0_A_OV_OBDEREN2970", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand CH0_A_SERVO_OBDEREN2970 = Define(0x43, 2, "CH0_A_SERVO_OBDEREN2970", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand CH0_A_UV_OBDEREN2970 = Define(0x42, 2, "CH0_A_UV_OBDEREN2970", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand CH0_B_ADC_OBDEREN2970 = Define(0x48, 2, "CH0_B_ADC_OBDEREN2970", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand CH0_B_OV_OBDEREN2970 = Define(0x49, 2, "CH0_B_OV_OBDEREN2970", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand CH0_B_UV_OBDEREN2970 = Define(0x4A, 2, "CH0_B_UV_OBDEREN2970", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand CH1_ADC_LTM4708 = Define(0x48, 2, "CH1_ADC_LTM4708", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand CH1_A_ADC_OBDEREN2970 = Define(0x50, 2, "CH1_A_ADC_OBDEREN2970", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusNoRealCommand, PmBusReadOnly] public static readonly CltPmbusCommand CH1_A_IDAC_CONNECTED_OBDEREN2970 = Define(0x101B, 2, "CH1_A_IDAC_CONNECTED_OBDEREN2970", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand CH1_A_IDAC_OBDEREN2970 = Define(0x54, 2, "CH1_A_IDAC_OBDEREN2970", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand CH1_A_IDAC_READ_OBDEREN2970 = Define(0x55, 2, "CH1_A_IDAC_READ_OBDEREN2970", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusNoRealCommand, PmBusReadOnly] public static readonly CltPmbusCommand CH1_A_IDAC_VALUE_OBDEREN2970 = Define(0x101C, 2, "CH1_A_IDAC_VALUE_OBDEREN2970", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand CH1_A_OV_OBDEREN2970 = Define(0x51, 2, "CH1_A_OV_OBDEREN2970", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand CH1_A_SERVO_OBDEREN2970 = Define(0x53, 2, "CH1_A_SERVO_OBDEREN2970", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand CH1_A_UV_OBDEREN2970 = Define(0x52, 2, "CH1_A_UV_OBDEREN2970", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand CH1_B_ADC_OBDEREN2970 = Define(0x58, 2, "CH1_B_ADC_OBDEREN2970", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand CH1_B_OV_OBDEREN2970 = Define(0x59, 2, "CH1_B_OV_OBDEREN2970", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand CH1_B_UV_OBDEREN2970 = Define(0x5A, 2, "CH1_B_UV_OBDEREN2970", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusNoRealCommand, PmBusReadOnly] public static readonly CltPmbusCommand CH1_IDAC_CONNECTED_LTM4708 = Define(0x101D, 2, "CH1_IDAC_CONNECTED_LTM4708", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand CH1_IDAC_LTM4708 = Define(0x44, 2, "CH1_IDAC_LTM4708", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand CH1_IDAC_READ_LTM4708 = Define(0x45, 2, "CH1_IDAC_READ_LTM4708", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusNoRealCommand, PmBusReadOnly] public static readonly CltPmbusCommand CH1_IDAC_VALUE_LTM4708 = Define(0x101E, 2, "CH1_IDAC_VALUE_LTM4708", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand CH1_OV_LTM4708 = Define(0x49, 2, "CH1_OV_LTM4708", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand CH1_UV_LTM4708 = Define(0x4A, 2, "CH1_UV_LTM4708", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand CH2_ADC_LTM4708 = Define(0x58, 2, "CH2_ADC_LTM4708", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusNoRealCommand, PmBusReadOnly] public static readonly CltPmbusCommand CH2_IDAC_CONNECTED_LTM4708 = Define(0x101F, 2, "CH2_IDAC_CONNECTED_LTM4708", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand CH2_IDAC_LTM4708 = Define(0x54, 2, "CH2_IDAC_LTM4708", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand CH2_IDAC_READ_LTM4708 = Define(0x55, 2, "CH2_IDAC_READ_LTM4708", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusNoRealCommand, PmBusReadOnly] public static readonly CltPmbusCommand CH2_IDAC_VALUE_LTM4708 = Define(0x1020, 2, "CH2_IDAC_VALUE_LTM4708", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand CH2_OV_LTM4708 = Define(0x59, 2, "CH2_OV_LTM4708", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand CH2_UV_LTM4708 = Define(0x5A, 2, "CH2_UV_LTM4708", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusMomentary] public static readonly CltPmbusCommand CLEAR_FAULTS = Define(0x03, 0, "CLEAR_FAULTS", PmBusDataValue.eDataType.SendByte, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand CLEAR_HISTORY_OBDEREN2933 = Define(0x1B, 2, "CLEAR_HISTORY_OBDEREN2933", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand CLEAR_OBDEREN2937 = Define(0x2E, 2, "CLEAR_OBDEREN2937", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusMomentary] public static readonly CltPmbusCommand CLEAR_PEAKS_MAX165XX = Define(0xD5, 0, "CLEAR_PEAKS_MAX165XX", PmBusDataValue.eDataType.SendByte, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand CLOCK_DECIMATOR_OBDEREN4281__SLASH__2 = Define(0x10, 1, "CLOCK_DECIMATOR_OBDEREN4281__SLASH__2", PmBusDataValue.eDataType.Byte, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand COEFFICIENTS = Define(0x30, 2, "COEFFICIENTS", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand CONFIG2_MAX165XX = Define(0xDD, 2, "CONFIG2_MAX165XX", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand CONFIG_MAX165XX = Define(0xD0, 2, "CONFIG_MAX165XX", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand CONFIG_OBDEREN4283__SLASH__4 = Define(0x0D, 2, "CONFIG_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand CONFIG_OBDEREN9899 = Define(0x02, 2, "CONFIG_OBDEREN9899", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand CONFIG_SETTINGS_LTM4719 = Define(0x01, 2, "CONFIG_SETTINGS_LTM4719", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand CONTROL_A_OBDEREN4215 = Define(0x00, 2, "CONTROL_A_OBDEREN4215", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand CONTROL_A_OBDEREN4260 = Define(0x00, 2, "CONTROL_A_OBDEREN4260", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand CONTROL_A_OBDEREN4280 = Define(0x00, 2, "CONTROL_A_OBDEREN4280", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand CONTROL_CONFIG_TCA9545A = Define(0x00, 2, "CONTROL_CONFIG_TCA9545A", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand CONTROL_CONFIG_TCA9548A = Define(0x00, 2, "CONTROL_CONFIG_TCA9548A", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand CONTROL_D_OBDEREN4261 = Define(0x03, 2, "CONTROL_D_OBDEREN4261", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand CONTROL_OBDEREN4151 = Define(0x06, 2, "CONTROL_OBDEREN4151", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand CONTROL_OBDEREN4281__SLASH__2 = Define(0x00, 2, "CONTROL_OBDEREN4281__SLASH__2", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand CONTROL_OBDEREN4283__SLASH__4 = Define(0x0A, 2, "CONTROL_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand CONTROL_OBDEREN9899 = Define(0x01, 2, "CONTROL_OBDEREN9899", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand CONTROL_STATUS_TCA9545A = Define(0x01, 2, "CONTROL_STATUS_TCA9545A", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand CONTROL_STATUS_TCA9548A = Define(0x01, 2, "CONTROL_STATUS_TCA9548A", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand DEVICE_CONFIG_BYTE = Define(0xD8, 2, "DEVICE_CONFIG_BYTE", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand DEVICE_CONFIG_WORD = Define(0xD8, 2, "DEVICE_CONFIG_WORD", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand DEVICE_ID_OBDEREN2937 = Define(0x31, 2, "DEVICE_ID_OBDEREN2937", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand DPLL_FLAGS_MAX20860 = Define(0xDE, 2, "DPLL_FLAGS_MAX20860", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand DRAIN_MAX_OBDEREN4283__SLASH__4 = Define(0x67, 2, "DRAIN_MAX_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand DRAIN_MAX_TH_OBDEREN4283__SLASH__4 = Define(0x34, 2, "DRAIN_MAX_TH_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand DRAIN_MIN_OBDEREN4283__SLASH__4 = Define(0x66, 2, "DRAIN_MIN_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand DRAIN_MIN_TH_OBDEREN4283__SLASH__4 = Define(0x33, 2, "DRAIN_MIN_TH_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand DRAIN_OBDEREN4283__SLASH__4 = Define(0x65, 2, "DRAIN_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand DRNS_MAX_OBDEREN4283__SLASH__4 = Define(0x64, 2, "DRNS_MAX_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand DRNS_MAX_TH_OBDEREN4283__SLASH__4 = Define(0x32, 2, "DRNS_MAX_TH_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand DRNS_MIN_OBDEREN4283__SLASH__4 = Define(0x63, 2, "DRNS_MIN_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand DRNS_MIN_TH_OBDEREN4283__SLASH__4 = Define(0x31, 2, "DRNS_MIN_TH_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand DRNS_OBDEREN4283__SLASH__4 = Define(0x62, 2, "DRNS_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand EE_ADC_ALARM_LOG_OBDEREN4283__SLASH__4 = Define(0xA5, 2, "EE_ADC_ALARM_LOG_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand EE_ADC_ALERT_LOG_OBDEREN4281__SLASH__2 = Define(0x25, 2, "EE_ADC_ALERT_LOG_OBDEREN4281__SLASH__2", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand EE_FAULT_LOG_OBDEREN4281__SLASH__2 = Define(0x24, 2, "EE_FAULT_LOG_OBDEREN4281__SLASH__2", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand EE_FAULT_OBDEREN4283__SLASH__4 = Define(0xA4, 2, "EE_FAULT_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand EE_POWER_ALARM_MAX_OBDEREN4281__SLASH__2 = Define(0x2F, 1, "EE_POWER_ALARM_MAX_OBDEREN4281__SLASH__2", PmBusDataValue.eDataType.Byte, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand EE_POWER_ALARM_MIN_OBDEREN4281__SLASH__2 = Define(0x2E, 1, "EE_POWER_ALARM_MIN_OBDEREN4281__SLASH__2", PmBusDataValue.eDataType.Byte, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand EE_RTNS_MAX_OBDEREN4283__SLASH__4 = Define(0xE6, 2, "EE_RTNS_MAX_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand EE_RTNS_MIN_OBDEREN4283__SLASH__4 = Define(0xE5, 2, "EE_RTNS_MIN_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand EE_RTNS_OBDEREN4283__SLASH__4 = Define(0xE4, 2, "EE_RTNS_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand EE_SENSE_MAX_OBDEREN4283__SLASH__4 = Define(0xE3, 2, "EE_SENSE_MAX_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand EE_SENSE_MIN_OBDEREN4283__SLASH__4 = Define(0xE2, 2, "EE_SENSE_MIN_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand EE_SENSE_OBDEREN4283__SLASH__4 = Define(0xE1, 2, "EE_SENSE_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand ENERGY_OBDEREN4283__SLASH__4 = Define(0x7A, 0, "ENERGY_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.ByteBlockRead, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand EN_IMON_CTRL_LTM3360 = Define(0x01, 2, "EN_IMON_CTRL_LTM3360", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand FAN_COMMAND_1 = Define(0x3B, 2, "FAN_COMMAND_1", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand FAN_COMMAND_2 = Define(0x3C, 2, "FAN_COMMAND_2", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand FAN_COMMAND_3 = Define(0x3E, 2, "FAN_COMMAND_3", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand FAN_COMMAND_4 = Define(0x3F, 2, "FAN_COMMAND_4", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand FAN_CONFIG_1_2 = Define(0x3A, 2, "FAN_CONFIG_1_2", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand FAN_CONFIG_3_4 = Define(0x3D, 2, "FAN_CONFIG_3_4", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand FAULT_ALERT_OBDEREN4283__SLASH__4 = Define(0x15, 2, "FAULT_ALERT_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand FAULT_B_OBDEREN4261 = Define(0x01, 2, "FAULT_B_OBDEREN4261", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand FAULT_D_OBDEREN4215 = Define(0x03, 2, "FAULT_D_OBDEREN4215", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand FAULT_D_OBDEREN4260 = Define(0x03, 2, "FAULT_D_OBDEREN4260", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand FAULT_D_OBDEREN4280 = Define(0x03, 2, "FAULT_D_OBDEREN4280", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand FAULT_EN_LTM4708 = Define(0x08, 2, "FAULT_EN_LTM4708", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand FAULT_EN_OBDEREN2970 = Define(0x08, 2, "FAULT_EN_OBDEREN2970", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand FAULT_INDEX_OBDEREN2970 = Define(0x10, 2, "FAULT_INDEX_OBDEREN2970", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand FAULT_LA_OBDEREN2970 = Define(0x11, 2, "FAULT_LA_OBDEREN2970", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand FAULT_LOG_CONTROL_OBDEREN4283__SLASH__4 = Define(0x90, 2, "FAULT_LOG_CONTROL_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand FAULT_LOG_CONTROL_STATUS_OBDEREN4283__SLASH__4 = Define(0x91, 2, "FAULT_LOG_CONTROL_STATUS_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand FAULT_LOG_OBDEREN4281__SLASH__2 = Define(0x04, 2, "FAULT_LOG_OBDEREN4281__SLASH__2", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand FAULT_LTM4708 = Define(0x03, 2, "FAULT_LTM4708", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand FAULT_OBDEREN2970 = Define(0x00, 2, "FAULT_OBDEREN2970", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand FAULT_OBDEREN4283__SLASH__4 = Define(0x04, 2, "FAULT_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, Category("Fault Responses -- Miscellaneous")] public static readonly CltPmbusCommand FAULT_RESPONSE_OBDEREN2937 = Define(0x23, 2, "FAULT_RESPONSE_OBDEREN2937", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand FAULT_STATUS_OBDEREN4283__SLASH__4 = Define(0x03, 2, "FAULT_STATUS_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand FET_BAD_FAULT_TIME_OBDEREN4281__SLASH__2 = Define(0x06, 2, "FET_BAD_FAULT_TIME_OBDEREN4281__SLASH__2", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, Category("PWM Related Configuration")] public static readonly CltPmbusCommand FREQUENCY_SWITCH = Define(0x33, 2, "FREQUENCY_SWITCH", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.kHz, false);
        [PmBusUserCommand, Category("PWM Related Configuration")] public static readonly CltPmbusCommand FREQUENCY_SWITCH_DRAVELIO = Define(0x33, 2, "FREQUENCY_SWITCH_DRAVELIO", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.kHz, false);
        [PmBusUserCommand, Category("PWM Related Configuration")] public static readonly CltPmbusCommand FREQUENCY_SWITCH_FENVANIX = Define(0x33, 2, "FREQUENCY_SWITCH_FENVANIX", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.kHz, false);
        [PmBusUserCommand, Category("PWM Related Configuration")] public static readonly CltPmbusCommand FREQUENCY_SWITCH_MAX20860 = Define(0x33, 2, "FREQUENCY_SWITCH_MAX20860", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.kHz, false);
        [PmBusUserCommand, Category("PWM Related Configuration")] public static readonly CltPmbusCommand FREQUENCY_SWITCH_OBDEREN3882 = Define(0x33, 2, "FREQUENCY_SWITCH_OBDEREN3882", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.kHz, false);
        [PmBusUserCommand, Category("PWM Related Configuration")] public static readonly CltPmbusCommand FREQUENCY_SWITCH_OBDEREN3882_2 = Define(0x33, 2, "FREQUENCY_SWITCH_OBDEREN3882_2", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.kHz, false);
        [PmBusUserCommand, Category("PWM Related Configuration")] public static readonly CltPmbusCommand FREQUENCY_SWITCH_OBDEREN3884 = Define(0x33, 2, "FREQUENCY_SWITCH_OBDEREN3884", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.kHz, false);
        [PmBusUserCommand, Category("PWM Related Configuration")] public static readonly CltPmbusCommand FREQUENCY_SWITCH_OBDEREN3886 = Define(0x33, 2, "FREQUENCY_SWITCH_OBDEREN3886", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.kHz, false);
        [PmBusUserCommand, Category("PWM Related Configuration")] public static readonly CltPmbusCommand FREQUENCY_SWITCH_OBDEREN3887 = Define(0x33, 2, "FREQUENCY_SWITCH_OBDEREN3887", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.kHz, false);
        [PmBusUserCommand, Category("PWM Related Configuration")] public static readonly CltPmbusCommand FREQUENCY_SWITCH_OBDEREN3888 = Define(0x33, 2, "FREQUENCY_SWITCH_OBDEREN3888", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.kHz, false);
        [PmBusUserCommand, Category("PWM Related Configuration")] public static readonly CltPmbusCommand FREQUENCY_SWITCH_OBDEREN3889 = Define(0x33, 2, "FREQUENCY_SWITCH_OBDEREN3889", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.kHz, false);
        [PmBusUserCommand, Category("PWM Related Configuration")] public static readonly CltPmbusCommand FREQUENCY_SWITCH_OBDEREN7883 = Define(0x33, 2, "FREQUENCY_SWITCH_OBDEREN7883", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.kHz, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand GPIO1_CONFIG_OBDEREN2933 = Define(0x02, 2, "GPIO1_CONFIG_OBDEREN2933", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand GPIO2_3_CONFIG_OBDEREN2933 = Define(0x03, 2, "GPIO2_3_CONFIG_OBDEREN2933", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand GPIO_CONFIG_OBDEREN4281__SLASH__2 = Define(0x07, 2, "GPIO_CONFIG_OBDEREN4281__SLASH__2", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand GPI_CONFIG_OBDEREN2933 = Define(0x01, 2, "GPI_CONFIG_OBDEREN2933", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand HISTORY_WORD_OBDEREN2933 = Define(0x11, 2, "HISTORY_WORD_OBDEREN2933", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand HYSTERESIS_HIGH = Define(0xF3, 2, "HYSTERESIS_HIGH", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand HYSTERESIS_LOW = Define(0xF2, 2, "HYSTERESIS_LOW", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand ICI1_AZ_OBDEREN3885C = Define(0xEC, 2, "ICI1_AZ_OBDEREN3885C", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand ICI1_BZ_OBDEREN3885C = Define(0xED, 2, "ICI1_BZ_OBDEREN3885C", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand ICI1_ZP1_OBDEREN3885C = Define(0xEE, 2, "ICI1_ZP1_OBDEREN3885C", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand ICI1_ZP2_OBDEREN3885C = Define(0xEF, 2, "ICI1_ZP2_OBDEREN3885C", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand ICOMP_CTRL_OBDEREN3885C = Define(0xF8, 2, "ICOMP_CTRL_OBDEREN3885C", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, Category("Identification/Information")] public static readonly CltPmbusCommand IC_DEVICE_ID = Define(0xAD, 2, "IC_DEVICE_ID", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, Category("Identification/Information")] public static readonly CltPmbusCommand IC_DEVICE_ID_BB = Define(0xAD, 2, "IC_DEVICE_ID_BB", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, Category("Identification/Information")] public static readonly CltPmbusCommand IC_DEVICE_REV = Define(0xAE, 2, "IC_DEVICE_REV", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, Category("Identification/Information")] public static readonly CltPmbusCommand IC_DEVICE_REV_BB = Define(0xAE, 2, "IC_DEVICE_REV_BB", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, Category("Identification/Information")] public static readonly CltPmbusCommand IC_DEVICE_REV_LT3074 = Define(0xAE, 2, "IC_DEVICE_REV_LT3074", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand IDAC0_DATA_OBDEREN3885C = Define(0xDC, 2, "IDAC0_DATA_OBDEREN3885C", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand IDAC_CTRL_OBDEREN3885C = Define(0xF7, 2, "IDAC_CTRL_OBDEREN3885C", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, Category("Input Current")] public static readonly CltPmbusCommand IIN_OC_FAULT_LIMIT = Define(0x5B, 2, "IIN_OC_FAULT_LIMIT", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Amperes, true);
        [PmBusUserCommand, Category("Input Current")] public static readonly CltPmbusCommand IIN_OC_FAULT_LIMIT_PAGED = Define(0x5B, 2, "IIN_OC_FAULT_LIMIT_PAGED", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Amperes, false);
        [PmBusUserCommand, Category("Fault Responses -- Input Current")] public static readonly CltPmbusCommand IIN_OC_FAULT_RESPONSE = Define(0x5C, 1, "IIN_OC_FAULT_RESPONSE", PmBusDataValue.eDataType.Byte, eUnitType.None, true);
        [PmBusUserCommand, Category("Input Current")] public static readonly CltPmbusCommand IIN_OC_WARN_LIMIT = Define(0x5D, 2, "IIN_OC_WARN_LIMIT", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Amperes, true);
        [PmBusUserCommand, Category("Input Current")] public static readonly CltPmbusCommand IIN_OC_WARN_LIMIT_PAGED = Define(0x5D, 2, "IIN_OC_WARN_LIMIT_PAGED", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Amperes, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand ILIM_ADJUST_OBDEREN4281__SLASH__2 = Define(0x11, 2, "ILIM_ADJUST_OBDEREN4281__SLASH__2", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand INERTIA_OBDEREN9899 = Define(0x03, 2, "INERTIA_OBDEREN9899", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand INPUT_STATUS_OBDEREN4283__SLASH__4 = Define(0x02, 2, "INPUT_STATUS_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, Category("PWM Related Configuration")] public static readonly CltPmbusCommand INTERLEAVE = Define(0x37, 2, "INTERLEAVE", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, Category("PWM Related Configuration")] public static readonly CltPmbusCommand INTERLEAVE_LT8665S = Define(0x37, 2, "INTERLEAVE_LT8665S", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, Category("PWM Related Configuration")] public static readonly CltPmbusCommand INTERLEAVE_MAX20860 = Define(0x37, 2, "INTERLEAVE_MAX20860", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, Category("Output Current Calibration")] public static readonly CltPmbusCommand IOUT_CAL_GAIN = Define(0x38, 2, "IOUT_CAL_GAIN", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.None, false);
        [PmBusUserCommand, Category("Output Current Calibration")] public static readonly CltPmbusCommand IOUT_CAL_GAIN_GLOBAL = Define(0x38, 2, "IOUT_CAL_GAIN_GLOBAL", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.None, true);
        [PmBusUserCommand, Category("Output Current Calibration")] public static readonly CltPmbusCommand IOUT_CAL_GAIN_REGMODEL = Define(0x38, 2, "IOUT_CAL_GAIN_REGMODEL", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.None, false);
        [PmBusUserCommand, Category("Output Current Calibration")] public static readonly CltPmbusCommand IOUT_CAL_OFFSET = Define(0x39, 2, "IOUT_CAL_OFFSET", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Amperes, false);
        [PmBusUserCommand, Category("Output Current Calibration")] public static readonly CltPmbusCommand IOUT_CAL_OFFSET_REGMODEL = Define(0x39, 2, "IOUT_CAL_OFFSET_REGMODEL", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Amperes, false);
        [PmBusUserCommand, Category("Output Current")] public static readonly CltPmbusCommand IOUT_OC_FAULT_LIMIT = Define(0x46, 2, "IOUT_OC_FAULT_LIMIT", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Amperes, false);
        [PmBusUserCommand, Category("Output Current")] public static readonly CltPmbusCommand IOUT_OC_FAULT_LIMIT_MAX20860 = Define(0x46, 2, "IOUT_OC_FAULT_LIMIT_MAX20860", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Amperes, false);
        [PmBusUserCommand, Category("Fault Responses -- Output Current")] public static readonly CltPmbusCommand IOUT_OC_FAULT_RESPONSE = Define(0x47, 1, "IOUT_OC_FAULT_RESPONSE", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, Category("Fault Responses -- Output Current")] public static readonly CltPmbusCommand IOUT_OC_FAULT_RESPONSE_OBDEREN4286__SLASH__7 = Define(0x47, 1, "IOUT_OC_FAULT_RESPONSE_OBDEREN4286__SLASH__7", PmBusDataValue.eDataType.Byte, eUnitType.None, true);
        [PmBusUserCommand, Category("Output Current")] public static readonly CltPmbusCommand IOUT_OC_LV_FAULT_LIMIT = Define(0x48, 2, "IOUT_OC_LV_FAULT_LIMIT", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Amperes, false);
        [PmBusUserCommand, Category("Fault Responses -- Output Current")] public static readonly CltPmbusCommand IOUT_OC_LV_FAULT_RESPONSE = Define(0x49, 1, "IOUT_OC_LV_FAULT_RESPONSE", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, Category("Output Current")] public static readonly CltPmbusCommand IOUT_OC_WARN_LIMIT = Define(0x4A, 2, "IOUT_OC_WARN_LIMIT", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Amperes, false);
        [PmBusUserCommand, Category("Output Current")] public static readonly CltPmbusCommand IOUT_OC_WARN_LIMIT_ADM127X = Define(0x4A, 2, "IOUT_OC_WARN_LIMIT_ADM127X", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Amperes, false);
        [PmBusUserCommand, Category("Output Current")] public static readonly CltPmbusCommand IOUT_OC_WARN_LIMIT_OBDEREN4286__SLASH__7 = Define(0x4A, 2, "IOUT_OC_WARN_LIMIT_OBDEREN4286__SLASH__7", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, Category("Output Current")] public static readonly CltPmbusCommand IOUT_OC_WARN_LIMIT_REGMODEL = Define(0x4A, 2, "IOUT_OC_WARN_LIMIT_REGMODEL", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Amperes, false);
        [PmBusUserCommand, Category("Output Current")] public static readonly CltPmbusCommand IOUT_UC_FAULT_LIMIT = Define(0x4B, 2, "IOUT_UC_FAULT_LIMIT", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Amperes, false);
        [PmBusUserCommand, Category("Output Current")] public static readonly CltPmbusCommand IOUT_UC_FAULT_LIMIT_READONLY = Define(0x4B, 2, "IOUT_UC_FAULT_LIMIT_READONLY", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Amperes, false);
        [PmBusUserCommand, Category("Fault Responses -- Output Current")] public static readonly CltPmbusCommand IOUT_UC_FAULT_RESPONSE = Define(0x4C, 1, "IOUT_UC_FAULT_RESPONSE", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand IOUT_WARN2_LIMIT_ADM127X = Define(0xD7, 2, "IOUT_WARN2_LIMIT_ADM127X", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Amperes, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand IO_OBDEREN2970 = Define(0x17, 2, "IO_OBDEREN2970", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand IO_READ_OBDEREN2970 = Define(0x19, 2, "IO_READ_OBDEREN2970", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand ISNS_CTRL_OBDEREN3885C = Define(0xF5, 2, "ISNS_CTRL_OBDEREN3885C", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand KEYCODE_LIVE_LT3074 = Define(0xF3, 2, "KEYCODE_LIVE_LT3074", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand KEYCODE_LT3074 = Define(0xF0, 2, "KEYCODE_LT3074", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, Category("Fault Responses -- Miscellaneous")] public static readonly CltPmbusCommand LX_FAULT_RESPONSE_MAX20860 = Define(0xDA, 1, "LX_FAULT_RESPONSE_MAX20860", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MASK_MFR_STATUS_ALL_DRAVELIO = CreateSMBAlertMaskByte(0xDE, "MASK_MFR_STATUS_ALL_DRAVELIO", false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MASK_MFR_STATUS_DIAG_DRAVELIO = CreateSMBAlertMaskWord(0xCF, "MASK_MFR_STATUS_DIAG_DRAVELIO", false);
        [PmBusUserCommand, Category("Alerts")] public static readonly CltPmbusCommand MASK_STATUS_BYTE = CreateSMBAlertMaskByte(0x78, "MASK_STATUS_BYTE", false);
        [PmBusUserCommand, Category("Alerts")] public static readonly CltPmbusCommand MASK_STATUS_CML = CreateSMBAlertMaskByte(0x7E, "MASK_STATUS_CML", true);
        [PmBusUserCommand, Category("Alerts")] public static readonly CltPmbusCommand MASK_STATUS_INPUT = CreateSMBAlertMaskByte(0x7C, "MASK_STATUS_INPUT", true);
        [PmBusUserCommand, Category("Alerts")] public static readonly CltPmbusCommand MASK_STATUS_INPUT_PAGED = CreateSMBAlertMaskByte(0x7C, "MASK_STATUS_INPUT_PAGED", false);
        [PmBusUserCommand, Category("Alerts")] public static readonly CltPmbusCommand MASK_STATUS_IOUT = CreateSMBAlertMaskByte(0x7B, "MASK_STATUS_IOUT", false);
        [PmBusUserCommand, Category("Alerts")] public static readonly CltPmbusCommand MASK_STATUS_MFR_SPECIFIC_2_MAX20860 = CreateSMBAlertMaskByte(0xE0, "MASK_STATUS_MFR_SPECIFIC_2_MAX20860", false);
        [PmBusUserCommand, Category("Alerts")] public static readonly CltPmbusCommand MASK_STATUS_MFR_SPECIFIC_3_MAX20860 = CreateSMBAlertMaskByte(0xE1, "MASK_STATUS_MFR_SPECIFIC_3_MAX20860", false);
        [PmBusUserCommand, Category("Alerts")] public static readonly CltPmbusCommand MASK_STATUS_MFR_SPECIFIC_DRAVELIO = CreateSMBAlertMaskByte(0x80, "MASK_STATUS_MFR_SPECIFIC_DRAVELIO", false);
        [PmBusUserCommand, Category("Alerts")] public static readonly CltPmbusCommand MASK_STATUS_MFR_SPECIFIC_LT3074 = CreateSMBAlertMaskByte(0x80, "MASK_STATUS_MFR_SPECIFIC_LT3074", false);
        [PmBusUserCommand, Category("Alerts")] public static readonly CltPmbusCommand MASK_STATUS_MFR_SPECIFIC_LT717X = CreateSMBAlertMaskByte(0x80, "MASK_STATUS_MFR_SPECIFIC_LT717X", false);
        [PmBusUserCommand, Category("Alerts")] public static readonly CltPmbusCommand MASK_STATUS_MFR_SPECIFIC_LT7182S = CreateSMBAlertMaskByte(0x80, "MASK_STATUS_MFR_SPECIFIC_LT7182S", false);
        [PmBusUserCommand, Category("Alerts")] public static readonly CltPmbusCommand MASK_STATUS_MFR_SPECIFIC_LTP88XX = CreateSMBAlertMaskByte(0x80, "MASK_STATUS_MFR_SPECIFIC_LTP88XX", false);
        [PmBusUserCommand, Category("Alerts")] public static readonly CltPmbusCommand MASK_STATUS_MFR_SPECIFIC_MAX20860 = CreateSMBAlertMaskByte(0x80, "MASK_STATUS_MFR_SPECIFIC_MAX20860", false);
        [PmBusUserCommand, Category("Alerts")] public static readonly CltPmbusCommand MASK_STATUS_MFR_SPECIFIC_OBDEREN388X = CreateSMBAlertMaskByte(0x80, "MASK_STATUS_MFR_SPECIFIC_OBDEREN388X", false);
        [PmBusUserCommand, Category("Alerts")] public static readonly CltPmbusCommand MASK_STATUS_MFR_SPECIFIC_REGMODEL = CreateSMBAlertMaskByte(0x80, "MASK_STATUS_MFR_SPECIFIC_REGMODEL", false);
        [PmBusUserCommand, Category("Alerts")] public static readonly CltPmbusCommand MASK_STATUS_OTHER_DRAVELIO = CreateSMBAlertMaskByte(0x7F, "MASK_STATUS_OTHER_DRAVELIO", false);
        [PmBusUserCommand, Category("Alerts")] public static readonly CltPmbusCommand MASK_STATUS_TEMP = CreateSMBAlertMaskByte(0x7D, "MASK_STATUS_TEMP", false);
        [PmBusUserCommand, Category("Alerts")] public static readonly CltPmbusCommand MASK_STATUS_TEMP_GLOBAL = CreateSMBAlertMaskByte(0x7D, "MASK_STATUS_TEMP_GLOBAL", true);
        [PmBusUserCommand, Category("Alerts")] public static readonly CltPmbusCommand MASK_STATUS_VOUT = CreateSMBAlertMaskByte(0x7A, "MASK_STATUS_VOUT", false);
        [PmBusUserCommand, Category("Alerts")] public static readonly CltPmbusCommand MASK_STATUS_WORD = CreateSMBAlertMaskWord(0x79, "MASK_STATUS_WORD", false);
        [PmBusUserCommand, Category("PWM Related Configuration")] public static readonly CltPmbusCommand MAX_DUTY = Define(0x32, 2, "MAX_DUTY", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Percent, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand METER_CONTROL_OBDEREN4283__SLASH__4 = Define(0x86, 2, "METER_CONTROL_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand METER_CONTROL_STATUS_OBDEREN4283__SLASH__4 = Define(0x84, 2, "METER_CONTROL_STATUS_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand METER_OBDEREN4281__SLASH__2 = Define(0x12, 0, "METER_OBDEREN4281__SLASH__2", PmBusDataValue.eDataType.ByteBlockRead, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_ADC_CONFIG = Define(0xD8, 2, "MFR_ADC_CONFIG", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand MFR_ADC_CONFIG_LIVE_STATUS_LT4201 = Define(0xE1, 2, "MFR_ADC_CONFIG_LIVE_STATUS_LT4201", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_ADC_CONFIG_LT4201 = Define(0xDA, 2, "MFR_ADC_CONFIG_LT4201", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_ADC_CONTROL = Define(0xD8, 1, "MFR_ADC_CONTROL", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_ADC_CONTROL_LT4201 = Define(0xD9, 1, "MFR_ADC_CONTROL_LT4201", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_ADC_CONTROL_LT717X = Define(0xD8, 1, "MFR_ADC_CONTROL_LT717X", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_ADC_CONTROL_LT7182S = Define(0xD8, 1, "MFR_ADC_CONTROL_LT7182S", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_ADC_GAIN_TRIM_LT3074 = Define(0xF4, 2, "MFR_ADC_GAIN_TRIM_LT3074", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, Category("Addressing and Write Protect")] public static readonly CltPmbusCommand MFR_ADDRESS = Define(0xE6, 1, "MFR_ADDRESS", PmBusDataValue.eDataType.Byte, eUnitType.None, true);
        [PmBusUserCommand, Category("Addressing and Write Protect")] public static readonly CltPmbusCommand MFR_ADDRESS_FENVANIXMPW = Define(0xE6, 1, "MFR_ADDRESS_FENVANIXMPW", PmBusDataValue.eDataType.Byte, eUnitType.None, true);
        [PmBusUserCommand, Category("Addressing and Write Protect")] public static readonly CltPmbusCommand MFR_ADDRESS_OBDEREN = Define(0xE6, 1, "MFR_ADDRESS_OBDEREN", PmBusDataValue.eDataType.Byte, eUnitType.None, true);
        [PmBusUserCommand, PmBusNoRealCommand] public static readonly CltPmbusCommand MFR_ADIN1_AVG_OBDEREN4286__SLASH__7 = Define(0xFE39, 2, "MFR_ADIN1_AVG_OBDEREN4286__SLASH__7", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusNoRealCommand] public static readonly CltPmbusCommand MFR_ADIN1_MAX_OBDEREN4286__SLASH__7 = Define(0xFE3B, 2, "MFR_ADIN1_MAX_OBDEREN4286__SLASH__7", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusNoRealCommand] public static readonly CltPmbusCommand MFR_ADIN1_MIN_OBDEREN4286__SLASH__7 = Define(0xFE3A, 2, "MFR_ADIN1_MIN_OBDEREN4286__SLASH__7", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusNoRealCommand] public static readonly CltPmbusCommand MFR_ADIN1_OBDEREN4286__SLASH__7 = Define(0xFE38, 2, "MFR_ADIN1_OBDEREN4286__SLASH__7", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusNoRealCommand] public static readonly CltPmbusCommand MFR_ADIN1_OV_LIMIT_OBDEREN4286__SLASH__7 = Define(0xFE3D, 2, "MFR_ADIN1_OV_LIMIT_OBDEREN4286__SLASH__7", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusNoRealCommand] public static readonly CltPmbusCommand MFR_ADIN1_UV_LIMIT_OBDEREN4286__SLASH__7 = Define(0xFE3C, 2, "MFR_ADIN1_UV_LIMIT_OBDEREN4286__SLASH__7", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusNoRealCommand] public static readonly CltPmbusCommand MFR_ADIN2_AVG_OBDEREN4286__SLASH__7 = Define(0xFE41, 2, "MFR_ADIN2_AVG_OBDEREN4286__SLASH__7", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusNoRealCommand] public static readonly CltPmbusCommand MFR_ADIN2_MAX_OBDEREN4286__SLASH__7 = Define(0xFE43, 2, "MFR_ADIN2_MAX_OBDEREN4286__SLASH__7", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusNoRealCommand] public static readonly CltPmbusCommand MFR_ADIN2_MIN_OBDEREN4286__SLASH__7 = Define(0xFE42, 2, "MFR_ADIN2_MIN_OBDEREN4286__SLASH__7", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusNoRealCommand] public static readonly CltPmbusCommand MFR_ADIN2_OBDEREN4286__SLASH__7 = Define(0xFE40, 2, "MFR_ADIN2_OBDEREN4286__SLASH__7", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusNoRealCommand] public static readonly CltPmbusCommand MFR_ADIN2_OV_LIMIT_OBDEREN4286__SLASH__7 = Define(0xFE45, 2, "MFR_ADIN2_OV_LIMIT_OBDEREN4286__SLASH__7", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusNoRealCommand] public static readonly CltPmbusCommand MFR_ADIN2_UV_LIMIT_OBDEREN4286__SLASH__7 = Define(0xFE44, 2, "MFR_ADIN2_UV_LIMIT_OBDEREN4286__SLASH__7", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_ALERT_MASKING_LT8665S = Define(0xD2, 1, "MFR_ALERT_MASKING_LT8665S", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_AUXALERT1_CONFIG_LT4201 = Define(0xDE, 2, "MFR_AUXALERT1_CONFIG_LT4201", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_AUXALERT2_CONFIG_LT4201 = Define(0xDF, 2, "MFR_AUXALERT2_CONFIG_LT4201", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_AVG_SEL = Define(0xD9, 2, "MFR_AVG_SEL", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_BIAS_OV_WARN_LIMIT_LT3074 = Define(0xC7, 2, "MFR_BIAS_OV_WARN_LIMIT_LT3074", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_BIAS_UV_WARN_LIMIT_LT3074 = Define(0xC8, 2, "MFR_BIAS_UV_WARN_LIMIT_LT3074", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.None, false);
        [PmBusUserCommand, PmBusNoRealCommand] public static readonly CltPmbusCommand MFR_BLACKBOX_SETTING = Define(0xFE48, 1, "MFR_BLACKBOX_SETTING", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, PmBusNoRealCommand, Category("Alerts")] public static readonly CltPmbusCommand MFR_BYTE_ALERT_MASK = Define(0xFED0, 2, "MFR_BYTE_ALERT_MASK", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_CAPABILITY = Define(0xE9, 2, "MFR_CAPABILITY", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_CFG_VERS = Define(0xE4, 2, "MFR_CFG_VERS", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, PmBusNoRealCommand] public static readonly CltPmbusCommand MFR_CH1_AVG_OBDEREN4286__SLASH__7 = Define(0xFE29, 2, "MFR_CH1_AVG_OBDEREN4286__SLASH__7", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusNoRealCommand] public static readonly CltPmbusCommand MFR_CH1_MAX_OBDEREN4286__SLASH__7 = Define(0xFE2B, 2, "MFR_CH1_MAX_OBDEREN4286__SLASH__7", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusNoRealCommand] public static readonly CltPmbusCommand MFR_CH1_MIN_OBDEREN4286__SLASH__7 = Define(0xFE2A, 2, "MFR_CH1_MIN_OBDEREN4286__SLASH__7", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusNoRealCommand] public static readonly CltPmbusCommand MFR_CH1_OBDEREN4286__SLASH__7 = Define(0xFE28, 2, "MFR_CH1_OBDEREN4286__SLASH__7", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusNoRealCommand] public static readonly CltPmbusCommand MFR_CH1_OC_LIMIT_OBDEREN4286__SLASH__7 = Define(0xFE2D, 2, "MFR_CH1_OC_LIMIT_OBDEREN4286__SLASH__7", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusNoRealCommand] public static readonly CltPmbusCommand MFR_CH1_UC_LIMIT_OBDEREN4286__SLASH__7 = Define(0xFE2C, 2, "MFR_CH1_UC_LIMIT_OBDEREN4286__SLASH__7", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusNoRealCommand] public static readonly CltPmbusCommand MFR_CH2_AVG_OBDEREN4286__SLASH__7 = Define(0xFE31, 2, "MFR_CH2_AVG_OBDEREN4286__SLASH__7", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusNoRealCommand] public static readonly CltPmbusCommand MFR_CH2_MAX_OBDEREN4286__SLASH__7 = Define(0xFE33, 2, "MFR_CH2_MAX_OBDEREN4286__SLASH__7", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusNoRealCommand] public static readonly CltPmbusCommand MFR_CH2_MIN_OBDEREN4286__SLASH__7 = Define(0xFE32, 2, "MFR_CH2_MIN_OBDEREN4286__SLASH__7", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusNoRealCommand] public static readonly CltPmbusCommand MFR_CH2_OBDEREN4286__SLASH__7 = Define(0xFE30, 2, "MFR_CH2_OBDEREN4286__SLASH__7", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusNoRealCommand] public static readonly CltPmbusCommand MFR_CH2_OC_LIMIT_OBDEREN4286__SLASH__7 = Define(0xFE35, 2, "MFR_CH2_OC_LIMIT_OBDEREN4286__SLASH__7", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusNoRealCommand] public static readonly CltPmbusCommand MFR_CH2_UC_LIMIT_OBDEREN4286__SLASH__7 = Define(0xFE34, 2, "MFR_CH2_UC_LIMIT_OBDEREN4286__SLASH__7", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, Category("Addressing and Write Protect")] public static readonly CltPmbusCommand MFR_CHANNEL_ADDRESS_OBDEREN = Define(0xD8, 2, "MFR_CHANNEL_ADDRESS_OBDEREN", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_CHANNEL_STATE_LT71XX = Define(0xF1, 2, "MFR_CHANNEL_STATE_LT71XX", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, Category("Configuration")] public static readonly CltPmbusCommand MFR_CHAN_CONFIG = Define(0xD0, 2, "MFR_CHAN_CONFIG", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, Category("Configuration")] public static readonly CltPmbusCommand MFR_CHAN_CONFIG_LT717X = Define(0xD0, 2, "MFR_CHAN_CONFIG_LT717X", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, Category("Configuration")] public static readonly CltPmbusCommand MFR_CHAN_CONFIG_LT718X = Define(0xD0, 2, "MFR_CHAN_CONFIG_LT718X", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, Category("Configuration")] public static readonly CltPmbusCommand MFR_CHAN_CONFIG_LT8665S = Define(0xD0, 1, "MFR_CHAN_CONFIG_LT8665S", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, Category("Configuration")] public static readonly CltPmbusCommand MFR_CHAN_CONFIG_OBDEREN3886_1 = Define(0xD0, 1, "MFR_CHAN_CONFIG_OBDEREN3886_1", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, Category("Configuration")] public static readonly CltPmbusCommand MFR_CHAN_CONFIG_OBDEREN3888 = Define(0xD0, 1, "MFR_CHAN_CONFIG_OBDEREN3888", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, Category("Configuration")] public static readonly CltPmbusCommand MFR_CHAN_CONFIG_OBDEREN388X = Define(0xD0, 1, "MFR_CHAN_CONFIG_OBDEREN388X", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_CHIP_CTRL_OBDEREN7106 = Define(0xE2, 2, "MFR_CHIP_CTRL_OBDEREN7106", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, PmBusMomentary] public static readonly CltPmbusCommand MFR_CLEAR_ENERGY = Define(0xCC, 0, "MFR_CLEAR_ENERGY", PmBusDataValue.eDataType.SendByte, eUnitType.None, false);
        [PmBusUserCommand, PmBusMomentary] public static readonly CltPmbusCommand MFR_CLEAR_PEAKS_OBDEREN = Define(0xE3, 0, "MFR_CLEAR_PEAKS_OBDEREN", PmBusDataValue.eDataType.SendByte, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_CMD_MASK_DRAVELIO = Define(0xF7, 32, "MFR_CMD_MASK_DRAVELIO", PmBusDataValue.eDataType.ByteBlockRead, eUnitType.None, false);
        [PmBusUserCommand, PmBusNoRealCommand, Category("Alerts")] public static readonly CltPmbusCommand MFR_CML_ALERT_MASK = Define(0xFED6, 2, "MFR_CML_ALERT_MASK", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_COMMAND_PLUS_OBDEREN2975 = Define(0xC8, 2, "MFR_COMMAND_PLUS_OBDEREN2975", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_COMMAND_PLUS_OBDEREN2977 = Define(0xC0, 2, "MFR_COMMAND_PLUS_OBDEREN2977", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_COMMON = Define(0xEF, 1, "MFR_COMMON", PmBusDataValue.eDataType.Byte, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_COMMON_DRAVELIO = Define(0xEF, 1, "MFR_COMMON_DRAVELIO", PmBusDataValue.eDataType.Byte, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_COMMON_OBDEREN4286__SLASH__7 = Define(0xEF, 1, "MFR_COMMON_OBDEREN4286__SLASH__7", PmBusDataValue.eDataType.Byte, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_COMMON_REGMODEL = Define(0xEF, 1, "MFR_COMMON_REGMODEL", PmBusDataValue.eDataType.Byte, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_COMPARE_USER_ALL_FENVANIX = Define(0xF0, 2, "MFR_COMPARE_USER_ALL_FENVANIX", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, Category("Configuration")] public static readonly CltPmbusCommand MFR_CONFIG1 = Define(0xF2, 2, "MFR_CONFIG1", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, Category("Configuration")] public static readonly CltPmbusCommand MFR_CONFIG2 = Define(0xF3, 2, "MFR_CONFIG2", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, Category("Configuration")] public static readonly CltPmbusCommand MFR_CONFIG2_DRAVELIO = Define(0xD2, 2, "MFR_CONFIG2_DRAVELIO", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, Category("Configuration")] public static readonly CltPmbusCommand MFR_CONFIG2_OBDEREN2972 = Define(0xF3, 2, "MFR_CONFIG2_OBDEREN2972", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, Category("Configuration")] public static readonly CltPmbusCommand MFR_CONFIG2_OBDEREN2974 = Define(0xD9, 2, "MFR_CONFIG2_OBDEREN2974", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, Category("Configuration")] public static readonly CltPmbusCommand MFR_CONFIG3_OBDEREN2972 = Define(0xDA, 2, "MFR_CONFIG3_OBDEREN2972", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, Category("Configuration")] public static readonly CltPmbusCommand MFR_CONFIG3_OBDEREN2974 = Define(0xDA, 2, "MFR_CONFIG3_OBDEREN2974", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, Category("Configuration")] public static readonly CltPmbusCommand MFR_CONFIG_ALL = Define(0xD1, 2, "MFR_CONFIG_ALL", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, Category("Configuration")] public static readonly CltPmbusCommand MFR_CONFIG_ALL_DRAVELIO = Define(0xD1, 2, "MFR_CONFIG_ALL_DRAVELIO", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, Category("Configuration")] public static readonly CltPmbusCommand MFR_CONFIG_ALL_FENVANIX = Define(0xD1, 1, "MFR_CONFIG_ALL_FENVANIX", PmBusDataValue.eDataType.Byte, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly, Category("Configuration")] public static readonly CltPmbusCommand MFR_CONFIG_ALL_LIVE_LT717X = Define(0xD6, 2, "MFR_CONFIG_ALL_LIVE_LT717X", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly, Category("Configuration")] public static readonly CltPmbusCommand MFR_CONFIG_ALL_LIVE_LT7182S = Define(0xD3, 2, "MFR_CONFIG_ALL_LIVE_LT7182S", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly, Category("Configuration")] public static readonly CltPmbusCommand MFR_CONFIG_ALL_LIVE_OBDEREN2972 = Define(0xEA, 2, "MFR_CONFIG_ALL_LIVE_OBDEREN2972", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly, Category("Configuration")] public static readonly CltPmbusCommand MFR_CONFIG_ALL_LIVE_OBDEREN2974 = Define(0xEA, 2, "MFR_CONFIG_ALL_LIVE_OBDEREN2974", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly, Category("Configuration")] public static readonly CltPmbusCommand MFR_CONFIG_ALL_LIVE_OBDEREN2977 = Define(0xEA, 2, "MFR_CONFIG_ALL_LIVE_OBDEREN2977", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly, Category("Configuration")] public static readonly CltPmbusCommand MFR_CONFIG_ALL_LIVE_OBDEREN2978 = Define(0xEA, 1, "MFR_CONFIG_ALL_LIVE_OBDEREN2978", PmBusDataValue.eDataType.Byte, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly, Category("Configuration")] public static readonly CltPmbusCommand MFR_CONFIG_ALL_LIVE_OBDEREN388X = Define(0xD9, 1, "MFR_CONFIG_ALL_LIVE_OBDEREN388X", PmBusDataValue.eDataType.Byte, eUnitType.None, true);
        [PmBusUserCommand, Category("Configuration")] public static readonly CltPmbusCommand MFR_CONFIG_ALL_LT717X = Define(0xD1, 2, "MFR_CONFIG_ALL_LT717X", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, Category("Configuration")] public static readonly CltPmbusCommand MFR_CONFIG_ALL_LT7182S = Define(0xD1, 2, "MFR_CONFIG_ALL_LT7182S", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, Category("Configuration")] public static readonly CltPmbusCommand MFR_CONFIG_ALL_LT8665S = Define(0xD1, 1, "MFR_CONFIG_ALL_LT8665S", PmBusDataValue.eDataType.Byte, eUnitType.None, true);
        [PmBusUserCommand, Category("Configuration")] public static readonly CltPmbusCommand MFR_CONFIG_ALL_OBDEREN2972 = Define(0xD1, 2, "MFR_CONFIG_ALL_OBDEREN2972", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, Category("Configuration")] public static readonly CltPmbusCommand MFR_CONFIG_ALL_OBDEREN2974 = Define(0xD1, 2, "MFR_CONFIG_ALL_OBDEREN2974", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, Category("Configuration")] public static readonly CltPmbusCommand MFR_CONFIG_ALL_OBDEREN2977 = Define(0xD1, 2, "MFR_CONFIG_ALL_OBDEREN2977", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, Category("Configuration")] public static readonly CltPmbusCommand MFR_CONFIG_ALL_OBDEREN2978 = Define(0xD1, 1, "MFR_CONFIG_ALL_OBDEREN2978", PmBusDataValue.eDataType.Byte, eUnitType.None, true);
        [PmBusUserCommand, Category("Configuration")] public static readonly CltPmbusCommand MFR_CONFIG_ALL_OBDEREN29XX = Define(0xD1, 2, "MFR_CONFIG_ALL_OBDEREN29XX", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, Category("Configuration")] public static readonly CltPmbusCommand MFR_CONFIG_ALL_OBDEREN3882 = Define(0xD1, 1, "MFR_CONFIG_ALL_OBDEREN3882", PmBusDataValue.eDataType.Byte, eUnitType.None, true);
        [PmBusUserCommand, Category("Configuration")] public static readonly CltPmbusCommand MFR_CONFIG_ALL_OBDEREN3883 = Define(0xD1, 1, "MFR_CONFIG_ALL_OBDEREN3883", PmBusDataValue.eDataType.Byte, eUnitType.None, true);
        [PmBusUserCommand, Category("Configuration")] public static readonly CltPmbusCommand MFR_CONFIG_ALL_OBDEREN3886 = Define(0xD1, 1, "MFR_CONFIG_ALL_OBDEREN3886", PmBusDataValue.eDataType.Byte, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_CONFIG_DRAVELIO = Define(0xD0, 2, "MFR_CONFIG_DRAVELIO", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_CONFIG_OBDEREN2972 = Define(0xD0, 2, "MFR_CONFIG_OBDEREN2972", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_CONFIG_OBDEREN2974 = Define(0xD0, 2, "MFR_CONFIG_OBDEREN2974", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_CONFIG_OBDEREN2977 = Define(0xD0, 2, "MFR_CONFIG_OBDEREN2977", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_CONFIG_OBDEREN2978 = Define(0xD0, 2, "MFR_CONFIG_OBDEREN2978", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_CONFIG_OBDEREN29XX = Define(0xD0, 2, "MFR_CONFIG_OBDEREN29XX", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_CONFIG_OBDEREN7841 = Define(0xE9, 2, "MFR_CONFIG_OBDEREN7841", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_DAC = Define(0xE0, 2, "MFR_DAC", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_DAC_CTRL_OBDEREN7106 = Define(0xE4, 2, "MFR_DAC_CTRL_OBDEREN7106", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand MFR_DAC_LIVE_OBDEREN = Define(0xEB, 2, "MFR_DAC_LIVE_OBDEREN", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_DAC_OBDEREN = Define(0xE0, 2, "MFR_DAC_OBDEREN", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_DAC_OBDEREN2637 = Define(0xE0, 2, "MFR_DAC_OBDEREN2637", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_DAC_STARTUP_OBDEREN = Define(0xCD, 2, "MFR_DAC_STARTUP_OBDEREN", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_DATA_LOG = Define(0xEE, 2, "MFR_DATA_LOG", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_DATA_LOG_INTERVAL = Define(0xE2, 2, "MFR_DATA_LOG_INTERVAL", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_DATA_PLUS0_OBDEREN2975 = Define(0xC9, 2, "MFR_DATA_PLUS0_OBDEREN2975", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_DATA_PLUS0_OBDEREN2977 = Define(0xC1, 2, "MFR_DATA_PLUS0_OBDEREN2977", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_DATA_PLUS1_OBDEREN2975 = Define(0xCA, 2, "MFR_DATA_PLUS1_OBDEREN2975", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_DATA_PLUS1_OBDEREN2977 = Define(0xC2, 2, "MFR_DATA_PLUS1_OBDEREN2977", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, Category("Identification/Information")] public static readonly CltPmbusCommand MFR_DATE = mCreateString(0x9D, "MFR_DATE", true);
        [PmBusUserCommand, Category("Identification/Information")] public static readonly CltPmbusCommand MFR_DATE_MAXIM = mCreateString(0x9D, "MFR_DATE_MAXIM", true);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_DEBUG_DRAVELIO = Define(0xC7, 2, "MFR_DEBUG_DRAVELIO", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, PmBusNoRealCommand] public static readonly CltPmbusCommand MFR_DEEP_LLM_DISABLE_SETTING = Define(0xFE4C, 1, "MFR_DEEP_LLM_DISABLE_SETTING", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_DEFAULT_CONFIG_LT3074 = Define(0xF5, 2, "MFR_DEFAULT_CONFIG_LT3074", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, PmBusNoRealCommand] public static readonly CltPmbusCommand MFR_DELAY_TIME_UNIT = Define(0xFE3E, 1, "MFR_DELAY_TIME_UNIT", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_DEVICE_CONFIG_1_LT4201 = Define(0xD1, 2, "MFR_DEVICE_CONFIG_1_LT4201", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_DEVICE_CONFIG_2_LT4201 = Define(0xD2, 2, "MFR_DEVICE_CONFIG_2_LT4201", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_DISABLE_OUTPUT_OBDEREN = Define(0xFB, 2, "MFR_DISABLE_OUTPUT_OBDEREN", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_DISCHARGE_THRESHOLD_LT71XX = Define(0xE4, 2, "MFR_DISCHARGE_THRESHOLD_LT71XX", PmBusDataValue.eDataType.LinearFloat16, eUnitType.None, false);
        [PmBusUserCommand, PmBusNoRealCommand] public static readonly CltPmbusCommand MFR_DOUBLE_UPD_RATE = Define(0xFE57, 1, "MFR_DOUBLE_UPD_RATE", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_EE_USER_WP_LT7182S = Define(0xFC, 2, "MFR_EE_USER_WP_LT7182S", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_EFFICIENCY_HL = Define(0xAB, 2, "MFR_EFFICIENCY_HL", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_EFFICIENCY_LL = Define(0xAA, 2, "MFR_EFFICIENCY_LL", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand MFR_EIN = Define(0xC0, 0, "MFR_EIN", PmBusDataValue.eDataType.ByteBlockRead, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_EIN_CONFIG = Define(0xC1, 1, "MFR_EIN_CONFIG", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_EIN_CONFIG_V2 = Define(0xC1, 1, "MFR_EIN_CONFIG_V2", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_ENABLE_DRAVELIO = Define(0xD8, 2, "MFR_ENABLE_DRAVELIO", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_EVENT_LOG_CONFIG_DRAVELIO = Define(0xEC, 2, "MFR_EVENT_LOG_CONFIG_DRAVELIO", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_EVENT_LOG_CONTROL_DRAVELIO = Define(0xEA, 1, "MFR_EVENT_LOG_CONTROL_DRAVELIO", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand MFR_EVENT_LOG_INFO_DRAVELIO = Define(0xED, 0, "MFR_EVENT_LOG_INFO_DRAVELIO", PmBusDataValue.eDataType.ByteBlockRead, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_EXTRA_ID_DRAVELIO = Define(0xDA, 2, "MFR_EXTRA_ID_DRAVELIO", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_FAULTB00_RESPONSE_OBDEREN2978 = Define(0xD5, 1, "MFR_FAULTB00_RESPONSE_OBDEREN2978", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_FAULTB01_RESPONSE_OBDEREN2978 = Define(0xD6, 1, "MFR_FAULTB01_RESPONSE_OBDEREN2978", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, Category("Fault Sharing -- Propagation")] public static readonly CltPmbusCommand MFR_FAULTB0_PROPAGATE_OBDEREN2974 = Define(0xD2, 1, "MFR_FAULTB0_PROPAGATE_OBDEREN2974", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_FAULTB0_RESPONSE_OBDEREN2972 = Define(0xD5, 1, "MFR_FAULTB0_RESPONSE_OBDEREN2972", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_FAULTB0_RESPONSE_OBDEREN2974 = Define(0xD5, 1, "MFR_FAULTB0_RESPONSE_OBDEREN2974", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_FAULTB10_RESPONSE_OBDEREN2978 = Define(0xD7, 1, "MFR_FAULTB10_RESPONSE_OBDEREN2978", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_FAULTB11_RESPONSE_OBDEREN2978 = Define(0xD8, 1, "MFR_FAULTB11_RESPONSE_OBDEREN2978", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, Category("Fault Sharing -- Propagation")] public static readonly CltPmbusCommand MFR_FAULTB1_PROPAGATE_OBDEREN2974 = Define(0xD3, 1, "MFR_FAULTB1_PROPAGATE_OBDEREN2974", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_FAULTB1_RESPONSE_OBDEREN2972 = Define(0xD6, 1, "MFR_FAULTB1_RESPONSE_OBDEREN2972", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_FAULTB1_RESPONSE_OBDEREN2974 = Define(0xD6, 1, "MFR_FAULTB1_RESPONSE_OBDEREN2974", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, Category("Fault Sharing -- Propagation")] public static readonly CltPmbusCommand MFR_FAULTBz0_PROPAGATE_OBDEREN2977 = Define(0xD2, 2, "MFR_FAULTBz0_PROPAGATE_OBDEREN2977", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, Category("Fault Sharing -- Propagation")] public static readonly CltPmbusCommand MFR_FAULTBz0_PROPAGATE_OBDEREN2978 = Define(0xD2, 1, "MFR_FAULTBz0_PROPAGATE_OBDEREN2978", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, Category("Fault Sharing -- Propagation")] public static readonly CltPmbusCommand MFR_FAULTBz1_PROPAGATE_OBDEREN2977 = Define(0xD3, 2, "MFR_FAULTBz1_PROPAGATE_OBDEREN2977", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, Category("Fault Sharing -- Propagation")] public static readonly CltPmbusCommand MFR_FAULTBz1_PROPAGATE_OBDEREN2978 = Define(0xD3, 1, "MFR_FAULTBz1_PROPAGATE_OBDEREN2978", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, PmBusMomentary] public static readonly CltPmbusCommand MFR_FAULT_LOG_CLEAR_LT4201 = Define(0xEC, 0, "MFR_FAULT_LOG_CLEAR_LT4201", PmBusDataValue.eDataType.SendByte, eUnitType.None, true);
        [PmBusUserCommand, PmBusMomentary] public static readonly CltPmbusCommand MFR_FAULT_LOG_CLEAR_OBDEREN2978 = Define(0xEC, 0, "MFR_FAULT_LOG_CLEAR_OBDEREN2978", PmBusDataValue.eDataType.SendByte, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand MFR_FAULT_LOG_READ_FENVANIX = Define(0xEE, 0, "MFR_FAULT_LOG_READ_FENVANIX", PmBusDataValue.eDataType.ByteBlockRead, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand MFR_FAULT_LOG_READ_LT4201 = Define(0xEE, 0, "MFR_FAULT_LOG_READ_LT4201", PmBusDataValue.eDataType.ByteBlockRead, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand MFR_FAULT_LOG_READ_OBDEREN2978 = Define(0xEE, 0, "MFR_FAULT_LOG_READ_OBDEREN2978", PmBusDataValue.eDataType.ByteBlockRead, eUnitType.None, true);
        [PmBusUserCommand, PmBusMomentary] public static readonly CltPmbusCommand MFR_FAULT_LOG_RESTORE_OBDEREN2978 = Define(0xEB, 0, "MFR_FAULT_LOG_RESTORE_OBDEREN2978", PmBusDataValue.eDataType.SendByte, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_FAULT_LOG_STATUS_OBDEREN = Define(0xED, 1, "MFR_FAULT_LOG_STATUS_OBDEREN", PmBusDataValue.eDataType.Byte, eUnitType.None, true);
        [PmBusUserCommand, PmBusMomentary] public static readonly CltPmbusCommand MFR_FAULT_LOG_STORE_FENVANIX = Define(0xEA, 0, "MFR_FAULT_LOG_STORE_FENVANIX", PmBusDataValue.eDataType.SendByte, eUnitType.None, true);
        [PmBusUserCommand, PmBusMomentary] public static readonly CltPmbusCommand MFR_FAULT_LOG_STORE_LT4201 = Define(0xEA, 0, "MFR_FAULT_LOG_STORE_LT4201", PmBusDataValue.eDataType.SendByte, eUnitType.None, true);
        [PmBusUserCommand, PmBusMomentary] public static readonly CltPmbusCommand MFR_FAULT_LOG_STORE_OBDEREN2978 = Define(0xEA, 0, "MFR_FAULT_LOG_STORE_OBDEREN2978", PmBusDataValue.eDataType.SendByte, eUnitType.None, true);
        [PmBusUserCommand, Category("Fault Sharing -- Propagation")] public static readonly CltPmbusCommand MFR_FAULT_PROPAGATE = Define(0xD2, 2, "MFR_FAULT_PROPAGATE", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, Category("Fault Sharing -- Propagation")] public static readonly CltPmbusCommand MFR_FAULT_PROPAGATE_LT71XXS = Define(0xD2, 2, "MFR_FAULT_PROPAGATE_LT71XXS", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, Category("Fault Responses -- Miscellaneous")] public static readonly CltPmbusCommand MFR_FAULT_RESPONSE = Define(0xD5, 1, "MFR_FAULT_RESPONSE", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, Category("Fault Responses -- Miscellaneous")] public static readonly CltPmbusCommand MFR_FAULT_RESPONSE_OBDEREN7131 = Define(0xE9, 1, "MFR_FAULT_RESPONSE_OBDEREN7131", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, Category("Fault Responses -- Miscellaneous")] public static readonly CltPmbusCommand MFR_FET_FAULT_RESPONSE = Define(0xD6, 1, "MFR_FET_FAULT_RESPONSE", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_FIRST_FAULT = Define(0xB5, 2, "MFR_FIRST_FAULT", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_FIRST_FAULT_DRAVELIO = Define(0xF3, 2, "MFR_FIRST_FAULT_DRAVELIO", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_FIRST_FAULT_ID_LT8665S = Define(0xB5, 2, "MFR_FIRST_FAULT_ID_LT8665S", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, PmBusNoRealCommand] public static readonly CltPmbusCommand MFR_FIRST_FAULT_ID_LTP88XX = Define(0xFE95, 2, "MFR_FIRST_FAULT_ID_LTP88XX", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_FLT_CONFIG = Define(0xD2, 2, "MFR_FLT_CONFIG", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, PmBusNoRealCommand] public static readonly CltPmbusCommand MFR_GO_CMD_LTP88XX = Define(0xFE00, 2, "MFR_GO_CMD_LTP88XX", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_GPI = Define(0xE3, 2, "MFR_GPI", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, PmBusNoRealCommand, Category("Fault Responses -- IO Pins")] public static readonly CltPmbusCommand MFR_GPIO1_FAULT_RESPONSE = Define(0xFE39, 1, "MFR_GPIO1_FAULT_RESPONSE", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, PmBusNoRealCommand, Category("Fault Responses -- IO Pins")] public static readonly CltPmbusCommand MFR_GPIO2_FAULT_RESPONSE = Define(0xFE3A, 1, "MFR_GPIO2_FAULT_RESPONSE", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, PmBusNoRealCommand, Category("Fault Responses -- IO Pins")] public static readonly CltPmbusCommand MFR_GPIO3_FAULT_RESPONSE = Define(0xFE3B, 1, "MFR_GPIO3_FAULT_RESPONSE", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, PmBusNoRealCommand, Category("Fault Responses -- IO Pins")] public static readonly CltPmbusCommand MFR_GPIO4_FAULT_RESPONSE = Define(0xFE3C, 1, "MFR_GPIO4_FAULT_RESPONSE", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_GPIO_CONFIG_LT4201 = Define(0xDB, 2, "MFR_GPIO_CONFIG_LT4201", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        // MFR_EEPROM_STATUS of the FENVANIX family (0xF1, FenvanixPMBusCommands), named so by its caller.
        [PmBusUserCommand] public static readonly CltPmbusCommand mfr_EEPROM_STATUS_FENVANIXMPW = Define(0xF1, 1, "mfr_EEPROM_STATUS_FENVANIXMPW", PmBusDataValue.eDataType.Byte, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_GPIO_FEN_FENVANIXMPW = Define(0xE0, 2, "MFR_GPIO_FEN_FENVANIXMPW", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_GPIO_INV = Define(0xF4, 2, "MFR_GPIO_INV", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, Category("Fault Sharing -- Propagation")] public static readonly CltPmbusCommand MFR_GPIO_PROPAGATE = Define(0xD2, 2, "MFR_GPIO_PROPAGATE", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, Category("Fault Sharing -- Propagation")] public static readonly CltPmbusCommand MFR_GPIO_PROPAGATE_OBDEREN7880 = Define(0xD2, 2, "MFR_GPIO_PROPAGATE_OBDEREN7880", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_GPIO_RESPONSE = Define(0xD9, 1, "MFR_GPIO_RESPONSE", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_GPIO_RESPONSE_FENVANIXMPW = Define(0xD9, 1, "MFR_GPIO_RESPONSE_FENVANIXMPW", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, Category("Fault Sharing -- Propagation")] public static readonly CltPmbusCommand MFR_GPIO__SLASH__FAULT_PROPAGATE_OBDEREN388X = Define(0xD2, 2, "MFR_GPIO__SLASH__FAULT_PROPAGATE_OBDEREN388X", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, Category("Fault Responses -- IO Pins")] public static readonly CltPmbusCommand MFR_GPIO__SLASH__FAULT_RESPONSE_OBDEREN388X = Define(0xD5, 1, "MFR_GPIO__SLASH__FAULT_RESPONSE_OBDEREN388X", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_GPI_DATA = Define(0xF8, 2, "MFR_GPI_DATA", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_GPI_SEL = Define(0xF7, 2, "MFR_GPI_SEL", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_GPO_DATA = Define(0xF9, 2, "MFR_GPO_DATA", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_GPO_SEL41 = Define(0xF5, 2, "MFR_GPO_SEL41", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_GPO_SEL85 = Define(0xF6, 2, "MFR_GPO_SEL85", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_GPS_CONFIG = Define(0xC0, 2, "MFR_GPS_CONFIG", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand MFR_GPS_DATA = Define(0xC2, 0, "MFR_GPS_DATA", PmBusDataValue.eDataType.ByteBlockRead, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_GPS_FIX = Define(0xC3, 2, "MFR_GPS_FIX", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_GPS_NMEA = Define(0xC1, 2, "MFR_GPS_NMEA", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_GPS_SATELLITES = Define(0xC4, 2, "MFR_GPS_SATELLITES", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_HEALTH_DRAVELIO = Define(0xC5, 2, "MFR_HEALTH_DRAVELIO", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_HYSTERESIS_HIGH_LT4201 = Define(0xF3, 2, "MFR_HYSTERESIS_HIGH_LT4201", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_HYSTERESIS_LOW_LT4201 = Define(0xF2, 2, "MFR_HYSTERESIS_LOW_LT4201", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_HYSTERESIS_STATUS_LT4201 = Define(0xF4, 2, "MFR_HYSTERESIS_STATUS_LT4201", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, Category("Addressing and Write Protect")] public static readonly CltPmbusCommand MFR_I2C_ADDRESS = Define(0xE6, 1, "MFR_I2C_ADDRESS", PmBusDataValue.eDataType.Byte, eUnitType.None, true);
        [PmBusUserCommand, Category("Addressing and Write Protect")] public static readonly CltPmbusCommand MFR_I2C_BASE_ADDRESS_OBDEREN = Define(0xE6, 1, "MFR_I2C_BASE_ADDRESS_OBDEREN", PmBusDataValue.eDataType.Byte, eUnitType.None, true);
        [PmBusUserCommand, Category("Identification/Information")] public static readonly CltPmbusCommand MFR_ID = mCreateString(0x99, "MFR_ID", true);
        [PmBusUserCommand, Category("Input Current Calibration")] public static readonly CltPmbusCommand MFR_IIN_CAL_GAIN = Define(0xE8, 2, "MFR_IIN_CAL_GAIN", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.None, true);
        [PmBusUserCommand, Category("Input Current Calibration")] public static readonly CltPmbusCommand MFR_IIN_CAL_GAIN_OBDEREN = Define(0xE8, 2, "MFR_IIN_CAL_GAIN_OBDEREN", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.None, true);
        [PmBusUserCommand, Category("Input Current Calibration")] public static readonly CltPmbusCommand MFR_IIN_CAL_GAIN_PAGED_OBDEREN = Define(0xE8, 2, "MFR_IIN_CAL_GAIN_PAGED_OBDEREN", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.None, false);
        [PmBusUserCommand, Category("Input Current Calibration")] public static readonly CltPmbusCommand MFR_IIN_CAL_GAIN_TC = Define(0xC3, 2, "MFR_IIN_CAL_GAIN_TC", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.None, true);
        [PmBusUserCommand, Category("Input Current Calibration")] public static readonly CltPmbusCommand MFR_IIN_CAL_GAIN_TC_PAGED_OBDEREN7880 = Define(0xC3, 2, "MFR_IIN_CAL_GAIN_TC_PAGED_OBDEREN7880", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_IIN_MAX = Define(0xA2, 2, "MFR_IIN_MAX", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Amperes, true);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand MFR_IIN_MIN = Define(0xC5, 2, "MFR_IIN_MIN", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Amperes, true);
        [PmBusUserCommand, PmBusNoRealCommand, Category("Fault Responses -- Input Current")] public static readonly CltPmbusCommand MFR_IIN_OC_FAST_FAULT_RESPONSE = Define(0xFE37, 1, "MFR_IIN_OC_FAST_FAULT_RESPONSE", PmBusDataValue.eDataType.Byte, eUnitType.None, true);
        [PmBusUserCommand, Category("Input Current Calibration")] public static readonly CltPmbusCommand MFR_IIN_OFFSET = Define(0xE9, 2, "MFR_IIN_OFFSET", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Amperes, true);
        [PmBusUserCommand, Category("Input Current Calibration")] public static readonly CltPmbusCommand MFR_IIN_OFFSET_OBDEREN = Define(0xE9, 2, "MFR_IIN_OFFSET_OBDEREN", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Amperes, true);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand MFR_IIN_PEAK = Define(0xC4, 2, "MFR_IIN_PEAK", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Amperes, true);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand MFR_IIN_PEAK_DIRECT_OBDEREN3815 = CreateDirect(0xE1, "MFR_IIN_PEAK_DIRECT_OBDEREN3815", eUnitType.Amperes, Coefficients.Obderen3815.Current, false);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand MFR_IIN_PEAK_DIRECT_OBDEREN7841 = CreateDirect(0xE1, "MFR_IIN_PEAK_DIRECT_OBDEREN7841", eUnitType.Amperes, Coefficients.Obderen7841.Current, false);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand MFR_IIN_PEAK_OBDEREN = Define(0xC4, 2, "MFR_IIN_PEAK_OBDEREN", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Amperes, true);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand MFR_IIN_PEAK_PAGED = Define(0xC4, 2, "MFR_IIN_PEAK_PAGED", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Amperes, false);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand MFR_INFO = Define(0xB6, 2, "MFR_INFO", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand MFR_INFO_ALL_DRAVELIO = Define(0xF1, 2, "MFR_INFO_ALL_DRAVELIO", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand MFR_INFO_DRAVELIO = Define(0xF0, 0, "MFR_INFO_DRAVELIO", PmBusDataValue.eDataType.ByteBlockRead, eUnitType.None, false);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand MFR_INFO_REGMODEL = Define(0xB6, 0, "MFR_INFO_REGMODEL", PmBusDataValue.eDataType.ByteBlockRead, eUnitType.None, false);
        [PmBusUserCommand, PmBusNoRealCommand, Category("Alerts")] public static readonly CltPmbusCommand MFR_INPUT_ALERT_MASK = Define(0xFED4, 2, "MFR_INPUT_ALERT_MASK", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, PmBusNoRealCommand, Category("Alerts")] public static readonly CltPmbusCommand MFR_IOUT_ALERT_MASK = Define(0xFED3, 2, "MFR_IOUT_ALERT_MASK", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Amperes, false);
        [PmBusUserCommand, PmBusNoRealCommand] public static readonly CltPmbusCommand MFR_IOUT_AVG_OBDEREN4286__SLASH__7 = Define(0xFE01, 2, "MFR_IOUT_AVG_OBDEREN4286__SLASH__7", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, Category("Output Current Calibration")] public static readonly CltPmbusCommand MFR_IOUT_CAL_GAIN_LTM4678 = Define(0xDA, 2, "MFR_IOUT_CAL_GAIN_LTM4678", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.None, false);
        [PmBusUserCommand, Category("Output Current Calibration")] public static readonly CltPmbusCommand MFR_IOUT_CAL_GAIN_LTM4706 = Define(0xF6, 2, "MFR_IOUT_CAL_GAIN_LTM4706", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.None, false);
        [PmBusUserCommand, Category("Output Current Calibration")] public static readonly CltPmbusCommand MFR_IOUT_CAL_GAIN_OBDEREN = Define(0xD3, 2, "MFR_IOUT_CAL_GAIN_OBDEREN", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.None, false);
        [PmBusUserCommand, Category("Output Current Calibration")] public static readonly CltPmbusCommand MFR_IOUT_CAL_GAIN_OBDEREN3886_9 = Define(0xF6, 2, "MFR_IOUT_CAL_GAIN_OBDEREN3886_9", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.None, false);
        [PmBusUserCommand, Category("Output Current Calibration")] public static readonly CltPmbusCommand MFR_IOUT_CAL_GAIN_OBDEREN3888 = Define(0xF6, 2, "MFR_IOUT_CAL_GAIN_OBDEREN3888", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.None, false);
        [PmBusUserCommand, Category("Output Current Calibration")] public static readonly CltPmbusCommand MFR_IOUT_CAL_GAIN_TAU_INV = Define(0xB9, 2, "MFR_IOUT_CAL_GAIN_TAU_INV", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.None, false);
        [PmBusUserCommand, Category("Output Current Calibration")] public static readonly CltPmbusCommand MFR_IOUT_CAL_GAIN_TC = CreateDirect(0xF6, "MFR_IOUT_CAL_GAIN_TC", eUnitType.None, Coefficients.ObderenCommon.MFR_IOUT_CAL_GAIN_TC, false);
        [PmBusUserCommand, Category("Output Current Calibration")] public static readonly CltPmbusCommand MFR_IOUT_CAL_GAIN_THETA = Define(0xBA, 2, "MFR_IOUT_CAL_GAIN_THETA", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.None, false);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand MFR_IOUT_COMMAND_LIVE_OBDEREN7106 = Define(0xE9, 1, "MFR_IOUT_COMMAND_LIVE_OBDEREN7106", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_IOUT_COMMAND_OBDEREN7106 = CreateDirectByte(0xE8, "MFR_IOUT_COMMAND_OBDEREN7106", eUnitType.None, Coefficients.Obderen7106.IoutCommand, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_IOUT_MARGIN_HIGH_OBDEREN7106 = CreateDirectByte(0xE5, "MFR_IOUT_MARGIN_HIGH_OBDEREN7106", eUnitType.None, Coefficients.Obderen7106.IoutCommand, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_IOUT_MARGIN_LOW_OBDEREN7106 = CreateDirectByte(0xED, "MFR_IOUT_MARGIN_LOW_OBDEREN7106", eUnitType.None, Coefficients.Obderen7106.IoutCommand, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_IOUT_MAX = Define(0xA6, 2, "MFR_IOUT_MAX", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Amperes, false);
        [PmBusUserCommand, PmBusNoRealCommand] public static readonly CltPmbusCommand MFR_IOUT_MAX_OBDEREN4286__SLASH__7 = Define(0xFE03, 2, "MFR_IOUT_MAX_OBDEREN4286__SLASH__7", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_IOUT_MAX_OBDEREN7106 = CreateDirectByte(0xE6, "MFR_IOUT_MAX_OBDEREN7106", eUnitType.None, Coefficients.Obderen7106.IoutCommand, false);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand MFR_IOUT_MIN_OBDEREN = Define(0xD8, 2, "MFR_IOUT_MIN_OBDEREN", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Amperes, false);
        [PmBusUserCommand, PmBusNoRealCommand] public static readonly CltPmbusCommand MFR_IOUT_MIN_OBDEREN4286__SLASH__7 = Define(0xFE02, 2, "MFR_IOUT_MIN_OBDEREN4286__SLASH__7", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand MFR_IOUT_MIN_WARN_LIMIT_LT3074 = Define(0xC9, 2, "MFR_IOUT_MIN_WARN_LIMIT_LT3074", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Amperes, false);
        [PmBusUserCommand, PmBusNoRealCommand] public static readonly CltPmbusCommand MFR_IOUT_OBDEREN4286__SLASH__7 = Define(0xFE00, 2, "MFR_IOUT_OBDEREN4286__SLASH__7", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusNoRealCommand, Category("Fault Responses -- Output Current")] public static readonly CltPmbusCommand MFR_IOUT_OC_FAST_FAULT_RESPONSE = Define(0xFE35, 1, "MFR_IOUT_OC_FAST_FAULT_RESPONSE", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, PmBusNoRealCommand] public static readonly CltPmbusCommand MFR_IOUT_OC_LIMIT_OBDEREN4286__SLASH__7 = Define(0xFE05, 2, "MFR_IOUT_OC_LIMIT_OBDEREN4286__SLASH__7", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand MFR_IOUT_PEAK = Define(0xD7, 2, "MFR_IOUT_PEAK", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Amperes, false);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand MFR_IOUT_PEAK_DIRECT_OBDEREN3815 = CreateDirect(0xD7, "MFR_IOUT_PEAK_DIRECT_OBDEREN3815", eUnitType.Amperes, Coefficients.Obderen3815.Current, false);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand MFR_IOUT_PEAK_DIRECT_OBDEREN7841 = CreateDirect(0xD7, "MFR_IOUT_PEAK_DIRECT_OBDEREN7841", eUnitType.Amperes, Coefficients.Obderen7841.Current, false);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand MFR_IOUT_PEAK_GLOBAL = Define(0xD7, 2, "MFR_IOUT_PEAK_GLOBAL", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Amperes, true);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand MFR_IOUT_PEAK_OBDEREN = Define(0xD7, 2, "MFR_IOUT_PEAK_OBDEREN", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Amperes, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_IOUT_SENSE_VOLTAGE_OBDEREN2974 = Define(0xFA, 2, "MFR_IOUT_SENSE_VOLTAGE_OBDEREN2974", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Amperes, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_IOUT_TC_FENVANIXMPW = Define(0xD6, 2, "MFR_IOUT_TC_FENVANIXMPW", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Amperes, false);
        [PmBusUserCommand, PmBusNoRealCommand, Category("Fault Responses -- Output Current")] public static readonly CltPmbusCommand MFR_IOUT_UC_FAST_FAULT_RESPONSE = Define(0xFE36, 1, "MFR_IOUT_UC_FAST_FAULT_RESPONSE", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, PmBusNoRealCommand] public static readonly CltPmbusCommand MFR_IOUT_UC_LIMIT_OBDEREN4286__SLASH__7 = Define(0xFE04, 2, "MFR_IOUT_UC_LIMIT_OBDEREN4286__SLASH__7", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusNoRealCommand, Category("Fault Responses -- Miscellaneous")] public static readonly CltPmbusCommand MFR_ISHARE_FAULT_RESPONSE = Define(0xFE38, 1, "MFR_ISHARE_FAULT_RESPONSE", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand MFR_LIVE_STATUS2 = Define(0xF0, 2, "MFR_LIVE_STATUS2", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, PmBusNoRealCommand, Category("Digital Filter -- Light Load")] public static readonly CltPmbusCommand MFR_LLM_DIGFILT_HF_GAIN_SETTING_LTP88XX = Define(0xFE08, 2, "MFR_LLM_DIGFILT_HF_GAIN_SETTING_LTP88XX", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, PmBusNoRealCommand, Category("Digital Filter -- Light Load")] public static readonly CltPmbusCommand MFR_LLM_DIGFILT_LF_GAIN_SETTING_LTP88XX = Define(0xFE05, 2, "MFR_LLM_DIGFILT_LF_GAIN_SETTING_LTP88XX", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, PmBusNoRealCommand, Category("Digital Filter -- Light Load")] public static readonly CltPmbusCommand MFR_LLM_DIGFILT_POLE_SETTING_LTP88XX = Define(0xFE07, 2, "MFR_LLM_DIGFILT_POLE_SETTING_LTP88XX", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, PmBusNoRealCommand, Category("Digital Filter -- Light Load")] public static readonly CltPmbusCommand MFR_LLM_DIGFILT_ZERO_SETTING_LTP88XX = Define(0xFE06, 2, "MFR_LLM_DIGFILT_ZERO_SETTING_LTP88XX", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_LOAD_EMULATION_OBDEREN = Define(0xF7, 1, "MFR_LOAD_EMULATION_OBDEREN", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, Category("Identification/Information")] public static readonly CltPmbusCommand MFR_LOCATION = mCreateString(0x9C, "MFR_LOCATION", true);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_LOCK_FUSE_DRAVELIO = Define(0xF6, 2, "MFR_LOCK_FUSE_DRAVELIO", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_LOFF_OBDEREN4286__SLASH__7 = Define(0xDC, 2, "MFR_LOFF_OBDEREN4286__SLASH__7", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_LOG_CONFIG = Define(0xEB, 2, "MFR_LOG_CONFIG", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_LOG_CONTROL = Define(0xEA, 2, "MFR_LOG_CONTROL", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_LOG_RIDX = Define(0xEC, 2, "MFR_LOG_RIDX", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_LOG_WIDX = Define(0xED, 2, "MFR_LOG_WIDX", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, PmBusNoRealCommand, Category("Digital Filter -- Temp Poles")] public static readonly CltPmbusCommand MFR_LOW_TEMP_POLE = Define(0xFE61, 2, "MFR_LOW_TEMP_POLE", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_MARGIN_LT3074 = Define(0xC4, 2, "MFR_MARGIN_LT3074", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_METER_CONTROL = Define(0xE9, 2, "MFR_METER_CONTROL", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, Category("Identification/Information")] public static readonly CltPmbusCommand MFR_MODEL = mCreateString(0x9A, "MFR_MODEL", true);
        [PmBusUserCommand, PmBusNoRealCommand, Category("Digital Filter -- Normal Mode")] public static readonly CltPmbusCommand MFR_NM_DIGFILT_HF_GAIN_SETTING_LTP88XX = Define(0xFE04, 2, "MFR_NM_DIGFILT_HF_GAIN_SETTING_LTP88XX", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, PmBusNoRealCommand, Category("Digital Filter -- Normal Mode")] public static readonly CltPmbusCommand MFR_NM_DIGFILT_LF_GAIN_SETTING_LTP88XX = Define(0xFE01, 2, "MFR_NM_DIGFILT_LF_GAIN_SETTING_LTP88XX", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, PmBusNoRealCommand, Category("Digital Filter -- Normal Mode")] public static readonly CltPmbusCommand MFR_NM_DIGFILT_POLE_SETTING_LTP88XX = Define(0xFE03, 2, "MFR_NM_DIGFILT_POLE_SETTING_LTP88XX", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, PmBusNoRealCommand, Category("Digital Filter -- Normal Mode")] public static readonly CltPmbusCommand MFR_NM_DIGFILT_ZERO_SETTING_LTP88XX = Define(0xFE02, 2, "MFR_NM_DIGFILT_ZERO_SETTING_LTP88XX", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, PmBusNoRealCommand, Category("Digital Filter -- Temp Poles")] public static readonly CltPmbusCommand MFR_NOMINAL_TEMP_POLE = Define(0xFE60, 2, "MFR_NOMINAL_TEMP_POLE", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_NOT_PGOOD_DELAY_LT71XX = Define(0xF3, 2, "MFR_NOT_PGOOD_DELAY_LT71XX", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Time, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_NVM_USER_WP_LT717X = Define(0xFC, 2, "MFR_NVM_USER_WP_LT717X", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_NVM_USER_WRITES_REMAINING_LT717X = Define(0xBE, 1, "MFR_NVM_USER_WRITES_REMAINING_LT717X", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, Category("On/Off Control and Margining")] public static readonly CltPmbusCommand MFR_ON_OFF_CONFIG = Define(0xFC, 2, "MFR_ON_OFF_CONFIG", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, Category("On/Off Control and Margining")] public static readonly CltPmbusCommand MFR_ON_OFF_CONFIG_LT4201 = Define(0xFC, 2, "MFR_ON_OFF_CONFIG_LT4201", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, Category("Fault Responses -- Miscellaneous")] public static readonly CltPmbusCommand MFR_OP_FAULT_RESPONSE = Define(0xD7, 1, "MFR_OP_FAULT_RESPONSE", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, Category("External Temperature Commands and Limits")] public static readonly CltPmbusCommand MFR_OT2_FAULT_LIMIT_LT4201 = Define(0xCE, 2, "MFR_OT2_FAULT_LIMIT_LT4201", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.None, false);
        [PmBusUserCommand, Category("External Temperature Commands and Limits")] public static readonly CltPmbusCommand MFR_OT2_WARN_LIMIT_LT4201 = Define(0xCF, 2, "MFR_OT2_WARN_LIMIT_LT4201", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.None, false);
        [PmBusUserCommand, Category("External Temperature Commands and Limits")] public static readonly CltPmbusCommand MFR_OT_FAULT_LIMIT_FENVANIXMPW = Define(0xDB, 2, "MFR_OT_FAULT_LIMIT_FENVANIXMPW", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Temperature, false);
        [PmBusUserCommand, Category("Fault Responses -- External Temperature")] public static readonly CltPmbusCommand MFR_OT_FAULT_RESPONSE_FENVANIXMPW = Define(0xDC, 1, "MFR_OT_FAULT_RESPONSE_FENVANIXMPW", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, Category("Fault Responses -- External Temperature")] public static readonly CltPmbusCommand MFR_OT_FAULT_RESPONSE_OBDEREN388X = Define(0xD6, 1, "MFR_OT_FAULT_RESPONSE_OBDEREN388X", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, Category("External Temperature Commands and Limits")] public static readonly CltPmbusCommand MFR_OT_WARN_LIMIT_FENVANIXMPW = Define(0xDD, 2, "MFR_OT_WARN_LIMIT_FENVANIXMPW", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Temperature, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_PADS_FENVANIX = Define(0xE5, 2, "MFR_PADS_FENVANIX", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_PADS_FENVANIXMPW = Define(0xE4, 2, "MFR_PADS_FENVANIXMPW", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand MFR_PADS_LIVE_STATUS = Define(0xE5, 2, "MFR_PADS_LIVE_STATUS", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_PADS_LT717X = Define(0xE5, 2, "MFR_PADS_LT717X", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_PADS_LT7182S = Define(0xE5, 2, "MFR_PADS_LT7182S", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_PADS_OBDEREN2972 = Define(0xE5, 2, "MFR_PADS_OBDEREN2972", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_PADS_OBDEREN2974 = Define(0xE5, 2, "MFR_PADS_OBDEREN2974", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_PADS_OBDEREN2978 = Define(0xE5, 2, "MFR_PADS_OBDEREN2978", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_PADS_OBDEREN3882 = Define(0xE5, 2, "MFR_PADS_OBDEREN3882", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_PADS_OBDEREN3883 = Define(0xE5, 2, "MFR_PADS_OBDEREN3883", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_PADS_OBDEREN3886 = Define(0xE5, 2, "MFR_PADS_OBDEREN3886", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_PADS_OBDEREN3888 = Define(0xE5, 2, "MFR_PADS_OBDEREN3888", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_PAGE_FF_MASK_OBDEREN2972 = Define(0xE4, 1, "MFR_PAGE_FF_MASK_OBDEREN2972", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_PAGE_FF_MASK_OBDEREN2974 = Define(0xE4, 2, "MFR_PAGE_FF_MASK_OBDEREN2974", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_PAGE_FF_MASK_OBDEREN2978 = Define(0xE4, 1, "MFR_PAGE_FF_MASK_OBDEREN2978", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_PASSWORD_DRAVELIO = Define(0xF5, 2, "MFR_PASSWORD_DRAVELIO", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand MFR_PEAK_IOUT_LT4201 = Define(0xC4, 2, "MFR_PEAK_IOUT_LT4201", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Amperes, false);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand MFR_PEAK_PIN_LT4201 = Define(0xC7, 2, "MFR_PEAK_PIN_LT4201", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.None, false);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand MFR_PEAK_TEMP_1_LT4201 = Define(0xC8, 2, "MFR_PEAK_TEMP_1_LT4201", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Temperature, false);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand MFR_PEAK_TEMP_2_LT4201 = Define(0xC9, 2, "MFR_PEAK_TEMP_2_LT4201", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Temperature, false);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand MFR_PEAK_VIN_LT4201 = Define(0xC5, 2, "MFR_PEAK_VIN_LT4201", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Voltage, false);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand MFR_PEAK_VOUT_LT4201 = Define(0xC6, 2, "MFR_PEAK_VOUT_LT4201", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Voltage, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_PGD_IPU_CONFIG_LT4201 = Define(0xDC, 2, "MFR_PGD_IPU_CONFIG_LT4201", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, Category("Fault Responses -- Miscellaneous")] public static readonly CltPmbusCommand MFR_PGI_FAULT_RESPONSE = Define(0xD5, 1, "MFR_PGI_FAULT_RESPONSE", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_PGOOD_DELAY_LT71XX = Define(0xF2, 2, "MFR_PGOOD_DELAY_LT71XX", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Time, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_PG_CONFIG = Define(0xCB, 2, "MFR_PG_CONFIG", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_PG_GPO = Define(0xCE, 1, "MFR_PG_GPO", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_PHASE_CONFIG_DRAVELIO = Define(0xD5, 2, "MFR_PHASE_CONFIG_DRAVELIO", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, PmBusNoRealCommand] public static readonly CltPmbusCommand MFR_PIN_AVG_OBDEREN4286__SLASH__7 = Define(0xFE09, 2, "MFR_PIN_AVG_OBDEREN4286__SLASH__7", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_PIN_CONFIG_STATUS_LT717X = Define(0xF7, 2, "MFR_PIN_CONFIG_STATUS_LT717X", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_PIN_CONFIG_STATUS_LT7182S = Define(0xF7, 2, "MFR_PIN_CONFIG_STATUS_LT7182S", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_PIN_MAX = Define(0xA3, 2, "MFR_PIN_MAX", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Watt, true);
        [PmBusUserCommand, PmBusNoRealCommand] public static readonly CltPmbusCommand MFR_PIN_MAX_OBDEREN4286__SLASH__7 = Define(0xFE0B, 2, "MFR_PIN_MAX_OBDEREN4286__SLASH__7", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand MFR_PIN_MIN = Define(0xC7, 2, "MFR_PIN_MIN", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Watt, true);
        [PmBusUserCommand, PmBusNoRealCommand] public static readonly CltPmbusCommand MFR_PIN_MIN_OBDEREN4286__SLASH__7 = Define(0xFE0A, 2, "MFR_PIN_MIN_OBDEREN4286__SLASH__7", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusNoRealCommand] public static readonly CltPmbusCommand MFR_PIN_OBDEREN4286__SLASH__7 = Define(0xFE08, 2, "MFR_PIN_OBDEREN4286__SLASH__7", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusNoRealCommand] public static readonly CltPmbusCommand MFR_PIN_OP1_FAULT_LIMIT_OBDEREN4286__SLASH__7 = Define(0xFE58, 2, "MFR_PIN_OP1_FAULT_LIMIT_OBDEREN4286__SLASH__7", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusNoRealCommand] public static readonly CltPmbusCommand MFR_PIN_OP2_FAULT_LIMIT_OBDEREN4286__SLASH__7 = Define(0xFE59, 2, "MFR_PIN_OP2_FAULT_LIMIT_OBDEREN4286__SLASH__7", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusNoRealCommand] public static readonly CltPmbusCommand MFR_PIN_OP_LIMIT_OBDEREN4286__SLASH__7 = Define(0xFE0D, 2, "MFR_PIN_OP_LIMIT_OBDEREN4286__SLASH__7", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand MFR_PIN_PEAK = Define(0xC6, 2, "MFR_PIN_PEAK", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Watt, true);
        [PmBusUserCommand, PmBusNoRealCommand] public static readonly CltPmbusCommand MFR_PIN_UP_LIMIT_OBDEREN4286__SLASH__7 = Define(0xFE0C, 2, "MFR_PIN_UP_LIMIT_OBDEREN4286__SLASH__7", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_PMB_STATUS = Define(0xE2, 2, "MFR_PMB_STATUS", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_POUT_MAX = Define(0xA7, 2, "MFR_POUT_MAX", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Watt, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_POWERGOOD_ASSERTION_DELAY_OBDEREN = Define(0xE1, 2, "MFR_POWERGOOD_ASSERTION_DELAY_OBDEREN", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Time, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_PUBKEY = Define(0xCF, 2, "MFR_PUBKEY", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, Category("PWM Related Configuration")] public static readonly CltPmbusCommand MFR_PWM_COMP = Define(0xD3, 1, "MFR_PWM_COMP", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, Category("PWM Related Configuration")] public static readonly CltPmbusCommand MFR_PWM_COMP_OBDEREN3888 = Define(0xD3, 1, "MFR_PWM_COMP_OBDEREN3888", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, Category("PWM Related Configuration")] public static readonly CltPmbusCommand MFR_PWM_COMP_OBDEREN7132 = Define(0xD3, 1, "MFR_PWM_COMP_OBDEREN7132", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, Category("PWM Related Configuration")] public static readonly CltPmbusCommand MFR_PWM_CONFIG = Define(0xF5, 2, "MFR_PWM_CONFIG", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, Category("PWM Related Configuration")] public static readonly CltPmbusCommand MFR_PWM_CONFIG_DRAVELIO = Define(0xD4, 20, "MFR_PWM_CONFIG_DRAVELIO", PmBusDataValue.eDataType.ByteBlockRead, eUnitType.None, false);
        [PmBusUserCommand, Category("PWM Related Configuration")] public static readonly CltPmbusCommand MFR_PWM_CONFIG_FENVANIX = Define(0xF5, 1, "MFR_PWM_CONFIG_FENVANIX", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, Category("PWM Related Configuration")] public static readonly CltPmbusCommand MFR_PWM_CONFIG_FENVANIXMPW = Define(0xD3, 1, "MFR_PWM_CONFIG_FENVANIXMPW", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, Category("PWM Related Configuration")] public static readonly CltPmbusCommand MFR_PWM_CONFIG_OBDEREN3882 = Define(0xF5, 1, "MFR_PWM_CONFIG_OBDEREN3882", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, Category("PWM Related Configuration")] public static readonly CltPmbusCommand MFR_PWM_CONFIG_OBDEREN3882PRE = Define(0xF5, 1, "MFR_PWM_CONFIG_OBDEREN3882PRE", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, Category("PWM Related Configuration")] public static readonly CltPmbusCommand MFR_PWM_CONFIG_OBDEREN3883 = Define(0xF5, 1, "MFR_PWM_CONFIG_OBDEREN3883", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, Category("PWM Related Configuration")] public static readonly CltPmbusCommand MFR_PWM_CONFIG_OBDEREN3884 = Define(0xF5, 1, "MFR_PWM_CONFIG_OBDEREN3884", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, Category("PWM Related Configuration")] public static readonly CltPmbusCommand MFR_PWM_CONFIG_OBDEREN3886 = Define(0xF5, 1, "MFR_PWM_CONFIG_OBDEREN3886", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, Category("PWM Related Configuration")] public static readonly CltPmbusCommand MFR_PWM_CONFIG_OBDEREN3887 = Define(0xF5, 1, "MFR_PWM_CONFIG_OBDEREN3887", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, Category("PWM Related Configuration")] public static readonly CltPmbusCommand MFR_PWM_CONFIG_OBDEREN3888 = Define(0xF5, 1, "MFR_PWM_CONFIG_OBDEREN3888", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, Category("PWM Related Configuration")] public static readonly CltPmbusCommand MFR_PWM_EFFICIENCY_FENVANIXMPW = Define(0xD5, 2, "MFR_PWM_EFFICIENCY_FENVANIXMPW", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, Category("PWM Related Configuration")] public static readonly CltPmbusCommand MFR_PWM_MODE = Define(0xD4, 1, "MFR_PWM_MODE", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, Category("PWM Related Configuration")] public static readonly CltPmbusCommand MFR_PWM_MODE_FENVANIX = Define(0xD4, 1, "MFR_PWM_MODE_FENVANIX", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, Category("PWM Related Configuration")] public static readonly CltPmbusCommand MFR_PWM_MODE_FENVANIXMPW = Define(0xD4, 1, "MFR_PWM_MODE_FENVANIXMPW", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, Category("PWM Related Configuration")] public static readonly CltPmbusCommand MFR_PWM_MODE_LT717X = Define(0xD4, 2, "MFR_PWM_MODE_LT717X", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, Category("PWM Related Configuration")] public static readonly CltPmbusCommand MFR_PWM_MODE_LT7182S = Define(0xD4, 2, "MFR_PWM_MODE_LT7182S", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, Category("PWM Related Configuration")] public static readonly CltPmbusCommand MFR_PWM_MODE_LT7184S = Define(0xD4, 2, "MFR_PWM_MODE_LT7184S", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, Category("PWM Related Configuration")] public static readonly CltPmbusCommand MFR_PWM_MODE_LTM4676 = Define(0xD4, 1, "MFR_PWM_MODE_LTM4676", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, Category("PWM Related Configuration")] public static readonly CltPmbusCommand MFR_PWM_MODE_OBDEREN3882 = Define(0xD4, 1, "MFR_PWM_MODE_OBDEREN3882", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, Category("PWM Related Configuration")] public static readonly CltPmbusCommand MFR_PWM_MODE_OBDEREN3882_1 = Define(0xD4, 1, "MFR_PWM_MODE_OBDEREN3882_1", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, Category("PWM Related Configuration")] public static readonly CltPmbusCommand MFR_PWM_MODE_OBDEREN3883 = Define(0xD4, 1, "MFR_PWM_MODE_OBDEREN3883", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, Category("PWM Related Configuration")] public static readonly CltPmbusCommand MFR_PWM_MODE_OBDEREN3884 = Define(0xD4, 1, "MFR_PWM_MODE_OBDEREN3884", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, Category("PWM Related Configuration")] public static readonly CltPmbusCommand MFR_PWM_MODE_OBDEREN3886 = Define(0xD4, 1, "MFR_PWM_MODE_OBDEREN3886", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, Category("PWM Related Configuration")] public static readonly CltPmbusCommand MFR_PWM_MODE_OBDEREN3887 = Define(0xD4, 1, "MFR_PWM_MODE_OBDEREN3887", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, Category("PWM Related Configuration")] public static readonly CltPmbusCommand MFR_PWM_MODE_OBDEREN3888 = Define(0xD4, 1, "MFR_PWM_MODE_OBDEREN3888", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, Category("PWM Related Configuration")] public static readonly CltPmbusCommand MFR_PWM_MODE_OBDEREN3889 = Define(0xD4, 1, "MFR_PWM_MODE_OBDEREN3889", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, Category("PWM Related Configuration")] public static readonly CltPmbusCommand MFR_PWM_MODE_OBDEREN7880 = Define(0xD4, 1, "MFR_PWM_MODE_OBDEREN7880", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, Category("PWM Related Configuration")] public static readonly CltPmbusCommand MFR_PWM_PHASE_LT717X = Define(0xF5, 1, "MFR_PWM_PHASE_LT717X", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, Category("PWM Related Configuration")] public static readonly CltPmbusCommand MFR_PWM_PHASE_LT7182S = Define(0xF5, 2, "MFR_PWM_PHASE_LT7182S", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_PWRGD_EN_OBDEREN2972 = Define(0xD4, 2, "MFR_PWRGD_EN_OBDEREN2972", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_PWRGD_EN_OBDEREN2974 = Define(0xD4, 2, "MFR_PWRGD_EN_OBDEREN2974", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_PWRGD_EN_OBDEREN2978 = Define(0xD4, 2, "MFR_PWRGD_EN_OBDEREN2978", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_RAIL_ADDRESS = Define(0xFA, 1, "MFR_RAIL_ADDRESS", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_RAIL_ADDRESS_OBDEREN = Define(0xFA, 1, "MFR_RAIL_ADDRESS_OBDEREN", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_RAIL_ADDRESS_OBDEREN3886 = Define(0xFA, 1, "MFR_RAIL_ADDRESS_OBDEREN3886", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, Category("Status -- Live")] public static readonly CltPmbusCommand MFR_READ_ALL_IOUT_OBDEREN = Define(0xE4, 2, "MFR_READ_ALL_IOUT_OBDEREN", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, Category("Control")] public static readonly CltPmbusCommand MFR_READ_ASEL_LT717X = Define(0xD3, 2, "MFR_READ_ASEL_LT717X", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, Category("Status -- Live")] public static readonly CltPmbusCommand MFR_READ_DEBUG_DRAVELIO = Define(0xC8, 2, "MFR_READ_DEBUG_DRAVELIO", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, PmBusReadOnly, Category("Control")] public static readonly CltPmbusCommand MFR_READ_EIN_EXT_LT4201 = Define(0xCB, 0, "MFR_READ_EIN_EXT_LT4201", PmBusDataValue.eDataType.ByteBlockRead, eUnitType.None, false);
        [PmBusUserCommand, PmBusReadOnly, Category("Control")] public static readonly CltPmbusCommand MFR_READ_EIN_OBDEREN4286__SLASH__7 = Define(0xFA, 0, "MFR_READ_EIN_OBDEREN4286__SLASH__7", PmBusDataValue.eDataType.ByteBlockRead, eUnitType.None, true);
        [PmBusUserCommand, Category("Control")] public static readonly CltPmbusCommand MFR_READ_EXTVCC_OBDEREN = Define(0xCD, 2, "MFR_READ_EXTVCC_OBDEREN", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, Category("Control")] public static readonly CltPmbusCommand MFR_READ_GPIO1_LT4201 = Define(0xCC, 2, "MFR_READ_GPIO1_LT4201", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, Category("Control")] public static readonly CltPmbusCommand MFR_READ_GPIO2_LT4201 = Define(0xCD, 2, "MFR_READ_GPIO2_LT4201", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, Category("Status -- Live")] public static readonly CltPmbusCommand MFR_READ_HEALTH_DRAVELIO = Define(0xC6, 2, "MFR_READ_HEALTH_DRAVELIO", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, Category("Control")] public static readonly CltPmbusCommand MFR_READ_ICHIP_OBDEREN = Define(0xE4, 2, "MFR_READ_ICHIP_OBDEREN", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, Category("Control")] public static readonly CltPmbusCommand MFR_READ_IIN_CHAN_FENVANIX = Define(0xED, 2, "MFR_READ_IIN_CHAN_FENVANIX", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Amperes, false);
        [PmBusUserCommand, Category("Control")] public static readonly CltPmbusCommand MFR_READ_IIN_MAX_LT8665S = Define(0xC4, 2, "MFR_READ_IIN_MAX_LT8665S", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Amperes, false);
        [PmBusUserCommand, Category("Control")] public static readonly CltPmbusCommand MFR_READ_IOUT_MAX_LT8665S = Define(0xD7, 2, "MFR_READ_IOUT_MAX_LT8665S", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Amperes, false);
        [PmBusUserCommand, Category("Control")] public static readonly CltPmbusCommand MFR_READ_IOUT_OBDEREN2974 = Define(0xBB, 2, "MFR_READ_IOUT_OBDEREN2974", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, Category("Control")] public static readonly CltPmbusCommand MFR_READ_ITH_OBDEREN = Define(0xCE, 2, "MFR_READ_ITH_OBDEREN", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, Category("Control")] public static readonly CltPmbusCommand MFR_READ_PWM_CFG_LT717X = Define(0xE0, 2, "MFR_READ_PWM_CFG_LT717X", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, Category("Control")] public static readonly CltPmbusCommand MFR_READ_QIN_DRAVELIO = Define(0xDE, 2, "MFR_READ_QIN_DRAVELIO", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, Category("Control")] public static readonly CltPmbusCommand MFR_READ_QOUT_DRAVELIO = Define(0xDF, 2, "MFR_READ_QOUT_DRAVELIO", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, Category("Control")] public static readonly CltPmbusCommand MFR_READ_TEMP1_MAX_LT8665S = Define(0xDF, 2, "MFR_READ_TEMP1_MAX_LT8665S", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Temperature, false);
        [PmBusUserCommand, Category("Control")] public static readonly CltPmbusCommand MFR_READ_VBIAS_LT3074 = Define(0xC6, 2, "MFR_READ_VBIAS_LT3074", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, Category("Control")] public static readonly CltPmbusCommand MFR_READ_VIN_MAX_LT8665S = Define(0xDE, 2, "MFR_READ_VIN_MAX_LT8665S", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Voltage, false);
        [PmBusUserCommand, Category("Control")] public static readonly CltPmbusCommand MFR_READ_VOUT_CFG_LT717X = Define(0xE1, 2, "MFR_READ_VOUT_CFG_LT717X", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, Category("Control")] public static readonly CltPmbusCommand MFR_READ_VOUT_MAX_LT8665S = Define(0xDD, 2, "MFR_READ_VOUT_MAX_LT8665S", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Voltage, false);
        [PmBusUserCommand, PmBusReadOnly, Category("Control")] public static readonly CltPmbusCommand MFR_READ_VOUT_MIN_LT8665S = Define(0xFB, 2, "MFR_READ_VOUT_MIN_LT8665S", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Voltage, false);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand MFR_REAL_TIME_OBDEREN = Define(0xFB, 0, "MFR_REAL_TIME_OBDEREN", PmBusDataValue.eDataType.ByteBlockRead, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_REBOOT_CONTROL = Define(0xFD, 2, "MFR_REBOOT_CONTROL", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, PmBusMomentary] public static readonly CltPmbusCommand MFR_RESET_FENVANIX = Define(0xFD, 0, "MFR_RESET_FENVANIX", PmBusDataValue.eDataType.SendByte, eUnitType.None, false);
        [PmBusUserCommand, Category("Preconditions for Restart/Retry")] public static readonly CltPmbusCommand MFR_RESTART_DELAY = Define(0xDC, 2, "MFR_RESTART_DELAY", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Time, false);
        [PmBusUserCommand, Category("Preconditions for Restart/Retry")] public static readonly CltPmbusCommand MFR_RESTART_DELAY_FENVANIXMPW = Define(0xE3, 2, "MFR_RESTART_DELAY_FENVANIXMPW", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Time, false);
        [PmBusUserCommand, Category("Preconditions for Restart/Retry")] public static readonly CltPmbusCommand MFR_RESTART_DELAY_GLOBAL = Define(0xDC, 2, "MFR_RESTART_DELAY_GLOBAL", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Time, true);
        [PmBusUserCommand, Category("Preconditions for Restart/Retry")] public static readonly CltPmbusCommand MFR_RESTART_DELAY_OBDEREN_PAGED = Define(0xDC, 2, "MFR_RESTART_DELAY_OBDEREN_PAGED", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Time, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_RETRY_COUNT_OBDEREN = Define(0xF7, 1, "MFR_RETRY_COUNT_OBDEREN", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, Category("Preconditions for Restart/Retry")] public static readonly CltPmbusCommand MFR_RETRY_DELAY = Define(0xDB, 2, "MFR_RETRY_DELAY", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Time, false);
        [PmBusUserCommand, Category("Preconditions for Restart/Retry")] public static readonly CltPmbusCommand MFR_RETRY_DELAY_FENVANIXMPW = Define(0xD8, 2, "MFR_RETRY_DELAY_FENVANIXMPW", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Time, false);
        [PmBusUserCommand, Category("Preconditions for Restart/Retry")] public static readonly CltPmbusCommand MFR_RETRY_DELAY_LT8665S = Define(0xDB, 2, "MFR_RETRY_DELAY_LT8665S", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Time, false);
        [PmBusUserCommand, Category("Preconditions for Restart/Retry")] public static readonly CltPmbusCommand MFR_RETRY_DELAY_OBDEREN_GLOBAL = Define(0xDB, 2, "MFR_RETRY_DELAY_OBDEREN_GLOBAL", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Time, true);
        [PmBusUserCommand, Category("Preconditions for Restart/Retry")] public static readonly CltPmbusCommand MFR_RETRY_DELAY_OBDEREN_PAGED = Define(0xDB, 2, "MFR_RETRY_DELAY_OBDEREN_PAGED", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Time, false);
        [PmBusUserCommand, Category("Identification/Information")] public static readonly CltPmbusCommand MFR_REVISION = mCreateString(0x9B, "MFR_REVISION", true);
        [PmBusUserCommand, Category("Identification/Information")] public static readonly CltPmbusCommand MFR_REVISION_BB = mCreateString(0x9B, "MFR_REVISION_BB", true);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_ROM_CRC_FENVANIX = Define(0xFC, 2, "MFR_ROM_CRC_FENVANIX", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_RVIN = Define(0xF7, 2, "MFR_RVIN", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_RVIN_READONLY = Define(0xF7, 2, "MFR_RVIN_READONLY", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_SD_CAUSE = Define(0xF1, 2, "MFR_SD_CAUSE", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_SENSOR = Define(0xF0, 2, "MFR_SENSOR", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_SENSOR_COUNT = Define(0xF1, 2, "MFR_SENSOR_COUNT", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_SENSOR_GAIN = Define(0xF3, 2, "MFR_SENSOR_GAIN", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand MFR_SENSOR_MIN = Define(0xFB, 2, "MFR_SENSOR_MIN", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_SENSOR_NAME = Define(0xF2, 2, "MFR_SENSOR_NAME", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_SENSOR_OFFSET = Define(0xF4, 2, "MFR_SENSOR_OFFSET", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_SENSOR_OVER_FAULT_LIMIT = Define(0xF6, 2, "MFR_SENSOR_OVER_FAULT_LIMIT", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_SENSOR_OVER_WARN_LIMIT = Define(0xF7, 2, "MFR_SENSOR_OVER_WARN_LIMIT", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.None, false);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand MFR_SENSOR_PEAK = Define(0xFA, 2, "MFR_SENSOR_PEAK", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_SENSOR_TAU = Define(0xFC, 2, "MFR_SENSOR_TAU", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_SENSOR_UNDER_FAULT_LIMIT = Define(0xF9, 2, "MFR_SENSOR_UNDER_FAULT_LIMIT", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_SENSOR_UNDER_WARN_LIMIT = Define(0xF8, 2, "MFR_SENSOR_UNDER_WARN_LIMIT", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_SENSOR_UNITS = Define(0xF5, 2, "MFR_SENSOR_UNITS", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, Category("Identification/Information")] public static readonly CltPmbusCommand MFR_SERIAL = mCreateString(0x9E, "MFR_SERIAL", true);
        [PmBusUserCommand, Category("Identification/Information")] public static readonly CltPmbusCommand MFR_SERIAL_BB = mCreateString(0x9E, "MFR_SERIAL_BB", true);
        [PmBusUserCommand, Category("Identification/Information")] public static readonly CltPmbusCommand MFR_SERIAL_LTP88XX = mCreateString(0x9E, "MFR_SERIAL_LTP88XX", true);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_SHARE_CLK_RESPONSE_FENVANIX = Define(0xE0, 1, "MFR_SHARE_CLK_RESPONSE_FENVANIX", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_SMBALERT_CONFIG_LT4201 = Define(0xDD, 2, "MFR_SMBALERT_CONFIG_LT4201", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_SPARE0_OBDEREN2978 = Define(0xF7, 2, "MFR_SPARE0_OBDEREN2978", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_SPARE1_OBDEREN2978 = Define(0xF8, 2, "MFR_SPARE1_OBDEREN2978", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_SPARE2_OBDEREN2978 = Define(0xF9, 2, "MFR_SPARE2_OBDEREN2978", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_SPARE3_OBDEREN2978 = Define(0xFA, 2, "MFR_SPARE3_OBDEREN2978", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, Category("Identification/Information")] public static readonly CltPmbusCommand MFR_SPECIAL_ID_OBDEREN = Define(0xE7, 2, "MFR_SPECIAL_ID_OBDEREN", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, Category("Identification/Information")] public static readonly CltPmbusCommand MFR_SPECIAL_LOT_OBDEREN = Define(0xE8, 2, "MFR_SPECIAL_LOT_OBDEREN", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_SPECIFIC_01 = Define(0xD1, 2, "MFR_SPECIFIC_01", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, PmBusNoRealCommand, Category("Alerts")] public static readonly CltPmbusCommand MFR_SPECIFIC_ALERT_MASK = Define(0xFED8, 2, "MFR_SPECIFIC_ALERT_MASK", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_SPEC_HYSTH_MAX165XX = Define(0xF3, 2, "MFR_SPEC_HYSTH_MAX165XX", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_SPEC_HYSTL_MAX165XX = Define(0xF2, 2, "MFR_SPEC_HYSTL_MAX165XX", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_SPEC_HYST_STAT_MAX165XX = Define(0xF4, 2, "MFR_SPEC_HYST_STAT_MAX165XX", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_SPI_DATA_OBDEREN = Define(0xE8, 2, "MFR_SPI_DATA_OBDEREN", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, PmBusNoRealCommand] public static readonly CltPmbusCommand MFR_SR_SETTING = Define(0xFE5F, 1, "MFR_SR_SETTING", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_SS_CONTROL = Define(0xDA, 2, "MFR_SS_CONTROL", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, PmBusNoRealCommand, Category("Digital Filter -- Soft Start")] public static readonly CltPmbusCommand MFR_SS_DIGFILT_HF_GAIN_SETTING_LTP88XX = Define(0xFE0C, 2, "MFR_SS_DIGFILT_HF_GAIN_SETTING_LTP88XX", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, PmBusNoRealCommand, Category("Digital Filter -- Soft Start")] public static readonly CltPmbusCommand MFR_SS_DIGFILT_LF_GAIN_SETTING_LTP88XX = Define(0xFE09, 2, "MFR_SS_DIGFILT_LF_GAIN_SETTING_LTP88XX", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, PmBusNoRealCommand, Category("Digital Filter -- Soft Start")] public static readonly CltPmbusCommand MFR_SS_DIGFILT_POLE_SETTING_LTP88XX = Define(0xFE0B, 2, "MFR_SS_DIGFILT_POLE_SETTING_LTP88XX", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, PmBusNoRealCommand, Category("Digital Filter -- Soft Start")] public static readonly CltPmbusCommand MFR_SS_DIGFILT_ZERO_SETTING_LTP88XX = Define(0xFE0A, 2, "MFR_SS_DIGFILT_ZERO_SETTING_LTP88XX", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, PmBusNoRealCommand, Category("Alerts")] public static readonly CltPmbusCommand MFR_STAT1_ALERT_MASK = Define(0xFEDA, 2, "MFR_STAT1_ALERT_MASK", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, PmBusNoRealCommand, Category("Alerts")] public static readonly CltPmbusCommand MFR_STAT2_ALERT_MASK = Define(0xFEDC, 2, "MFR_STAT2_ALERT_MASK", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, Category("Status")] public static readonly CltPmbusCommand MFR_STATUS_2_OBDEREN297X = Define(0xB7, 2, "MFR_STATUS_2_OBDEREN297X", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, Category("Status")] public static readonly CltPmbusCommand MFR_STATUS_ALL = Define(0xDE, 2, "MFR_STATUS_ALL", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, PmBusReadOnly, Category("Status")] public static readonly CltPmbusCommand MFR_STATUS_ALL_DRAVELIO = Define(0xF2, 1, "MFR_STATUS_ALL_DRAVELIO", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, PmBusReadOnly, Category("Status")] public static readonly CltPmbusCommand MFR_STATUS_DIAG_DRAVELIO = Define(0xCF, 1, "MFR_STATUS_DIAG_DRAVELIO", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, PmBusNoRealCommand, Category("Status")] public static readonly CltPmbusCommand MFR_STATUS_UNKNOWN_LTP88XX = Define(0xFE94, 2, "MFR_STATUS_UNKNOWN_LTP88XX", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_SVID_DRAVELIO = Define(0xD9, 2, "MFR_SVID_DRAVELIO", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_SYNC_CONFIG_LT71XX = Define(0xF6, 1, "MFR_SYNC_CONFIG_LT71XX", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, PmBusNoRealCommand] public static readonly CltPmbusCommand MFR_SYNC_LTP88XX = Define(0xFE55, 1, "MFR_SYNC_LTP88XX", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_SYSTEM_STATUS1 = Define(0xE0, 2, "MFR_SYSTEM_STATUS1", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_SYSTEM_STATUS2 = Define(0xE1, 2, "MFR_SYSTEM_STATUS2", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_SYSTEM_STATUS_LT4201 = Define(0xE0, 2, "MFR_SYSTEM_STATUS_LT4201", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_TAMBIENT_MAX = Define(0xA8, 2, "MFR_TAMBIENT_MAX", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.None, false);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand MFR_TAMBIENT_MIN = Define(0xA9, 2, "MFR_TAMBIENT_MIN", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_TELEMETRY = Define(0xDF, 2, "MFR_TELEMETRY", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand MFR_TELEMETRY_ALL_DRAVELIO = Define(0xFC, 0, "MFR_TELEMETRY_ALL_DRAVELIO", PmBusDataValue.eDataType.ByteBlockRead, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_TELEMETRY_DRAVELIO = Define(0xFB, 2, "MFR_TELEMETRY_DRAVELIO", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_TELEMETRY_OBDEREN2977 = Define(0xCF, 2, "MFR_TELEMETRY_OBDEREN2977", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, Category("External Temperature Calibration")] public static readonly CltPmbusCommand MFR_TEMPERATURE_1_GAIN = Define(0xF8, 2, "MFR_TEMPERATURE_1_GAIN", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Temperature, false);
        [PmBusUserCommand, Category("External Temperature Calibration")] public static readonly CltPmbusCommand MFR_TEMPERATURE_1_OFFSET = Define(0xF9, 2, "MFR_TEMPERATURE_1_OFFSET", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Temperature, false);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand MFR_TEMPERATURE_1_PEAK_DIRECT_OBDEREN3815 = CreateDirect(0xDF, "MFR_TEMPERATURE_1_PEAK_DIRECT_OBDEREN3815", eUnitType.Temperature, Coefficients.Obderen3815.Temperature, false);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand MFR_TEMPERATURE_1_PEAK_DIRECT_OBDEREN7841 = CreateDirect(0xDF, "MFR_TEMPERATURE_1_PEAK_DIRECT_OBDEREN7841", eUnitType.Temperature, Coefficients.Obderen7841.Temperature, false);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand MFR_TEMPERATURE_1_PEAK_OBDEREN_GLOBAL = Define(0xDF, 2, "MFR_TEMPERATURE_1_PEAK_OBDEREN_GLOBAL", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Temperature, true);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand MFR_TEMPERATURE_1_PEAK_OBDEREN_PAGED = Define(0xDF, 2, "MFR_TEMPERATURE_1_PEAK_OBDEREN_PAGED", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Temperature, false);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand MFR_TEMPERATURE_2_PEAK_OBDEREN = Define(0xF4, 2, "MFR_TEMPERATURE_2_PEAK_OBDEREN", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Temperature, true);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand MFR_TEMPERATURE_MIN_OBDEREN_GLOBAL = Define(0xFD, 2, "MFR_TEMPERATURE_MIN_OBDEREN_GLOBAL", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Temperature, true);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand MFR_TEMPERATURE_MIN_OBDEREN_PAGED = Define(0xFD, 2, "MFR_TEMPERATURE_MIN_OBDEREN_PAGED", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Temperature, false);
        [PmBusUserCommand, Category("External Temperature Calibration")] public static readonly CltPmbusCommand MFR_TEMP_1_GAIN = Define(0xF8, 2, "MFR_TEMP_1_GAIN", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Temperature, false);
        [PmBusUserCommand, Category("External Temperature Calibration")] public static readonly CltPmbusCommand MFR_TEMP_1_GAIN_DRMOS = Define(0xF8, 2, "MFR_TEMP_1_GAIN_DRMOS", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Temperature, false);
        [PmBusUserCommand, Category("External Temperature Calibration")] public static readonly CltPmbusCommand MFR_TEMP_1_OFFSET = Define(0xF9, 2, "MFR_TEMP_1_OFFSET", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Temperature, false);
        [PmBusUserCommand, Category("External Temperature Calibration")] public static readonly CltPmbusCommand MFR_TEMP_1_OFFSET_DRMOS = Define(0xF9, 2, "MFR_TEMP_1_OFFSET_DRMOS", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Temperature, false);
        [PmBusUserCommand, PmBusNoRealCommand, Category("Alerts")] public static readonly CltPmbusCommand MFR_TEMP_ALERT_MASK = Define(0xFED5, 2, "MFR_TEMP_ALERT_MASK", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Temperature, false);
        [PmBusUserCommand, PmBusNoRealCommand] public static readonly CltPmbusCommand MFR_TEMP_AVG_OBDEREN4286__SLASH__7 = Define(0xFE49, 2, "MFR_TEMP_AVG_OBDEREN4286__SLASH__7", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusNoRealCommand] public static readonly CltPmbusCommand MFR_TEMP_MAX_OBDEREN4286__SLASH__7 = Define(0xFE4B, 2, "MFR_TEMP_MAX_OBDEREN4286__SLASH__7", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusNoRealCommand] public static readonly CltPmbusCommand MFR_TEMP_MIN_OBDEREN4286__SLASH__7 = Define(0xFE4A, 2, "MFR_TEMP_MIN_OBDEREN4286__SLASH__7", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusNoRealCommand] public static readonly CltPmbusCommand MFR_TEMP_OBDEREN4286__SLASH__7 = Define(0xFE48, 2, "MFR_TEMP_OBDEREN4286__SLASH__7", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusNoRealCommand] public static readonly CltPmbusCommand MFR_TEMP_OT_LIMIT_OBDEREN4286__SLASH__7 = Define(0xFE4D, 2, "MFR_TEMP_OT_LIMIT_OBDEREN4286__SLASH__7", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusNoRealCommand] public static readonly CltPmbusCommand MFR_TEMP_UT_LIMIT_OBDEREN4286__SLASH__7 = Define(0xFE4C, 2, "MFR_TEMP_UT_LIMIT_OBDEREN4286__SLASH__7", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_TOTAL_IOUT_OBDEREN = Define(0xE1, 2, "MFR_TOTAL_IOUT_OBDEREN", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_TRIM_FENVANIX = Define(0xEB, 2, "MFR_TRIM_FENVANIX", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, PmBusNoRealCommand] public static readonly CltPmbusCommand MFR_TSNS_SETTING = Define(0xFE5A, 1, "MFR_TSNS_SETTING", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_T_SELF_HEAT = Define(0xB8, 2, "MFR_T_SELF_HEAT", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.None, false);
        [PmBusUserCommand, Category("Scratchpad")] public static readonly CltPmbusCommand MFR_USER_DATA_00_LT71XX = Define(0xC9, 2, "MFR_USER_DATA_00_LT71XX", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, Category("Scratchpad")] public static readonly CltPmbusCommand MFR_USER_DATA_01_LT71XX = Define(0xCA, 2, "MFR_USER_DATA_01_LT71XX", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, Category("Scratchpad")] public static readonly CltPmbusCommand MFR_USER_DATA_02_LT71XX = Define(0xCB, 2, "MFR_USER_DATA_02_LT71XX", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, Category("Scratchpad")] public static readonly CltPmbusCommand MFR_USER_DATA_03_LT71XX = Define(0xCC, 2, "MFR_USER_DATA_03_LT71XX", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_USER_TRIM_DRAVELIO = Define(0xC4, 2, "MFR_USER_TRIM_DRAVELIO", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, PmBusNoRealCommand] public static readonly CltPmbusCommand MFR_VDS_AVG_OBDEREN4286__SLASH__7 = Define(0xFE21, 2, "MFR_VDS_AVG_OBDEREN4286__SLASH__7", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusNoRealCommand] public static readonly CltPmbusCommand MFR_VDS_MAX_OBDEREN4286__SLASH__7 = Define(0xFE23, 2, "MFR_VDS_MAX_OBDEREN4286__SLASH__7", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusNoRealCommand] public static readonly CltPmbusCommand MFR_VDS_MIN_OBDEREN4286__SLASH__7 = Define(0xFE22, 2, "MFR_VDS_MIN_OBDEREN4286__SLASH__7", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusNoRealCommand] public static readonly CltPmbusCommand MFR_VDS_OBDEREN4286__SLASH__7 = Define(0xFE20, 2, "MFR_VDS_OBDEREN4286__SLASH__7", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusNoRealCommand] public static readonly CltPmbusCommand MFR_VDS_OV_LIMIT_OBDEREN4286__SLASH__7 = Define(0xFE25, 2, "MFR_VDS_OV_LIMIT_OBDEREN4286__SLASH__7", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusNoRealCommand] public static readonly CltPmbusCommand MFR_VDS_UV_LIMIT_OBDEREN4286__SLASH__7 = Define(0xFE24, 2, "MFR_VDS_UV_LIMIT_OBDEREN4286__SLASH__7", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, Category("Fault Responses -- Input Voltage")] public static readonly CltPmbusCommand MFR_VINEN_OV_FAULT_RESPONSE_OBDEREN2978 = Define(0xD9, 1, "MFR_VINEN_OV_FAULT_RESPONSE_OBDEREN2978", PmBusDataValue.eDataType.Byte, eUnitType.None, true);
        [PmBusUserCommand, Category("Fault Responses -- Input Voltage")] public static readonly CltPmbusCommand MFR_VINEN_UV_FAULT_RESPONSE_OBDEREN2978 = Define(0xDA, 1, "MFR_VINEN_UV_FAULT_RESPONSE_OBDEREN2978", PmBusDataValue.eDataType.Byte, eUnitType.None, true);
        [PmBusUserCommand, PmBusNoRealCommand] public static readonly CltPmbusCommand MFR_VIN_AVG_OBDEREN4286__SLASH__7 = Define(0xFE11, 2, "MFR_VIN_AVG_OBDEREN4286__SLASH__7", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_VIN_MAX = Define(0xA1, 2, "MFR_VIN_MAX", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Voltage, true);
        [PmBusUserCommand, PmBusNoRealCommand] public static readonly CltPmbusCommand MFR_VIN_MAX_OBDEREN4286__SLASH__7 = Define(0xFE13, 2, "MFR_VIN_MAX_OBDEREN4286__SLASH__7", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand MFR_VIN_MIN = Define(0xA0, 2, "MFR_VIN_MIN", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Voltage, true);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand MFR_VIN_MIN_OBDEREN = Define(0xFC, 2, "MFR_VIN_MIN_OBDEREN", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Voltage, true);
        [PmBusUserCommand, PmBusNoRealCommand] public static readonly CltPmbusCommand MFR_VIN_MIN_OBDEREN4286__SLASH__7 = Define(0xFE12, 2, "MFR_VIN_MIN_OBDEREN4286__SLASH__7", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusNoRealCommand] public static readonly CltPmbusCommand MFR_VIN_OBDEREN4286__SLASH__7 = Define(0xFE10, 2, "MFR_VIN_OBDEREN4286__SLASH__7", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusNoRealCommand] public static readonly CltPmbusCommand MFR_VIN_OV_LIMIT_OBDEREN4286__SLASH__7 = Define(0xFE15, 2, "MFR_VIN_OV_LIMIT_OBDEREN4286__SLASH__7", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand MFR_VIN_PEAK_DIRECT_OBDEREN3815 = CreateDirect(0xDE, "MFR_VIN_PEAK_DIRECT_OBDEREN3815", eUnitType.Voltage, Coefficients.Obderen3815.Vin, false);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand MFR_VIN_PEAK_DIRECT_OBDEREN7841 = CreateDirect(0xDE, "MFR_VIN_PEAK_DIRECT_OBDEREN7841", eUnitType.Voltage, Coefficients.Obderen7841.Vin, false);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand MFR_VIN_PEAK_OBDEREN = Define(0xDE, 2, "MFR_VIN_PEAK_OBDEREN", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Voltage, true);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand MFR_VIN_PEAK_OBDEREN_PAGED = Define(0xDE, 2, "MFR_VIN_PEAK_OBDEREN_PAGED", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Voltage, false);
        [PmBusUserCommand, PmBusNoRealCommand] public static readonly CltPmbusCommand MFR_VIN_UV_LIMIT_OBDEREN4286__SLASH__7 = Define(0xFE14, 2, "MFR_VIN_UV_LIMIT_OBDEREN4286__SLASH__7", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_VOFF_THRESHOLD = Define(0xDA, 2, "MFR_VOFF_THRESHOLD", PmBusDataValue.eDataType.LinearFloat16, eUnitType.None, false);
        [PmBusUserCommand, PmBusNoRealCommand, Category("Alerts")] public static readonly CltPmbusCommand MFR_VOUT_ALERT_MASK = Define(0xFED2, 2, "MFR_VOUT_ALERT_MASK", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, PmBusNoRealCommand] public static readonly CltPmbusCommand MFR_VOUT_AVG_OBDEREN4286__SLASH__7 = Define(0xFE19, 2, "MFR_VOUT_AVG_OBDEREN4286__SLASH__7", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_VOUT_AVP = Define(0xD3, 2, "MFR_VOUT_AVP", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_VOUT_COMMAND_OBDEREN3815 = CreateDirect(0xE8, "MFR_VOUT_COMMAND_OBDEREN3815", eUnitType.Voltage, Coefficients.Obderen3815.VoutCommand, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_VOUT_COMMAND_OBDEREN7841 = CreateDirect(0xE8, "MFR_VOUT_COMMAND_OBDEREN7841", eUnitType.Voltage, Coefficients.Obderen7841.VoutCommand, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_VOUT_DISCHARGE_THRESHOLD_OBDEREN = Define(0xE9, 2, "MFR_VOUT_DISCHARGE_THRESHOLD_OBDEREN", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_VOUT_MARGIN_HIGH_OBDEREN3815 = CreateDirect(0xE5, "MFR_VOUT_MARGIN_HIGH_OBDEREN3815", eUnitType.Voltage, Coefficients.Obderen3815.VoutCommand, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_VOUT_MARGIN_HIGH_OBDEREN7841 = CreateDirect(0xE5, "MFR_VOUT_MARGIN_HIGH_OBDEREN7841", eUnitType.Voltage, Coefficients.Obderen7841.VoutCommand, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_VOUT_MARGIN_LOW_OBDEREN3815 = CreateDirect(0xED, "MFR_VOUT_MARGIN_LOW_OBDEREN3815", eUnitType.Voltage, Coefficients.Obderen3815.VoutCommand, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_VOUT_MARGIN_LOW_OBDEREN7841 = CreateDirect(0xED, "MFR_VOUT_MARGIN_LOW_OBDEREN7841", eUnitType.Voltage, Coefficients.Obderen7841.VoutCommand, false);
        [PmBusUserCommand, Category("Output Voltage")] public static readonly CltPmbusCommand MFR_VOUT_MAX = Define(0xA5, 2, "MFR_VOUT_MAX", PmBusDataValue.eDataType.LinearFloat16, eUnitType.Voltage, false);
        [PmBusUserCommand, PmBusNoRealCommand] public static readonly CltPmbusCommand MFR_VOUT_MAX_OBDEREN4286__SLASH__7 = Define(0xFE1B, 2, "MFR_VOUT_MAX_OBDEREN4286__SLASH__7", PmBusDataValue.eDataType.Word, eUnitType.Voltage, true);
        [PmBusUserCommand, PmBusReadOnly, Category("Output Voltage")] public static readonly CltPmbusCommand MFR_VOUT_MIN = Define(0xA4, 2, "MFR_VOUT_MIN", PmBusDataValue.eDataType.LinearFloat16, eUnitType.Voltage, false);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand MFR_VOUT_MIN_OBDEREN = Define(0xFB, 2, "MFR_VOUT_MIN_OBDEREN", PmBusDataValue.eDataType.LinearFloat16, eUnitType.Voltage, false);
        [PmBusUserCommand, PmBusNoRealCommand] public static readonly CltPmbusCommand MFR_VOUT_MIN_OBDEREN4286__SLASH__7 = Define(0xFE1A, 2, "MFR_VOUT_MIN_OBDEREN4286__SLASH__7", PmBusDataValue.eDataType.Word, eUnitType.Voltage, true);
        [PmBusUserCommand, PmBusNoRealCommand, PmBusReadOnly] public static readonly CltPmbusCommand MFR_VOUT_MIN_OBDEREN_PERCENT = Define(0x1017, 2, "MFR_VOUT_MIN_OBDEREN_PERCENT", PmBusDataValue.eDataType.LinearFloat16, eUnitType.PercentOfVout, false, true);
        [PmBusUserCommand, PmBusNoRealCommand] public static readonly CltPmbusCommand MFR_VOUT_OBDEREN4286__SLASH__7 = Define(0xFE18, 2, "MFR_VOUT_OBDEREN4286__SLASH__7", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusNoRealCommand, Category("Fault Responses -- Output Voltage")] public static readonly CltPmbusCommand MFR_VOUT_OV_FAST_FAULT_RESPONSE = Define(0xFE34, 1, "MFR_VOUT_OV_FAST_FAULT_RESPONSE", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, PmBusNoRealCommand] public static readonly CltPmbusCommand MFR_VOUT_OV_FAST_SETTING = Define(0xFE2F, 1, "MFR_VOUT_OV_FAST_SETTING", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, PmBusNoRealCommand] public static readonly CltPmbusCommand MFR_VOUT_OV_LIMIT_OBDEREN4286__SLASH__7 = Define(0xFE1D, 2, "MFR_VOUT_OV_LIMIT_OBDEREN4286__SLASH__7", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand MFR_VOUT_PEAK = Define(0xDD, 2, "MFR_VOUT_PEAK", PmBusDataValue.eDataType.LinearFloat16, eUnitType.Voltage, false);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand MFR_VOUT_PEAK_DIRECT_OBDEREN3815 = CreateDirect(0xDD, "MFR_VOUT_PEAK_DIRECT_OBDEREN3815", eUnitType.Voltage, Coefficients.Obderen3815.ReadVout, false);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand MFR_VOUT_PEAK_DIRECT_OBDEREN7841 = CreateDirect(0xDD, "MFR_VOUT_PEAK_DIRECT_OBDEREN7841", eUnitType.Voltage, Coefficients.Obderen7841.ReadVout, false);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand MFR_VOUT_PEAK_OBDEREN = Define(0xDD, 2, "MFR_VOUT_PEAK_OBDEREN", PmBusDataValue.eDataType.LinearFloat16, eUnitType.Voltage, false);
        [PmBusUserCommand, PmBusNoRealCommand, PmBusReadOnly] public static readonly CltPmbusCommand MFR_VOUT_PEAK_OBDEREN_PERCENT = Define(0x1018, 2, "MFR_VOUT_PEAK_OBDEREN_PERCENT", PmBusDataValue.eDataType.LinearFloat16, eUnitType.PercentOfVout, false, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_VOUT_START_OBDEREN = Define(0xDA, 2, "MFR_VOUT_START_OBDEREN", PmBusDataValue.eDataType.LinearFloat16, eUnitType.Voltage, false);
        [PmBusUserCommand, PmBusNoRealCommand] public static readonly CltPmbusCommand MFR_VOUT_UV_LIMIT_OBDEREN4286__SLASH__7 = Define(0xFE1C, 2, "MFR_VOUT_UV_LIMIT_OBDEREN4286__SLASH__7", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand MFR_VSYS_SCALE_DRAVELIO = Define(0xE9, 2, "MFR_VSYS_SCALE_DRAVELIO", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, Category("Watchdog Timer")] public static readonly CltPmbusCommand MFR_WATCHDOG_T_FIRST_OBDEREN = Define(0xE2, 2, "MFR_WATCHDOG_T_FIRST_OBDEREN", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.None, false);
        [PmBusUserCommand, Category("Watchdog Timer")] public static readonly CltPmbusCommand MFR_WATCHDOG_T_OBDEREN = Define(0xE3, 2, "MFR_WATCHDOG_T_OBDEREN", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand MONITOR_BACKUP_OBDEREN2937 = Define(0x2F, 2, "MONITOR_BACKUP_OBDEREN2937", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand MONITOR_STATUS_HISTORY_OBDEREN2937 = Define(0x26, 2, "MONITOR_STATUS_HISTORY_OBDEREN2937", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand MONITOR_STATUS_OBDEREN2937 = Define(0x30, 2, "MONITOR_STATUS_OBDEREN2937", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand OBDEREN2978_MFR_CONTROL_ENABLE = Define(0xA2, 2, "OBDEREN2978_MFR_CONTROL_ENABLE", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, Category("On/Off Control and Margining")] public static readonly CltPmbusCommand ON_OFF_CONFIG = Define(0x02, 1, "ON_OFF_CONFIG", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand ON_OFF_CONTROL_OBDEREN2937 = Define(0x02, 2, "ON_OFF_CONTROL_OBDEREN2937", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, Category("On/Off Control and Margining")] public static readonly CltPmbusCommand OPERATION = Define(0x01, 1, "OPERATION", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, Category("On/Off Control and Margining")] public static readonly CltPmbusCommand OPERATION_ADM127X = Define(0x01, 1, "OPERATION_ADM127X", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, Category("On/Off Control and Margining")] public static readonly CltPmbusCommand OPERATION_DRAVELIO = Define(0x01, 1, "OPERATION_DRAVELIO", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, Category("On/Off Control and Margining")] public static readonly CltPmbusCommand OPERATION_OBDEREN4286__SLASH__7 = Define(0x01, 1, "OPERATION_OBDEREN4286__SLASH__7", PmBusDataValue.eDataType.Byte, eUnitType.None, true);
        [PmBusUserCommand, Category("On/Off Control and Margining")] public static readonly CltPmbusCommand OPERATION_REGMODEL = Define(0x01, 1, "OPERATION_REGMODEL", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, Category("External Temperature Commands and Limits")] public static readonly CltPmbusCommand OT_FAULT_LIMIT = Define(0x4F, 2, "OT_FAULT_LIMIT", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Temperature, false);
        [PmBusUserCommand, Category("External Temperature Commands and Limits")] public static readonly CltPmbusCommand OT_FAULT_LIMIT_ADM127X = Define(0x4F, 2, "OT_FAULT_LIMIT_ADM127X", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Temperature, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand OT_FAULT_LIMIT_GLOBAL = Define(0x4F, 2, "OT_FAULT_LIMIT_GLOBAL", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Temperature, true);
        [PmBusUserCommand, Category("External Temperature Commands and Limits")] public static readonly CltPmbusCommand OT_FAULT_LIMIT_MAX20860 = Define(0x4F, 2, "OT_FAULT_LIMIT_MAX20860", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Temperature, false);
        [PmBusUserCommand, Category("External Temperature Commands and Limits")] public static readonly CltPmbusCommand OT_FAULT_LIMIT_OBDEREN4286__SLASH__7 = Define(0x4F, 2, "OT_FAULT_LIMIT_OBDEREN4286__SLASH__7", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, Category("External Temperature Commands and Limits")] public static readonly CltPmbusCommand OT_FAULT_LIMIT_PAGED = Define(0x4F, 2, "OT_FAULT_LIMIT_PAGED", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Temperature, false);
        [PmBusUserCommand, Category("External Temperature Commands and Limits")] public static readonly CltPmbusCommand OT_FAULT_LIMIT_REGMODEL = Define(0x4F, 2, "OT_FAULT_LIMIT_REGMODEL", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Temperature, false);
        [PmBusUserCommand, Category("Fault Responses -- External Temperature")] public static readonly CltPmbusCommand OT_FAULT_RESPONSE = Define(0x50, 1, "OT_FAULT_RESPONSE", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand OT_FAULT_RESPONSE_GLOBAL = Define(0x50, 1, "OT_FAULT_RESPONSE_GLOBAL", PmBusDataValue.eDataType.Byte, eUnitType.None, true);
        [PmBusUserCommand, Category("Fault Responses -- External Temperature")] public static readonly CltPmbusCommand OT_FAULT_RESPONSE_OBDEREN4286__SLASH__7 = Define(0x50, 1, "OT_FAULT_RESPONSE_OBDEREN4286__SLASH__7", PmBusDataValue.eDataType.Byte, eUnitType.None, true);
        [PmBusUserCommand, Category("Fault Responses -- External Temperature")] public static readonly CltPmbusCommand OT_FAULT_RESPONSE_PAGED = Define(0x50, 1, "OT_FAULT_RESPONSE_PAGED", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, Category("External Temperature Commands and Limits")] public static readonly CltPmbusCommand OT_WARN_LIMIT = Define(0x51, 2, "OT_WARN_LIMIT", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Temperature, false);
        [PmBusUserCommand, Category("External Temperature Commands and Limits")] public static readonly CltPmbusCommand OT_WARN_LIMIT_ADM127X = Define(0x51, 2, "OT_WARN_LIMIT_ADM127X", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Temperature, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand OT_WARN_LIMIT_GLOBAL = Define(0x51, 2, "OT_WARN_LIMIT_GLOBAL", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Temperature, true);
        [PmBusUserCommand, Category("External Temperature Commands and Limits")] public static readonly CltPmbusCommand OT_WARN_LIMIT_MAX20860 = Define(0x51, 2, "OT_WARN_LIMIT_MAX20860", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Temperature, false);
        [PmBusUserCommand, Category("External Temperature Commands and Limits")] public static readonly CltPmbusCommand OT_WARN_LIMIT_OBDEREN4286__SLASH__7 = Define(0x51, 2, "OT_WARN_LIMIT_OBDEREN4286__SLASH__7", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, Category("External Temperature Commands and Limits")] public static readonly CltPmbusCommand OT_WARN_LIMIT_PAGED = Define(0x51, 2, "OT_WARN_LIMIT_PAGED", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Temperature, false);
        [PmBusUserCommand, Category("External Temperature Commands and Limits")] public static readonly CltPmbusCommand OT_WARN_LIMIT_REGMODEL = Define(0x51, 2, "OT_WARN_LIMIT_REGMODEL", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Temperature, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand PADS_OBDEREN2936 = Define(0x1A, 2, "PADS_OBDEREN2936", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand PAGE = Define(0x00, 1, "PAGE", PmBusDataValue.eDataType.Byte, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand PAGE_PLUS = Define(0x05, 1, "PAGE_PLUS", PmBusDataValue.eDataType.Byte, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand PEAK_IOUT_ADM127X = Define(0xD0, 2, "PEAK_IOUT_ADM127X", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand PEAK_IOUT_MAX165XX = Define(0xD2, 2, "PEAK_IOUT_MAX165XX", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand PEAK_PIN_ADM127X = Define(0xDA, 2, "PEAK_PIN_ADM127X", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand PEAK_PIN_MAX165XX = Define(0xD3, 2, "PEAK_PIN_MAX165XX", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand PEAK_TEMP_ADM127X = Define(0xD7, 2, "PEAK_TEMP_ADM127X", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand PEAK_TEMP_MAX165XX = Define(0xD4, 2, "PEAK_TEMP_MAX165XX", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand PEAK_VIN_ADM127X = Define(0xD1, 2, "PEAK_VIN_ADM127X", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand PEAK_VIN_MAX165XX = Define(0xD1, 2, "PEAK_VIN_MAX165XX", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand PEAK_VOUT_ADM127X = Define(0xD2, 2, "PEAK_VOUT_ADM127X", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand PEAK_VOUT_MAX165XX = Define(0xFD, 2, "PEAK_VOUT_MAX165XX", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand PGIO_CONFIG_OBDEREN4283__SLASH__4 = Define(0x10, 2, "PGIO_CONFIG_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand PHASE = Define(0x04, 1, "PHASE", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand PHASE_CTRL_OBDEREN3885C = Define(0xD0, 1, "PHASE_CTRL_OBDEREN3885C", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, Category("Input Power")] public static readonly CltPmbusCommand PIN_OP_FAULT_LIMIT_MAX165XX = Define(0xF5, 2, "PIN_OP_FAULT_LIMIT_MAX165XX", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.None, false);
        [PmBusUserCommand, Category("Input Power")] public static readonly CltPmbusCommand PIN_OP_WARN_LIMIT = Define(0x6B, 2, "PIN_OP_WARN_LIMIT", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.None, false);
        [PmBusUserCommand, Category("Input Power")] public static readonly CltPmbusCommand PIN_OP_WARN_LIMIT_ADM127X = Define(0x6B, 2, "PIN_OP_WARN_LIMIT_ADM127X", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.None, false);
        [PmBusUserCommand, Category("Input Power")] public static readonly CltPmbusCommand PIN_OP_WARN_LIMIT_OBDEREN4286__SLASH__7 = Define(0x6B, 2, "PIN_OP_WARN_LIMIT_OBDEREN4286__SLASH__7", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, Category("Input Power")] public static readonly CltPmbusCommand PIN_OP_WARN_LIMIT_REGMODEL = Define(0x6B, 2, "PIN_OP_WARN_LIMIT_REGMODEL", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand PLL_CTRL_OBDEREN3885C = Define(0xF0, 2, "PLL_CTRL_OBDEREN3885C", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand PLL_DIV_OBDEREN3885C = Define(0xF1, 2, "PLL_DIV_OBDEREN3885C", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, PmBusReadOnly, Category("Identification/Information")] public static readonly CltPmbusCommand PMBUS_REVISION = Define(0x98, 1, "PMBUS_REVISION", PmBusDataValue.eDataType.Byte, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand PMON_CONFIG_BYTE = Define(0xD4, 2, "PMON_CONFIG_BYTE", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand PMON_CONFIG_WORD = Define(0xD4, 2, "PMON_CONFIG_WORD", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand PMON_CONTROL = Define(0xD3, 2, "PMON_CONTROL", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand PMON_CONTROL_LIVE_STATUS = Define(0xD9, 2, "PMON_CONTROL_LIVE_STATUS", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, Category("Output Power")] public static readonly CltPmbusCommand POUT_MAX = Define(0x31, 2, "POUT_MAX", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Watt, false);
        [PmBusUserCommand, Category("Output Power")] public static readonly CltPmbusCommand POUT_OP_FAULT_LIMIT = Define(0x68, 2, "POUT_OP_FAULT_LIMIT", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Watt, false);
        [PmBusUserCommand, Category("Fault Responses -- Output Power")] public static readonly CltPmbusCommand POUT_OP_FAULT_RESPONSE = Define(0x69, 1, "POUT_OP_FAULT_RESPONSE", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, Category("Output Power")] public static readonly CltPmbusCommand POUT_OP_WARN_LIMIT = Define(0x6A, 2, "POUT_OP_WARN_LIMIT", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Watt, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand POWER_ALARM_MAX_OBDEREN4281__SLASH__2 = Define(0x0F, 1, "POWER_ALARM_MAX_OBDEREN4281__SLASH__2", PmBusDataValue.eDataType.Byte, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand POWER_ALARM_MIN_OBDEREN4281__SLASH__2 = Define(0x0E, 1, "POWER_ALARM_MIN_OBDEREN4281__SLASH__2", PmBusDataValue.eDataType.Byte, eUnitType.None, true);
        [PmBusUserCommand, Category("Output Voltage -- Power Good")] public static readonly CltPmbusCommand POWER_GOOD_OFF = Define(0x5F, 2, "POWER_GOOD_OFF", PmBusDataValue.eDataType.LinearFloat16, eUnitType.Voltage, false);
        [PmBusUserCommand, Category("Output Voltage -- Power Good")] public static readonly CltPmbusCommand POWER_GOOD_ON = Define(0x5E, 2, "POWER_GOOD_ON", PmBusDataValue.eDataType.LinearFloat16, eUnitType.Voltage, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand POWER_MAX_OBDEREN4281__SLASH__2 = Define(0x4A, 2, "POWER_MAX_OBDEREN4281__SLASH__2", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand POWER_MAX_OBDEREN4283__SLASH__4 = Define(0x49, 2, "POWER_MAX_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand POWER_MAX_TH_OBDEREN4283__SLASH__4 = Define(0x20, 2, "POWER_MAX_TH_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand POWER_MIN_OBDEREN4281__SLASH__2 = Define(0x48, 2, "POWER_MIN_OBDEREN4281__SLASH__2", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand POWER_MIN_OBDEREN4283__SLASH__4 = Define(0x48, 2, "POWER_MIN_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand POWER_MIN_TH_OBDEREN4283__SLASH__4 = Define(0x1F, 2, "POWER_MIN_TH_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand POWER_MODE_DRAVELIO = Define(0x34, 1, "POWER_MODE_DRAVELIO", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand POWER_OBDEREN4281__SLASH__2 = Define(0x46, 2, "POWER_OBDEREN4281__SLASH__2", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand POWER_OBDEREN4283__SLASH__4 = Define(0x47, 2, "POWER_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand PWM_CTRL_OBDEREN3885C = Define(0xF9, 2, "PWM_CTRL_OBDEREN3885C", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand QUERY = Define(0x1A, 1, "QUERY", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand RAMP_SLP_MAX20860 = Define(0xD4, 2, "RAMP_SLP_MAX20860", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, PmBusReadOnly, Category("Control")] public static readonly CltPmbusCommand READ_ADC_LT3074 = Define(0xF2, 2, "READ_ADC_LT3074", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.None, false);
        [PmBusUserCommand, PmBusReadOnly, Category("Control")] public static readonly CltPmbusCommand READ_DUTY_CYCLE = Define(0x94, 2, "READ_DUTY_CYCLE", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Percent, false);
        [PmBusUserCommand, PmBusReadOnly, Category("Control")] public static readonly CltPmbusCommand READ_EIN_DRAVELIO = Define(0x86, 0, "READ_EIN_DRAVELIO", PmBusDataValue.eDataType.ByteBlockRead, eUnitType.None, false);
        [PmBusUserCommand, PmBusReadOnly, Category("Control")] public static readonly CltPmbusCommand READ_EIN_EXT_ADM127X = Define(0xDC, 0, "READ_EIN_EXT_ADM127X", PmBusDataValue.eDataType.ByteBlockRead, eUnitType.None, false);
        [PmBusUserCommand, PmBusReadOnly, Category("Control")] public static readonly CltPmbusCommand READ_EOUT_DRAVELIO = Define(0x87, 0, "READ_EOUT_DRAVELIO", PmBusDataValue.eDataType.ByteBlockRead, eUnitType.None, false);
        [PmBusUserCommand, PmBusReadOnly, Category("Control")] public static readonly CltPmbusCommand READ_FAN_SPEED_1 = Define(0x90, 2, "READ_FAN_SPEED_1", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.None, false);
        [PmBusUserCommand, PmBusReadOnly, Category("Control")] public static readonly CltPmbusCommand READ_FAN_SPEED_2 = Define(0x91, 2, "READ_FAN_SPEED_2", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.None, false);
        [PmBusUserCommand, PmBusReadOnly, Category("Control")] public static readonly CltPmbusCommand READ_FAN_SPEED_3 = Define(0x92, 2, "READ_FAN_SPEED_3", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.None, false);
        [PmBusUserCommand, PmBusReadOnly, Category("Control")] public static readonly CltPmbusCommand READ_FAN_SPEED_4 = Define(0x93, 2, "READ_FAN_SPEED_4", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.None, false);
        [PmBusUserCommand, PmBusReadOnly, Category("Control")] public static readonly CltPmbusCommand READ_FREQUENCY = Define(0x95, 2, "READ_FREQUENCY", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.kHz, false);
        [PmBusUserCommand, PmBusReadOnly, Category("Control")] public static readonly CltPmbusCommand READ_FREQUENCY_PAGED = Define(0x95, 2, "READ_FREQUENCY_PAGED", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.kHz, false);
        [PmBusUserCommand, PmBusReadOnly, Category("Control")] public static readonly CltPmbusCommand READ_IIN = Define(0x89, 2, "READ_IIN", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Amperes, true);
        [PmBusUserCommand, PmBusReadOnly, Category("Control")] public static readonly CltPmbusCommand READ_IIN_DIRECT_OBDEREN3815 = CreateDirect(0x89, "READ_IIN_DIRECT_OBDEREN3815", eUnitType.Amperes, Coefficients.Obderen3815.Current, false);
        [PmBusUserCommand, PmBusReadOnly, Category("Control")] public static readonly CltPmbusCommand READ_IIN_DIRECT_OBDEREN7841 = CreateDirect(0x89, "READ_IIN_DIRECT_OBDEREN7841", eUnitType.Amperes, Coefficients.Obderen7841.Current, false);
        [PmBusUserCommand, PmBusReadOnly, Category("Control")] public static readonly CltPmbusCommand READ_IIN_PAGED = Define(0x89, 2, "READ_IIN_PAGED", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Amperes, false);
        [PmBusUserCommand, PmBusReadOnly, Category("Control")] public static readonly CltPmbusCommand READ_IIN_REGMODEL = Define(0x89, 2, "READ_IIN_REGMODEL", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Amperes, true);
        [PmBusUserCommand, PmBusReadOnly, Category("Control")] public static readonly CltPmbusCommand READ_IOUT = Define(0x8C, 2, "READ_IOUT", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Amperes, false);
        public static CltPmbusCommand ReadIOutCommand => READ_IOUT;
        public static CltPmbusCommand ReadIOutViaVOutCommand => READ_IOUT;
        public static CltPmbusCommand ReadDutyCycleCommand => READ_DUTY_CYCLE;
        public static CltPmbusCommand ReadFrequencyCommand => READ_FREQUENCY;
        [PmBusUserCommand, PmBusReadOnly, Category("Control")] public static readonly CltPmbusCommand READ_IOUT_ADM127X = Define(0x8C, 2, "READ_IOUT_ADM127X", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Amperes, false);
        [PmBusUserCommand, PmBusReadOnly, Category("Control")] public static readonly CltPmbusCommand READ_IOUT_DIRECT_OBDEREN3815 = CreateDirect(0x8C, "READ_IOUT_DIRECT_OBDEREN3815", eUnitType.Amperes, Coefficients.Obderen3815.Current, false);
        [PmBusUserCommand, PmBusReadOnly, Category("Control")] public static readonly CltPmbusCommand READ_IOUT_DIRECT_OBDEREN7841 = CreateDirect(0x8C, "READ_IOUT_DIRECT_OBDEREN7841", eUnitType.Amperes, Coefficients.Obderen7841.Current, false);
        [PmBusUserCommand, PmBusReadOnly, Category("Control")] public static readonly CltPmbusCommand READ_IOUT_GLOBAL = Define(0x8C, 2, "READ_IOUT_GLOBAL", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Amperes, true);
        [PmBusUserCommand, PmBusReadOnly, Category("Control")] public static readonly CltPmbusCommand READ_IOUT_OBDEREN4286__SLASH__7 = Define(0x8C, 2, "READ_IOUT_OBDEREN4286__SLASH__7", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly, Category("Control")] public static readonly CltPmbusCommand READ_IOUT_REGMODEL = Define(0x8C, 2, "READ_IOUT_REGMODEL", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Amperes, false);
        [PmBusUserCommand, PmBusReadOnly, Category("Control")] public static readonly CltPmbusCommand READ_PIN = Define(0x97, 2, "READ_PIN", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Watt, true);
        [PmBusUserCommand, PmBusReadOnly, Category("Control")] public static readonly CltPmbusCommand READ_PIN_ADM127X = Define(0x97, 2, "READ_PIN_ADM127X", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Watt, true);
        [PmBusUserCommand, PmBusReadOnly, Category("Control")] public static readonly CltPmbusCommand READ_PIN_OBDEREN4286__SLASH__7 = Define(0x97, 2, "READ_PIN_OBDEREN4286__SLASH__7", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly, Category("Control")] public static readonly CltPmbusCommand READ_PIN_PAGED = Define(0x97, 2, "READ_PIN_PAGED", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Watt, false);
        [PmBusUserCommand, PmBusReadOnly, Category("Control")] public static readonly CltPmbusCommand READ_PIN_REGMODEL = Define(0x97, 2, "READ_PIN_REGMODEL", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Watt, true);
        [PmBusUserCommand, PmBusReadOnly, Category("Control")] public static readonly CltPmbusCommand READ_POUT = Define(0x96, 2, "READ_POUT", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Watt, false);
        [PmBusUserCommand, PmBusReadOnly, Category("Control")] public static readonly CltPmbusCommand READ_POUT_GLOBAL = Define(0x96, 2, "READ_POUT_GLOBAL", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Watt, true);
        [PmBusUserCommand, PmBusReadOnly, Category("Control")] public static readonly CltPmbusCommand READ_TEMP1_ADM127X = Define(0x8D, 2, "READ_TEMP1_ADM127X", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Temperature, false);
        [PmBusUserCommand, PmBusReadOnly, Category("Control")] public static readonly CltPmbusCommand READ_TEMPERATURE1 = Define(0x8D, 2, "READ_TEMPERATURE1", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Temperature, false);
        [PmBusUserCommand, PmBusReadOnly, Category("Control")] public static readonly CltPmbusCommand READ_TEMPERATURE_1_DIRECT_OBDEREN3815 = CreateDirect(0x8D, "READ_TEMPERATURE_1_DIRECT_OBDEREN3815", eUnitType.Temperature, Coefficients.Obderen3815.Temperature, false);
        [PmBusUserCommand, PmBusReadOnly, Category("Control")] public static readonly CltPmbusCommand READ_TEMPERATURE_1_DIRECT_OBDEREN7841 = CreateDirect(0x8D, "READ_TEMPERATURE_1_DIRECT_OBDEREN7841", eUnitType.Temperature, Coefficients.Obderen7841.Temperature, false);
        [PmBusUserCommand, PmBusReadOnly, Category("Control")] public static readonly CltPmbusCommand READ_TEMPERATURE_1_GLOBAL = Define(0x8D, 2, "READ_TEMPERATURE_1_GLOBAL", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Temperature, true);
        [PmBusUserCommand, PmBusReadOnly, Category("Control")] public static readonly CltPmbusCommand READ_TEMPERATURE_1_OBDEREN4286__SLASH__7 = Define(0x8D, 2, "READ_TEMPERATURE_1_OBDEREN4286__SLASH__7", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly, Category("Control")] public static readonly CltPmbusCommand READ_TEMPERATURE_1_PAGED = Define(0x8D, 2, "READ_TEMPERATURE_1_PAGED", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Temperature, false);
        [PmBusUserCommand, PmBusReadOnly, Category("Control")] public static readonly CltPmbusCommand READ_TEMPERATURE_1_REGMODEL = Define(0x8D, 2, "READ_TEMPERATURE_1_REGMODEL", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Temperature, false);
        [PmBusUserCommand, PmBusReadOnly, Category("Control")] public static readonly CltPmbusCommand READ_TEMPERATURE_2 = Define(0x8E, 2, "READ_TEMPERATURE_2", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Temperature, true);
        [PmBusUserCommand, PmBusReadOnly, Category("Control")] public static readonly CltPmbusCommand READ_TEMPERATURE_2_REGMODEL = Define(0x8E, 2, "READ_TEMPERATURE_2_REGMODEL", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Temperature, true);
        [PmBusUserCommand, PmBusReadOnly, Category("Control")] public static readonly CltPmbusCommand READ_TEMPERATURE_3 = Define(0x8F, 2, "READ_TEMPERATURE_3", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Temperature, false);
        [PmBusUserCommand, PmBusReadOnly, Category("Control")] public static readonly CltPmbusCommand READ_VCAP = Define(0x8A, 2, "READ_VCAP", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.None, false);
        [PmBusUserCommand, PmBusReadOnly, Category("Control")] public static readonly CltPmbusCommand READ_VIN = Define(0x88, 2, "READ_VIN", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Voltage, true);
        [PmBusUserCommand, PmBusReadOnly, Category("Control")] public static readonly CltPmbusCommand READ_VIN_ADM127X = Define(0x88, 2, "READ_VIN_ADM127X", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Voltage, true);
        [PmBusUserCommand, PmBusReadOnly, Category("Control")] public static readonly CltPmbusCommand READ_VIN_DIRECT_OBDEREN3815 = CreateDirect(0x88, "READ_VIN_DIRECT_OBDEREN3815", eUnitType.Voltage, Coefficients.Obderen3815.Vin, false);
        [PmBusUserCommand, PmBusReadOnly, Category("Control")] public static readonly CltPmbusCommand READ_VIN_DIRECT_OBDEREN7841 = CreateDirect(0x88, "READ_VIN_DIRECT_OBDEREN7841", eUnitType.Voltage, Coefficients.Obderen7841.Vin, false);
        [PmBusUserCommand, PmBusReadOnly, Category("Control")] public static readonly CltPmbusCommand READ_VIN_OBDEREN4286__SLASH__7 = Define(0x88, 2, "READ_VIN_OBDEREN4286__SLASH__7", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly, Category("Control")] public static readonly CltPmbusCommand READ_VIN_PAGED = Define(0x88, 2, "READ_VIN_PAGED", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Voltage, false);
        [PmBusUserCommand, PmBusReadOnly, Category("Control")] public static readonly CltPmbusCommand READ_VIN_REGMODEL = Define(0x88, 2, "READ_VIN_REGMODEL", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Voltage, true);
        [PmBusUserCommand, PmBusReadOnly, Category("Control")] public static readonly CltPmbusCommand READ_VOUT = Define(0x8B, 2, "READ_VOUT", PmBusDataValue.eDataType.LinearFloat16, eUnitType.Voltage, false);
        [PmBusUserCommand, PmBusReadOnly, Category("Control")] public static readonly CltPmbusCommand READ_VOUT_ADM127X = Define(0x8B, 2, "READ_VOUT_ADM127X", PmBusDataValue.eDataType.Word, eUnitType.Voltage, false);
        [PmBusUserCommand, PmBusReadOnly, Category("Control")] public static readonly CltPmbusCommand READ_VOUT_DIRECT_OBDEREN3815 = CreateDirect(0x8B, "READ_VOUT_DIRECT_OBDEREN3815", eUnitType.Voltage, Coefficients.Obderen3815.ReadVout, false);
        [PmBusUserCommand, PmBusReadOnly, Category("Control")] public static readonly CltPmbusCommand READ_VOUT_DIRECT_OBDEREN7841 = CreateDirect(0x8B, "READ_VOUT_DIRECT_OBDEREN7841", eUnitType.Voltage, Coefficients.Obderen7841.ReadVout, false);
        [PmBusUserCommand, PmBusReadOnly, Category("Control")] public static readonly CltPmbusCommand READ_VOUT_OBDEREN4286__SLASH__7 = Define(0x8B, 2, "READ_VOUT_OBDEREN4286__SLASH__7", PmBusDataValue.eDataType.Word, eUnitType.Voltage, true);
        [PmBusUserCommand, PmBusNoRealCommand, PmBusReadOnly, Category("Control")] public static readonly CltPmbusCommand READ_VOUT_PERCENT = Define(0x1016, 2, "READ_VOUT_PERCENT", PmBusDataValue.eDataType.LinearFloat16, eUnitType.PercentOfVout, false, true);
        [PmBusUserCommand, PmBusReadOnly, Category("Control")] public static readonly CltPmbusCommand READ_VOUT_REGMODEL = Define(0x8B, 2, "READ_VOUT_REGMODEL", PmBusDataValue.eDataType.Word, eUnitType.Voltage, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand REBOOT_OBDEREN4283__SLASH__4 = Define(0xA2, 2, "REBOOT_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand REFDAC0_RATE_OBDEREN3885C = Define(0xD6, 2, "REFDAC0_RATE_OBDEREN3885C", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand REFDAC0_TRGT_OBDEREN3885C = Define(0xD4, 2, "REFDAC0_TRGT_OBDEREN3885C", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand REFDAC1_RATE_OBDEREN3885C = Define(0xD7, 2, "REFDAC1_RATE_OBDEREN3885C", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand REFDAC1_TRGT_OBDEREN3885C = Define(0xD5, 2, "REFDAC1_TRGT_OBDEREN3885C", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand REFDAC_CTRL_OBDEREN3885C = Define(0xD8, 2, "REFDAC_CTRL_OBDEREN3885C", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand REG0_OBDEREN4305 = Define(0x00, 2, "REG0_OBDEREN4305", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand REG0_OBDEREN4306 = Define(0x00, 2, "REG0_OBDEREN4306", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand REG1_CONFIG_OBDEREN4306 = Define(0x01, 2, "REG1_CONFIG_OBDEREN4306", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand REG1_OBDEREN4305 = Define(0x01, 2, "REG1_OBDEREN4305", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand REG1_STATUS_OBDEREN4306 = Define(0x04, 2, "REG1_STATUS_OBDEREN4306", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand REG2_OBDEREN4305 = Define(0x02, 2, "REG2_OBDEREN4305", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand REG2_OBDEREN4306 = Define(0x02, 2, "REG2_OBDEREN4306", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand REG3_CONFIG_OBDEREN4305 = Define(0x03, 2, "REG3_CONFIG_OBDEREN4305", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand REG3_CONFIG_OBDEREN4306 = Define(0x03, 2, "REG3_CONFIG_OBDEREN4306", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand REG3_STATUS_OBDEREN4305 = Define(0x04, 2, "REG3_STATUS_OBDEREN4305", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand REG3_STATUS_OBDEREN4306 = Define(0x05, 2, "REG3_STATUS_OBDEREN4306", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand REMAINING_STORES_MAX20860 = Define(0xDD, 2, "REMAINING_STORES_MAX20860", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, Category("Preconditions for Restart/Retry")] public static readonly CltPmbusCommand RESTART_TIME = Define(0xCC, 2, "RESTART_TIME", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, PmBusMomentary] public static readonly CltPmbusCommand RESTORE_DEFAULT_ALL = Define(0x12, 0, "RESTORE_DEFAULT_ALL", PmBusDataValue.eDataType.SendByte, eUnitType.None, true);
        [PmBusUserCommand, PmBusMomentary] public static readonly CltPmbusCommand RESTORE_DEFAULT_CODE = Define(0x14, 0, "RESTORE_DEFAULT_CODE", PmBusDataValue.eDataType.SendByte, eUnitType.None, true);
        [PmBusUserCommand, PmBusMomentary] public static readonly CltPmbusCommand RESTORE_USER_ALL = Define(0x16, 0, "RESTORE_USER_ALL", PmBusDataValue.eDataType.SendByte, eUnitType.None, true);
        [PmBusUserCommand, PmBusMomentary] public static readonly CltPmbusCommand RESTORE_USER_ALL_OBDEREN2937 = Define(0x2D, 0, "RESTORE_USER_ALL_OBDEREN2937", PmBusDataValue.eDataType.SendByte, eUnitType.None, true);
        [PmBusUserCommand, PmBusMomentary] public static readonly CltPmbusCommand RESTORE_USER_CODE = Define(0x18, 0, "RESTORE_USER_CODE", PmBusDataValue.eDataType.SendByte, eUnitType.None, true);
        [PmBusUserCommand, PmBusMomentary] public static readonly CltPmbusCommand RESTORE_USER_OBDEREN2933 = Define(0x1D, 0, "RESTORE_USER_OBDEREN2933", PmBusDataValue.eDataType.SendByte, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand RIPPLE_ALT_OBDEREN9899 = Define(0x04, 2, "RIPPLE_ALT_OBDEREN9899", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand RIPPLE_OBDEREN9899 = Define(0x05, 2, "RIPPLE_OBDEREN9899", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand ROCR_MAX20860 = Define(0xF1, 2, "ROCR_MAX20860", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand RSTB_CONFIG_OBDEREN2937 = Define(0x22, 2, "RSTB_CONFIG_OBDEREN2937", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand RTNS_MAX_OBDEREN4283__SLASH__4 = Define(0x46, 2, "RTNS_MAX_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand RTNS_MAX_TH_OBDEREN4283__SLASH__4 = Define(0x1E, 2, "RTNS_MAX_TH_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand RTNS_MIN_OBDEREN4283__SLASH__4 = Define(0x45, 2, "RTNS_MIN_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand RTNS_MIN_TH_OBDEREN4283__SLASH__4 = Define(0x1D, 2, "RTNS_MIN_TH_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand RTNS_OBDEREN4283__SLASH__4 = Define(0x44, 2, "RTNS_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand RVGA_GAIN_MAX20860 = Define(0xE7, 2, "RVGA_GAIN_MAX20860", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand SENSE1_MAX_OBDEREN4283__SLASH__4 = Define(0x6A, 2, "SENSE1_MAX_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand SENSE1_MAX_TH_OBDEREN4283__SLASH__4 = Define(0x36, 2, "SENSE1_MAX_TH_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand SENSE1_MIN_OBDEREN4283__SLASH__4 = Define(0x69, 2, "SENSE1_MIN_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand SENSE1_MIN_TH_OBDEREN4283__SLASH__4 = Define(0x35, 2, "SENSE1_MIN_TH_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand SENSE1_OBDEREN4283__SLASH__4 = Define(0x68, 2, "SENSE1_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand SENSE2_MAX_OBDEREN4283__SLASH__4 = Define(0x6D, 2, "SENSE2_MAX_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand SENSE2_MAX_TH_OBDEREN4283__SLASH__4 = Define(0x38, 2, "SENSE2_MAX_TH_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand SENSE2_MIN_OBDEREN4283__SLASH__4 = Define(0x6C, 2, "SENSE2_MIN_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand SENSE2_MIN_TH_OBDEREN4283__SLASH__4 = Define(0x37, 2, "SENSE2_MIN_TH_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand SENSE2_OBDEREN4283__SLASH__4 = Define(0x6B, 2, "SENSE2_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand SENSE_EF_OBDEREN4261 = Define(0x04, 2, "SENSE_EF_OBDEREN4261", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand SENSE_E_OBDEREN4215 = Define(0x04, 2, "SENSE_E_OBDEREN4215", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand SENSE_E_OBDEREN4260 = Define(0x04, 2, "SENSE_E_OBDEREN4260", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand SENSE_E_OBDEREN4280 = Define(0x04, 2, "SENSE_E_OBDEREN4280", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand SENSE_MAX_OBDEREN4283__SLASH__4 = Define(0x43, 2, "SENSE_MAX_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand SENSE_MAX_TH_OBDEREN4283__SLASH__4 = Define(0x1C, 2, "SENSE_MAX_TH_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand SENSE_MIN_OBDEREN4283__SLASH__4 = Define(0x42, 2, "SENSE_MIN_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand SENSE_MIN_TH_OBDEREN4283__SLASH__4 = Define(0x1B, 2, "SENSE_MIN_TH_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand SENSE_OBDEREN4151 = Define(0x00, 2, "SENSE_OBDEREN4151", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand SENSE_OBDEREN4283__SLASH__4 = Define(0x41, 2, "SENSE_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand SEQ_DOWN_POSITION_1_OBDEREN2937 = Define(0x1C, 2, "SEQ_DOWN_POSITION_1_OBDEREN2937", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand SEQ_DOWN_POSITION_2_OBDEREN2937 = Define(0x1D, 2, "SEQ_DOWN_POSITION_2_OBDEREN2937", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand SEQ_DOWN_POSITION_3_OBDEREN2937 = Define(0x1E, 2, "SEQ_DOWN_POSITION_3_OBDEREN2937", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand SEQ_DOWN_POSITION_4_OBDEREN2937 = Define(0x1F, 2, "SEQ_DOWN_POSITION_4_OBDEREN2937", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand SEQ_DOWN_POSITION_5_OBDEREN2937 = Define(0x20, 2, "SEQ_DOWN_POSITION_5_OBDEREN2937", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand SEQ_DOWN_POSITION_6_OBDEREN2937 = Define(0x21, 2, "SEQ_DOWN_POSITION_6_OBDEREN2937", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand SEQ_POSITION_COUNT_OBDEREN2937 = Define(0x2B, 2, "SEQ_POSITION_COUNT_OBDEREN2937", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand SEQ_UP_POSITION_1_OBDEREN2937 = Define(0x16, 2, "SEQ_UP_POSITION_1_OBDEREN2937", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand SEQ_UP_POSITION_2_OBDEREN2937 = Define(0x17, 2, "SEQ_UP_POSITION_2_OBDEREN2937", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand SEQ_UP_POSITION_3_OBDEREN2937 = Define(0x18, 2, "SEQ_UP_POSITION_3_OBDEREN2937", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand SEQ_UP_POSITION_4_OBDEREN2937 = Define(0x19, 2, "SEQ_UP_POSITION_4_OBDEREN2937", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand SEQ_UP_POSITION_5_OBDEREN2937 = Define(0x1A, 2, "SEQ_UP_POSITION_5_OBDEREN2937", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand SEQ_UP_POSITION_6_OBDEREN2937 = Define(0x1B, 2, "SEQ_UP_POSITION_6_OBDEREN2937", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand SET_CLMODE_MAX17616 = Define(0xC4, 2, "SET_CLMODE_MAX17616", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand SET_ISTART_RATIO_MAX17616 = Define(0xC5, 2, "SET_ISTART_RATIO_MAX17616", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand SET_ISTLIM_MAX17616 = Define(0xC7, 2, "SET_ISTLIM_MAX17616", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand SET_TSTOC_MAX17616 = Define(0xC6, 2, "SET_TSTOC_MAX17616", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, Category("Fault Responses -- Miscellaneous")] public static readonly CltPmbusCommand SLV_FAULT_RESPONSE_MAX20860 = Define(0xD9, 1, "SLV_FAULT_RESPONSE_MAX20860", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand SLV_PREBIAS_OPTION_MAX20860 = Define(0xDC, 2, "SLV_PREBIAS_OPTION_MAX20860", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, Category("Alerts")] public static readonly CltPmbusCommand SMBALERT_MASK = Define(0x1B, 2, "SMBALERT_MASK", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, Category("Fault Responses -- Miscellaneous")] public static readonly CltPmbusCommand SNSP_FAULT_RESPONSE_MAX20860 = Define(0xDB, 1, "SNSP_FAULT_RESPONSE_MAX20860", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand SOURCE_F_OBDEREN4215 = Define(0x05, 2, "SOURCE_F_OBDEREN4215", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand SOURCE_F_OBDEREN4260 = Define(0x05, 2, "SOURCE_F_OBDEREN4260", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand SOURCE_F_OBDEREN4280 = Define(0x05, 2, "SOURCE_F_OBDEREN4280", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand SPECIAL_LOT_OBDEREN2937 = Define(0x01, 2, "SPECIAL_LOT_OBDEREN2937", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly, Category("Status")] public static readonly CltPmbusCommand STATUS_ADC_CONTROL_OBDEREN4281__SLASH__2 = Define(0x1F, 2, "STATUS_ADC_CONTROL_OBDEREN4281__SLASH__2", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly, Category("Status")] public static readonly CltPmbusCommand STATUS_ALERT_CONTROL_OBDEREN4281__SLASH__2 = Define(0x20, 2, "STATUS_ALERT_CONTROL_OBDEREN4281__SLASH__2", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly, Category("Status")] public static readonly CltPmbusCommand STATUS_AND_TEMP_LTM4719 = Define(0x03, 1, "STATUS_AND_TEMP_LTM4719", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, PmBusReadOnly, Category("Status")] public static readonly CltPmbusCommand STATUS_A_OBDEREN4261 = Define(0x00, 1, "STATUS_A_OBDEREN4261", PmBusDataValue.eDataType.Byte, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly, Category("Status")] public static readonly CltPmbusCommand STATUS_BYTE = Define(0x78, 1, "STATUS_BYTE", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, PmBusReadOnly, Category("Status")] public static readonly CltPmbusCommand STATUS_CML = Define(0x7E, 1, "STATUS_CML", PmBusDataValue.eDataType.Byte, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly, Category("Status")] public static readonly CltPmbusCommand STATUS_CONTROL_OBDEREN4281__SLASH__2 = Define(0x01, 2, "STATUS_CONTROL_OBDEREN4281__SLASH__2", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly, Category("Status")] public static readonly CltPmbusCommand STATUS_C_OBDEREN4215 = Define(0x02, 1, "STATUS_C_OBDEREN4215", PmBusDataValue.eDataType.Byte, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly, Category("Status")] public static readonly CltPmbusCommand STATUS_C_OBDEREN4260 = Define(0x02, 1, "STATUS_C_OBDEREN4260", PmBusDataValue.eDataType.Byte, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly, Category("Status")] public static readonly CltPmbusCommand STATUS_C_OBDEREN4280 = Define(0x02, 1, "STATUS_C_OBDEREN4280", PmBusDataValue.eDataType.Byte, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly, Category("Status")] public static readonly CltPmbusCommand STATUS_FANS_1_2 = Define(0x81, 1, "STATUS_FANS_1_2", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, PmBusReadOnly, Category("Status")] public static readonly CltPmbusCommand STATUS_FANS_3_4 = Define(0x82, 1, "STATUS_FANS_3_4", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, PmBusReadOnly, Category("Status")] public static readonly CltPmbusCommand STATUS_FAULT_RESPONSE_OBDEREN2937 = Define(0x25, 1, "STATUS_FAULT_RESPONSE_OBDEREN2937", PmBusDataValue.eDataType.Byte, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly, Category("Status")] public static readonly CltPmbusCommand STATUS_GPIO = Define(0xF5, 1, "STATUS_GPIO", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, PmBusReadOnly, Category("Status")] public static readonly CltPmbusCommand STATUS_HYSTERESIS = Define(0xF4, 1, "STATUS_HYSTERESIS", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, PmBusReadOnly, Category("Status")] public static readonly CltPmbusCommand STATUS_INFORMATION_OBDEREN2937 = Define(0x29, 2, "STATUS_INFORMATION_OBDEREN2937", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly, Category("Status")] public static readonly CltPmbusCommand STATUS_INPUT = Define(0x7C, 1, "STATUS_INPUT", PmBusDataValue.eDataType.Byte, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly, Category("Status")] public static readonly CltPmbusCommand STATUS_INPUT_7880_PAGED = Define(0x7C, 1, "STATUS_INPUT_7880_PAGED", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, PmBusReadOnly, Category("Status")] public static readonly CltPmbusCommand STATUS_INPUT_PAGED = Define(0x7C, 1, "STATUS_INPUT_PAGED", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, PmBusReadOnly, Category("Status")] public static readonly CltPmbusCommand STATUS_IOUT = Define(0x7B, 1, "STATUS_IOUT", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, PmBusReadOnly, Category("Status")] public static readonly CltPmbusCommand STATUS_MFR_SPECIFIC = Define(0x80, 1, "STATUS_MFR_SPECIFIC", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, PmBusReadOnly, Category("Status")] public static readonly CltPmbusCommand STATUS_MFR_SPECIFIC_2_MAX20860 = Define(0xE0, 1, "STATUS_MFR_SPECIFIC_2_MAX20860", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, PmBusReadOnly, Category("Status")] public static readonly CltPmbusCommand STATUS_MFR_SPECIFIC_3_MAX20860 = Define(0xE1, 1, "STATUS_MFR_SPECIFIC_3_MAX20860", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, PmBusReadOnly, Category("Status")] public static readonly CltPmbusCommand STATUS_MFR_SPECIFIC_ADM127X = Define(0x80, 1, "STATUS_MFR_SPECIFIC_ADM127X", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, PmBusReadOnly, Category("Status")] public static readonly CltPmbusCommand STATUS_MFR_SPECIFIC_DRAVELIO = Define(0x80, 1, "STATUS_MFR_SPECIFIC_DRAVELIO", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, PmBusReadOnly, Category("Status")] public static readonly CltPmbusCommand STATUS_MFR_SPECIFIC_FENVANIXMPW = Define(0x80, 1, "STATUS_MFR_SPECIFIC_FENVANIXMPW", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, PmBusReadOnly, Category("Status")] public static readonly CltPmbusCommand STATUS_MFR_SPECIFIC_LT3074 = Define(0x80, 1, "STATUS_MFR_SPECIFIC_LT3074", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, PmBusReadOnly, Category("Status")] public static readonly CltPmbusCommand STATUS_MFR_SPECIFIC_LT717X = Define(0x80, 1, "STATUS_MFR_SPECIFIC_LT717X", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, PmBusReadOnly, Category("Status")] public static readonly CltPmbusCommand STATUS_MFR_SPECIFIC_LT7182S = Define(0x80, 1, "STATUS_MFR_SPECIFIC_LT7182S", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, PmBusReadOnly, Category("Status")] public static readonly CltPmbusCommand STATUS_MFR_SPECIFIC_LT8665S = Define(0x80, 1, "STATUS_MFR_SPECIFIC_LT8665S", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, PmBusReadOnly, Category("Status")] public static readonly CltPmbusCommand STATUS_MFR_SPECIFIC_LTCUBER = Define(0x80, 1, "STATUS_MFR_SPECIFIC_LTCUBER", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, PmBusReadOnly, Category("Status")] public static readonly CltPmbusCommand STATUS_MFR_SPECIFIC_LTP88XX = Define(0x80, 1, "STATUS_MFR_SPECIFIC_LTP88XX", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, PmBusReadOnly, Category("Status")] public static readonly CltPmbusCommand STATUS_MFR_SPECIFIC_MAX20860 = Define(0x80, 1, "STATUS_MFR_SPECIFIC_MAX20860", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, PmBusReadOnly, Category("Status")] public static readonly CltPmbusCommand STATUS_MFR_SPECIFIC_OBDEREN2974 = Define(0x80, 1, "STATUS_MFR_SPECIFIC_OBDEREN2974", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, PmBusReadOnly, Category("Status")] public static readonly CltPmbusCommand STATUS_MFR_SPECIFIC_OBDEREN2978 = Define(0x80, 1, "STATUS_MFR_SPECIFIC_OBDEREN2978", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, PmBusReadOnly, Category("Status")] public static readonly CltPmbusCommand STATUS_MFR_SPECIFIC_OBDEREN388X = Define(0x80, 1, "STATUS_MFR_SPECIFIC_OBDEREN388X", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, PmBusReadOnly, Category("Status")] public static readonly CltPmbusCommand STATUS_MFR_SPECIFIC_OBDEREN4286__SLASH__7 = Define(0x80, 1, "STATUS_MFR_SPECIFIC_OBDEREN4286__SLASH__7", PmBusDataValue.eDataType.Byte, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly, Category("Status")] public static readonly CltPmbusCommand STATUS_MFR_SPECIFIC_REGMODEL = Define(0x80, 1, "STATUS_MFR_SPECIFIC_REGMODEL", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, PmBusReadOnly, Category("Status")] public static readonly CltPmbusCommand STATUS_OBDEREN4281__SLASH__2 = Define(0x1E, 1, "STATUS_OBDEREN4281__SLASH__2", PmBusDataValue.eDataType.Byte, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly, Category("Status")] public static readonly CltPmbusCommand STATUS_OBDEREN9899 = Define(0x00, 1, "STATUS_OBDEREN9899", PmBusDataValue.eDataType.Byte, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly, Category("Status")] public static readonly CltPmbusCommand STATUS_ON_OFF_CONTROL_OBDEREN2937 = Define(0x24, 2, "STATUS_ON_OFF_CONTROL_OBDEREN2937", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly, Category("Status")] public static readonly CltPmbusCommand STATUS_OTHER = Define(0x7F, 1, "STATUS_OTHER", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, PmBusReadOnly, Category("Status")] public static readonly CltPmbusCommand STATUS_OTHER_DRAVELIO = Define(0x7F, 1, "STATUS_OTHER_DRAVELIO", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, PmBusReadOnly, Category("Status")] public static readonly CltPmbusCommand STATUS_OTHER_OBDEREN4286__SLASH__7 = Define(0x7F, 1, "STATUS_OTHER_OBDEREN4286__SLASH__7", PmBusDataValue.eDataType.Byte, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly, Category("Status")] public static readonly CltPmbusCommand STATUS_OTHER_REGMODEL = Define(0x7F, 1, "STATUS_OTHER_REGMODEL", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, PmBusReadOnly, Category("Status")] public static readonly CltPmbusCommand STATUS_TEMP = Define(0x7D, 1, "STATUS_TEMP", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, PmBusReadOnly, Category("Status")] public static readonly CltPmbusCommand STATUS_TEMPERATURE = Define(0x7D, 1, "STATUS_TEMPERATURE", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, PmBusReadOnly, Category("Status")] public static readonly CltPmbusCommand STATUS_TEMP_GLOBAL = Define(0x7D, 1, "STATUS_TEMP_GLOBAL", PmBusDataValue.eDataType.Byte, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly, Category("Status")] public static readonly CltPmbusCommand STATUS_TEMP_PAGED = Define(0x7D, 1, "STATUS_TEMP_PAGED", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, PmBusReadOnly, Category("Status")] public static readonly CltPmbusCommand STATUS_VOUT = Define(0x7A, 1, "STATUS_VOUT", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, PmBusReadOnly, Category("Status")] public static readonly CltPmbusCommand STATUS_WORD = Define(0x79, 2, "STATUS_WORD", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, PmBusReadOnly, Category("Status")] public static readonly CltPmbusCommand STATUS_WORD_OBDEREN2933 = Define(0x1F, 2, "STATUS_WORD_OBDEREN2933", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly, Category("Status")] public static readonly CltPmbusCommand STATUS_WRITE_PROTECTION_OBDEREN2937 = Define(0x27, 1, "STATUS_WRITE_PROTECTION_OBDEREN2937", PmBusDataValue.eDataType.Byte, eUnitType.None, true);
        [PmBusUserCommand, PmBusMomentary] public static readonly CltPmbusCommand STORE_DEFAULT_ALL = Define(0x11, 0, "STORE_DEFAULT_ALL", PmBusDataValue.eDataType.SendByte, eUnitType.None, true);
        [PmBusUserCommand, PmBusMomentary] public static readonly CltPmbusCommand STORE_DEFAULT_CODE = Define(0x13, 0, "STORE_DEFAULT_CODE", PmBusDataValue.eDataType.SendByte, eUnitType.None, true);
        [PmBusUserCommand, PmBusMomentary] public static readonly CltPmbusCommand STORE_USER_ALL = Define(0x15, 0, "STORE_USER_ALL", PmBusDataValue.eDataType.SendByte, eUnitType.None, true);
        [PmBusUserCommand, PmBusMomentary] public static readonly CltPmbusCommand STORE_USER_ALL_OBDEREN2937 = Define(0x2C, 0, "STORE_USER_ALL_OBDEREN2937", PmBusDataValue.eDataType.SendByte, eUnitType.None, true);
        [PmBusUserCommand, PmBusMomentary] public static readonly CltPmbusCommand STORE_USER_CODE = Define(0x17, 0, "STORE_USER_CODE", PmBusDataValue.eDataType.SendByte, eUnitType.None, true);
        [PmBusUserCommand, PmBusMomentary] public static readonly CltPmbusCommand STORE_USER_OBDEREN2933 = Define(0x1C, 0, "STORE_USER_OBDEREN2933", PmBusDataValue.eDataType.SendByte, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand STRT_UP_IOUT_LIM = Define(0xF6, 2, "STRT_UP_IOUT_LIM", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand SYSTEM_STATUS_OBDEREN4283__SLASH__4 = Define(0x00, 2, "SYSTEM_STATUS_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand TEMP_ADC_OBDEREN2970 = Define(0x68, 2, "TEMP_ADC_OBDEREN2970", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand TEMP_ALARMS_LTM4719 = Define(0x08, 2, "TEMP_ALARMS_LTM4719", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand TESTA_PORT_OBDEREN3885C = Define(0xFD, 2, "TESTA_PORT_OBDEREN3885C", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand TESTMODE_LT3074 = Define(0xF1, 2, "TESTMODE_LT3074", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand TEST_MODE_OBDEREN3885C = Define(0xFC, 2, "TEST_MODE_OBDEREN3885C", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand TICK_COUNTER_OBDEREN4281__SLASH__2 = Define(0x18, 0, "TICK_COUNTER_OBDEREN4281__SLASH__2", PmBusDataValue.eDataType.ByteBlockRead, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand TICK_COUNTER_OBDEREN4283__SLASH__4 = Define(0x80, 2, "TICK_COUNTER_OBDEREN4283__SLASH__4", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, Category("Timing - Off Sequence/Ramp")] public static readonly CltPmbusCommand TOFF_DELAY = Define(0x64, 2, "TOFF_DELAY", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Time, false);
        [PmBusUserCommand, Category("Timing - Off Sequence/Ramp")] public static readonly CltPmbusCommand TOFF_FALL = Define(0x65, 2, "TOFF_FALL", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Time, false);
        [PmBusUserCommand, Category("Timing - Off Sequence/Ramp")] public static readonly CltPmbusCommand TOFF_MAX_WARN_LIMIT = Define(0x66, 2, "TOFF_MAX_WARN_LIMIT", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Time, false);
        [PmBusUserCommand, Category("Timing - Off Sequence/Ramp")] public static readonly CltPmbusCommand TOFF_TIMERS_1_OBDEREN2937 = Define(0x10, 2, "TOFF_TIMERS_1_OBDEREN2937", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, Category("Timing - Off Sequence/Ramp")] public static readonly CltPmbusCommand TOFF_TIMERS_2_OBDEREN2937 = Define(0x11, 2, "TOFF_TIMERS_2_OBDEREN2937", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, Category("Timing - Off Sequence/Ramp")] public static readonly CltPmbusCommand TOFF_TIMERS_3_OBDEREN2937 = Define(0x12, 2, "TOFF_TIMERS_3_OBDEREN2937", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, Category("Timing - Off Sequence/Ramp")] public static readonly CltPmbusCommand TOFF_TIMERS_4_OBDEREN2937 = Define(0x13, 2, "TOFF_TIMERS_4_OBDEREN2937", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, Category("Timing - Off Sequence/Ramp")] public static readonly CltPmbusCommand TOFF_TIMERS_5_OBDEREN2937 = Define(0x14, 2, "TOFF_TIMERS_5_OBDEREN2937", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, Category("Timing - Off Sequence/Ramp")] public static readonly CltPmbusCommand TOFF_TIMERS_6_OBDEREN2937 = Define(0x15, 2, "TOFF_TIMERS_6_OBDEREN2937", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, Category("Timing - On Sequence/Ramp")] public static readonly CltPmbusCommand TON_DELAY = Define(0x60, 2, "TON_DELAY", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Time, false);
        [PmBusUserCommand, Category("Timing - On Sequence/Ramp")] public static readonly CltPmbusCommand TON_MAX_FAULT_LIMIT = Define(0x62, 2, "TON_MAX_FAULT_LIMIT", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Time, false);
        [PmBusUserCommand, Category("Fault Responses -- Miscellaneous")] public static readonly CltPmbusCommand TON_MAX_FAULT_RESPONSE = Define(0x63, 1, "TON_MAX_FAULT_RESPONSE", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, Category("Timing - On Sequence/Ramp")] public static readonly CltPmbusCommand TON_RISE = Define(0x61, 2, "TON_RISE", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Time, false);
        [PmBusUserCommand, Category("Timing - On Sequence/Ramp")] public static readonly CltPmbusCommand TON_TIMERS_1_OBDEREN2937 = Define(0x0A, 2, "TON_TIMERS_1_OBDEREN2937", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, Category("Timing - On Sequence/Ramp")] public static readonly CltPmbusCommand TON_TIMERS_2_OBDEREN2937 = Define(0x0B, 2, "TON_TIMERS_2_OBDEREN2937", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, Category("Timing - On Sequence/Ramp")] public static readonly CltPmbusCommand TON_TIMERS_3_OBDEREN2937 = Define(0x0C, 2, "TON_TIMERS_3_OBDEREN2937", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, Category("Timing - On Sequence/Ramp")] public static readonly CltPmbusCommand TON_TIMERS_4_OBDEREN2937 = Define(0x0D, 2, "TON_TIMERS_4_OBDEREN2937", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, Category("Timing - On Sequence/Ramp")] public static readonly CltPmbusCommand TON_TIMERS_5_OBDEREN2937 = Define(0x0E, 2, "TON_TIMERS_5_OBDEREN2937", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, Category("Timing - On Sequence/Ramp")] public static readonly CltPmbusCommand TON_TIMERS_6_OBDEREN2937 = Define(0x0F, 2, "TON_TIMERS_6_OBDEREN2937", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, Category("Scratchpad")] public static readonly CltPmbusCommand USER_DATA_00 = Define(0xB0, 2, "USER_DATA_00", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, Category("Scratchpad")] public static readonly CltPmbusCommand USER_DATA_01 = Define(0xB1, 2, "USER_DATA_01", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, Category("Scratchpad")] public static readonly CltPmbusCommand USER_DATA_02 = Define(0xB2, 2, "USER_DATA_02", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, Category("Scratchpad")] public static readonly CltPmbusCommand USER_DATA_03 = Define(0xB3, 2, "USER_DATA_03", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, Category("Scratchpad")] public static readonly CltPmbusCommand USER_DATA_04 = Define(0xB4, 2, "USER_DATA_04", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, Category("Scratchpad")] public static readonly CltPmbusCommand USER_DATA_05 = Define(0xB5, 2, "USER_DATA_05", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, Category("Scratchpad")] public static readonly CltPmbusCommand USER_DATA_06 = Define(0xB6, 2, "USER_DATA_06", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, Category("Scratchpad")] public static readonly CltPmbusCommand USER_DATA_07 = Define(0xB7, 2, "USER_DATA_07", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, Category("Scratchpad")] public static readonly CltPmbusCommand USER_DATA_08 = Define(0xB8, 2, "USER_DATA_08", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, Category("Scratchpad")] public static readonly CltPmbusCommand USER_DATA_09 = Define(0xB9, 2, "USER_DATA_09", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, Category("Scratchpad")] public static readonly CltPmbusCommand USER_DATA_10 = Define(0xBA, 2, "USER_DATA_10", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, Category("Scratchpad")] public static readonly CltPmbusCommand USER_DATA_11 = Define(0xBB, 2, "USER_DATA_11", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, Category("Scratchpad")] public static readonly CltPmbusCommand USER_DATA_12 = Define(0xBC, 2, "USER_DATA_12", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, Category("Scratchpad")] public static readonly CltPmbusCommand USER_DATA_13 = Define(0xBD, 2, "USER_DATA_13", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, Category("Scratchpad")] public static readonly CltPmbusCommand USER_DATA_14 = Define(0xBE, 2, "USER_DATA_14", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, Category("Scratchpad")] public static readonly CltPmbusCommand USER_DATA_15 = Define(0xBF, 2, "USER_DATA_15", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, Category("Scratchpad")] public static readonly CltPmbusCommand USER_SCRATCH_1_OBDEREN4286__SLASH__7 = Define(0xB3, 2, "USER_SCRATCH_1_OBDEREN4286__SLASH__7", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, Category("Scratchpad")] public static readonly CltPmbusCommand USER_SCRATCH_2_OBDEREN4286__SLASH__7 = Define(0xB4, 2, "USER_SCRATCH_2_OBDEREN4286__SLASH__7", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, Category("Scratchpad")] public static readonly CltPmbusCommand USER_SCRATCH_3_OBDEREN4286__SLASH__7 = Define(0xB6, 2, "USER_SCRATCH_3_OBDEREN4286__SLASH__7", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, Category("Scratchpad")] public static readonly CltPmbusCommand USER_SCRATCH_4_OBDEREN4286__SLASH__7 = Define(0xB7, 2, "USER_SCRATCH_4_OBDEREN4286__SLASH__7", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand USER_TIME_OBDEREN4286__SLASH__7 = Define(0xB9, 0, "USER_TIME_OBDEREN4286__SLASH__7", PmBusDataValue.eDataType.ByteBlockRead, eUnitType.None, true);
        [PmBusUserCommand, Category("External Temperature Commands and Limits")] public static readonly CltPmbusCommand UT_FAULT_LIMIT = Define(0x53, 2, "UT_FAULT_LIMIT", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Temperature, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand UT_FAULT_LIMIT_GLOBAL = Define(0x53, 2, "UT_FAULT_LIMIT_GLOBAL", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Temperature, true);
        [PmBusUserCommand, Category("External Temperature Commands and Limits")] public static readonly CltPmbusCommand UT_FAULT_LIMIT_PAGED = Define(0x53, 2, "UT_FAULT_LIMIT_PAGED", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Temperature, false);
        [PmBusUserCommand, Category("Fault Responses -- External Temperature")] public static readonly CltPmbusCommand UT_FAULT_RESPONSE = Define(0x54, 1, "UT_FAULT_RESPONSE", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand UT_FAULT_RESPONSE_GLOBAL = Define(0x54, 1, "UT_FAULT_RESPONSE_GLOBAL", PmBusDataValue.eDataType.Byte, eUnitType.None, true);
        [PmBusUserCommand, Category("Fault Responses -- External Temperature")] public static readonly CltPmbusCommand UT_FAULT_RESPONSE_PAGED = Define(0x54, 1, "UT_FAULT_RESPONSE_PAGED", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, Category("IC Temperature Commands and Limits")] public static readonly CltPmbusCommand UT_WARN_LIMIT_GLOBAL = Define(0x52, 2, "UT_WARN_LIMIT_GLOBAL", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Temperature, true);
        [PmBusUserCommand, Category("External Temperature Commands and Limits")] public static readonly CltPmbusCommand UT_WARN_LIMIT_OBDEREN4286__SLASH__7 = Define(0x52, 2, "UT_WARN_LIMIT_OBDEREN4286__SLASH__7", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, Category("External Temperature Commands and Limits")] public static readonly CltPmbusCommand UT_WARN_LIMIT_PAGED = Define(0x52, 2, "UT_WARN_LIMIT_PAGED", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Temperature, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand V12_ADC_OBDEREN2970 = Define(0x38, 2, "V12_ADC_OBDEREN2970", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand V12_OV_OBDEREN2970 = Define(0x39, 2, "V12_OV_OBDEREN2970", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand V12_UV_OBDEREN2970 = Define(0x3A, 2, "V12_UV_OBDEREN2970", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand V1_CONFIG_OBDEREN2933 = Define(0x0A, 2, "V1_CONFIG_OBDEREN2933", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand V1_THR_OBDEREN2933 = Define(0x04, 2, "V1_THR_OBDEREN2933", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand V2_CONFIG_OBDEREN2933 = Define(0x0B, 2, "V2_CONFIG_OBDEREN2933", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand V2_THR_OBDEREN2933 = Define(0x05, 2, "V2_THR_OBDEREN2933", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand V3_CONFIG_OBDEREN2933 = Define(0x0C, 2, "V3_CONFIG_OBDEREN2933", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand V3_THR_OBDEREN2933 = Define(0x06, 2, "V3_THR_OBDEREN2933", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand V4_CONFIG_OBDEREN2933 = Define(0x0D, 2, "V4_CONFIG_OBDEREN2933", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand V4_THR_OBDEREN2933 = Define(0x07, 2, "V4_THR_OBDEREN2933", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand V5_CONFIG_OBDEREN2933 = Define(0x0E, 2, "V5_CONFIG_OBDEREN2933", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand V5_THR_OBDEREN2933 = Define(0x08, 2, "V5_THR_OBDEREN2933", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand V6_CONFIG_OBDEREN2933 = Define(0x0F, 2, "V6_CONFIG_OBDEREN2933", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand V6_THR_OBDEREN2933 = Define(0x09, 2, "V6_THR_OBDEREN2933", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand VC0_AZ_OBDEREN3885C = Define(0xE1, 2, "VC0_AZ_OBDEREN3885C", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand VC0_CZ_OBDEREN3885C = Define(0xE0, 2, "VC0_CZ_OBDEREN3885C", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand VC0_KZ_OBDEREN3885C = Define(0xE3, 2, "VC0_KZ_OBDEREN3885C", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand VC0_ZP_OBDEREN3885C = Define(0xE2, 2, "VC0_ZP_OBDEREN3885C", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand VC1_AZ_OBDEREN3885C = Define(0xE5, 2, "VC1_AZ_OBDEREN3885C", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand VC1_CZ_OBDEREN3885C = Define(0xE4, 2, "VC1_CZ_OBDEREN3885C", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand VC1_KZ_OBDEREN3885C = Define(0xE7, 2, "VC1_KZ_OBDEREN3885C", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand VC1_ZP_OBDEREN3885C = Define(0xE6, 2, "VC1_ZP_OBDEREN3885C", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand VDD5_ADC_LTM4708 = Define(0x28, 2, "VDD5_ADC_LTM4708", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand VDD5_OV_LTM4708 = Define(0x29, 2, "VDD5_OV_LTM4708", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand VDD5_UV_LTM4708 = Define(0x2A, 2, "VDD5_UV_LTM4708", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand VDD_ADC_OBDEREN2970 = Define(0x28, 2, "VDD_ADC_OBDEREN2970", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand VDD_OV_OBDEREN2970 = Define(0x29, 2, "VDD_OV_OBDEREN2970", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand VDD_UV_OBDEREN2970 = Define(0x2A, 2, "VDD_UV_OBDEREN2970", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand VGPIO_ALARM_MAX_OBDEREN4281__SLASH__2 = Define(0x09, 2, "VGPIO_ALARM_MAX_OBDEREN4281__SLASH__2", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand VGPIO_ALARM_MIN_OBDEREN4281__SLASH__2 = Define(0x08, 2, "VGPIO_ALARM_MIN_OBDEREN4281__SLASH__2", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand VGPIO_MAX_OBDEREN4281__SLASH__2 = Define(0x38, 2, "VGPIO_MAX_OBDEREN4281__SLASH__2", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand VGPIO_MIN_OBDEREN4281__SLASH__2 = Define(0x36, 2, "VGPIO_MIN_OBDEREN4281__SLASH__2", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand VGPIO_OBDEREN4281__SLASH__2 = Define(0x34, 2, "VGPIO_OBDEREN4281__SLASH__2", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand VIN_OBDEREN4151 = Define(0x02, 2, "VIN_OBDEREN4151", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, Category("Input Voltage")] public static readonly CltPmbusCommand VIN_OFF = Define(0x36, 2, "VIN_OFF", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Voltage, true);
        [PmBusUserCommand, Category("Input Voltage")] public static readonly CltPmbusCommand VIN_OFF_PAGED = Define(0x36, 2, "VIN_OFF_PAGED", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Voltage, false);
        [PmBusUserCommand, Category("Input Voltage")] public static readonly CltPmbusCommand VIN_ON = Define(0x35, 2, "VIN_ON", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Voltage, true);
        [PmBusUserCommand, Category("Input Voltage")] public static readonly CltPmbusCommand VIN_ON_PAGED = Define(0x35, 2, "VIN_ON_PAGED", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Voltage, false);
        [PmBusUserCommand, Category("Input Voltage")] public static readonly CltPmbusCommand VIN_OV_FAULT_LIMIT = Define(0x55, 2, "VIN_OV_FAULT_LIMIT", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Voltage, true);
        [PmBusUserCommand, Category("Input Voltage")] public static readonly CltPmbusCommand VIN_OV_FAULT_LIMIT_MAX20860 = Define(0x55, 2, "VIN_OV_FAULT_LIMIT_MAX20860", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Voltage, true);
        [PmBusUserCommand, Category("Input Voltage")] public static readonly CltPmbusCommand VIN_OV_FAULT_LIMIT_PAGED = Define(0x55, 2, "VIN_OV_FAULT_LIMIT_PAGED", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Voltage, false);
        [PmBusUserCommand, Category("Fault Responses -- Input Voltage")] public static readonly CltPmbusCommand VIN_OV_FAULT_RESPONSE = Define(0x56, 1, "VIN_OV_FAULT_RESPONSE", PmBusDataValue.eDataType.Byte, eUnitType.None, true);
        [PmBusUserCommand, Category("Fault Responses -- Input Voltage")] public static readonly CltPmbusCommand VIN_OV_FAULT_RESPONSE_GLOBAL = Define(0x56, 1, "VIN_OV_FAULT_RESPONSE_GLOBAL", PmBusDataValue.eDataType.Byte, eUnitType.None, true);
        [PmBusUserCommand, Category("Fault Responses -- Input Voltage")] public static readonly CltPmbusCommand VIN_OV_FAULT_RESPONSE_OBDEREN4286__SLASH__7 = Define(0x56, 1, "VIN_OV_FAULT_RESPONSE_OBDEREN4286__SLASH__7", PmBusDataValue.eDataType.Byte, eUnitType.None, true);
        [PmBusUserCommand, Category("Fault Responses -- Input Voltage")] public static readonly CltPmbusCommand VIN_OV_FAULT_RESPONSE_PAGED = Define(0x56, 1, "VIN_OV_FAULT_RESPONSE_PAGED", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, Category("Input Voltage")] public static readonly CltPmbusCommand VIN_OV_WARN_LIMIT = Define(0x57, 2, "VIN_OV_WARN_LIMIT", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Voltage, true);
        [PmBusUserCommand, Category("Input Voltage")] public static readonly CltPmbusCommand VIN_OV_WARN_LIMIT_ADM127X = Define(0x57, 2, "VIN_OV_WARN_LIMIT_ADM127X", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Voltage, true);
        [PmBusUserCommand, Category("Input Voltage")] public static readonly CltPmbusCommand VIN_OV_WARN_LIMIT_OBDEREN4286__SLASH__7 = Define(0x57, 2, "VIN_OV_WARN_LIMIT_OBDEREN4286__SLASH__7", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, Category("Input Voltage")] public static readonly CltPmbusCommand VIN_OV_WARN_LIMIT_PAGED = Define(0x57, 2, "VIN_OV_WARN_LIMIT_PAGED", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Voltage, false);
        [PmBusUserCommand, Category("Input Voltage")] public static readonly CltPmbusCommand VIN_OV_WARN_LIMIT_REGMODEL = Define(0x57, 2, "VIN_OV_WARN_LIMIT_REGMODEL", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Voltage, true);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand VIN_PEAK_OFF_LTM4719 = Define(0x05, 2, "VIN_PEAK_OFF_LTM4719", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Voltage, true);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand VIN_PEAK_ON_LTM4719 = Define(0x04, 2, "VIN_PEAK_ON_LTM4719", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Voltage, true);
        [PmBusUserCommand, Category("Input Voltage")] public static readonly CltPmbusCommand VIN_UV_FAULT_LIMIT = Define(0x59, 2, "VIN_UV_FAULT_LIMIT", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Voltage, true);
        [PmBusUserCommand, Category("Input Voltage")] public static readonly CltPmbusCommand VIN_UV_FAULT_LIMIT_MAX20860 = Define(0x59, 2, "VIN_UV_FAULT_LIMIT_MAX20860", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Voltage, true);
        [PmBusUserCommand, Category("Input Voltage")] public static readonly CltPmbusCommand VIN_UV_FAULT_LIMIT_PAGED = Define(0x59, 2, "VIN_UV_FAULT_LIMIT_PAGED", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Voltage, false);
        [PmBusUserCommand, Category("Input Voltage")] public static readonly CltPmbusCommand VIN_UV_FAULT_LIMIT_REGMODEL = Define(0x59, 2, "VIN_UV_FAULT_LIMIT_REGMODEL", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Voltage, true);
        [PmBusUserCommand, Category("Fault Responses -- Input Voltage")] public static readonly CltPmbusCommand VIN_UV_FAULT_RESPONSE_GLOBAL = Define(0x5A, 1, "VIN_UV_FAULT_RESPONSE_GLOBAL", PmBusDataValue.eDataType.Byte, eUnitType.None, true);
        [PmBusUserCommand, Category("Fault Responses -- Input Voltage")] public static readonly CltPmbusCommand VIN_UV_FAULT_RESPONSE_OBDEREN4286__SLASH__7 = Define(0x5A, 1, "VIN_UV_FAULT_RESPONSE_OBDEREN4286__SLASH__7", PmBusDataValue.eDataType.Byte, eUnitType.None, true);
        [PmBusUserCommand, Category("Fault Responses -- Input Voltage")] public static readonly CltPmbusCommand VIN_UV_FAULT_RESPONSE_PAGED = Define(0x5A, 1, "VIN_UV_FAULT_RESPONSE_PAGED", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, Category("Input Voltage")] public static readonly CltPmbusCommand VIN_UV_WARN_LIMIT = Define(0x58, 2, "VIN_UV_WARN_LIMIT", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Voltage, true);
        [PmBusUserCommand, Category("Input Voltage")] public static readonly CltPmbusCommand VIN_UV_WARN_LIMIT_ADM127X = Define(0x58, 2, "VIN_UV_WARN_LIMIT_ADM127X", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Voltage, true);
        [PmBusUserCommand, Category("Input Voltage")] public static readonly CltPmbusCommand VIN_UV_WARN_LIMIT_OBDEREN4286__SLASH__7 = Define(0x58, 2, "VIN_UV_WARN_LIMIT_OBDEREN4286__SLASH__7", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, Category("Input Voltage")] public static readonly CltPmbusCommand VIN_UV_WARN_LIMIT_PAGED = Define(0x58, 2, "VIN_UV_WARN_LIMIT_PAGED", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Voltage, false);
        [PmBusUserCommand, Category("Input Voltage")] public static readonly CltPmbusCommand VIN_UV_WARN_LIMIT_REGMODEL = Define(0x58, 2, "VIN_UV_WARN_LIMIT_REGMODEL", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Voltage, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand VO1SNS_ADC_LTM4708 = Define(0x40, 2, "VO1SNS_ADC_LTM4708", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand VO1SNS_OV_LTM4708 = Define(0x41, 2, "VO1SNS_OV_LTM4708", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand VO1SNS_UV_LTM4708 = Define(0x42, 2, "VO1SNS_UV_LTM4708", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand VO2SNS_ADC_LTM4708 = Define(0x50, 2, "VO2SNS_ADC_LTM4708", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand VO2SNS_OV_LTM4708 = Define(0x51, 2, "VO2SNS_OV_LTM4708", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand VO2SNS_UV_LTM4708 = Define(0x52, 2, "VO2SNS_UV_LTM4708", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand VOUT1_SERVO_LTM4708 = Define(0x43, 2, "VOUT1_SERVO_LTM4708", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand VOUT2_SERVO_LTM4708 = Define(0x53, 2, "VOUT2_SERVO_LTM4708", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, Category("Output Voltage")] public static readonly CltPmbusCommand VOUT_CAL_OFFSET = Define(0x23, 2, "VOUT_CAL_OFFSET", PmBusDataValue.eDataType.LinearFloat16, eUnitType.Voltage, false);
        [PmBusUserCommand, Category("Output Voltage")] public static readonly CltPmbusCommand VOUT_COMMAND = Define(0x21, 2, "VOUT_COMMAND", PmBusDataValue.eDataType.LinearFloat16, eUnitType.Voltage, false);
        [PmBusUserCommand, Category("Output Voltage -- Miscellaneous")] public static readonly CltPmbusCommand VOUT_DROOP = Define(0x28, 2, "VOUT_DROOP", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Voltage, false);
        [PmBusUserCommand, Category("Output Voltage -- Miscellaneous")] public static readonly CltPmbusCommand VOUT_DROOP_READONLY = Define(0x28, 2, "VOUT_DROOP_READONLY", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Voltage, false);
        [PmBusUserCommand, Category("Output Voltage")] public static readonly CltPmbusCommand VOUT_MARGIN_HIGH = Define(0x25, 2, "VOUT_MARGIN_HIGH", PmBusDataValue.eDataType.LinearFloat16, eUnitType.PercentOfVout, false, true);
        [PmBusUserCommand, Category("Output Voltage")] public static readonly CltPmbusCommand VOUT_MARGIN_HIGH_LT8665S = Define(0x25, 2, "VOUT_MARGIN_HIGH_LT8665S", PmBusDataValue.eDataType.LinearFloat16, eUnitType.Voltage, false);
        [PmBusUserCommand, Category("Output Voltage")] public static readonly CltPmbusCommand VOUT_MARGIN_LOW = Define(0x26, 2, "VOUT_MARGIN_LOW", PmBusDataValue.eDataType.LinearFloat16, eUnitType.PercentOfVout, false, true);
        [PmBusUserCommand, Category("Output Voltage")] public static readonly CltPmbusCommand VOUT_MARGIN_LOW_LT8665S = Define(0x26, 2, "VOUT_MARGIN_LOW_LT8665S", PmBusDataValue.eDataType.LinearFloat16, eUnitType.Voltage, false);
        [PmBusUserCommand, Category("Output Voltage")] public static readonly CltPmbusCommand VOUT_MAX = Define(0x24, 2, "VOUT_MAX", PmBusDataValue.eDataType.LinearFloat16, eUnitType.Voltage, false);
        [PmBusUserCommand, Category("Output Voltage")] public static readonly CltPmbusCommand VOUT_MAX_READONLY = Define(0x24, 2, "VOUT_MAX_READONLY", PmBusDataValue.eDataType.LinearFloat16, eUnitType.Voltage, false);
        [PmBusUserCommand, PmBusReadOnly, Category("Output Voltage")] public static readonly CltPmbusCommand VOUT_MIN_LT8665S = Define(0x2B, 2, "VOUT_MIN_LT8665S", PmBusDataValue.eDataType.LinearFloat16, eUnitType.Voltage, false);
        [PmBusUserCommand, PmBusReadOnly, Category("Output Voltage")] public static readonly CltPmbusCommand VOUT_MIN_READONLY = Define(0x2B, 2, "VOUT_MIN_READONLY", PmBusDataValue.eDataType.LinearFloat16, eUnitType.Voltage, false);
        [PmBusUserCommand, Category("Output Voltage")] public static readonly CltPmbusCommand VOUT_OV_FAULT_LIMIT = Define(0x40, 2, "VOUT_OV_FAULT_LIMIT", PmBusDataValue.eDataType.LinearFloat16, eUnitType.PercentOfVout, false, true);
        [PmBusUserCommand, Category("Output Voltage")] public static readonly CltPmbusCommand VOUT_OV_FAULT_LIMIT_LT8665S = Define(0x40, 2, "VOUT_OV_FAULT_LIMIT_LT8665S", PmBusDataValue.eDataType.LinearFloat16, eUnitType.Voltage, false);
        [PmBusUserCommand, Category("Output Voltage")] public static readonly CltPmbusCommand VOUT_OV_FAULT_LIMIT_READONLY = Define(0x40, 2, "VOUT_OV_FAULT_LIMIT_READONLY", PmBusDataValue.eDataType.LinearFloat16, eUnitType.Voltage, false);
        [PmBusUserCommand, Category("Fault Responses -- Output Voltage")] public static readonly CltPmbusCommand VOUT_OV_FAULT_RESPONSE = Define(0x41, 1, "VOUT_OV_FAULT_RESPONSE", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, Category("Fault Responses -- Output Voltage")] public static readonly CltPmbusCommand VOUT_OV_FAULT_RESPONSE_READ_ONLY = Define(0x41, 1, "VOUT_OV_FAULT_RESPONSE_READ_ONLY", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, Category("Output Voltage")] public static readonly CltPmbusCommand VOUT_OV_WARN_LIMIT = Define(0x42, 2, "VOUT_OV_WARN_LIMIT", PmBusDataValue.eDataType.LinearFloat16, eUnitType.PercentOfVout, false, true);
        [PmBusUserCommand, Category("Output Voltage")] public static readonly CltPmbusCommand VOUT_OV_WARN_LIMIT_ADM127X = Define(0x42, 2, "VOUT_OV_WARN_LIMIT_ADM127X", PmBusDataValue.eDataType.Word, eUnitType.Voltage, false);
        [PmBusUserCommand, Category("Output Voltage")] public static readonly CltPmbusCommand VOUT_OV_WARN_LIMIT_LT3074 = Define(0x42, 2, "VOUT_OV_WARN_LIMIT_LT3074", PmBusDataValue.eDataType.LinearFloat16, eUnitType.Voltage, false);
        [PmBusUserCommand, Category("Output Voltage")] public static readonly CltPmbusCommand VOUT_OV_WARN_LIMIT_OBDEREN4286__SLASH__7 = Define(0x42, 2, "VOUT_OV_WARN_LIMIT_OBDEREN4286__SLASH__7", PmBusDataValue.eDataType.Word, eUnitType.Voltage, true);
        [PmBusUserCommand, Category("Output Voltage")] public static readonly CltPmbusCommand VOUT_OV_WARN_LIMIT_REGMODEL = Define(0x42, 2, "VOUT_OV_WARN_LIMIT_REGMODEL", PmBusDataValue.eDataType.Word, eUnitType.Voltage, false);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand VOUT_PEAK_OFF_LTM4719 = Define(0x07, 2, "VOUT_PEAK_OFF_LTM4719", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Voltage, false);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand VOUT_PEAK_ON_LTM4719 = Define(0x06, 2, "VOUT_PEAK_ON_LTM4719", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Voltage, false);
        [PmBusUserCommand, Category("Output Voltage -- Miscellaneous")] public static readonly CltPmbusCommand VOUT_SCALE_LOOP = Define(0x29, 2, "VOUT_SCALE_LOOP", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Voltage, false);
        [PmBusUserCommand, Category("Output Voltage -- Miscellaneous")] public static readonly CltPmbusCommand VOUT_SCALE_LOOP_MAX20860 = Define(0x29, 2, "VOUT_SCALE_LOOP_MAX20860", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Voltage, false);
        [PmBusUserCommand, Category("Output Voltage -- Miscellaneous")] public static readonly CltPmbusCommand VOUT_SCALE_LOOP_OBDEREN3888_1 = Define(0x29, 2, "VOUT_SCALE_LOOP_OBDEREN3888_1", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Voltage, false);
        [PmBusUserCommand, Category("Output Voltage -- Miscellaneous")] public static readonly CltPmbusCommand VOUT_SCALE_MONITOR = Define(0x2A, 2, "VOUT_SCALE_MONITOR", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Voltage, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand VOUT_SETTING_LTM3360 = Define(0x03, 2, "VOUT_SETTING_LTM3360", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, Category("Output Voltage -- Miscellaneous")] public static readonly CltPmbusCommand VOUT_TRANSITION_RATE = Define(0x27, 2, "VOUT_TRANSITION_RATE", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Voltage, false);
        [PmBusUserCommand, Category("Output Voltage -- Miscellaneous")] public static readonly CltPmbusCommand VOUT_TRANSITION_RATE_MAX20860 = Define(0x27, 2, "VOUT_TRANSITION_RATE_MAX20860", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Voltage, false);
        [PmBusUserCommand, Category("Output Voltage")] public static readonly CltPmbusCommand VOUT_TRIM = Define(0x22, 2, "VOUT_TRIM", PmBusDataValue.eDataType.LinearFloat16, eUnitType.Voltage, false);
        [PmBusUserCommand, Category("Output Voltage")] public static readonly CltPmbusCommand VOUT_UV_FAULT_LIMIT = Define(0x44, 2, "VOUT_UV_FAULT_LIMIT", PmBusDataValue.eDataType.LinearFloat16, eUnitType.PercentOfVout, false, true);
        [PmBusUserCommand, Category("Output Voltage")] public static readonly CltPmbusCommand VOUT_UV_FAULT_LIMIT_LT8665S = Define(0x44, 2, "VOUT_UV_FAULT_LIMIT_LT8665S", PmBusDataValue.eDataType.LinearFloat16, eUnitType.Voltage, false);
        [PmBusUserCommand, Category("Output Voltage")] public static readonly CltPmbusCommand VOUT_UV_FAULT_LIMIT_MAX17616 = Define(0x44, 2, "VOUT_UV_FAULT_LIMIT_MAX17616", PmBusDataValue.eDataType.Word, eUnitType.Voltage, false);
        [PmBusUserCommand, Category("Output Voltage")] public static readonly CltPmbusCommand VOUT_UV_FAULT_LIMIT_READONLY = Define(0x44, 2, "VOUT_UV_FAULT_LIMIT_READONLY", PmBusDataValue.eDataType.LinearFloat16, eUnitType.Voltage, false);
        [PmBusUserCommand, Category("Fault Responses -- Output Voltage")] public static readonly CltPmbusCommand VOUT_UV_FAULT_RESPONSE = Define(0x45, 1, "VOUT_UV_FAULT_RESPONSE", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, Category("Output Voltage")] public static readonly CltPmbusCommand VOUT_UV_WARN_LIMIT = Define(0x43, 2, "VOUT_UV_WARN_LIMIT", PmBusDataValue.eDataType.LinearFloat16, eUnitType.PercentOfVout, false, true);
        [PmBusUserCommand, Category("Output Voltage")] public static readonly CltPmbusCommand VOUT_UV_WARN_LIMIT_ADM127X = Define(0x43, 2, "VOUT_UV_WARN_LIMIT_ADM127X", PmBusDataValue.eDataType.Word, eUnitType.Voltage, false);
        [PmBusUserCommand, Category("Output Voltage")] public static readonly CltPmbusCommand VOUT_UV_WARN_LIMIT_LT3074 = Define(0x43, 2, "VOUT_UV_WARN_LIMIT_LT3074", PmBusDataValue.eDataType.LinearFloat16, eUnitType.Voltage, false);
        [PmBusUserCommand, Category("Output Voltage")] public static readonly CltPmbusCommand VOUT_UV_WARN_LIMIT_OBDEREN4286__SLASH__7 = Define(0x43, 2, "VOUT_UV_WARN_LIMIT_OBDEREN4286__SLASH__7", PmBusDataValue.eDataType.Word, eUnitType.Voltage, true);
        [PmBusUserCommand, Category("Output Voltage")] public static readonly CltPmbusCommand VOUT_UV_WARN_LIMIT_REGMODEL = Define(0x43, 2, "VOUT_UV_WARN_LIMIT_REGMODEL", PmBusDataValue.eDataType.Word, eUnitType.Voltage, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand VSENSE_ALARM_MAX_OBDEREN4281__SLASH__2 = Define(0x0D, 2, "VSENSE_ALARM_MAX_OBDEREN4281__SLASH__2", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand VSENSE_ALARM_MIN_OBDEREN4281__SLASH__2 = Define(0x0C, 2, "VSENSE_ALARM_MIN_OBDEREN4281__SLASH__2", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand VSENSE_MAX_OBDEREN4281__SLASH__2 = Define(0x44, 2, "VSENSE_MAX_OBDEREN4281__SLASH__2", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand VSENSE_MIN_OBDEREN4281__SLASH__2 = Define(0x42, 2, "VSENSE_MIN_OBDEREN4281__SLASH__2", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand VSENSE_OBDEREN4281__SLASH__2 = Define(0x40, 2, "VSENSE_OBDEREN4281__SLASH__2", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand VSNS_CTRL_OBDEREN3885C = Define(0xF4, 2, "VSNS_CTRL_OBDEREN3885C", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand VSOURCE_ALARM_MAX_OBDEREN4281__SLASH__2 = Define(0x0B, 2, "VSOURCE_ALARM_MAX_OBDEREN4281__SLASH__2", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand VSOURCE_ALARM_MIN_OBDEREN4281__SLASH__2 = Define(0x0A, 2, "VSOURCE_ALARM_MIN_OBDEREN4281__SLASH__2", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand VSOURCE_MAX_OBDEREN4281__SLASH__2 = Define(0x3E, 2, "VSOURCE_MAX_OBDEREN4281__SLASH__2", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusReadOnly] public static readonly CltPmbusCommand VSOURCE_MIN_OBDEREN4281__SLASH__2 = Define(0x3C, 2, "VSOURCE_MIN_OBDEREN4281__SLASH__2", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand VSOURCE_OBDEREN4281__SLASH__2 = Define(0x3A, 2, "VSOURCE_OBDEREN4281__SLASH__2", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand V_RANGE_OBDEREN2937 = Define(0x03, 2, "V_RANGE_OBDEREN2937", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand V_THRESHOLD_1_OBDEREN2937 = Define(0x04, 2, "V_THRESHOLD_1_OBDEREN2937", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand V_THRESHOLD_2_OBDEREN2937 = Define(0x05, 2, "V_THRESHOLD_2_OBDEREN2937", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand V_THRESHOLD_3_OBDEREN2937 = Define(0x06, 2, "V_THRESHOLD_3_OBDEREN2937", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand V_THRESHOLD_4_OBDEREN2937 = Define(0x07, 2, "V_THRESHOLD_4_OBDEREN2937", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand V_THRESHOLD_5_OBDEREN2937 = Define(0x08, 2, "V_THRESHOLD_5_OBDEREN2937", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand V_THRESHOLD_6_OBDEREN2937 = Define(0x09, 2, "V_THRESHOLD_6_OBDEREN2937", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, Category("Addressing and Write Protect")] public static readonly CltPmbusCommand WRITE_PROTECT = Define(0x10, 1, "WRITE_PROTECT", PmBusDataValue.eDataType.Byte, eUnitType.None, true);
        [PmBusUserCommand, Category("Addressing and Write Protect")] public static readonly CltPmbusCommand WRITE_PROTECTION_OBDEREN2937 = Define(0x00, 2, "WRITE_PROTECTION_OBDEREN2937", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, Category("Addressing and Write Protect")] public static readonly CltPmbusCommand WRITE_PROTECT_OBDEREN2933 = Define(0x00, 2, "WRITE_PROTECT_OBDEREN2933", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, Category("Addressing and Write Protect")] public static readonly CltPmbusCommand WRITE_PROTECT_OBDEREN4286__SLASH__7 = Define(0x10, 1, "WRITE_PROTECT_OBDEREN4286__SLASH__7", PmBusDataValue.eDataType.Byte, eUnitType.None, true);
        [PmBusUserCommand, Category("Addressing and Write Protect")] public static readonly CltPmbusCommand WRITE_PROTECT_REGMODEL = Define(0x10, 1, "WRITE_PROTECT_REGMODEL", PmBusDataValue.eDataType.Byte, eUnitType.None, true);
        [PmBusUserCommand] public static readonly CltPmbusCommand ZERO_SEL_MAX20860 = Define(0xE8, 2, "ZERO_SEL_MAX20860", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand] public static readonly CltPmbusCommand ZONE_CONFIG = Define(0x07, 2, "ZONE_CONFIG", PmBusDataValue.eDataType.Word, eUnitType.None, false);

        // Values the program derives from other registers; they are never sent on the bus, so their
        // codes sit above the 8-bit command range (so do the percent views READ_VOUT_PERCENT,
        // MFR_VOUT_MIN_OBDEREN_PERCENT and MFR_VOUT_PEAK_OBDEREN_PERCENT, 0x1016-0x1018, and the IDAC
        // value/connected parts of 2970 and LTM4708, 0x1019-0x1020, listed with their commands: a
        // page's AllGlobalVals takes one value per code).
        [PmBusUserCommand, PmBusNoRealCommand, PmBusReadOnly] public static readonly CltPmbusCommand ADC_OVERFLOW = Define(0x1000, 2, "ADC_OVERFLOW", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, PmBusNoRealCommand, PmBusReadOnly] public static readonly CltPmbusCommand ADC_UNDERFLOW = Define(0x1001, 2, "ADC_UNDERFLOW", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, PmBusNoRealCommand, PmBusReadOnly] public static readonly CltPmbusCommand CONFIG_LIVE_STATUS_LTM4719 = Define(0x1002, 2, "CONFIG_LIVE_STATUS_LTM4719", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, PmBusNoRealCommand, PmBusReadOnly] public static readonly CltPmbusCommand EXT_POWER_STAGE_FAULT_OBDEREN3888 = Define(0x1003, 1, "EXT_POWER_STAGE_FAULT_OBDEREN3888", PmBusDataValue.eDataType.Byte, eUnitType.None, false);
        [PmBusUserCommand, PmBusNoRealCommand, PmBusReadOnly] public static readonly CltPmbusCommand FAULT_WARN_LIST = mCreateString(0x1004, "FAULT_WARN_LIST", false);
        [PmBusUserCommand, PmBusNoRealCommand, PmBusReadOnly] public static readonly CltPmbusCommand LT_ADC_FLOAT_VAL = Define(0x1005, 2, "LT_ADC_FLOAT_VAL", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, PmBusNoRealCommand, PmBusReadOnly] public static readonly CltPmbusCommand MFR_DAC_LIVE_PERCENTFS_OBDEREN = Define(0x1006, 2, "MFR_DAC_LIVE_PERCENTFS_OBDEREN", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.PercentOfVout, false, true);
        [PmBusUserCommand, PmBusNoRealCommand, PmBusReadOnly] public static readonly CltPmbusCommand MFR_EIN_TIME = Define(0x1007, 0, "MFR_EIN_TIME", PmBusDataValue.eDataType.ByteBlockRead, eUnitType.None, false);
        [PmBusUserCommand, PmBusNoRealCommand, PmBusReadOnly] public static readonly CltPmbusCommand MFR_EIN_WATTS = Define(0x1008, 0, "MFR_EIN_WATTS", PmBusDataValue.eDataType.ByteBlockRead, eUnitType.None, false);
        [PmBusUserCommand, PmBusNoRealCommand, PmBusReadOnly] public static readonly CltPmbusCommand MFR_FAULT_LOG_LENGTH_LT4201 = Define(0x1009, 2, "MFR_FAULT_LOG_LENGTH_LT4201", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusNoRealCommand, PmBusReadOnly, Category("Control")] public static readonly CltPmbusCommand MFR_READ_ALL_IOUT_0 = Define(0x100A, 2, "MFR_READ_ALL_IOUT_0", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, PmBusNoRealCommand, PmBusReadOnly] public static readonly CltPmbusCommand MFR_SYSTEM_STATUS_1_OBDEREN4286 = Define(0x100B, 2, "MFR_SYSTEM_STATUS_1_OBDEREN4286", PmBusDataValue.eDataType.Word, eUnitType.None, true);
        [PmBusUserCommand, PmBusNoRealCommand, PmBusReadOnly] public static readonly CltPmbusCommand PHASE_CURRENT_DEVIATION = Define(0x100C, 2, "PHASE_CURRENT_DEVIATION", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Percent, false);
        [PmBusUserCommand, PmBusNoRealCommand, PmBusReadOnly] public static readonly CltPmbusCommand PHASE_TEMP_DEVIATION = Define(0x100D, 2, "PHASE_TEMP_DEVIATION", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Percent, false);
        [PmBusUserCommand, PmBusNoRealCommand, PmBusReadOnly] public static readonly CltPmbusCommand PMBUS_RAIL_CURRENT = Define(0x100E, 2, "PMBUS_RAIL_CURRENT", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Amperes, false);
        [PmBusUserCommand, PmBusNoRealCommand, PmBusReadOnly, Category("Control")] public static readonly CltPmbusCommand READ_IIOUT = Define(0x100F, 2, "READ_IIOUT", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Amperes, false);
        [PmBusUserCommand, PmBusNoRealCommand, PmBusReadOnly] public static readonly CltPmbusCommand TOTAL_MODULE_PIN = Define(0x1010, 2, "TOTAL_MODULE_PIN", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Watt, false);
        [PmBusUserCommand, PmBusNoRealCommand, PmBusReadOnly] public static readonly CltPmbusCommand TOTAL_RAIL_CURRENT = Define(0x1011, 2, "TOTAL_RAIL_CURRENT", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Amperes, false);
        [PmBusUserCommand, PmBusNoRealCommand, PmBusReadOnly] public static readonly CltPmbusCommand TOTAL_RAIL_POUT = Define(0x1012, 2, "TOTAL_RAIL_POUT", PmBusDataValue.eDataType.LinearFloat5_11, eUnitType.Watt, false);
        [PmBusUserCommand, PmBusNoRealCommand, PmBusReadOnly] public static readonly CltPmbusCommand VOUT_CUSTOM_VAL3 = Define(0x1013, 2, "VOUT_CUSTOM_VAL3", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, PmBusNoRealCommand, PmBusReadOnly] public static readonly CltPmbusCommand VOUT_CUSTOM_VAL3_POSITION = Define(0x1014, 2, "VOUT_CUSTOM_VAL3_POSITION", PmBusDataValue.eDataType.Word, eUnitType.None, false);
        [PmBusUserCommand, PmBusNoRealCommand, PmBusReadOnly, Category("Addressing and Write Protect")] public static readonly CltPmbusCommand WRITE_PROTECT_LOCK_STATUS = Define(0x1015, 2, "WRITE_PROTECT_LOCK_STATUS", PmBusDataValue.eDataType.Word, eUnitType.None, true);

        /// <summary>
        /// Every command, the PMBus standard ones first, so a lookup by code finds the standard command
        /// before a chip's variant with the same code.
        /// </summary>
        private static readonly CltPmbusCommand[] AllCommands =
        {
            CAPABILITY,
            CLEAR_FAULTS,
            COEFFICIENTS,
            FAN_COMMAND_1,
            FAN_COMMAND_2,
            FAN_COMMAND_3,
            FAN_COMMAND_4,
            FAN_CONFIG_1_2,
            FAN_CONFIG_3_4,
            FREQUENCY_SWITCH,
            IC_DEVICE_ID,
            IC_DEVICE_REV,
            IIN_OC_FAULT_LIMIT,
            IIN_OC_FAULT_RESPONSE,
            IIN_OC_WARN_LIMIT,
            INTERLEAVE,
            IOUT_CAL_GAIN,
            IOUT_CAL_OFFSET,
            IOUT_OC_FAULT_LIMIT,
            IOUT_OC_FAULT_RESPONSE,
            IOUT_OC_LV_FAULT_LIMIT,
            IOUT_OC_LV_FAULT_RESPONSE,
            IOUT_OC_WARN_LIMIT,
            IOUT_UC_FAULT_LIMIT,
            IOUT_UC_FAULT_RESPONSE,
            MAX_DUTY,
            MFR_DATE,
            MFR_EFFICIENCY_HL,
            MFR_EFFICIENCY_LL,
            MFR_ID,
            MFR_IIN_MAX,
            MFR_IOUT_MAX,
            MFR_LOCATION,
            MFR_MODEL,
            MFR_PIN_MAX,
            MFR_POUT_MAX,
            MFR_REVISION,
            MFR_SERIAL,
            MFR_TAMBIENT_MAX,
            MFR_TAMBIENT_MIN,
            MFR_USER_DATA_00_LT71XX,
            MFR_USER_DATA_01_LT71XX,
            MFR_USER_DATA_02_LT71XX,
            MFR_USER_DATA_03_LT71XX,
            MFR_VIN_MAX,
            MFR_VIN_MIN,
            MFR_VOUT_MAX,
            MFR_VOUT_MIN,
            ON_OFF_CONFIG,
            OPERATION,
            OT_FAULT_LIMIT,
            OT_FAULT_RESPONSE,
            OT_WARN_LIMIT,
            PAGE,
            PHASE,
            PIN_OP_WARN_LIMIT,
            PMBUS_REVISION,
            POUT_MAX,
            POUT_OP_FAULT_LIMIT,
            POUT_OP_FAULT_RESPONSE,
            POUT_OP_WARN_LIMIT,
            POWER_GOOD_OFF,
            POWER_GOOD_ON,
            QUERY,
            READ_DUTY_CYCLE,
            READ_FAN_SPEED_1,
            READ_FAN_SPEED_2,
            READ_FAN_SPEED_3,
            READ_FAN_SPEED_4,
            READ_FREQUENCY,
            READ_IIN,
            READ_IOUT,
            READ_PIN,
            READ_POUT,
            READ_TEMPERATURE_2,
            READ_TEMPERATURE_3,
            READ_VCAP,
            READ_VIN,
            READ_VOUT,
            RESTORE_DEFAULT_ALL,
            RESTORE_DEFAULT_CODE,
            RESTORE_USER_ALL,
            RESTORE_USER_CODE,
            SMBALERT_MASK,
            STATUS_CML,
            STATUS_FANS_1_2,
            STATUS_FANS_3_4,
            STATUS_INPUT,
            STATUS_IOUT,
            STATUS_MFR_SPECIFIC,
            STATUS_OTHER,
            STATUS_TEMP,
            STATUS_VOUT,
            STORE_DEFAULT_ALL,
            STORE_DEFAULT_CODE,
            STORE_USER_ALL,
            STORE_USER_CODE,
            TOFF_DELAY,
            TOFF_FALL,
            TOFF_MAX_WARN_LIMIT,
            TON_DELAY,
            TON_MAX_FAULT_LIMIT,
            TON_MAX_FAULT_RESPONSE,
            TON_RISE,
            USER_DATA_00,
            USER_DATA_01,
            USER_DATA_02,
            USER_DATA_03,
            USER_DATA_04,
            USER_DATA_05,
            USER_DATA_06,
            USER_DATA_07,
            USER_DATA_08,
            USER_DATA_09,
            USER_DATA_10,
            USER_DATA_11,
            USER_DATA_12,
            USER_DATA_13,
            USER_DATA_14,
            USER_DATA_15,
            UT_FAULT_LIMIT,
            UT_FAULT_RESPONSE,
            VIN_OFF,
            VIN_ON,
            VIN_OV_FAULT_LIMIT,
            VIN_OV_FAULT_RESPONSE,
            VIN_OV_WARN_LIMIT,
            VIN_UV_FAULT_LIMIT,
            VIN_UV_WARN_LIMIT,
            VOUT_CAL_OFFSET,
            VOUT_COMMAND,
            VOUT_DROOP,
            VOUT_MARGIN_HIGH,
            VOUT_MARGIN_LOW,
            VOUT_MAX,
            VOUT_MODE,
            VOUT_OV_FAULT_LIMIT,
            VOUT_OV_FAULT_RESPONSE,
            VOUT_OV_WARN_LIMIT,
            VOUT_SCALE_LOOP,
            VOUT_SCALE_MONITOR,
            VOUT_TRANSITION_RATE,
            VOUT_TRIM,
            VOUT_UV_FAULT_LIMIT,
            VOUT_UV_FAULT_RESPONSE,
            VOUT_UV_WARN_LIMIT,
            WRITE_PROTECT,
            ZONE_CONFIG,
            mfr_EEPROM_STATUS_FENVANIXMPW,
            ADC_ALARM_LOG_OBDEREN4283__SLASH__4,
            ADC_ALERT_LOG_OBDEREN4281__SLASH__2,
            ADC_ALERT_OBDEREN4283__SLASH__4,
            ADC_CONTROL_OBDEREN4281__SLASH__2,
            ADC_CTRL_LTM3360,
            ADC_CTRL_OBDEREN3885C,
            ADC_MON_LTM4708,
            ADC_MON_OBDEREN2970,
            ADC_OUTPUT_LTM3360,
            ADC_OVERFLOW,
            ADC_SELECT_LIVE_LTM3360,
            ADC_SELECT_LTM3360,
            ADC_SELECT_OBDEREN4283__SLASH__4,
            ADC_SNAPSHOT_OBDEREN4283__SLASH__4,
            ADC_STATUS_OBDEREN4283__SLASH__4,
            ADC_UNDERFLOW,
            ADIN12_MAX_OBDEREN4283__SLASH__4,
            ADIN12_MAX_TH_OBDEREN4283__SLASH__4,
            ADIN12_MIN_OBDEREN4283__SLASH__4,
            ADIN12_MIN_TH_OBDEREN4283__SLASH__4,
            ADIN12_OBDEREN4283__SLASH__4,
            ADIN1_MAX_OBDEREN4283__SLASH__4,
            ADIN1_MAX_TH_OBDEREN4283__SLASH__4,
            ADIN1_MIN_OBDEREN4283__SLASH__4,
            ADIN1_MIN_TH_OBDEREN4283__SLASH__4,
            ADIN1_OBDEREN4283__SLASH__4,
            ADIN2_MAX_OBDEREN4283__SLASH__4,
            ADIN2_MAX_TH_OBDEREN4283__SLASH__4,
            ADIN2_MIN_OBDEREN4283__SLASH__4,
            ADIN2_MIN_TH_OBDEREN4283__SLASH__4,
            ADIN2_OBDEREN4283__SLASH__4,
            ADIN2_OV_GH_OBDEREN4261,
            ADIN34_MAX_OBDEREN4283__SLASH__4,
            ADIN34_MAX_TH_OBDEREN4283__SLASH__4,
            ADIN34_MIN_OBDEREN4283__SLASH__4,
            ADIN34_MIN_TH_OBDEREN4283__SLASH__4,
            ADIN34_OBDEREN4283__SLASH__4,
            ADIN3_MAX_OBDEREN4283__SLASH__4,
            ADIN3_MAX_TH_OBDEREN4283__SLASH__4,
            ADIN3_MIN_OBDEREN4283__SLASH__4,
            ADIN3_MIN_TH_OBDEREN4283__SLASH__4,
            ADIN3_OBDEREN4283__SLASH__4,
            ADIN4_MAX_OBDEREN4283__SLASH__4,
            ADIN4_MAX_TH_OBDEREN4283__SLASH__4,
            ADIN4_MIN_OBDEREN4283__SLASH__4,
            ADIN4_MIN_TH_OBDEREN4283__SLASH__4,
            ADIN4_OBDEREN4283__SLASH__4,
            ADIN_G_OBDEREN4215,
            ADIN_G_OBDEREN4260,
            ADIN_G_OBDEREN4280,
            ADIN_IJ_OBDEREN4261,
            ADIN_OBDEREN4151,
            ADIO12_MAX_OBDEREN4283__SLASH__4,
            ADIO12_MAX_TH_OBDEREN4283__SLASH__4,
            ADIO12_MIN_OBDEREN4283__SLASH__4,
            ADIO12_MIN_TH_OBDEREN4283__SLASH__4,
            ADIO12_OBDEREN4283__SLASH__4,
            ADIO1_MAX_OBDEREN4283__SLASH__4,
            ADIO1_MAX_TH_OBDEREN4283__SLASH__4,
            ADIO1_MIN_OBDEREN4283__SLASH__4,
            ADIO1_MIN_TH_OBDEREN4283__SLASH__4,
            ADIO1_OBDEREN4283__SLASH__4,
            ADIO2_MAX_OBDEREN4283__SLASH__4,
            ADIO2_MAX_TH_OBDEREN4283__SLASH__4,
            ADIO2_MIN_OBDEREN4283__SLASH__4,
            ADIO2_MIN_TH_OBDEREN4283__SLASH__4,
            ADIO2_OBDEREN4283__SLASH__4,
            ADIO34_MAX_OBDEREN4283__SLASH__4,
            ADIO34_MAX_TH_OBDEREN4283__SLASH__4,
            ADIO34_MIN_OBDEREN4283__SLASH__4,
            ADIO34_MIN_TH_OBDEREN4283__SLASH__4,
            ADIO34_OBDEREN4283__SLASH__4,
            ADIO3_MAX_OBDEREN4283__SLASH__4,
            ADIO3_MAX_TH_OBDEREN4283__SLASH__4,
            ADIO3_MIN_OBDEREN4283__SLASH__4,
            ADIO3_MIN_TH_OBDEREN4283__SLASH__4,
            ADIO3_OBDEREN4283__SLASH__4,
            ADIO4_MAX_OBDEREN4283__SLASH__4,
            ADIO4_MAX_TH_OBDEREN4283__SLASH__4,
            ADIO4_MIN_OBDEREN4283__SLASH__4,
            ADIO4_MIN_TH_OBDEREN4283__SLASH__4,
            ADIO4_OBDEREN4283__SLASH__4,
            ADIO_CONFIG_OBDEREN4283__SLASH__4,
            ALERT1_CONFIG,
            ALERT2_CONFIG,
            ALERT_B_OBDEREN4215,
            ALERT_B_OBDEREN4260,
            ALERT_B_OBDEREN4280,
            ALERT_CONTROL_OBDEREN4281__SLASH__2,
            ALERT_C_OBDEREN4261,
            ALERT_OBDEREN4281__SLASH__2,
            AMS_OPT_MAX20860,
            ASCNT_HIST_OBDEREN9899,
            BACKUP_WORD_OBDEREN2933,
            BATTERY_STATUS_LTM4719,
            BREAK_POINT_OBDEREN2937,
            CAPABILITY_DRAVELIO,
            CAPABILITY_REGMODEL,
            CH0_A_ADC_OBDEREN2970,
            CH0_A_IDAC_CONNECTED_OBDEREN2970,
            CH0_A_IDAC_OBDEREN2970,
            CH0_A_IDAC_READ_OBDEREN2970,
            CH0_A_IDAC_VALUE_OBDEREN2970,
            CH0_A_OV_OBDEREN2970,
            CH0_A_SERVO_OBDEREN2970,
            CH0_A_UV_OBDEREN2970,
            CH0_B_ADC_OBDEREN2970,
            CH0_B_OV_OBDEREN2970,
            CH0_B_UV_OBDEREN2970,
            CH1_ADC_LTM4708,
            CH1_A_ADC_OBDEREN2970,
            CH1_A_IDAC_CONNECTED_OBDEREN2970,
            CH1_A_IDAC_OBDEREN2970,
            CH1_A_IDAC_READ_OBDEREN2970,
            CH1_A_IDAC_VALUE_OBDEREN2970,
            CH1_A_OV_OBDEREN2970,
            CH1_A_SERVO_OBDEREN2970,
            CH1_A_UV_OBDEREN2970,
            CH1_B_ADC_OBDEREN2970,
            CH1_B_OV_OBDEREN2970,
            CH1_B_UV_OBDEREN2970,
            CH1_IDAC_CONNECTED_LTM4708,
            CH1_IDAC_LTM4708,
            CH1_IDAC_READ_LTM4708,
            CH1_IDAC_VALUE_LTM4708,
            CH1_OV_LTM4708,
            CH1_UV_LTM4708,
            CH2_ADC_LTM4708,
            CH2_IDAC_CONNECTED_LTM4708,
            CH2_IDAC_LTM4708,
            CH2_IDAC_READ_LTM4708,
            CH2_IDAC_VALUE_LTM4708,
            CH2_OV_LTM4708,
            CH2_UV_LTM4708,
            CLEAR_HISTORY_OBDEREN2933,
            CLEAR_OBDEREN2937,
            CLEAR_PEAKS_MAX165XX,
            CLOCK_DECIMATOR_OBDEREN4281__SLASH__2,
            CONFIG2_MAX165XX,
            CONFIG_LIVE_STATUS_LTM4719,
            CONFIG_MAX165XX,
            CONFIG_OBDEREN4283__SLASH__4,
            CONFIG_OBDEREN9899,
            CONFIG_SETTINGS_LTM4719,
            CONTROL_A_OBDEREN4215,
            CONTROL_A_OBDEREN4260,
            CONTROL_A_OBDEREN4280,
            CONTROL_CONFIG_TCA9545A,
            CONTROL_CONFIG_TCA9548A,
            CONTROL_D_OBDEREN4261,
            CONTROL_OBDEREN4151,
            CONTROL_OBDEREN4281__SLASH__2,
            CONTROL_OBDEREN4283__SLASH__4,
            CONTROL_OBDEREN9899,
            CONTROL_STATUS_TCA9545A,
            CONTROL_STATUS_TCA9548A,
            DEVICE_CONFIG_BYTE,
            DEVICE_CONFIG_WORD,
            DEVICE_ID_OBDEREN2937,
            DPLL_FLAGS_MAX20860,
            DRAIN_MAX_OBDEREN4283__SLASH__4,
            DRAIN_MAX_TH_OBDEREN4283__SLASH__4,
            DRAIN_MIN_OBDEREN4283__SLASH__4,
            DRAIN_MIN_TH_OBDEREN4283__SLASH__4,
            DRAIN_OBDEREN4283__SLASH__4,
            DRNS_MAX_OBDEREN4283__SLASH__4,
            DRNS_MAX_TH_OBDEREN4283__SLASH__4,
            DRNS_MIN_OBDEREN4283__SLASH__4,
            DRNS_MIN_TH_OBDEREN4283__SLASH__4,
            DRNS_OBDEREN4283__SLASH__4,
            EE_ADC_ALARM_LOG_OBDEREN4283__SLASH__4,
            EE_ADC_ALERT_LOG_OBDEREN4281__SLASH__2,
            EE_FAULT_LOG_OBDEREN4281__SLASH__2,
            EE_FAULT_OBDEREN4283__SLASH__4,
            EE_POWER_ALARM_MAX_OBDEREN4281__SLASH__2,
            EE_POWER_ALARM_MIN_OBDEREN4281__SLASH__2,
            EE_RTNS_MAX_OBDEREN4283__SLASH__4,
            EE_RTNS_MIN_OBDEREN4283__SLASH__4,
            EE_RTNS_OBDEREN4283__SLASH__4,
            EE_SENSE_MAX_OBDEREN4283__SLASH__4,
            EE_SENSE_MIN_OBDEREN4283__SLASH__4,
            EE_SENSE_OBDEREN4283__SLASH__4,
            ENERGY_OBDEREN4283__SLASH__4,
            EN_IMON_CTRL_LTM3360,
            EXT_POWER_STAGE_FAULT_OBDEREN3888,
            FAULT_ALERT_OBDEREN4283__SLASH__4,
            FAULT_B_OBDEREN4261,
            FAULT_D_OBDEREN4215,
            FAULT_D_OBDEREN4260,
            FAULT_D_OBDEREN4280,
            FAULT_EN_LTM4708,
            FAULT_EN_OBDEREN2970,
            FAULT_INDEX_OBDEREN2970,
            FAULT_LA_OBDEREN2970,
            FAULT_LOG_CONTROL_OBDEREN4283__SLASH__4,
            FAULT_LOG_CONTROL_STATUS_OBDEREN4283__SLASH__4,
            FAULT_LOG_OBDEREN4281__SLASH__2,
            FAULT_LTM4708,
            FAULT_OBDEREN2970,
            FAULT_OBDEREN4283__SLASH__4,
            FAULT_RESPONSE_OBDEREN2937,
            FAULT_STATUS_OBDEREN4283__SLASH__4,
            FAULT_WARN_LIST,
            FET_BAD_FAULT_TIME_OBDEREN4281__SLASH__2,
            FREQUENCY_SWITCH_DRAVELIO,
            FREQUENCY_SWITCH_FENVANIX,
            FREQUENCY_SWITCH_MAX20860,
            FREQUENCY_SWITCH_OBDEREN3882,
            FREQUENCY_SWITCH_OBDEREN3882_2,
            FREQUENCY_SWITCH_OBDEREN3884,
            FREQUENCY_SWITCH_OBDEREN3886,
            FREQUENCY_SWITCH_OBDEREN3887,
            FREQUENCY_SWITCH_OBDEREN3888,
            FREQUENCY_SWITCH_OBDEREN3889,
            FREQUENCY_SWITCH_OBDEREN7883,
            GPIO1_CONFIG_OBDEREN2933,
            GPIO2_3_CONFIG_OBDEREN2933,
            GPIO_CONFIG_OBDEREN4281__SLASH__2,
            GPI_CONFIG_OBDEREN2933,
            HISTORY_WORD_OBDEREN2933,
            HYSTERESIS_HIGH,
            HYSTERESIS_LOW,
            ICI1_AZ_OBDEREN3885C,
            ICI1_BZ_OBDEREN3885C,
            ICI1_ZP1_OBDEREN3885C,
            ICI1_ZP2_OBDEREN3885C,
            ICOMP_CTRL_OBDEREN3885C,
            IC_DEVICE_ID_BB,
            IC_DEVICE_REV_BB,
            IC_DEVICE_REV_LT3074,
            IDAC0_DATA_OBDEREN3885C,
            IDAC_CTRL_OBDEREN3885C,
            IIN_OC_FAULT_LIMIT_PAGED,
            IIN_OC_WARN_LIMIT_PAGED,
            ILIM_ADJUST_OBDEREN4281__SLASH__2,
            INERTIA_OBDEREN9899,
            INPUT_STATUS_OBDEREN4283__SLASH__4,
            INTERLEAVE_LT8665S,
            INTERLEAVE_MAX20860,
            IOUT_CAL_GAIN_GLOBAL,
            IOUT_CAL_GAIN_REGMODEL,
            IOUT_CAL_OFFSET_REGMODEL,
            IOUT_OC_FAULT_LIMIT_MAX20860,
            IOUT_OC_FAULT_RESPONSE_OBDEREN4286__SLASH__7,
            IOUT_OC_WARN_LIMIT_ADM127X,
            IOUT_OC_WARN_LIMIT_OBDEREN4286__SLASH__7,
            IOUT_OC_WARN_LIMIT_REGMODEL,
            IOUT_UC_FAULT_LIMIT_READONLY,
            IOUT_WARN2_LIMIT_ADM127X,
            IO_OBDEREN2970,
            IO_READ_OBDEREN2970,
            ISNS_CTRL_OBDEREN3885C,
            KEYCODE_LIVE_LT3074,
            KEYCODE_LT3074,
            LT_ADC_FLOAT_VAL,
            LX_FAULT_RESPONSE_MAX20860,
            MASK_MFR_STATUS_ALL_DRAVELIO,
            MASK_MFR_STATUS_DIAG_DRAVELIO,
            MASK_STATUS_BYTE,
            MASK_STATUS_CML,
            MASK_STATUS_INPUT,
            MASK_STATUS_INPUT_PAGED,
            MASK_STATUS_IOUT,
            MASK_STATUS_MFR_SPECIFIC_2_MAX20860,
            MASK_STATUS_MFR_SPECIFIC_3_MAX20860,
            MASK_STATUS_MFR_SPECIFIC_DRAVELIO,
            MASK_STATUS_MFR_SPECIFIC_LT3074,
            MASK_STATUS_MFR_SPECIFIC_LT717X,
            MASK_STATUS_MFR_SPECIFIC_LT7182S,
            MASK_STATUS_MFR_SPECIFIC_LTP88XX,
            MASK_STATUS_MFR_SPECIFIC_MAX20860,
            MASK_STATUS_MFR_SPECIFIC_OBDEREN388X,
            MASK_STATUS_MFR_SPECIFIC_REGMODEL,
            MASK_STATUS_OTHER_DRAVELIO,
            MASK_STATUS_TEMP,
            MASK_STATUS_TEMP_GLOBAL,
            MASK_STATUS_VOUT,
            MASK_STATUS_WORD,
            METER_CONTROL_OBDEREN4283__SLASH__4,
            METER_CONTROL_STATUS_OBDEREN4283__SLASH__4,
            METER_OBDEREN4281__SLASH__2,
            MFR_ADC_CONFIG,
            MFR_ADC_CONFIG_LIVE_STATUS_LT4201,
            MFR_ADC_CONFIG_LT4201,
            MFR_ADC_CONTROL,
            MFR_ADC_CONTROL_LT4201,
            MFR_ADC_CONTROL_LT717X,
            MFR_ADC_CONTROL_LT7182S,
            MFR_ADC_GAIN_TRIM_LT3074,
            MFR_ADDRESS,
            MFR_ADDRESS_FENVANIXMPW,
            MFR_ADDRESS_OBDEREN,
            MFR_ADIN1_AVG_OBDEREN4286__SLASH__7,
            MFR_ADIN1_MAX_OBDEREN4286__SLASH__7,
            MFR_ADIN1_MIN_OBDEREN4286__SLASH__7,
            MFR_ADIN1_OBDEREN4286__SLASH__7,
            MFR_ADIN1_OV_LIMIT_OBDEREN4286__SLASH__7,
            MFR_ADIN1_UV_LIMIT_OBDEREN4286__SLASH__7,
            MFR_ADIN2_AVG_OBDEREN4286__SLASH__7,
            MFR_ADIN2_MAX_OBDEREN4286__SLASH__7,
            MFR_ADIN2_MIN_OBDEREN4286__SLASH__7,
            MFR_ADIN2_OBDEREN4286__SLASH__7,
            MFR_ADIN2_OV_LIMIT_OBDEREN4286__SLASH__7,
            MFR_ADIN2_UV_LIMIT_OBDEREN4286__SLASH__7,
            MFR_ALERT_MASKING_LT8665S,
            MFR_AUXALERT1_CONFIG_LT4201,
            MFR_AUXALERT2_CONFIG_LT4201,
            MFR_AVG_SEL,
            MFR_BIAS_OV_WARN_LIMIT_LT3074,
            MFR_BIAS_UV_WARN_LIMIT_LT3074,
            MFR_BLACKBOX_SETTING,
            MFR_BYTE_ALERT_MASK,
            MFR_CAPABILITY,
            MFR_CFG_VERS,
            MFR_CH1_AVG_OBDEREN4286__SLASH__7,
            MFR_CH1_MAX_OBDEREN4286__SLASH__7,
            MFR_CH1_MIN_OBDEREN4286__SLASH__7,
            MFR_CH1_OBDEREN4286__SLASH__7,
            MFR_CH1_OC_LIMIT_OBDEREN4286__SLASH__7,
            MFR_CH1_UC_LIMIT_OBDEREN4286__SLASH__7,
            MFR_CH2_AVG_OBDEREN4286__SLASH__7,
            MFR_CH2_MAX_OBDEREN4286__SLASH__7,
            MFR_CH2_MIN_OBDEREN4286__SLASH__7,
            MFR_CH2_OBDEREN4286__SLASH__7,
            MFR_CH2_OC_LIMIT_OBDEREN4286__SLASH__7,
            MFR_CH2_UC_LIMIT_OBDEREN4286__SLASH__7,
            MFR_CHANNEL_ADDRESS_OBDEREN,
            MFR_CHANNEL_STATE_LT71XX,
            MFR_CHAN_CONFIG,
            MFR_CHAN_CONFIG_LT717X,
            MFR_CHAN_CONFIG_LT718X,
            MFR_CHAN_CONFIG_LT8665S,
            MFR_CHAN_CONFIG_OBDEREN3886_1,
            MFR_CHAN_CONFIG_OBDEREN3888,
            MFR_CHAN_CONFIG_OBDEREN388X,
            MFR_CHIP_CTRL_OBDEREN7106,
            MFR_CLEAR_ENERGY,
            MFR_CLEAR_PEAKS_OBDEREN,
            MFR_CMD_MASK_DRAVELIO,
            MFR_CML_ALERT_MASK,
            MFR_COMMAND_PLUS_OBDEREN2975,
            MFR_COMMAND_PLUS_OBDEREN2977,
            MFR_COMMON,
            MFR_COMMON_DRAVELIO,
            MFR_COMMON_OBDEREN4286__SLASH__7,
            MFR_COMMON_REGMODEL,
            MFR_COMPARE_USER_ALL_FENVANIX,
            MFR_CONFIG1,
            MFR_CONFIG2,
            MFR_CONFIG2_DRAVELIO,
            MFR_CONFIG2_OBDEREN2972,
            MFR_CONFIG2_OBDEREN2974,
            MFR_CONFIG3_OBDEREN2972,
            MFR_CONFIG3_OBDEREN2974,
            MFR_CONFIG_ALL,
            MFR_CONFIG_ALL_DRAVELIO,
            MFR_CONFIG_ALL_FENVANIX,
            MFR_CONFIG_ALL_LIVE_LT717X,
            MFR_CONFIG_ALL_LIVE_LT7182S,
            MFR_CONFIG_ALL_LIVE_OBDEREN2972,
            MFR_CONFIG_ALL_LIVE_OBDEREN2974,
            MFR_CONFIG_ALL_LIVE_OBDEREN2977,
            MFR_CONFIG_ALL_LIVE_OBDEREN2978,
            MFR_CONFIG_ALL_LIVE_OBDEREN388X,
            MFR_CONFIG_ALL_LT717X,
            MFR_CONFIG_ALL_LT7182S,
            MFR_CONFIG_ALL_LT8665S,
            MFR_CONFIG_ALL_OBDEREN2972,
            MFR_CONFIG_ALL_OBDEREN2974,
            MFR_CONFIG_ALL_OBDEREN2977,
            MFR_CONFIG_ALL_OBDEREN2978,
            MFR_CONFIG_ALL_OBDEREN29XX,
            MFR_CONFIG_ALL_OBDEREN3882,
            MFR_CONFIG_ALL_OBDEREN3883,
            MFR_CONFIG_ALL_OBDEREN3886,
            MFR_CONFIG_DRAVELIO,
            MFR_CONFIG_OBDEREN2972,
            MFR_CONFIG_OBDEREN2974,
            MFR_CONFIG_OBDEREN2977,
            MFR_CONFIG_OBDEREN2978,
            MFR_CONFIG_OBDEREN29XX,
            MFR_CONFIG_OBDEREN7841,
            MFR_DAC,
            MFR_DAC_CTRL_OBDEREN7106,
            MFR_DAC_LIVE_OBDEREN,
            MFR_DAC_LIVE_PERCENTFS_OBDEREN,
            MFR_DAC_OBDEREN,
            MFR_DAC_OBDEREN2637,
            MFR_DAC_STARTUP_OBDEREN,
            MFR_DATA_LOG,
            MFR_DATA_LOG_INTERVAL,
            MFR_DATA_PLUS0_OBDEREN2975,
            MFR_DATA_PLUS0_OBDEREN2977,
            MFR_DATA_PLUS1_OBDEREN2975,
            MFR_DATA_PLUS1_OBDEREN2977,
            MFR_DATE_MAXIM,
            MFR_DEBUG_DRAVELIO,
            MFR_DEEP_LLM_DISABLE_SETTING,
            MFR_DEFAULT_CONFIG_LT3074,
            MFR_DELAY_TIME_UNIT,
            MFR_DEVICE_CONFIG_1_LT4201,
            MFR_DEVICE_CONFIG_2_LT4201,
            MFR_DISABLE_OUTPUT_OBDEREN,
            MFR_DISCHARGE_THRESHOLD_LT71XX,
            MFR_DOUBLE_UPD_RATE,
            MFR_EE_USER_WP_LT7182S,
            MFR_EIN,
            MFR_EIN_CONFIG,
            MFR_EIN_CONFIG_V2,
            MFR_EIN_TIME,
            MFR_EIN_WATTS,
            MFR_ENABLE_DRAVELIO,
            MFR_EVENT_LOG_CONFIG_DRAVELIO,
            MFR_EVENT_LOG_CONTROL_DRAVELIO,
            MFR_EVENT_LOG_INFO_DRAVELIO,
            MFR_EXTRA_ID_DRAVELIO,
            MFR_FAULTB00_RESPONSE_OBDEREN2978,
            MFR_FAULTB01_RESPONSE_OBDEREN2978,
            MFR_FAULTB0_PROPAGATE_OBDEREN2974,
            MFR_FAULTB0_RESPONSE_OBDEREN2972,
            MFR_FAULTB0_RESPONSE_OBDEREN2974,
            MFR_FAULTB10_RESPONSE_OBDEREN2978,
            MFR_FAULTB11_RESPONSE_OBDEREN2978,
            MFR_FAULTB1_PROPAGATE_OBDEREN2974,
            MFR_FAULTB1_RESPONSE_OBDEREN2972,
            MFR_FAULTB1_RESPONSE_OBDEREN2974,
            MFR_FAULTBz0_PROPAGATE_OBDEREN2977,
            MFR_FAULTBz0_PROPAGATE_OBDEREN2978,
            MFR_FAULTBz1_PROPAGATE_OBDEREN2977,
            MFR_FAULTBz1_PROPAGATE_OBDEREN2978,
            MFR_FAULT_LOG_CLEAR_LT4201,
            MFR_FAULT_LOG_CLEAR_OBDEREN2978,
            MFR_FAULT_LOG_LENGTH_LT4201,
            MFR_FAULT_LOG_READ_FENVANIX,
            MFR_FAULT_LOG_READ_LT4201,
            MFR_FAULT_LOG_READ_OBDEREN2978,
            MFR_FAULT_LOG_RESTORE_OBDEREN2978,
            MFR_FAULT_LOG_STATUS_OBDEREN,
            MFR_FAULT_LOG_STORE_FENVANIX,
            MFR_FAULT_LOG_STORE_LT4201,
            MFR_FAULT_LOG_STORE_OBDEREN2978,
            MFR_FAULT_PROPAGATE,
            MFR_FAULT_PROPAGATE_LT71XXS,
            MFR_FAULT_RESPONSE,
            MFR_FAULT_RESPONSE_OBDEREN7131,
            MFR_FET_FAULT_RESPONSE,
            MFR_FIRST_FAULT,
            MFR_FIRST_FAULT_DRAVELIO,
            MFR_FIRST_FAULT_ID_LT8665S,
            MFR_FIRST_FAULT_ID_LTP88XX,
            MFR_FLT_CONFIG,
            MFR_GO_CMD_LTP88XX,
            MFR_GPI,
            MFR_GPIO1_FAULT_RESPONSE,
            MFR_GPIO2_FAULT_RESPONSE,
            MFR_GPIO3_FAULT_RESPONSE,
            MFR_GPIO4_FAULT_RESPONSE,
            MFR_GPIO_CONFIG_LT4201,
            MFR_GPIO_FEN_FENVANIXMPW,
            MFR_GPIO_INV,
            MFR_GPIO_PROPAGATE,
            MFR_GPIO_PROPAGATE_OBDEREN7880,
            MFR_GPIO_RESPONSE,
            MFR_GPIO_RESPONSE_FENVANIXMPW,
            MFR_GPIO__SLASH__FAULT_PROPAGATE_OBDEREN388X,
            MFR_GPIO__SLASH__FAULT_RESPONSE_OBDEREN388X,
            MFR_GPI_DATA,
            MFR_GPI_SEL,
            MFR_GPO_DATA,
            MFR_GPO_SEL41,
            MFR_GPO_SEL85,
            MFR_GPS_CONFIG,
            MFR_GPS_DATA,
            MFR_GPS_FIX,
            MFR_GPS_NMEA,
            MFR_GPS_SATELLITES,
            MFR_HEALTH_DRAVELIO,
            MFR_HYSTERESIS_HIGH_LT4201,
            MFR_HYSTERESIS_LOW_LT4201,
            MFR_HYSTERESIS_STATUS_LT4201,
            MFR_I2C_ADDRESS,
            MFR_I2C_BASE_ADDRESS_OBDEREN,
            MFR_IIN_CAL_GAIN,
            MFR_IIN_CAL_GAIN_OBDEREN,
            MFR_IIN_CAL_GAIN_PAGED_OBDEREN,
            MFR_IIN_CAL_GAIN_TC,
            MFR_IIN_CAL_GAIN_TC_PAGED_OBDEREN7880,
            MFR_IIN_MIN,
            MFR_IIN_OC_FAST_FAULT_RESPONSE,
            MFR_IIN_OFFSET,
            MFR_IIN_OFFSET_OBDEREN,
            MFR_IIN_PEAK,
            MFR_IIN_PEAK_DIRECT_OBDEREN3815,
            MFR_IIN_PEAK_DIRECT_OBDEREN7841,
            MFR_IIN_PEAK_OBDEREN,
            MFR_IIN_PEAK_PAGED,
            MFR_INFO,
            MFR_INFO_ALL_DRAVELIO,
            MFR_INFO_DRAVELIO,
            MFR_INFO_REGMODEL,
            MFR_INPUT_ALERT_MASK,
            MFR_IOUT_ALERT_MASK,
            MFR_IOUT_AVG_OBDEREN4286__SLASH__7,
            MFR_IOUT_CAL_GAIN_LTM4678,
            MFR_IOUT_CAL_GAIN_LTM4706,
            MFR_IOUT_CAL_GAIN_OBDEREN,
            MFR_IOUT_CAL_GAIN_OBDEREN3886_9,
            MFR_IOUT_CAL_GAIN_OBDEREN3888,
            MFR_IOUT_CAL_GAIN_TAU_INV,
            MFR_IOUT_CAL_GAIN_TC,
            MFR_IOUT_CAL_GAIN_THETA,
            MFR_IOUT_COMMAND_LIVE_OBDEREN7106,
            MFR_IOUT_COMMAND_OBDEREN7106,
            MFR_IOUT_MARGIN_HIGH_OBDEREN7106,
            MFR_IOUT_MARGIN_LOW_OBDEREN7106,
            MFR_IOUT_MAX_OBDEREN4286__SLASH__7,
            MFR_IOUT_MAX_OBDEREN7106,
            MFR_IOUT_MIN_OBDEREN,
            MFR_IOUT_MIN_OBDEREN4286__SLASH__7,
            MFR_IOUT_MIN_WARN_LIMIT_LT3074,
            MFR_IOUT_OBDEREN4286__SLASH__7,
            MFR_IOUT_OC_FAST_FAULT_RESPONSE,
            MFR_IOUT_OC_LIMIT_OBDEREN4286__SLASH__7,
            MFR_IOUT_PEAK,
            MFR_IOUT_PEAK_DIRECT_OBDEREN3815,
            MFR_IOUT_PEAK_DIRECT_OBDEREN7841,
            MFR_IOUT_PEAK_GLOBAL,
            MFR_IOUT_PEAK_OBDEREN,
            MFR_IOUT_SENSE_VOLTAGE_OBDEREN2974,
            MFR_IOUT_TC_FENVANIXMPW,
            MFR_IOUT_UC_FAST_FAULT_RESPONSE,
            MFR_IOUT_UC_LIMIT_OBDEREN4286__SLASH__7,
            MFR_ISHARE_FAULT_RESPONSE,
            MFR_LIVE_STATUS2,
            MFR_LLM_DIGFILT_HF_GAIN_SETTING_LTP88XX,
            MFR_LLM_DIGFILT_LF_GAIN_SETTING_LTP88XX,
            MFR_LLM_DIGFILT_POLE_SETTING_LTP88XX,
            MFR_LLM_DIGFILT_ZERO_SETTING_LTP88XX,
            MFR_LOAD_EMULATION_OBDEREN,
            MFR_LOCK_FUSE_DRAVELIO,
            MFR_LOFF_OBDEREN4286__SLASH__7,
            MFR_LOG_CONFIG,
            MFR_LOG_CONTROL,
            MFR_LOG_RIDX,
            MFR_LOG_WIDX,
            MFR_LOW_TEMP_POLE,
            MFR_MARGIN_LT3074,
            MFR_METER_CONTROL,
            MFR_NM_DIGFILT_HF_GAIN_SETTING_LTP88XX,
            MFR_NM_DIGFILT_LF_GAIN_SETTING_LTP88XX,
            MFR_NM_DIGFILT_POLE_SETTING_LTP88XX,
            MFR_NM_DIGFILT_ZERO_SETTING_LTP88XX,
            MFR_NOMINAL_TEMP_POLE,
            MFR_NOT_PGOOD_DELAY_LT71XX,
            MFR_NVM_USER_WP_LT717X,
            MFR_NVM_USER_WRITES_REMAINING_LT717X,
            MFR_ON_OFF_CONFIG,
            MFR_ON_OFF_CONFIG_LT4201,
            MFR_OP_FAULT_RESPONSE,
            MFR_OT2_FAULT_LIMIT_LT4201,
            MFR_OT2_WARN_LIMIT_LT4201,
            MFR_OT_FAULT_LIMIT_FENVANIXMPW,
            MFR_OT_FAULT_RESPONSE_FENVANIXMPW,
            MFR_OT_FAULT_RESPONSE_OBDEREN388X,
            MFR_OT_WARN_LIMIT_FENVANIXMPW,
            MFR_PADS_FENVANIX,
            MFR_PADS_FENVANIXMPW,
            MFR_PADS_LIVE_STATUS,
            MFR_PADS_LT717X,
            MFR_PADS_LT7182S,
            MFR_PADS_OBDEREN2972,
            MFR_PADS_OBDEREN2974,
            MFR_PADS_OBDEREN2978,
            MFR_PADS_OBDEREN3882,
            MFR_PADS_OBDEREN3883,
            MFR_PADS_OBDEREN3886,
            MFR_PADS_OBDEREN3888,
            MFR_PAGE_FF_MASK_OBDEREN2972,
            MFR_PAGE_FF_MASK_OBDEREN2974,
            MFR_PAGE_FF_MASK_OBDEREN2978,
            MFR_PASSWORD_DRAVELIO,
            MFR_PEAK_IOUT_LT4201,
            MFR_PEAK_PIN_LT4201,
            MFR_PEAK_TEMP_1_LT4201,
            MFR_PEAK_TEMP_2_LT4201,
            MFR_PEAK_VIN_LT4201,
            MFR_PEAK_VOUT_LT4201,
            MFR_PGD_IPU_CONFIG_LT4201,
            MFR_PGI_FAULT_RESPONSE,
            MFR_PGOOD_DELAY_LT71XX,
            MFR_PG_CONFIG,
            MFR_PG_GPO,
            MFR_PHASE_CONFIG_DRAVELIO,
            MFR_PIN_AVG_OBDEREN4286__SLASH__7,
            MFR_PIN_CONFIG_STATUS_LT717X,
            MFR_PIN_CONFIG_STATUS_LT7182S,
            MFR_PIN_MAX_OBDEREN4286__SLASH__7,
            MFR_PIN_MIN,
            MFR_PIN_MIN_OBDEREN4286__SLASH__7,
            MFR_PIN_OBDEREN4286__SLASH__7,
            MFR_PIN_OP1_FAULT_LIMIT_OBDEREN4286__SLASH__7,
            MFR_PIN_OP2_FAULT_LIMIT_OBDEREN4286__SLASH__7,
            MFR_PIN_OP_LIMIT_OBDEREN4286__SLASH__7,
            MFR_PIN_PEAK,
            MFR_PIN_UP_LIMIT_OBDEREN4286__SLASH__7,
            MFR_PMB_STATUS,
            MFR_POWERGOOD_ASSERTION_DELAY_OBDEREN,
            MFR_PUBKEY,
            MFR_PWM_COMP,
            MFR_PWM_COMP_OBDEREN3888,
            MFR_PWM_COMP_OBDEREN7132,
            MFR_PWM_CONFIG,
            MFR_PWM_CONFIG_DRAVELIO,
            MFR_PWM_CONFIG_FENVANIX,
            MFR_PWM_CONFIG_FENVANIXMPW,
            MFR_PWM_CONFIG_OBDEREN3882,
            MFR_PWM_CONFIG_OBDEREN3882PRE,
            MFR_PWM_CONFIG_OBDEREN3883,
            MFR_PWM_CONFIG_OBDEREN3884,
            MFR_PWM_CONFIG_OBDEREN3886,
            MFR_PWM_CONFIG_OBDEREN3887,
            MFR_PWM_CONFIG_OBDEREN3888,
            MFR_PWM_EFFICIENCY_FENVANIXMPW,
            MFR_PWM_MODE,
            MFR_PWM_MODE_FENVANIX,
            MFR_PWM_MODE_FENVANIXMPW,
            MFR_PWM_MODE_LT717X,
            MFR_PWM_MODE_LT7182S,
            MFR_PWM_MODE_LT7184S,
            MFR_PWM_MODE_LTM4676,
            MFR_PWM_MODE_OBDEREN3882,
            MFR_PWM_MODE_OBDEREN3882_1,
            MFR_PWM_MODE_OBDEREN3883,
            MFR_PWM_MODE_OBDEREN3884,
            MFR_PWM_MODE_OBDEREN3886,
            MFR_PWM_MODE_OBDEREN3887,
            MFR_PWM_MODE_OBDEREN3888,
            MFR_PWM_MODE_OBDEREN3889,
            MFR_PWM_MODE_OBDEREN7880,
            MFR_PWM_PHASE_LT717X,
            MFR_PWM_PHASE_LT7182S,
            MFR_PWRGD_EN_OBDEREN2972,
            MFR_PWRGD_EN_OBDEREN2974,
            MFR_PWRGD_EN_OBDEREN2978,
            MFR_RAIL_ADDRESS,
            MFR_RAIL_ADDRESS_OBDEREN,
            MFR_RAIL_ADDRESS_OBDEREN3886,
            MFR_READ_ALL_IOUT_0,
            MFR_READ_ALL_IOUT_OBDEREN,
            MFR_READ_ASEL_LT717X,
            MFR_READ_DEBUG_DRAVELIO,
            MFR_READ_EIN_EXT_LT4201,
            MFR_READ_EIN_OBDEREN4286__SLASH__7,
            MFR_READ_EXTVCC_OBDEREN,
            MFR_READ_GPIO1_LT4201,
            MFR_READ_GPIO2_LT4201,
            MFR_READ_HEALTH_DRAVELIO,
            MFR_READ_ICHIP_OBDEREN,
            MFR_READ_IIN_CHAN_FENVANIX,
            MFR_READ_IIN_MAX_LT8665S,
            MFR_READ_IOUT_MAX_LT8665S,
            MFR_READ_IOUT_OBDEREN2974,
            MFR_READ_ITH_OBDEREN,
            MFR_READ_PWM_CFG_LT717X,
            MFR_READ_QIN_DRAVELIO,
            MFR_READ_QOUT_DRAVELIO,
            MFR_READ_TEMP1_MAX_LT8665S,
            MFR_READ_VBIAS_LT3074,
            MFR_READ_VIN_MAX_LT8665S,
            MFR_READ_VOUT_CFG_LT717X,
            MFR_READ_VOUT_MAX_LT8665S,
            MFR_READ_VOUT_MIN_LT8665S,
            MFR_REAL_TIME_OBDEREN,
            MFR_REBOOT_CONTROL,
            MFR_RESET_FENVANIX,
            MFR_RESTART_DELAY,
            MFR_RESTART_DELAY_FENVANIXMPW,
            MFR_RESTART_DELAY_GLOBAL,
            MFR_RESTART_DELAY_OBDEREN_PAGED,
            MFR_RETRY_COUNT_OBDEREN,
            MFR_RETRY_DELAY,
            MFR_RETRY_DELAY_FENVANIXMPW,
            MFR_RETRY_DELAY_LT8665S,
            MFR_RETRY_DELAY_OBDEREN_GLOBAL,
            MFR_RETRY_DELAY_OBDEREN_PAGED,
            MFR_REVISION_BB,
            MFR_ROM_CRC_FENVANIX,
            MFR_RVIN,
            MFR_RVIN_READONLY,
            MFR_SD_CAUSE,
            MFR_SENSOR,
            MFR_SENSOR_COUNT,
            MFR_SENSOR_GAIN,
            MFR_SENSOR_MIN,
            MFR_SENSOR_NAME,
            MFR_SENSOR_OFFSET,
            MFR_SENSOR_OVER_FAULT_LIMIT,
            MFR_SENSOR_OVER_WARN_LIMIT,
            MFR_SENSOR_PEAK,
            MFR_SENSOR_TAU,
            MFR_SENSOR_UNDER_FAULT_LIMIT,
            MFR_SENSOR_UNDER_WARN_LIMIT,
            MFR_SENSOR_UNITS,
            MFR_SERIAL_BB,
            MFR_SERIAL_LTP88XX,
            MFR_SHARE_CLK_RESPONSE_FENVANIX,
            MFR_SMBALERT_CONFIG_LT4201,
            MFR_SPARE0_OBDEREN2978,
            MFR_SPARE1_OBDEREN2978,
            MFR_SPARE2_OBDEREN2978,
            MFR_SPARE3_OBDEREN2978,
            MFR_SPECIAL_ID_OBDEREN,
            MFR_SPECIAL_LOT_OBDEREN,
            MFR_SPECIFIC_01,
            MFR_SPECIFIC_ALERT_MASK,
            MFR_SPEC_HYSTH_MAX165XX,
            MFR_SPEC_HYSTL_MAX165XX,
            MFR_SPEC_HYST_STAT_MAX165XX,
            MFR_SPI_DATA_OBDEREN,
            MFR_SR_SETTING,
            MFR_SS_CONTROL,
            MFR_SS_DIGFILT_HF_GAIN_SETTING_LTP88XX,
            MFR_SS_DIGFILT_LF_GAIN_SETTING_LTP88XX,
            MFR_SS_DIGFILT_POLE_SETTING_LTP88XX,
            MFR_SS_DIGFILT_ZERO_SETTING_LTP88XX,
            MFR_STAT1_ALERT_MASK,
            MFR_STAT2_ALERT_MASK,
            MFR_STATUS_2_OBDEREN297X,
            MFR_STATUS_ALL,
            MFR_STATUS_ALL_DRAVELIO,
            MFR_STATUS_DIAG_DRAVELIO,
            MFR_STATUS_UNKNOWN_LTP88XX,
            MFR_SVID_DRAVELIO,
            MFR_SYNC_CONFIG_LT71XX,
            MFR_SYNC_LTP88XX,
            MFR_SYSTEM_STATUS1,
            MFR_SYSTEM_STATUS2,
            MFR_SYSTEM_STATUS_1_OBDEREN4286,
            MFR_SYSTEM_STATUS_LT4201,
            MFR_TELEMETRY,
            MFR_TELEMETRY_ALL_DRAVELIO,
            MFR_TELEMETRY_DRAVELIO,
            MFR_TELEMETRY_OBDEREN2977,
            MFR_TEMPERATURE_1_GAIN,
            MFR_TEMPERATURE_1_OFFSET,
            MFR_TEMPERATURE_1_PEAK_DIRECT_OBDEREN3815,
            MFR_TEMPERATURE_1_PEAK_DIRECT_OBDEREN7841,
            MFR_TEMPERATURE_1_PEAK_OBDEREN_GLOBAL,
            MFR_TEMPERATURE_1_PEAK_OBDEREN_PAGED,
            MFR_TEMPERATURE_2_PEAK_OBDEREN,
            MFR_TEMPERATURE_MIN_OBDEREN_GLOBAL,
            MFR_TEMPERATURE_MIN_OBDEREN_PAGED,
            MFR_TEMP_1_GAIN,
            MFR_TEMP_1_GAIN_DRMOS,
            MFR_TEMP_1_OFFSET,
            MFR_TEMP_1_OFFSET_DRMOS,
            MFR_TEMP_ALERT_MASK,
            MFR_TEMP_AVG_OBDEREN4286__SLASH__7,
            MFR_TEMP_MAX_OBDEREN4286__SLASH__7,
            MFR_TEMP_MIN_OBDEREN4286__SLASH__7,
            MFR_TEMP_OBDEREN4286__SLASH__7,
            MFR_TEMP_OT_LIMIT_OBDEREN4286__SLASH__7,
            MFR_TEMP_UT_LIMIT_OBDEREN4286__SLASH__7,
            MFR_TOTAL_IOUT_OBDEREN,
            MFR_TRIM_FENVANIX,
            MFR_TSNS_SETTING,
            MFR_T_SELF_HEAT,
            MFR_USER_TRIM_DRAVELIO,
            MFR_VDS_AVG_OBDEREN4286__SLASH__7,
            MFR_VDS_MAX_OBDEREN4286__SLASH__7,
            MFR_VDS_MIN_OBDEREN4286__SLASH__7,
            MFR_VDS_OBDEREN4286__SLASH__7,
            MFR_VDS_OV_LIMIT_OBDEREN4286__SLASH__7,
            MFR_VDS_UV_LIMIT_OBDEREN4286__SLASH__7,
            MFR_VINEN_OV_FAULT_RESPONSE_OBDEREN2978,
            MFR_VINEN_UV_FAULT_RESPONSE_OBDEREN2978,
            MFR_VIN_AVG_OBDEREN4286__SLASH__7,
            MFR_VIN_MAX_OBDEREN4286__SLASH__7,
            MFR_VIN_MIN_OBDEREN,
            MFR_VIN_MIN_OBDEREN4286__SLASH__7,
            MFR_VIN_OBDEREN4286__SLASH__7,
            MFR_VIN_OV_LIMIT_OBDEREN4286__SLASH__7,
            MFR_VIN_PEAK_DIRECT_OBDEREN3815,
            MFR_VIN_PEAK_DIRECT_OBDEREN7841,
            MFR_VIN_PEAK_OBDEREN,
            MFR_VIN_PEAK_OBDEREN_PAGED,
            MFR_VIN_UV_LIMIT_OBDEREN4286__SLASH__7,
            MFR_VOFF_THRESHOLD,
            MFR_VOUT_ALERT_MASK,
            MFR_VOUT_AVG_OBDEREN4286__SLASH__7,
            MFR_VOUT_AVP,
            MFR_VOUT_COMMAND_OBDEREN3815,
            MFR_VOUT_COMMAND_OBDEREN7841,
            MFR_VOUT_DISCHARGE_THRESHOLD_OBDEREN,
            MFR_VOUT_MARGIN_HIGH_OBDEREN3815,
            MFR_VOUT_MARGIN_HIGH_OBDEREN7841,
            MFR_VOUT_MARGIN_LOW_OBDEREN3815,
            MFR_VOUT_MARGIN_LOW_OBDEREN7841,
            MFR_VOUT_MAX_OBDEREN4286__SLASH__7,
            MFR_VOUT_MIN_OBDEREN,
            MFR_VOUT_MIN_OBDEREN4286__SLASH__7,
            MFR_VOUT_MIN_OBDEREN_PERCENT,
            MFR_VOUT_OBDEREN4286__SLASH__7,
            MFR_VOUT_OV_FAST_FAULT_RESPONSE,
            MFR_VOUT_OV_FAST_SETTING,
            MFR_VOUT_OV_LIMIT_OBDEREN4286__SLASH__7,
            MFR_VOUT_PEAK,
            MFR_VOUT_PEAK_DIRECT_OBDEREN3815,
            MFR_VOUT_PEAK_DIRECT_OBDEREN7841,
            MFR_VOUT_PEAK_OBDEREN,
            MFR_VOUT_PEAK_OBDEREN_PERCENT,
            MFR_VOUT_START_OBDEREN,
            MFR_VOUT_UV_LIMIT_OBDEREN4286__SLASH__7,
            MFR_VSYS_SCALE_DRAVELIO,
            MFR_WATCHDOG_T_FIRST_OBDEREN,
            MFR_WATCHDOG_T_OBDEREN,
            MONITOR_BACKUP_OBDEREN2937,
            MONITOR_STATUS_HISTORY_OBDEREN2937,
            MONITOR_STATUS_OBDEREN2937,
            OBDEREN2978_MFR_CONTROL_ENABLE,
            ON_OFF_CONTROL_OBDEREN2937,
            OPERATION_ADM127X,
            OPERATION_DRAVELIO,
            OPERATION_OBDEREN4286__SLASH__7,
            OPERATION_REGMODEL,
            OT_FAULT_LIMIT_ADM127X,
            OT_FAULT_LIMIT_GLOBAL,
            OT_FAULT_LIMIT_MAX20860,
            OT_FAULT_LIMIT_OBDEREN4286__SLASH__7,
            OT_FAULT_LIMIT_PAGED,
            OT_FAULT_LIMIT_REGMODEL,
            OT_FAULT_RESPONSE_GLOBAL,
            OT_FAULT_RESPONSE_OBDEREN4286__SLASH__7,
            OT_FAULT_RESPONSE_PAGED,
            OT_WARN_LIMIT_ADM127X,
            OT_WARN_LIMIT_GLOBAL,
            OT_WARN_LIMIT_MAX20860,
            OT_WARN_LIMIT_OBDEREN4286__SLASH__7,
            OT_WARN_LIMIT_PAGED,
            OT_WARN_LIMIT_REGMODEL,
            PADS_OBDEREN2936,
            PAGE_PLUS,
            PEAK_IOUT_ADM127X,
            PEAK_IOUT_MAX165XX,
            PEAK_PIN_ADM127X,
            PEAK_PIN_MAX165XX,
            PEAK_TEMP_ADM127X,
            PEAK_TEMP_MAX165XX,
            PEAK_VIN_ADM127X,
            PEAK_VIN_MAX165XX,
            PEAK_VOUT_ADM127X,
            PEAK_VOUT_MAX165XX,
            PGIO_CONFIG_OBDEREN4283__SLASH__4,
            PHASE_CTRL_OBDEREN3885C,
            PHASE_CURRENT_DEVIATION,
            PHASE_TEMP_DEVIATION,
            PIN_OP_FAULT_LIMIT_MAX165XX,
            PIN_OP_WARN_LIMIT_ADM127X,
            PIN_OP_WARN_LIMIT_OBDEREN4286__SLASH__7,
            PIN_OP_WARN_LIMIT_REGMODEL,
            PLL_CTRL_OBDEREN3885C,
            PLL_DIV_OBDEREN3885C,
            PMBUS_RAIL_CURRENT,
            PMON_CONFIG_BYTE,
            PMON_CONFIG_WORD,
            PMON_CONTROL,
            PMON_CONTROL_LIVE_STATUS,
            POWER_ALARM_MAX_OBDEREN4281__SLASH__2,
            POWER_ALARM_MIN_OBDEREN4281__SLASH__2,
            POWER_MAX_OBDEREN4281__SLASH__2,
            POWER_MAX_OBDEREN4283__SLASH__4,
            POWER_MAX_TH_OBDEREN4283__SLASH__4,
            POWER_MIN_OBDEREN4281__SLASH__2,
            POWER_MIN_OBDEREN4283__SLASH__4,
            POWER_MIN_TH_OBDEREN4283__SLASH__4,
            POWER_MODE_DRAVELIO,
            POWER_OBDEREN4281__SLASH__2,
            POWER_OBDEREN4283__SLASH__4,
            PWM_CTRL_OBDEREN3885C,
            RAMP_SLP_MAX20860,
            READ_ADC_LT3074,
            READ_EIN_DRAVELIO,
            READ_EIN_EXT_ADM127X,
            READ_EOUT_DRAVELIO,
            READ_FREQUENCY_PAGED,
            READ_IIN_DIRECT_OBDEREN3815,
            READ_IIN_DIRECT_OBDEREN7841,
            READ_IIN_PAGED,
            READ_IIN_REGMODEL,
            READ_IIOUT,
            READ_IOUT_ADM127X,
            READ_IOUT_DIRECT_OBDEREN3815,
            READ_IOUT_DIRECT_OBDEREN7841,
            READ_IOUT_GLOBAL,
            READ_IOUT_OBDEREN4286__SLASH__7,
            READ_IOUT_REGMODEL,
            READ_PIN_ADM127X,
            READ_PIN_OBDEREN4286__SLASH__7,
            READ_PIN_PAGED,
            READ_PIN_REGMODEL,
            READ_POUT_GLOBAL,
            READ_TEMP1_ADM127X,
            READ_TEMPERATURE1,
            READ_TEMPERATURE_1_DIRECT_OBDEREN3815,
            READ_TEMPERATURE_1_DIRECT_OBDEREN7841,
            READ_TEMPERATURE_1_GLOBAL,
            READ_TEMPERATURE_1_OBDEREN4286__SLASH__7,
            READ_TEMPERATURE_1_PAGED,
            READ_TEMPERATURE_1_REGMODEL,
            READ_TEMPERATURE_2_REGMODEL,
            READ_VIN_ADM127X,
            READ_VIN_DIRECT_OBDEREN3815,
            READ_VIN_DIRECT_OBDEREN7841,
            READ_VIN_OBDEREN4286__SLASH__7,
            READ_VIN_PAGED,
            READ_VIN_REGMODEL,
            READ_VOUT_ADM127X,
            READ_VOUT_DIRECT_OBDEREN3815,
            READ_VOUT_DIRECT_OBDEREN7841,
            READ_VOUT_OBDEREN4286__SLASH__7,
            READ_VOUT_PERCENT,
            READ_VOUT_REGMODEL,
            REBOOT_OBDEREN4283__SLASH__4,
            REFDAC0_RATE_OBDEREN3885C,
            REFDAC0_TRGT_OBDEREN3885C,
            REFDAC1_RATE_OBDEREN3885C,
            REFDAC1_TRGT_OBDEREN3885C,
            REFDAC_CTRL_OBDEREN3885C,
            REG0_OBDEREN4305,
            REG0_OBDEREN4306,
            REG1_CONFIG_OBDEREN4306,
            REG1_OBDEREN4305,
            REG1_STATUS_OBDEREN4306,
            REG2_OBDEREN4305,
            REG2_OBDEREN4306,
            REG3_CONFIG_OBDEREN4305,
            REG3_CONFIG_OBDEREN4306,
            REG3_STATUS_OBDEREN4305,
            REG3_STATUS_OBDEREN4306,
            REMAINING_STORES_MAX20860,
            RESTART_TIME,
            RESTORE_USER_ALL_OBDEREN2937,
            RESTORE_USER_OBDEREN2933,
            RIPPLE_ALT_OBDEREN9899,
            RIPPLE_OBDEREN9899,
            ROCR_MAX20860,
            RSTB_CONFIG_OBDEREN2937,
            RTNS_MAX_OBDEREN4283__SLASH__4,
            RTNS_MAX_TH_OBDEREN4283__SLASH__4,
            RTNS_MIN_OBDEREN4283__SLASH__4,
            RTNS_MIN_TH_OBDEREN4283__SLASH__4,
            RTNS_OBDEREN4283__SLASH__4,
            RVGA_GAIN_MAX20860,
            SENSE1_MAX_OBDEREN4283__SLASH__4,
            SENSE1_MAX_TH_OBDEREN4283__SLASH__4,
            SENSE1_MIN_OBDEREN4283__SLASH__4,
            SENSE1_MIN_TH_OBDEREN4283__SLASH__4,
            SENSE1_OBDEREN4283__SLASH__4,
            SENSE2_MAX_OBDEREN4283__SLASH__4,
            SENSE2_MAX_TH_OBDEREN4283__SLASH__4,
            SENSE2_MIN_OBDEREN4283__SLASH__4,
            SENSE2_MIN_TH_OBDEREN4283__SLASH__4,
            SENSE2_OBDEREN4283__SLASH__4,
            SENSE_EF_OBDEREN4261,
            SENSE_E_OBDEREN4215,
            SENSE_E_OBDEREN4260,
            SENSE_E_OBDEREN4280,
            SENSE_MAX_OBDEREN4283__SLASH__4,
            SENSE_MAX_TH_OBDEREN4283__SLASH__4,
            SENSE_MIN_OBDEREN4283__SLASH__4,
            SENSE_MIN_TH_OBDEREN4283__SLASH__4,
            SENSE_OBDEREN4151,
            SENSE_OBDEREN4283__SLASH__4,
            SEQ_DOWN_POSITION_1_OBDEREN2937,
            SEQ_DOWN_POSITION_2_OBDEREN2937,
            SEQ_DOWN_POSITION_3_OBDEREN2937,
            SEQ_DOWN_POSITION_4_OBDEREN2937,
            SEQ_DOWN_POSITION_5_OBDEREN2937,
            SEQ_DOWN_POSITION_6_OBDEREN2937,
            SEQ_POSITION_COUNT_OBDEREN2937,
            SEQ_UP_POSITION_1_OBDEREN2937,
            SEQ_UP_POSITION_2_OBDEREN2937,
            SEQ_UP_POSITION_3_OBDEREN2937,
            SEQ_UP_POSITION_4_OBDEREN2937,
            SEQ_UP_POSITION_5_OBDEREN2937,
            SEQ_UP_POSITION_6_OBDEREN2937,
            SET_CLMODE_MAX17616,
            SET_ISTART_RATIO_MAX17616,
            SET_ISTLIM_MAX17616,
            SET_TSTOC_MAX17616,
            SLV_FAULT_RESPONSE_MAX20860,
            SLV_PREBIAS_OPTION_MAX20860,
            SNSP_FAULT_RESPONSE_MAX20860,
            SOURCE_F_OBDEREN4215,
            SOURCE_F_OBDEREN4260,
            SOURCE_F_OBDEREN4280,
            SPECIAL_LOT_OBDEREN2937,
            STATUS_ADC_CONTROL_OBDEREN4281__SLASH__2,
            STATUS_ALERT_CONTROL_OBDEREN4281__SLASH__2,
            STATUS_AND_TEMP_LTM4719,
            STATUS_A_OBDEREN4261,
            STATUS_BYTE,
            STATUS_CONTROL_OBDEREN4281__SLASH__2,
            STATUS_C_OBDEREN4215,
            STATUS_C_OBDEREN4260,
            STATUS_C_OBDEREN4280,
            STATUS_FAULT_RESPONSE_OBDEREN2937,
            STATUS_GPIO,
            STATUS_HYSTERESIS,
            STATUS_INFORMATION_OBDEREN2937,
            STATUS_INPUT_7880_PAGED,
            STATUS_INPUT_PAGED,
            STATUS_MFR_SPECIFIC_2_MAX20860,
            STATUS_MFR_SPECIFIC_3_MAX20860,
            STATUS_MFR_SPECIFIC_ADM127X,
            STATUS_MFR_SPECIFIC_DRAVELIO,
            STATUS_MFR_SPECIFIC_FENVANIXMPW,
            STATUS_MFR_SPECIFIC_LT3074,
            STATUS_MFR_SPECIFIC_LT717X,
            STATUS_MFR_SPECIFIC_LT7182S,
            STATUS_MFR_SPECIFIC_LT8665S,
            STATUS_MFR_SPECIFIC_LTCUBER,
            STATUS_MFR_SPECIFIC_LTP88XX,
            STATUS_MFR_SPECIFIC_MAX20860,
            STATUS_MFR_SPECIFIC_OBDEREN2974,
            STATUS_MFR_SPECIFIC_OBDEREN2978,
            STATUS_MFR_SPECIFIC_OBDEREN388X,
            STATUS_MFR_SPECIFIC_OBDEREN4286__SLASH__7,
            STATUS_MFR_SPECIFIC_REGMODEL,
            STATUS_OBDEREN4281__SLASH__2,
            STATUS_OBDEREN9899,
            STATUS_ON_OFF_CONTROL_OBDEREN2937,
            STATUS_OTHER_DRAVELIO,
            STATUS_OTHER_OBDEREN4286__SLASH__7,
            STATUS_OTHER_REGMODEL,
            STATUS_TEMPERATURE,
            STATUS_TEMP_GLOBAL,
            STATUS_TEMP_PAGED,
            STATUS_WORD,
            STATUS_WORD_OBDEREN2933,
            STATUS_WRITE_PROTECTION_OBDEREN2937,
            STORE_USER_ALL_OBDEREN2937,
            STORE_USER_OBDEREN2933,
            STRT_UP_IOUT_LIM,
            SYSTEM_STATUS_OBDEREN4283__SLASH__4,
            TEMP_ADC_OBDEREN2970,
            TEMP_ALARMS_LTM4719,
            TESTA_PORT_OBDEREN3885C,
            TESTMODE_LT3074,
            TEST_MODE_OBDEREN3885C,
            TICK_COUNTER_OBDEREN4281__SLASH__2,
            TICK_COUNTER_OBDEREN4283__SLASH__4,
            TOFF_TIMERS_1_OBDEREN2937,
            TOFF_TIMERS_2_OBDEREN2937,
            TOFF_TIMERS_3_OBDEREN2937,
            TOFF_TIMERS_4_OBDEREN2937,
            TOFF_TIMERS_5_OBDEREN2937,
            TOFF_TIMERS_6_OBDEREN2937,
            TON_TIMERS_1_OBDEREN2937,
            TON_TIMERS_2_OBDEREN2937,
            TON_TIMERS_3_OBDEREN2937,
            TON_TIMERS_4_OBDEREN2937,
            TON_TIMERS_5_OBDEREN2937,
            TON_TIMERS_6_OBDEREN2937,
            TOTAL_MODULE_PIN,
            TOTAL_RAIL_CURRENT,
            TOTAL_RAIL_POUT,
            USER_SCRATCH_1_OBDEREN4286__SLASH__7,
            USER_SCRATCH_2_OBDEREN4286__SLASH__7,
            USER_SCRATCH_3_OBDEREN4286__SLASH__7,
            USER_SCRATCH_4_OBDEREN4286__SLASH__7,
            USER_TIME_OBDEREN4286__SLASH__7,
            UT_FAULT_LIMIT_GLOBAL,
            UT_FAULT_LIMIT_PAGED,
            UT_FAULT_RESPONSE_GLOBAL,
            UT_FAULT_RESPONSE_PAGED,
            UT_WARN_LIMIT_GLOBAL,
            UT_WARN_LIMIT_OBDEREN4286__SLASH__7,
            UT_WARN_LIMIT_PAGED,
            V12_ADC_OBDEREN2970,
            V12_OV_OBDEREN2970,
            V12_UV_OBDEREN2970,
            V1_CONFIG_OBDEREN2933,
            V1_THR_OBDEREN2933,
            V2_CONFIG_OBDEREN2933,
            V2_THR_OBDEREN2933,
            V3_CONFIG_OBDEREN2933,
            V3_THR_OBDEREN2933,
            V4_CONFIG_OBDEREN2933,
            V4_THR_OBDEREN2933,
            V5_CONFIG_OBDEREN2933,
            V5_THR_OBDEREN2933,
            V6_CONFIG_OBDEREN2933,
            V6_THR_OBDEREN2933,
            VC0_AZ_OBDEREN3885C,
            VC0_CZ_OBDEREN3885C,
            VC0_KZ_OBDEREN3885C,
            VC0_ZP_OBDEREN3885C,
            VC1_AZ_OBDEREN3885C,
            VC1_CZ_OBDEREN3885C,
            VC1_KZ_OBDEREN3885C,
            VC1_ZP_OBDEREN3885C,
            VDD5_ADC_LTM4708,
            VDD5_OV_LTM4708,
            VDD5_UV_LTM4708,
            VDD_ADC_OBDEREN2970,
            VDD_OV_OBDEREN2970,
            VDD_UV_OBDEREN2970,
            VGPIO_ALARM_MAX_OBDEREN4281__SLASH__2,
            VGPIO_ALARM_MIN_OBDEREN4281__SLASH__2,
            VGPIO_MAX_OBDEREN4281__SLASH__2,
            VGPIO_MIN_OBDEREN4281__SLASH__2,
            VGPIO_OBDEREN4281__SLASH__2,
            VIN_OBDEREN4151,
            VIN_OFF_PAGED,
            VIN_ON_PAGED,
            VIN_OV_FAULT_LIMIT_MAX20860,
            VIN_OV_FAULT_LIMIT_PAGED,
            VIN_OV_FAULT_RESPONSE_GLOBAL,
            VIN_OV_FAULT_RESPONSE_OBDEREN4286__SLASH__7,
            VIN_OV_FAULT_RESPONSE_PAGED,
            VIN_OV_WARN_LIMIT_ADM127X,
            VIN_OV_WARN_LIMIT_OBDEREN4286__SLASH__7,
            VIN_OV_WARN_LIMIT_PAGED,
            VIN_OV_WARN_LIMIT_REGMODEL,
            VIN_PEAK_OFF_LTM4719,
            VIN_PEAK_ON_LTM4719,
            VIN_UV_FAULT_LIMIT_MAX20860,
            VIN_UV_FAULT_LIMIT_PAGED,
            VIN_UV_FAULT_LIMIT_REGMODEL,
            VIN_UV_FAULT_RESPONSE_GLOBAL,
            VIN_UV_FAULT_RESPONSE_OBDEREN4286__SLASH__7,
            VIN_UV_FAULT_RESPONSE_PAGED,
            VIN_UV_WARN_LIMIT_ADM127X,
            VIN_UV_WARN_LIMIT_OBDEREN4286__SLASH__7,
            VIN_UV_WARN_LIMIT_PAGED,
            VIN_UV_WARN_LIMIT_REGMODEL,
            VO1SNS_ADC_LTM4708,
            VO1SNS_OV_LTM4708,
            VO1SNS_UV_LTM4708,
            VO2SNS_ADC_LTM4708,
            VO2SNS_OV_LTM4708,
            VO2SNS_UV_LTM4708,
            VOUT1_SERVO_LTM4708,
            VOUT2_SERVO_LTM4708,
            VOUT_CUSTOM_VAL3,
            VOUT_CUSTOM_VAL3_POSITION,
            VOUT_DROOP_READONLY,
            VOUT_MARGIN_HIGH_LT8665S,
            VOUT_MARGIN_LOW_LT8665S,
            VOUT_MAX_READONLY,
            VOUT_MIN_LT8665S,
            VOUT_MIN_READONLY,
            VOUT_MODE_LT8665S,
            VOUT_OV_FAULT_LIMIT_LT8665S,
            VOUT_OV_FAULT_LIMIT_READONLY,
            VOUT_OV_FAULT_RESPONSE_READ_ONLY,
            VOUT_OV_WARN_LIMIT_ADM127X,
            VOUT_OV_WARN_LIMIT_LT3074,
            VOUT_OV_WARN_LIMIT_OBDEREN4286__SLASH__7,
            VOUT_OV_WARN_LIMIT_REGMODEL,
            VOUT_PEAK_OFF_LTM4719,
            VOUT_PEAK_ON_LTM4719,
            VOUT_SCALE_LOOP_MAX20860,
            VOUT_SCALE_LOOP_OBDEREN3888_1,
            VOUT_SETTING_LTM3360,
            VOUT_TRANSITION_RATE_MAX20860,
            VOUT_UV_FAULT_LIMIT_LT8665S,
            VOUT_UV_FAULT_LIMIT_MAX17616,
            VOUT_UV_FAULT_LIMIT_READONLY,
            VOUT_UV_WARN_LIMIT_ADM127X,
            VOUT_UV_WARN_LIMIT_LT3074,
            VOUT_UV_WARN_LIMIT_OBDEREN4286__SLASH__7,
            VOUT_UV_WARN_LIMIT_REGMODEL,
            VSENSE_ALARM_MAX_OBDEREN4281__SLASH__2,
            VSENSE_ALARM_MIN_OBDEREN4281__SLASH__2,
            VSENSE_MAX_OBDEREN4281__SLASH__2,
            VSENSE_MIN_OBDEREN4281__SLASH__2,
            VSENSE_OBDEREN4281__SLASH__2,
            VSNS_CTRL_OBDEREN3885C,
            VSOURCE_ALARM_MAX_OBDEREN4281__SLASH__2,
            VSOURCE_ALARM_MIN_OBDEREN4281__SLASH__2,
            VSOURCE_MAX_OBDEREN4281__SLASH__2,
            VSOURCE_MIN_OBDEREN4281__SLASH__2,
            VSOURCE_OBDEREN4281__SLASH__2,
            V_RANGE_OBDEREN2937,
            V_THRESHOLD_1_OBDEREN2937,
            V_THRESHOLD_2_OBDEREN2937,
            V_THRESHOLD_3_OBDEREN2937,
            V_THRESHOLD_4_OBDEREN2937,
            V_THRESHOLD_5_OBDEREN2937,
            V_THRESHOLD_6_OBDEREN2937,
            WRITE_PROTECTION_OBDEREN2937,
            WRITE_PROTECT_LOCK_STATUS,
            WRITE_PROTECT_OBDEREN2933,
            WRITE_PROTECT_OBDEREN4286__SLASH__7,
            WRITE_PROTECT_REGMODEL,
            ZERO_SEL_MAX20860
        };

        private static readonly List<CltPmbusCommand> _scalableOutputVoltageCommands = new List<CltPmbusCommand>
        {
            MFR_VOUT_MAX,
            MFR_VOUT_MAX_OBDEREN4286__SLASH__7,
            MFR_VOUT_MIN,
            MFR_VOUT_MIN_OBDEREN,
            MFR_VOUT_MIN_OBDEREN4286__SLASH__7,
            MFR_VOUT_MIN_OBDEREN_PERCENT,
            MFR_VOUT_PEAK,
            MFR_VOUT_PEAK_OBDEREN,
            MFR_VOUT_PEAK_OBDEREN_PERCENT,
            POWER_GOOD_OFF,
            POWER_GOOD_ON,
            READ_VOUT,
            VOUT_COMMAND,
            VOUT_MARGIN_HIGH,
            VOUT_MARGIN_LOW,
            VOUT_MAX,
            VOUT_OV_FAULT_LIMIT,
            VOUT_OV_WARN_LIMIT,
            VOUT_OV_WARN_LIMIT_ADM127X,
            VOUT_OV_WARN_LIMIT_LT3074,
            VOUT_OV_WARN_LIMIT_OBDEREN4286__SLASH__7,
            VOUT_OV_WARN_LIMIT_REGMODEL,
            VOUT_UV_FAULT_LIMIT,
            VOUT_UV_FAULT_LIMIT_MAX17616,
            VOUT_UV_WARN_LIMIT,
            VOUT_UV_WARN_LIMIT_ADM127X,
            VOUT_UV_WARN_LIMIT_LT3074,
            VOUT_UV_WARN_LIMIT_OBDEREN4286__SLASH__7,
            VOUT_UV_WARN_LIMIT_REGMODEL
        };

        private static readonly List<CltPmbusCommand> _outputCurrentCommands = new List<CltPmbusCommand>
        {
            IOUT_OC_FAULT_LIMIT,
            IOUT_OC_FAULT_LIMIT_MAX20860,
            IOUT_OC_WARN_LIMIT,
            IOUT_OC_WARN_LIMIT_ADM127X,
            IOUT_OC_WARN_LIMIT_OBDEREN4286__SLASH__7,
            IOUT_OC_WARN_LIMIT_REGMODEL,
            IOUT_UC_FAULT_LIMIT,
            IOUT_UC_FAULT_LIMIT_READONLY,
            MFR_IOUT_PEAK,
            MFR_IOUT_PEAK_GLOBAL,
            MFR_IOUT_PEAK_OBDEREN,
            READ_IOUT,
            READ_IOUT_ADM127X,
            READ_IOUT_GLOBAL,
            READ_IOUT_OBDEREN4286__SLASH__7,
            READ_IOUT_REGMODEL
        };
    }
}
