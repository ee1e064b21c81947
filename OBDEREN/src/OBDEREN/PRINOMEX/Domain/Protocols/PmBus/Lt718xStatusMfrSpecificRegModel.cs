/*
 * Shows the register as flags of StatusMfrSpecificLt7182S.eStatusMfrSpecific through a generic
 * flags converter, with storage and behaviour inherited from EnumFlagsRegModelBase.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [TypeConverter(typeof(RegModelEnumFlagsConverter<StatusMfrSpecificLt7182S.eStatusMfrSpecific>))]
    public class Lt718xStatusMfrSpecificRegModel : EnumFlagsRegModelBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Lt718xStatusMfrSpecificRegModel(FieldValuePair fvp)
            : base(fvp)
        {
        }
    }
}
