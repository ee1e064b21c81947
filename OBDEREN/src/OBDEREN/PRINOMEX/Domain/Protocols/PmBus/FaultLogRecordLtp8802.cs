using System.Linq;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// One 64-byte record of an LTP8802 fault log, kept as read; its fields are not decoded.
    /// </summary>
    public class FaultLogRecordLtp8802
    {
        public FaultLogRecordLtp8802(byte[] bytes)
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
