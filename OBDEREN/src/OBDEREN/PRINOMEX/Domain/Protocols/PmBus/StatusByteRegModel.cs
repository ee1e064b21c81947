using System.ComponentModel;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// STATUS_BYTE (and byte alert masks laid out like it) shown as the eStatusByte flags.
    /// </summary>
    [TypeConverter(typeof(RegModelEnumFlagsConverter<StatusByte.eStatusByte>))]
    public class StatusByteRegModel : EnumFlagsRegModelBase
    {
        public StatusByteRegModel(FieldValuePair fvp)
            : base(fvp)
        {
        }
    }
}
