namespace Linear.Common.Interfaces
{
    /// <summary>
    /// Zero, the default, groups by chip.
    /// </summary>
    public enum eGroupBy
    {
        Chips = 0,
        Rails,
        // The names the hierarchy and its tree read for the same grouping by chip (their groups).
        Modules = Chips,
        SmbaddressAndAlias = Chips
    }
}
