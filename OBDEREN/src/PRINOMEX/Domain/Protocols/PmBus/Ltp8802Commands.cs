/*
 * Builds the command table for the Ltp8802 as a variant of Ltp8800Commands. One shared instance is
 * exposed through Instance. getVoutModeExponent is overridden to return a constant.
 * myCreateCommandInfo first runs the base class setup and then adds or replaces datasheet entries,
 * keyed by command code, on the XmlDrivenCommandsBase it is given. All callers that go through
 * Instance receive the same object.
 */
using System.Runtime.CompilerServices;
// ReSharper disable InconsistentNaming

namespace PRINOMEX.Domain.Protocols.PmBus
{
    public class Ltp8802Commands : Ltp8800Commands
    {
        /// <summary>
        /// Created once, when the type is first initialized. No constructor is declared, so the
        /// implicit public one remains and other instances can still be made with new.
        /// </summary>
        private static readonly Ltp8802Commands _instance = new Ltp8802Commands();

        /// <summary>
        /// NoInlining stops the JIT from inlining this getter into its callers. The getter only
        /// returns the field, so it yields the same object on every call.
        /// </summary>
        public static Ltp8802Commands Instance {[MethodImpl(MethodImplOptions.NoInlining)] get { return _instance; } }

        /// <summary>
        /// Replaces the base class exponent with a fixed -12 that does not depend on any device
        /// state. Ltp8803Commands does not override this method, so that model keeps the base
        /// version.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override int getVoutModeExponent()
        {
            return -12;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void myCreateCommandInfo(XmlDrivenCommandsBase cmds)
        {
            // Runs before the per-model calls, so they act on whatever the base setup has already
            // placed in cmds. Moving this call after them would let the base setup run last.
            base.myCreateCommandInfo(cmds);
            cmds.replaceDatasheetInfo(0x02, "8802Datasheet", 31);
            // Code 0x20 goes through addDatasheetInfo rather than replaceDatasheetInfo, as does
            // 0xFE3E further down. Every other code here uses replaceDatasheetInfo.
            cmds.addDatasheetInfo(0x20, "oc_fault_limit_base_operational", 20);
            cmds.replaceDatasheetInfo(0x21, "vin_ov_fault_limit_base_operational", 3.320068);
            cmds.replaceDatasheetInfo(0x24, "vin_uv_fault_limit_base_operational", 3.904297);
            cmds.replaceDatasheetInfo(0x27, "ton_rise_range_maximum", 39731);
            cmds.replaceDatasheetInfo(0x28, "ton_rise_range_minimum", 32768);
            cmds.replaceDatasheetInfo(0x29, "operational_ton_max_range", 41577);
            cmds.replaceDatasheetInfo(0x2A, "operational_ton_delay_range_max_base", 41577);
            // Literals with a d suffix or a decimal point are passed as double, and bare numbers
            // such as 185 are passed as int. The argument type therefore differs from entry to
            // entry.
            cmds.replaceDatasheetInfo(0x35, "vin_turn_on_threshold_falling", 40d);
            cmds.replaceDatasheetInfo(0x36, "vin_turn_off_threshold_rising", 38d);
            cmds.replaceDatasheetInfo(0x37, "operational_low_toff_max_range", 0);
            cmds.replaceDatasheetInfo(0x40, "iout_oc_fault_response_base", 4.003174);
            cmds.replaceDatasheetInfo(0x41, "iout_oc_fault_limit_minimum", 185);
            cmds.replaceDatasheetInfo(0x42, "operational_ioc_cal_gain", 3.780762);
            cmds.replaceDatasheetInfo(0x43, "operational_iout_min_current_sense", 0.712402);
            cmds.replaceDatasheetInfo(0x44, "internal_resolution", 0.356201);
            cmds.replaceDatasheetInfo(0x45, "ot_fault_response_rise_t", 58);
            cmds.replaceDatasheetInfo(0x46, "operational_ot_fault", 164d);
            cmds.replaceDatasheetInfo(0x4A, "operational_ot_fault_base_rt", 140d);
            cmds.replaceDatasheetInfo(0x51, "vout_ov_fault_limit_base_operational", 135.25);
            cmds.replaceDatasheetInfo(0x55, "operational_vout_scale_monitor_base", 69.125);
            cmds.replaceDatasheetInfo(0x56, "vout_uv_fault_limit_base_operational", 189);
            cmds.replaceDatasheetInfo(0x59, "turn_off_base_operational", 0d);
            cmds.replaceDatasheetInfo(0x5B, "operational_ot_warn_limit", 80.25);
            cmds.replaceDatasheetInfo(0x61, "fault_response_option", 3d);
            cmds.replaceDatasheetInfo(0x62, "operational_fault_ereror_check", 20d);
            cmds.replaceDatasheetInfo(0x63, "t_base", 56);
            cmds.replaceDatasheetInfo(0x68, "operational_raw_iout_base_value", 1536d);
            // From here on the codes are two-byte values such as 0xFE02, so the code parameter
            // must accept values above 0xFF.
            cmds.replaceDatasheetInfo(0xFE02, "ov_fault_shutdown_limit_base", 255);
            cmds.replaceDatasheetInfo(0xFE03, "ov_fault_shutdown_control_limit_min", 231);
            cmds.replaceDatasheetInfo(0xFE04, "operational_rt_base", 41);
            cmds.replaceDatasheetInfo(0xFE06, "operational_vin_ov_limit_min_value", 250);
            cmds.replaceDatasheetInfo(0xFE07, "base_req", 73);
            cmds.replaceDatasheetInfo(0xFE08, "operational_rt_val", 12);
            cmds.replaceDatasheetInfo(0xFE0A, "operational_vin_ov_limit", 253);
            cmds.replaceDatasheetInfo(0xFE0B, "vin_op_on_fall_base", 73);
            cmds.replaceDatasheetInfo(0xFE0C, "vin_op_on_rise_base", 12);
            cmds.replaceDatasheetInfo(0xFE2F, "telemetry_c_base", 182);
            cmds.addDatasheetInfo(0xFE3E, "slave_addr_reference_base", 85);
            cmds.replaceDatasheetInfo(0xFE4C, "over_temp_refer", 129);
            // This is the last change for this model. The Ltp8803 list also sets 0xFE01 and
            // 0xFE5F, which this method never touches.
            cmds.replaceDatasheetInfo(0xFE55, "error_refer", 66);
        }
    }

}
