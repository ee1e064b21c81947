using System;

namespace Linear.common.mh.LabInterfaces.Records
{
    /// <summary>
    /// Has no payload. The packet is just the 8-byte PMBus header.
    /// </summary>
    public class RecordPMBusReadAndVerifyEEData : RecordPMBusBase
    {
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

            // The setter ignores incoming data, since the record carries none.
            set
            {
            }
        }
    }
}
