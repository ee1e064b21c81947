namespace OBDEREN.PRINOMEX.UserInterface.Prototypes.Controls
{
    /// <summary>
    /// Texts of the register grid's menus and messages. The resource file that held them is not in
    /// the repository, so each text is its resource name, followed by the placeholder of the value
    /// its callers format into it.
    /// </summary>
    internal static class SR
    {
        internal static string An_exception_occurred_while_attempting_to_clear_a_chip_register_ { get { return "An_exception_occurred_while_attempting_to_clear_a_chip_register_"; } }
        internal static string An_exception_occurred_whilst_attempting_to_0_a_chip_register_ { get { return "An_exception_occurred_whilst_attempting_to_0_a_chip_register_ {0}"; } }
        internal static string CPU { get { return "CPU"; } }
        internal static string Clear_0 { get { return "Clear_0 {0}"; } }
        internal static string Clear_this_item_not_supported_for_this_item { get { return "Clear_this_item_not_supported_for_this_item"; } }
        internal static string Disable { get { return "Disable"; } }
        internal static string Enable { get { return "Enable"; } }
        internal static string GPU { get { return "GPU"; } }
        internal static string MODE_Close_Warning { get { return "MODE_Close_Warning"; } }
        internal static string Read_0_from_the_device { get { return "Read_0_from_the_device {0}"; } }
        internal static string Read_from_the_device_not_supported_for_this_item { get { return "Read_from_the_device_not_supported_for_this_item"; } }
        internal static string Sampling_of_temperature_sensor { get { return "Sampling_of_temperature_sensor"; } }
        internal static string Some_or_all_of_the_target_devices_rails_are_enabled_or_not_sequenced_off_Writing_a_new_MODE_may_result_in_erratic_behavior___Do_you_wish_to_continue { get { return "Some_or_all_of_the_target_devices_rails_are_enabled_or_not_sequenced_off_Writing_a_new_MODE_may_result_in_erratic_behavior___Do_you_wish_to_continue {0}"; } }
        internal static string TEMPERATURE { get { return "TEMPERATURE"; } }
        internal static string VIN { get { return "VIN"; } }
        internal static string VIN_ADC_sampling { get { return "VIN_ADC_sampling"; } }
        internal static string VOUT { get { return "VOUT"; } }
        internal static string VOUT_ADC_sampling { get { return "VOUT_ADC_sampling"; } }
        internal static string WRITES_TO_DEVICE_ADDRESS_0_ARE_LOCKED { get { return "WRITES_TO_DEVICE_ADDRESS_0_ARE_LOCKED {0}"; } }
        internal static string Write_0_to_the_device { get { return "Write_0_to_the_device {0}"; } }
        internal static string Write_to_the_device_not_supported_for_this_item { get { return "Write_to_the_device_not_supported_for_this_item"; } }
        internal static string read { get { return "read"; } }
        internal static string write { get { return "write"; } }
    }
}
