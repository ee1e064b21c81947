namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Used for status bits in the status registers as well as any other containers
    /// of bits that need to be interpreted by hi-speed status polling.
    /// </summary>
    public interface IStatusObject
    {
        bool IsChannel { get; }
        int NumBytes { get; }
        /// <summary>
        /// The two indexes set the range of items checked, so items outside it are ignored.
        /// </summary>
        bool AnyFaults(int startValidIndex, int lastValidIndex);
        bool AnyWarns(int startValidIndex, int lastValidIndex);
        void PrintToTimeTable(IPrintableStatusObject parent, ITimeTableRow table, bool hiRes);
        string ToString(bool isHiRes);
        string PositionLastName(IPrintableStatusObject parent);
        /// <summary>
        /// Prints only the items between the two indexes.
        /// </summary>
        string ToStringValid(bool isHiRes, int itemStartValidIndex, int itemLastValidIndex);
    }
}
