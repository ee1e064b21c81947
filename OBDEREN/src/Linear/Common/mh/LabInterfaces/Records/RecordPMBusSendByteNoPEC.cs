/*
 * Builds the same record with no payload as the PEC variant, but on RecordPMBusBaseNoPEC, so it
 * takes only a device address and a command. Both constructors give the base a payload length of
 * zero.
 */
using System;
using System.Runtime.CompilerServices;


namespace Linear.common.mh.LabInterfaces.Records
{
    public class RecordPMBusSendByteNoPEC : RecordPMBusBaseNoPEC
    {
        /// <summary>
        /// Rebuilds the record from its bytes (header, address, command, payload).
        /// </summary>
        public RecordPMBusSendByteNoPEC(byte[] bytes)
            : base(bytes, 0, "PMBusSendByteNoPEC", RECORD_TYPE_PMBUS_SEND_BYTE_NOPEC)
        {
            Bytes = bytes;
        }

        public RecordPMBusSendByteNoPEC(int deviceAddress, byte command)
            : base(deviceAddress, command, 0, "PMBusSendByteNoPEC", RECORD_TYPE_PMBUS_SEND_BYTE_NOPEC)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)] 
        protected override string RecordDataToString()
        {
            return string.Format("{0}", base.RecordDataToString());
        }


        protected override byte[] Payload
        {
            [MethodImpl(MethodImplOptions.NoInlining)] 
            get
            {
                // Null stands for the empty payload.
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)] 
            set
            {
                // Accepts null or an empty array and stores nothing. A non-empty array throws.
                if(value != null && value.Length != 0)
                    throw new System.ApplicationException("PayloadLength must have length 0!");
            }
        }
    }
}
