using System.Runtime.InteropServices;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// The 48-bit share-clock time stamp of a fault-log preamble, six bytes with the most significant first
    /// (as the 48-bit counter converters read it), counting 200 µs ticks.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FaultLogTimeStamp
    {
        public byte Byte5;
        public byte Byte4;
        public byte Byte3;
        public byte Byte2;
        public byte Byte1;
        public byte Byte0;

        public ulong SharedTime200us
        {
            get
            {
                return ((ulong)Byte5 << 40) | ((ulong)Byte4 << 32) | ((ulong)Byte3 << 24) |
                       ((ulong)Byte2 << 16) | ((ulong)Byte1 << 8) | Byte0;
            }
        }

        public override string ToString()
        {
            return new Shared200UsTickTimespan(SharedTime200us).FormatTimespan();
        }
    }
}
