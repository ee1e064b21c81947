/*
 * Holds one fault-log loop record read from the chip as a packed struct. Its fields follow the
 * incoming bytes in order: three channel statuses, PIN, IIN, a reserved byte, Vin, channel 0 and
 * chip temperature. Most methods take a startValidIndex/lastValidIndex window, where -1 leaves
 * that side open, and first narrow the parts to those whose fixed start offset falls inside it,
 * through getValidStatusObjects and isValidIndex. Fault and warning checks, the header, timetable
 * rows, lookup by name and PositionLastName all work on that narrowed list. ToStringValid instead
 * walks allStatusObjects, adding up each part's NumBytes to track where it begins.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
 
    /// <summary>
    /// Pack = 1 leaves no padding between fields, so the order of the fields below is the order of
    /// the bytes in the stream; moving, adding or resizing one shifts every later part.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FaultLogReadLoopObderen2975
    { 
        /// <summary>
        /// Display names that tag each wrapped part; GetValidStatusObject matches against these
        /// exact strings.
        /// </summary>
        public class StatusNames
        {
            public const string Temp = "Chip Temp";
            public const string Chan3 = "Chan3";
            public const string Chan2 = "Chan2";
            public const string Vin = "Vin";
            public const string Chan1 = "Chan1";
            public const string Chan0 = "Chan0";
            public const string ReadIIN = "IIN";
            public const string ReadPIN = "PIN";
            public const string Reserved = "Reserved";

            /// <summary>
            /// Creates a fresh array on each get with seven names; PIN and Reserved are not among
            /// them, and the order differs from the field layout.
            /// </summary>
            public static string[] All
            { get => new string[] { StatusNames.Chan3, StatusNames.Chan2, StatusNames.Chan1,  StatusNames.ReadIIN, StatusNames.Vin, StatusNames.Chan0, StatusNames.Temp }; }
        }

        Obderen2974ChanStatus<ObdeRen297xVoutExpDef> _chanStatus3;
        public Obderen2974ChanStatus<ObdeRen297xVoutExpDef> ChanStatus3 => _chanStatus3;

        Obderen2974ChanStatus<ObdeRen297xVoutExpDef> _chanStatus2;
        public Obderen2974ChanStatus<ObdeRen297xVoutExpDef> ChanStatus2 => _chanStatus2;

        Obderen2974ChanStatus<ObdeRen297xVoutExpDef> _chanStatus1;
        public Obderen2974ChanStatus<ObdeRen297xVoutExpDef> ChanStatus1 => _chanStatus1;

        /// <summary>
        /// Sits in the byte stream between Chan1 and IIN, so it must stay here and keep the same
        /// place in allStatusObjects.
        /// </summary>
        Obderen2974ReadPIN _readPIN;

        /// <summary>
        /// Read from the stream right after PIN and before the reserved byte.
        /// </summary>
        Obderen2974ReadIIN _readIIN;
        public Obderen2974ReadIIN ReadIIN => _readIIN;

        //This structure is streamed from chip so we have to declare
        //a "null" variable to match the 0x00 by protocol.
        ReservedByte _reserved17;

        VinStatus _vinStatus;
        public VinStatus VinStatus => _vinStatus;

        Obderen2974ChanStatus<ObdeRen297xVoutExpDef> _chanStatus0;
        public Obderen2974ChanStatus<ObdeRen297xVoutExpDef> ChanStatus0 => _chanStatus0;

        Obderen2974ReadChipTemp _readTemp;
        public Obderen2974ReadChipTemp ReadChipTemp => _readTemp;
        
        /// <summary>
        /// Concatenates every part except the reserved byte, passing false to the channel statuses;
        /// IIN is written before PIN here, unlike the byte order.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("{0}", _chanStatus3.ToString(false));
            sb.AppendFormat("{0}", _chanStatus2.ToString(false));
            sb.AppendFormat("{0}", _chanStatus1.ToString(false));
            sb.AppendFormat("{0}", _readIIN.ToString());
            sb.AppendFormat("{0}", _readPIN.ToString());
            sb.AppendFormat("{0}", _vinStatus.ToString());
            sb.AppendFormat("{0}", _chanStatus0.ToString(false));
            sb.AppendFormat("{0}", _readTemp.ToString()); 
            return sb.ToString();
        } 

        public string ToStringValid(int startValidIndex, int lastValidIndex)
        {
            // Both bounds at -1 means the whole record is valid, so the plain full text is
            // returned.
            if (startValidIndex == -1 && lastValidIndex == -1) 
                return ToString(); 

            StringBuilder sb = new StringBuilder();

            int currentBytes = 0;
            // With only the upper bound open, 58 is used as the byte limit instead.
            if (lastValidIndex == -1) { 
                lastValidIndex = 58;
            }

            var myList = getValidStatusObjects(startValidIndex, lastValidIndex);
            // Walks the parts in layout order, keeping currentBytes as the offset where each part
            // begins.
            foreach(var s in allStatusObjects)
            {
                // A part is printed only if it ends at or before lastValidIndex; parts that run
                // past it are skipped, but their bytes still advance the offset.
                if (currentBytes + s.NumBytes <= lastValidIndex) {
                     
                    int printStartIndex = 0;
                    // When the window opens after this part's start, printing begins that far into
                    // it; for a part at offset 12 and startValidIndex 15, printing starts at its
                    // byte 3.
                    if (startValidIndex > currentBytes) {
                        printStartIndex = startValidIndex - currentBytes;
                    }
                    int printNumBytes = s.NumBytes;

                    if (currentBytes + s.NumBytes > lastValidIndex) {
                        printNumBytes = lastValidIndex - currentBytes;
                    }
 
                    sb.Append(s.ToStringValid(false, printStartIndex, printNumBytes )); 
                }
                currentBytes += s.NumBytes;
            }

            return sb.ToString();
        } 

        /// <summary>
        /// Lists all nine parts in stream order, including PIN and the reserved byte; ToStringValid
        /// relies on this order to sum offsets, and a new list is built on each get.
        /// </summary>
        public List<IPrintableStatusObject> allStatusObjects => new List<IPrintableStatusObject> { new PrintableStatusObject(StatusNames.Chan3, _chanStatus3), new PrintableStatusObject(StatusNames.Chan2, _chanStatus2), new PrintableStatusObject(StatusNames.Chan1, _chanStatus1), new PrintableStatusObject(StatusNames.ReadPIN, _readPIN), new PrintableStatusObject(StatusNames.ReadIIN, _readIIN), new PrintableStatusObject(StatusNames.Reserved, _reserved17),new PrintableStatusObject(StatusNames.Vin, _vinStatus), new PrintableStatusObject(StatusNames.Chan0, _chanStatus0), new PrintableStatusObject(StatusNames.Temp, _readTemp) };
        
        /// <summary>
        /// based on the desired Loop Valid, return only those objects which make sense to print!
        /// </summary>
        /// <returns></returns>
        public List<IPrintableStatusObject> getValidStatusObjects(int startValidIndex, int lastValidIndex)
        {
            // Each part is kept when its fixed start offset lies in the window; for
            // startValidIndex 12 and lastValidIndex 30, only Chan2 at 12 and Chan1 at 24 pass. PIN
            // has no test here, so it never appears in this list.
            List<IPrintableStatusObject> objs = new List<IPrintableStatusObject>();
            if (isValidIndex(0, startValidIndex, lastValidIndex))
            {
                objs.Add(new PrintableStatusObject(StatusNames.Chan3, _chanStatus3));
            }
            if (isValidIndex(12, startValidIndex, lastValidIndex))
            {
                objs.Add(new PrintableStatusObject(StatusNames.Chan2, _chanStatus2));
            }
            if (isValidIndex(24, startValidIndex, lastValidIndex))
            {
                objs.Add(new PrintableStatusObject(StatusNames.Chan1, _chanStatus1));
            }
           
            if (isValidIndex(40, startValidIndex, lastValidIndex))
            {
                objs.Add(new PrintableStatusObject(StatusNames.ReadIIN, _readIIN));
            }
            if (isValidIndex(42, startValidIndex, lastValidIndex))
            {
                objs.Add(new PrintableStatusObject(StatusNames.Reserved, _reserved17));
            }
            if (isValidIndex(39, startValidIndex, lastValidIndex))
            {
                objs.Add(new PrintableStatusObject(StatusNames.Vin, _vinStatus));
            }
            if (isValidIndex(43, startValidIndex, lastValidIndex))
            {
                objs.Add(new PrintableStatusObject(StatusNames.Chan0, _chanStatus0));
            }
            if (isValidIndex(55, startValidIndex, lastValidIndex))
            {
                objs.Add(new PrintableStatusObject(StatusNames.Temp, _readTemp));
            }  
            return objs;
        }

        /// <summary>
        /// if startValidIndex of 1 and lastValidIndex of 3 then the "actual" index always starting at 0 would be 1 and 3.
        /// 
        /// </summary>
        /// <param name="actualIndex"></param>
        /// <param name="startValidIndex"></param>
        /// <param name="lastValidIndex"></param>
        /// <returns></returns>
        bool isValidIndex(int actualIndex, int startValidIndex, int lastValidIndex)
        {
            // -1 is treated as no upper limit by raising it to 500, above every offset tested
            // here; this happens before the equality check, so start -1 with last -1 still counts
            // as valid.
            if (lastValidIndex == -1)
            {
                lastValidIndex = 500;
            }

            // Both bounds are inclusive.
            bool valid = (lastValidIndex >= actualIndex && startValidIndex <= actualIndex);

            // lastValidIndex equals startValidIndex happens when we are one past the last index.
            if ((valid) && (lastValidIndex == startValidIndex)) {
                return false;
            }

            return valid;
        }

        public bool AnyFaults(int startValidIndex, int lastValidIndex)
        {
            // Stops at the first part in the window that reports a fault; an empty window gives
            // false.
            List<IPrintableStatusObject> list = allStatusObjects;
            foreach (IPrintableStatusObject obj in getValidStatusObjects(startValidIndex, lastValidIndex))
            {
                int startIndex;
                int lastIndex = 0;
                // The part is not checked against the loop-wide window; LoopToItem derives
                // startIndex and lastIndex from that window, the full list of parts and this part,
                // and those are what the part's own check receives.
                FaultLogReadLoopObderen2972.IndexMogrifier.LoopToItem(allStatusObjects, obj, startValidIndex, lastValidIndex, out startIndex, out lastIndex);
                if (obj.AnyFaults(startIndex, lastIndex))
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Same walk as AnyFaults, stopping at the first part that reports a warning.
        /// </summary>
        public bool AnyWarns(int startValidIndex, int lastValidIndex)
        {
            List<IPrintableStatusObject> list = allStatusObjects;
            foreach (IPrintableStatusObject obj in getValidStatusObjects(startValidIndex, lastValidIndex))
            {
                int startIndex;
                int lastIndex = 0;
                FaultLogReadLoopObderen2972.IndexMogrifier.LoopToItem(allStatusObjects, obj, startValidIndex, lastValidIndex, out startIndex, out lastIndex);
                if (obj.AnyWarns(startIndex, lastIndex))
                    return true;
            }
            return false;
        }
        public string HeaderFormat(int startValidIndex, int lastValidIndex)
        { 
            // Each flag walks the window separately, so the parts are built and checked twice.
            return Constants.GetStatusFaultsWarns(AnyFaults(startValidIndex, lastValidIndex), AnyWarns(startValidIndex, lastValidIndex));
        }

        /// <summary>
        /// Row: x1x2  x3  x4  x5  x6  x7
        /// </summary>
        /// <param name="currentTime"></param>
        /// <param name="startValidIndex"></param>
        /// <param name="lastValidIndex"></param>
        /// <returns></returns>
        public string ToTimetableStringValid(ref float currentTime, int startValidIndex, int lastValidIndex)
        {
            // Only parts inside the window get rows, in getValidStatusObjects order.
            List<IPrintableStatusObject> printObjs = getValidStatusObjects(startValidIndex, lastValidIndex);

            StringBuilder sb = new StringBuilder(); 
            TimeTableRow ttr = new TimeTableRow(0);
            foreach (var o in printObjs)
            {
                // Each part gets its own row and the time drops by 10 per row; starting at 100
                // with three parts gives rows at 100, 90 and 80 and leaves currentTime at 70 for
                // the caller.
                ttr = new TimeTableRow(currentTime);
                o.PrintToTimeTable(o, ttr, false);
                sb.Append(ttr.RowString);
                currentTime -= 10f;
            }

            return sb.ToString();
        }

        public IPrintableStatusObject GetValidStatusObject(string name, int startValidIndex, int lastValidIndex)
        {
            List<IPrintableStatusObject> printObjs = getValidStatusObjects(startValidIndex, lastValidIndex);

            foreach (var o in printObjs)
            {
                // String Equals here is ordinal and case-sensitive; a name that is absent or
                // outside the window yields null.
                if (o.Name.Equals(name)) {
                    return o;
                }
            }
            return null;
        }
 
        public string PositionLastName(int startValid, int lastValid)
        {
            var objects = getValidStatusObjects(startValid, lastValid);
            // Uses the first part in the window, in getValidStatusObjects order; an empty window
            // returns an empty string.
            if (objects.Count > 0) {
                var o = objects[0];
                return o.PositionLastName(o);
            }
            return string.Empty;
        }
    
    }
}
