/*
 * Sets out SMBus transactions that each name a 7-bit device address, and most also take a command
 * code. It also covers connecting, disconnecting and flags for PEC use and NACK handling.
 * WriteByteNoCommand and SendByte are the only transfers that carry no command code.
 */
namespace Linear.Common.Interfaces
{
    public interface ISmBusUtil
    {
        /// <summary>
        /// Read-only, and it describes only the most recent transaction.
        /// </summary>
        bool LastTransactionNacked { get; }
        bool FailOnNack { get; set; }
        bool UsePEC { get; set; }
        bool TransmitBadPEC { get; set; }

        void Connect();
        /// <summary>
        /// This overload takes a timeout in milliseconds.
        /// </summary>
        void Connect(int timeoutMs);
        void Disconnect();
        void WriteByte(byte sevenBitAddress, ushort commandCode, byte dataByte);
        void WriteByteNoCommand(byte sevenBitAddress, byte dataByte);
        void SendCommand(byte sevenBitAddress, ushort commandCode);
        byte ReadByte(byte sevenBitAddress, ushort commandCode);
        void WriteWord(byte sevenBitAddress, ushort commandCode, ushort dataWord);
        ushort ReadWord(byte sevenBitAddress, ushort commandCode);
        void SendByte(byte sevenBitAddress, byte byteToSend);
        byte[] BlockRead(byte sevenBitAddress, ushort commandCode);
        /// <summary>
        /// Unlike BlockRead, the caller sets the number of data bytes.
        /// </summary>
        byte[] ReadFixedBlock(byte sevenBitAddress, ushort commandCode, int numDataBytes);
        void WriteFixedBlock(byte sevenBitAddress, ushort commandCode, byte[] block);
        void WriteBlock(byte sevenBitAddress, ushort commandCode, byte[] block);
        uint Read32(byte sevenBitAddress, ushort commandCode);
        void Write32(byte sevenBitAddress, ushort commandCode, uint value);
        void RawBlockWrite(byte sevenBitAddress, ushort commandCode, byte[] data);
    }
}
