namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// One entry of an LT7182S fault log, as IMfrFaultLogReadResultLt7182S lists them.
    /// </summary>
    public class FaultLogLt7182SEntry
    {
    }
}
