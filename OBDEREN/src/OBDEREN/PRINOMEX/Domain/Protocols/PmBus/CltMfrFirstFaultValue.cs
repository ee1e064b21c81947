/*
 * Decodes a 16-bit first-fault word into a page, a bit number and a command code for display. Each
 * field is read from WordValue on every access, so the fields follow later changes to the wrapped
 * value. Create builds an instance from a raw word.
 */
using System.ComponentModel;
using System. Runtime.Serialization;
using Linear.Common.PmbusNumLib;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;
using VisualHint.SmartPropertyGrid;
using System;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [Serializable]
    public class CltMfrFirstFaultValue : PmbusDataValueWrapperBase, IMfrFirstFaultValue, ISerializable
    {
        private PmBusDataValue mDataValue;

        public CltMfrFirstFaultValue(PmBusDataValue dataValue)
        {
            mDataValue = dataValue;
        }


        protected CltMfrFirstFaultValue(SerializationInfo info, StreamingContext context)
        {
           
		
        }

        public byte FaultPage
        {
            get
            {
                // Top nibble, bits 12 to 15: for word 0x2310 this gives page 2.
                return (byte)((mDataValue.WordValue.EntireWord & (int)0xF000) >> 12);
            }
        }

        public byte FaultBitNum
        {
            get
            {
                // Bits 8 to 11: word 0x2310 gives bit number 3.
                return (byte)((mDataValue.WordValue.EntireWord & (int)0x0F00) >> 8);
            }
        }

        public string FaultCommandCode
        {
            get
            {
                // Lower-case hex with two digits: command byte 0x1A shows as "0x1a".
                return string.Format("0x{0:x2}", ByteFaultCommandCode);
            }
        }
        [Browsable(false)]
        public byte ByteFaultCommandCode
        {
            get
            {
                return (byte)(mDataValue.WordValue.EntireWord & 0xff);
            }
        }
        [Browsable(false)]
        public PmBusDataValue DataValue
        {
            get { return mDataValue; }
        }

        /// <summary>
        /// Writes ByteValue, whereas the getters read WordValue.EntireWord.
        /// </summary>
        public void SetValue(byte b)
        {
            mDataValue.ByteValue = b;
        }

        public static CltMfrFirstFaultValue Create(UInt16 b)
        {
            return new CltMfrFirstFaultValue(new PmBusDataValue(b));
        }
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
          
        }
        protected override PmBusDataValue mGetPmbusDataValue()
        {
            return mDataValue;
        }
    }

}
