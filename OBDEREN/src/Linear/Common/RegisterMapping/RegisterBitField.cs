
/*
 * Typed view of a bit range inside a Register, converting between a friendly type and raw bits
 * through two abstract methods. r and w act only on the register's local copy through the base
 * class's mask and shift. r_now refreshes the whole register first, and w_now writes the whole
 * register afterwards.
 */
namespace Linear.Common.RegisterMapping
{
    public abstract class RegisterBitField<RegType, FieldValueType> : RegisterBitFieldBase, IConvert<FieldValueType>
    {
        private FieldValueType _fieldValue;

        public abstract ushort ConvertFriendlyToUShort(FieldValueType friendlyValue);
        public abstract FieldValueType ConvertUShortToFriendly(ushort value);

        public RegisterBitField(Register r, int hiBit, int loBit, string name) : base(r, hiBit, loBit, name)
        {
            
        }

        public FieldValueType r_now
        {
            get
            {
                _register.DoRead();
                return r;
            }
        }

        public FieldValueType r
        {
            get
            {                
                var val = getUShortVal();                                

                return ConvertUShortToFriendly(val);                
            }
        }

        /// <summary>
        /// DO NOT CALL THIS, USE w_now Instead
        /// This only updates the register's local copy.
        /// You Need To Write The Register To Have Any Effect.
        /// </summary>        
        public FieldValueType w
        {
            set
            {
                var tmp = ConvertFriendlyToUShort(value);
                setUShortVal(tmp);
            }
        }

        public FieldValueType w_now
        {
            set
            {
                // DoWrite sends every bit of the local copy, so neighbouring fields go out with
                // whatever values the copy holds, for example the values from an earlier r_now.
                w = value;                
                _register.DoWrite();
            }
        }
    }
}
