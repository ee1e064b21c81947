/*
 * Exposes the MFR ADC control register as a flags register whose text conversion uses the
 * eLt7182SMfrAdcControl flags, adding no members beyond passing the field/value pair to the base.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    using OBDEREN.PRINOMEX.PropertyStuff;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;

    [TypeConverter(typeof(RegModelEnumFlagsToStringConverter<eLt7182SMfrAdcControl>))]
    public class Lt718xMfrAdcControlRegModel : EnumFlagsRegModelBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Lt718xMfrAdcControlRegModel(FieldValuePair fvp) : base(fvp)
        {
        }
    }
}
