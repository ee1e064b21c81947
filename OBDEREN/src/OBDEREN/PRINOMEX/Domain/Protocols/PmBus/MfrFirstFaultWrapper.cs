/*
 * Holds a PmBusDataValue together with one MfrFirstFaultGuiProxy, built in the constructor from
 * the value's MfrFirstFaultValue view, and WrappedValue returns that proxy. Assigning WrappedValue
 * does not replace the proxy; it copies the assigned proxy's raw byte through SetValue into the
 * record the existing proxy wraps.
 */
using System.Runtime.Serialization;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public class MfrFirstFaultWrapper : PmbusDataValueWrapperBase, ISerializable
    {
        private PmBusDataValue mDataValue;
        private MfrFirstFaultGuiProxy mProxy;

        public MfrFirstFaultWrapper(PmBusDataValue value)
        {
            mDataValue = value;
            mProxy = new MfrFirstFaultGuiProxy(mDataValue.MfrFirstFaultValue);
        }

        protected MfrFirstFaultWrapper(SerializationInfo info, StreamingContext context)
        {
        }

        public MfrFirstFaultGuiProxy WrappedValue
        {
            get => mProxy;
            set => mProxy.SetValue(value);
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
