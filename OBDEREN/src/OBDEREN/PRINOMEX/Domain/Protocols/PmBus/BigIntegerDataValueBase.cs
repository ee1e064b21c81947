using Linear.Common.PmbusNumLib;
using System;
using Linear.common.mh.LabInterfaces;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// This subclass of DataValueBase uses all the same strategies as it, but marries them with System.Numerics.BigInteger.
    /// This is useful to handle long/arbitrary/multi-word bit fields, such as those in the OBDEREN388x MFR_PWM_MODE_OBDEREN3888 registers.
    /// </summary>
    public abstract class BigIntegerDataValueBase : DataValueBase
    {
        protected BigIntegerDataValueBase(IDevicePage devicePage, PmBusDataValue dv)
            : base(devicePage, dv)
        {

        }

        #region navigator like getters and setters

        /// <summary>
        /// This is need to support getter/setter overrides to dynamically change strings across code views and XML persist machinery...
        ///  in this case bytes that are affected by specific encodings...
        /// </summary>
        protected void setField(FieldDef def, System.Numerics.BigInteger value)
        {
            // ByteBlockValue is read, edited and then assigned back as a whole, so the data value
            // sees the change through its setter rather than through an in-place edit.
            byte[] bytes = _dataValue.ByteBlockValue;
            CltNumberTransforms.SetBitField(ref bytes, def.StartBit, def.NumBits, value);
            _dataValue.ByteBlockValue = bytes;
        }

        /// <summary>
        /// This is need to support getter/setter overrides to dynamically change strings across code views and XML persist machinery...
        ///  in this case bytes that are affected by specific encodings...
        /// </summary>
        protected void setBooleanField(FieldDef def, bool value)
        {
            // Writes 1 or 0 into the field, so a boolean field only needs one bit, though a wider
            // field is zero-extended.
            setField(def, value ? 1 : 0);
        }

        /// <summary>
        /// This is need to support getter/setter overrides to dynamically change strings across code views and XML persist machinery...
        ///  in this case bytes that are affected by specific encodings...
        /// </summary>
        protected void setLinear11SignedField(FieldDef def, double value)
        {
            var L11 = new Linear.common.mh.LabInterfaces.Linear11Signed(value);
            // The RAW encoding of the Linear11 value is stored in the field, not the double.
            setField(def, L11.RAW);
        }

        protected System.Numerics.BigInteger getField(FieldDef def)
        {
            return CltNumberTransforms.GetBitField(_dataValue.ByteBlockValue, def.StartBit, def.NumBits);
        }

        protected bool getBooleanField(FieldDef def)
        {
            return getField(def) != 0;
        }

        protected double getLinear11SignedField(FieldDef def)
        {
            // Narrows the field to int before decoding, so only fields of 32 bits or fewer decode
            // correctly.
            var L11 = new Linear.common.mh.LabInterfaces.Linear11Signed((int)getField(def));
            return L11.DoubleValue;
        }

        protected double getLinear11UnsignedField(FieldDef def)
        {
            return CltNumberTransforms.LinearFloatingPointValue((ushort)getField(def));
        }

        protected double getLinear16UnsignedField(FieldDef def, int voutMode)
        {
            // The field is first cut down to 16 bits and then scaled by the exponent carried in
            // voutMode.
            var L16 = new Linear.common.mh.LabInterfaces.Linear16Unsigned((int)(ushort)getField(def), voutMode);
            return L16.DoubleValue;
        }

        protected string displayAsHex(FieldDef mField)
        {
            // The cast to uint throws if the field value does not fit in 32 bits.
            uint v = (uint)getField(mField);
            // Produces eight hex digits, and each Substring below drops the leading digits a
            // narrower field can never use. For example, a 4-bit field holding 5 becomes 0x5 and
            // an 8-bit field becomes 0x05.
            string s = v.ToString("X8");
            if (mField.NumBits <= 4)
                s = s.Substring(7);
            else if (mField.NumBits <= 8)
                s = s.Substring(6);
            else if (mField.NumBits <= 12)
                s = s.Substring(5);
            return "0x" + s;
        }

        protected void setFromHex(DataValueBase.FieldDef mField, string text)
        {
            try
            {
                text = text.Trim().ToUpper();
                if (text.StartsWith("0X"))
                    text = text.Substring(2).Trim();
                // Empty input after trimming is ignored and leaves the field unchanged.
                if (text.Length > 0)
                {
                    // Throws on text that is not hex or that overflows 32 bits; the catch below
                    // then leaves the field as it was.
                    UInt32 v = Convert.ToUInt32(text, 16);
                    // Clamps the parsed value to what NumBits can hold, so a value that is too
                    // wide cannot spill into neighbouring bits.
                    v = (UInt32)getMinMaxBitValue(v, mField.NumBits);
                    setField(mField, v);
                }
            }
            catch
            {
                // bad data format... so no change...
            }
        }
        #endregion
    }
}
