using System;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// A count of 10 µs ticks (100,000 per second).
    /// </summary>
    public class Shared10UsTickTimespan
    {
        public const ulong TicksPerSecond = 100000;

        private readonly ulong _ticks;

        public Shared10UsTickTimespan(ulong ticks)
        {
            _ticks = ticks;
        }

        public TimeSpan Timespan
        {
            get { return TimeSpan.FromTicks((long)(_ticks * (ulong)(TimeSpan.TicksPerSecond / (long)TicksPerSecond))); }
        }

        /// <summary>
        /// The tick count followed by the time it makes in the given DateTime format.
        /// </summary>
        public string FormatTicks(string format)
        {
            return string.Format("{0} ticks ({1})", _ticks, FormatTimespan(format));
        }

        /// <summary>
        /// The time as a DateTime format gives it (e.g. "HH:mm:ss.ffffff"), with whole days in front.
        /// </summary>
        public string FormatTimespan(string format)
        {
            TimeSpan t = Timespan;
            string time = new DateTime(t.Ticks % TimeSpan.TicksPerDay).ToString(format);
            return t.Days > 0 ? t.Days + "d " + time : time;
        }
    }
}
