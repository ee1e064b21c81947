/*
 * Record with a PEC flag and no payload. When built from values, its command byte is fixed to
 * Commands.MFR_EE_DATA. Its Bytes output is the base header plus address, command and flag.
 */
using System;

namespace Linear.common.mh.LabInterfaces.Records
{
    public class RecordPMBusReadAndVerifyEEData : RecordPMBusBase
    {
        /// <summary>
        /// Rebuilds the record from its bytes (header, address, command, PEC flag, payload).
        /// </summary>
        public RecordPMBusReadAndVerifyEEData(byte[] bytes)
            : base(bytes, 0, "PMBusReadAndVerifyEEData", RECORD_TYPE_PMBUS_READ_AND_VERIFY_EE_DATA)
        {
            // Needs at least 8 bytes; any bytes past offset 8 reach the Payload setter, which
            // discards them.
            Bytes = bytes;
        }

        public RecordPMBusReadAndVerifyEEData(int deviceAddress, bool requestPec)
            : base(deviceAddress, (byte)Commands.MFR_EE_DATA, requestPec, 0, "PMBusReadAndVerifyEEData", RECORD_TYPE_PMBUS_READ_AND_VERIFY_EE_DATA)
        {
        }

        protected override string RecordDataToString()
        {
            return String.Format("PMBusReadAndVerifyEEData, {0}", base.RecordDataToString());
        }

        protected override byte[] Payload
        {
            get
            {
                return new byte[0];
            }

            set
            {
            }
        }
    }
}
