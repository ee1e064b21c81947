/*
 * Holds the records read from a chip's fault logs and renders them as text or RTF, and defines a
 * time-ordering key for history samples. ToString prints the original write and read indexes and
 * the record count. It then has each record format itself with a shared CombinedHistoryData, and
 * prints that data as a CSV table. RecIndex folds a sample's tick count, history delta and
 * sub-record position into one BigInteger that drives sorting, equality and hashing.
 */
using System;
using System.Collections.Generic;
using System.Numerics;
using System.Text;
using OBDEREN.PRINOMEX.Domain.Protocols;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;
using PRINOMEX.PropertyStuff;
using NDde.Client;
using Linear.Common;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public class FaultLogReadResultObderen4286 : FaultLogReadResultBase, IMfrFaultLogReadResultObderen4286
    {
        private FaultLogsObderen4286 _log;
        private IChip _chip;
        private DateTime _readTime;
        /// <summary>
        /// Cleared and refilled only inside ToString, so the CombinedHistoryData property reflects
        /// the latest ToString call that found records.
        /// </summary>
        private CombinedHistoryData _combinedHistoryData = new CombinedHistoryData();
        protected Obderen4286ChipModel chipModel
        {
            // Throws NullReferenceException if the chip is not a CObderen4286Chip.
            get { return (_chip as CltPmbusSystemFactory.CObderen4286Chip).Model; }
        }
        public FaultLogReadResultObderen4286(IChip chip, FaultLogsObderen4286 log, bool readOk, byte[] rawByteBlockValue)
            : base(chip, readOk: readOk, ramWasLocked: true, rawByteBlockValue: rawByteBlockValue)
        {
            _log = log;
            _chip = chip;
        }

        public override string WarningMessage
        {
            get
            {

                return string.Empty; // This command has no state, if we time out, we never get here.
            }
        }

        public override bool HasTimeStamp
        {
            get { return false; } // no timestamp here
        }

        /// <summary>
        /// Forced to false, so this result never reports a timeout and WarningMessage stays empty.
        /// </summary>
        public override bool TimedOut
        {
            get { return false;  }
        }
        public override FaultLogTimeStamp TimeStamp
        {
            get { return default(FaultLogTimeStamp); } // no timestamp here
        }
        public DateTime ReadTime
        {
            get { return base.ReadTime;  }
        }

        public FaultLogRecordObderen4286[] Records
        {
            // ToArray returns a new array on each call, so callers cannot reorder or replace
            // entries in the log's own list.
            get { return _log.Records.ToArray(); }
        }

        public CombinedHistoryData CombinedHistoryData
        {
            get { return _combinedHistoryData;  }
        }
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            string nonOKTitleToken = Constants.GetStatusFaultsWarns(false);
            string prefix = Constants.WrapWithFormat(nonOKTitleToken, WarningMessage);
            sb.AppendFormat(prefix);

            sb.Append(faultLogReadHeaderString);

            sb.AppendFormat("LDO Mode Status (hardware feature)");
            sb.AppendFormat("Original Write Index: {0}", _log.OrigWidx);
            sb.AppendFormat("Original Read Index: {0}", _log.OrigRidx);

            sb.AppendFormat("Total Count of Records read: {0}", _log.Records.Count);
            if (_log.Records.Count > 0)
            {

                // Cleared first so data from an earlier ToString call is dropped. Each record then
                // gets its index i and the total p, for example 0, 1 and 2 with p = 3.
                _combinedHistoryData.Clear();
                StringBuilder recordsSb = new StringBuilder();
                int i = 0;
                int p = _log.Records.Count;
                foreach (FaultLogRecordObderen4286 rec in _log.Records)
                {
                    recordsSb.Append(rec.ToString(_log.ChipModel, i, p, _combinedHistoryData));
                    i++;
                }

                sb.AppendFormat("Detailed Records:");
                sb.AppendLine();
                sb.Append(recordsSb);
                sb.AppendLine();

                sb.AppendFormat("CSV Parameter List:");
                // The CSV table is written only after every record has been formatted against
                // _combinedHistoryData.
                sb.AppendFormat("CSV Table:");
                sb.Append(_combinedHistoryData.ToCsvTable());
                sb.AppendLine();
                sb.AppendLine();

            }
            return sb.ToString();
        }
        public override string ToRtfString()
        {
            string s = ToString();

            s = s.Replace(@"\n", @"\par ");
            return AppPreferences.FaultLogRtfHeader + s + "}";
        }


        /// <summary>
        /// Key for one history sample. Ordering, equality and hashing all use
        /// LinearizedSampleIndex, so two samples with the same index are equal even if their record
        /// numbers differ.
        /// </summary>
        public class RecIndex : IComparable<RecIndex>
        {
            private BigInteger _linearizedSampleIndex;
            private double _logIntervalSeconds;
            private ulong _userTimeTicks;
            private int _recNum;
            private int _nHistoryItems;
            private int _subRecNum;
            private ushort _histDelta;

            public override int GetHashCode()
            {
                // Keeps the low 32 bits of the index, so equal indexes hash the same; for example,
                // 0x100000005 hashes to 5.
                return unchecked((int)(uint)(_linearizedSampleIndex & uint.MaxValue));
            }

            protected bool Equals(RecIndex other)
            {
                // Compares the decimal text of both indexes, which matches comparing their values.
                return _linearizedSampleIndex.ToString().Equals(other.LinearizedSampleIndex.ToString());
            }

            public override bool Equals(object obj)
            {
                if (ReferenceEquals(null, obj)) return false;
                if (ReferenceEquals(this, obj)) return true;
                if (obj.GetType() != this.GetType()) return false;
                return Equals((RecIndex)obj);
            }

            public RecIndex(ulong userTimeTicks,
                int recNum,
                int subRecNum,
                ushort histDelta,
                double logIntervalSeconds,
                int nHistoryItems)
            {
                _userTimeTicks = userTimeTicks;
                _recNum = recNum;
                _subRecNum = subRecNum;
                _histDelta = histDelta;
                _logIntervalSeconds = logIntervalSeconds;
                _nHistoryItems = nHistoryItems;
                // Converts the interval to a whole tick count; for example, 0.0283203125 divided
                // by 0.000283203125 gives 100.
                int nTicks = (int)Math.Round(_logIntervalSeconds / 0.000283203125);
                _linearizedSampleIndex = new BigInteger(_userTimeTicks);
                _linearizedSampleIndex -= _histDelta;
                // The index is user ticks minus the delta minus one interval per time-ordered
                // sub-record. With 5000 ticks, delta 20, 4 history items, sub-record 0 and 100
                // ticks per interval, it is 5000 − 20 − 3·100 = 4680. TimeOrderedSubRecNum reads
                // _nHistoryItems and _subRecNum, so both must be set before this line.
                _linearizedSampleIndex -= (TimeOrderedSubRecNum * nTicks);
            }

            /// <summary>
            /// Time ordered sample index.
            /// </summary>
            public BigInteger LinearizedSampleIndex
            {
                get { return _linearizedSampleIndex; }
            }

            public ulong UserTimeTicks
            {
                get { return _userTimeTicks; }
            }

            public int RecNum
            {
                get { return _recNum; }
            }

            public int SubRecNum
            {
                get { return _subRecNum; }
            }

            /// <summary>
            /// Delta From History Reference Time that Marks History Sample In Question
            /// </summary>
            public int HistDelta
            {
                get { return _histDelta; }
            }

            /// <summary>
            /// Absolute Time In Seconds After The ADCs Started Writing Until Sample Was Taken
            /// </summary>
            public double UptimeSeconds
            {
                // Computed on each read from a new LogTime built from the stored ticks and
                // interval.
                get { return new LogTime(_userTimeTicks, _logIntervalSeconds).GetAbsoluteHistoryTimeAsSeconds(this.SubRecNum, _nHistoryItems, _histDelta); }
            }

            /// <summary>
            /// Time ordered record number 
            /// Larger Record Numbers Are Older Than Smaller So Negate This Value For Ordering
            /// </summary>
            public int TimeOrderedRecNum
            {
                get { return -RecNum; }
            }

            public int TimeOrderedSubRecNum
            {
                // Reverses sub-record order. With 4 history items, sub-record 0 maps to 3 and
                // sub-record 3 maps to 0, so sub-record 0 gets the smallest index.
                get { return (_nHistoryItems - _subRecNum - 1); }
            }

            public int CompareTo(RecIndex other)
            {
                if (ReferenceEquals(this, other)) return 0;
                // A null argument sorts before any instance; otherwise a smaller linearized index
                // sorts first.
                if (ReferenceEquals(null, other)) return 1;

                return this.LinearizedSampleIndex.CompareTo(other.LinearizedSampleIndex);
            }
        }
    }



}
