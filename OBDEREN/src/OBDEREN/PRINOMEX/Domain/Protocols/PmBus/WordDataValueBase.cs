using System;
using Linear.Common.PmbusNumLib;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Bit-field view of a two-byte register (RawUShortVal of the data value).
    /// </summary>
    [Serializable]
    public abstract class WordDataValueBase : DataValueBase
    {
        protected WordDataValueBase(IDevicePage devicePage, PmBusDataValue dv)
            : base(devicePage, dv)
        {
        }

        protected ushort getField(FieldDef def)
        {
            return CltNumberTransforms.GetBitField(_dataValue.RawUShortVal, def.StartBit, def.NumBits);
        }

        protected void setField(FieldDef def, ushort value)
        {
            ushort w = _dataValue.RawUShortVal;
            CltNumberTransforms.SetBitField(ref w, def.StartBit, def.NumBits, value);
            _dataValue.RawUShortVal = w;
        }
    }
}
