using System.Collections.Generic;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// The MFR_DATA_LOG records read from an Obderen4286, one after another, with the read and write
    /// indexes the log had before it was read (null when the bytes did not come from the chip).
    /// </summary>
    public class FaultLogsObderen4286
    {
        private FaultLogsObderen4286()
        { }

        public Obderen4286ChipModel ChipModel { get; private set; }
        public List<FaultLogRecordObderen4286> Records { get; private set; }
        public int? OrigWidx { get; private set; }
        public int? OrigRidx { get; private set; }

        public static FaultLogsObderen4286 Create(Obderen4286ChipModel chipModel, byte[] data, int? widx, int? ridx)
        {
            return new FaultLogsObderen4286
            {
                ChipModel = chipModel,
                Records = new List<FaultLogRecordObderen4286>(FaultLogBytes.ReadAll<FaultLogRecordObderen4286>(data, 0)),
                OrigWidx = widx,
                OrigRidx = ridx,
            };
        }
    }
}
