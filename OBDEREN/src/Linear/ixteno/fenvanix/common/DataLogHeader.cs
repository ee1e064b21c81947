/*
 * Parses and re-serializes the 27-byte leading section of a data log: a fault byte at offset 0, a
 * six-byte RealTime at offset 1, and ten big-endian 16-bit words at offsets 7 through 25. The
 * words are stored raw. The scaled properties convert them through the owning DataLogRecord: the
 * two Vout peaks as Linear16 using the record's VoutMode exponent, the rest through the
 * Linear11Signed helper. MyBytes writes every field back at the offset it was read from, and
 * FormattedData builds one tagged text line using the record's current format strings. The
 * constructor indexes up to offset 26 of the array it is given, and the record's Initializer
 * checks the full length before calling it.
 */
using System;

using Linear.common.mh.LabInterfaces;

namespace Linear.ixteno.fenvanix.common
{
    ///<summary>
    ///Wraps the Litchfield header for the data log.
    ///
    ///The stored values are
    ///  PositionFault (1 byte),
    ///  RealTime (6 bytes),
    ///  MfrVoutPeak0, MfrVoutPeak1,
    ///  MfrIoutPeak0, MfrIoutPeak1,
    ///  MfrVinPeak,
    ///  ReadTemperature1_0, ReadTemperature1_1,
    ///  MfrTemperature2Peak,
    ///  MfrTemperature1Peak_0, MfrTemperature1Peak_1 (2 bytes each).
    ///</summary>
    public class DataLogHeader : IDataLogEntry
    {
        /// <summary>
        /// One fault byte, plus six time bytes, plus ten words of two bytes each, gives 27;
        /// DataLogRecord.MyBytes also uses this as the offset where the event bytes begin.
        /// </summary>
        public const int MyLength = 27;
        //
        //Containment
        //
        private readonly DataLogRecord parent;
        //
        //State Storage
        //
        private byte rawPositionFault;
        /// <summary>
        /// Readonly reference, so RawRealTime replaces the bytes inside this object rather than the
        /// object itself.
        /// </summary>
        private readonly RealTime realTime;
        /// <summary>
        /// Kept exactly as read, so a header that is never modified gives back the same bytes
        /// through MyBytes.
        /// </summary>
        private ushort rawMfrVoutPeak0, rawMfrVoutPeak1, rawMfrIoutPeak0, rawMfrIoutPeak1, rawMfrVinPeak;
        private ushort rawReadTemperature1_0, rawReadTemperature1_1, rawMfrTemperature2Peak;
        private ushort rawMfrTemperature1Peak_0, rawMfrTemperature1Peak_1;

        ///<summary>
        ///
        ///2byte Linear16 mfr vouts,
        ///
        ///2byte Linear11 mfr Vin, Iouts,
        ///
        ///2byte Linear11 Read and mfr temperatures,
        ///</summary>
        ///<param name="parent">The record that owns this header.</param>
        ///<param name="entireDataLog">The bytes of the complete data log.</param>
        internal DataLogHeader(DataLogRecord parent, byte[] entireDataLog)
        {
            this.parent = parent;

            // Offset 0; the bytes before and after it are laid out identically in MyBytes, so the
            // two must be changed together.
            this.rawPositionFault     = entireDataLog[0];
            this.realTime             = new RealTime(entireDataLog, 1);
            // FromPosition is big-endian: bytes 0x12 and 0x34 at offsets 7 and 8 give 0x1234.
            this.rawMfrVoutPeak0      = DataLogRecord.FromPosition(entireDataLog,  7);
            this.rawMfrVoutPeak1      = DataLogRecord.FromPosition(entireDataLog,  9);
            this.rawMfrIoutPeak0      = DataLogRecord.FromPosition(entireDataLog, 11);
            this.rawMfrIoutPeak1      = DataLogRecord.FromPosition(entireDataLog, 13);
            this.rawMfrVinPeak        = DataLogRecord.FromPosition(entireDataLog, 15);
            this.rawReadTemperature1_0 = DataLogRecord.FromPosition(entireDataLog, 17);
            this.rawReadTemperature1_1 = DataLogRecord.FromPosition(entireDataLog, 19);
            this.rawMfrTemperature2Peak = DataLogRecord.FromPosition(entireDataLog, 21);
            this.rawMfrTemperature1Peak_0 = DataLogRecord.FromPosition(entireDataLog, 23);
            this.rawMfrTemperature1Peak_1 = DataLogRecord.FromPosition(entireDataLog, 25);
        }

        public byte[] MyBytes
        {
            get
            {
                // Filled from zero at the same offsets the constructor reads from, each word being
                // split back into high byte then low byte by ToBytes.
                var myByteArray = new byte[MyLength];
                myByteArray[0] = this.rawPositionFault;
                // Exactly six bytes of the RealTime's raw value go to offsets 1 through 6.
                Array.Copy(this.realTime.RawValue, 0, myByteArray, 1, 6);
                Array.Copy(DataLogRecord.ToBytes(this.rawMfrVoutPeak0), 0, myByteArray, 7, 2);
                Array.Copy(DataLogRecord.ToBytes(this.rawMfrVoutPeak1), 0, myByteArray, 9, 2);
                Array.Copy(DataLogRecord.ToBytes(this.rawMfrIoutPeak0), 0, myByteArray, 11, 2);
                Array.Copy(DataLogRecord.ToBytes(this.rawMfrIoutPeak1), 0, myByteArray, 13, 2);
                Array.Copy(DataLogRecord.ToBytes(this.rawMfrVinPeak), 0, myByteArray, 15, 2);
                Array.Copy(DataLogRecord.ToBytes(this.rawReadTemperature1_0), 0, myByteArray, 17, 2);
                Array.Copy(DataLogRecord.ToBytes(this.rawReadTemperature1_1), 0, myByteArray, 19, 2);
                Array.Copy(DataLogRecord.ToBytes(this.rawMfrTemperature2Peak), 0, myByteArray, 21, 2);
                Array.Copy(DataLogRecord.ToBytes(this.rawMfrTemperature1Peak_0), 0, myByteArray, 23, 2);
                Array.Copy(DataLogRecord.ToBytes(this.rawMfrTemperature1Peak_1), 0, myByteArray, 25, 2);
                return myByteArray;
            }
        }

        public string[] FormattedData
        {
            get
            {
                // A single line; DataLogRecord.FormattedData sizes its result from this length.
                var  logItem = new string[1];
                logItem[0] = String.Format("n=chPwrFltIndex=&H{0:x2};", this.rawPositionFault);

                // CreateTwoFormatters inserts the base format text literally, so with the default
                // "{0:N3};" the template becomes "n=&L{0:N3};≥{0:N3};≈;".
                var mfrVoutPeakFormatter    = DataLogRecord.CreateTwoFormatters(this.parent.FormatLinear16);
                var mfrIoutVinFormatter     = DataLogRecord.CreateTwoFormatters(this.parent.FormatLinear11S);
                // With the default "{0:N4}" this becomes " n=Chungk1&;{0:N4}∞C;", so a value of
                // 12.5 prints as 12.5000 followed by ∞C;.
                var readMfrTempFormatter    = " n=Chungk1&;"
                                              + String.Format("{0}", this.parent.FormatLinear11S) + "∞C;";

                // The RealTime object goes through its own string conversion and is placed between
                // the # marks.
                logItem[0] += String.Format("n=chRT=#{0}#", this.realTime);

                // Both templates are rebuilt from the parent's strings on each call, so a changed
                // format applies on the next read.
                logItem[0] += String.Format(mfrVoutPeakFormatter, this.MfrVoutPeak0, this.MfrVoutPeak1);
                logItem[0] += " n=Chungk3&;";

                logItem[0] += String.Format(mfrIoutVinFormatter,  this.MfrIoutPeak0, this.MfrIoutPeak1);
                logItem[0] += String.Format(readMfrTempFormatter, this.MfrVinPeak);
                logItem[0] += String.Format(mfrIoutVinFormatter,  this.ReadTemperature1_0, this.ReadTemperature1_1);
                logItem[0] += String.Format(readMfrTempFormatter, this.MfrTemperature2Peak);
                logItem[0] += String.Format(mfrIoutVinFormatter,  this.MfrTemperature1Peak_0, this.MfrTemperature1Peak_1);

                return logItem;
            }
        }


        //
        //END of State Storage
        //
        #region setters and getters
        public byte RawPositionFault
        {
            // Written back at offset 0 and shown in FormattedData as two hex digits.
            get { return this.rawPositionFault; }
            set { this.rawPositionFault = value; }
        }

        /// <summary>
        /// The getter and setter both go through the shared RealTime object.
        /// </summary>
        public byte[] RawRealTime
        {
            get { return this.realTime.RawValue; }
            set { this.realTime.RawValue = value; }
        }

        /// <summary>
        /// Raw times 2^VoutMode; with the default -12, raw 12288 reads as 3.0. The setter goes
        /// through SetLinear16, which throws for negatives or values above the 16-bit range and
        /// truncates the rest.
        /// </summary>
        public double MfrVoutPeak0
        {
            get { return this.parent.GetLinear16(this.rawMfrVoutPeak0);  }
            set { this.rawMfrVoutPeak0 = this.parent.SetLinear16(value); }
        }

        public double MfrVoutPeak1
        {
            get { return this.parent.GetLinear16(this.rawMfrVoutPeak1);  }
            set { this.rawMfrVoutPeak1 = this.parent.SetLinear16(value); }
        }
        public double MfrIoutPeak0
        {
            // Both directions go through the record's Linear11Signed wrappers, so the encoding
            // rules are those of that helper type.
            get { return DataLogRecord.GetLinear11S(this.rawMfrIoutPeak0);  }
            set { this.rawMfrIoutPeak0 = DataLogRecord.SetLinear11S(value); }
        }

        public double MfrIoutPeak1
        {
            get { return DataLogRecord.GetLinear11S(this.rawMfrIoutPeak1);  }
            set { this.rawMfrIoutPeak1 = DataLogRecord.SetLinear11S(value); }
        }

        public double MfrVinPeak
        {
            get { return DataLogRecord.GetLinear11S(this.rawMfrVinPeak);  }
            set { this.rawMfrVinPeak = DataLogRecord.SetLinear11S(value); }
        }

        public double ReadTemperature1_0
        {
            get { return DataLogRecord.GetLinear11S(this.rawReadTemperature1_0); }
            set { this.rawReadTemperature1_0 = DataLogRecord.SetLinear11S(value); }
        }

        public double ReadTemperature1_1
        {
            get { return DataLogRecord.GetLinear11S(this.rawReadTemperature1_1); }
            set { this.rawReadTemperature1_1 = DataLogRecord.SetLinear11S(value); }
        }
        public double MfrTemperature1Peak_0
        {
            get { return DataLogRecord.GetLinear11S(this.rawMfrTemperature1Peak_0); }
            set { this.rawMfrTemperature1Peak_0 = DataLogRecord.SetLinear11S(value); }
        }
        public double MfrTemperature1Peak_1
        {
            get { return DataLogRecord.GetLinear11S(this.rawMfrTemperature1Peak_1); }
            set { this.rawMfrTemperature1Peak_1 = DataLogRecord.SetLinear11S(value); }
        }

        public double MfrTemperature2Peak
        {
            get { return DataLogRecord.GetLinear11S(this.rawMfrTemperature2Peak); }
            set { this.rawMfrTemperature2Peak = DataLogRecord.SetLinear11S(value); }
        }

        /// <summary>
        /// The Raw properties bypass all scaling and range checks and store the value as given.
        /// </summary>
        public ushort RawMfrVoutPeak0
        {
            get { return this.rawMfrVoutPeak0; }
            set { this.rawMfrVoutPeak0 = value; }
        }

        public ushort RawMfrVoutPeak1
        {
            get { return this.rawMfrVoutPeak1; }
            set { this.rawMfrVoutPeak1 = value; }
        }
        public ushort RawMfrIoutPeak0
        {
            get { return this.rawMfrIoutPeak0; }
            set { this.rawMfrIoutPeak0 = value; }
        }

        public ushort RawMfrIoutPeak1
        {
            get { return this.rawMfrIoutPeak1; }
            set { this.rawMfrIoutPeak1 = value; }
        }

        public ushort RawMfrVinPeak
        {
            get { return this.rawMfrVinPeak; }
            set { this.rawMfrVinPeak = value; }
        }

        /// <summary>
        /// The raw word of the first ReadTemperature1 value.
        /// </summary>
        public ushort RawReadTemperature10
        {
            get { return this.rawReadTemperature1_0; }
            set { this.rawReadTemperature1_0 = value; }
        }

        public ushort RawReadTemperature11
        {
            get { return this.rawReadTemperature1_1; }
            set { this.rawReadTemperature1_1 = value; }
        }

        /// <summary>
        /// The raw word behind MfrTemperature2Peak.
        /// </summary>
        public ushort RawReadTemperature2
        {
            get { return this.rawMfrTemperature2Peak; }
            set { this.rawMfrTemperature2Peak = value; }
        }

        public ushort RawMfrTemperature1Peak0
        {
            get { return this.rawMfrTemperature1Peak_0; }
            set { this.rawMfrTemperature1Peak_0 = value; }
        }

        /// <summary>
        /// Returns and sets the raw unscaled word behind MfrTemperature1Peak_1, unlike that scaled
        /// property of similar name.
        /// </summary>
        public ushort MfrTemperature1Peak1
        {
            get { return this.rawMfrTemperature1Peak_1; }
            set { this.rawMfrTemperature1Peak_1 = value; }
        }

        #endregion
    }
}
