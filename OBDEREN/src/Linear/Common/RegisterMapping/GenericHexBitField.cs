/*
 * Bit field whose friendly value is the raw ushort itself, so both conversions are identity.
 */
using System;

namespace Linear.Common.RegisterMapping
{
    public class GenericHexBitField : RegisterBitField<Register, ushort>
    {
        public GenericHexBitField(Register r, int hiBit, int loBit, string name)
            : base(r, hiBit, loBit, name)
        {            
        }

        public override ushort ConvertFriendlyToUShort(ushort friendlyValue)
        {
            return friendlyValue;
        }

        public override ushort ConvertUShortToFriendly(ushort value)
        {
            return value;
        }

        public override void SetValue(string str, object value)
        {
            // The name argument is ignored, and setUShortVal clamps the converted value to the
            // field's maximum.
            setUShortVal(Convert.ToUInt16(value));                                            
        }
    }
}
