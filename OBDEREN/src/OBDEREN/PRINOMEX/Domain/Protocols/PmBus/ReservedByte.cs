using System.Runtime.InteropServices;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// The 0x00 byte a fault-log loop record carries by protocol: it holds the following items at
    /// their offsets, has no faults and prints nothing.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ReservedByte : IStatusObject
    {
        RawByte _reserved;

        public bool IsChannel
        {
            get { return false; }
        }

        public int NumBytes
        {
            get { return 1; }
        }

        public bool AnyFaults(int startValidIndex, int lastValidIndex)
        {
            return false;
        }

        public bool AnyWarns(int startValidIndex, int lastValidIndex)
        {
            return false;
        }

        public void PrintToTimeTable(IPrintableStatusObject parent, ITimeTableRow table, bool hiRes)
        {
        }

        public string ToString(bool isHiRes)
        {
            return string.Empty;
        }

        public string PositionLastName(IPrintableStatusObject parent)
        {
            return parent.Name;
        }

        public string ToStringValid(bool isHiRes, int itemStartValidIndex, int itemLastValidIndex)
        {
            return string.Empty;
        }

        public override string ToString()
        {
            return string.Empty;
        }
    }
}
