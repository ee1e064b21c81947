using System;
using System.Linq;

namespace Linear.Common.RegisterMapping
{
    /// <summary>
    /// Packs and unpacks one field within the parent register's shadow using _mask.
    /// </summary>
    public abstract class RegisterBitFieldBase
    {
        protected bool _everReadReg;
        protected Register _register;
        protected string _name;
        protected ushort _mask;

        public abstract void SetValue(string str, object value);

        public RegisterBitFieldBase(Register r, int hiBit, int loBit, string name)
        {
            _register = r;
            _mask = (ushort)(((1 << (hiBit - loBit + 1)) - 1) << loBit);

            _name = name;
        }

        public string Name
        {
            get { return _name; }
        }

        public Register Register
        {
            get { return _register; }
        }

        public Type FieldValueType
        {
            get
            {
                // A field of up to 8 bits reports byte, and wider fields report ushort.
                if (MaxVal > 255)
                    return typeof(ushort);
                else
                    return typeof(byte);
            }
        }

        /// <summary>
        /// Number of bits in the bit field
        /// </summary>
        protected int numBitsInField
        {
            get 
            {
                ushort x = _mask;
                // Skips the zero bits below the field, then counts the run of ones that follows.
                // For example, mask 0x00E0 skips 5 bits and counts 3.
                while (((x & 1) != 1))
                    x >>= 1; 

                // now count the ones
                int cnt = 0;
                while ((x & 1) == 1)
                {
                    x >>= 1;
                    cnt++;
                }
                
                return cnt; 
            }
        }


        /// <summary>
        /// The Minimum Integer Value Representable By This Bitfield
        /// </summary>
        internal ushort MinVal
        {
            get { return 0; }
        }

        /// <summary>
        /// The Maximum Integer Value Representable By This Bitfield
        /// </summary>
        internal ushort MaxVal
        {
            // Largest value that fits in the field. For example, 3 bits gives 2^3-1 = 7.
            get { return (ushort)(Math.Pow(2, numBitsInField) - 1); }
        }

        public ushort GetValue()
        {
            return getUShortVal();   
        }

        protected ushort shiftUp(ushort value)
        {
            ushort mask = _mask;
            ushort val  = value;
            // Shifts the value left by the number of zero bits below the mask. For example, value
            // 5 with mask 0x00E0 becomes 0xA0.
            while ((mask & 1) != 1)
            {
                mask >>= 1;
                val  <<= 1;
            } 
            
            return val;
        }

        protected ushort shiftDown(ushort value)
        {
            ushort mask = _mask;
            ushort val  = value;
            // The inverse of shiftUp. With mask 0x00E0, 0xA0 comes back as 5.
            while ((mask & 1) != 1)
            {
                mask >>= 1;
                val  >>= 1;
            }
            
            return val;
        }

        protected ushort getUShortVal()
        {
            // get based on the mask, and then right shift the bits down to bit 0
            ushort val = (ushort)(_register.UShortVal & _mask);

            return shiftDown(val);
        }

        /// <summary>
        /// If the value exceeds the number of available bits (numBitsInField), this will truncate the value to a value
        /// that can be represented by numBitsInField
        /// </summary>
        protected void setUShortVal(ushort value)
        {            
            // Clamps instead of wrapping. In a 3-bit field, 10 becomes 7, not 2.
            value = Math.Min(value, MaxVal);

            // turn "off" any bits that we're about to (OR) on
            // 0b1001 1111 0111 0001
            // & ~
            // 0b0000 0000 1110 0000
            // =
            // 0b1001 1111 0001 0001
            _register.UShortVal = (ushort)(_register.UShortVal & ~_mask);  
        
            // turn on bits according to mask
            ushort val = (ushort)(shiftUp(value) & _mask);            
            // Only bits inside the mask change, so neighbouring fields keep their shadow bits.
            _register.UShortVal |= val;                
        }
    }
}
