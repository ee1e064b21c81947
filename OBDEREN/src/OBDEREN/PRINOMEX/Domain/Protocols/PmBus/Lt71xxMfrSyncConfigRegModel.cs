/*
 * Models PMBus command EB as an enum flags register, and its TypeConverter turns the flags into
 * grid text through eLt7182SSyncConfig.
 */
using System.ComponentModel;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// PMBus command EB
    /// </summary>
    [TypeConverter(typeof(RegModelEnumFlagsToStringConverter<eLt7182SSyncConfig>))]
    public class Lt71xxMfrSyncConfigRegModel : EnumFlagsRegModelBase
    {
        public Lt71xxMfrSyncConfigRegModel(FieldValuePair fvp)
            : base(fvp)
        {
        }
    }
}
