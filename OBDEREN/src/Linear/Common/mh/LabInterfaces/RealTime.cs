using System;
using System.Runtime.CompilerServices;

namespace Linear.common.mh.LabInterfaces
{
    /// <summary>
    /// Holds a six-byte little-endian timer count, where one unit is 0.0002 seconds. Seconds,
    /// minutes, hours, days and years are all derived from that count, using a 365-day year.
    /// </summary>
    public class RealTime
    {
        #region variables
        // byte array containing all of the element values
        private readonly byte[] rawValue;
        #endregion

        /// <summary>
        /// creates a new instance of the RealTime class.
        /// </summary>
        /// <param name="rawValue">byte array (length = 6) containing the element data..
        /// thus byte array = [Least significant byte ... Most significant byte]
        /// The Most significant byte on left, Least significant byte on the right</param>
        /// 
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RealTime(byte[] rawValue)
        {
            // The buffer must exist before the RawValue setter copies into it.
            this.rawValue = new byte[6];
            // The setter rejects null or any length other than six. The caller's array is copied,
            // so later changes to it do not affect this object.
            RawValue = rawValue;
        }

        /// <summary>
        /// creates a new instance of the RealTime class.
        /// </summary>
        /// <param name="data">an array of bytes containing the data</param>
        /// <param name="startingAt">The zero based index in the data that the 
        /// data for this class starts at.  if the data begins at Byte 0, then
        /// 0 is the zero based index.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RealTime(byte[] data, int startingAt)
        {
            // Argument checks come after this allocation, so a failed check leaves no partly built
            // object in use.
            rawValue = new byte[6];
            byte[] tempRawValue = new byte[6];
            if (data == null)
            {
                throw new ArgumentNullException("data");
            }
            if (startingAt < 0)
            {
                throw new ArgumentOutOfRangeException("startingIndex",
                 "The starting index must not be negative.");
            }
            if (startingAt + 6 > data.Length)
            {
                throw new ArgumentOutOfRangeException("startingIndex",
                  "data length too short.");
            }
            // Copies exactly six bytes starting at startingAt. Any bytes after them are ignored.
            Array.Copy(data, startingAt, tempRawValue, 0, 6);
            RawValue = tempRawValue;
        }

        /// <summary>
        /// Creates a new instance of the RealTime class.
        /// </summary>
        /// <param name="units">The number of timing units to store in this object</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RealTime(long units)
        {
            rawValue = new byte[6];
            this.Units = units;
        }

        #region other methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            // Worked example: 3,725,000 units is 745 seconds, so secondsfract is 25, sec1 is 2 and
            // sec2 is 5.0. The seconds field is built from a tens digit and a one-decimal units
            // part.
            double secondsfract = (Seconds) % 60;
            int sec1 = (int)(secondsfract / 10.0);
            double sec2 = secondsfract - (sec1 * 10);

            int minute = (int)(Minutes % 60);
            int hour = (int)(Hours % 24);
            // A day count is reduced modulo 365, which matches the 365-day year used by Years.
            int day = (int)(Days % 365.0);

            int year = (int)Years;

            // Output has the form year:ddd:hh:mm:s:s.s. For 745 seconds it gives
            // 0:000:00:12:2:5.0.
            string s = string.Format("{0:0}:{1:000}:{2:00}:{3:00}:{4:0}:{5:0.0}",
                                                year, day, hour, minute, sec1, sec2);
            return s;
        }
        #endregion

        /// <summary>
        /// Gets/sets the raw data in this object.
        /// </summary>
        public byte[] RawValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return rawValue; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("RawValue");
                }
                if (value.Length != 6)
                {
                    throw new ArgumentException("The data must contain six elements.",
                                               "RawValue");
                }
                // Copies into the existing buffer, so the reference returned by the getter stays
                // the same object.
                Array.Copy(value, rawValue, 6);
            }
        }

        /// <summary>
        /// Gets/sets the number of timing units stored in this class.
        /// </summary>
        public long Units
        {
            // Rebuilds the count with byte 0 as the least significant byte. The result is always
            // between 0 and 2^48 - 1.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return 0 |
                  rawValue[0] | ((long)rawValue[1] << 8) |
                  ((long)rawValue[2] << 16) | ((long)rawValue[3] << 24) |
                  ((long)rawValue[4] << 32) | ((long)rawValue[5] << 40); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                // Only bits 48 to 55 are tested. Negative values and values with bit 56 or higher
                // set still pass, and anything above bit 47 is dropped by the byte writes below.
                if ((value & 0x00FF000000000000) != 0)
                {
                    throw new ArgumentOutOfRangeException("RawValue",
                     "The second set method is configured to take only"
                   + "48 bits as input");
                }
                rawValue[0] = (byte)(value & 0xFF);
                rawValue[1] = (byte)((value >> 8) & 0xFF);
                rawValue[2] = (byte)((value >> 16) & 0xFF);
                rawValue[3] = (byte)((value >> 24) & 0xFF);
                rawValue[4] = (byte)((value >> 32) & 0xFF);
                rawValue[5] = (byte)((value >> 40) & 0xFF);
            }
        }

        /// <summary>
        /// Gets/sets the value of the number of seconds.
        /// </summary>
        public double Seconds
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Units * 0.0002; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { Units = (long)(value / 0.0002); }
        }

        /// <summary>
        /// Gets/sets the value of the number of minutes.
        /// </summary>
        public double Minutes
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Seconds / 60.0; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { Seconds = value * 60.0; }
        }

        /// <summary>
        /// Gets/sets the value of the number of hours.
        /// </summary>
        public double Hours
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Minutes / 60.0; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { Minutes = value * 60; }
        }

        /// <summary>
        /// Gets/sets the value of the number of days.
        /// </summary>
        public double Days
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Hours / 24.0; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { Hours = value * 24; }
        }

        /// <summary>
        /// Gets/sets the value of the number of years.
        /// </summary>
        public double Years
        {
            // Uses a fixed 365-day year with no leap days.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Days / 365.0; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { Days = value * 365; }
        }
    }
}
