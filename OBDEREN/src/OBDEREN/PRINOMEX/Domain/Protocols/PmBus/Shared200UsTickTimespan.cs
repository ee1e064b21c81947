using System;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// A count of 200 µs share-clock ticks (5000 per second), as the 48-bit time counters and fault-log
    /// time stamps hold it.
    /// </summary>
    public class Shared200UsTickTimespan
    {
        public const ulong TicksPerSecond = 5000;

        private readonly ulong _ticks;

        public Shared200UsTickTimespan(ulong ticks)
        {
            _ticks = ticks;
        }

        public ulong Ticks
        {
            get { return _ticks; }
        }

        public TimeSpan Timespan
        {
            get { return TimeSpan.FromTicks((long)(_ticks * (ulong)(TimeSpan.TicksPerSecond / (long)TicksPerSecond))); }
        }

        /// <summary>
        /// Days, hours, minutes and seconds, e.g. 450,305,000 ticks give "1.01:01:01.0000".
        /// </summary>
        public string FormatTimespan()
        {
            return Timespan.ToString(@"d\.hh\:mm\:ss\.ffff");
        }
    }
}
