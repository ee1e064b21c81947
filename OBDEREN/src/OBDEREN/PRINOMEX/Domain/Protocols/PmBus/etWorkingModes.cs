namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// The register names Obderen2970ChipModel gives its register models, one per function of the
    /// part; each name is its own text.
    /// </summary>
    public static class etWorkingModes
    {
        public const string CH0_A_SERVO_TARGET_THRESHOLD = "CH0_A_SERVO_TARGET_THRESHOLD";
        public const string CH0_CURRENT_SOURCE = "CH0_CURRENT_SOURCE";
        public const string CH1_A_SERVO_TARGET_THRESHOLD = "CH1_A_SERVO_TARGET_THRESHOLD";
        public const string CH1_CURRENT_SOURCE = "CH1_CURRENT_SOURCE";
        public const string FAULT_ENABLE = "FAULT_ENABLE";
        public const string IO_CONTROL = "IO_CONTROL";
        public const string V12_OVERVOLTAGE_LIMIT = "V12_OVERVOLTAGE_LIMIT";
        public const string V12_UNDERVOLTAGE_LIMIT = "V12_UNDERVOLTAGE_LIMIT";
        public const string VDD_OVERVOLTAGE_LIMIT = "VDD_OVERVOLTAGE_LIMIT";
        public const string VDD_UNDERVOLTAGE_LIMIT = "VDD_UNDERVOLTAGE_LIMIT";
        public const string Y_OVERVOLTAGE_LIMIT_0A = "Y_OVERVOLTAGE_LIMIT_0A";
        public const string Y_OVERVOLTAGE_LIMIT_0B = "Y_OVERVOLTAGE_LIMIT_0B";
        public const string Y_OVERVOLTAGE_LIMIT_1A = "Y_OVERVOLTAGE_LIMIT_1A";
        public const string Y_OVERVOLTAGE_LIMIT_1B = "Y_OVERVOLTAGE_LIMIT_1B";
        public const string Y_UNDERVOLTAGE_LIMIT_0A = "Y_UNDERVOLTAGE_LIMIT_0A";
        public const string Y_UNDERVOLTAGE_LIMIT_0B = "Y_UNDERVOLTAGE_LIMIT_0B";
        public const string Y_UNDERVOLTAGE_LIMIT_1A = "Y_UNDERVOLTAGE_LIMIT_1A";
        public const string Y_UNDERVOLTAGE_LIMIT_1B = "Y_UNDERVOLTAGE_LIMIT_1B";
    }
}
