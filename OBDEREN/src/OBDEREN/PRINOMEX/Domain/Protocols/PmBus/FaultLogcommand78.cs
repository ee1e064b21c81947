/*
 * Holds one fixed-layout fault-log record of eight channel statuses, a temperature status, an
 * input-voltage status and two reserved bytes, and turns it into text, fault and warning flags, or
 * time-table rows. Callers pass a start and last index, and getValidStatusObjects keeps only the
 * statuses whose fixed position falls in that window. The other methods work from that filtered
 * list. TimeTableRow builds one comma-separated CSV-style row with a fixed set of "Parent.Name"
 * columns, and ToTimetableStringValid lets each status fill its own columns.
 */
using System;
using System.Runtime.InteropServices;
using OBDEREN.PRINOMEX.Domain.Protocols;
using System.Collections.Generic;
using System.Text;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Sequential layout with Pack = 1 places the fields one after another with no padding, so the
    /// field declarations below define the record's byte layout; reordering, adding or removing a
    /// field changes how the record lines up.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FaultLogReadLoopObderen2978
    {
        private ChanStatus<ObdeRen297xVoutExpDef> _chanStatus7;
        private ChanStatus<ObdeRen297xVoutExpDef> _chanStatus6;
        private ChanStatus<ObdeRen297xVoutExpDef> _chanStatus5;
        private ChanStatus<ObdeRen297xVoutExpDef> _chanStatus4;
        private RawByte _reserved23;
        private TempStatus _tempStatus;
        private ChanStatus<ObdeRen297xVoutExpDef> _chanStatus3;
        private ChanStatus<ObdeRen297xVoutExpDef> _chanStatus2;
        private RawByte _reserved11;
        private VinStatus _vinStatus;
        private ChanStatus<ObdeRen297xVoutExpDef> _chanStatus1;
        private ChanStatus<ObdeRen297xVoutExpDef> _chanStatus0;

        public ChanStatus<ObdeRen297xVoutExpDef> ChanStatus7 { get {return _chanStatus7;} }
        public ChanStatus<ObdeRen297xVoutExpDef> ChanStatus6 { get {return _chanStatus6;} }
        public ChanStatus<ObdeRen297xVoutExpDef> ChanStatus5 { get {return _chanStatus5;} }
        public ChanStatus<ObdeRen297xVoutExpDef> ChanStatus4 { get {return _chanStatus4;} }
        public RawByte Reserved23 { get { return _reserved23; } }
        public TempStatus TempStatus { get { return _tempStatus; } }
        public ChanStatus<ObdeRen297xVoutExpDef> ChanStatus3 { get { return _chanStatus3; } }
        public ChanStatus<ObdeRen297xVoutExpDef> ChanStatus2 { get { return _chanStatus2; } }
        public RawByte Reserved11 { get { return _reserved11; } }
        public VinStatus VinStatus { get { return _vinStatus; } }
        public ChanStatus<ObdeRen297xVoutExpDef> ChanStatus1 { get {return _chanStatus1;} }
        public ChanStatus<ObdeRen297xVoutExpDef> ChanStatus0 { get {return _chanStatus0;} }

        /// <summary>
        /// Writes every status in declaration order, leaving out the two reserved bytes. Each
        /// channel gets its hi-res flag from its own bit in hiResMask; for example, a mask holding
        /// only chan3 prints ChanStatus3 as hi-res and the other seven channels as not.
        /// </summary>
        public string ToString(e8ChannelBitMask hiResMask)
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendFormat(FormatStrings.FChanStatus, _chanStatus7.ToString((hiResMask & e8ChannelBitMask.chan7) == e8ChannelBitMask.chan7));
            sb.AppendFormat(FormatStrings.FChanStatus, _chanStatus6.ToString((hiResMask & e8ChannelBitMask.chan6) == e8ChannelBitMask.chan6));
            sb.AppendFormat(FormatStrings.FChanStatus, _chanStatus5.ToString((hiResMask & e8ChannelBitMask.chan5) == e8ChannelBitMask.chan5));
            sb.AppendFormat(FormatStrings.FChanStatus, _chanStatus4.ToString((hiResMask & e8ChannelBitMask.chan4) == e8ChannelBitMask.chan4));
            sb.AppendFormat(FormatStrings.FTempStatusMax127, _tempStatus.ToString());
            sb.AppendFormat(FormatStrings.FChanStatus, _chanStatus3.ToString((hiResMask & e8ChannelBitMask.chan3) == e8ChannelBitMask.chan3));
            sb.AppendFormat(FormatStrings.FChanStatus, _chanStatus2.ToString((hiResMask & e8ChannelBitMask.chan2) == e8ChannelBitMask.chan2));
            sb.AppendFormat(FormatStrings.FVinStatusMax127, _vinStatus.ToString());

            sb.AppendFormat(FormatStrings.FChanStatus, _chanStatus1.ToString((hiResMask & e8ChannelBitMask.chan1) == e8ChannelBitMask.chan1));
            sb.AppendFormat(FormatStrings.FChanStatus, _chanStatus0.ToString((hiResMask & e8ChannelBitMask.chan0) == e8ChannelBitMask.chan0));

            return sb.ToString();
        }

        /// <summary>
        /// When both indices are -1, it prints the whole record with the shared format strings.
        /// Otherwise it prints only the statuses inside the window, each through the status's own
        /// ToString(isHiRes) with no format string applied.
        /// </summary>
        public string ToStringValid(int startValidIndex, int lastValidIndex, e8ChannelBitMask hiResChanMask)
        {
            if ((startValidIndex == -1) && (lastValidIndex == -1))
            {
                return ToString(hiResChanMask);
            }

            StringBuilder sb = new StringBuilder();

            foreach (IPrintableStatusObject o in getValidStatusObjects(startValidIndex, lastValidIndex))
            {
                bool isHiRes = o.IsHiRes(hiResChanMask);
                sb.Append(o.ToString(isHiRes));
            }

            return sb.ToString();
        }

        /// <summary>
        /// Each status has a fixed position number (0, 4, 8, 12, 17, 20, 24, 29, 32, 36), and it is
        /// added when isValidIndex accepts that number. Example: start 10, last 25 yields Chan4
        /// (12), Temp (17), Chan3 (20) and Chan2 (24), in that order. The list always follows
        /// record order, and the other methods rely on this.
        /// </summary>
        public List<IPrintableStatusObject> getValidStatusObjects(int startValidIndex, int lastValidIndex)
        {
            List<IPrintableStatusObject> objs = new List<IPrintableStatusObject>();
            if (isValidIndex(0, startValidIndex, lastValidIndex))
            {
                objs.Add(new PrintableStatusObject(StatusNames.Chan7, _chanStatus7));
            }
            if (isValidIndex(4, startValidIndex, lastValidIndex))
            {
                objs.Add(new PrintableStatusObject(StatusNames.Chan6, _chanStatus6));
            }
            if (isValidIndex(8, startValidIndex, lastValidIndex))
            {
                objs.Add(new PrintableStatusObject(StatusNames.Chan5, _chanStatus5));
            }
            if (isValidIndex(12, startValidIndex, lastValidIndex))
            {
                objs.Add(new PrintableStatusObject(StatusNames.Chan4, _chanStatus4));
            }
            if (isValidIndex(17, startValidIndex, lastValidIndex))
            {
                objs.Add(new PrintableStatusObject(StatusNames.Temp, _tempStatus));
            }
            if (isValidIndex(20, startValidIndex, lastValidIndex))
            {
                objs.Add(new PrintableStatusObject(StatusNames.Chan3, _chanStatus3));
            }
            if (isValidIndex(24, startValidIndex, lastValidIndex))
            {
                objs.Add(new PrintableStatusObject(StatusNames.Chan2, _chanStatus2));
            }

            if (isValidIndex(29, startValidIndex, lastValidIndex))
            {
                objs.Add(new PrintableStatusObject(StatusNames.Vin, _vinStatus));
            }
            if (isValidIndex(32, startValidIndex, lastValidIndex))
            {
                objs.Add(new PrintableStatusObject(StatusNames.Chan1, _chanStatus1));
            }
            if (isValidIndex(36, startValidIndex, lastValidIndex))
            {
                objs.Add(new PrintableStatusObject(StatusNames.Chan0, _chanStatus0));
            }

            return objs;
        }

        /// <summary>
        /// The range is inclusive at both ends. A last of -1 means no upper bound, because it is
        /// replaced by 500, above every position. When start equals last, nothing is accepted, even
        /// at that exact position, so (17, 17) returns an empty list.
        /// </summary>
        private bool isValidIndex(int actualIndex, int startValidIndex, int lastValidIndex)
        {
            if (lastValidIndex == -1)
            {
                lastValidIndex = 500;
            }

            if ((lastValidIndex >= actualIndex) && (startValidIndex <= actualIndex))
            {
                if (lastValidIndex == startValidIndex)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }

            return false;
        }


        private string formatObject(object o)
        {
            return string.Format(getFormatString(o), o);
        }

        /// <summary>
        /// Picks a format by value equality against each field in turn, so an object equal to a
        /// channel's current value gets the channel format. Anything that matches no field throws
        /// NotImplementedException.
        /// </summary>
        private string getFormatString(object o)
        {
            if (o.Equals(_chanStatus0))
            {
                return FormatStrings.FChanStatus;
            }
            else if (o.Equals(_chanStatus1))
            {
                return FormatStrings.FChanStatus;
            }
            else if (o.Equals(_chanStatus2))
            {
                return FormatStrings.FChanStatus;
            }
            else if (o.Equals(_chanStatus3))
            {
                return FormatStrings.FChanStatus;
            }
            else if (o.Equals(_chanStatus4))
            {
                return FormatStrings.FChanStatus;
            }
            else if (o.Equals(_chanStatus5))
            {
                return FormatStrings.FChanStatus;
            }
            else if (o.Equals(_chanStatus6))
            {
                return FormatStrings.FChanStatus;
            }
            else if (o.Equals(_chanStatus7))
            {
                return FormatStrings.FChanStatus;
            }
            else if (o.Equals(_vinStatus))
            {
                return FormatStrings.FVinStatusMax127;
            }
            else if (o.Equals(_tempStatus))
            {
                return FormatStrings.FTempStatusMax127;
            }
            throw new NotImplementedException();
        }

        /// <summary>
        /// Scans only the statuses inside the window and stops at the first one reporting a fault.
        /// An empty window returns false.
        /// </summary>
        public bool AnyFaults(int startValidIndex, int lastValidIndex)
        {
            List<IPrintableStatusObject> objs = this.allStatusObjects;
            foreach (IPrintableStatusObject o in getValidStatusObjects(startValidIndex, lastValidIndex))
            {
                int validStartIndex;
                int validEndIndex = 0;
                // LoopToItem gets the full record list so it can turn the record-wide bounds into
                // bounds for this one status before the status checks its own bits.
                FaultLogReadLoopObderen2972.IndexMogrifier.LoopToItem(objs, o, startValidIndex, lastValidIndex, out validStartIndex, out validEndIndex);

                if (o.AnyFaults(validStartIndex, validEndIndex))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Position 100 is past the last position (36), so this returns all ten statuses. Each read
        /// builds a new list.
        /// </summary>
        public List<IPrintableStatusObject> allStatusObjects
        {
            get
            {
                return this.getValidStatusObjects(0, 100);
            }
        }

        public bool AnyWarns(int startValidIndex, int lastValidIndex)
        {
            List<IPrintableStatusObject> objs = this.allStatusObjects;
            foreach (IPrintableStatusObject o in getValidStatusObjects(startValidIndex, lastValidIndex))
            {
                int validStartIndex;
                int validEndIndex = 0;
                // The record-wide bounds are mapped per object here, as in AnyFaults.
                FaultLogReadLoopObderen2972.IndexMogrifier.LoopToItem(objs, o, startValidIndex, lastValidIndex, out validStartIndex, out validEndIndex);
                if (o.AnyWarns(validStartIndex, validEndIndex))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Runs both the fault scan and the warning scan, then passes the two flags to
        /// Constants.GetStatusFaultsWarns for the header text.
        /// </summary>
        public string HeaderFormat(int startValidIndex, int lastValidIndex)
        {
            return Constants.GetStatusFaultsWarns(this.AnyFaults(startValidIndex, lastValidIndex), this.AnyWarns(startValidIndex, lastValidIndex));
        }

        /// <summary>
        /// Writes one row per status in the window. Each row's time starts at currentTime and drops
        /// by 10 for each row. Because currentTime is passed by ref, the caller continues from
        /// where this left off: starting at 100 with three statuses gives rows at 100, 90 and 80,
        /// and currentTime ends at 70.
        /// </summary>
        public string ToTimetableStringValid(ref float currentTime, int startValidIndex, int lastValidIndex, e8ChannelBitMask hiResChanMask)
        {
            StringBuilder sb = new StringBuilder();
            TimeTableRow row = new TimeTableRow(0.0F);

            foreach (IPrintableStatusObject o in getValidStatusObjects(startValidIndex, lastValidIndex))
            {
                // A new row per status means every row has all columns, blank except for the ones
                // the status fills in.
                row = new TimeTableRow(currentTime);
                bool isHiRes = o.IsHiRes(hiResChanMask);
                o.PrintToTimeTable(o, row, isHiRes);
                sb.Append(row.RowString);
                currentTime -= 10.0F;
            }

            return sb.ToString();
        }

        /// <summary>
        /// Names are compared by exact, case-sensitive string equality. The method returns null
        /// when the name is unknown or its status falls outside the window.
        /// </summary>
        public IPrintableStatusObject GetValidStatusObject(string name, int startValidIndex, int lastValidIndex)
        {
            foreach (IPrintableStatusObject o in getValidStatusObjects(startValidIndex, lastValidIndex))
            {
                if (o.Name.Equals(name))
                {
                    return o;
                }
            }

            return null;
        }

        /// <summary>
        /// These names serve as status names and as column prefixes in TimeTableRow, so renaming
        /// one changes both the lookup keys and the table header.
        /// </summary>
        public class StatusNames
        {
            public const string Chan7 = "Chan7";
            public const string Chan6 = "Chan6";
            public const string Chan5 = "Chan5";
            public const string Chan4 = "Chan4";
            public const string Temp = "Temp";
            public const string Chan3 = "Chan3";
            public const string Chan2 = "Chan2";
            public const string Vin = "Vin";
            public const string Chan1 = "Chan1";
            public const string Chan0 = "Chan0";

            /// <summary>
            /// Gives the names in record order, matching the order of getValidStatusObjects for a
            /// full window.
            /// </summary>
            public static string[] All
            {
                get
                {
                    return new string[] { Chan7, Chan6, Chan5, Chan4, Temp, Chan3, Chan2, Vin, Chan1, Chan0 };
                }
            }

            /// <summary>
            /// Only the eight channel names map to a mask bit. Temp, Vin and any other name throw
            /// NotImplementedException, and a null name throws on the Equals call.
            /// </summary>
            public static e8ChannelBitMask NameToChanMask(string name)
            {
                if (name.Equals(Chan7))
                {
                    return e8ChannelBitMask.chan7;
                }
                else if (name.Equals(Chan6))
                {
                    return e8ChannelBitMask.chan6;
                }
                else if (name.Equals(Chan5))
                {
                    return e8ChannelBitMask.chan5;
                }
                else if (name.Equals(Chan4))
                {
                    return e8ChannelBitMask.chan4;
                }
                else if (name.Equals(Chan3))
                {
                    return e8ChannelBitMask.chan3;
                }
                else if (name.Equals(Chan2))
                {
                    return e8ChannelBitMask.chan2;
                }
                else if (name.Equals(Chan1))
                {
                    return e8ChannelBitMask.chan1;
                }
                else if (name.Equals(Chan0))
                {
                    return e8ChannelBitMask.chan0;
                }
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Uses only the first status in the window, which is the lowest position because the list
        /// is in record order. An empty window returns an empty string.
        /// </summary>
        public string PositionLastName(int startValid, int lastValid, e8ChannelBitMask hiResChanMask)
        {
            List<IPrintableStatusObject> objs = this.getValidStatusObjects(startValid, lastValid);
            if (objs.Count > 0)
            {
                IPrintableStatusObject obj = objs[0];
                bool isHiRes = obj.IsHiRes(hiResChanMask);
                return obj.PositionLastName(obj);
            }

            return string.Empty;
        }
    }

    /// <summary>
    /// One time-table line: a time value followed by a value for each status column, keyed
    /// "Parent.Name".
    /// </summary>
    public class TimeTableRow : ITimeTableRow
    {
        private Dictionary<string, string> _columns;
        private float _time;

        public TimeTableRow(float time)
        {
            _columns = new Dictionary<string, string>();
            _time = time;

            setupColumns();
        }

        public string RowString { get => ToString(); }
        /// <summary>
        /// Builds a throwaway row so the header is taken from the same column setup as every data
        /// row. The header puts "Time" first to match the time value that ToString writes first.
        /// </summary>
        public static string ColumnsString 
        {
            get
            {
                TimeTableRow row = new TimeTableRow(0);
                List<string> keys = new List<string>();
                keys.AddRange(row._columns.Keys);
                return "Time, " + string.Join(", ", keys.ToArray()) + "\r\n";
            }
        }

        /// <summary>
        /// Overwrites the value of an existing column. A key that setupColumns did not create is
        /// added as a new column, which makes this row longer than the header from ColumnsString.
        /// </summary>
        public void SetColumn(string parent, string name, string value)
        {
            string key = parent + "." + name;
            _columns[key] = value;
        }

        /// <summary>
        /// Values are listed in the same order as the dictionary's keys, which keeps each value
        /// under its header column. The time is written with float.ToString in the current culture.
        /// </summary>
        public override string ToString()
        {
            List<string> vals = new List<string>();
            vals.AddRange(_columns.Values);
            return _time.ToString() + ", " + string.Join(", ", vals.ToArray()) + "\r\n";
        }

        /// <summary>
        /// Dictionary.Add throws on a duplicate key, so each column name can be set up only once
        /// per row.
        /// </summary>
        void mAddColumn(string name)
        {
            _columns.Add(name, string.Empty);
        }

        void mAddColumn(string parent, string name)
        {
            _columns.Add(parent + "." + name, string.Empty);
        }

        /// <summary>
        /// Sets up 28 columns: three for each of the eight channels, then two for Vin and two for
        /// Temp. The order here is the column order of both the header and every row.
        /// </summary>
        private void setupColumns()
        {
            mAddChanColumns(FaultLogReadLoopObderen2978.StatusNames.Chan7);
            mAddChanColumns(FaultLogReadLoopObderen2978.StatusNames.Chan6);
            mAddChanColumns(FaultLogReadLoopObderen2978.StatusNames.Chan5);
            mAddChanColumns(FaultLogReadLoopObderen2978.StatusNames.Chan4);
            mAddChanColumns(FaultLogReadLoopObderen2978.StatusNames.Chan3);
            mAddChanColumns(FaultLogReadLoopObderen2978.StatusNames.Chan2);
            mAddChanColumns(FaultLogReadLoopObderen2978.StatusNames.Chan1);
            mAddChanColumns(FaultLogReadLoopObderen2978.StatusNames.Chan0);

            mAddColumn(FaultLogReadLoopObderen2978.StatusNames.Vin, StatusObjects.CML);
            mAddColumn(FaultLogReadLoopObderen2978.StatusNames.Vin, StatusObjects.MFR);

            mAddColumn(FaultLogReadLoopObderen2978.StatusNames.Temp, StatusObjects.OT);
            mAddColumn(FaultLogReadLoopObderen2978.StatusNames.Temp, StatusObjects.UT);
        }

        /// <summary>
        /// Adds the three columns that every channel has, prefixed with the channel name, for
        /// example "Chan7.MFR".
        /// </summary>
        private void mAddChanColumns(string chanName)
        {
            mAddColumn(chanName, StatusObjects.MFR);
            mAddColumn(chanName, StatusObjects.OV);
            mAddColumn(chanName, StatusObjects.UV);
        }
    }
}
