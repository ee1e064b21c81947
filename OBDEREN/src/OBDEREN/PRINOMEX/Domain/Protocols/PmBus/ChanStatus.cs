using System.Runtime.InteropServices;
using System.Text;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// One channel of an Obderen2978 fault-log loop record, 4 bytes (FaultLogReadLoopObderen2978
    /// places the channels 4 bytes apart): the Linear16 output voltage, then STATUS_VOUT and
    /// STATUS_MFR_SPECIFIC. The field order is guessed after ChanStatus77.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ChanStatus<T> : IStatusObject where T : VOUTExponenetDefBase, new()
    {
        Lin16Word<T> _read_Vout;
        RawByte _status_Vout;
        RawByte _status_Mfr;

        public int NumBytes
        {
            get { return 4; }
        }

        public bool IsChannel
        {
            get { return true; }
        }

        public StatusVOut StatusVOut
        {
            get { return StatusVOut.Create(_status_Vout._byteValue); }
        }

        public StatusMfrSpecificObderen2978 StatusMfrSpecific
        {
            get { return StatusMfrSpecificObderen2978.Create(_status_Mfr._byteValue); }
        }

        public bool AnyFaults(int itemStartValidIndex, int itemLastValidIndex)
        {
            return StatusVOut.AnyFaults || StatusMfrSpecific.AnyFaults;
        }

        public bool AnyWarns(int itemStartValidIndex, int itemLastValidIndex)
        {
            return StatusVOut.AnyWarns || StatusMfrSpecific.AnyWarns;
        }

        /// <summary>
        /// Hi-res channels hold a self-describing Linear11 word, the others a Linear16 mantissa of T.
        /// </summary>
        public float getFloatVal(bool hiRes)
        {
            if (hiRes)
            {
                PmBusDataValue hi_res_val = PmBusDataValue.CreateLinearFloat5_11(0);
                hi_res_val.WordValue.EntireWord = _read_Vout.Val.WordValue.EntireWord;
                return hi_res_val.LinearFloatValue5_11;
            }
            T def = new T();
            return _read_Vout.Val.GetLinearFloatValue16(def.VOUT_MODE_EXPONENT, def.VOUT_SCALE_FACTOR, def.VOUT_OFFSET_VALUE);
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
            StatusVOut vout = StatusVOut;
            StatusMfrSpecificObderen2978 mfr = StatusMfrSpecific;
            StringBuilder sb = new StringBuilder();
            sb.Append(Constants.WrapWithFormat(Constants.GetStatusFaultsWarns(mfr.AnyFaults, mfr.AnyWarns), mfr.ToString()));
            sb.Append(Constants.WrapWithFormat(Constants.GetStatusFaultsWarns(vout.AnyFaults, vout.AnyWarns), vout.ToString()));
            sb.Append(Constants.WrapWithFormat(Constants.GetStatusFaultsWarns(vout.AnyFaults, vout.AnyWarns),
                string.Format(@"0x{0:x4}  {2} Float Value={1}", _read_Vout.Val.WordValue.EntireWord, getFloatVal(isHiRes), (isHiRes ? @"(5_11)" : "Vout"))));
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
    }
}
