namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    // The category pairs Max165XXChipModelBase hands to addRegister for each register. Their texts
    // are not part of the code base; an empty Category makes addRegister take the categories from
    // the CltPmbusCommand attributes of the register, as LT4201ChipModel does by passing "".
    internal static class Register_CAPABILITY
    {
        public static string Category { get { return ""; } }
        public static string help { get { return ""; } }
    }

    internal static class Register_IOUT_OC_WARN_LIMIT_REGMODEL
    {
        public static string Category { get { return ""; } }
        public static string help { get { return ""; } }
    }

    internal static class Register_MASK_STATUS_CML
    {
        public static string Category { get { return ""; } }
        public static string help { get { return ""; } }
    }

    internal static class Register_MASK_STATUS_INPUT
    {
        public static string Category { get { return ""; } }
        public static string help { get { return ""; } }
    }

    internal static class Register_MASK_STATUS_IOUT
    {
        public static string Category { get { return ""; } }
        public static string help { get { return ""; } }
    }

    internal static class Register_MASK_STATUS_TEMP_GLOBAL
    {
        public static string Category { get { return ""; } }
        public static string help { get { return ""; } }
    }

    internal static class Register_MASK_STATUS_VOUT
    {
        public static string Category { get { return ""; } }
        public static string help { get { return ""; } }
    }

    internal static class Register_MFR_ID
    {
        public static string Category { get { return ""; } }
        public static string help { get { return ""; } }
    }

    internal static class Register_MFR_MODEL
    {
        public static string Category { get { return ""; } }
        public static string help { get { return ""; } }
    }

    internal static class Register_MFR_REVISION
    {
        public static string Category { get { return ""; } }
        public static string help { get { return ""; } }
    }

    internal static class Register_MFR_SPEC_HYSTH_MAX165XX
    {
        public static string Category { get { return ""; } }
        public static string help { get { return ""; } }
    }

    internal static class Register_MFR_SPEC_HYSTL_MAX165XX
    {
        public static string Category { get { return ""; } }
        public static string help { get { return ""; } }
    }

    internal static class Register_MFR_SPEC_HYST_STAT_MAX165XX
    {
        public static string Category { get { return ""; } }
        public static string help { get { return ""; } }
    }

    internal static class Register_OPERATION
    {
        public static string Category { get { return ""; } }
        public static string help { get { return ""; } }
    }

    internal static class Register_OT_FAULT_LIMIT_REGMODEL
    {
        public static string Category { get { return ""; } }
        public static string help { get { return ""; } }
    }

    internal static class Register_OT_WARN_LIMIT_REGMODEL
    {
        public static string Category { get { return ""; } }
        public static string help { get { return ""; } }
    }

    internal static class Register_PEAK_IOUT_MAX165XX
    {
        public static string Category { get { return ""; } }
        public static string help { get { return ""; } }
    }

    internal static class Register_PEAK_PIN_MAX165XX
    {
        public static string Category { get { return ""; } }
        public static string help { get { return ""; } }
    }

    internal static class Register_PEAK_TEMP_MAX165XX
    {
        public static string Category { get { return ""; } }
        public static string help { get { return ""; } }
    }

    internal static class Register_PEAK_VIN_MAX165XX
    {
        public static string Category { get { return ""; } }
        public static string help { get { return ""; } }
    }

    internal static class Register_PIN_OP_WARN_LIMIT_REGMODEL
    {
        public static string Category { get { return ""; } }
        public static string help { get { return ""; } }
    }

    internal static class Register_PMBUS_REVISION
    {
        public static string Category { get { return ""; } }
        public static string help { get { return ""; } }
    }

    internal static class Register_READ_IIN_REGMODEL
    {
        public static string Category { get { return ""; } }
        public static string help { get { return ""; } }
    }

    internal static class Register_READ_IOUT_REGMODEL
    {
        public static string Category { get { return ""; } }
        public static string help { get { return ""; } }
    }

    internal static class Register_READ_PIN_REGMODEL
    {
        public static string Category { get { return ""; } }
        public static string help { get { return ""; } }
    }

    internal static class Register_READ_TEMPERATURE_1_REGMODEL
    {
        public static string Category { get { return ""; } }
        public static string help { get { return ""; } }
    }

    internal static class Register_READ_VIN_REGMODEL
    {
        public static string Category { get { return ""; } }
        public static string help { get { return ""; } }
    }

    internal static class Register_READ_VOUT_REGMODEL
    {
        public static string Category { get { return ""; } }
        public static string help { get { return ""; } }
    }

    internal static class Register_STATUS_BYTE
    {
        public static string Category { get { return ""; } }
        public static string help { get { return ""; } }
    }

    internal static class Register_STATUS_CML
    {
        public static string Category { get { return ""; } }
        public static string help { get { return ""; } }
    }

    internal static class Register_STATUS_INPUT
    {
        public static string Category { get { return ""; } }
        public static string help { get { return ""; } }
    }

    internal static class Register_STATUS_IOUT
    {
        public static string Category { get { return ""; } }
        public static string help { get { return ""; } }
    }

    internal static class Register_STATUS_TEMP_GLOBAL
    {
        public static string Category { get { return ""; } }
        public static string help { get { return ""; } }
    }

    internal static class Register_STATUS_VOUT
    {
        public static string Category { get { return ""; } }
        public static string help { get { return ""; } }
    }

    internal static class Register_STATUS_WORD
    {
        public static string Category { get { return ""; } }
        public static string help { get { return ""; } }
    }

    internal static class Register_VIN_UV_FAULT_LIMIT_REGMODEL
    {
        public static string Category { get { return ""; } }
        public static string help { get { return ""; } }
    }

    internal static class Register_VIN_UV_WARN_LIMIT_REGMODEL
    {
        public static string Category { get { return ""; } }
        public static string help { get { return ""; } }
    }

    internal static class Register_VOUT_UV_WARN_LIMIT_REGMODEL
    {
        public static string Category { get { return ""; } }
        public static string help { get { return ""; } }
    }
}
