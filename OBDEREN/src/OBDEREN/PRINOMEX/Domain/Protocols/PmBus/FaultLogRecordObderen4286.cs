using System.Runtime.InteropServices;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// One MFR_DATA_LOG record of the Obderen4286, 256 bytes as read: the 32-byte header, the 222
    /// data bytes and the record CRC word (the order follows FaultLogObderen4286Formatter, which
    /// dumps the record from the header on).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FaultLogRecordObderen4286
    {
        private FaultLogHeader4286 _header;
        private FaultLogMeatObderen4286 _faultLogMeat;
        private RawWord _recordCrc;

        public FaultLogHeader4286 Header
        {
            get { return _header; }
        }

        public FaultLogMeatObderen4286 FaultLogMeat
        {
            get { return _faultLogMeat; }
        }

        public RawWord RecordCrc
        {
            get { return _recordCrc; }
        }

        /// <summary>
        /// The record as text; its history samples are added to combinedHistoryData on the way.
        /// </summary>
        public string ToString(Obderen4286ChipModel chipModel, int recNum, int nRecords, CombinedHistoryData combinedHistoryData)
        {
            return new FaultLogObderen4286Formatter(this, chipModel).FormatLog(recNum, nRecords, combinedHistoryData);
        }
    }
}
