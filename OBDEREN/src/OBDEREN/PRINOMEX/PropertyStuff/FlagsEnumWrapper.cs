/*
 * Wraps one PmBusDataValue for the shared PmbusDataValueWrapperBase machinery, which reaches the
 * value only through the mGetPmbusDataValue override.
 */
using System;
using System.Runtime.Serialization;

using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.PropertyStuff
{
    [Serializable]
    public class FlagsEnumWrapper : PmbusDataValueWrapperBase, ISerializable
    {
        private PmBusDataValue mDataValue;

        public FlagsEnumWrapper(PmBusDataValue dv)
        {
            mDataValue = dv;
        }

        protected FlagsEnumWrapper(SerializationInfo info, StreamingContext context)
        {
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
        }

        /// <summary>
        /// Gives the base class the value stored by the public constructor, unchanged and without
        /// copying or conversion.
        /// </summary>
        protected override PmBusDataValue mGetPmbusDataValue()
        {
            return mDataValue;
        }
    } ///////////////////////////////  class ///////////////////////////////
} ///////////////////////////////  namespace ///////////////////////////////
