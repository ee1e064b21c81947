/*
 * Declares a COM-visible IDispatch interface for a USB adapter. It can connect, purge, send and
 * receive strings or byte lists, drive chip-select, GPIO and bit-bang lines, read the receive
 * queue length, and write an EEPROM.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Linear.Common
{
    /// <summary>
    /// The Guid and each DispId form the COM contract that late-bound script clients bind to, so
    /// changing any of them breaks existing callers.
    /// </summary>
    [Guid("CAEF7D2C-A7E5-4fad-8483-0A7B84DB7F45")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IDc590Device
    {
        [DispId(1)]
        void Purge();
        [DispId(2)]
        void SendString(string s);
        [DispId(3)]
        string ReceiveString(int maxChars);
        [DispId(4)]
        bool Connect();
        [DispId(5)]
        void Disconnect();
        /// <summary>
        /// DispIds need not follow declaration order. SetChipSelect uses 15 even though it appears
        /// before 6.
        /// </summary>
        [DispId(15)]
        void SetChipSelect(bool hi);
        [DispId(6)]
        void SetGpio1(bool hi);
        [DispId(7)]
        void SetBitBangBits(byte mask);
        [DispId(8)]
        void ClearBitBangBits(byte mask);
        [DispId(9)]
        void WriteBytes(List<byte> buf);
        [DispId(10)]
        int ReceiveTimeoutMs { get; set; }
        [DispId(11)]
        List<byte> ReadBytes(int count);
        [DispId(12)]
        ulong NumBytesInRxQueue();
        [DispId(13)]
        void WriteEepromDC1613();
        [DispId(14)]
        bool Opened { get; }
    }
}
