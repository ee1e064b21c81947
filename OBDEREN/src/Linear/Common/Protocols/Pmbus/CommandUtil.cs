/*
 * Translates a chip command value into its EE_ counterpart through two static GetEECommand
 * overloads, one per chip command enum. Each overload is a single switch whose cases return
 * directly. The class keeps no fields, so the result depends only on the argument, and calls need
 * no particular order. A value the switch lists yields its paired entry, and every value the
 * switch does not list yields NO_COMMAND, including an integer cast to the enum that names no
 * member. Both methods carry NoInlining, which keeps the JIT from copying their bodies into
 * callers, so each call stays a separate call frame.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace Linear.Common.Protocols.Pmbus
{
  /// <summary>
  /// Maps a working-register command to the command for the same setting in non-volatile memory.
  /// There is one overload per chip command enum. Both return NO_COMMAND when a value has no
  /// non-volatile counterpart, so callers must test for NO_COMMAND before using the result.
  /// </summary>
  public class CommandUtil
  {
    //------------------------
    // Important note:
    //   To not inline each of these functions we need the attribute.
    //------------------------
    [System.Runtime.CompilerServices.MethodImplAttribute(MethodImplOptions.NoInlining)]
    public static eObderen4282Command GetEECommand(eObderen4282Command ramCmd)
    {
      // Each case pairs a register with the EE_ entry of the same name. An enum value with no case
      // here, including EE_ values and NO_COMMAND itself, drops to the default.
      switch (ramCmd)
      {
        // Each case returns at once, so no case falls through into the next and the order of the
        // cases has no effect on the result; for example ALERT gives EE_ALERT no matter where its
        // case sits.
        case eObderen4282Command.ALERT_OBDEREN4281__SLASH__2:
          return eObderen4282Command.EE_ALERT_OBDEREN4281__SLASH__2;

        case eObderen4282Command.EE_CLOCK_DECIMATOR_OBDEREN4281__SLASH__2:
          return eObderen4282Command.EE_CLOCK_DECIMATOR_OBDEREN4281__SLASH__2;

        case eObderen4282Command.CONTROL_OBDEREN4281__SLASH__2:
          return eObderen4282Command.EE_CONTROL_OBDEREN4281__SLASH__2;

        // FAULT_LOG, FET_BAD_FAULT_TIME, GPIO_CONFIG and ILIM_ADJUST each map one to one onto the
        // EE_ entry with the same name.
        case eObderen4282Command.FAULT_LOG_OBDEREN4281__SLASH__2:
          return eObderen4282Command.EE_FAULT_LOG_OBDEREN4281__SLASH__2;

        case eObderen4282Command.FET_BAD_FAULT_TIME_OBDEREN4281__SLASH__2:
          return eObderen4282Command.EE_FET_BAD_FAULT_TIME_OBDEREN4281__SLASH__2;

        case eObderen4282Command.GPIO_CONFIG_OBDEREN4281__SLASH__2:
          return eObderen4282Command.EE_GPIO_CONFIG_OBDEREN4281__SLASH__2;

        case eObderen4282Command.ILIM_ADJUST_OBDEREN4281__SLASH__2:
          return eObderen4282Command.EE_ILIM_ADJUST_OBDEREN4281__SLASH__2;

        // The alarm limits come in MAX and MIN pairs for POWER, VGPIO, VSENSE and VSOURCE, and
        // each half needs its own case, since a listed MAX does not cover its MIN. For example,
        // VSENSE_ALARM_MAX gives EE_VSENSE_ALARM_MAX, while passing EE_VSENSE_ALARM_MAX itself has
        // no case and gives NO_COMMAND.
        case eObderen4282Command.POWER_ALARM_MAX_OBDEREN4281__SLASH__2:
          return eObderen4282Command.EE_POWER_ALARM_MAX_OBDEREN4281__SLASH__2;

        case eObderen4282Command.POWER_ALARM_MIN_OBDEREN4281__SLASH__2:
          return eObderen4282Command.EE_POWER_ALARM_MIN_OBDEREN4281__SLASH__2;

        case eObderen4282Command.VGPIO_ALARM_MAX_OBDEREN4281__SLASH__2:
          return eObderen4282Command.EE_VGPIO_ALARM_MAX_OBDEREN4281__SLASH__2;

        case eObderen4282Command.VGPIO_ALARM_MIN_OBDEREN4281__SLASH__2:
          return eObderen4282Command.EE_VGPIO_ALARM_MIN_OBDEREN4281__SLASH__2;

        case eObderen4282Command.VSENSE_ALARM_MAX_OBDEREN4281__SLASH__2:
          return eObderen4282Command.EE_VSENSE_ALARM_MAX_OBDEREN4281__SLASH__2;

        case eObderen4282Command.VSENSE_ALARM_MIN_OBDEREN4281__SLASH__2:
          return eObderen4282Command.EE_VSENSE_ALARM_MIN_OBDEREN4281__SLASH__2;

        case eObderen4282Command.VSOURCE_ALARM_MAX_OBDEREN4281__SLASH__2:
          return eObderen4282Command.EE_VSOURCE_ALARM_MAX_OBDEREN4281__SLASH__2;

        case eObderen4282Command.VSOURCE_ALARM_MIN_OBDEREN4281__SLASH__2:
          return eObderen4282Command.EE_VSOURCE_ALARM_MIN_OBDEREN4281__SLASH__2;

        // CLOCK_DECIMATOR is the last case in the switch, but as every case returns directly its
        // position changes nothing.
        case eObderen4282Command.CLOCK_DECIMATOR_OBDEREN4281__SLASH__2:
          return eObderen4282Command.EE_CLOCK_DECIMATOR_OBDEREN4281__SLASH__2;

        // Unknown values leave silently here, unlike the other overload, which writes a trace line
        // first.
        default: break;

      }
      // NO_COMMAND is the single "no counterpart" result for every value the switch does not list.
      return eObderen4282Command.NO_COMMAND;
    }

    /// <summary>
    /// The compiler picks this overload or the one above by the enum type of the argument, so the
    /// two enums must stay distinct types.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(MethodImplOptions.NoInlining)]
    public static eObderen4284Command GetEECommand(eObderen4284Command ramCmd)
    {
      // When a register that has an EE_ twin is added to eObderen4284Command, it needs a case here.
      // Without one it maps to NO_COMMAND and only leaves a trace line behind.
      switch (ramCmd)
      {

        // FAULT, ADC_ALARM_LOG, CONTROL and CONFIG lead this list; CONFIG, for example, gives
        // EE_CONFIG.
        case eObderen4284Command.FAULT_OBDEREN4283__SLASH__4:
          return eObderen4284Command.EE_FAULT_OBDEREN4283__SLASH__4;

        case eObderen4284Command.ADC_ALARM_LOG_OBDEREN4283__SLASH__4:
          return eObderen4284Command.EE_ADC_ALARM_LOG_OBDEREN4283__SLASH__4;

        case eObderen4284Command.CONTROL_OBDEREN4283__SLASH__4:
          return eObderen4284Command.EE_CONTROL_OBDEREN4283__SLASH__4;

        case eObderen4284Command.CONFIG_OBDEREN4283__SLASH__4:
          return eObderen4284Command.EE_CONFIG_OBDEREN4283__SLASH__4;

        // The PGIO and ADIO configuration, ADC_SELECT, FAULT_ALERT and ADC_ALERT settings follow,
        // again one case per register.
        case eObderen4284Command.PGIO_CONFIG_OBDEREN4283__SLASH__4:
          return eObderen4284Command.EE_PGIO_CONFIG_OBDEREN4283__SLASH__4;

        case eObderen4284Command.ADIO_CONFIG_OBDEREN4283__SLASH__4:
          return eObderen4284Command.EE_ADIO_CONFIG_OBDEREN4283__SLASH__4;

        case eObderen4284Command.ADC_SELECT_OBDEREN4283__SLASH__4:
          return eObderen4284Command.EE_ADC_SELECT_OBDEREN4283__SLASH__4;

        case eObderen4284Command.FAULT_ALERT_OBDEREN4283__SLASH__4:
          return eObderen4284Command.EE_FAULT_ALERT_OBDEREN4283__SLASH__4;

        case eObderen4284Command.ADC_ALERT_OBDEREN4283__SLASH__4:
          return eObderen4284Command.EE_ADC_ALERT_OBDEREN4283__SLASH__4;

        // Threshold registers end in MIN_TH or MAX_TH and are listed in pairs, one case per half.
        // SENSE_MIN_TH gives EE_SENSE_MIN_TH, and leaving out either half would send that half to
        // the default branch and its trace line.
        case eObderen4284Command.SENSE_MIN_TH_OBDEREN4283__SLASH__4:
          return eObderen4284Command.EE_SENSE_MIN_TH_OBDEREN4283__SLASH__4;

        case eObderen4284Command.SENSE_MAX_TH_OBDEREN4283__SLASH__4:
          return eObderen4284Command.EE_SENSE_MAX_TH_OBDEREN4283__SLASH__4;

        case eObderen4284Command.RTNS_MIN_TH_OBDEREN4283__SLASH__4:
          return eObderen4284Command.EE_RTNS_MIN_TH_OBDEREN4283__SLASH__4;

        case eObderen4284Command.RTNS_MAX_TH_OBDEREN4283__SLASH__4:
          return eObderen4284Command.EE_RTNS_MAX_TH_OBDEREN4283__SLASH__4;

        case eObderen4284Command.POWER_MIN_TH_OBDEREN4283__SLASH__4:
          return eObderen4284Command.EE_POWER_MIN_TH_OBDEREN4283__SLASH__4;

        case eObderen4284Command.POWER_MAX_TH_OBDEREN4283__SLASH__4:
          return eObderen4284Command.EE_POWER_MAX_TH_OBDEREN4283__SLASH__4;

        // Per-input thresholds follow for ADIN1 to ADIN4 and ADIO1 to ADIO4: eight inputs with two
        // cases each, sixteen cases in all.
        case eObderen4284Command.ADIN1_MIN_TH_OBDEREN4283__SLASH__4:
          return eObderen4284Command.EE_ADIN1_MIN_TH_OBDEREN4283__SLASH__4;

        case eObderen4284Command.ADIN1_MAX_TH_OBDEREN4283__SLASH__4:
          return eObderen4284Command.EE_ADIN1_MAX_TH_OBDEREN4283__SLASH__4;

        case eObderen4284Command.ADIN2_MIN_TH_OBDEREN4283__SLASH__4:
          return eObderen4284Command.EE_ADIN2_MIN_TH_OBDEREN4283__SLASH__4;

        case eObderen4284Command.ADIN2_MAX_TH_OBDEREN4283__SLASH__4:
          return eObderen4284Command.EE_ADIN2_MAX_TH_OBDEREN4283__SLASH__4;

        case eObderen4284Command.ADIN3_MIN_TH_OBDEREN4283__SLASH__4:
          return eObderen4284Command.EE_ADIN3_MIN_TH_OBDEREN4283__SLASH__4;

        case eObderen4284Command.ADIN3_MAX_TH_OBDEREN4283__SLASH__4:
          return eObderen4284Command.EE_ADIN3_MAX_TH_OBDEREN4283__SLASH__4;

        case eObderen4284Command.ADIN4_MIN_TH_OBDEREN4283__SLASH__4:
          return eObderen4284Command.EE_ADIN4_MIN_TH_OBDEREN4283__SLASH__4;

        case eObderen4284Command.ADIN4_MAX_TH_OBDEREN4283__SLASH__4:
          return eObderen4284Command.EE_ADIN4_MAX_TH_OBDEREN4283__SLASH__4;

        case eObderen4284Command.ADIO1_MIN_TH_OBDEREN4283__SLASH__4:
          return eObderen4284Command.EE_ADIO1_MIN_TH_OBDEREN4283__SLASH__4;

        case eObderen4284Command.ADIO1_MAX_TH_OBDEREN4283__SLASH__4:
          return eObderen4284Command.EE_ADIO1_MAX_TH_OBDEREN4283__SLASH__4;

        case eObderen4284Command.ADIO2_MIN_TH_OBDEREN4283__SLASH__4:
          return eObderen4284Command.EE_ADIO2_MIN_TH_OBDEREN4283__SLASH__4;

        case eObderen4284Command.ADIO2_MAX_TH_OBDEREN4283__SLASH__4:
          return eObderen4284Command.EE_ADIO2_MAX_TH_OBDEREN4283__SLASH__4;

        case eObderen4284Command.ADIO3_MIN_TH_OBDEREN4283__SLASH__4:
          return eObderen4284Command.EE_ADIO3_MIN_TH_OBDEREN4283__SLASH__4;

        case eObderen4284Command.ADIO3_MAX_TH_OBDEREN4283__SLASH__4:
          return eObderen4284Command.EE_ADIO3_MAX_TH_OBDEREN4283__SLASH__4;

        case eObderen4284Command.ADIO4_MIN_TH_OBDEREN4283__SLASH__4:
          return eObderen4284Command.EE_ADIO4_MIN_TH_OBDEREN4283__SLASH__4;

        case eObderen4284Command.ADIO4_MAX_TH_OBDEREN4283__SLASH__4:
          return eObderen4284Command.EE_ADIO4_MAX_TH_OBDEREN4283__SLASH__4;

        // DRNS, DRAIN, SENSE1 and SENSE2 use the same MIN_TH and MAX_TH pairing as the thresholds
        // above.
        case eObderen4284Command.DRNS_MIN_TH_OBDEREN4283__SLASH__4:
          return eObderen4284Command.EE_DRNS_MIN_TH_OBDEREN4283__SLASH__4;

        case eObderen4284Command.DRNS_MAX_TH_OBDEREN4283__SLASH__4:
          return eObderen4284Command.EE_DRNS_MAX_TH_OBDEREN4283__SLASH__4;

        case eObderen4284Command.DRAIN_MIN_TH_OBDEREN4283__SLASH__4:
          return eObderen4284Command.EE_DRAIN_MIN_TH_OBDEREN4283__SLASH__4;

        case eObderen4284Command.DRAIN_MAX_TH_OBDEREN4283__SLASH__4:
          return eObderen4284Command.EE_DRAIN_MAX_TH_OBDEREN4283__SLASH__4;

        case eObderen4284Command.SENSE1_MIN_TH_OBDEREN4283__SLASH__4:
          return eObderen4284Command.EE_SENSE1_MIN_TH_OBDEREN4283__SLASH__4;

        case eObderen4284Command.SENSE1_MAX_TH_OBDEREN4283__SLASH__4:
          return eObderen4284Command.EE_SENSE1_MAX_TH_OBDEREN4283__SLASH__4;

        case eObderen4284Command.SENSE2_MIN_TH_OBDEREN4283__SLASH__4:
          return eObderen4284Command.EE_SENSE2_MIN_TH_OBDEREN4283__SLASH__4;

        case eObderen4284Command.SENSE2_MAX_TH_OBDEREN4283__SLASH__4:
          return eObderen4284Command.EE_SENSE2_MAX_TH_OBDEREN4283__SLASH__4;

        // ADIN12, ADIN34, ADIO12 and ADIO34 have threshold cases of their own, separate from the
        // single-input ones, so mapping ADIN1_MIN_TH never yields an ADIN12 entry.
        case eObderen4284Command.ADIN12_MIN_TH_OBDEREN4283__SLASH__4:
          return eObderen4284Command.EE_ADIN12_MIN_TH_OBDEREN4283__SLASH__4;

        case eObderen4284Command.ADIN12_MAX_TH_OBDEREN4283__SLASH__4:
          return eObderen4284Command.EE_ADIN12_MAX_TH_OBDEREN4283__SLASH__4;

        case eObderen4284Command.ADIN34_MIN_TH_OBDEREN4283__SLASH__4:
          return eObderen4284Command.EE_ADIN34_MIN_TH_OBDEREN4283__SLASH__4;

        case eObderen4284Command.ADIN34_MAX_TH_OBDEREN4283__SLASH__4:
          return eObderen4284Command.EE_ADIN34_MAX_TH_OBDEREN4283__SLASH__4;

        case eObderen4284Command.ADIO12_MIN_TH_OBDEREN4283__SLASH__4:
          return eObderen4284Command.EE_ADIO12_MIN_TH_OBDEREN4283__SLASH__4;

        case eObderen4284Command.ADIO12_MAX_TH_OBDEREN4283__SLASH__4:
          return eObderen4284Command.EE_ADIO12_MAX_TH_OBDEREN4283__SLASH__4;

        case eObderen4284Command.ADIO34_MIN_TH_OBDEREN4283__SLASH__4:
          return eObderen4284Command.EE_ADIO34_MIN_TH_OBDEREN4283__SLASH__4;

        case eObderen4284Command.ADIO34_MAX_TH_OBDEREN4283__SLASH__4:
          return eObderen4284Command.EE_ADIO34_MAX_TH_OBDEREN4283__SLASH__4;

        // SENSE and RTNS without the _TH suffix, along with their MIN and MAX forms, are members
        // distinct from the threshold pairs, so SENSE_MIN gives EE_SENSE_MIN and not
        // EE_SENSE_MIN_TH.
        case eObderen4284Command.SENSE_OBDEREN4283__SLASH__4:
          return eObderen4284Command.EE_SENSE_OBDEREN4283__SLASH__4;

        case eObderen4284Command.SENSE_MIN_OBDEREN4283__SLASH__4:
          return eObderen4284Command.EE_SENSE_MIN_OBDEREN4283__SLASH__4;

        case eObderen4284Command.SENSE_MAX_OBDEREN4283__SLASH__4:
          return eObderen4284Command.EE_SENSE_MAX_OBDEREN4283__SLASH__4;

        case eObderen4284Command.RTNS_OBDEREN4283__SLASH__4:
          return eObderen4284Command.EE_RTNS_OBDEREN4283__SLASH__4;

        case eObderen4284Command.RTNS_MIN_OBDEREN4283__SLASH__4:
          return eObderen4284Command.EE_RTNS_MIN_OBDEREN4283__SLASH__4;

        case eObderen4284Command.RTNS_MAX_OBDEREN4283__SLASH__4:
          return eObderen4284Command.EE_RTNS_MAX_OBDEREN4283__SLASH__4;

        // FAULT_LOG_CONTROL is the last value listed. Any member added to the enum goes to the
        // default branch until it is given a case here.
        case eObderen4284Command.FAULT_LOG_CONTROL_OBDEREN4283__SLASH__4:
          return eObderen4284Command.EE_FAULT_LOG_CONTROL_OBDEREN4283__SLASH__4;

        // The enum converts to its member name in the concatenation. A value with no named member
        // prints as its number.
        default:
          // Trace.WriteLine sends the text to the process's configured trace listeners and is
          // compiled in only when the TRACE symbol is defined, so in a build without it an unknown
          // command leaves no record at all.
          System.Diagnostics.Trace.WriteLine("CommandUtil.GetEECommand(eObderen4284Command ramCmd) unknown command: " + ramCmd);
          // An unknown input raises no exception; the caller learns of it only by receiving
          // NO_COMMAND.
          break;
      }
      // Reached only through the default branch, after the trace line is written.
      return eObderen4284Command.NO_COMMAND;
    }
  }
}
