namespace OBDEREN.PRINOMEX.Workspace
{
    /// <summary>
    /// Ids of the variable meta-data records of a programming file, after the serial-number
    /// record (1) and the system base-address record (0) that ProjectRepository writes.
    /// </summary>
    public enum RecordUserVariable : ushort
    {
        BusArchitectureRecord = 2,
        UnknownArchitectureRecord = 3,
    }

    /// <summary>
    /// The command code that opens the PEC bytes of the base-address records (0xE6, as in
    /// GetSystemBaseAddressMetaRecord).
    /// </summary>
    public static class PmBusCommandCode
    {
        public const byte MfrAlgoSelect6 = 0xE6;
    }
}
