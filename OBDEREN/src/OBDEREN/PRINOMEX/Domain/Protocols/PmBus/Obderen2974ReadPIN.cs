using System.Runtime.InteropServices;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// The input power (READ_PIN) item of an Obderen2974/2975 fault-log loop record: one Linear11 word with no status
    /// byte, so it carries no faults (size guessed: with 2-byte words the 2975 loop comes to the
    /// 58 bytes its ToStringValid assumes).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Obderen2974ReadPIN : IStatusObject
    {
        Lin11Word _value;

        public float Value
        {
            get { return _value.Value; }
        }

        public int NumBytes
        {
            get { return 2; }
        }

        public bool IsChannel
        {
            get { return false; }
        }

        public bool AnyFaults(int itemStartValidIndex, int itemLastValidIndex)
        {
            return false;
        }

        public bool AnyWarns(int itemStartValidIndex, int itemLastValidIndex)
        {
            return false;
        }

        public void PrintToTimeTable(IPrintableStatusObject parent, ITimeTableRow table, bool hiRes)
        {
        }

        public string ToString(bool isHiRes)
        {
            return "PIN " + _value.ToString();
        }

        public string PositionLastName(IPrintableStatusObject parent)
        {
            return parent.Name;
        }

        public string ToStringValid(bool isHiRes, int itemStartValidIndex, int itemLastValidIndex)
        {
            return ToString(isHiRes);
        }

        public override string ToString()
        {
            return ToString(false);
        }
    }
}
