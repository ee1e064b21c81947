using System;
using Linear.Common.PmbusNumLib;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Bit-field view of a one-byte register (ByteValue of the data value).
    /// </summary>
    [Serializable]
    public abstract class ByteDataValueBase : DataValueBase
    {
        protected ByteDataValueBase(IDevicePage devicePage, PmBusDataValue dv)
            : base(devicePage, dv)
        {
        }

        protected byte getField(FieldDef def)
        {
            return (byte)CltNumberTransforms.GetBitField(_dataValue.ByteValue, def.StartBit, def.NumBits);
        }

        protected void setField(FieldDef def, byte value)
        {
            byte b = _dataValue.ByteValue;
            CltNumberTransforms.SetBitField(ref b, def.StartBit, def.NumBits, value);
            _dataValue.ByteValue = b;
        }

        protected byte mGetField(FieldDef def)
        {
            return getField(def);
        }

        protected void mSetField(FieldDef def, byte value)
        {
            setField(def, value);
        }

        protected bool getBooleanField(FieldDef def)
        {
            return getField(def) != 0;
        }

        protected void setBooleanField(FieldDef def, bool value)
        {
            setField(def, (byte)(value ? 1 : 0));
        }

        /// <summary>
        /// The field read as a two's complement number of NumBits bits: a 5-bit 0x13 reads as -13.
        /// </summary>
        protected sbyte getSignedField(FieldDef def)
        {
            int v = getField(def);
            if ((v & (1 << (def.NumBits - 1))) != 0)
                v -= 1 << def.NumBits;
            return (sbyte)v;
        }

        protected void setSignedField(FieldDef def, sbyte value)
        {
            setField(def, (byte)(value & ((1 << def.NumBits) - 1)));
        }
    }
}
