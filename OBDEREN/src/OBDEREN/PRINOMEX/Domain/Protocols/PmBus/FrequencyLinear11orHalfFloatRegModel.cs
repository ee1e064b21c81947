/*
 * Frequency register read as Linear11 or half float, behaving like its base except that
 * FrequencyConverter formats it in the property grid.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [TypeConverter(typeof(FrequencyConverter))]
    public class FrequencyLinear11orHalfFloatRegModel : Linear11orHalfFloatRegModel
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FrequencyLinear11orHalfFloatRegModel(FieldValuePair fvp, bool useLinear)
            : base(fvp, useLinear)
        {
        }
    }
}
