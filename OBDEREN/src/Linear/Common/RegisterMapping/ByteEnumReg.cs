/*
 * Limits an enum-typed register to one byte: doWrite sends the shadow value to the dongle as a
 * byte at the command address, doRead replaces it with the byte read back, and setValue and
 * getValue bound it to 0..0xFF.
 */
using System;
using Linear.Common.Interfaces.Dut;


namespace Linear.Common.RegisterMapping
{
    #region Register seen as byte
    public class ByteEnumReg<EnumType> : EnumReg<EnumType>
    {
        public ByteEnumReg(Linear.Common.Interfaces.Dut.IDongle dongle, byte commandAddr) : base(dongle, commandAddr) { }

        protected override void doWrite()
        {
            _dongle.WriteByte(_commandAddr, (byte)_shadowValue);
        }

        protected override void doRead()
        {
            _shadowValue = _dongle.ReadByte(_commandAddr);
        }

        /// <summary>
        /// Rejecting values above 0xFF keeps the byte cast in doWrite from silently dropping high
        /// bits; for example, 0x1FF would otherwise be written as 0xFF.
        /// </summary>
        protected override void setValue(ushort value)
        {
            if (value > 0xFF)
                throw new ArgumentOutOfRangeException("value", string.Format("{0} is out of range", value));

            _shadowValue = value;
        }

        protected override ushort getValue()
        {
            if (_shadowValue > 0xFF) 	
                throw new ArgumentOutOfRangeException("value", string.Format("{0} is out of range", _shadowValue));

            return _shadowValue;
        }


    }
    #endregion 
}
