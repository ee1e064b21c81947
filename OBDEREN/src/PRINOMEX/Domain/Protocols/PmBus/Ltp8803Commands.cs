/*
 * Builds the command table for the Ltp8803 as a variant of Ltp8800Commands. One shared instance is
 * exposed through Instance. myCreateCommandInfo runs the base setup and then adds or replaces
 * datasheet entries keyed by command code. Unlike Ltp8802Commands, this class keeps the base
 * getVoutModeExponent. Its codes are those of the Ltp8802 list plus 0xFE01 and 0xFE5F, and several
 * of the shared codes get different values, for example 0x46 (200 here, 164 there).
 */
using System.Runtime.CompilerServices;


namespace PRINOMEX.Domain.Protocols.PmBus
{
    // ReSharper disable InconsistentNaming
    public class Ltp8803Commands : Ltp8800Commands
    {
        /// <summary>
        /// Created once, at type initialization. The implicit public constructor still allows
        /// separate instances, and those would not be the one handed out by Instance.
        /// </summary>
        private static readonly Ltp8803Commands _instance = new Ltp8803Commands();

        /// <summary>
        /// NoInlining keeps the JIT from inlining this getter. Each call returns the same static
        /// field.
        /// </summary>
        public static Ltp8803Commands Instance {[MethodImpl(MethodImplOptions.NoInlining)] get { return _instance; } }

        
        /// <summary>
        /// Overrides the base command setup. The base runs first and this model's values follow.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void myCreateCommandInfo(XmlDrivenCommandsBase cmds)
        {
            // Must come first so that the calls below act on the table the base setup produced. If
            // they ran before it, the base setup would run after these changes.
            base.myCreateCommandInfo(cmds);
            cmds.replaceDatasheetInfo(0x02, "8802Datasheet", 31);
            // Code 0x20 is added with addDatasheetInfo rather than replaced, as is 0xFE3E below.
            // In this model it gets 18, where Ltp8802Commands gives it 20.
            cmds.addDatasheetInfo(0x20, "oc_fault_limit_base_operational", 18);
            cmds.replaceDatasheetInfo(0x21, "vin_ov_fault_limit_base_operational", 1.150024);
            cmds.replaceDatasheetInfo(0x24, "vin_uv_fault_limit_base_operational", 1.799988);
            cmds.replaceDatasheetInfo(0x27, "ton_rise_range_maximum", 39731);
            cmds.replaceDatasheetInfo(0x28, "ton_rise_range_minimum", 32768);
            cmds.replaceDatasheetInfo(0x29, "operational_ton_max_range", 43898);
            cmds.replaceDatasheetInfo(0x2A, "operational_ton_delay_range_max_base", 43898);
            cmds.replaceDatasheetInfo(0x35, "vin_turn_on_threshold_falling", 40d);
            cmds.replaceDatasheetInfo(0x36, "vin_turn_off_threshold_rising", 38d);
            cmds.replaceDatasheetInfo(0x37, "operational_low_toff_max_range", 0);
            // The arguments mix types: 2d is a double through its suffix, 1.5 through its decimal
            // point, and 185 is an int.
            cmds.replaceDatasheetInfo(0x40, "iout_oc_fault_response_base", 2d);
            cmds.replaceDatasheetInfo(0x41, "iout_oc_fault_limit_minimum", 185);
            cmds.replaceDatasheetInfo(0x42, "operational_ioc_cal_gain", 1.5);
            cmds.replaceDatasheetInfo(0x43, "operational_iout_min_current_sense", 0.448181);
            cmds.replaceDatasheetInfo(0x44, "internal_resolution", 0.216614);
            cmds.replaceDatasheetInfo(0x45, "ot_fault_response_rise_t", 58);
            cmds.replaceDatasheetInfo(0x46, "operational_ot_fault", 200d);
            cmds.replaceDatasheetInfo(0x4A, "operational_ot_fault_base_rt", 180d);
            cmds.replaceDatasheetInfo(0x51, "vout_ov_fault_limit_base_operational", 125d);
            cmds.replaceDatasheetInfo(0x55, "operational_vout_scale_monitor_base", 65d);
            cmds.replaceDatasheetInfo(0x56, "vout_uv_fault_limit_base_operational", 189);
            cmds.replaceDatasheetInfo(0x59, "turn_off_base_operational", 0d);
            cmds.replaceDatasheetInfo(0x5B, "operational_ot_warn_limit", 7.5);
            cmds.replaceDatasheetInfo(0x61, "fault_response_option", 3d);
            cmds.replaceDatasheetInfo(0x62, "operational_fault_ereror_check", 20d);
            cmds.replaceDatasheetInfo(0x63, "t_base", 56);
            cmds.replaceDatasheetInfo(0x68, "operational_raw_iout_base_value", 1012d);
            // 0xFE01 is set only in this class. The Ltp8802 list has no entry for it.
            cmds.replaceDatasheetInfo(0xFE01, "operational_rt_limit", 45);
            cmds.replaceDatasheetInfo(0xFE02, "ov_fault_shutdown_limit_base", 210);
            cmds.replaceDatasheetInfo(0xFE03, "ov_fault_shutdown_control_limit_min", 144);
            cmds.replaceDatasheetInfo(0xFE04, "operational_rt_base", 88);
            cmds.replaceDatasheetInfo(0xFE06, "operational_vin_ov_limit_min_value", 250);
            cmds.replaceDatasheetInfo(0xFE07, "base_req", 73);
            cmds.replaceDatasheetInfo(0xFE08, "operational_rt_val", 12);
            cmds.replaceDatasheetInfo(0xFE0A, "operational_vin_ov_limit", 241);
            cmds.replaceDatasheetInfo(0xFE0B, "vin_op_on_fall_base", 73);
            cmds.replaceDatasheetInfo(0xFE0C, "vin_op_on_rise_base", 12);
            cmds.replaceDatasheetInfo(0xFE2F, "telemetry_c_base", 205);
            cmds.addDatasheetInfo(0xFE3E, "slave_addr_reference_base", 85);
            cmds.replaceDatasheetInfo(0xFE4C, "over_temp_refer", 129);
            cmds.replaceDatasheetInfo(0xFE55, "error_refer", 66);
            // 0xFE5F is also set only here and receives 0 as an int literal. It is the last change
            // applied after the base setup.
            cmds.replaceDatasheetInfo(0xFE5F, "demo_electric_current", 0);
        }
    }




}
