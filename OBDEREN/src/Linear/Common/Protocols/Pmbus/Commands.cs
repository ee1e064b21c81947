/*
 * Each enum groups the command or register codes of one device or device family, and every member
 * value except NO_COMMAND fits in one byte. The enums hold only constants, so callers get the wire
 * code by casting a member to its number. The same code often appears in several enums under
 * different names. For example, 0xD4 is PMON_CONFIG_BYTE, PMON_CONFIG_WORD, MFR_PWM_MODE_LT7182S
 * and OBDEREN2978_MFR_PWRGD_EN, so a number's meaning depends on which enum it is read through.
 * Every enum keeps the default int base, and an explicit cast between two of them keeps the number
 * unchanged.
 */
namespace Linear.Common.Protocols.Pmbus
{
  /// <summary>
  /// Register addresses for the OBDEREN4283/4 hot-swap controllers. The underlying type is the default
  /// int, so every value here fits in one address byte except NO_COMMAND. The EE_ entries mirror
  /// the live registers at a fixed offset of 0xA0. For example, CONTROL 0x0a maps to EE_CONTROL
  /// 0xaa, and RTNS_MAX 0x46 maps to EE_RTNS_MAX 0xe6. Keep that offset when adding a mirrored
  /// register.
  /// </summary>
  public enum eObderen4284Command
  {
    /// <summary>
    /// SYSTEM_STATUS is 0, so it is also default(eObderen4284Command). An unassigned field or array
    /// slot of this type therefore reads as this register, not as NO_COMMAND.
    /// </summary>
    SYSTEM_STATUS_OBDEREN4283__SLASH__4 = 0x00,
    ADC_STATUS_OBDEREN4283__SLASH__4 = 0x01,
    INPUT_STATUS_OBDEREN4283__SLASH__4 = 0x02,
    FAULT_STATUS_OBDEREN4283__SLASH__4 = 0x03,
    FAULT_OBDEREN4283__SLASH__4 = 0x04,
    ADC_ALARM_LOG_OBDEREN4283__SLASH__4 = 0x05,
    CONTROL_OBDEREN4283__SLASH__4 = 0x0a,
    CONFIG_OBDEREN4283__SLASH__4 = 0x0d,
    PGIO_CONFIG_OBDEREN4283__SLASH__4 = 0x10,
    ADIO_CONFIG_OBDEREN4283__SLASH__4 = 0x12,
    ADC_SELECT_OBDEREN4283__SLASH__4 = 0x13,
    FAULT_ALERT_OBDEREN4283__SLASH__4 = 0x15,
    ADC_ALERT_OBDEREN4283__SLASH__4 = 0x16,
    /// <summary>
    /// The threshold registers come in MIN/MAX pairs that step by two, with the signals in the same
    /// order as the readings block at 0x41. For the signal at index i, MIN_TH is 0x1b + 2i. For
    /// example, DRAIN is index 12, so its MIN_TH is 0x1b + 24 = 0x33 and its MAX_TH is 0x34.
    /// </summary>
    SENSE_MIN_TH_OBDEREN4283__SLASH__4 = 0x1b,
    SENSE_MAX_TH_OBDEREN4283__SLASH__4 = 0x1c,
    RTNS_MIN_TH_OBDEREN4283__SLASH__4 = 0x1d,
    RTNS_MAX_TH_OBDEREN4283__SLASH__4 = 0x1e,
    POWER_MIN_TH_OBDEREN4283__SLASH__4 = 0x1f,
    POWER_MAX_TH_OBDEREN4283__SLASH__4 = 0x20,
    ADIN1_MIN_TH_OBDEREN4283__SLASH__4 = 0x21,
    ADIN1_MAX_TH_OBDEREN4283__SLASH__4 = 0x22,
    ADIN2_MIN_TH_OBDEREN4283__SLASH__4 = 0x23,
    ADIN2_MAX_TH_OBDEREN4283__SLASH__4 = 0x24,
    ADIN3_MIN_TH_OBDEREN4283__SLASH__4 = 0x25,
    ADIN3_MAX_TH_OBDEREN4283__SLASH__4 = 0x26,
    ADIN4_MIN_TH_OBDEREN4283__SLASH__4 = 0x27,
    ADIN4_MAX_TH_OBDEREN4283__SLASH__4 = 0x28,
    ADIO1_MIN_TH_OBDEREN4283__SLASH__4 = 0x29,
    ADIO1_MAX_TH_OBDEREN4283__SLASH__4 = 0x2a,
    ADIO2_MIN_TH_OBDEREN4283__SLASH__4 = 0x2b,
    ADIO2_MAX_TH_OBDEREN4283__SLASH__4 = 0x2c,
    ADIO3_MIN_TH_OBDEREN4283__SLASH__4 = 0x2d,
    ADIO3_MAX_TH_OBDEREN4283__SLASH__4 = 0x2e,
    ADIO4_MIN_TH_OBDEREN4283__SLASH__4 = 0x2f,
    ADIO4_MAX_TH_OBDEREN4283__SLASH__4 = 0x30,
    DRNS_MIN_TH_OBDEREN4283__SLASH__4 = 0x31,
    DRNS_MAX_TH_OBDEREN4283__SLASH__4 = 0x32,
    DRAIN_MIN_TH_OBDEREN4283__SLASH__4 = 0x33,
    DRAIN_MAX_TH_OBDEREN4283__SLASH__4 = 0x34,
    SENSE1_MIN_TH_OBDEREN4283__SLASH__4 = 0x35,
    SENSE1_MAX_TH_OBDEREN4283__SLASH__4 = 0x36,
    SENSE2_MIN_TH_OBDEREN4283__SLASH__4 = 0x37,
    SENSE2_MAX_TH_OBDEREN4283__SLASH__4 = 0x38,
    ADIN12_MIN_TH_OBDEREN4283__SLASH__4 = 0x39,
    ADIN12_MAX_TH_OBDEREN4283__SLASH__4 = 0x3a,
    ADIN34_MIN_TH_OBDEREN4283__SLASH__4 = 0x3b,
    ADIN34_MAX_TH_OBDEREN4283__SLASH__4 = 0x3c,
    ADIO12_MIN_TH_OBDEREN4283__SLASH__4 = 0x3d,
    ADIO12_MAX_TH_OBDEREN4283__SLASH__4 = 0x3e,
    ADIO34_MIN_TH_OBDEREN4283__SLASH__4 = 0x3f,
    ADIO34_MAX_TH_OBDEREN4283__SLASH__4 = 0x40,
    /// <summary>
    /// The readings come in value, MIN, MAX triples that step by three from 0x41 to 0x79, nineteen
    /// signals in all. The signal at index i has its value at 0x41 + 3i. For example, ADIN3 is
    /// index 5, giving 0x41 + 15 = 0x50, then 0x51 and 0x52. DRAIN at index 12 gives 0x41 + 36 =
    /// 0x65.
    /// </summary>
    SENSE_OBDEREN4283__SLASH__4 = 0x41,
    SENSE_MIN_OBDEREN4283__SLASH__4 = 0x42,
    SENSE_MAX_OBDEREN4283__SLASH__4 = 0x43,
    RTNS_OBDEREN4283__SLASH__4 = 0x44,
    RTNS_MIN_OBDEREN4283__SLASH__4 = 0x45,
    RTNS_MAX_OBDEREN4283__SLASH__4 = 0x46,
    POWER_OBDEREN4283__SLASH__4 = 0x47,
    POWER_MIN_OBDEREN4283__SLASH__4 = 0x48,
    POWER_MAX_OBDEREN4283__SLASH__4 = 0x49,
    ADIN1_OBDEREN4283__SLASH__4 = 0x4a,
    ADIN1_MIN_OBDEREN4283__SLASH__4 = 0x4b,
    ADIN1_MAX_OBDEREN4283__SLASH__4 = 0x4c,
    ADIN2_OBDEREN4283__SLASH__4 = 0x4d,
    ADIN2_MIN_OBDEREN4283__SLASH__4 = 0x4e,
    ADIN2_MAX_OBDEREN4283__SLASH__4 = 0x4f,
    ADIN3_OBDEREN4283__SLASH__4 = 0x50,
    ADIN3_MIN_OBDEREN4283__SLASH__4 = 0x51,
    ADIN3_MAX_OBDEREN4283__SLASH__4 = 0x52,
    ADIN4_OBDEREN4283__SLASH__4 = 0x53,
    ADIN4_MIN_OBDEREN4283__SLASH__4 = 0x54,
    ADIN4_MAX_OBDEREN4283__SLASH__4 = 0x55,
    ADIO1_OBDEREN4283__SLASH__4 = 0x56,
    ADIO1_MIN_OBDEREN4283__SLASH__4 = 0x57,
    ADIO1_MAX_OBDEREN4283__SLASH__4 = 0x58,
    ADIO2_OBDEREN4283__SLASH__4 = 0x59,
    ADIO2_MIN_OBDEREN4283__SLASH__4 = 0x5a,
    ADIO2_MAX_OBDEREN4283__SLASH__4 = 0x5b,
    ADIO3_OBDEREN4283__SLASH__4 = 0x5c,
    ADIO3_MIN_OBDEREN4283__SLASH__4 = 0x5d,
    ADIO3_MAX_OBDEREN4283__SLASH__4 = 0x5e,
    ADIO4_OBDEREN4283__SLASH__4 = 0x5f,
    ADIO4_MIN_OBDEREN4283__SLASH__4 = 0x60,
    ADIO4_MAX_OBDEREN4283__SLASH__4 = 0x61,
    DRNS_OBDEREN4283__SLASH__4 = 0x62,
    DRNS_MIN_OBDEREN4283__SLASH__4 = 0x63,
    DRNS_MAX_OBDEREN4283__SLASH__4 = 0x64,
    DRAIN_OBDEREN4283__SLASH__4 = 0x65,
    DRAIN_MIN_OBDEREN4283__SLASH__4 = 0x66,
    DRAIN_MAX_OBDEREN4283__SLASH__4 = 0x67,
    SENSE1_OBDEREN4283__SLASH__4 = 0x68,
    SENSE1_MIN_OBDEREN4283__SLASH__4 = 0x69,
    SENSE1_MAX_OBDEREN4283__SLASH__4 = 0x6a,
    SENSE2_OBDEREN4283__SLASH__4 = 0x6b,
    SENSE2_MIN_OBDEREN4283__SLASH__4 = 0x6c,
    SENSE2_MAX_OBDEREN4283__SLASH__4 = 0x6d,
    ADIN12_OBDEREN4283__SLASH__4 = 0x6e,
    ADIN12_MIN_OBDEREN4283__SLASH__4 = 0x6f,
    ADIN12_MAX_OBDEREN4283__SLASH__4 = 0x70,
    ADIN34_OBDEREN4283__SLASH__4 = 0x71,
    ADIN34_MIN_OBDEREN4283__SLASH__4 = 0x72,
    ADIN34_MAX_OBDEREN4283__SLASH__4 = 0x73,
    ADIO12_OBDEREN4283__SLASH__4 = 0x74,
    ADIO12_MIN_OBDEREN4283__SLASH__4 = 0x75,
    ADIO12_MAX_OBDEREN4283__SLASH__4 = 0x76,
    ADIO34_OBDEREN4283__SLASH__4 = 0x77,
    ADIO34_MIN_OBDEREN4283__SLASH__4 = 0x78,
    ADIO34_MAX_OBDEREN4283__SLASH__4 = 0x79,
    /// <summary>
    /// ENERGY at 0x7a is the last live reading. Codes 0x7b to 0x7f have no name, and TICK_COUNTER
    /// follows at 0x80.
    /// </summary>
    ENERGY_OBDEREN4283__SLASH__4 = 0x7a,
    TICK_COUNTER_OBDEREN4283__SLASH__4 = 0x80,
    METER_CONTROL_OBDEREN4283__SLASH__4 = 0x84,
    ADC_SNAPSHOT_OBDEREN4283__SLASH__4 = 0x85,
    FAULT_LOG_CONTROL_OBDEREN4283__SLASH__4 = 0x90,
    /// <summary>
    /// REBOOT lies inside the 0xA0 band but is not a mirror. Subtracting 0xA0 from 0xa2 gives 0x02,
    /// which is INPUT_STATUS, and no EE_ copy of that register is named.
    /// </summary>
    REBOOT_OBDEREN4283__SLASH__4 = 0xa2,
    EE_FAULT_OBDEREN4283__SLASH__4 = 0xa4,
    EE_ADC_ALARM_LOG_OBDEREN4283__SLASH__4 = 0xa5,
    EE_CONTROL_OBDEREN4283__SLASH__4 = 0xaa,
    EE_CONFIG_OBDEREN4283__SLASH__4 = 0xad,
    EE_PGIO_CONFIG_OBDEREN4283__SLASH__4 = 0xb0,
    EE_ADIO_CONFIG_OBDEREN4283__SLASH__4 = 0xb2,
    EE_ADC_SELECT_OBDEREN4283__SLASH__4 = 0xb3,
    EE_FAULT_ALERT_OBDEREN4283__SLASH__4 = 0xb5,
    EE_ADC_ALERT_OBDEREN4283__SLASH__4 = 0xb6,
    EE_SENSE_MIN_TH_OBDEREN4283__SLASH__4 = 0xbb,
    EE_SENSE_MAX_TH_OBDEREN4283__SLASH__4 = 0xbc,
    EE_RTNS_MIN_TH_OBDEREN4283__SLASH__4 = 0xbd,
    EE_RTNS_MAX_TH_OBDEREN4283__SLASH__4 = 0xbe,
    EE_POWER_MIN_TH_OBDEREN4283__SLASH__4 = 0xbf,
    EE_POWER_MAX_TH_OBDEREN4283__SLASH__4 = 0xc0,
    EE_ADIN1_MIN_TH_OBDEREN4283__SLASH__4 = 0xc1,
    EE_ADIN1_MAX_TH_OBDEREN4283__SLASH__4 = 0xc2,
    EE_ADIN2_MIN_TH_OBDEREN4283__SLASH__4 = 0xc3,
    EE_ADIN2_MAX_TH_OBDEREN4283__SLASH__4 = 0xc4,
    EE_ADIN3_MIN_TH_OBDEREN4283__SLASH__4 = 0xc5,
    EE_ADIN3_MAX_TH_OBDEREN4283__SLASH__4 = 0xc6,
    EE_ADIN4_MIN_TH_OBDEREN4283__SLASH__4 = 0xc7,
    EE_ADIN4_MAX_TH_OBDEREN4283__SLASH__4 = 0xc8,
    EE_ADIO1_MIN_TH_OBDEREN4283__SLASH__4 = 0xc9,
    EE_ADIO1_MAX_TH_OBDEREN4283__SLASH__4 = 0xca,
    EE_ADIO2_MIN_TH_OBDEREN4283__SLASH__4 = 0xcb,
    EE_ADIO2_MAX_TH_OBDEREN4283__SLASH__4 = 0xcc,
    EE_ADIO3_MIN_TH_OBDEREN4283__SLASH__4 = 0xcd,
    EE_ADIO3_MAX_TH_OBDEREN4283__SLASH__4 = 0xce,
    EE_ADIO4_MIN_TH_OBDEREN4283__SLASH__4 = 0xcf,
    EE_ADIO4_MAX_TH_OBDEREN4283__SLASH__4 = 0xd0,
    EE_DRNS_MIN_TH_OBDEREN4283__SLASH__4 = 0xd1,
    EE_DRNS_MAX_TH_OBDEREN4283__SLASH__4 = 0xd2,
    EE_DRAIN_MIN_TH_OBDEREN4283__SLASH__4 = 0xd3,
    EE_DRAIN_MAX_TH_OBDEREN4283__SLASH__4 = 0xd4,
    EE_SENSE1_MIN_TH_OBDEREN4283__SLASH__4 = 0xd5,
    EE_SENSE1_MAX_TH_OBDEREN4283__SLASH__4 = 0xd6,
    EE_SENSE2_MIN_TH_OBDEREN4283__SLASH__4 = 0xd7,
    EE_SENSE2_MAX_TH_OBDEREN4283__SLASH__4 = 0xd8,
    EE_ADIN12_MIN_TH_OBDEREN4283__SLASH__4 = 0xd9,
    EE_ADIN12_MAX_TH_OBDEREN4283__SLASH__4 = 0xda,
    EE_ADIN34_MIN_TH_OBDEREN4283__SLASH__4 = 0xdb,
    EE_ADIN34_MAX_TH_OBDEREN4283__SLASH__4 = 0xdc,
    EE_ADIO12_MIN_TH_OBDEREN4283__SLASH__4 = 0xdd,
    EE_ADIO12_MAX_TH_OBDEREN4283__SLASH__4 = 0xde,
    EE_ADIO34_MIN_TH_OBDEREN4283__SLASH__4 = 0xdf,
    EE_ADIO34_MAX_TH_OBDEREN4283__SLASH__4 = 0xe0,
    /// <summary>
    /// The EE_ copies of the live readings run only from SENSE through RTNS_MAX. POWER and
    /// POWER_MIN (0x47 and 0x48) would map to 0xe7 and 0xe8, and those two codes stay unnamed.
    /// </summary>
    EE_SENSE_OBDEREN4283__SLASH__4 = 0xe1,
    EE_SENSE_MIN_OBDEREN4283__SLASH__4 = 0xe2,
    EE_SENSE_MAX_OBDEREN4283__SLASH__4 = 0xe3,
    EE_RTNS_OBDEREN4283__SLASH__4 = 0xe4,
    EE_RTNS_MIN_OBDEREN4283__SLASH__4 = 0xe5,
    EE_RTNS_MAX_OBDEREN4283__SLASH__4 = 0xe6,
    /// <summary>
    /// The scratch registers from 0xe9 to 0xef have no live counterpart. Subtracting 0xA0 from 0xe9
    /// gives 0x49, which is POWER_MAX, so the offset rule does not apply to them.
    /// </summary>
    EE_SCRATCH_0_OBDEREN4283__SLASH__4 = 0xe9,
    EE_SCRATCH_1_OBDEREN4283__SLASH__4 = 0xea,
    EE_SCRATCH_2_OBDEREN4283__SLASH__4 = 0xeb,
    EE_SCRATCH_3_OBDEREN4283__SLASH__4 = 0xec,
    EE_SCRATCH_4_OBDEREN4283__SLASH__4 = 0xed,
    EE_SCRATCH_5_OBDEREN4283__SLASH__4 = 0xee,
    EE_SCRATCH_6_OBDEREN4283__SLASH__4 = 0xef,
    /// <summary>
    /// This is the only EE_ entry with a live namesake that does not sit 0xA0 above it. It is 0x60
    /// above FAULT_LOG_CONTROL at 0x90, because 0x90 + 0xA0 = 0x130 would not fit in one byte.
    /// </summary>
    EE_FAULT_LOG_CONTROL_OBDEREN4283__SLASH__4 = 0xf0,

    // only for software library use, no true command value
    NO_COMMAND         = 0xffff,
  };

  /// <summary>
  /// Four registers, 0x00 to 0x03. The OBDEREN4306 enum below uses the same values, so a raw byte alone
  /// cannot tell which of the two devices it belongs to.
  /// </summary>
  public enum eObderen4305Command
  {
    /// <summary>
    /// REG0 is 0 and is therefore the default value of this enum type.
    /// </summary>
    REG0_OBDEREN4305 = 0x00,
    REG1_OBDEREN4305 = 0x01,
    REG2_OBDEREN4305 = 0x02,
    REG3_OBDEREN4305 = 0x03,
  };


  /// <summary>
  /// This is a separate type from eObderen4305Command, so a value of one needs an explicit cast to
  /// be used as the other. The cast keeps the number, which turns REG2_OBDEREN4305 into
  /// REG2_OBDEREN4306.
  /// </summary>
  public enum eObderen4306Command
  {
    REG0_OBDEREN4306 = 0x00,
    REG1_OBDEREN4306 = 0x01,
    REG2_OBDEREN4306 = 0x02,
    REG3_OBDEREN4306 = 0x03,
  };

  /// <summary>
  /// Register addresses for the OBDEREN9899. Values 0x06 to 0x3f have no name here.
  /// </summary>
  public enum eObderen9899Command
  {
    /// <summary>
    /// STATUS is written as 0x0 and is the default value of this enum type, so an uninitialised
    /// variable of the type names this register.
    /// </summary>
    STATUS_OBDEREN9899 = 0x0,
    CONTROL_OBDEREN9899 = 0x01,
    CONFIG_OBDEREN9899 = 0x02,
    INERTIA_OBDEREN9899 = 0x03,
    RIPPLE_ALT_OBDEREN9899 = 0x04,
    RIPPLE_OBDEREN9899 = 0x05,

    // This Page is 7 bits wide.
    ASCNT_HIST_OBDEREN9899 = 0x40,
  };

  /// <summary>
  /// Manufacturer-specific commands used under the DRAVELIO suffix. OPERATION at 0x01 and POWER_MODE
  /// at 0x34 share their codes with standard PMBus commands, while the rest fall in the 0xc4 to
  /// 0xfc manufacturer range.
  /// </summary>
  public enum ePmBusMfrDravelioCommand
  {
    /// <summary>
    /// OPERATION has the same code, 0x01, as OPERATION_ADM127X in ePmBusMfrAdm127XCommand.
    /// </summary>
    OPERATION_DRAVELIO = 0x01,
    POWER_MODE_DRAVELIO = 0x34,
    /// <summary>
    /// READ_EIN and READ_EOUT at 0x86 and 0x87 lie below the 0xc4 manufacturer block, next to the
    /// standard read range.
    /// </summary>
    READ_EIN_DRAVELIO = 0x86,
    READ_EOUT_DRAVELIO = 0x87,
    MFR_USER_TRIM_DRAVELIO = 0xc4,
    MFR_HEALTH_DRAVELIO = 0xc5,
    MFR_READ_HEALTH_DRAVELIO = 0xc6,
    MFR_DEBUG_DRAVELIO = 0xc7,
    MFR_READ_DEBUG_DRAVELIO = 0xc8,
    MFR_STATUS_DIAG_DRAVELIO = 0xcf,
    MFR_CONFIG_DRAVELIO = 0xd0,
    MFR_CONFIG_ALL_DRAVELIO = 0xd1,
    MFR_CONFIG2_DRAVELIO = 0xd2,
    MFR_PWM_CONFIG_DRAVELIO = 0xd4,
    MFR_PHASE_CONFIG_DRAVELIO = 0xd5,
    MFR_ENABLE_DRAVELIO = 0xd8,
    MFR_SVID_DRAVELIO = 0xd9,
    MFR_EXTRA_ID_DRAVELIO = 0xda,
    MFR_READ_QIN_DRAVELIO = 0xde,
    MFR_READ_QOUT_DRAVELIO = 0xdf,
    MFR_VSYS_SCALE_DRAVELIO = 0xe9,
    MFR_EVENT_LOG_CONTROL_DRAVELIO = 0xea,
    MFR_EVENT_LOG_CONFIG_DRAVELIO = 0xec,
    MFR_EVENT_LOG_INFO_DRAVELIO = 0xed,
    MFR_COMMON_DRAVELIO = 0xef,
    MFR_INFO_DRAVELIO = 0xf0,
    MFR_INFO_ALL_DRAVELIO = 0xf1,
    MFR_STATUS_ALL_DRAVELIO = 0xf2,
    MFR_FIRST_FAULT_DRAVELIO = 0xf3,
    MFR_PASSWORD_DRAVELIO = 0xf5,
    MFR_LOCK_FUSE_DRAVELIO = 0xf6,
    MFR_CMD_MASK_DRAVELIO = 0xf7,
    MFR_TELEMETRY_DRAVELIO = 0xfb,
    MFR_TELEMETRY_ALL_DRAVELIO = 0xfc,
  };

  /// <summary>
  /// All four codes here also appear in ePmBusMfrAdm127XCommand: 0x42, 0x43, 0x88 and 0x8B. The
  /// members are not in ascending order, since READ_VOUT_DIRECT at 0x8b comes before
  /// READ_VIN_DIRECT at 0x88.
  /// </summary>
  public enum ePmBusMfrAdm1272Command
  {
    VOUT_OV_WARN_LIMIT_ADM1272 = 0x42,
    VOUT_UV_WARN_LIMIT_ADM1272 = 0x43,
    READ_VOUT_DIRECT_ADM1272 = 0x8b,
    READ_VIN_DIRECT_ADM1272 = 0x88,
  };

  public enum ePmBusMfrAdm1275_6Command
  {
    /// <summary>
    /// PMON_CONFIG_BYTE and DEVICE_CONFIG_BYTE use the same codes, 0xd4 and 0xd8, as
    /// PMON_CONFIG_WORD and DEVICE_CONFIG_WORD in ePmBusMfrAdm127XCommand. A raw code alone cannot
    /// tell these names apart.
    /// </summary>
    PMON_CONFIG_BYTE = 0xd4,
    /// <summary>
    /// In ePmBusMfrAdm127XCommand the same code, 0xd7, is PEAK_TEMP_ADM127X, so this meaning holds
    /// only when the value is read as ePmBusMfrAdm1275_6Command.
    /// </summary>
    IOUT_WARN2_LIMIT_ADM127X = 0xd7,
    DEVICE_CONFIG_BYTE = 0xd8,
  };

  public enum ePmBusMfrAdm127XCommand
  {
    /// <summary>
    /// Most members carry the ADM127X suffix, but RESTART_TIME, PMON_CONTROL, PMON_CONFIG_WORD,
    /// ALERT1_CONFIG, ALERT2_CONFIG, DEVICE_CONFIG_WORD, the HYSTERESIS and STATUS entries and
    /// STRT_UP_IOUT_LIM do not. A search by suffix will miss them.
    /// </summary>
    OPERATION_ADM127X                = 0x01,
    VOUT_OV_WARN_LIMIT_ADM127X       = 0x42,
    VOUT_UV_WARN_LIMIT_ADM127X       = 0x43,
    IOUT_OC_WARN_LIMIT_ADM127X       = 0x4A,
    OT_FAULT_LIMIT_ADM127X           = 0x4F,
    OT_WARN_LIMIT_ADM127X            = 0x51,
    UT_WARN_LIMIT_ADM127X            = 0x52,
    VIN_OV_WARN_LIMIT_ADM127X        = 0x57,
    VIN_UV_WARN_LIMIT_ADM127X        = 0x58,
    PIN_OP_WARN_LIMIT_ADM127X        = 0x6B,
    STATUS_MFR_SPECIFIC_ADM127X      = 0x80,
    READ_VIN_ADM127X                 = 0x88,
    READ_VOUT_ADM127X                = 0x8B,
    READ_IOUT_ADM127X                = 0x8C,
    READ_TEMP1_ADM127X               = 0x8D,
    READ_PIN_ADM127X                 = 0x97,
    RESTART_TIME                     = 0xCC,
    PEAK_IOUT_ADM127X                = 0xD0,
    PEAK_VIN_ADM127X                 = 0xD1,
    PEAK_VOUT_ADM127X                = 0xD2,
    PMON_CONTROL                     = 0xD3,
    PMON_CONFIG_WORD                 = 0xD4, // Block Write and Read
    ALERT1_CONFIG                    = 0xD5, // Block Write and Read
    ALERT2_CONFIG                    = 0xD6, // Block Write and Read
    PEAK_TEMP_ADM127X                = 0xD7,
    DEVICE_CONFIG_WORD               = 0xD8, // Block Write and Read
    PEAK_PIN_ADM127X                 = 0xDA,
    READ_PIN_EXT_ADM127X             = 0xDB,
    READ_EIN_EXT_ADM127X             = 0xDC,
    HYSTERESIS_LOW                   = 0xF2,
    HYSTERESIS_HIGH                  = 0xF3,
    /// <summary>
    /// HYSTERESIS_LOW, HYSTERESIS_HIGH and STATUS_HYSTERESIS at 0xF2 to 0xF4 use the same codes as
    /// the three MFR_HYSTERESIS members of ePmBusMfrLT4201Command.
    /// </summary>
    STATUS_HYSTERESIS                = 0xF4,
    STATUS_GPIO                      = 0xF5,
    STRT_UP_IOUT_LIM                 = 0xF6,
  };

  public enum ePmBusMfrLT4201Command
  {
    /// <summary>
    /// Values rise strictly from 0x80 to 0xFD. A new member can be placed by value, and a clash
    /// with an existing code is easy to spot.
    /// </summary>
    STATUS_MFR_SPECIFIC_LT4201 = 0x80,
    MFR_INFO_LT4201 = 0xB6,
    MFR_EE_UNLOCK_LT4201 = 0xBD,
    MFR_EE_ERASE_LT4201 = 0xBE,
    MFR_EE_DATA_LT4201 = 0xBF,
    MFR_PEAK_IOUT_LT4201 = 0xC4,
    MFR_PEAK_VIN_LT4201 = 0xC5,
    MFR_PEAK_VOUT_LT4201 = 0xC6,
    MFR_PEAK_PIN_LT4201 = 0xC7,
    MFR_PEAK_TEMP_1_LT4201 = 0xC8,
    MFR_PEAK_TEMP_2_LT4201 = 0xC9,
    MFR_READ_PIN_EXT_LT4201 = 0xCA,
    MFR_READ_EIN_EXT_LT4201 = 0xCB,
    MFR_READ_GPIO1_LT4201 = 0xCC,
    MFR_READ_GPIO2_LT4201 = 0xCD,
    MFR_OT2_FAULT_LIMIT_LT4201 = 0xCE,
    MFR_OT2_WARN_LIMIT_LT4201 = 0xCF,
    MFR_DEVICE_CONFIG_1_LT4201 = 0xD1,
    MFR_DEVICE_CONFIG_2_LT4201 = 0xD2,
    MFR_ADC_CONTROL_LT4201 = 0xD9,
    MFR_ADC_CONFIG_LT4201 = 0xDA,
    MFR_GPIO_CONFIG_LT4201 = 0xDB,
    MFR_PGD_IPU_CONFIG_LT4201 = 0xDC,
    MFR_SMBALERT_CONFIG_LT4201 = 0xDD,
    MFR_AUXALERT1_CONFIG_LT4201 = 0xDE,
    MFR_AUXALERT2_CONFIG_LT4201 = 0xDF,
    MFR_SYSTEM_STATUS_LT4201 = 0xE0,
    MFR_CLEAR_PEAKS_LT4201 = 0xE3,
    MFR_PADS_LIVE_STATUS_LT4201 = 0xE5,
    /// <summary>
    /// TM_UNLOCK1, MFR_SPECIAL_ID and TM_UNLOCK2 take the consecutive codes 0xE6, 0xE7 and 0xE8,
    /// followed by SC_UNLOCK at 0xE9.
    /// </summary>
    TM_UNLOCK1_LT4201 = 0xE6,
    MFR_SPECIAL_ID_LT4201 = 0xE7,
    TM_UNLOCK2_LT4201 = 0xE8,
    SC_UNLOCK_LT4201 = 0xE9,
    MFR_FAULT_LOG_STORE_LT4201 = 0xEA,
    MFR_FAULT_LOG_CLEAR_LT4201 = 0xEC,
    MFR_FAULT_LOG_READ_LT4201 = 0xEE,
    MFR_COMMON_LT4201 = 0xEF,
    MFR_COMPARE_USER_ALL_LT4201 = 0xF0,
    MFR_SD_CAUSE_LT4201 = 0xF1,
    MFR_HYSTERESIS_LOW_LT4201 = 0xF2,
    MFR_HYSTERESIS_HIGH_LT4201 = 0xF3,
    MFR_HYSTERESIS_STATUS_LT4201 = 0xF4,
    MFR_EEPROM_OPERATION_LT4201 = 0xFA,
    MFR_EEPROM_STATUS_LT4201 = 0xFB,
    MFR_ON_OFF_CONFIG_LT4201 = 0xFC,
    MFR_REBOOT_CONTROL_LT4201 = 0xFD,
  };

  public enum ePmBusMfrLt3074Command
  {
    /// <summary>
    /// Values rise strictly from 0xAE to 0xF5. Codes 0xC5 and 0xF3 are unnamed.
    /// </summary>
    IC_DEVICE_REV_LT3074 = 0xAE,
    MFR_MARGIN_LT3074 = 0xC4,
    MFR_READ_VBIAS_LT3074 = 0xC6,
    MFR_BIAS_OV_WARN_LIMIT_LT3074 = 0xC7,
    MFR_BIAS_UV_WARN_LIMIT_LT3074 = 0xC8,
    MFR_IOUT_MIN_WARN_LIMIT_LT3074 = 0xC9,
    KEYCODE_LT3074 = 0xF0,
    TESTMODE_LT3074 = 0xF1,
    READ_ADC_LT3074 = 0xF2,
    MFR_ADC_GAIN_TRIM_LT3074 = 0xF4,
    MFR_DEFAULT_CONFIG_LT3074 = 0xF5,
  };
  public enum ePmBusMfrLt717xCommand
  {
    /// <summary>
    /// This member has no LT717X suffix, unlike the rest of the enum.
    /// </summary>
    MFR_NVM_USER_WRITES_REMAINING = 0xBE,
    /// <summary>
    /// The codes 0xD0, 0xD1, 0xD4, 0xD8, 0xE5, 0xF5, 0xF7 and 0xFC also appear in
    /// ePmBusMfrLt7182SCommand under LT7182S-style names, so both enums give a raw byte the same
    /// reading at those points.
    /// </summary>
    MFR_CHAN_CONFIG_LT717X = 0xD0,
    MFR_CONFIG_ALL_LT717X = 0xD1,
    MFR_READ_ASEL_LT717X = 0xD3,
    MFR_PWM_MODE_LT717X = 0xD4,
    MFR_ADC_CONTROL_LT717X = 0xD8,
    MFR_READ_PWM_CFG_LT717X = 0xE0,
    MFR_READ_VOUT_CFG_LT717X = 0xE1,
    MFR_PADS_LT717X =  0xE5,
    MFR_PWM_PHASE_LT717X = 0xF5,
    MFR_PIN_CONFIG_STATUS_LT717X = 0xF7,
    MFR_NVM_USER_WP_LT717X = 0xFC,
  };

  public enum ePmBusMfrLt7182SCommand
  {
    /// <summary>
    /// Two members here carry the generic OBDEREN suffix instead of LT7182S, so a search by device
    /// suffix will miss them.
    /// </summary>
    MFR_READ_EXTVCC_OBDEREN = 0xCD,
    MFR_READ_ITH_OBDEREN = 0xCE,
    /// <summary>
    /// This member carries the LT718X suffix rather than LT7182S.
    /// </summary>
    MFR_CHAN_CONFIG_LT718X = 0xD0,
    MFR_CONFIG_ALL_LT7182S = 0xD1,
    MFR_PWM_MODE_LT7182S = 0xD4,
    MFR_ADC_CONTROL_LT7182S = 0xD8,
    MFR_PADS_LT7182S =  0xE5,
    /// <summary>
    /// The two fault-log timestamp members use the consecutive codes 0xE8 and 0xE9.
    /// </summary>
    MFR_FAULT_LOG_TIMESTAMP_MSBS_LT7182S = 0xE8,
    MFR_FAULT_LOG_TIMESTAMP_LSBS_LT7182S = 0xE9,
    MFR_PWM_PHASE_LT7182S = 0xF5,
    MFR_PIN_CONFIG_STATUS_LT7182S = 0xF7,
    /// <summary>
    /// This member also carries the generic OBDEREN suffix. The same code, 0xFB, is
    /// MFR_READ_VOUT_MIN_LT8665S and MFR_VOUT_MIN_OBDEREN in other enums.
    /// </summary>
    MFR_DISABLE_OUTPUT_OBDEREN=0xFB,
    MFR_EE_USER_WP_LT7182S = 0xFC,
  };

  public enum ePmBusMfrLt7184SCommand
  {
    /// <summary>
    /// This is the only member, and its code matches MFR_PWM_MODE in the LT7182S and LT717X enums.
    /// </summary>
    MFR_PWM_MODE_LT7184S = 0xD4,
  }

  public enum ePmBusMfrLt71XXSCommand
  {
    /// <summary>
    /// The six codes here do not repeat within the enum. 0xd2 is also MFR_ALERT_MASKING_LT8665S,
    /// MFR_FAULTB0_PROPAGATE_OBDEREN2974 and OBDEREN2978_MFR_FAULTBz0_PROPAGATE elsewhere.
    /// </summary>
    MFR_FAULT_PROPAGATE_LT71XXS  = 0xd2,

    MFR_DISCHARGE_THRESHOLD_LT71XXS = 0xe4,
    MFR_CHANNEL_STATE_LT71XXS       = 0xf1,
    MFR_PGOOD_DELAY_LT71XXS         = 0xf2,
    MFR_NOT_PGOOD_DELAY_LT71XXS     = 0xf3,
    MFR_SYNC_CONFIG_LT71XXS         = 0xf6,
  }

  public enum ePmBusMfrLt8665SCommand
  {
    /// <summary>
    /// VOUT_MIN and INTERLEAVE at 0x2B and 0x37 sit in the low command range, apart from the MFR
    /// members that start at 0xB5.
    /// </summary>
    VOUT_MIN_LT8665S = 0x2B,
    INTERLEAVE_LT8665S =  0x37,
    /// <summary>
    /// 0xB5 is also MFR_FIRST_FAULT in ePmBusMfrObderen2972Command.
    /// </summary>
    MFR_FIRST_FAULT_ID_LT8665S = 0xB5,

    MFR_READ_IIN_MAX_LT8665S = 0xC4,

    MFR_CHAN_CONFIG_LT8665S = 0xD0,
    MFR_CONFIG_ALL_LT8665S = 0xD1,
    MFR_ALERT_MASKING_LT8665S = 0xD2,
    MFR_READ_IOUT_MAX_LT8665S = 0xD7,  //Read-back of I_TRIP_SET reading at time of peaking (reset by writing any value to the register).
    MFR_READ_VOUT_MAX_LT8665S = 0xDD,
    MFR_READ_VIN_MAX_LT8665S = 0xDE,
    MFR_READ_TEMP1_MAX_LT8665S = 0xDF,
    /// <summary>
    /// MFR_READ_VOUT_MIN is the only member here above 0xDF.
    /// </summary>
    MFR_READ_VOUT_MIN_LT8665S = 0xFB,
  };

  public enum ePmBusMfrObderen2972Command
  {
    /// <summary>
    /// 0xB5 matches MFR_FIRST_FAULT_ID_LT8665S.
    /// </summary>
    MFR_FIRST_FAULT = 0xB5,
    /// <summary>
    /// MFR_PG and MFR_PG_CONFIG both equal 0xCB. Two switch case labels that name both would be
    /// duplicate constants and fail to compile. Converting 0xCB to a name, as ToString or
    /// Enum.GetName do, may give either member.
    /// </summary>
    MFR_PG = 0xCB,
    MFR_PG_CONFIG = 0xCB,
    MFR_CLEAR_ENERGY = 0xCC,
    MFR_DAC_STARTUP_OBDEREN = 0xCD,
    MFR_PG_GPO = 0xCE,
    MFR_PADS_OBDEREN2972 = 0xE5
  };

  public enum ePmBusMfrObderen2974Command
  {
    /// <summary>
    /// The members are not in value order: 0xF6 falls between 0xD8 and 0xD0, and 0xD0 to 0xD3 come
    /// after 0xD8. No code repeats within the enum.
    /// </summary>
    MFR_T_SELF_HEAT = 0xB8,
    MFR_IOUT_CAL_GAIN_TAU_INV = 0xB9,
    MFR_IOUT_CAL_GAIN_THETA = 0xBA,
    MFR_READ_IOUT_OBDEREN2974 = 0xBB,
    MFR_PWRGD_EN_OBDEREN2974 = 0xD4,
    MFR_IOUT_PEAK_OBDEREN2974 = 0xD7,
    MFR_IOUT_MIN_OBDEREN = 0xD8,
    MFR_IOUT_CAL_GAIN_TC = 0xF6,
    MFR_CONFIG_OBDEREN2974 = 0xD0,
    MFR_CONFIG_ALL_OBDEREN2974 = 0xD1,
    MFR_FAULTB0_PROPAGATE_OBDEREN2974 = 0xD2,
    MFR_FAULTB1_PROPAGATE_OBDEREN2974 = 0xD3,
    MFR_FAULTB0_RESPONSE_OBDEREN2974 = 0xD5,
    MFR_FAULTB1_RESPONSE_OBDEREN2974 = 0xD6,
    MFR_CONFIG2_OBDEREN2974 = 0xD9,
    MFR_CONFIG3_OBDEREN2974 = 0xDA,
    /// <summary>
    /// 0xE4 and 0xE5 use the same codes as MFR_PAGE_FF_MASK_OBDEREN2978 and
    /// MFR_STATUS_PADS_OBDEREN2978.
    /// </summary>
    MFR_PAGE_FF_MASK_OBDEREN2974 = 0xE4,
    MFR_PADS_OBDEREN2974 = 0xE5,
    /// <summary>
    /// In ePmBusMfrObderen2978Command the codes 0xF7 to 0xFA are the four spare members. Here they
    /// carry retry, temperature and sense meanings.
    /// </summary>
    MFR_RETRY_COUNT_OBDEREN = 0xF7,
    MFR_TEMP_1_GAIN_ADJUST_OBDEREN2974 = 0xF8,
    MFR_EXTERNAL_TEMP_1_ADC_OFF_OBDEREN2974 = 0xF9,
    MFR_IOUT_SENSE_VOLTAGE_OBDEREN2974 = 0xFA,
  };

  public enum ePmBusMfrObderen2975Command
  {
    /// <summary>
    /// 0xC0 is MFR_EIN here but MFR_COMMAND_PLUS_OBDEREN2977 in the next enum. Code 0xC2 has no
    /// name in this enum.
    /// </summary>
    MFR_EIN = 0xC0,
    MFR_EIN_CONFIG = 0xC1,
    MFR_IIN_CAL_GAIN_TC = 0xC3,
    MFR_IIN_PEAK = 0xC4,
    MFR_IIN_MIN = 0xC5,
    MFR_PIN_PEAK = 0xC6,
    MFR_PIN_MIN = 0xC7,
    MFR_COMMAND_PLUS_OBDEREN2975 = 0xC8,
    MFR_DATA_PLUS0_OBDEREN2975 = 0xC9,
    MFR_DATA_PLUS1_OBDEREN2975 = 0xCA,
    /// <summary>
    /// MFR_IIN_CAL_GAIN at 0xE8 is the only member above 0xCA.
    /// </summary>
    MFR_IIN_CAL_GAIN = 0xE8,
  };

  /// <summary>
  /// COMMAND_PLUS and DATA_PLUS sit at 0xC0 to 0xC2 here but at 0xC8 to 0xCA in the OBDEREN2975 enum,
  /// so the same name pattern does not imply the same code.
  /// </summary>
  public enum ePmBusMfrObderen2977Command
  {
    /// <summary>
    /// This member uses the shared OBDEREN297X suffix, while the other members name OBDEREN2977.
    /// </summary>
    MFR_STATUS_2_OBDEREN297X = 0xB7,
    MFR_COMMAND_PLUS_OBDEREN2977 = 0xC0,
    MFR_DATA_PLUS0_OBDEREN2977 = 0xC1,
    MFR_DATA_PLUS1_OBDEREN2977 = 0xC2,
    MFR_TELEMETRY_OBDEREN2977 = 0xCF
  };

  public enum ePmBusMfrObderen2978Command
  {
    /// <summary>
    /// Names mix two forms, with OBDEREN2978 as a prefix on some members and a suffix or the
    /// generic OBDEREN on others. Values 0xD0 to 0xDE run without a gap.
    /// </summary>
    OBDEREN2978_MFR_CONFIG = 0xD0,
    OBDEREN2978_MFR_CONFIG_ALL = 0xD1,
    OBDEREN2978_MFR_FAULTBz0_PROPAGATE = 0xD2,
    OBDEREN2978_MFR_FAULTBz1_PROPAGATE = 0xD3,
    OBDEREN2978_MFR_PWRGD_EN = 0xD4,
    OBDEREN2978_MFR_FAULTB00_RESPONSE = 0xD5,
    OBDEREN2978_MFR_FAULTB01_RESPONSE = 0xD6,
    OBDEREN2978_MFR_FAULTB10_RESPONSE = 0xD7,
    OBDEREN2978_MFR_FAULTB11_RESPONSE = 0xD8,
    OBDEREN2978_MFR_VINEN_OV_FAULT_RESPONSE = 0xD9,
    OBDEREN2978_MFR_VINEN_UV_FAULT_RESPONSE = 0xDA,
    MFR_RETRY_DELAY_OBDEREN = 0xDB,
    MFR_RESTART_DELAY_OBDEREN = 0xDC,
    MFR_VOUT_PEAK_OBDEREN = 0xDD,
    OBDEREN2978_MFR_VIN_PEAK = 0xDE,
    /// <summary>
    /// Code 0xDF has no name, so the block resumes at 0xE0 and runs to 0xEE without a gap.
    /// </summary>
    MFR_DAC_OBDEREN = 0xE0,
    MFR_POWERGOOD_ASSERTION_DELAY_OBDEREN = 0xE1,
    MFR_WATCHDOG_T_FIRST_OBDEREN = 0xE2,
    MFR_WATCHDOG_T_OBDEREN = 0xE3,
    MFR_PAGE_FF_MASK_OBDEREN2978 = 0xE4,
    MFR_STATUS_PADS_OBDEREN2978 = 0xE5,
    MFR_I2C_BASE_ADDRESS_OBDEREN = 0xE6,
    MFR_SPECIAL_ID_OBDEREN = 0xE7,
    MFR_SPECIAL_LOT_OBDEREN = 0xE8,
    MFR_VOUT_DISCHARGE_THRESHOLD_OBDEREN = 0xE9,
    MFR_FAULT_LOG_STORE_OBDEREN2978 = 0xEA,
    MFR_FAULT_LOG_RESTORE_OBDEREN2978 = 0xEB,
    MFR_FAULT_LOG_CLEAR_OBDEREN2978 = 0xEC,
    MFR_FAULT_LOG_STATUS_OBDEREN = 0xED,
    MFR_FAULT_LOG_READ_OBDEREN2978 = 0xEE,
    /// <summary>
    /// The min members at 0xFB to 0xFD are listed before the spares at 0xF7 to 0xFA, so the member
    /// order is not the value order.
    /// </summary>
    MFR_VOUT_MIN_OBDEREN = 0xFB,
    MFR_VIN_MIN_OBDEREN = 0xFC,
    MFR_TEMPERATURE_MIN_OBDEREN = 0xFD,

    /// <summary>
    /// The four spares fill 0xF7 to 0xFA, which leaves 0xEF to 0xF6 unnamed in this enum.
    /// </summary>
    MFR_SPARE0_OBDEREN2978 = 0xF7,
    MFR_SPARE1_OBDEREN2978 = 0xF8,
    MFR_SPARE2_OBDEREN2978 = 0xF9,
    MFR_SPARE3_OBDEREN2978 = 0xFA
  };

  public enum ePmBusMfrObderen3815Command
  {
    /// <summary>
    /// The MFR_VOUT members are not in value order: COMMAND is 0xE8, MARGIN_HIGH is 0xE5 and
    /// MARGIN_LOW is 0xED.
    /// </summary>
    MFR_VOUT_COMMAND_OBDEREN3815 = 0xE8,
    MFR_VOUT_MARGIN_HIGH_OBDEREN3815 = 0xE5,
    MFR_VOUT_MARGIN_LOW_OBDEREN3815 = 0xED,
    /// <summary>
    /// The READ_*_DIRECT codes use the same values as READ_VIN, READ_VOUT, READ_IOUT and READ_TEMP1
    /// in ePmBusMfrAdm127XCommand, with READ_IIN added at 0x89.
    /// </summary>
    READ_IOUT_DIRECT_OBDEREN3815 = 0x8C,
    READ_VIN_DIRECT_OBDEREN3815 = 0x88,
    READ_VOUT_DIRECT_OBDEREN3815 = 0x8B,
    READ_TEMPERATURE_1_DIRECT_OBDEREN3815 = 0x8D,
    READ_IIN_DIRECT_OBDEREN3815 = 0x89,
    /// <summary>
    /// The peak codes overlap other enums. 0xDD and 0xDE are the VOUT and VIN peaks in
    /// ePmBusMfrObderen2978Command, and 0xD7 is MFR_IOUT_PEAK_OBDEREN2974.
    /// </summary>
    MFR_VOUT_PEAK_DIRECT_OBDEREN3815 = 0xDD,
    MFR_IOUT_PEAK_DIRECT_OBDEREN3815 = 0xD7,
    MFR_IIN_PEAK_DIRECT_OBDEREN3815 = 0xE1,
    MFR_TEMPERATURE_1_PEAK_DIRECT_OBDEREN3815 = 0xDF,
    MFR_VIN_PEAK_DIRECT_OBDEREN3815 = 0xDE,
  };

}
