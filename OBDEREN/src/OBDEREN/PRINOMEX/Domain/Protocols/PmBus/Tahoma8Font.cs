namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Column names the Obderen2977 channel items (ChanStatus77) fill in a time-table row, next to
    /// the StatusObjects columns.
    /// </summary>
    public static class Tahoma8Font
    {
        public const string Status_Mfr2 = "Status_Mfr2";
        public const string Status_Vout = "Status_Vout";
        public const string MfrRangeStatus = "MfrRangeStatus";
    }
}
