/*
 * Holds one channel's output-voltage reading and three raw status bytes, and turns them into fault
 * and warn flags, display text and time-table columns. The three status properties decode their
 * byte afresh on every access. AnyFaults, AnyWarns and the Rtf helpers all read through those
 * properties. The Vout word is decoded in one of two ways, chosen by the hiRes flag that ToString
 * and PrintToTimeTable pass down to getFloatVal: in the 5_11 linear format, or with the exponent,
 * scale factor and offset taken from a new T each time.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Numerics;

using System.Windows.Forms;
using static OBDEREN.PRINOMEX.Domain.Protocols.PmBus.FaultLogReadLoopObderen2977;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Sequential with Pack=1 lays the four fields out in declared order with no padding, so
    /// reordering or retyping a field changes the struct's byte layout. T supplies the Vout
    /// exponent, scale and offset, and the new() constraint lets the getters create one on demand.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=1)]
    public struct ChanStatus77<T> : IStatusObject, IToStringBool where T : VOUTExponenetDefBase, new()
    {
        /// <summary>
        /// Both index arguments are ignored; the result is the same as ToString(isHiRes).
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public string ToStringValid(bool isHiRes, int itemStartValidIndex, int itemLastValidIndex) {
            return (ToString(isHiRes));
        }
        Lin16Word<T> _read_Vout;
        RawByte _status_Vout;       // Status Vout
        RawByte _status_Mfr;        // Status Mfr.Specific

        RawByte _status_Mfr2;       // Status MfrSpecific2

        /// <summary>
        /// A constant rather than a value computed from the fields, so it has to be kept in step
        /// with the field list by hand.
        /// </summary>
        public int NumBytes
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                return 5;
            }
        }
        /// <summary>
        /// Builds a new status object from the raw byte on every call; nothing is cached, and the
        /// two manufacturer properties below work the same way.
        /// </summary>
        public StatusVOut StatusVOut
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return PRINOMEX.Domain.Protocols.PmBus.StatusVOut.Create(_status_Vout._byteValue); }
        }

        public StatusMfrSpecificObderen2978 StatusMfrSpecificObderen2978
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return StatusMfrSpecificObderen2978.Create(_status_Mfr._byteValue); }
        }

        public StatusMfrSpecific2Obderen297x StatusMfrSpecific2Obderen2978
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return StatusMfrSpecific2Obderen297x.Create(_status_Mfr2._byteValue); }
        }
        /// <summary>
        /// The index range is ignored. True if any of the three status bytes reports a fault; the
        /// || chain stops decoding at the first one that does.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public bool AnyFaults(int itemStartValidIndex, int itemLastValidIndex)
        {
            return
                StatusVOut.AnyFaults
                || StatusMfrSpecificObderen2978.AnyFaults
                || StatusMfrSpecific2Obderen2978.AnyFaults
                ;
        }

        /// <summary>
        /// Same shape as AnyFaults, but for warnings; the indices are likewise unused.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public bool AnyWarns(int itemStartValidIndex, int itemLastValidIndex)
        {
            return
                StatusVOut.AnyWarns
                || StatusMfrSpecificObderen2978.AnyWarns
                || StatusMfrSpecific2Obderen2978.AnyWarns
                ;
        }

        /// <summary>
        /// Reads the exponent from a freshly constructed T on each access; voutScaleFactor and
        /// voutOffsetValue below work the same way.
        /// </summary>
        int voutModeExponent {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return new T().VOUT_MODE_EXPONENT; }
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void PrintToTimeTable(IPrintableStatusObject parent, ITimeTableRow table, bool hiRes) {

            // The manufacturer-specific byte goes to the channel's MFR column, as in ChanStatus, and
            // the second one to a column of its own.
            table.SetColumn(parent.Name, Tahoma8Font.Status_Mfr2, StatusMfrSpecific2Obderen2978.ToString());
            table.SetColumn(parent.Name, StatusObjects.MFR, StatusMfrSpecificObderen2978.ToString());
            table.SetColumn(parent.Name, Tahoma8Font.Status_Vout, StatusVOut.ToString());
            // This column gets the decoded Vout value, not a status byte, using the same hiRes
            // choice as getFloatVal.
            table.SetColumn(parent.Name, Tahoma8Font.MfrRangeStatus,  getFloatVal(hiRes).ToString());
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public float getFloatVal(bool hiRes)
        {
            // With hiRes, the raw 16-bit word is copied into a zero-initialised 5_11 value and
            // read back in that format, so the exponent, scale and offset from T play no part.
            if(hiRes)
            {
                PmBusDataValue hi_res_val = PmBusDataValue.CreateLinearFloat5_11(0);
                hi_res_val.WordValue.EntireWord = _read_Vout.Val.WordValue.EntireWord;
                return hi_res_val.LinearFloatValue5_11;
            }
            else
            {
                // Otherwise the word is decoded with the VOUT_MODE exponent plus the scale factor
                // and offset from T.
                return _read_Vout.Val.GetLinearFloatValue16(voutModeExponent, voutScaleFactor, voutOffsetValue);
            }
        }

        float voutScaleFactor { [MethodImplAttribute(MethodImplOptions.NoInlining)] get { return new T().VOUT_SCALE_FACTOR; } }
        float voutOffsetValue { [MethodImplAttribute(MethodImplOptions.NoInlining)] get { return new T().VOUT_OFFSET_VALUE; } }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public string ToString(bool isHiRes)
        {
            // Segments appear in the same order as the columns written by PrintToTimeTable: second
            // manufacturer byte, manufacturer byte, Vout status, then the Vout reading.
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat(@"{0}", statusMfrSpecific2Rtf());
            sb.AppendFormat(@"{0}", statusMfrSpecificRtf());
            sb.AppendFormat(@"{0}", statusVoutRtf());
            sb.AppendFormat(@"{0}", readVoutRtf(isHiRes));
            return sb.ToString();
        }
        public bool IsChannel { [MethodImplAttribute(MethodImplOptions.NoInlining)] get { return true; } }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public string PositionLastName(IPrintableStatusObject parent) { return parent.Name + @"_statusWords"; }

        #region private

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        string voutString(bool isHiRes)
        {
            // Arguments are used out of order: {0} is the raw word as at least four lowercase hex
            // digits, {2} the format tag, {1} the decoded float. For example, word 0x1A2B with
            // isHiRes true gives "0x1a2b  (5_11) Float Value=" followed by the decoded value.
            return string.Format(@"0x{0:x4}  {2} Float Value={1}", _read_Vout.Val.WordValue.EntireWord, getFloatVal(isHiRes), (isHiRes?@"(5_11)":"Vout"));
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        string readVoutRtf(bool isHiRes)
        {
            // The reading is formatted by the Vout status byte's fault and warn flags, so it is
            // marked the same way as the text from statusVoutRtf.
            return (Constants.WrapWithFormat(Constants.GetStatusFaultsWarns(StatusVOut.AnyFaults, StatusVOut.AnyWarns), voutString(isHiRes)));
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        string statusVoutRtf()
        {
            return (Constants.WrapWithFormat(Constants.GetStatusFaultsWarns(StatusVOut.AnyFaults, StatusVOut.AnyWarns), StatusVOut.ToString()));
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        string statusMfrSpecificRtf()
        {
            return (Constants.WrapWithFormat(Constants.GetStatusFaultsWarns(StatusMfrSpecificObderen2978.AnyFaults, StatusMfrSpecificObderen2978.AnyWarns), StatusMfrSpecificObderen2978.ToString()));
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        string statusMfrSpecific2Rtf()
        {
            return (Constants.WrapWithFormat(
                Constants.GetStatusFaultsWarns(StatusMfrSpecific2Obderen2978.AnyFaults, StatusMfrSpecific2Obderen2978.AnyWarns)
                , StatusMfrSpecific2Obderen2978.ToString()));
        }

        #endregion private
    }

}
