namespace OBDEREN.PRINOMEX.UserInterface.Prototypes.Controls
{
    // Names of the register fields the grid looks for among the rows of a register, one enum per
    // register; each member reads as the field name through ToString().

    public enum AdmAlert1_2_ConfigRegModel_Field_Names
    {
        HOTSWAP_MFR_SPECIFIC_1,
        HOTSWAP_MFR_SPECIFIC_13
    }

    public enum AdmPmonConfig_Field_Names
    {
        VDROP_MAX,
        VDROP_MAX_WARN
    }

    public enum ManufacturerCommon_4286_Field_Names
    {
        SEVERITY
    }

    public enum MfrAdcConfig_4286_Field_Names
    {
        CONFIG_OK,
        ID_CODE,
        INTERNAL_REGULATOR_TEST,
        LOCKED,
        PART_PASSED_MFG_CHECK
    }

    public enum MfrConfig1_4286_Field_Names
    {
        FAULT_ENABLE,
        FLT_PIN_AS_RESTART,
        HOLD_IN_LY_PIN,
        THRESHOLD_VALUES_8BIT
    }

    public enum MfrConfig2_4286_Field_Names
    {
        BADPIN1_CONTROL,
        BADPIN2_CONTROL,
        DVDT_ENABLE,
        EFFICIENCY_PER_LFM_ENABLED,
        UV_2,
        UV_SLOPE_RECORDING
    }

    public enum MfrFETFaultResponse_4286_Field_Names
    {
        OV_FAULT_BIT,
        UV_FAULT_BIT
    }

    public enum MfrGpiSel_4286_Field_Names
    {
        ENTIRE_BYTE_DO_NOT_USE,
        OBDEREN4286_GPI2_INPUT_FROM__GPIO1_OR__GPIO2,
        OBDEREN4286_REDEFINE_GPIO1_TO__GPIO3_OR__GPIO1
    }

    public enum MfrGpioInv_4286_Field_Names
    {
        ENTIRE_BYTE_DO_NOT_USE,
        OBDEREN4286_INVERT_GPIO1__TO__GPIO2
    }

    public enum MfrPadsLiveStatus_4286_Field_Names
    {
        PGOOD1,
        PGOOD2,
        VCORE_BAD
    }

    public enum MfrRebootControl_4286_Field_Names
    {
        OBDEREN4286_BIT_17__90DEGREES_XOR__BIT_16_O3V3_PWROK
    }

    public enum MfrStatus2_4286_Field_Names
    {
        CIRCUIT_BREAKER_TRIPPED,
        INVALID_LICENSE
    }

    public enum MfrSystemStatus1_4286_Field_Names
    {
        BELOW_THRESHOLD_FAULT,
        FET_HEALTH_FAULT,
        INMUX_SELECT,
        MFR_OUT3_PGOOD,
        PART_LOCKED,
        PART_SERIAL_DONE,
        PGOOD1,
        PGOOD2,
        RESTART_IN_PROGRESS,
        VCORE_BAD
    }

    public enum MfrSystemStatus2_4286_Field_Names
    {
        CIRCUIT_BREAKER_TRIPPED,
        INVALID_LICENSE,
        INVALID_REGISTER_CONDITIONS,
        INVALID_TIMING_CONDITIONS,
        OTP_SYSTEM_UPDATED_AFTER_LAST_READ,
        SERIAL_BUS_TIMEOUT_FLAG,
        SOME_POWER_FAULTS_OCCURRED_SINCE_POWER_BUTTON_PRESSED,
        THRESHOLD_MODE_9BIT
    }

    public enum ON_OFF_CONFIG_Field_Names
    {
        CMD,
        CP,
        INVERT_POLARITY,
        PU
    }

    public enum StatusByte_Field_Names
    {
        IOUT_OC,
        OTHER,
        OTHERS
    }

    public enum StatusCml_Field_Names
    {
        CML_MFR_SPECIFIC,
        INVALID_COMMAND,
        IVCCP_FLAG,
        OTHER
    }

    public enum StatusInput_Field_Names
    {
        IIN_OC,
        PIN_OP_WARN,
        VIN_OV,
        VIN_UV
    }

    public enum StatusIout_Field_Names
    {
        IOUT_CL,
        IOUT_OC_FAULT,
        IOUT_OC_WARN,
        IOUT_UC_FAULT,
        POUT_OP_FAULT,
        POUT_OP_WARNING
    }

    public enum StatusTemperature_Field_Names
    {
        TMP_HOTSWAP_WARNING,
        TMP_POWER_OP_WARNING
    }

    public enum StatusVout_Field_Names
    {
        TOFF_MAX_WARNING,
        TON_MAX_FAULT,
        VOUT_MAX_WARNING,
        VOUT_OV_FAULT,
        VOUT_OV_WARN,
        VOUT_UV_FAULT
    }

    public enum StatusWord_Field_Names
    {
        IOUT,
        OTHER,
        STATUS_INPUT,
        STATUS_MFR_SPECIFIC,
        VIN
    }
}
