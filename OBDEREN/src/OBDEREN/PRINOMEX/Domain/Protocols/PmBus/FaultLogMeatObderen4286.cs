using System.Runtime.InteropServices;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// The data part of a 4286 log record: the 222 bytes FaultLogObderen4286Formatter.FormatMeat
    /// reads (min/avg/max words per logged channel, then the samples), kept as they came.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct FaultLogMeatObderen4286
    {
        public const int Size = 222;

        public fixed byte _bytes[Size];

        public byte[] GetRawBytes()
        {
            byte[] bytes = new byte[Size];
            fixed (byte* p = _bytes)
            {
                Marshal.Copy((System.IntPtr)p, bytes, 0, Size);
            }
            return bytes;
        }
    }
}
