using System.Runtime.InteropServices;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// A word of a fault-log record as it comes off the bus, low byte first (the PMBus byte order).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RawWord
    {
        public byte _loByte;
        public byte _hiByte;

        public ushort WordVal
        {
            get { return (ushort)(_loByte | (_hiByte << 8)); }
        }
    }

    /// <summary>
    /// A little-endian word of a fault-log preamble (low byte first).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct LittleEndianWord
    {
        public byte _lowByte;
        public byte _highByte;

        public ushort WordValue
        {
            get { return (ushort)(_lowByte | (_highByte << 8)); }
        }
    }
}
