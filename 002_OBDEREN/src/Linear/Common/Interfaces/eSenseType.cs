namespace Linear.Common.Interfaces
{
    /// <summary>
    /// SingleEnded is zero and is the default.
    /// </summary>
    public enum eSenseType
    {
        SingleEnded = 0,
        DiffPHi,
        DiffPLo
    }
}
