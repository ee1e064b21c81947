/*
 * Base for a hardware register held as one 16-bit local copy that bit fields edit in place. w and
 * r touch only that copy. w_now stores the value and then calls DoWrite, and r_now calls DoRead
 * before returning, so subclasses decide how the copy reaches the device. CopyFrom and CopyTo move
 * the raw value to or from any IRawUshortAccess.
 */
using Linear.Common.Interfaces;
using Linear.Common.Interfaces.Dut;

namespace Linear.Common.RegisterMapping
{
    public abstract class Register
    {
        protected IDongle _dongle;
        protected ushort _ushortVal;
        protected ushort _commandAddress;

        public abstract void DoWrite();
        public abstract void DoRead();

        public Register(IDongle dongle, ushort commandAddress)
        {
            _dongle = dongle;
            _commandAddress = commandAddress;
        }

        #region get/read Properties

        /// <summary>
        /// This is the copy that RegisterBitFieldBase masks and rewrites, and setting it does no
        /// I/O.
        /// </summary>
        public ushort UShortVal
        {
           get { return _ushortVal; }
           set { _ushortVal = value; }
        }

        /// <summary>
        /// DO NOT INVOKE THIS METHOD, YOU PROBABLY WANT w_now()
        /// </summary>        
        public ushort w
        {
            set { _ushortVal = value; }
        }

        public ushort w_now
        {
            set
            {
                w = value;
                DoWrite();
            }
        }

        /// <summary>
        /// DO NOT INVOKE THIS METHOD, YOU PROBABLY WANT r_now()
        /// </summary>
        public ushort r
        {
            get  { return _ushortVal; }
        }

        public ushort r_now
        {
            get
            {
                DoRead();
                return r;
            }
        }
        #endregion

        public void CopyFrom(IRawUshortAccess value)
        {
            _ushortVal = value.RawUShortVal;
        }

        public void CopyTo(IRawUshortAccess value)
        {
            value.RawUShortVal = _ushortVal;
        }
    }
}
