namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Describes a status object summary view (i.e. overall Vout).
    /// </summary>
    public interface IStatusSummary
    {
        bool AnyFaults { get; }
        bool AnyWarns { get; }
    }

    public interface IPrintableStatusObject : IStatusObject
    {
        string Name { get; }
        int NumBytes { get; }
        string ToString(bool isHiRes);
        string ToString(bool isHiRes, int itemStartValidIndex, int itemLastValidIndex);
        /// <summary>
        /// The mask picks which channels are asked about.
        /// </summary>
        bool IsHiRes(e8ChannelBitMask mask);
    }
}
