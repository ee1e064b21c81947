/*
 * Implements IDongle by forwarding each read, write and send-command call to an ISmBusUtil, always
 * addressed to the one device address fixed at construction.
 */
using Linear.Common.Interfaces;
using Linear.Common.Interfaces.Dut;

namespace Linear.Common.HardwareLibrary
{
    public class PmBusDongle : IDongle
    {
        private ISmBusUtil _smbus;
        private byte _address;

        public PmBusDongle(ISmBusUtil util, byte address)
        {
            _smbus = util;
            _address = address;
        }

        /// <summary>
        /// commandAddress is passed on unchanged as the command code, and the stored address is
        /// used for every call.
        /// </summary>
        public void WriteWord(ushort commandAddress, ushort value)
        {
            _smbus.WriteWord(_address, commandAddress, value);
        }

        public void WriteByte(ushort commandAddress, byte value)
        {
            _smbus.WriteByte(_address, commandAddress, value);
        }

        public byte ReadByte(ushort commandAddress)
        {
            return _smbus.ReadByte(_address, commandAddress);
        }

        public ushort ReadWord(ushort commandAddress)
        {
            return _smbus.ReadWord(_address, commandAddress);
        }

        public void SendCommand(ushort commandAddress)
        {
            _smbus.SendCommand(_address, commandAddress);
        }
    }
}
