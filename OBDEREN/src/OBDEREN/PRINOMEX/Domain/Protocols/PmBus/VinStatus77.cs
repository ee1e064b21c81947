using System.Runtime.InteropServices;
using static OBDEREN.PRINOMEX.Domain.Protocols.PmBus.FaultLogReadLoopObderen2977;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// The Obderen2977 loop's input item: the Linear11 input voltage and STATUS_INPUT, 3 bytes (the 46-byte loop holds eight 5-byte channels and
    /// two of these). Laid out as VinStatus; it also prints through IToStringBool, as the
    /// 2977 loop prints every field.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct VinStatus77 : IStatusObject, IToStringBool
    {
        VinStatus _status;

        public int NumBytes
        {
            get { return _status.NumBytes; }
        }

        public bool IsChannel
        {
            get { return false; }
        }

        public bool AnyFaults(int itemStartValidIndex, int itemLastValidIndex)
        {
            return _status.AnyFaults(itemStartValidIndex, itemLastValidIndex);
        }

        public bool AnyWarns(int itemStartValidIndex, int itemLastValidIndex)
        {
            return _status.AnyWarns(itemStartValidIndex, itemLastValidIndex);
        }

        public void PrintToTimeTable(IPrintableStatusObject parent, ITimeTableRow table, bool hiRes)
        {
            _status.PrintToTimeTable(parent, table, hiRes);
        }

        public string ToString(bool isHiRes)
        {
            return _status.ToString(isHiRes);
        }

        public string PositionLastName(IPrintableStatusObject parent)
        {
            return _status.PositionLastName(parent);
        }

        public string ToStringValid(bool isHiRes, int itemStartValidIndex, int itemLastValidIndex)
        {
            return _status.ToStringValid(isHiRes, itemStartValidIndex, itemLastValidIndex);
        }

        public override string ToString()
        {
            return _status.ToString();
        }
    }
}
