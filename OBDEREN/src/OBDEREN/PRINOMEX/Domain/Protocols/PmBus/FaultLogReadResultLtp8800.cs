using System.Text;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Fault log result for the LTP8800: a flat list of records with no preamble, so no timestamp.
    /// </summary>
    public class FaultLogReadResultLtp8800 : FaultLogReadResultBase, IMfrFaultLogReadResultLtp8800
    {
        FaultLogsLtp8800 _log;

        public FaultLogReadResultLtp8800(IChip chip, FaultLogsLtp8800 log, bool readOk, byte[] rawByteBlockValue)
            : base(chip, readOk, true, rawByteBlockValue)
        {
            _log = log;
        }

        public FaultLogRecordLtp8800[] Records
        {
            get { return _log.Records; }
        }

        public override string WarningMessage
        {
            get { return TimedOut ? Constants.OBDEREN_WARNING_HEADER : string.Empty; }
        }

        public override bool HasTimeStamp
        {
            get { return false; }
        }

        public override FaultLogTimeStamp TimeStamp
        {
            get { return new FaultLogTimeStamp(); }
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(faultLogReadHeaderString);
            for (int i = 0; i < _log.Records.Length; i++)
            {
                sb.AppendFormat("Record {0}: {1}", i, _log.Records[i]);
                sb.Append(_newlineSep);
            }
            return sb.ToString();
        }

        public override string ToRtfString()
        {
            return global::PRINOMEX.PropertyStuff.AppPreferences.FaultLogRtfHeader + ToString().Replace(PmBusDef.NEW_LINE_CHAR, PmBusDef.NEW_LINE_SEPARATOR) + PmBusDef.RTF_TAIL;
        }
    }
}
