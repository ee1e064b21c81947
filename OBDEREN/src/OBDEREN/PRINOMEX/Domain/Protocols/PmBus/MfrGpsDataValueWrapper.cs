/*
 * Exposes a wrapped PmBusDataValue through its MfrGpsDataValue view, and hands that same value to
 * the base class through mGetPmbusDataValue.
 */
using System.Runtime.Serialization;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public class MfrGpsDataValueWrapper : PmbusDataValueWrapperBase, ISerializable
    {
        private PmBusDataValue mDataValue;
        public MfrGpsDataValueWrapper(PmBusDataValue dataValue)
        {
            mDataValue = dataValue;
        }

        protected MfrGpsDataValueWrapper(SerializationInfo info, StreamingContext context)
        {
        }

        public CltMfrGpsDataValue MfrGpsDataValue
        {
            get => mDataValue.MfrGpsDataValue;
            // Assignment keeps the wrapped instance and passes the incoming value's PmbusDataValue
            // to CopyFrom on it, so holders of the old reference see the new contents.
            set => mDataValue.CopyFrom(value.PmbusDataValue);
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
