/*
 * Gives a typed view of a 2974 MFR_CONFIG over a PmBusDataValue held by reference. The getter
 * reads the value's MfrConfigObderen2974Value. The setter copies the incoming value's
 * PmbusDataValue in through CopyFrom. mGetPmbusDataValue hands the same object to the base class.
 */
using System.Runtime.Serialization;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public class MfrConfigObderen2974ValueWrapper : PmbusDataValueWrapperBase, ISerializable
    {
        private PmBusDataValue mDataValue;

        public MfrConfigObderen2974ValueWrapper(PmBusDataValue dataValue)
        {
            mDataValue = dataValue;
        }
        
        protected MfrConfigObderen2974ValueWrapper(SerializationInfo info, StreamingContext context)
        {
        }

        public CltObderen2974MfrConfigDataValue MfrConfigObderen2974Value
        {
            get { return mDataValue.MfrConfigObderen2974Value; }
            // mDataValue is never reassigned here, and a null value throws when its PmbusDataValue
            // is read.
            set { mDataValue.CopyFrom(value.PmbusDataValue); }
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
