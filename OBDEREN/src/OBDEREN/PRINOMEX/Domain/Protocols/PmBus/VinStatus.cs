using System.Runtime.InteropServices;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// The input item of a fault-log loop record, 3 bytes (the 2978 loop places the next channel 3
    /// bytes after it): the Linear11 input voltage, then STATUS_INPUT (order guessed).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct VinStatus : IStatusObject
    {
        Lin11Word _read_Vin;
        RawByte _status_Input;

        public int NumBytes
        {
            get { return 3; }
        }

        public bool IsChannel
        {
            get { return false; }
        }

        public float Vin
        {
            get { return _read_Vin.Value; }
        }

        public StatusInput StatusInput
        {
            get { return StatusInput.Create(_status_Input._byteValue); }
        }

        public bool AnyFaults(int itemStartValidIndex, int itemLastValidIndex)
        {
            return StatusInput.AnyFaults;
        }

        public bool AnyWarns(int itemStartValidIndex, int itemLastValidIndex)
        {
            return StatusInput.AnyWarns;
        }

        public void PrintToTimeTable(IPrintableStatusObject parent, ITimeTableRow table, bool hiRes)
        {
            table.SetColumn(parent.Name, StatusObjects.MFR, StatusInput.ToString());
        }

        public string ToString(bool isHiRes)
        {
            StatusInput input = StatusInput;
            return Constants.WrapWithFormat(Constants.GetStatusFaultsWarns(input.AnyFaults, input.AnyWarns), input.ToString() + "  Vin " + _read_Vin.ToString());
        }

        public string PositionLastName(IPrintableStatusObject parent)
        {
            return parent.Name + @"_statusWords";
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
