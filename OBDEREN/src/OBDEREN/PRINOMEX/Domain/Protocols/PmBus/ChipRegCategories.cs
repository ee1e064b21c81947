namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Category headings under which a chip model's registers are listed (ChipModel.GetRegCategory).
    /// </summary>
    public static class ChipRegCategories
    {
        public const string STATUS = "Status";
    }
}
