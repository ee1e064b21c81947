namespace Linear.Common.Interfaces
{
    /// <summary>
    /// Zero, the default, groups by chip.
    /// </summary>
    public enum eGroupBy
    {
        Chips = 0,
        Rails,
        Modules,
        SmbaddressAndAlias
    }
}
