/*
 * Builds a record with no data for a device address on RecordPMBusBase, with an optional PEC
 * request. When the record is built from an address, the command is always Commands.MFR_EE_DATA.
 * Payload reads as an empty array, and its setter discards whatever it is given.
 */
using System.Runtime.CompilerServices;


namespace Linear.common.mh.LabInterfaces.Records
{
    class RecordPMBusWriteEEData : RecordPMBusBase
    {
        /// <summary>
        /// Rebuilds the record from its bytes (header, address, command, PEC flag, payload).
        /// </summary>
        public RecordPMBusWriteEEData(byte[] bytes)
            : base(bytes, 0, "PMBusWriteEEData", RECORD_TYPE_PMBUS_WRITE_EE_DATA)
        {
            Bytes = bytes;
        }

        public RecordPMBusWriteEEData(int deviceAddress, bool requestPec)
            : base(deviceAddress, (byte)Commands.MFR_EE_DATA, requestPec, 0, "PMBusWriteEEData", RECORD_TYPE_PMBUS_WRITE_EE_DATA)
        {
        }

        static int _payloadLength = 0;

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
                // Returns an empty array rather than null, unlike the send-byte records.
                return new byte[0];
            }
            [MethodImpl(MethodImplOptions.NoInlining)] 
            set
            {
            }
        }
    }
}
