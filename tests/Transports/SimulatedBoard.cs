using System;
using System.Runtime.InteropServices;

namespace OBDEREN.Tests
{
    /// <summary>
    /// Plugs a dongle and PMBus chips into the FTD2XX stand-in (stubs/FTD2XX) for one test, and
    /// unplugs them on Dispose, so every other test sees no dongle. Registers are plain memory in
    /// the stand-in: a test sets them, the program reads and writes them, the test reads them back.
    /// Page -1 is a register common to all pages; bytes are in bus order (low byte first).
    /// </summary>
    public sealed class SimulatedBoard : IDisposable
    {
        [DllImport("FTD2XX.dll")] static extern int FTSIM_Attach(string description, string serial, string manufacturer, uint ftType, int firmware, int major, int minor);
        [DllImport("FTD2XX.dll")] static extern int FTSIM_Detach(int dongle);
        [DllImport("FTD2XX.dll")] static extern int FTSIM_AddChip(int dongle, int address, int pages);
        [DllImport("FTD2XX.dll")] static extern int FTSIM_SetReg(int dongle, int address, int page, int code, int kind, byte[] bytes, int length);
        [DllImport("FTD2XX.dll")] static extern int FTSIM_GetReg(int dongle, int address, int page, int code, byte[] buffer, int capacity);
        [DllImport("FTD2XX.dll")] static extern int FTSIM_SetNvm(int dongle, int address, ushort packing, ushort[] words, int count);
        [DllImport("FTD2XX.dll")] static extern int FTSIM_GetNvm(int dongle, int address, out ushort packing, ushort[] words, int capacity);
        [DllImport("FTD2XX.dll")] static extern int FTSIM_Sent(int dongle, int address, ushort[] codes, int capacity);

        public const int Global = -1;
        public enum Kind { Bytes, Block, SendByte }
        /// <summary>The dongle firmware: 0 DC590, 1 DC1613, 2 DC1613 on a Linduino.</summary>
        public enum Firmware { Dc590, Dc1613, Dc1613L }

        private int _dongle;

        /// <summary>A DC1613 dongle, as the program's transport opens it first.</summary>
        public SimulatedBoard() : this("DC1613", "SIM0001", Firmware.Dc1613)
        {
        }

        public SimulatedBoard(string description, string serial, Firmware firmware)
        {
            _dongle = FTSIM_Attach(description, serial, "", 3, (int)firmware, 1, 0);
            if (_dongle < 0)
                throw new InvalidOperationException("The FTD2XX stand-in has no room for another dongle");
            // A dongle just plugged in has no DC1613 slave address set, whatever the program last
            // sent to an earlier one (it skips sending the address it thinks is set).
            global::PRINOMEX.Engine.DongleStateManager.Instance.Connect(null);
        }

        public void AddChip(int address, int pages)
        {
            if (FTSIM_AddChip(_dongle, address, pages) != 0)
                throw new ArgumentException("A chip is already at address " + address);
        }

        public void SetRegister(int address, int page, int code, params byte[] bytes)
        {
            SetRegister(address, page, code, Kind.Bytes, bytes);
        }

        public void SetRegister(int address, int page, int code, Kind kind, byte[] bytes)
        {
            if (FTSIM_SetReg(_dongle, address, page, code, (int)kind, bytes, bytes.Length) != 0)
                throw new ArgumentException("No chip at address " + address);
        }

        public void SetWord(int address, int page, int code, int word)
        {
            SetRegister(address, page, code, (byte)word, (byte)(word >> 8));
        }

        /// <summary>The stored bytes of that page's (or the global) register; null when it has none.</summary>
        public byte[] GetRegister(int address, int page, int code)
        {
            var buffer = new byte[256];
            int length = FTSIM_GetReg(_dongle, address, page, code, buffer, buffer.Length);
            if (length < 0)
                return null;
            Array.Resize(ref buffer, length);
            return buffer;
        }

        public void SetNvm(int address, ushort packing, params ushort[] words)
        {
            if (FTSIM_SetNvm(_dongle, address, packing, words, words.Length) != 0)
                throw new ArgumentException("No chip at address " + address);
        }

        public ushort[] GetNvm(int address, out ushort packing)
        {
            var words = new ushort[4096];
            int count = FTSIM_GetNvm(_dongle, address, out packing, words, words.Length);
            if (count < 0)
                return null;
            Array.Resize(ref words, count);
            return words;
        }

        /// <summary>The commands written to the chip since the last call (the last 256 at most), oldest first.</summary>
        public ushort[] Sent(int address)
        {
            var codes = new ushort[256];
            Array.Resize(ref codes, Math.Max(0, FTSIM_Sent(_dongle, address, codes, codes.Length)));
            return codes;
        }

        /// <summary>
        /// An Obderen2978 (8 channels; MFR_SPECIAL_ID 0x0123) or an Obderen3882 (2 channels;
        /// MFR_SPECIAL_ID 0x4201), each page at 1.0 V, 0.5 A and 25 degrees C with no faults.
        /// </summary>
        public void AddObderen2978(int address)
        {
            AddPmbusChip(address, 8, 0x0123, 0x13);
        }

        public void AddObderen3882(int address)
        {
            AddPmbusChip(address, 2, 0x4201, 0x14);
        }

        /// <summary>An Obderen3883 (1 channel; MFR_SPECIAL_ID 0x4301), as the 3882 above.</summary>
        public void AddObderen3883(int address)
        {
            AddPmbusChip(address, 1, 0x4301, 0x14);
        }

        /// <summary>A Dravelio (2 channels; MFR_SPECIAL_ID 0x5010), as the others.</summary>
        public void AddDravelio(int address)
        {
            AddPmbusChip(address, 2, 0x5010, 0x12);
        }

        private void AddPmbusChip(int address, int pages, int mfrSpecialId, byte voutMode)
        {
            AddChip(address, pages);
            SetRegister(address, Global, 0x98, 0x11);            // PMBUS_REVISION
            SetRegister(address, Global, 0x19, 0xB0);            // CAPABILITY: PEC, 400 kHz, SMBALERT
            SetWord(address, Global, 0xE7, mfrSpecialId);        // MFR_SPECIAL_ID
            SetRegister(address, Global, 0xEF, 0x70);            // MFR_COMMON: not busy, not pending, not in transition
            SetRegister(address, Global, 0xBD, 0x00);            // MFR_EE_UNLOCK
            SetRegister(address, Global, 0x78, 0x00);            // STATUS_BYTE
            SetWord(address, Global, 0x79, 0x0000);              // STATUS_WORD
            for (int page = 0; page < pages; page++)
            {
                SetRegister(address, page, 0x01, 0x80);          // OPERATION: on
                SetRegister(address, page, 0x20, voutMode);      // VOUT_MODE: linear, exponent -(0x20 - mode)
                SetWord(address, page, 0x21, 1 << (0x20 - voutMode)); // VOUT_COMMAND 1.0 V
                SetWord(address, page, 0x8B, 1 << (0x20 - voutMode)); // READ_VOUT 1.0 V
                SetWord(address, page, 0x8C, 0xF801);            // READ_IOUT 0.5 A (L11: exponent -1, mantissa 1)
                SetWord(address, page, 0x8D, 0x0019);            // READ_TEMPERATURE_1 25 C
                SetRegister(address, page, 0x7A, 0x00);          // STATUS_VOUT
                SetRegister(address, page, 0x7B, 0x00);          // STATUS_IOUT
                SetRegister(address, page, 0x7C, 0x00);          // STATUS_INPUT
                SetRegister(address, page, 0x7D, 0x00);          // STATUS_TEMPERATURE
                SetRegister(address, page, 0x7E, 0x00);          // STATUS_CML
                SetRegister(address, page, 0x80, 0x00);          // STATUS_MFR_SPECIFIC
            }
            SetNvm(address, 0x0001, (ushort)mfrSpecialId, 0x0080, 0x2000, 0x0019);
        }

        /// <summary>Unplugs the dongle and its chips (as pulling the USB cable); Dispose does it too.</summary>
        public void Unplug()
        {
            if (_dongle > 0)
                FTSIM_Detach(_dongle);
            _dongle = 0;
        }

        public void Dispose()
        {
            Unplug();
        }
    }
}
