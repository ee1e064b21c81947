/*
 * Exposes a wrapped PmBusDataValue through its MfrConfigObderen7841Value view, and hands that same
 * value to the base class through mGetPmbusDataValue.
 */
using System.Runtime.Serialization;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public class MfrConfigObderen7841ValueWrapper : PmbusDataValueWrapperBase, ISerializable
    {
        private PmBusDataValue mDataValue;

        public MfrConfigObderen7841ValueWrapper(PmBusDataValue dataValue)
        {
            mDataValue = dataValue;
        }

        protected MfrConfigObderen7841ValueWrapper(SerializationInfo info, StreamingContext context)
        {
        }

        public CltObderen7841MfrConfigDataValue MfrConfigObderen7841Value
        {
            get => mDataValue.MfrConfigObderen7841Value;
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
