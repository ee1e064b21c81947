/*
 * Adapts the Lt718x channel config register model for the Lt7182s by overriding ShowProperty;
 * construction adds nothing to the base.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;


namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class Lt7182sMfrChanConfigRegModel : Lt718xMfrChanConfigRegModel
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Lt7182sMfrChanConfigRegModel(FieldValuePair fvp)
            : base(fvp)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool ShowProperty(string propertyName)
        {
            // Ordinal, case-sensitive match: only the exact name "LT718x_CHAN_MASK(7:1)" gives
            // false, and every other name gives true without consulting base.ShowProperty.
            return !(propertyName.Equals("LT718x_CHAN_MASK(7:1)"));
        }
    }
}
