/*
 * Presents a decoded Obderen2978 fault log on top of FaultLogReadResultBase. Its loops are rebuilt
 * from the log by GetLoops using the RAM-lock flag and high-resolution channel mask given at
 * construction. ToString writes the warning and header, the name that the preamble's last position
 * corresponds to, the peaks, and one block per loop. ToTimeTableString prints the same loops as
 * time-table rows, and ToRtfString wraps ToString's text for RTF.
 */
using System;
using System.Text;
using PRINOMEX;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public class FaultLogReadResultObderen2978 : FaultLogReadResultBase, IMfrFaultLogReadResultObderen2978
    {
        FaultLogObderen2978 _log = null;
        e8ChannelBitMask _hiResChanMask;

        public FaultLogReadResultObderen2978(IChip chip, FaultLogObderen2978 log, bool readOk, bool ramWasLocked, e8ChannelBitMask hiResChanMask, byte[] rawByteBlockValue)
            : base(chip, readOk, ramWasLocked, rawByteBlockValue)
        {
            _log = log;
            _hiResChanMask = hiResChanMask;
        }

        public override string WarningMessage
        {
            get
            {
                if (TimedOut)
                {
                    string additionalWarningText = "";
                    // Only a timed-out read on a 297x-family chip adds the advice about a trimmed
                    // log.
                    if(_chip.GetChipInfo.Is297x)
                        additionalWarningText = "  The fault log size has likely been trimmed to the last 60 loops below due to time constraints for this chip family.\nTo view the full log, increase the max @I2c timeout.";

                    return string.Format(string.Format("{0}{1}", Constants.OBDEREN_WARNING_HEADER, additionalWarningText));
                }

                return string.Empty;
            }
        }

        public byte PositionLast
        {
            get
            {
                return _log._preamble._positionLast;
            }
        }

        public FaultLogPreambleObderen2978 Preamble
        {
            get
            {
                return _log._preamble;
            }
        }

        /// <summary>
        /// Calls GetLoops on every access, passing the stored lock flag and mask.
        /// </summary>
        public PartialFaultLogReadLoopObderen2978[] Loops
        {
            get
            {
                return _log.GetLoops(_ramWasLocked,_hiResChanMask);
            }
        }

        public override FaultLogTimeStamp TimeStamp
        {
            get
            {
                return _log._preamble._sharedTime;
            }
        }

        public string ToTimeTableString()
        {
            StringBuilder strb = new StringBuilder();
            strb.Append(faultLogReadHeaderString);
            PartialFaultLogReadLoopObderen2978[] loops = _log.GetLoops(_ramWasLocked, _hiResChanMask);
            strb.AppendFormat("PositionLast: {0}", _log._preamble._positionLast);
            strb.Append(_newlineSep);
            strb.Append("Peaks: ");
            strb.Append(_log._preamble._peaks.ToString());
            strb.Append("\n");
            strb.Append(_newlineSep);

            // Passed by ref so that each loop's rows can move the running peak time offset. The
            // next loop then starts from the updated value, and the first loop starts at 0.
            float peakTimeOffset = 0.0f;
            int loopNumber = 0;
            // The column headings are written once, before any row.
            strb.Append(TimeTableRow.ColumnsString);
            foreach (PartialFaultLogReadLoopObderen2978 loop in loops)
            {
                strb.Append(loop.ToTimeTableString(ref peakTimeOffset));
                ++loopNumber;
            }

            return strb.ToString();
        }

        public override string ToString()
        {
            StringBuilder strb = new StringBuilder();
            string unmarkedFaults = Constants.GetStatusFaultsWarns(true, false);

            strb.AppendFormat(Constants.WrapWithFormat(unmarkedFaults, WarningMessage));
            strb.Append(faultLogReadHeaderString);
            PartialFaultLogReadLoopObderen2978[] loops = _log.GetLoops(_ramWasLocked, _hiResChanMask);
            // Indexes loops[0] to name the position, so GetLoops must return at least one loop or
            // this throws IndexOutOfRangeException.
            strb.AppendFormat("\nPositionLast:\t{0}   Corresponds to {1}", _log._preamble._positionLast,loops[0].PositionLastName);
            strb.Append(_newlineSep);
            strb.Append("Peaks: ");
            strb.Append(_log._preamble._peaks.ToString());
            strb.Append("\n");
            strb.Append("\nKEY: OT:Over Temperature   UT:Under Temperature   OC:Over Current   OV:Over Voltage   UV:Under Voltage   TO:Time Out");
            strb.Append(_newlineSep);

            int i = 0;
            foreach (PartialFaultLogReadLoopObderen2978 loop in loops)
            {
                // Each heading uses the loop's own HeaderFormat, labelled Loop 0, Loop 1 and so
                // on.
                strb.Append(Constants.WrapWithFormat(loop.HeaderFormat, String.Format("Loop {0}:", i)));
                strb.Append(_newlineSep);
                strb.Append(loop.ToString());
                strb.Append(_newlineSep);
                ++i;
            }
            return strb.ToString();
        }

        public override string ToRtfString()
        {
            string regularRTF = ToString();
            // Turns the line breaks into RTF paragraph marks before wrapping the text in the RTF
            // header and footer.
            regularRTF = regularRTF.Replace(isSpecialReadArrowOffline, isWarningChar);

            // The text between FaultLogRtfHeader and FaultLogRtfFooter is ToString's output after
            // the marker swap.
            return global::PRINOMEX.PropertyStuff.AppPreferences.FaultLogRtfHeader + regularRTF + global::PRINOMEX.PropertyStuff.AppPreferences.FaultLogRtfFooter;
        }
    }
}
