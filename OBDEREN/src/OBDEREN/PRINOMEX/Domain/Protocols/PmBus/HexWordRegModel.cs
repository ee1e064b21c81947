using System;
using System.ComponentModel;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// A two-byte register shown and edited as four hex digits.
    /// </summary>
    [TypeConverter(typeof(RegModelHexWordConverter))]
    public class HexWordRegModel : RegisterModelBase
    {
        private static readonly FieldDef _fieldAll = new FieldDef(15, 16);

        public HexWordRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, new FieldDef[] { _fieldAll })
        {
        }

        [Browsable(false)]
        public override string ValueString
        {
            get { return string.Format("0x{0:X4}", UShortVal); }
        }
    }
}
