using System.Runtime.InteropServices;
using System.Text;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    // Peak blocks of the fault-log preambles (FaultLogStructures.cs). Callers only print them, so the
    // words are kept raw (low byte first) and shown in hex. The layouts are guesses: per channel the
    // peak and minimum words of the loop's quantities, then input voltage and temperature.

    internal static class FaultLogPeakText
    {
        public static void Append(StringBuilder sb, string name, RawWord word)
        {
            if (sb.Length > 0)
                sb.Append(", ");
            sb.AppendFormat("{0}: 0x{1:X4}", name, word.WordVal);
        }
    }

    /// <summary>
    /// Peaks of the two Obderen2971 channels.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FaultLogPeaksObderen2971<CH0EXP, CH0NEG, CH1EXP, CH1NEG>
        where CH0EXP : VOUTExponenetDefBase, new()
        where CH0NEG : BoolBase, new()
        where CH1EXP : VOUTExponenetDefBase, new()
        where CH1NEG : BoolBase, new()
    {
        public RawWord _voutPeakChan0;
        public RawWord _voutMinChan0;
        public RawWord _ioutPeakChan0;
        public RawWord _ioutMinChan0;
        public RawWord _voutPeakChan1;
        public RawWord _voutMinChan1;
        public RawWord _ioutPeakChan1;
        public RawWord _ioutMinChan1;
        public RawWord _vinPeak;
        public RawWord _vinMin;
        public RawWord _tempPeak;
        public RawWord _tempMin;

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            FaultLogPeakText.Append(sb, "voutPeakChan0", _voutPeakChan0);
            FaultLogPeakText.Append(sb, "voutMinChan0", _voutMinChan0);
            FaultLogPeakText.Append(sb, "ioutPeakChan0", _ioutPeakChan0);
            FaultLogPeakText.Append(sb, "ioutMinChan0", _ioutMinChan0);
            FaultLogPeakText.Append(sb, "voutPeakChan1", _voutPeakChan1);
            FaultLogPeakText.Append(sb, "voutMinChan1", _voutMinChan1);
            FaultLogPeakText.Append(sb, "ioutPeakChan1", _ioutPeakChan1);
            FaultLogPeakText.Append(sb, "ioutMinChan1", _ioutMinChan1);
            FaultLogPeakText.Append(sb, "vinPeak", _vinPeak);
            FaultLogPeakText.Append(sb, "vinMin", _vinMin);
            FaultLogPeakText.Append(sb, "tempPeak", _tempPeak);
            FaultLogPeakText.Append(sb, "tempMin", _tempMin);
            return sb.ToString();
        }
    }

    /// <summary>
    /// Peaks of the two Obderen2972 channels.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FaultLogPeaksObderen2972<T> where T : VOUTExponenetDefBase, new()
    {
        public RawWord _voutPeakChan0;
        public RawWord _voutMinChan0;
        public RawWord _ioutPeakChan0;
        public RawWord _ioutMinChan0;
        public RawWord _voutPeakChan1;
        public RawWord _voutMinChan1;
        public RawWord _ioutPeakChan1;
        public RawWord _ioutMinChan1;
        public RawWord _vinPeak;
        public RawWord _vinMin;
        public RawWord _tempPeak;
        public RawWord _tempMin;

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            FaultLogPeakText.Append(sb, "voutPeakChan0", _voutPeakChan0);
            FaultLogPeakText.Append(sb, "voutMinChan0", _voutMinChan0);
            FaultLogPeakText.Append(sb, "ioutPeakChan0", _ioutPeakChan0);
            FaultLogPeakText.Append(sb, "ioutMinChan0", _ioutMinChan0);
            FaultLogPeakText.Append(sb, "voutPeakChan1", _voutPeakChan1);
            FaultLogPeakText.Append(sb, "voutMinChan1", _voutMinChan1);
            FaultLogPeakText.Append(sb, "ioutPeakChan1", _ioutPeakChan1);
            FaultLogPeakText.Append(sb, "ioutMinChan1", _ioutMinChan1);
            FaultLogPeakText.Append(sb, "vinPeak", _vinPeak);
            FaultLogPeakText.Append(sb, "vinMin", _vinMin);
            FaultLogPeakText.Append(sb, "tempPeak", _tempPeak);
            FaultLogPeakText.Append(sb, "tempMin", _tempMin);
            return sb.ToString();
        }
    }

    /// <summary>
    /// Peaks of the four Obderen2974 channels.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FaultLogPeaksObderen2974
    {
        public RawWord _voutPeakChan0;
        public RawWord _voutMinChan0;
        public RawWord _ioutPeakChan0;
        public RawWord _ioutMinChan0;
        public RawWord _voutPeakChan1;
        public RawWord _voutMinChan1;
        public RawWord _ioutPeakChan1;
        public RawWord _ioutMinChan1;
        public RawWord _voutPeakChan2;
        public RawWord _voutMinChan2;
        public RawWord _ioutPeakChan2;
        public RawWord _ioutMinChan2;
        public RawWord _voutPeakChan3;
        public RawWord _voutMinChan3;
        public RawWord _ioutPeakChan3;
        public RawWord _ioutMinChan3;
        public RawWord _vinPeak;
        public RawWord _vinMin;
        public RawWord _tempPeak;
        public RawWord _tempMin;

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            FaultLogPeakText.Append(sb, "voutPeakChan0", _voutPeakChan0);
            FaultLogPeakText.Append(sb, "voutMinChan0", _voutMinChan0);
            FaultLogPeakText.Append(sb, "ioutPeakChan0", _ioutPeakChan0);
            FaultLogPeakText.Append(sb, "ioutMinChan0", _ioutMinChan0);
            FaultLogPeakText.Append(sb, "voutPeakChan1", _voutPeakChan1);
            FaultLogPeakText.Append(sb, "voutMinChan1", _voutMinChan1);
            FaultLogPeakText.Append(sb, "ioutPeakChan1", _ioutPeakChan1);
            FaultLogPeakText.Append(sb, "ioutMinChan1", _ioutMinChan1);
            FaultLogPeakText.Append(sb, "voutPeakChan2", _voutPeakChan2);
            FaultLogPeakText.Append(sb, "voutMinChan2", _voutMinChan2);
            FaultLogPeakText.Append(sb, "ioutPeakChan2", _ioutPeakChan2);
            FaultLogPeakText.Append(sb, "ioutMinChan2", _ioutMinChan2);
            FaultLogPeakText.Append(sb, "voutPeakChan3", _voutPeakChan3);
            FaultLogPeakText.Append(sb, "voutMinChan3", _voutMinChan3);
            FaultLogPeakText.Append(sb, "ioutPeakChan3", _ioutPeakChan3);
            FaultLogPeakText.Append(sb, "ioutMinChan3", _ioutMinChan3);
            FaultLogPeakText.Append(sb, "vinPeak", _vinPeak);
            FaultLogPeakText.Append(sb, "vinMin", _vinMin);
            FaultLogPeakText.Append(sb, "tempPeak", _tempPeak);
            FaultLogPeakText.Append(sb, "tempMin", _tempMin);
            return sb.ToString();
        }
    }

    /// <summary>
    /// Peaks of the four Obderen2975 channels, with input current and power.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FaultLogPeaksObderen2975
    {
        public RawWord _voutPeakChan0;
        public RawWord _voutMinChan0;
        public RawWord _ioutPeakChan0;
        public RawWord _ioutMinChan0;
        public RawWord _voutPeakChan1;
        public RawWord _voutMinChan1;
        public RawWord _ioutPeakChan1;
        public RawWord _ioutMinChan1;
        public RawWord _voutPeakChan2;
        public RawWord _voutMinChan2;
        public RawWord _ioutPeakChan2;
        public RawWord _ioutMinChan2;
        public RawWord _voutPeakChan3;
        public RawWord _voutMinChan3;
        public RawWord _ioutPeakChan3;
        public RawWord _ioutMinChan3;
        public RawWord _vinPeak;
        public RawWord _vinMin;
        public RawWord _tempPeak;
        public RawWord _tempMin;
        public RawWord _iinPeak;
        public RawWord _iinMin;
        public RawWord _pinPeak;
        public RawWord _pinMin;

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            FaultLogPeakText.Append(sb, "voutPeakChan0", _voutPeakChan0);
            FaultLogPeakText.Append(sb, "voutMinChan0", _voutMinChan0);
            FaultLogPeakText.Append(sb, "ioutPeakChan0", _ioutPeakChan0);
            FaultLogPeakText.Append(sb, "ioutMinChan0", _ioutMinChan0);
            FaultLogPeakText.Append(sb, "voutPeakChan1", _voutPeakChan1);
            FaultLogPeakText.Append(sb, "voutMinChan1", _voutMinChan1);
            FaultLogPeakText.Append(sb, "ioutPeakChan1", _ioutPeakChan1);
            FaultLogPeakText.Append(sb, "ioutMinChan1", _ioutMinChan1);
            FaultLogPeakText.Append(sb, "voutPeakChan2", _voutPeakChan2);
            FaultLogPeakText.Append(sb, "voutMinChan2", _voutMinChan2);
            FaultLogPeakText.Append(sb, "ioutPeakChan2", _ioutPeakChan2);
            FaultLogPeakText.Append(sb, "ioutMinChan2", _ioutMinChan2);
            FaultLogPeakText.Append(sb, "voutPeakChan3", _voutPeakChan3);
            FaultLogPeakText.Append(sb, "voutMinChan3", _voutMinChan3);
            FaultLogPeakText.Append(sb, "ioutPeakChan3", _ioutPeakChan3);
            FaultLogPeakText.Append(sb, "ioutMinChan3", _ioutMinChan3);
            FaultLogPeakText.Append(sb, "vinPeak", _vinPeak);
            FaultLogPeakText.Append(sb, "vinMin", _vinMin);
            FaultLogPeakText.Append(sb, "tempPeak", _tempPeak);
            FaultLogPeakText.Append(sb, "tempMin", _tempMin);
            FaultLogPeakText.Append(sb, "iinPeak", _iinPeak);
            FaultLogPeakText.Append(sb, "iinMin", _iinMin);
            FaultLogPeakText.Append(sb, "pinPeak", _pinPeak);
            FaultLogPeakText.Append(sb, "pinMin", _pinMin);
            return sb.ToString();
        }
    }

    /// <summary>
    /// Peaks of the eight Obderen2977 channels.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FaultLogPeaksObderen2977
    {
        public RawWord _voutPeakChan0;
        public RawWord _voutMinChan0;
        public RawWord _voutPeakChan1;
        public RawWord _voutMinChan1;
        public RawWord _voutPeakChan2;
        public RawWord _voutMinChan2;
        public RawWord _voutPeakChan3;
        public RawWord _voutMinChan3;
        public RawWord _voutPeakChan4;
        public RawWord _voutMinChan4;
        public RawWord _voutPeakChan5;
        public RawWord _voutMinChan5;
        public RawWord _voutPeakChan6;
        public RawWord _voutMinChan6;
        public RawWord _voutPeakChan7;
        public RawWord _voutMinChan7;
        public RawWord _vinPeak;
        public RawWord _vinMin;
        public RawWord _tempPeak;
        public RawWord _tempMin;

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            FaultLogPeakText.Append(sb, "voutPeakChan0", _voutPeakChan0);
            FaultLogPeakText.Append(sb, "voutMinChan0", _voutMinChan0);
            FaultLogPeakText.Append(sb, "voutPeakChan1", _voutPeakChan1);
            FaultLogPeakText.Append(sb, "voutMinChan1", _voutMinChan1);
            FaultLogPeakText.Append(sb, "voutPeakChan2", _voutPeakChan2);
            FaultLogPeakText.Append(sb, "voutMinChan2", _voutMinChan2);
            FaultLogPeakText.Append(sb, "voutPeakChan3", _voutPeakChan3);
            FaultLogPeakText.Append(sb, "voutMinChan3", _voutMinChan3);
            FaultLogPeakText.Append(sb, "voutPeakChan4", _voutPeakChan4);
            FaultLogPeakText.Append(sb, "voutMinChan4", _voutMinChan4);
            FaultLogPeakText.Append(sb, "voutPeakChan5", _voutPeakChan5);
            FaultLogPeakText.Append(sb, "voutMinChan5", _voutMinChan5);
            FaultLogPeakText.Append(sb, "voutPeakChan6", _voutPeakChan6);
            FaultLogPeakText.Append(sb, "voutMinChan6", _voutMinChan6);
            FaultLogPeakText.Append(sb, "voutPeakChan7", _voutPeakChan7);
            FaultLogPeakText.Append(sb, "voutMinChan7", _voutMinChan7);
            FaultLogPeakText.Append(sb, "vinPeak", _vinPeak);
            FaultLogPeakText.Append(sb, "vinMin", _vinMin);
            FaultLogPeakText.Append(sb, "tempPeak", _tempPeak);
            FaultLogPeakText.Append(sb, "tempMin", _tempMin);
            return sb.ToString();
        }

        /// <summary>
        /// Marks the output words of the high-resolution channels.
        /// </summary>
        public string ToString(e8ChannelBitMask hiResChanMask)
        {
            StringBuilder sb = new StringBuilder(ToString());
            sb.AppendFormat(" (hi-res channels: 0x{0:X2})", (int)hiResChanMask);
            return sb.ToString();
        }
    }

    /// <summary>
    /// Peaks of the eight Obderen2978 channels.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FaultLogPeaksObderen2978
    {
        public RawWord _voutPeakChan0;
        public RawWord _voutMinChan0;
        public RawWord _voutPeakChan1;
        public RawWord _voutMinChan1;
        public RawWord _voutPeakChan2;
        public RawWord _voutMinChan2;
        public RawWord _voutPeakChan3;
        public RawWord _voutMinChan3;
        public RawWord _voutPeakChan4;
        public RawWord _voutMinChan4;
        public RawWord _voutPeakChan5;
        public RawWord _voutMinChan5;
        public RawWord _voutPeakChan6;
        public RawWord _voutMinChan6;
        public RawWord _voutPeakChan7;
        public RawWord _voutMinChan7;
        public RawWord _vinPeak;
        public RawWord _vinMin;
        public RawWord _tempPeak;
        public RawWord _tempMin;

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            FaultLogPeakText.Append(sb, "voutPeakChan0", _voutPeakChan0);
            FaultLogPeakText.Append(sb, "voutMinChan0", _voutMinChan0);
            FaultLogPeakText.Append(sb, "voutPeakChan1", _voutPeakChan1);
            FaultLogPeakText.Append(sb, "voutMinChan1", _voutMinChan1);
            FaultLogPeakText.Append(sb, "voutPeakChan2", _voutPeakChan2);
            FaultLogPeakText.Append(sb, "voutMinChan2", _voutMinChan2);
            FaultLogPeakText.Append(sb, "voutPeakChan3", _voutPeakChan3);
            FaultLogPeakText.Append(sb, "voutMinChan3", _voutMinChan3);
            FaultLogPeakText.Append(sb, "voutPeakChan4", _voutPeakChan4);
            FaultLogPeakText.Append(sb, "voutMinChan4", _voutMinChan4);
            FaultLogPeakText.Append(sb, "voutPeakChan5", _voutPeakChan5);
            FaultLogPeakText.Append(sb, "voutMinChan5", _voutMinChan5);
            FaultLogPeakText.Append(sb, "voutPeakChan6", _voutPeakChan6);
            FaultLogPeakText.Append(sb, "voutMinChan6", _voutMinChan6);
            FaultLogPeakText.Append(sb, "voutPeakChan7", _voutPeakChan7);
            FaultLogPeakText.Append(sb, "voutMinChan7", _voutMinChan7);
            FaultLogPeakText.Append(sb, "vinPeak", _vinPeak);
            FaultLogPeakText.Append(sb, "vinMin", _vinMin);
            FaultLogPeakText.Append(sb, "tempPeak", _tempPeak);
            FaultLogPeakText.Append(sb, "tempMin", _tempMin);
            return sb.ToString();
        }
    }

    /// <summary>
    /// Telemetry summary (peak and minimum) of the Fenvanix fault log.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FaultLogTelemetrySummaryFenvanix
    {
        public RawWord _vinPeak;
        public RawWord _vinMin;
        public RawWord _voutPeak;
        public RawWord _voutMin;
        public RawWord _ioutPeak;
        public RawWord _ioutMin;
        public RawWord _tempPeak;
        public RawWord _tempMin;

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            FaultLogPeakText.Append(sb, "vinPeak", _vinPeak);
            FaultLogPeakText.Append(sb, "vinMin", _vinMin);
            FaultLogPeakText.Append(sb, "voutPeak", _voutPeak);
            FaultLogPeakText.Append(sb, "voutMin", _voutMin);
            FaultLogPeakText.Append(sb, "ioutPeak", _ioutPeak);
            FaultLogPeakText.Append(sb, "ioutMin", _ioutMin);
            FaultLogPeakText.Append(sb, "tempPeak", _tempPeak);
            FaultLogPeakText.Append(sb, "tempMin", _tempMin);
            return sb.ToString();
        }
    }

    /// <summary>
    /// Telemetry summary (peak and minimum) of the Obderen3882 fault log.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FaultLogTelemetrySummaryObderen3882
    {
        public RawWord _vinPeak;
        public RawWord _vinMin;
        public RawWord _voutPeak;
        public RawWord _voutMin;
        public RawWord _ioutPeak;
        public RawWord _ioutMin;
        public RawWord _tempPeak;
        public RawWord _tempMin;

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            FaultLogPeakText.Append(sb, "vinPeak", _vinPeak);
            FaultLogPeakText.Append(sb, "vinMin", _vinMin);
            FaultLogPeakText.Append(sb, "voutPeak", _voutPeak);
            FaultLogPeakText.Append(sb, "voutMin", _voutMin);
            FaultLogPeakText.Append(sb, "ioutPeak", _ioutPeak);
            FaultLogPeakText.Append(sb, "ioutMin", _ioutMin);
            FaultLogPeakText.Append(sb, "tempPeak", _tempPeak);
            FaultLogPeakText.Append(sb, "tempMin", _tempMin);
            return sb.ToString();
        }
    }

    /// <summary>
    /// Telemetry summary (peak and minimum) of the Obderen3883 fault log.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FaultLogTelemetrySummaryObderen3883
    {
        public RawWord _vinPeak;
        public RawWord _vinMin;
        public RawWord _voutPeak;
        public RawWord _voutMin;
        public RawWord _ioutPeak;
        public RawWord _ioutMin;
        public RawWord _tempPeak;
        public RawWord _tempMin;

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            FaultLogPeakText.Append(sb, "vinPeak", _vinPeak);
            FaultLogPeakText.Append(sb, "vinMin", _vinMin);
            FaultLogPeakText.Append(sb, "voutPeak", _voutPeak);
            FaultLogPeakText.Append(sb, "voutMin", _voutMin);
            FaultLogPeakText.Append(sb, "ioutPeak", _ioutPeak);
            FaultLogPeakText.Append(sb, "ioutMin", _ioutMin);
            FaultLogPeakText.Append(sb, "tempPeak", _tempPeak);
            FaultLogPeakText.Append(sb, "tempMin", _tempMin);
            return sb.ToString();
        }
    }

    /// <summary>
    /// Telemetry summary (peak and minimum) of the Obderen7880 fault log.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FaultLogTelemetrySummaryObderen7880
    {
        public RawWord _vinPeak;
        public RawWord _vinMin;
        public RawWord _voutPeak;
        public RawWord _voutMin;
        public RawWord _ioutPeak;
        public RawWord _ioutMin;
        public RawWord _tempPeak;
        public RawWord _tempMin;

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            FaultLogPeakText.Append(sb, "vinPeak", _vinPeak);
            FaultLogPeakText.Append(sb, "vinMin", _vinMin);
            FaultLogPeakText.Append(sb, "voutPeak", _voutPeak);
            FaultLogPeakText.Append(sb, "voutMin", _voutMin);
            FaultLogPeakText.Append(sb, "ioutPeak", _ioutPeak);
            FaultLogPeakText.Append(sb, "ioutMin", _ioutMin);
            FaultLogPeakText.Append(sb, "tempPeak", _tempPeak);
            FaultLogPeakText.Append(sb, "tempMin", _tempMin);
            return sb.ToString();
        }
    }
}
