/*
 * Maps a one-byte PMBus register onto the base Register's ushort value: DoWrite sends its low byte
 * to the dongle at the command address, and DoRead refills it from a byte read.
 */
using System;
using Linear.Common.Interfaces.Dut;

namespace Linear.Common.RegisterMapping
{
    #region Byte Reg
    /// <summary>
    /// A PMBus register containing one byte of information. 
    /// </summary>
    public class ByteRegister : Register
    {

        public ByteRegister(IDongle dongle, ushort commandAddress) : base(dongle, commandAddress) { }
        public override void DoWrite()
        {
            _dongle.WriteByte(_commandAddress, (byte) _ushortVal);
        }

        public override void DoRead()
        {
            _ushortVal = _dongle.ReadByte(_commandAddress);
        }
    }
    #endregion
}
