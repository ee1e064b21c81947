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
    }
}
