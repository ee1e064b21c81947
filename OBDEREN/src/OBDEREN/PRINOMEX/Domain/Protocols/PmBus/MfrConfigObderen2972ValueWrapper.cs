/*
 * Exposes a wrapped PmBusDataValue through its MfrConfigObderen2972Value view, and hands that same
 * value to the base class through mGetPmbusDataValue.
 */
using System.Runtime.Serialization;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public class MfrConfigObderen2972ValueWrapper : PmbusDataValueWrapperBase, ISerializable
    {
        private PmBusDataValue mDataValue;
        public MfrConfigObderen2972ValueWrapper(PmBusDataValue dataValue)
        {
            mDataValue = dataValue;
        }

        protected MfrConfigObderen2972ValueWrapper(SerializationInfo info, StreamingContext context)
        {
        }

        public CltObderen2972MfrConfigDataValue MfrConfigObderen2972Value
        {
            get => mDataValue.MfrConfigObderen2972Value;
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
