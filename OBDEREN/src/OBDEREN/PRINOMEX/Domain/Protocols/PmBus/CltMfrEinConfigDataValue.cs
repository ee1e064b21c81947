/*
 * Wraps one PMBus data value and lets subclasses read and write named fields of its ByteValue, so
 * each configuration version can expose register fields as properties. The constructor passes the
 * device page's working modes to the value. The single-bit helpers take a mask, while the
 * multi-bit helpers take a FieldDef giving a start bit and a width. SetValue instead replaces the
 * whole 16-bit word.
 */
using System.ComponentModel;
using Linear.Common.PmbusNumLib;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;
using VisualHint.SmartPropertyGrid;
using System;
using System.Runtime.Serialization;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [Serializable]    
    public class CltMfrEinConfigDataValue: PmbusDataValueWrapperBase, ISerializable
    {
        private PmBusDataValue mDataValue;
        private IPmbusDevicePage mDevicePage;

        /// <summary>
        /// A null page is allowed; the data value then keeps whatever working modes it already had.
        /// </summary>
        protected CltMfrEinConfigDataValue(IDevicePage devicePage, PmBusDataValue dv)
        {
            mDevicePage = devicePage;
            mDataValue = dv;

            if (devicePage != null)
                mDataValue.SetWorkingModes(devicePage.WorkingModes);
        }

        protected CltMfrEinConfigDataValue(SerializationInfo info, StreamingContext context)
        {
           
        }


        [Browsable(false)]
        public PmBusDataValue PmbusDataValue
        {
            get { return mDataValue; }
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
        }

       
        public void SetValue(UInt16 value)
        {
            mDataValue.WordValue.EntireWord = value;
        }

        protected override PmBusDataValue mGetPmbusDataValue()
        {
            return mDataValue;
        }

        /// <summary>
        /// The argument is a mask, not a bit index: mGetBit(4) tests 0x04, and it is true only when
        /// every bit of the mask is set.
        /// </summary>
        protected bool mGetBit(int bit)
        {
            return (mDataValue.ByteValue & (byte)bit) == (byte)bit ? true : false;
        }

        /// <summary>
        /// Sets the mask bits when value is 1 and clears them for any other value, leaving the
        /// other bits untouched.
        /// </summary>
        protected void mSetBit(int bit, byte value)
        {
            if (value == 1)
            {
                mDataValue.ByteValue |= (byte)bit;
            }
            else
            {
                mDataValue.ByteValue &= (byte)~bit;
            }
        }

        /// <summary>
        /// The byte is copied to a local because SetBitField takes it by ref, which a property
        /// cannot supply; the updated byte is then written back.
        /// </summary>
        protected void mSetField(FieldDef def, byte value)
        {
            byte b = mDataValue.ByteValue;
            CltNumberTransforms.SetBitField(ref b, def.StartBit, def.NumBits, value);
            mDataValue.ByteValue = b;
        }

        protected UInt16 mGetField(FieldDef def)
        {
            return CltNumberTransforms.GetBitField(mDataValue.ByteValue, def.StartBit, def.NumBits);
        }
        protected class FieldDef
        {
            private int mStartBit;
            private int mNumBits;

            public FieldDef(int startBit, int numBits)
            {
                mStartBit = startBit;
                mNumBits = numBits;
            }

            public int StartBit { get { return mStartBit; } set { mStartBit = value; } }

            public int NumBits { get { return mNumBits; } set { mNumBits = value; } }
        }
    }
}
