using System;
using System.Text;
using PRINOMEX;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Renders a 7880 fault log with the same layout and fault position codes as its sibling
    /// FaultLogReadResultObderen3882.
    /// </summary>
    public class FaultLogReadResultObderen7880 : FaultLogReadResultBase, IMfrFaultLogReadResultObderen7880
    {
        public enum eFaultLogSource
        {
            /// <summary>
            /// Channel 1 codes are channel 0 codes plus 16; 255 marks a log stored on request
            /// instead of by a fault.
            /// </summary>
            MFR_FAULT_LOG_STORE = 255, TON_MAX_FAULT_CHANNEL_0 = 0, VOUT_OV_FAULT_CHANNEL_0, VOUT_UV_FAULT_CHANNEL_0, IOUT_OC_FAULT_CHANNEL_0,
                                        OT_FAULT_CHANNEL_0 = 5, UT_FAULT_CHANNEL_0, VIN_OV_FAULT_CHANNEL_0, MFR_OT_FAULT_CHANNEL_0 = 10,
                                        TON_MAX_FAULT_CHANNEL_1 = 16, VOUT_OV_FAULT_CHANNEL_1, VOUT_UV_FAULT_CHANNEL_1, IOUT_OC_FAULT_CHANNEL_1,
                                       OT_FAULT_CHANNEL_1 = 21, UT_FAULT_CHANNEL_1, VIN_OV_FAULT_CHANNEL_1, MFR_OT_FAULT_CHANNEL_1 = 26
        };

        FaultLogObderen7880 _log = null;


        /// <summary>
        /// Never assigned here; ReadTime returns the base ReadTime, which holds the real read time.
        /// </summary>
        DateTime _readTime;



        public FaultLogReadResultObderen7880(IChip chip, FaultLogObderen7880 log, bool readOk, byte[] rawByteBlockValue)
            : base(chip, readOk, true, rawByteBlockValue) //Always assume ram was locked for 7880
        {
            _log = log;
        }

        public override string WarningMessage
        {
            get
            {
                if (TimedOut)
                {
                    string additionalWarningText = "";
                    

                    return string.Format(string.Format("{0}{1}", Constants.OBDEREN_WARNING_HEADER, additionalWarningText));
                }

                return string.Empty;
            }
        }

        public byte PositionFault
        {
            get
            {
                return _log._preamble._positionFault;
            }
        }

        public FaultLogPreambleObderen7880 Preamble
        {
            get
            {
                return _log._preamble;
            }
        }

        public FaultLogReadLoopObderen7880[] Loops
        {
            get
            {
                return _log.Loops;
            }
        }

        public override FaultLogTimeStamp TimeStamp
        {
            get
            {
                return _log._preamble._sharedTime;
            }
        }

        public DateTime ReadTime
        {
            get
            {
                return base.ReadTime;
            }
        }

        public override string ToString()
        {
            StringBuilder strb = new StringBuilder();
            string unmarkedFaults = Constants.GetStatusFaultsWarns(false, true);

            strb.AppendFormat(Constants.WrapWithFormat(unmarkedFaults, WarningMessage));
            strb.Append(faultLogReadHeaderString);
            strb.AppendFormat("\nPositionFault:\t{0}", _log._preamble._positionFault);
            strb.AppendFormat(Constants.WrapWithFormat(string.Empty, string.Format("\t(FaultLogPreambleFenvanix: {0}", faultLogSource(_log._preamble._positionFault))));
            strb.Append(_newlineSep);
            strb.Append("Peaks: ");
            strb.Append(_log._preamble._peaks.ToString());
            strb.Append("\n");
            strb.Append("\nKEY: OT:Over Temperature   UT:Under Temperature   OC:Over Current   OV:Over Voltage   UV:Under Voltage   TO:Time Out");
            strb.Append(_newlineSep);

            int i = 0;
            foreach (FaultLogReadLoopObderen7880 loop in _log.Loops)
            {
                // Loop 0 is the newest entry; older loops are labelled with a caret and their age
                // index.
                string addnl = i == 0 ? " <-most recently logged fault" : "^" + i.ToString();
                strb.AppendFormat("\nLoop {0}:  (Values at the first (TON_MAX_FAULT or PEAK faults are undefined but cleared to help you to notice that a fault has occured)", addnl);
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
            regularRTF = regularRTF.Replace(isSpecialReadArrowOffline, isWarningChar);

            return global::PRINOMEX.PropertyStuff.AppPreferences.FaultLogRtfHeader + regularRTF + global::PRINOMEX.PropertyStuff.AppPreferences.FaultLogRtfFooter;
        }

        /// <summary>
        /// Casts without range checking, so an unmapped byte prints as its number.
        /// </summary>
        eFaultLogSource faultLogSource(byte positionFault)
        {
            return (eFaultLogSource)positionFault;
        }
    }
}
