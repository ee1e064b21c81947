using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using System;
using System.Linq;
using System.Runtime.Serialization;
namespace OBDEREN.PRINOMEX.PropertyStuff
{
    /// <summary>
    /// Prevent PropertyGrid from blowing up with 
    /// "Value " + destinationType.Name + " cannot be assigned to variable " + base.Value.Name + " of type "
    ///    + base.Value.PropertyType.Name + ". Please implement a type converter for this type.";
    /// A simple DataValue class can (?) be a convertable type.
    /// </summary>
    [Serializable]
    public class StandardPmbusDataValueWrapper : PmbusDataValueWrapperBase, ISerializable
    {
        PmBusDataValue mDataValue;

        public StandardPmbusDataValueWrapper(PmBusDataValue dv)
        {
            mDataValue = dv;
        }

        /// <summary>
        /// Nothing is restored here and GetObjectData writes nothing, so a deserialized wrapper
        /// holds no data value.
        /// </summary>
        protected StandardPmbusDataValueWrapper(SerializationInfo info, StreamingContext context)
        {
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
        }

        /// <summary>
        /// Returns the value given to the constructor, or null after deserialization.
        /// </summary>
        protected override PmBusDataValue mGetPmbusDataValue()
        {
            return mDataValue;
        }
    }
}
