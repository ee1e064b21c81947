/*
 * Holds a count of share-clock ticks of 200 microseconds each and splits it into days, hours,
 * minutes and seconds; each smaller unit subtracts the larger ones, computed by calling their
 * properties.
 */
using System.Runtime.CompilerServices;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public class MyShareClockTimespan
    {
        private ulong _ticks200us;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MyShareClockTimespan(ulong ticks200us)
        {
            _ticks200us = ticks200us;
        }

        #region Access

        /// <summary>
        /// Not real time (200 microseconds), but a value of Share-clock ticks.
        /// To get total seconds, divide this number by 5000.
        /// </summary>
        public ulong Ticks200Us
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return _ticks200us; }
        }

        /// <summary>
        /// 432,000,000 ticks is 86,400 seconds at 5,000 ticks per second.
        /// </summary>
        public ulong Days
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _ticks200us / 432000000; }
        }

        public ulong Hours
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (_ticks200us - (Days * 432000000)) / 18000000; }
        }

        public ulong Minutes
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (_ticks200us - Days * 432000000 - Hours * 18000000) / 300000; }
        }

        /// <summary>
        /// Example: 18,305,000 ticks gives 0 days, 1 hour, 1 minute and 5,000 leftover ticks, so
        /// 1.0 seconds.
        /// </summary>
        public double Seconds
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (_ticks200us - Days * 432000000 - Hours * 18000000 - Minutes * 300000) / 5000.0; }
        }


        #endregion
    }
}
