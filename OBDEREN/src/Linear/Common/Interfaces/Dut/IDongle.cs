/*
 * Byte and word reads and writes, plus a command with no data, each addressed only by a 16-bit
 * command address.
 */
namespace Linear.Common.Interfaces.Dut
{
    public interface IDongle
    {
        void WriteWord(ushort commandAddress, ushort value);
        void WriteByte(ushort commandAddress, byte value);
        byte ReadByte(ushort commandAddress);
        ushort ReadWord(ushort commandAddress);
        void SendCommand(ushort commandAddress);
    }
}
