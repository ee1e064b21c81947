using System.Linq;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// One 64-byte record of an LTP8800 fault log, kept as read; its fields are not decoded.
    /// </summary>
    public class FaultLogRecordLtp8800
    {
        public FaultLogRecordLtp8800(byte[] bytes)
        {
            Bytes = bytes;
        }

        public byte[] Bytes { get; private set; }

        public override string ToString()
        {
            return string.Join(" ", Bytes.Select(b => b.ToString("X2")));
        }
    }
}
