/*
 * Status register at command address 0x78, split into eight one-bit flag fields that all share
 * this register's local copy. The constructor hands out bit positions from 7 down to 0, and each
 * field is exposed through a read-only property.
 */
using Linear.Common.Interfaces.Dut;

namespace Linear.Common.RegisterMapping
{
    public class StatusByteReg : GenericByteReg
    {
        RegisterBitField<StatusByteReg, bool> _busy;
        RegisterBitField<StatusByteReg, bool> _off;
        RegisterBitField<StatusByteReg, bool> _vOutOV;
        RegisterBitField<StatusByteReg, bool> _iOutOC;
        RegisterBitField<StatusByteReg, bool> _vInUV;
        RegisterBitField<StatusByteReg, bool> _temperature;
        RegisterBitField<StatusByteReg, bool> _cml;
        RegisterBitField<StatusByteReg, bool> _noneOfTheAbove;

        public StatusByteReg(IDongle dongle)
            : base(dongle, 0x78)
        {
            // Arguments are evaluated left to right, so each call gets hiBit and loBit both equal
            // to bitPos before the post-decrement. Busy takes bit 7 (mask ((1<<1)-1)<<7 = 0x80),
            // off takes bit 6, and so on down to noneOfTheAbove at bit 0. Reordering these lines
            // moves flags to other bits.
            var bitPos = 7;
            _busy = new BoolBitField<StatusByteReg>(this, bitPos, bitPos--, "busy");
            _off = new BoolBitField<StatusByteReg>(this, bitPos, bitPos--, "off");
            _vOutOV = new BoolBitField<StatusByteReg>(this, bitPos, bitPos--, "vOutOV");
            _iOutOC = new BoolBitField<StatusByteReg>(this, bitPos, bitPos--, "iOutOC");
            _vInUV = new BoolBitField<StatusByteReg>(this, bitPos, bitPos--, "vInUV");
            _temperature = new BoolBitField<StatusByteReg>(this, bitPos, bitPos--, "temperature (OT)");
            _cml = new BoolBitField<StatusByteReg>(this, bitPos, bitPos--, "cml");
            _noneOfTheAbove = new BoolBitField<StatusByteReg>(this, bitPos, bitPos--, "noneOfTheAbove");
        }

        /// <summary>
        /// Each property returns the field object. Call r_now on it to read the device, or r to
        /// reuse the last value read.
        /// </summary>
        public RegisterBitField<StatusByteReg, bool> Busy
        {
            get { return _busy; }
        }

        public RegisterBitField<StatusByteReg, bool> VOutOV
        {
            get { return _vOutOV; }
        }

        public RegisterBitField<StatusByteReg, bool> IOutOC
        {
            get { return _iOutOC; }
        }

        public RegisterBitField<StatusByteReg, bool> Temperature
        {
            get { return _temperature; }
        }

        public RegisterBitField<StatusByteReg, bool> Cml
        {
            get { return _cml; }
        }

        public RegisterBitField<StatusByteReg, bool> NoneOfTheAbove
        {
            get { return _noneOfTheAbove; }
        }

        public RegisterBitField<StatusByteReg, bool> VInUV
        {
            get { return _vInUV; }
        }

        public RegisterBitField<StatusByteReg, bool> Off
        {
            get { return _off; }
        }
    }
}
