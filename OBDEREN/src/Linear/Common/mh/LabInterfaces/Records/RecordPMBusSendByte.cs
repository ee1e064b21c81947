/*
 * Represents a record with no payload on RecordPMBusBase, holding only the device address, the
 * command and the optional PEC request passed to the base. Both constructors that take an address
 * hand the base a payload length of zero, and Payload reads as null.
 */
using System;
using System.Runtime.CompilerServices;


namespace Linear.common.mh.LabInterfaces.Records
{
    public class RecordPMBusSendByte : RecordPMBusBase
    {
        /// <summary>
        /// Rebuilds the record from its bytes (header, address, command, PEC flag, payload).
        /// </summary>
        public RecordPMBusSendByte(byte[] bytes)
            : base(bytes, 0, "PMBusSendByte", RECORD_TYPE_PMBUS_SEND_BYTE)
        {
            Bytes = bytes;
        }

        public RecordPMBusSendByte(int deviceAddress, byte command, bool requestPec)
            : base(deviceAddress, command, requestPec, 0, "PMBusSendByte", RECORD_TYPE_PMBUS_SEND_BYTE)
        {
        }

        /// <summary>
        /// Without PEC.
        /// </summary>
        public RecordPMBusSendByte(int deviceAddress, byte command)
            : this(deviceAddress, command, false)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)] 
        protected override string RecordDataToString()
        {
            // Adds nothing to the base text, since there is no data to show.
            return string.Format("{0}", base.RecordDataToString());
        }


        protected override byte[] Payload
        {
            [MethodImpl(MethodImplOptions.NoInlining)] 
            get
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)] 
            set
            {
                // Null and empty arrays are both accepted and ignored, and any array with bytes in
                // it throws.
                if(value != null && value.Length != 0)
                    throw new System.ApplicationException("PayloadLength must have length 0!");
            }
        }
    }
}
