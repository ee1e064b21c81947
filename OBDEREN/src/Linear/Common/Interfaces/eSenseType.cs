namespace Linear.Common.Interfaces
{
    /// <summary>
    /// SingleEnded is zero and is the default.
    /// </summary>
    public enum eSenseType
    {
        SingleEnded = 0,
        DiffPHi,
        DiffPLo,
        // No differential sensing: the same value as SingleEnded, under the names the device
        // model and the project file use for it.
        None = SingleEnded,
        SenseUndefined = SingleEnded
    }
}
