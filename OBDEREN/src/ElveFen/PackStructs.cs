/*
 * Declares value types whose field order and widths fix byte images of device register sets, so a
 * raw buffer and a struct can be mapped onto each other field by field. StoredContext holds shared
 * registers plus two StoredChannelContext copies, and Obderen4287StoredContext likewise nests two
 * configuration pages and two log pages. Lt717xStoredContext, Obderen4287Log and
 * Obderen4287StoredChannelContext use Pack = 1, so their ushorts may start on odd offsets, while
 * the other three types keep default alignment. Reordering a field, adding one or changing its
 * width shifts every later offset, including where the CRC field lands.
 */
using System.Runtime.InteropServices;

namespace ElveFen
{
    /// <summary>
    /// Laid out sequentially with default alignment: crc takes bytes 0–3, the eight ushorts 4–19
    /// and the eight bytes 20–27. That puts channel1 at offset 28 and channel2 at 110, for 192
    /// bytes with no padding inserted.
    /// </summary>
    internal struct StoredContext
    {
        internal uint crc;
        internal ushort OT_WARN_LIMIT;
        internal ushort OT_FAULT_LIMIT;
        internal ushort FREQUENCY_SWITCH;
        internal ushort MFR_CONFIG_ALL_OBDEREN7182;
        internal ushort MFR_USER_DATA_00;
        internal ushort MFR_USER_DATA_01;
        internal ushort MFR_USER_DATA_02;
        internal ushort MFR_USER_DATA_03;
        internal byte WRITE_PROTECT;
        internal byte OT_FAULT_RESPONSE;
        internal byte MFR_SYNC_CONFIG_OBDEREN7182;
        internal byte MFR_ADDRESS;
        internal byte MFR_ADC_CONTROL_OBDEREN7182;
        internal byte SMBALERT_MASK_TEMPERATURE;
        internal byte SMBALERT_MASK_CML;
        internal byte MFR_EE_USER_WP;
        internal StoredChannelContext channel1, channel2;
    }

    /// <summary>
    /// Per-channel block of 29 ushorts (bytes 0–57) followed by 24 single-byte fields (58–81), 82
    /// bytes in all. Every ushort lands on an even offset, so default alignment adds no padding.
    /// </summary>
    internal struct StoredChannelContext
    {
        internal ushort VOUT_COMMAND;
        internal ushort VOUT_MAX;
        internal ushort VOUT_MARGIN_HIGH;
        internal ushort VOUT_MARGIN_LOW;
        internal ushort VOUT_OV_FAULT_LIMIT;
        internal ushort VOUT_OV_WARN_LIMIT;
        internal ushort VOUT_UV_WARN_LIMIT;
        internal ushort VOUT_UV_FAULT_LIMIT;
        internal ushort VOUT_TRANSITION_RATE;
        internal ushort VIN_ON;
        internal ushort VIN_OFF;
        internal ushort IOUT_OC_WARN_LIMIT;
        internal ushort VIN_UV_WARN_LIMIT;
        internal ushort IIN_OC_WARN_LIMIT;
        internal ushort TON_MAX_FAULT_LIMIT;
        internal ushort TOFF_MAX_WARN_LIMIT;
        internal ushort MFR_RETRY_DELAY;
        internal ushort MFR_RESTART_DELAY;
        internal ushort MFR_VOUT_DISCHARGE_THRESHOLD;
        internal ushort MFR_PWM_PHASE_OBDEREN7182;
        internal ushort TON_RISE;
        internal ushort TOFF_FALL;
        internal ushort TON_DELAY;
        internal ushort TOFF_DELAY;
        internal ushort MFR_PGOOD_DELAY;
        internal ushort MFR_NOT_PGOOD_DELAY;
        internal ushort MFR_FRAULT_PROPAGATE_OBDEREN7182;
        internal ushort MFR_CHAN_CONFIG_OBDEREN7182;
        internal ushort MFR_PWM_MODE_OBDEREN7182;
        internal byte VOUT_COMMAND_lsbs;
        internal byte VOUT_MAX_lsbs;
        internal byte VOUT_MARGIN_HIGH_lsbs;
        internal byte VOUT_MARGIN_LOW_lsbs;
        internal byte VOUT_OV_FAULT_LIMIT_lsbs;
        internal byte VOUT_OV_WARN_LIMIT_lsbs;
        internal byte VOUT_UV_WARN_LIMIT_lsbs;
        internal byte VOUT_UV_FAULT_LIMIT_lsbs;
        internal byte OPERATION;
        internal byte ZONE_CONFIG;
        internal byte ON_OFF_CONFIG;
        internal byte MFR_RAIL_ADDRESS;
        internal byte VOUT_OV_FAULT_RESPONSE;
        internal byte VOUT_UV_FAULT_RESPONSE;
        internal byte IOUT_OC_FAULT_RESPONSE;
        internal byte VIN_OV_FAULT_RESPONSE;
        internal byte TON_MAX_FAULT_RESPONSE;
        internal byte MFR_FAULT_RESPONSE;
        internal byte SMBALERT_MASK_WORD;
        internal byte SMBALERT_MASK_VOUT;
        internal byte SMBALERT_MASK_IOUT;
        internal byte SMBALERT_MASK_INPUT;
        internal byte SMBALERT_MASK_MFR_SPECIFIC;
        /// <summary>
        /// Brings the byte fields to an even count of 24, so the struct size of 82 is even and
        /// adjacent copies such as channel1 and channel2 keep their ushorts on 2-byte boundaries.
        /// </summary>
        internal byte arrayed_struct_pad;
    }

    /// <summary>
    /// Pack = 1 removes all alignment padding, so fields sit back to back and the struct is 98
    /// bytes. For example, VIN_ON starts at offset 17; default packing would move it to 18 and
    /// shift everything after it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct Lt717xStoredContext
    {
        internal byte OPERATION;
        internal byte ON_OFF_CONFIG;
        internal byte WRITE_ZONE;
        internal byte WRITE_PROTECT;
        internal ushort VOUT_COMMAND;
        internal ushort VOUT_MAX;
        internal ushort VOUT_MARGIN_HIGH;
        internal ushort VOUT_MARGIN_LOW;

        internal ushort VOUT_TRANSITION_RATE;
        /// <summary>
        /// The frequency value is stored as two separate bytes at offsets 14 and 16 with RESERVED_1
        /// between them, so it cannot be read as one ushort field; reading it whole means combining
        /// the two fields in code.
        /// </summary>
        internal byte FREQUENCY_SWITCH_LOW_BYTE;
        internal byte RESERVED_1;
        internal byte FREQUENCY_SWITCH_HIGH_BYTE;
        internal ushort VIN_ON;
        internal ushort VIN_OFF;

        internal ushort IOUT_CAL_OFFSET;
        internal ushort VOUT_OV_FAULT_LIMIT;
        internal byte VOUT_OV_FAULT_RESPONSE;
        internal ushort VOUT_OV_WARN_LIMIT;
        internal ushort VOUT_UV_WARN_LIMIT;
        internal ushort VOUT_UV_FAULT_LIMIT;

        internal byte VOUT_UV_FAULT_RESPONSE;
        internal byte RESERVED_2;
        internal byte IOUT_OC_FAULT_RESPONSE;
        internal ushort IOUT_OC_WARN_LIMIT;
        internal ushort OT_FAULT_LIMIT;
        internal byte OT_FAULT_RESPONSE;
        internal ushort OT_WARN_LIMIT;

        internal byte VIN_OV_FAULT_RESPONSE;
        internal ushort VIN_UV_WARN_LIMIT;
        internal ushort TON_DELAY;
        internal ushort TON_RISE;
        internal byte RESERVED_3;
        internal ushort TON_MAX_FAULT_LIMIT;
        internal byte TON_MAX_FAULT_RESPONSE;
        internal ushort TOFF_DELAY;

        internal ushort TOFF_FALL;
        internal ushort TOFF_MAX_WARN_LIMIT;
        internal ushort MFR_USER_DATA_00;
        internal ushort MFR_USER_DATA_01;
        internal ushort MFR_CHAN_CONFIG_LT7171;
        internal byte RESERVED_4;
        internal byte MFR_CONFIG_ALL_LT7171;
        internal ushort MFR_FAULT_PROPAGATE_LT7182;

        internal ushort MFR_PWM_MODE_LT7171;
        internal byte MFR_FAULT_RESPONSE;
        internal byte MFR_ADC_CONTROL;
        internal ushort MFR_RETRY_DELAY;
        internal ushort MFR_DISCHARGE_THRESHOLD;
        internal byte MFR_ADDRESS;
        internal ushort MFR_PGOOD_DELAY;

        /// <summary>
        /// Same split as the frequency value: the low byte is at 80, RESERVED_5 at 81 and the high
        /// byte at 82.
        /// </summary>
        internal byte MFR_NOT_PGOOD_DELAY_LOW_BYTE;
        internal byte RESERVED_5;
        internal byte MFR_NOT_PGOOD_DELAY_HIGH_BYTE;
        internal byte MFR_PWM_PHASE_LT7171;
        internal byte MFR_SYNC_CONFIG_LT7171;
        internal byte MFR_RAIL_ADDRESS;
        internal byte MFR_NVM_USER_WP;
        internal ushort SMBALERT_MASK_UNPAGED;

        internal ushort SMBALERT_MASK_PAGED;
        internal ushort BLANK;
        /// <summary>
        /// CRC occupies offsets 93–96 and is followed by one more byte, RESERVED_6 at 97, so it is
        /// not the last field of the 98-byte image.
        /// </summary>
        internal uint CRC;
        internal byte RESERVED_6;
    }

    /// <summary>
    /// Has no packing attribute, but each nested struct is packed to 1 byte, so nothing is padded.
    /// ConfigurationPage0 sits at 0, ConfigurationPage1 at 128, LogPage0 at 256 and LogPage1 at
    /// 288, for 320 bytes total.
    /// </summary>
    internal struct Obderen4287StoredContext
    {
        internal Obderen4287StoredChannelContext ConfigurationPage0;
        internal Obderen4287StoredChannelContext ConfigurationPage1;
        internal Obderen4287Log LogPage0;
        internal Obderen4287Log LogPage1;
    }

    /// <summary>
    /// 32-byte log page made of nine ushorts (0–17), two bytes (18–19), then six ushorts ending
    /// with CRC. Every word already falls on an even offset, so Pack = 1 changes nothing here.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct Obderen4287Log
    {
        internal ushort MFR_TIME_0;
        internal ushort MFR_TIME_1;
        internal ushort MFR_TIME_2;
        internal ushort USER_SCRATCH_1;
        internal ushort USER_SCRATCH_2;
        internal ushort USER_SCRATCH_3;
        internal ushort USER_SCRATCH_4;
        internal ushort MFR_LOG_RIDX;
        internal ushort MFR_LOG_WIDX;
        internal byte MFR_SD_CAUSE;
        internal byte RESERVED_0;
        internal ushort RESERVED_1;
        internal ushort RESERVED_2;
        internal ushort RESERVED_3;
        internal ushort RESERVED_4;
        internal ushort RESERVED_5;
        internal ushort CRC;
    }

    /// <summary>
    /// 128-byte configuration page. Pack = 1 only matters from offset 105 onward, where
    /// MFR_GPO_SEL_41, MFR_GPO_SEL_85 and MFR_GPI_SEL start at odd offsets 105, 107 and 109.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct Obderen4287StoredChannelContext
    {
        internal byte MFR_CFG_VERSION;
        internal byte RESERVED_1;
        internal ushort MFR_IOUT_UC_LIMIT;
        internal ushort IOUT_OC_WARN_LIMIT;
        internal ushort MFR_PIN_UP_LIMIT;
        internal ushort PIN_OP_WARN_LIMIT;
        internal ushort VIN_UV_WARN_LIMIT;
        internal ushort VIN_OV_WARN_LIMIT;
        internal ushort VOUT_UV_WARN_LIMIT;
        internal ushort VOUT_OV_WARN_LIMIT;
        internal ushort MFR_VDS_UV_WARN_LIMIT;
        internal ushort MFR_VDS_OV_WARN_LIMIT;
        internal ushort MFR_CH1_UC_WARN_LIMIT;
        internal ushort MFR_CH1_OC_WARN_LIMIT;
        internal ushort MFR_CH2_UC_WARN_LIMIT;
        internal ushort MFR_CH2_OC_WARN_LIMIT;
        internal ushort MFR_ADIN1_UV_WARN_LIMIT;
        internal ushort MFR_ADIN1_OV_WARN_LIMIT;
        internal ushort MFR_ADIN2_UV_WARN_LIMIT;
        internal ushort MFR_ADIN2_OV_WARN_LIMIT;
        internal ushort UT_WARN_LIMIT;
        internal ushort OT_WARN_LIMIT;
        internal ushort OT_FAULT_LIMIT;
        internal ushort MFR_PIN_OP1_FAULT_LIMIT;
        internal ushort MFR_PIN_OP2_FAULT_LIMIT;
        internal ushort USER_DATA_01;
        internal byte MFR_BYTE_ALERT_MASK;
        internal byte RESERVED_2;
        internal byte MFR_VOUT_ALERT_MASK;
        internal byte MFR_IOUT_ALERT_MASK;
        internal byte MFR_INPUT_ALERT_MASK;
        internal byte MFR_TEMP_ALERT_MASK;
        internal byte MFR_CML_ALERT_MASK;
        internal byte RESERVED_3;
        internal byte MFR_SPECIFIC_ALERT_MASK;
        internal byte RESERVED_4;
        internal ushort MFR_STAT1_ALERT_MASK;
        internal ushort MFR_STAT2_ALERT_MASK;
        internal ushort RESERVED_5;
        internal byte MFR_PGI_FAULT_RESPONSE;
        internal byte MFR_FET_FAULT_RESPONSE;
        internal byte MFR_METER_CONTROL;
        internal byte MFR_LOG_CONTROL;
        internal ushort MFR_LOG_CONFIG;
        internal byte MFR_FLT_OPTIONS;
        internal byte MFR_FLT_CONFIG;
        internal byte MFR_ADC_CONFIG;
        internal byte MFR_SS_CONTROL;
        internal ushort MFR_CONFIG1;
        internal ushort RESERVED_6;
        internal byte RESERVED_7;
        internal byte MFR_GPO_DATA;
        internal ushort MFR_OP_FAULT_RESPONSE;
        internal ushort MFR_ON_OFF_CONFIG;
        internal ushort MFR_LOG_RIDX;
        internal ushort MFR_LOG_WIDX;
        internal byte RESERVED_8;
        internal byte PAGE;
        internal ushort MFR_CONFIG2;
        internal ushort MFR_GPIO_INV;
        internal byte OPERATION;
        internal byte WRITE_PROTECT;
        internal byte IOUT_OC_FAULT_RESPONSE;
        internal byte OT_FAULT_RESPONSE;
        internal byte VIN_OV_FAULT_RESPONSE;
        internal byte VIN_UV_FAULT_RESPONSE;
        internal ushort RESERVED_9;
        internal byte MFR_AVG_SEL;
        /// <summary>
        /// The odd offset 105 follows the single byte MFR_AVG_SEL at 104; RESERVED_10 at 111 brings
        /// the following words back to even offsets.
        /// </summary>
        internal ushort MFR_GPO_SEL_41;
        internal ushort MFR_GPO_SEL_85;
        internal ushort MFR_GPI_SEL;
        internal byte RESERVED_10;
        internal ushort RESERVED_11;
        internal ushort RESERVED_12;
        internal ushort RESERVED_13;
        internal ushort RESERVED_14;
        internal ushort RESERVED_15;
        internal ushort RESERVED_16;
        internal ushort RESERVED_17;
        /// <summary>
        /// CRC is the last word of the page, at offsets 126–127.
        /// </summary>
        internal ushort CRC;
    }
}
