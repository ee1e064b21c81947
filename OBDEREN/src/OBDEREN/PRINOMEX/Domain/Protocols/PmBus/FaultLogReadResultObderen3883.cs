/*
 * Wraps a decoded fault log for one chip type and renders it as a text or RTF report. The
 * constructor stores the decoded log, and PositionFault, Preamble, Loops and TimeStamp read
 * straight from the log's preamble and loop array. ToString builds the report in a fixed order:
 * warning prefix, shared header, position byte, preamble peaks, then one block per loop.
 * ToRtfString reuses that text.
 */
using System;
using System.Text;
using OBDEREN.PRINOMEX.Domain.Protocols;
using OBDEREN.PRINOMEX.PropertyStuff;
using PRINOMEX.PropertyStuff;
using Linear.Common;
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    ///<summary> OBDEREN3883 </summary>
    public class FaultLogReadResultObderen3883 : FaultLogReadResultBase, IMfrFaultLogReadResultObderen3883
    {
        private FaultLogObderen3883 _log;


        public FaultLogReadResultObderen3883(IChip chip, FaultLogObderen3883 log, bool readOk, byte[] rawByteBlockValue)
            : base(chip, readOk: readOk, ramWasLocked: true, rawByteBlockValue: rawByteBlockValue)
        {
            _log = log;
        }

        public override string WarningMessage
        {
            get
            {
                // Only a timeout produces a warning. Otherwise the empty string is returned, and
                // ToString still wraps that empty string with the status token.
                if (!TimedOut)
                {
                    return string.Empty; // Get rid of warning for normal state.
                }

                // The state list is empty, so the timeout message shows the caption with nothing
                // after it.
                string stateString =
                    string.Empty;

                string message = string.Format(Properties.Strings.FaultLogTimeoutWarningMsgWithFmt,
                    Properties.Strings.DeviceStateDescriptionListCaption, stateString);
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

        public FaultLogPreambleObderen3883 Preamble
        {
            get
            {
                return _log._preamble;
            }
        }

        public FaultLogReadLoopObderen3883[] Loops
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
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            string nonOKTitleToken = Constants.GetStatusFaultsWarns(false);
            string prefix = Constants.WrapWithFormat(nonOKTitleToken, WarningMessage);
            sb.AppendFormat(prefix);

            sb.Append(faultLogReadHeaderString);
            // The position is printed in hex, so a position byte of 26 appears as 0x1A.
            sb.AppendFormat("Fault Log Record: Position 0x{0:X}", _log._preamble._positionFault);

            sb.Append(_newlineSep);

            sb.Append("Preamble: ");
            sb.Append(_log._preamble._peaks.ToString());
            sb.Append(_newlineSep);
            sb.Append("Loops:");
            sb.Append(_newlineSep);
            int i = 0;
            foreach (FaultLogReadLoopObderen3883 faultLogReadLoopObderen3883 in _log.Loops)
            {
                // The first loop is labelled with the NamePhysics string, and later loops with
                // their index; for example, the third loop prints "Loop  Page 2".
                string row = string.Format("Loop {0}", (i == 0 ? Properties.Strings.NamePhysics : String.Format(" Page {0}", i)));
                sb.AppendFormat("  {0}:", row);
                sb.Append(_newlineSep);
                sb.Append(faultLogReadLoopObderen3883.ToString());
                sb.Append(_newlineSep);
                i++;
            }
            return sb.ToString();
        }

        public override string ToRtfString()
        {
            string s = ToString();

            // The verbatim pattern matches the two-character text backslash-n, not a newline
            // character, and turns it into the RTF paragraph control word. A closing brace is
            // appended after the header and body.
            s = s.Replace(@"\n", @"\par ");
            return  AppPreferences.FaultLogRtfHeader + s + "}";
        }
    }
}
