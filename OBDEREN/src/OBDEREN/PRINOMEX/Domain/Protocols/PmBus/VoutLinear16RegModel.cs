/*
 * Linear16 register model that differs from its base only in displaying through VoutConverter.
 */
using System.ComponentModel;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [TypeConverter(typeof(VoutConverter))]
    public class VoutLinear16RegModel : Linear16RegModel
    {
        public VoutLinear16RegModel(FieldValuePair fvp) : base(fvp) { }
    }
}
