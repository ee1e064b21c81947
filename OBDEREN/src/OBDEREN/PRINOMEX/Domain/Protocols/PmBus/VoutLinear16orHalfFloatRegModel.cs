/*
 * Output voltage register read as Linear16 or half float, behaving like its base except that
 * VoutConverter formats it in the property grid.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [TypeConverter(typeof(VoutConverter))]
    public class VoutLinear16orHalfFloatRegModel : Linear16orHalfFloatRegModel
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public VoutLinear16orHalfFloatRegModel(FieldValuePair fvp, bool useLinear)
            : base(fvp, useLinear)
        {
        }
    }
}
