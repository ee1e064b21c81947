/*
 * Defines a Linear11-or-half-float register model that differs from its base only in the
 * IntegerPhaseConverter type converter it carries; the constructor passes fvp and useLinear
 * straight through to Linear11orHalfFloatRegModel.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [TypeConverter(typeof(IntegerPhaseConverter))]
    public class IntegerPhaseLinear11orHalfFloatRegModel : Linear11orHalfFloatRegModel
    {
        #region Constructors

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IntegerPhaseLinear11orHalfFloatRegModel(FieldValuePair fvp, bool useLinear)
            : base(fvp, useLinear)
        {
        }

        #endregion
    }
}//OBDEREN.PRINOMEX.Domain.Protocols.PmBus
