namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Entries the register models put in their ExtraLtProdFields lists.
    /// </summary>
    public static class Const
    {
        /// <summary>
        /// Marks a register whose value cannot be verified by reading it back.
        /// </summary>
        public const string REG_NOT_VERIFIABLE = "REG_NOT_VERIFIABLE";

        /// <summary>
        /// Marks a register of the PMBus UI protocol (the 4306 registers name it by nameof).
        /// </summary>
        public const string PmbusUiProto = "PmbusUiProto";

        /// <summary>
        /// Tells the production file to ignore the register's code (the ADC status and snapshot
        /// registers).
        /// </summary>
        public const string KeyIgnoreCode = "KeyIgnoreCode";
    }
}
