/*
 * Implements both dongle interfaces without touching the bus in any shown method: each write and
 * send command is printed to the console with the device address and register in hex. Each read
 * prints and returns the value last given to NextRead, so callers can choose the response in
 * advance.
 */
using System;
using Linear.Common.Interfaces;
using Linear.Common.Interfaces.Dut;

namespace Linear.Common.HardwareLibrary
{
    public class PrinterDongle : IPrintingDongle, IDongle
    {
        private SmBusUtil _smbus;
        private byte _address;
        /// <summary>
        /// Starts at 0, so reads return 0 until NextRead is set, and the value stays the same
        /// across reads until it is set again.
        /// </summary>
        private ushort _nextRead;

        public PrinterDongle(SmBusUtil util, byte address)
        {
            _smbus = util;
            _address = address;
        }

        private void print(string str)
        {
            Console.Out.WriteLine(str);
        }

        public void WriteWord(ushort commandAddress, ushort value)
        {
            // x2 pads to at least two lowercase hex digits, so register 5 prints as 0x05 and 0x1a5
            // prints in full.
            print(String.Format("SMbus write state 0x{0:x2} register 0x{1:x2} value 0x{2:x4}", _address, commandAddress, value));
        }

        public void WriteByte(ushort commandAddress, byte value)
        {
            print(String.Format("SMbus write state 0x{0:x2} register 0x{1:x2} value 0x{2:x2}", _address, commandAddress, value));
        }

        public byte ReadByte(ushort commandAddress)
        {
            // mod the next read, so it is always a valid response
            byte read = (byte) (_nextRead & 0xFF);
            // Only the low 8 bits are returned, e.g. NextRead 0x1234 reads back as 0x34 here but
            // as 0x1234 from ReadWord.
            print(String.Format("SMbus read state 0x{0:x2} register 0x{1:x2} value 0x{2:x2}", _address, commandAddress, read));
            return read;
        }

        public ushort ReadWord(ushort commandAddress)
        {
            ushort read = _nextRead;
            print(String.Format("SMbus read state 0x{0:x2} register 0x{1:x2} value 0x{2:x4}", _address, commandAddress, read));
            return read;
        }

        public void SendCommand(ushort commandAddress)
        {
            print(String.Format("SMbus send command state 0x{0:x2} register 0x{1:x2}", _address, commandAddress));
        }

        /// <summary>
        /// Write-only: callers set it to choose what every following ReadByte and ReadWord returns.
        /// </summary>
        public ushort NextRead
        {
            set
            {
                _nextRead = value;
            }
        }
    }
}
