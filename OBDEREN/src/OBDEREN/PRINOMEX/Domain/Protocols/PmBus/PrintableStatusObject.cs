namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// A status object of a fault-log loop under its name ("Chan0" to "Chan7", "Temp", "Vin"); everything
    /// else is asked of the status object itself.
    /// </summary>
    public class PrintableStatusObject : IPrintableStatusObject
    {
        private readonly string _name;
        private readonly IStatusObject _status;

        public PrintableStatusObject(string name, IStatusObject status)
        {
            _name = name;
            _status = status;
        }

        public string Name
        {
            get { return _name; }
        }

        public bool IsChannel
        {
            get { return _status.IsChannel; }
        }

        public int NumBytes
        {
            get { return _status.NumBytes; }
        }

        public bool AnyFaults(int startValidIndex, int lastValidIndex)
        {
            return _status.AnyFaults(startValidIndex, lastValidIndex);
        }

        public bool AnyWarns(int startValidIndex, int lastValidIndex)
        {
            return _status.AnyWarns(startValidIndex, lastValidIndex);
        }

        public void PrintToTimeTable(IPrintableStatusObject parent, ITimeTableRow table, bool hiRes)
        {
            _status.PrintToTimeTable(parent, table, hiRes);
        }

        public string ToString(bool isHiRes)
        {
            return _status.ToString(isHiRes);
        }

        public string ToString(bool isHiRes, int itemStartValidIndex, int itemLastValidIndex)
        {
            return _status.ToStringValid(isHiRes, itemStartValidIndex, itemLastValidIndex);
        }

        public string PositionLastName(IPrintableStatusObject parent)
        {
            return _status.PositionLastName(parent);
        }

        public string ToStringValid(bool isHiRes, int itemStartValidIndex, int itemLastValidIndex)
        {
            return _status.ToStringValid(isHiRes, itemStartValidIndex, itemLastValidIndex);
        }

        /// <summary>
        /// True for a channel ("ChanN") whose bit N is set in mask.
        /// </summary>
        public bool IsHiRes(e8ChannelBitMask mask)
        {
            int chan;
            if (_name.StartsWith("Chan") && int.TryParse(_name.Substring(4), out chan))
            {
                return ((int)mask & (1 << chan)) != 0;
            }
            return false;
        }

        public override string ToString()
        {
            return _name;
        }
    }
}
