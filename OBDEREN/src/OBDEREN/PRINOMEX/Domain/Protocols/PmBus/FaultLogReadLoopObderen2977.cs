/*
 * Holds ten status records (eight channel records, a Vin record and a Temp record) in a
 * byte-packed struct and turns a window of them into text or fault and warning flags. Records are
 * chosen for a window in two ways. OrderedStatusObjects measures each field's marshalled byte
 * offset back from a last-written position, wrapping by 46, and feeds ToString.
 * getValidStatusObjects tests a fixed index per record against a start and last index, and feeds
 * the fault, warning, header, timetable and lookup methods. Queries rebuild their record lists on
 * each call.
 */
using System;
using System.Runtime.InteropServices;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{

    /// <summary>
    /// Sequential layout with Pack = 1 sets each field's byte offset by declaration order with no
    /// padding. OrderedStatusObjects reads those offsets through Marshal.OffsetOf, so moving,
    /// adding or resizing a field changes which records fall in a window and the order they print
    /// in.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FaultLogReadLoopObderen2977 {

        /// <summary>
        /// Sorts by RecordOrder, the distance back from the last-written position, so nearer
        /// records come first; List.Sort is not stable, so entries with equal distances have no
        /// guaranteed order.
        /// </summary>
        public class FieldOffsetComparer : System.Collections.Generic.IComparer<StatusField> {
            public int Compare(StatusField x, StatusField y) {

                return x.RecordOrder.CompareTo(y.RecordOrder);
            }
        }

        /// <summary>
        /// Field names matter as well as order: OrderedStatusObjects drops the leading underscore
        /// and upper-cases the rest for display, and ToString parses the text after CHAN. A channel
        /// field renamed so that something other than a number follows "_chan" makes int.Parse
        /// throw.
        /// </summary>
        private ChanStatus77<ObdeRen297xVoutExpDef> _chan0;
        public ChanStatus77<ObdeRen297xVoutExpDef> Chan0 => _chan0;
        private ChanStatus77<ObdeRen297xVoutExpDef> _chan1;
        public ChanStatus77<ObdeRen297xVoutExpDef> Chan1 => _chan1;
        private VinStatus77 _vin;
        public VinStatus77 Vin => _vin;
        private ChanStatus77<ObdeRen297xVoutExpDef> _chan2;
        public ChanStatus77<ObdeRen297xVoutExpDef> Chan2 => _chan2;
        private ChanStatus77<ObdeRen297xVoutExpDef> _chan3;
        public ChanStatus77<ObdeRen297xVoutExpDef> Chan3 => _chan3;
        private TempStatus77 _temperature;
        public TempStatus77 Temperature => _temperature;
        private ChanStatus77<ObdeRen297xVoutExpDef> _chan4;
        public ChanStatus77<ObdeRen297xVoutExpDef> Chan4 => _chan4;
        private ChanStatus77<ObdeRen297xVoutExpDef> _chan5;
        public ChanStatus77<ObdeRen297xVoutExpDef> Chan5 => _chan5;
        private ChanStatus77<ObdeRen297xVoutExpDef> _chan6;
        public ChanStatus77<ObdeRen297xVoutExpDef> Chan6 => _chan6;
        private ChanStatus77<ObdeRen297xVoutExpDef> _chan7;
        public ChanStatus77<ObdeRen297xVoutExpDef> Chan7 => _chan7;

        /// <summary>
        /// One entry built by OrderedStatusObjects: the upper-cased field name, the record cast to
        /// IToStringBool, and its distance from the last-written position as RecordOrder.
        /// </summary>
        public class StatusField {
            private int _recordOrder;
            private string _name;
            private IToStringBool _toStringBool;
            public StatusField(string name, IToStringBool toStringBool, int recordOrder) {
                _name = name;
                _toStringBool = toStringBool;
                _recordOrder = recordOrder;
            }
            public int RecordOrder { get => _recordOrder; set => _recordOrder = value; }
            /// <summary>
            /// Gets the name.
            /// </summary>
            /// <value>
            /// The name.
            /// </value>
            public string Name => _name;

            public IToStringBool ToStringBool => _toStringBool;
        }

        /// <summary>
        /// Builds the records that lie within numValid bytes back from positionLast and yields them
        /// nearest first. Each private instance field's marshalled offset is subtracted from
        /// positionLast, and a negative result wraps by adding 46. For example, positionLast 10 and
        /// a field at offset 20 give 10 - 20 = -10, so the distance becomes 10 + 46 - 20 = 36, and
        /// that field is kept only if numValid is above 36. The list is sorted before yielding
        /// because GetFields does not promise declaration order.
        /// </summary>
        public System.Collections.Generic.IEnumerable<StatusField> OrderedStatusObjects(e8ChannelBitMask hiResMask, int positionLast, int numValid) {
            System.Collections.Generic.List<StatusField> orderedStatusField = new System.Collections.Generic.List<StatusField>();

            Type objType = typeof(FaultLogReadLoopObderen2977);
            foreach (System.Reflection.FieldInfo f in objType.GetFields(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)) {
                int os = Marshal.OffsetOf(objType, f.Name).ToInt32();

                int offset = positionLast - os;
                if (offset < 0) {
                    offset = positionLast + 46 - os;
                }
                // A distance of 0 is the record starting at positionLast itself, so numValid 0
                // keeps nothing and numValid 1 keeps only that record.
                if (offset < numValid) {
                    // _temperature becomes TEMPERATURE and _chan3 becomes CHAN3; these differ in
                    // case from the StatusNames constants.
                    string name = f.Name.Substring(1).ToUpper();
                    // The cast requires the type of every private instance field to implement
                    // IToStringBool; a field of another type throws InvalidCastException whenever
                    // it falls in the window.
                    IToStringBool toStringHiOrLoRes = (IToStringBool)f.GetValue(this);
                    orderedStatusField.Add(new StatusField(name, toStringHiOrLoRes, offset));
                }
            }

            orderedStatusField.Sort(new FieldOffsetComparer());
            foreach (StatusField f in orderedStatusField) {
                yield return f;
            }
        }
        /// <summary>
        /// Lets each record format itself in either resolution; ToString chooses the flag per
        /// record.
        /// </summary>
        public interface IToStringBool {
            string ToString(bool isHiRes);
        }

        /// <summary>
        /// Writes one line per record chosen by OrderedStatusObjects, with the name left-aligned in
        /// 12 columns and CRLF line endings.
        /// </summary>
        public string ToString(e8ChannelBitMask hiResMask, int positionLast, int numValid) {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            foreach (StatusField f in OrderedStatusObjects(hiResMask, positionLast, numValid)) {
                bool isHiRes = false;
                // Only channel records consult the mask, while VIN and TEMPERATURE always format
                // with false. For CHAN5 the digit 5 becomes 1 << 5 = 32, so bit 5 of the mask,
                // cast to ushort, decides.
                if (f.Name.StartsWith("CHAN")) {
                    int chanIndex = int.Parse(f.Name.Substring(4));
                    chanIndex = 1 << chanIndex;
                    isHiRes = ((ushort)hiResMask & chanIndex) != 0;
                }
                sb.AppendFormat("{0,-12} {1}\r\n", f.Name, f.ToStringBool.ToString(isHiRes));
            }

            return sb.ToString();
        }

        /// <summary>
        /// Display names used by getValidStatusObjects; All lists them in the same order as the
        /// fixed indices there, from Chan7 at index 0 through Chan0 at 43.
        /// </summary>
        public class StatusNames {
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
            public static string[] All => new string[] { Chan7, Chan6, Chan5, Chan4, Temp, Chan3, Chan2, Vin, Chan1, Chan0, };
            /// <summary>
            /// Matching uses case-sensitive string.Equals, so CHAN3 from OrderedStatusObjects is
            /// not found. Temp, Vin and any unknown name throw NotImplementedException, and a null
            /// name throws NullReferenceException.
            /// </summary>
            public static e8ChannelBitMask NameToChanMask(string name) {
                if (name.Equals(Chan7)) {
                    return e8ChannelBitMask.chan7;
                } else if (name.Equals(Chan6)) {
                    return e8ChannelBitMask.chan6;
                } else if (name.Equals(Chan5)) {
                    return e8ChannelBitMask.chan5;
                } else if (name.Equals(Chan4)) {
                    return e8ChannelBitMask.chan4;
                } else if (name.Equals(Chan3)) {
                    return e8ChannelBitMask.chan3;
                } else if (name.Equals(Chan2)) {
                    return e8ChannelBitMask.chan2;
                } else if (name.Equals(Chan1)) {
                    return e8ChannelBitMask.chan1;
                } else if (name.Equals(Chan0)) {
                    return e8ChannelBitMask.chan0;
                }
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Returns the records whose fixed index passes isValidIndex, in ascending index order with
        /// Chan7 first. Start 10 and last 30 give Chan5 (10), Chan4 (15), Temp (21), Chan3 (24) and
        /// Chan2 (29). Start 0 and last 100 return all ten, which AnyFaults and AnyWarns rely on.
        /// </summary>
        public System.Collections.Generic.List<IPrintableStatusObject> getValidStatusObjects(int startValidIndex, int lastValidIndex) {
            System.Collections.Generic.List<IPrintableStatusObject> validStatuses = new System.Collections.Generic.List<IPrintableStatusObject>();
            if (isValidIndex(0, startValidIndex, lastValidIndex)) { validStatuses.Add(new PrintableStatusObject(StatusNames.Chan7, _chan7)); }
            if (isValidIndex(5, startValidIndex, lastValidIndex)) { validStatuses.Add(new PrintableStatusObject(StatusNames.Chan6, _chan6)); }
            if (isValidIndex(10, startValidIndex, lastValidIndex)) { validStatuses.Add(new PrintableStatusObject(StatusNames.Chan5, _chan5)); }
            if (isValidIndex(15, startValidIndex, lastValidIndex)) { validStatuses.Add(new PrintableStatusObject(StatusNames.Chan4, _chan4)); }
            if (isValidIndex(21, startValidIndex, lastValidIndex)) { validStatuses.Add(new PrintableStatusObject(StatusNames.Temp, _temperature)); }
            if (isValidIndex(24, startValidIndex, lastValidIndex)) { validStatuses.Add(new PrintableStatusObject(StatusNames.Chan3, _chan3)); }
            if (isValidIndex(29, startValidIndex, lastValidIndex)) { validStatuses.Add(new PrintableStatusObject(StatusNames.Chan2, _chan2)); }
            if (isValidIndex(35, startValidIndex, lastValidIndex)) { validStatuses.Add(new PrintableStatusObject(StatusNames.Vin, _vin)); }
            if (isValidIndex(38, startValidIndex, lastValidIndex)) { validStatuses.Add(new PrintableStatusObject(StatusNames.Chan1, _chan1)); }
            if (isValidIndex(43, startValidIndex, lastValidIndex)) { validStatuses.Add(new PrintableStatusObject(StatusNames.Chan0, _chan0)); }
            return validStatuses;
        }

        /// <summary>
        /// Keeps an index when startValidIndex &lt;= actualIndex &lt;= lastValidIndex. A last index
        /// of -1 becomes 500, which is above every index used here. Equal start and last count as
        /// an empty window, so 21 and 21 reject Temp even though its index is 21.
        /// </summary>
        private bool isValidIndex(int actualIndex, int startValidIndex, int lastValidIndex) {
            if (lastValidIndex == -1) {
                lastValidIndex = 500;
            }
            if (lastValidIndex >= actualIndex) {
                if (startValidIndex <= actualIndex) {
                    if (lastValidIndex == startValidIndex) {
                        return false;
                    } else {
                        return true;
                    }
                } else {
                    return false;
                }
            } else {
                return false;
            }
        }

        private string formatObject(object o) {

            return string.Format(getFormatString(o), o);
        }

        private string getFormatString(object o) {
            if (o.Equals(_chan0)) {
                return "{0,11}\r\n";
            } else if (o.Equals(_chan1)) {
                return "{1,10}\r\n";
            } else if (o.Equals(_chan2)) {
                return "{2}\r\n";
            } else if (o.Equals(_chan3)) {
                return "{    Chan3}\r\n";
            } else if (o.Equals(_chan4)) {
                return "{    Chan4}\r\n";
            } else if (o.Equals(_chan5)) {
                return "{    Chan5}\r\n";
            } else if (o.Equals(_chan6)) {
                return "{    Chan6}\r\n";
            } else if (o.Equals(_chan7)) {
                return "{    Chan7}\r\n";
            } else if (o.Equals(_vin)) {
                return "{       vin}\r\n";
            } else if (o.Equals(_temperature)) {
                return "{      Temp}\r\n";
            } else {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Checks the whole struct by using start 0 and the marshalled size as the last index,
        /// which admits each record whose fixed index is not above that size.
        /// </summary>
        public bool AnyFaults() {
            return AnyFaults(0x0, Marshal.SizeOf(typeof(FaultLogReadLoopObderen2977)));
        }

        public bool AnyWarns() {
            return AnyWarns(0x0, Marshal.SizeOf(typeof(FaultLogReadLoopObderen2977)));
        }


        /// <summary>
        /// Returns true at the first record in the window that reports a fault, so an empty window
        /// gives false. LoopToItem takes the full ten-record list, the record and the caller's
        /// range, and returns the start and end passed to that record's own AnyFaults.
        /// </summary>
        public bool AnyFaults(int startValidIndex, int lastValidIndex) {
            System.Collections.Generic.List<IPrintableStatusObject> allValidObjects = getValidStatusObjects(0, 100);
            foreach (IPrintableStatusObject p in this.getValidStatusObjects(startValidIndex, lastValidIndex)) {
                int start;
                int end = 0;
                FaultLogReadLoopObderen2972.IndexMogrifier.LoopToItem(allValidObjects, p, startValidIndex, lastValidIndex, out start, out end);
                if (p.AnyFaults(start, end)) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Walks the window like AnyFaults but asks each record for warnings and stops at the first
        /// true.
        /// </summary>
        public bool AnyWarns(int startValidIndex, int lastValidIndex) {
            System.Collections.Generic.List<IPrintableStatusObject> allValidObjects = getValidStatusObjects(0, 100);
            foreach (IPrintableStatusObject p in this.getValidStatusObjects(startValidIndex, lastValidIndex)) {
                int start;
                int end = 0;
                // As in AnyFaults, the caller's range is narrowed to this record's bounds.
                FaultLogReadLoopObderen2972.IndexMogrifier.LoopToItem(allValidObjects, p, startValidIndex, lastValidIndex, out start, out end);
                if (p.AnyWarns(start, end)) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Evaluates both flags over the whole struct, and Constants.GetStatusFaultsWarns turns the
        /// pair into header text.
        /// </summary>
        public string HeaderFormat() {
            string status = Constants.GetStatusFaultsWarns(AnyFaults(), AnyWarns());
            return status;
        }

        /// <summary>
        /// Like HeaderFormat() but limited to the given window; each flag rebuilds its record lists
        /// separately.
        /// </summary>
        public string HeaderFormat(int startValidIndex, int lastValidIndex) {
            string status = Constants.GetStatusFaultsWarns(AnyFaults(startValidIndex, lastValidIndex), AnyWarns(startValidIndex, lastValidIndex));
            return status;
        }


        /// <summary>
        /// Appends one timetable row per record in the window, stamps each row with currentTime,
        /// then subtracts 10, so the caller's time carries on where this struct stopped. Starting
        /// at 100 with three records gives rows at 100, 90 and 80 and leaves currentTime at 70. An
        /// empty window returns an empty string and leaves currentTime unchanged.
        /// </summary>
        public string ToTimetableStringValid(ref float currentTime, int startValidIndex, int lastValidIndex, e8ChannelBitMask hiResChanMask) {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            TimeTableRow r = new TimeTableRow(0);
            foreach (IPrintableStatusObject p in this.getValidStatusObjects(startValidIndex, lastValidIndex)) {
                r = new TimeTableRow(currentTime);

                // Each record works out from the mask whether it is hi-res before writing its
                // columns into the row.
                bool isHires = p.IsHiRes(hiResChanMask);
                p.PrintToTimeTable(p, r, isHires);

                sb.Append(r.RowString);
                currentTime -= 10;
            }
            return sb.ToString();
        }

        /// <summary>
        /// Searches only the records inside the window, so a matching record outside the window
        /// yields null, as does no match at all.
        /// </summary>
        public IPrintableStatusObject GetValidStatusObject(string name, int startValidIndex, int lastValidIndex) {
            System.Collections.Generic.List<IPrintableStatusObject> validObj = this.getValidStatusObjects(startValidIndex, lastValidIndex);
            foreach (IPrintableStatusObject o in validObj) {
                if (o.Name.Equals(name)) {
                    return o;
                }
            }
            return null;
        }

        /// <summary>
        /// Uses the first record in the window, the one with the lowest fixed index, and returns
        /// its PositionLastName; an empty window gives string.Empty.
        /// </summary>
        public string PositionLastName(int startValid, int lastValid, e8ChannelBitMask hiResChanMask) {
            System.Collections.Generic.List<IPrintableStatusObject> validObj = this.getValidStatusObjects(startValid, lastValid);
            if (validObj.Count > 0) {
                IPrintableStatusObject o = validObj[0];
                bool hires = o.IsHiRes(hiResChanMask);
                return o.PositionLastName(o);
            }
            return string.Empty;
        }

    }
}
