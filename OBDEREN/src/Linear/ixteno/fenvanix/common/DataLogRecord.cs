/*
 * Holds a complete 147-byte data log: a 27-byte DataLogHeader followed by six DataLogEvent
 * entries, built from a byte array of exactly that length by the byte-array constructor or
 * Initializer. The record owns the Linear16 exponent (VoutMode, default -12) and the two format
 * strings, which its header and events read back through their parent reference. It also supplies
 * the shared big-endian word helpers and Linear conversions they use. MyBytes and FormattedData
 * output the header and then each event in index order. The parameterless constructor leaves the
 * header null, so Initializer must run before any of the accessors.
 */
using System;

using LabInterfaces = Linear.common.mh.LabInterfaces;

namespace Linear.ixteno.fenvanix.common
{
    ///<summary>
    ///Wraps the Litchfield bytes for the data log
    ///</summary>
    public class DataLogRecord : LabInterfaces.IDataLog, LabInterfaces.IDataLogEntry
    {
        public const int NEvents = 6;
        /// <summary>
        /// Must equal the header length plus NEvents times the event length, because MyBytes copies
        /// those pieces end to end into an array of this size.
        /// </summary>
        public const int MyLength = 147;    //27+(6*20) = 27 + 120 = 147.
        //
        //state
        //
        private int    voutMode;
        /// <summary>
        /// Composite format strings with a single {0} placeholder; the Linear16 default carries its
        /// own trailing semicolon, the Linear11S default does not.
        /// </summary>
        private string formatLinear16,   formatLinear11S;
        private DataLogHeader header;
        private readonly DataLogEvent[] events;

        ///<summary>
        ///An Empty DataLogRecord, setting the format strings to defaults.
        ///</summary>
        public DataLogRecord()
        {
            this.voutMode       = -12;
            this.formatLinear16 = "{0:N3};";
            this.formatLinear11S = "{0:N4}";
            this.events = new DataLogEvent[DataLogRecord.NEvents];
            // Header and GetNthEvent check for this null and throw until Initializer has run.
            this.header = null;
        }

        ///<summary>
        ///A new DataLogRecord from entireDataLog, setting the format strings to defaults.
        ///</summary>
        ///<param name="entireDataLog">An array of bytes that create a complete log.</param>
        public DataLogRecord(byte[] entireDataLog)
        {
            this.voutMode       = -12;
            this.formatLinear16 = "{0:N3};";
            this.formatLinear11S = "{0:N4}";
            this.events = new DataLogEvent[DataLogRecord.NEvents];
            // Initializer's argument checks make this constructor throw on a null array or one of
            // the wrong length.
            this.Initializer(entireDataLog);
        }

        ///<summary>
        ///Initializes this DataLogRecord from entireDataLog; this can also be used to re-initialize an existent record.
        ///</summary>
        ///<param name="entireDataLog">An array of bytes that create a complete log.</param>
        public void Initializer(byte[] entireDataLog)
        {
            if (entireDataLog == null)
            {
                throw new ArgumentNullException("entireDataLog");
            }

            // Exact length is required because the header and events read fixed offsets from the
            // array.
            if (entireDataLog.Length != DataLogRecord.MyLength)
            {
                String tmpstr = "entireDataLog.Length was not the expected length.";
                throw new ArgumentException(tmpstr, "entireDataLog");
            }

            // Re-initializing builds a new header and new event objects, so entries previously
            // obtained through Header or GetNthEvent keep their old values.
            this.header = new DataLogHeader(this, entireDataLog);
            for ( int i = 0; i < DataLogRecord.NEvents; i++)
            {
                this.events[i] = new DataLogEvent(this, entireDataLog, i);
            }
        }

        public string[] FormattedData
        {
            get
            {
                // Sized on the assumption that every event yields as many lines as events[0]; the
                // header always yields one, so k lines per event gives 1 + 6k. Each FormattedData
                // access rebuilds the strings.
                var returnArray = new string[this.header.FormattedData.Length + this.events[0].FormattedData.Length*DataLogRecord.NEvents];
                int numCopied = 0;
                Array.Copy(this.header.FormattedData, 0, returnArray, numCopied, this.header.FormattedData.Length);
                numCopied += this.header.FormattedData.Length;
                for (int i = 0; i < DataLogRecord.NEvents; i++)
                {
                    Array.Copy(this.events[i].FormattedData, 0, returnArray, numCopied, this.events[i].FormattedData.Length);
                    numCopied += this.events[i].FormattedData.Length;
                }
                return returnArray;
            }
        }

        public byte[] MyBytes
        {
            get
            {
                byte[] entireLog = new byte[DataLogRecord.MyLength];
                var numCopied = 0;
                // Header bytes occupy offsets 0 through 26, and the events follow in index order.
                Array.Copy(this.header.MyBytes, 0, entireLog, numCopied, DataLogHeader.MyLength);
                numCopied += DataLogHeader.MyLength;
                for (int i = 0; i < DataLogRecord.NEvents; i++)
                {
                    Array.Copy(this.events[i].MyBytes, 0, entireLog, numCopied, DataLogEvent.MyLength);
                    numCopied += DataLogEvent.MyLength;
                }
                return entireLog;
            }
        }

        public Linear.common.mh.LabInterfaces.IDataLogEntry Header
        {
            get
            {
                if (this.header == null)
                {
                    throw new ApplicationException("Header not set!");
                }

                return this.header;
            }
        }

        /// <summary>
        /// Accepts 0 through NEvents - 1, that is 0 to 5.
        /// </summary>
        public LabInterfaces.IDataLogEntry GetNthEvent(int nthEvent)
        {
            if (this.header == null)
            {
                throw new ApplicationException("Header not set!");
            }

            if (nthEvent < 0)
            {
                throw new ArgumentOutOfRangeException("nthEvent", "Must not be less than 0.");
            }

            if (nthEvent >= DataLogRecord.NEvents)
            {
                throw new ArgumentOutOfRangeException("nthEvent", "Must be less than NEvents.");
            }

            return this.events[nthEvent];
        }

        //
        //UTILITY METHODS
        //
        #region Utility Methods
        ///<param name="baseFormat">The base format to use for creating the double format</param>
        ///<returns>Two formatter strings for encoding double-linear2 data</returns>
        internal static string CreateTwoFormatters(string baseFormat)
        {
            // The "{0}" format returns baseFormat unchanged, so its braces survive as
            // placeholders: "{0:N4}" yields "n=&L{0:N4}≥{0:N4}≈;".
            return  "n=&L" + String.Format("{0}", baseFormat)  + "≥" + 
                    String.Format("{0}", baseFormat) + "≈;";
        }

        internal static double GetLinear11S(ushort value)
        {
            LabInterfaces.Linear11Signed foodox = new LabInterfaces.Linear11Signed(value);
            return foodox.DoubleValue;
        }

        internal static ushort SetLinear11S(double value)
        {
            var foodox = new LabInterfaces.Linear11Signed(value);
            // The helper's RAW value is cast down to the 16 bits stored in the log.
            return (ushort)foodox.RAW;
        }

        internal double GetLinear16(ushort value)
        {
            // Example at voutMode -12: raw 4096 gives 4096 / 4096 = 1.0.
            return value * Math.Pow(2.0, this.voutMode);
        }

        internal ushort SetLinear16(double value)
        {
            // Inverse of GetLinear16: at -12, 3.0 becomes 12288. The largest value accepted is
            // 65535 / 4096, about 16.0. The final cast truncates, so 1.00001 becomes 4096.
            double shifted = value / Math.Pow(2.0, this.voutMode);
            if (shifted < 0.0)
            {
                throw new ArgumentOutOfRangeException("value", "Value cannot be less than 0.0");
            }
            if (shifted > ushort.MaxValue)
            {
                throw new ArgumentOutOfRangeException("value", String.Format("Value cannot be greater than {0}", ushort.MaxValue * Math.Pow(2.0, this.voutMode)));
            }
            return (ushort)shifted;
        }

        internal static ushort FromPosition(byte[] entireDataLog, int position)
        {
            ushort returnValue = 0;
            // Big-endian: the first byte is the high half of the word.
            returnValue |= (ushort)(entireDataLog[position    ] << 8);
            returnValue |= (ushort)(entireDataLog[position + 1] << 0);
            return returnValue;
        }

        internal static byte[] ToBytes(ushort value)
        {
            // Inverse of FromPosition: 0x1234 becomes { 0x12, 0x34 }.
            var foodox = new[] {(byte)(value >> 8 & 0xff), (byte)(value >> 0 & 0xff)};
            return foodox;
        }
        #endregion

        /// <summary>
        /// Read by the header each time it formats, so a change here takes effect on the next
        /// FormattedData read.
        /// </summary>
        public string FormatLinear16
        {
            get { return this.formatLinear16; }
            set { this.formatLinear16 = value;  }
        }
        public string FormatLinear11S
        {
            get { return this.formatLinear11S; }
            set { this.formatLinear11S = value;  }
        }
        public int VoutMode
        {
            get { return this.voutMode; }
            set
            {
                // Accepts -16 through 15 inclusive. Because words are stored raw, changing this
                // rescales the Linear16 values already held.
                if (value > 15)
                    throw new ArgumentOutOfRangeException("value", "value has to be less than +15.");
                if (value < -16)
                    throw new ArgumentOutOfRangeException("value", "value has to be greater than -16.");
                this.voutMode = value;
            }
        }
    }
}
