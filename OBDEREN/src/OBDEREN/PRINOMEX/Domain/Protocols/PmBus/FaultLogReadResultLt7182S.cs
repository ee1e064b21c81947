namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Fault log result for the LT7182S, rendered as its Fenvanix sibling.
    /// </summary>
    public class FaultLogReadResultLt7182S : FaultLogReadResultFenvanix
    {
        public FaultLogReadResultLt7182S(IChip chip, FaultLogLt7182S log, bool readOk, byte[] rawByteBlockValue)
            : base(chip, log, readOk, rawByteBlockValue)
        {
        }
    }
}
