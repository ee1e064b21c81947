/*
 * Declares a byte-level I2C transport: after connecting, a caller starts a transaction, queues
 * start and stop conditions, sent bytes and reads ending in ack or nack, then executes it and
 * reads back the received byte, SMBus word or bytes and the nack counts.
 */
using Linear.Common;
using Linear.Common.Interfaces;
using OBDEREN.PRINOMEX.Domain.Protocols.SmBus;

namespace OBDEREN.PRINOMEX.Domain
{
    /// <summary>
    /// Declared in the domain namespace, not the I2C one, so users import OBDEREN.PRINOMEX.Domain
    /// to use it.
    /// </summary>
    public enum Status
    {
        Inherit, Acceptance, Regression, NA
    }
}

namespace OBDEREN.PRINOMEX.Domain.Protocols.I2C
{
    public interface II2CTransport
    {
        int NumNacks { get; }
        byte ReceivedByte { get; }
        SmBusWord ReceivedWord { get; }
        byte[] ReceivedBytes { get; }
        bool AnyNack { get; }
        bool TransactionSuccess { get; }
        bool TransactionNacked { get; }
        IDc590Device Dc590Lib { get; }
        bool FailOnNack { get; set; }
        bool RetryOnNack { get; set; }
        int NumReceivedBytes { get; }
        eUsbDongleType DongleType { get; }
        string SerialNum { get; set; }
        void Connect();
        void Connect(int timeoutMs);
        void Disconnect();
        void StartTransaction();
        /// <summary>
        /// With a single bool argument C# binds to this overload; two bools select the traceOutput
        /// and purge one.
        /// </summary>
        bool ExecuteTransaction(bool checkWriteSuccess);
        bool ExecuteTransaction(bool traceOutput, bool purge);
        bool ExecuteTransaction(bool traceOutput, bool purge, bool sendZ);
        void ExecuteTransaction();
        void SendStartCondition();
        void SendStopCondition();
        void SendByte(byte b);
        void PingPause();
        void ReceiveByteAndAck();
        void SetExpectedNumReadBytes(int numExpected);
        void SetTransactionString(string str);
        void ReceiveByteAndNack();
        void Purge();
        void SimReceivedString(string result);
        string GetTransactionString();
        string GetResponseString();
    }
}
