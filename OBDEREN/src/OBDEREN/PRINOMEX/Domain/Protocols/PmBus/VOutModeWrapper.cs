/*
 * Exposes a PMBus VOUT_MODE value for display and editing. VOutModeWrapper keeps the raw
 * PmBusDataValue, builds a VoutModeGuiProxy over its VoutModeData, and forwards Mode and Exponent
 * to that proxy. The proxy reads both from an IVoutModeValue and turns the exponent into text.
 * Edits go through SetValue, which stores one byte into the underlying DataValue.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using Linear.Common.Interfaces;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public class VOutModeWrapper : PmbusDataValueWrapperBase, ISerializable
    {
        /// <summary>
        /// Returned as-is by mGetPmbusDataValue, while the proxy reaches its data through
        /// VoutModeData instead.
        /// </summary>
        private PmBusDataValue mDataValue;
        /// <summary>
        /// Created once in the constructor and never replaced; the WrappedValue setter changes only
        /// its byte.
        /// </summary>
        private VoutModeGuiProxy mProxy;

        public VOutModeWrapper(PmBusDataValue value)
        {
            mDataValue = value;
            // The cast throws if VoutModeData does not implement IVoutModeValue.
            mProxy = new VoutModeGuiProxy(mDataValue.VoutModeData);
        }
        
        protected VOutModeWrapper(SerializationInfo info, StreamingContext context)
        {
        }

        public VoutModeGuiProxy WrappedValue
        {
            get { return mProxy; }
            // Copies the byte from the given proxy instead of swapping in the proxy object itself.
            set { mProxy.SetValue(value); }
        }

        public eVoutMode Mode
        {
            get
            {
                return mProxy.Mode;
            }
        }

        public String Exponent
        {
            get
            {
                return mProxy.Exponent;
            }
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
        }

        protected override PmBusDataValue mGetPmbusDataValue()
        {
            return mDataValue;
        }
    }

    public class VoutModeGuiProxy : PmbusDataValueWrapperBase, IVoutModeValue, ISerializable
    {
        /// <summary>
        /// Source of every property on this proxy; set only by the public constructor.
        /// </summary>
        private IVoutModeValue mValue;

        public VoutModeGuiProxy(IVoutModeValue value)
        {
            mValue = value;
        }
        
        protected VoutModeGuiProxy(SerializationInfo info, StreamingContext context)
        {
        }

        public eVoutMode Mode
        {
            get
            {
                return mValue.Mode;
            }
        }

        public String Exponent
        {
            get
            {
                // An exponent only applies in linear mode; other modes show "N/A" instead of a
                // number.
                if (mValue.Mode == eVoutMode.Linear) {
                    return mValue.Exponent.ToString();
                } else {
                    return "N/A";
                }
            }
        }

        /// <summary>
        /// Hidden from the property grid so only Mode and Exponent are shown.
        /// </summary>
        [Browsable(false)]
        public PmBusDataValue DataValue
        {
            get { return mValue.DataValue; }
        }

        [Browsable(false)]
        public eVidType VidType
        {
            get { return mValue.VidType; }
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
        }

        public void SetValue(VoutModeGuiProxy value)
        {
            // Reads the other proxy's raw byte through its DataValue, so a null argument throws a
            // NullReferenceException.
            SetValue(value.DataValue.ByteValue);
        }

        public void SetValue(Byte value)
        {
            // Writes into the underlying DataValue, not into this proxy; Mode and Exponent are
            // read through mValue on each access, not cached here.
            mValue.DataValue.ByteValue = value;
        }

        protected override PmBusDataValue mGetPmbusDataValue()
        {
            // Returns the same object that the DataValue property exposes.
            return mValue.DataValue;
        }
    }
}
