using System.Runtime.InteropServices;
using System.Text;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// One loop record of the Obderen3883 fault log. Its callers only print it, so the layout is not known
    /// from them; it is kept plain: STATUS_WORD and the output voltage, output current, input
    /// voltage and temperature readings as raw words (guessed, after the telemetry summary of the
    /// same log), shown in hex.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FaultLogReadLoopObderen3883
    {
        public RawWord _statusWord;
        public RawWord _readVout;
        public RawWord _readIout;
        public RawWord _readVin;
        public RawWord _readTemp;

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            FaultLogPeakText.Append(sb, "statusWord", _statusWord);
            FaultLogPeakText.Append(sb, "readVout", _readVout);
            FaultLogPeakText.Append(sb, "readIout", _readIout);
            FaultLogPeakText.Append(sb, "readVin", _readVin);
            FaultLogPeakText.Append(sb, "readTemp", _readTemp);
            return sb.ToString();
        }
    }
}
