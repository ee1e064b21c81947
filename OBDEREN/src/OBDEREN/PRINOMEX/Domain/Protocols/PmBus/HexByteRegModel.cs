using System.ComponentModel;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// A one-byte register shown and edited as two hex digits.
    /// </summary>
    [TypeConverter(typeof(RegModelHexByteConverter))]
    public class HexByteRegModel : RegisterModelByteBase
    {
        private static readonly FieldDef _fieldAll = new FieldDef(7, 8);

        public HexByteRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, new FieldDef[] { _fieldAll })
        {
        }
    }
}
