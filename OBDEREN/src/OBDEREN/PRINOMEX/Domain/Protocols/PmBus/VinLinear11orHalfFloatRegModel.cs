/*
 * Input voltage register read as Linear11 or half float, behaving like its base except that
 * VinConverter formats it in the property grid.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [TypeConverter(typeof(VinConverter))]
    public class VinLinear11orHalfFloatRegModel : Linear11orHalfFloatRegModel
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public VinLinear11orHalfFloatRegModel(FieldValuePair fvp, bool useLinear)
            : base(fvp, useLinear)
        {
        }
    }
}
