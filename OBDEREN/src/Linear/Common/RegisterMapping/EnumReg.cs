/*
 * Wraps a device register whose value is an enumeration, keeping a 16-bit shadow copy that
 * subclasses store and move to and from hardware. Properties ending in _now call doRead first or
 * doWrite last. r, r_raw and w_raw touch only the shadow through getValue and setValue. A value
 * set with w_raw can be read back with r without any bus access.
 */
using System;
using Linear.Common.Interfaces;
using Linear.Common.Interfaces.Dut;

namespace Linear.Common.RegisterMapping
{
    public abstract class EnumReg<EnumType>
    {
        protected IDongle _dongle;
        protected byte _commandAddr;

        protected ushort _shadowValue;
        protected ISmBusUtil _smbusUtil; 

        protected abstract void doWrite();
        protected abstract void doRead();
        protected abstract void setValue(ushort value);
        protected abstract ushort getValue();

        public EnumReg(IDongle d, byte commandAddr)
        {
            _dongle = d;
            _commandAddr = commandAddr;
        }

        #region get/read Properties

        public EnumType r_now
        {
            get
            {
                doRead();
                return r;
            }
        }

        public ushort r_now_raw
        {
            get
            {
                doRead();
                return r_raw;
            }
        }

        public EnumType r
        {
            get
            {
                // Enum.Parse on a decimal string such as "3" returns the member numbered 3, and a
                // number with no named member still parses. It throws if EnumType is not an enum.
                return (EnumType)Enum.Parse(typeof(EnumType), r_raw.ToString());
            }
        }

        public ushort r_raw
        {
            get
            {
                return getValue();
            }
        }

        #endregion

        #region  set/write properties

        public ushort w_raw
        {
            set
            {                
                setValue(value);
            }
        }

        public EnumType w_now
        {
            set
            {
                setValue(Convert.ToUInt16(value));
                doWrite();
            }
        }

        public ushort w_now_raw
        {
            set
            {
                w_raw = value;
                doWrite();
            }
        }

        #endregion
    }
}
