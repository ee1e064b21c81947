using System.Runtime.InteropServices;
using System.Text;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// One channel of an Obderen2974/2975 fault-log loop record, 12 bytes (the 2975 loop places its
    /// channels 12 bytes apart). Guessed layout: the Linear16 output voltage, STATUS_VOUT,
    /// STATUS_MFR_SPECIFIC, then the Linear11 output current with STATUS_IOUT, the channel
    /// temperature with STATUS_TEMPERATURE, and the output power.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Obderen2974ChanStatus<T> : IStatusObject where T : VOUTExponenetDefBase, new()
    {
        Lin16Word<T> _read_Vout;
        RawByte _status_Vout;
        RawByte _status_Mfr;
        Lin11Word _read_Iout;
        RawByte _status_Iout;
        Lin11Word _read_Temp;
        RawByte _status_Temp;
        Lin11Word _read_Pout;

        public int NumBytes
        {
            get { return 12; }
        }

        public bool IsChannel
        {
            get { return true; }
        }

        public StatusVOut StatusVOut
        {
            get { return StatusVOut.Create(_status_Vout._byteValue); }
        }

        public StatusMfrSpecificObderen2974 StatusMfrSpecific
        {
            get { return StatusMfrSpecificObderen2974.Create(_status_Mfr._byteValue); }
        }

        public StatusIOut StatusIOut
        {
            get { return StatusIOut.Create(_status_Iout._byteValue); }
        }

        public StatusTemperature StatusTemperature
        {
            get { return StatusTemperature.Create(_status_Temp._byteValue); }
        }

        public float Vout
        {
            get
            {
                T def = new T();
                return _read_Vout.Val.GetLinearFloatValue16(def.VOUT_MODE_EXPONENT, def.VOUT_SCALE_FACTOR, def.VOUT_OFFSET_VALUE);
            }
        }

        public bool AnyFaults(int itemStartValidIndex, int itemLastValidIndex)
        {
            return StatusVOut.AnyFaults || StatusMfrSpecific.AnyFaults || StatusIOut.AnyFaults || StatusTemperature.AnyFaults;
        }

        public bool AnyWarns(int itemStartValidIndex, int itemLastValidIndex)
        {
            return StatusVOut.AnyWarns || StatusMfrSpecific.AnyWarns || StatusIOut.AnyWarns || StatusTemperature.AnyWarns;
        }

        public void PrintToTimeTable(IPrintableStatusObject parent, ITimeTableRow table, bool hiRes)
        {
            StatusVOut vout = StatusVOut;
            table.SetColumn(parent.Name, StatusObjects.MFR, StatusMfrSpecific.ToString());
            table.SetColumn(parent.Name, StatusObjects.OV, StatusObjects.FaultWarn(vout.vout_ov_fault, vout.vout_ov_warn));
            table.SetColumn(parent.Name, StatusObjects.UV, StatusObjects.FaultWarn(vout.vout_uv_fault, vout.vout_uv_warn));
        }

        public string ToString(bool isHiRes)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(wrap(StatusMfrSpecific.AnyFaults, StatusMfrSpecific.AnyWarns, StatusMfrSpecific.ToString()));
            sb.Append(wrap(StatusVOut.AnyFaults, StatusVOut.AnyWarns, StatusVOut.ToString()));
            sb.Append(wrap(StatusVOut.AnyFaults, StatusVOut.AnyWarns, string.Format(@"0x{0:x4}  Vout Float Value={1}", _read_Vout.Val.WordValue.EntireWord, Vout)));
            sb.Append(wrap(StatusIOut.AnyFaults, StatusIOut.AnyWarns, StatusIOut.ToString()));
            sb.Append(wrap(StatusIOut.AnyFaults, StatusIOut.AnyWarns, "Iout " + _read_Iout.ToString()));
            sb.Append(wrap(StatusTemperature.AnyFaults, StatusTemperature.AnyWarns, StatusTemperature.ToString()));
            sb.Append(wrap(StatusTemperature.AnyFaults, StatusTemperature.AnyWarns, "Temp " + _read_Temp.ToString()));
            sb.Append("Pout " + _read_Pout.ToString());
            return sb.ToString();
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

        static string wrap(bool anyFaults, bool anyWarns, string text)
        {
            return Constants.WrapWithFormat(Constants.GetStatusFaultsWarns(anyFaults, anyWarns), text);
        }
    }
}
