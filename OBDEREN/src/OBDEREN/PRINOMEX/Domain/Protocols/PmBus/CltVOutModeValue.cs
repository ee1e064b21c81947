/*
 * Wraps a PMBus VOUT_MODE byte for property-grid display. Mode and the exponent are read through
 * PmBusDataValue, while VidType works directly on the low five bits of the byte.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using OBDEREN.PRINOMEX.PropertyStuff;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [Serializable]
    public class CltVOutModeValue : PmbusDataValueWrapperBase, IVoutModeValue, ISerializable
    {
        private PmBusDataValue mDataValue;
        public CltVOutModeValue(PmBusDataValue dataValue)
        {
            mDataValue = dataValue;
        }

        /// <summary>
        /// Leaves mDataValue null, and DataValue has no fallback, so a deserialized object has no
        /// byte to read.
        /// </summary>
        protected CltVOutModeValue(SerializationInfo info, StreamingContext context)
        {
        }

        public eVoutMode Mode
        {
            get { return DataValue.VOutModeValue; }
            set { DataValue.VOutModeValue = value; }
        }
        
        #region IVoutModeValue Members

        /// <summary>
        /// The exponent is only shown for Linear mode; every other mode gives the text "N/A".
        /// </summary>
        public string Exponent
        {
            get
            {
                if (Mode == eVoutMode.Linear)
                    return DataValue.VOutExponentValue.ToString();
                else
                    return "N/A";
            }
        }

        [Browsable(false)]
        public PmBusDataValue DataValue
        {
            get { return mDataValue; }
        }

        public eVidType VidType
        {
            get
            {
                // Keeps the low five bits; for example, a byte of 0x3A gives 0x1A.
                return unchecked((eVidType)(mDataValue.ByteValue & 0x1F));
            }
            set
            {
                // Clears the low five bits and then ORs in the new value while keeping the upper
                // bits; for example, 0x3A with 3 becomes 0x20 and then 0x23.
                mDataValue.ByteValue = (byte)((int)mDataValue.ByteValue & ~0x1F);
                mDataValue.ByteValue = (byte)(mDataValue.ByteValue | (byte)value);
            }
        }

        #endregion

        public void SetValue(byte b)
        {
            mDataValue.ByteValue = b;
        }
        #region Static Methods
        /// <summary>
        /// The wrapper gets its own new data value built from the byte.
        /// </summary>
        public static CltVOutModeValue Create(Byte b)
        {
            return new CltVOutModeValue(new PmBusDataValue(b));
        }
        #endregion

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
        }

        protected override PmBusDataValue mGetPmbusDataValue()
        {
            return mDataValue;
        }
    }
}
