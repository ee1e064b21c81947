using System.Runtime.InteropServices;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// The temperature item of a fault-log loop record, 3 bytes (the 2978 loop places the next channel 3
    /// bytes after it): the Linear11 temperature, then STATUS_TEMPERATURE (order guessed).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TempStatus : IStatusObject
    {
        Lin11Word _read_Temp;
        RawByte _status_Temp;

        public int NumBytes
        {
            get { return 3; }
        }

        public bool IsChannel
        {
            get { return false; }
        }

        public float Temperature
        {
            get { return _read_Temp.Value; }
        }

        public StatusTemperature StatusTemperature
        {
            get { return StatusTemperature.Create(_status_Temp._byteValue); }
        }

        public bool AnyFaults(int itemStartValidIndex, int itemLastValidIndex)
        {
            return StatusTemperature.AnyFaults;
        }

        public bool AnyWarns(int itemStartValidIndex, int itemLastValidIndex)
        {
            return StatusTemperature.AnyWarns;
        }

        public void PrintToTimeTable(IPrintableStatusObject parent, ITimeTableRow table, bool hiRes)
        {
            StatusTemperature temp = StatusTemperature;
            table.SetColumn(parent.Name, StatusObjects.OT, StatusObjects.FaultWarn(temp.OverTemperatureFault, temp.OverTemperatureWarning));
            table.SetColumn(parent.Name, StatusObjects.UT, StatusObjects.FaultWarn(temp.UnderTemperatureFault, temp.UnderTemperatureWarning));
        }

        public string ToString(bool isHiRes)
        {
            StatusTemperature temp = StatusTemperature;
            return Constants.WrapWithFormat(Constants.GetStatusFaultsWarns(temp.AnyFaults, temp.AnyWarns), temp.ToString() + "  Temp " + _read_Temp.ToString());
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
