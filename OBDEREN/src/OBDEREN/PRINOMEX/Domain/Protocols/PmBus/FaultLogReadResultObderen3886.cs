/*
 * Wraps a decoded fault log for a chip type and renders it as a text or RTF report. The properties
 * read directly from the log's preamble and loop array, and ReadTime exposes the base class's read
 * time. ToString builds the report: warning prefix, header, position byte and the source that byte
 * maps to, preamble peaks, then one block per loop. Each loop's text depends on whether the chip
 * info reports IsDerivedFrom3888. ToRtfString converts that text.
 */
using System;
using System.Text;
using OBDEREN.PRINOMEX.Domain.Protocols;
using OBDEREN.PRINOMEX.PropertyStuff;
using PRINOMEX.PropertyStuff;
using Linear.Common;
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    ///<summary> OBDEREN3886 </summary>
    public class FaultLogReadResultObderen3886 : FaultLogReadResultBase, IMfrFaultLogReadResultObderen3886
    {
        /// <summary>
        /// Values are compared against the position byte read from the preamble, and 0xFF marks a
        /// record stored by command. Each channel 1 code is the matching channel 0 code plus 16,
        /// for example VOUT_OV at 1 and 17. Some codes, such as 4, 8 and 9, have no member.
        /// </summary>
        public enum eFaultLogSource // defines who triggered a fault record to be put in the log. 
        {
            MFR_FAULT_LOG_STORE = 0xFF,     // user command 
            TON_MAX_FAULT_CHANNEL_0 = 0,    // physical source - lower case locations mean this data precedes the source record
            VOUT_OV_FAULT_CHANNEL_0 = 1,
            VOUT_UV_FAULT_CHANNEL_0 = 2,
            IOUT_OC_FAULT_CHANNEL_0 = 3,
            OT_FAULT_CHANNEL_0 = 5,
            UT_FAULT_CHANNEL_0 = 6,
            VIN_OV_FAULT_CHANNEL_0 = 7,
            MFR_OT_FAULT_CHANNEL_0 = 10,
            TON_MAX_FAULT_CHANNEL_1 = 16,
            VOUT_OV_FAULT_CHANNEL_1 = 17,
            VOUT_UV_FAULT_CHANNEL_1 = 18,
            IOUT_OC_FAULT_CHANNEL_1 = 19,
            OT_FAULT_CHANNEL_1 = 21,
            UT_FAULT_CHANNEL_1 = 22,
            VIN_OV_FAULT_CHANNEL_1 = 23,
            MFR_OT_FAULT_CHANNEL_1 = 26,
        }

        private FaultLogObderen3886 _log;
        /// <summary>
        /// Never assigned; ReadTime returns the base ReadTime, which holds the real read time.
        /// </summary>
        private DateTime _readTime;

        public FaultLogReadResultObderen3886(IChip chip, FaultLogObderen3886 log, bool readOk, byte[] rawByteBlockValue)
            : base(chip, readOk: readOk, ramWasLocked: true, rawByteBlockValue: rawByteBlockValue)
        {
            _log = log;
        }

        public override string WarningMessage
        {
            get
            {
                // As in the other results, only a timeout produces a warning text.
                if (!TimedOut)
                {
                    return string.Empty; // Get rid of warning for normal state.
                }

                string stateString =
                    string.Empty;

                string message = string.Format(Properties.Strings.FaultLogTimeoutWarningMsgWithFmt, Properties.Strings.DeviceStateDescriptionListCaption, stateString);
                return string.Format(message);
            }
        }

        public byte PositionFault
        {
            get
            {
                return _log._preamble._positionFault;
            }
        }

        public FaultLogPreambleObderen3882 Preamble
        {
            get
            {
                return _log._preamble;
            }
        }

        public FaultLogReadLoopFenvanix[] Loops
        {
            get
            {
                return _log.Loops;
            }
        }

        public override FaultLogTimeStamp TimeStamp
        {
            get { return _log._preamble._sharedTime; }
        }
        public DateTime ReadTime
        {
            get { return base.ReadTime; }
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // Read once and passed to every loop's ToString, so all loops format for the same chip
            // variant.
            bool is3888 = _chip.GetChipInfo.IsDerivedFrom3888;

            string nonOKTitleToken = Constants.GetStatusFaultsWarns(false);
            string prefix = Constants.WrapWithFormat(nonOKTitleToken, WarningMessage);
            sb.AppendFormat(prefix);

            sb.Append(faultLogReadHeaderString);
            sb.AppendFormat("Fault Log Record: Position 0x{0:X}", _log._preamble._positionFault);

            // The position byte is cast to the enum. For example, 0x11 prints
            // VOUT_OV_FAULT_CHANNEL_1 and 0xFF prints MFR_FAULT_LOG_STORE, while a byte with no
            // member, such as 4, prints as the number.
            sb.AppendFormat(Constants.WrapWithFormat(Constants.Normal, string.Format("Fault Occurred On Source: {0}", faultLogSource(_log._preamble._positionFault))));

            sb.Append(_newlineSep);

            sb.Append("Preamble: ");
            sb.Append(_log._preamble._peaks.ToString());
            sb.Append(_newlineSep);
            sb.Append("Loops:");
            sb.Append(_newlineSep);
            int i = 0;
            foreach (FaultLogReadLoopFenvanix faultLogReadLoopFenvanix in _log.Loops)
            {
                // Loop 0 takes the NamePhysics label, and later loops print their index after
                // "Page".
                string row = string.Format("Loop {0}", (i == 0 ? Properties.Strings.NamePhysics : String.Format(" Page {0}", i)));
                sb.AppendFormat("  {0}:", row);
                sb.Append(_newlineSep);
                sb.Append(faultLogReadLoopFenvanix.ToString(is3888));
                sb.Append(_newlineSep);
                i++;
            }

            return sb.ToString();
        }

        public override string ToRtfString()
        {
            string s = ToString();

            // Replaces the literal two-character text backslash-n, not newline characters, with
            // the RTF paragraph word, then adds a closing brace after the header and body.
            s = s.Replace(@"\n", @"\par ");
            return AppPreferences.FaultLogRtfHeader + s + "}";
        }

        private eFaultLogSource faultLogSource(byte positionFault)
        {
            // A plain cast that never fails: any byte from 0 to 255 becomes an enum value, named
            // or not.
            eFaultLogSource result = (eFaultLogSource)positionFault;
            return result;
        }

    }


    

}
