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

        protected ushort mGetField(FieldDef def)
        {
            return getField(def);
        }

        protected void mSetField(FieldDef def, ushort value)
        {
            setField(def, value);
        }

        protected bool getBooleanField(FieldDef def)
        {
            return getField(def) != 0;
        }

        protected void setBooleanField(FieldDef def, bool value)
        {
            setField(def, (ushort)(value ? 1 : 0));
        }
    }
}
