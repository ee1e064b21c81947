/*
 * Temperature register read as Linear11 or half float, behaving like its base except that
 * TempConverter formats it in the property grid.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [TypeConverter(typeof(TempConverter))]
    public class TemperatureLinear11orHalfFloatRegModel : Linear11orHalfFloatRegModel
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TemperatureLinear11orHalfFloatRegModel(FieldValuePair fvp, bool useLinear)
            : base(fvp, useLinear)
        {
        }
    }
}
