using System.ComponentModel;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Vn_CONFIG register of the 2936. Every channel, V1 included, has the two-bit range field, so
    /// it is read as VConfigRegModel reads the V2..V6 registers of the 2933.
    /// </summary>
    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class VConfig36RegModel : VConfigRegModel
    {
        public VConfig36RegModel(e2933Chan chan, FieldValuePair fvp)
            : base(chan, fvp)
        {
        }
    }
}
