using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// One loop record of the Obderen2974 fault log: the 2975 record without its input
    /// current and power items (guessed from the 2975 sibling).
    /// Sequential layout with Pack = 1: field order is the byte order of the streamed record.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FaultLogReadLoopObderen2974
    {
        public class StatusNames
        {
            public const string Chan3 = "Chan3";
            public const string Chan2 = "Chan2";
            public const string Chan1 = "Chan1";
            public const string Chan0 = "Chan0";
            public const string Vin = "Vin";
            public const string Temp = "Chip Temp";
        }

        Obderen2974ChanStatus<ObdeRen297xVoutExpDef> _chanStatus3;
        public Obderen2974ChanStatus<ObdeRen297xVoutExpDef> ChanStatus3 => _chanStatus3;

        Obderen2974ChanStatus<ObdeRen297xVoutExpDef> _chanStatus2;
        public Obderen2974ChanStatus<ObdeRen297xVoutExpDef> ChanStatus2 => _chanStatus2;

        Obderen2974ChanStatus<ObdeRen297xVoutExpDef> _chanStatus1;
        public Obderen2974ChanStatus<ObdeRen297xVoutExpDef> ChanStatus1 => _chanStatus1;

        VinStatus _vinStatus;
        public VinStatus VinStatus => _vinStatus;

        Obderen2974ChanStatus<ObdeRen297xVoutExpDef> _chanStatus0;
        public Obderen2974ChanStatus<ObdeRen297xVoutExpDef> ChanStatus0 => _chanStatus0;

        Obderen2974ReadChipTemp _readTemp;
        public Obderen2974ReadChipTemp ReadChipTemp => _readTemp;

        /// <summary>
        /// A new list is built on every access from copies of the current field values, in byte
        /// order; offsets are summed from it.
        /// </summary>
        public List<IPrintableStatusObject> allStatusObjects => new List<IPrintableStatusObject> { new PrintableStatusObject(StatusNames.Chan3, _chanStatus3), new PrintableStatusObject(StatusNames.Chan2, _chanStatus2), new PrintableStatusObject(StatusNames.Chan1, _chanStatus1), new PrintableStatusObject(StatusNames.Vin, _vinStatus), new PrintableStatusObject(StatusNames.Chan0, _chanStatus0), new PrintableStatusObject(StatusNames.Temp, _readTemp) };

        public List<IPrintableStatusObject> getValidStatusObjects(int startValidIndex, int lastValidIndex)
        {
            List<IPrintableStatusObject> objs = new List<IPrintableStatusObject>();
            int offset = 0;
            foreach (IPrintableStatusObject o in allStatusObjects)
            {
                if (isValidIndex(offset, startValidIndex, lastValidIndex))
                {
                    objs.Add(o);
                }
                offset += o.NumBytes;
            }
            return objs;
        }

        bool isValidIndex(int actualIndex, int startValidIndex, int lastValidIndex)
        {
            // Same window rule as the 2975 loop: -1 means no upper bound, both bounds inclusive,
            // equal bounds mean nothing is valid.
            if (lastValidIndex == -1)
            {
                lastValidIndex = 500;
            }
            bool valid = (lastValidIndex >= actualIndex && startValidIndex <= actualIndex);
            if ((valid) && (lastValidIndex == startValidIndex))
            {
                return false;
            }
            return valid;
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            foreach (IPrintableStatusObject o in allStatusObjects)
            {
                sb.Append(o.ToString(false));
            }
            return sb.ToString();
        }

        public string ToStringValid(int i1, int i2)
        {
            if (i1 == -1 && i2 == -1)
                return ToString();

            StringBuilder sb = new StringBuilder();
            foreach (IPrintableStatusObject o in getValidStatusObjects(i1, i2))
            {
                int start;
                int end;
                FaultLogReadLoopObderen2972.IndexMogrifier.LoopToItem(allStatusObjects, o, i1, i2, out start, out end);
                sb.Append(o.ToStringValid(false, start, end));
            }
            return sb.ToString();
        }

        public bool AnyFaults(int startValidIndex, int lastValidIndex)
        {
            foreach (IPrintableStatusObject obj in getValidStatusObjects(startValidIndex, lastValidIndex))
            {
                int startIndex;
                int lastIndex;
                FaultLogReadLoopObderen2972.IndexMogrifier.LoopToItem(allStatusObjects, obj, startValidIndex, lastValidIndex, out startIndex, out lastIndex);
                if (obj.AnyFaults(startIndex, lastIndex))
                    return true;
            }
            return false;
        }

        public bool AnyWarns(int startValidIndex, int lastValidIndex)
        {
            foreach (IPrintableStatusObject obj in getValidStatusObjects(startValidIndex, lastValidIndex))
            {
                int startIndex;
                int lastIndex;
                FaultLogReadLoopObderen2972.IndexMogrifier.LoopToItem(allStatusObjects, obj, startValidIndex, lastValidIndex, out startIndex, out lastIndex);
                if (obj.AnyWarns(startIndex, lastIndex))
                    return true;
            }
            return false;
        }

        public string HeaderFormat(int startValidIndex, int lastValidIndex)
        {
            return Constants.GetStatusFaultsWarns(AnyFaults(startValidIndex, lastValidIndex), AnyWarns(startValidIndex, lastValidIndex));
        }

        public string ToTimetableStringValid(ref float currentTime, int i1, int i2)
        {
            StringBuilder sb = new StringBuilder();
            foreach (var o in getValidStatusObjects(i1, i2))
            {
                TimeTableRow ttr = new TimeTableRow(currentTime);
                o.PrintToTimeTable(o, ttr, false);
                sb.Append(ttr.RowString);
                // Rows step back 10 each, as in the 2975 loop.
                currentTime -= 10f;
            }
            return sb.ToString();
        }

        public IPrintableStatusObject GetValidStatusObject(string name, int startValidIndex, int lastValidIndex)
        {
            foreach (var o in getValidStatusObjects(startValidIndex, lastValidIndex))
            {
                if (o.Name.Equals(name))
                {
                    return o;
                }
            }
            return null;
        }

        public string PositionLastName(int startValid, int lastValid)
        {
            var objects = getValidStatusObjects(startValid, lastValid);
            if (objects.Count > 0)
            {
                var o = objects[0];
                return o.PositionLastName(o);
            }
            return string.Empty;
        }
    }
}
