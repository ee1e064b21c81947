using System;
using System.Collections.Generic;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// The fault logs read from an LTP8800, cut into the 64-byte records the read pads them to.
    /// </summary>
    public class FaultLogsLtp8800
    {
        public const int RecordLength = 64;

        private FaultLogsLtp8800()
        { }

        public FaultLogRecordLtp8800[] Records { get; private set; }

        public static FaultLogsLtp8800 Create(byte[] data)
        {
            List<FaultLogRecordLtp8800> records = new List<FaultLogRecordLtp8800>();
            for (int offset = 0; offset + RecordLength <= data.Length; offset += RecordLength)
            {
                byte[] record = new byte[RecordLength];
                Array.Copy(data, offset, record, 0, RecordLength);
                records.Add(new FaultLogRecordLtp8800(record));
            }
            return new FaultLogsLtp8800 { Records = records.ToArray() };
        }
    }
}
