using Linear.Common.PmbusNumLib;


namespace Linear.Common.RegisterMapping
{
     #region Bit field with bool type

    /// <summary>
    /// A bit-field of boolean type
    /// </summary>
    /// <typeparam name="RegType">The type of the register that contains this bit-field</typeparam>
    public class BoolBitField<RegType> : RegisterBitField<RegType, bool>
    {
        public BoolBitField(Register r, int hiBit, int loBit, string name)
            : base(r, hiBit, loBit, name)
        {
        }

        public override ushort ConvertFriendlyToUShort(bool friendlyValue)
        {
            return (ushort)((friendlyValue) ? 1 : 0);
        }

        public override bool ConvertUShortToFriendly(ushort value)
        {
            // Only a value of exactly 1 reads as true. This holds for a single-bit field, but a
            // wider field with any other nonzero value reads as false.
            return (value == 1);
        }

        public override void SetValue(string str, object value)
        {
            // The string argument is ignored, and value must be a boxed bool or the cast throws.
            w = (bool)value;
        }

    }
    #endregion
}
