/*
 * Exposes a device interface to COM clients through late-bound IDispatch calls: connect and
 * disconnect, send and receive strings or byte lists, drive chip-select, GPIO and bit-bang output
 * bits, query the receive queue and program an EEPROM.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Linear.Common
{
    /// <summary>
    ///     Interface Exposed as COM Object.
    /// </summary>
    [ComVisible(true)]
    [Guid("43B7C0F4-93D9-4be6-997F-0455C10F249D")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IDC590Lib
    {
        // PROPERTIES -----------------------------------------------------------------------------


        [DispId(14)]
        bool Opened
        {
            get;
        }


        /// <summary>
        /// Late-bound callers address each member by its DispId number, not by its place in the
        /// interface, so renumbering a member breaks existing callers; that is why Opened can sit
        /// first while carrying number 14.
        /// </summary>
        [DispId(1)]
        void Purge();


        [DispId(2)]
        void SendString([In] string s);

        [DispId(3)]
        string ReceiveString(int maxChars);


        [DispId(4)]
        bool Connect();


        [DispId(5)]
        void Disconnect();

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
        int ReceiveTimeoutMs
        {
            set;
            get;
        }


        [DispId(11)]
        List<byte> ReadBytes(int count);


        [DispId(12)]
        ulong NumBytesInRxQueue();


        [DispId(13)]
        void WriteEepromDC1427();
    }
}
