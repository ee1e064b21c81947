/*
 * Declares the SMBus transport contract together with enums naming a protocol element and the
 * kinds of bus transaction. ISmBusTransport combines connection control, switches that shape
 * transactions (PEC use, legacy block reads, retrying or failing on NACK), status properties such
 * as AnyNack and the last PECs, and one method per bus operation. It exposes an II2CTransport
 * property alongside a SetI2CTransport method. Basic transfers take an SmBusAddress, while
 * pinging, bus locking and enumeration take a PmBusAddress.
 */
using Linear.Common;
using OBDEREN.PRINOMEX.Domain.Protocols.I2C;

namespace OBDEREN.PRINOMEX.Domain.Protocols.SmBus
{
    public enum eProtocolElement
    {
        /// <summary>
        /// The only member, so it has the value 0.
        /// </summary>
        PacketErrorCode
    }

    public interface ISmBusTransport
    {
        bool UsePec { get; set; }
        bool UseLegacyBlockReads { get; set; }
        bool Logging { get; set; }
        bool AnyNack { get; }
        bool TransactionSuccess { get; }
        bool TransactionNacked { get; }
        bool DongleIsDc1613Type { get; }
        IDc590Device DC590Lib { get; }
        II2CTransport I2CTransport { get; }
        bool TransmitBadPEC { get; set; }
        bool FailOnNack { get; set; }
        void SetI2CTransport(II2CTransport transport);
        byte LastReadPec { get; }
        /// <summary>
        /// Both are read-only, so callers can inspect the last packet error codes but cannot set
        /// them through this interface.
        /// </summary>
        byte LastWritePec { get; }
        bool RetryOnNack { get; set; }

        void QuickCommand(SmBusAddress address, bool read);
        void SendByte(SmBusAddress address, byte byteToSend);
        byte ReceiveByte(SmBusAddress address);
        byte ReadByte(SmBusAddress address, SmBusCommand command);
        SmBusWord ReadWord(SmBusAddress address, SmBusCommand command);
        void WriteByte(SmBusAddress address, SmBusCommand command, byte byteToWrite);
        void WriteByteNoCommand(SmBusAddress address, byte byteToWrite);
        void WriteWord(SmBusAddress address, SmBusCommand command, SmBusWord wordToWrite);
        SmBusWord ProcessCall(SmBusAddress address, SmBusCommand command, SmBusWord wordToWrite);
        void BlockWrite(SmBusAddress address, SmBusCommand command, byte[] data);
        void RawBlockWrite(SmBusAddress address, SmBusCommand command, byte[] data);
        /// <summary>
        /// Takes no length argument, so the length of the returned array is decided by the
        /// implementation.
        /// </summary>
        byte[] BlockRead(SmBusAddress address, SmBusCommand command);
        void Connect();
        void Connect(int timeoutMs);
        void Disconnect();
        void Purge();
        bool Ping(OBDEREN.PRINOMEX.Domain.Protocols.PmBus.PmBusAddress addr);
        bool PingTCA9545(PmBus.PmBusAddress addr);

        void SameGroupWriteByteCommand(System.Collections.Generic.List<OBDEREN.PRINOMEX.Domain.Protocols.SmBus.SmBusAddress> addresses, OBDEREN.PRINOMEX.Domain.Protocols.SmBus.SmBusCommand cmd, byte value);

        void SimReceivedString(string result);
        byte ReadARA();
        void UnlockBus(PmBus.PmBusAddress address);
        bool LockBus(PmBus.PmBusAddress address, ushort priority);
        System.Collections.Generic.List<PmBus.PmBusAddress> EnumerateBus();
        /// <summary>
        /// Each overload adds one list of 7-bit addresses passed as bytes; the parameterless form
        /// takes no such list.
        /// </summary>
        System.Collections.Generic.List<PmBus.PmBusAddress> EnumerateBus(System.Collections.Generic.List<byte> avoidPinging7BitAddresses);
        System.Collections.Generic.List<PmBus.PmBusAddress> EnumerateBus(System.Collections.Generic.List<byte> avoidPinging7BitAddresses, System.Collections.Generic.List<byte> tca95457BitAddresses);
        byte[] BlockWriteBlockReadProcessCall(PmBus.PmBusAddress mAddress, OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltPmbusCommand pagePlus, byte[] blockWrite);

        void SMBAlertMaskWrite(PmBus.PmBusAddress mAddress, SmBusCommand cmd, byte valToWrite);

        /// <summary>
        /// The caller supplies the expected number of data bytes, unlike BlockRead, which takes no
        /// count.
        /// </summary>
        byte[] ReadFixedBlock(SmBusAddress address, SmBusCommand cmd, int numDataBytes);

        void WriteFixedBlock(SmBusAddress address, SmBusCommand cmd, byte[] block);

        void GroupCommand(System.Collections.Generic.List<PmBus.CommandWriteInfo> commandWrites);

        /// <summary>
        /// Moves a 32-bit uint using the same address and command pair as the byte and word
        /// methods.
        /// </summary>
        uint Read32(SmBusAddress address, SmBusCommand cmd);

        void Write32(SmBusAddress address, SmBusCommand cmd, uint valToWrite);
    }

    /// <summary>
    /// Members take 0 to 10 in declaration order, so inserting a member renumbers every member
    /// after it.
    /// </summary>
    public enum eTransactionType
    {
        QuickCommand,
        SendByte,
        ReceiveByte,
        WriteByte,
        WriteWord,
        ReadByte,
        ReadWord,
        ProcessCall,
        BlockRead,
        BlockWrite,
        BlockWriteBlockReadProcessCall,
    }
    
}
