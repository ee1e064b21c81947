namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Names of the extra production-file (LTPROD) fields chip models add to their rows.
    /// </summary>
    public static class ObderenProductionKeys
    {
        public const string ParagonCount = "ParagonCount";
    }
}
