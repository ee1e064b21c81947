using System;
using System.Collections.Generic;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// The fault logs read from an LTP8802, cut into the 64-byte records the read pads them to.
    /// </summary>
    public class FaultLogsLtp8802
    {
        public const int RecordLength = 64;

        private FaultLogsLtp8802()
        { }

        public FaultLogRecordLtp8802[] Records { get; private set; }

        public static FaultLogsLtp8802 Create(byte[] data)
        {
            List<FaultLogRecordLtp8802> records = new List<FaultLogRecordLtp8802>();
            for (int offset = 0; offset + RecordLength <= data.Length; offset += RecordLength)
            {
                byte[] record = new byte[RecordLength];
                Array.Copy(data, offset, record, 0, RecordLength);
                records.Add(new FaultLogRecordLtp8802(record));
            }
            return new FaultLogsLtp8802 { Records = records.ToArray() };
        }
    }
}
