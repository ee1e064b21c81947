/*
 * Decodes and re-encodes a binary fault data log: a 27-byte header followed by up to six 20-byte
 * event blocks, each class reading its own fixed offsets from the whole log buffer. The owning
 * DataLogRecord supplies the two-byte field reads, the byte conversions used when rebuilding, and
 * the numeric conversions. Linear16 values go through the parent instance, while Linear11S values
 * use static helpers. Each value is kept as its raw 16-bit word, so the scaled properties convert
 * on every get and set, and the Raw properties expose the word unchanged. MyBytes rebuilds each
 * block from those raw words, and FormattedData renders them as text using format strings derived
 * from the parent.
 */
using System;

using Linear.common.mh.LabInterfaces;

namespace Linear.ixteno.obderen3883.common {
    /// <summary>
    /// One event of the log, decoded from its own 20-byte block that begins after the header.
    /// </summary>
    public class DataLogEvent : IDataLogEntry {
        /// <summary>
        /// Size of one event block; event n starts at n * 20 + 27, so event 2 starts at byte 67.
        /// </summary>
        public const int MyLength = 20;
        private readonly DataLogRecord parent;
        /// <summary>
        /// Zero-based event index, used both to find the block offset and to label the event in
        /// FormattedData.
        /// </summary>
        private readonly int nthEvent;

        #region Variable Declarations

        /// <summary>
        /// Raw words as read from the log; the scaled properties decode them on each access instead
        /// of caching doubles.
        /// </summary>
        private ushort readVout;
        private ushort readIout;
        private ushort readIinChan;
        private ushort readVin;
        private ushort readIin;
        private byte statusVout;
        private ushort statusWord;
        private byte statusMfrSpecific;

        #endregion

        internal DataLogEvent(DataLogRecord parent, Byte[] entireDataLog, int nthEvent) {
            // Indices 0 through 5 are accepted; event 5 starts at byte 127 and reads a byte at
            // index 145, so the buffer must hold at least 146 bytes for it.
            if (nthEvent < 0) { throw new ArgumentOutOfRangeException("nthEvent", "Event index must not be negative."); }
            if (nthEvent >= 6) {
                throw new ArgumentOutOfRangeException("nthEvent", "Event index must be in range 0..5.");
            }
            this.parent = parent;
            this.nthEvent = nthEvent;
            // Offsets within the block: 0, 4, 6, 8, 10 and 14 are two-byte fields, and 12 and 18
            // are single bytes; bytes 2–3, 13, 16–17 and 19 are not read.
            int pos = nthEvent * MyLength + DataLogHeader.MyLength;
            readVout = DataLogRecord.FromPosition(entireDataLog, pos);
            readIout = DataLogRecord.FromPosition(entireDataLog, pos + 4);
            readIinChan = DataLogRecord.FromPosition(entireDataLog, pos + 6);
            readVin = DataLogRecord.FromPosition(entireDataLog, pos + 8);
            readIin = DataLogRecord.FromPosition(entireDataLog, pos + 10);
            statusVout = entireDataLog[pos + 12];
            statusWord = DataLogRecord.FromPosition(entireDataLog, pos + 14);
            statusMfrSpecific = entireDataLog[pos + 18];
        }

        public byte[] MyBytes {
            get {
                // The new array starts zeroed, so the unread offsets come back as zero rather than
                // as their original contents; each field takes the first two bytes that ToBytes
                // returns.
                Byte[] result = new byte[MyLength];
                Array.Copy(DataLogRecord.ToBytes(readVout), 0, result, 0, 2);
                Array.Copy(DataLogRecord.ToBytes(readIout), 0, result, 4, 2);
                Array.Copy(DataLogRecord.ToBytes(readIinChan), 0, result, 6, 2);
                Array.Copy(DataLogRecord.ToBytes(readVin), 0, result, 8, 2);
                Array.Copy(DataLogRecord.ToBytes(readIin), 0, result, 10, 2);
                result[12] = statusVout;
                Array.Copy(DataLogRecord.ToBytes(statusWord), 0, result, 14, 2);
                result[18] = statusMfrSpecific;
                return result;
            }
        }

        public string[] FormattedData {
            get {
                // All lines go into one string inside a single-element array, separated by
                // Environment.NewLine.
                string[] result = { string.Format( "Event {0:d} Data ", nthEvent) };
                // Built once and reused for the two pairs of Linear11S values that follow.
                string eventLine2 = DataLogRecord.CreateTwoFormatters(parent.FormatLinear11S);
                result[0] += String.Format(DataLogRecord.CreateOneFormatter(this.parent.FormatLinear16), ReadVout);
                result[0] += Environment.NewLine;
                result[0] += String.Format(eventLine2, ReadIout, ReadIinChan);
                result[0] += Environment.NewLine;
                result[0] += String.Format(eventLine2, ReadVin, ReadIin);
                // The status fields follow the last value line with no line break, printed in
                // hexadecimal with fixed widths of two or four digits.
                result[0] += String.Format("StatusVout 0x{0:X2}; ", statusVout);
                result[0] += String.Format("StatusWord 0x{0:X4}; ", statusWord);
                result[0] += String.Format("StatusMfrSpecific 0x{0:X2}; ", statusMfrSpecific);

                return result;
            }
        }



        #region Voltage and Current Accessors and Mutators

        /// <summary>
        /// Linear 16
        /// </summary>
        public double ReadVout {
            get {
                // Unlike the Linear11S fields, Vout converts through the parent instance, so the
                // result can depend on that record as well as on the raw word.
                return parent.GetLinear16(readVout);
            }
            set {
                readVout = parent.SetLinear16(value);
            }
        }

        /// <summary>
        /// Linear 11
        /// </summary>
        public double ReadIout {
            get {
                // Static conversion, so the raw word alone determines the value.
                return DataLogRecord.GetLinear11S(readIout);
            }
            set {
                readIout = DataLogRecord.SetLinear11S(value);
            }
        }

        public double ReadIinChan
        {
            get
            {
                return DataLogRecord.GetLinear11S(readIinChan);
            }
            set
            {
                readIinChan = DataLogRecord.SetLinear11S(value);
            }
        }

        public double ReadVin {
            get {
                return DataLogRecord.GetLinear11S(readVin);
            }
            set {
                readVin = DataLogRecord.SetLinear11S(value);
            }
        }

        public double ReadIin {
            get {
                return DataLogRecord.GetLinear11S(readIin);
            }
            set {
                readIin = DataLogRecord.SetLinear11S(value);
            }
        }

        #endregion

        #region Raw Accessors and Mutators

        /// <summary>
        /// Raw Linear 16
        /// </summary>
        public ushort RawReadVout {
            get {
                // Raw properties bypass conversion; writing one changes what both the scaled
                // property and MyBytes return.
                return readVout;
            }
            set {
                readVout = value;
            }
        }

        /// <summary>
        /// Raw Linear 11
        /// </summary>
        public ushort RawReadIout {
            get {
                return readIout;
            }
            set {
                readIout = value;
            }
        }

        /// <summary>
        /// Raw Linear 11
        /// </summary>
        public ushort RawReadIinChan
        {
            get
            {
                return readIinChan;
            }
            set
            {
                readIinChan = value;
            }
        }

        /// <summary>
        /// Raw Linear 11
        /// </summary>
        public ushort RawReadVin {
            get {
                return readVin;
            }
            set {
                readVin = value;
            }
        }

        /// <summary>
        /// Raw Linear 11
        /// </summary>
        public ushort RawReadIin {
            get {
                return readIin;
            }
            set {
                readIin = value;
            }
        }

        #endregion
        #region Status Accessors and Mutators

        /// <summary>
        /// Status values are stored and written back exactly as read, with no conversion.
        /// </summary>
        public byte StatusVout {
            get {
                return statusVout;
            }
            set {
                statusVout = value;
            }
        }

        public ushort StatusWord {
            get {
                return statusWord;
            }
            set {
                statusWord = value;
            }
        }

        public byte StatusMfrSpecific {
            get {
                return statusMfrSpecific;
            }
            set {
                statusMfrSpecific = value;
            }
        }

        #endregion
    }

    /// <summary>
    /// Leading block of the log, holding the fault position byte, a timestamp and ten two-byte peak
    /// and temperature words.
    /// </summary>
    public class DataLogHeader : IDataLogEntry {
        /// <summary>
        /// 1 byte + 6 timestamp bytes + 10 words of 2 bytes = 27, which is also the offset where
        /// event 0 begins.
        /// </summary>
        public const int MyLength = 27;
        private readonly DataLogRecord parent;

        #region Variable Declarations

        private Byte rawPositionFault;
        /// <summary>
        /// Readonly fixes only the reference; the RawRealTime setter still replaces the bytes held
        /// inside this object.
        /// </summary>
        private readonly RealTime realTime;
        private ushort rawMfrVoutPeak;
        private ushort rawMfrIinChanPeak;
        private ushort rawMfrIoutPeak;
        private ushort rawMfrIinPeak;
        private ushort rawMfrVinPeak;
        private ushort rawReadTemperature1_0;
        private ushort rawReadTemperature1_1;
        private ushort rawMfrTemperature2Peak;
        private ushort rawMfrTemperature1Peak_0;
        private ushort rawMfrTemperature1Peak_1;

        #endregion

        internal DataLogHeader(DataLogRecord parent, Byte[] entireDataLog) {
            this.parent = parent;
            // Byte 0 comes first, then the timestamp from byte 1, then words packed back to back
            // from byte 7 through byte 26 with no gaps.
            rawPositionFault = entireDataLog[0];
            realTime = new RealTime(entireDataLog, 1);
            rawMfrVoutPeak = DataLogRecord.FromPosition(entireDataLog, 7);
            rawMfrIinChanPeak = DataLogRecord.FromPosition(entireDataLog, 9);
            rawMfrIoutPeak = DataLogRecord.FromPosition(entireDataLog, 11);
            rawMfrIinPeak = DataLogRecord.FromPosition(entireDataLog, 13);
            rawMfrVinPeak = DataLogRecord.FromPosition(entireDataLog, 15);
            rawReadTemperature1_0 = DataLogRecord.FromPosition(entireDataLog, 17);
            rawReadTemperature1_1 = DataLogRecord.FromPosition(entireDataLog, 19);
            rawMfrTemperature2Peak = DataLogRecord.FromPosition(entireDataLog, 21);
            rawMfrTemperature1Peak_0 = DataLogRecord.FromPosition(entireDataLog, 23);
            rawMfrTemperature1Peak_1 = DataLogRecord.FromPosition(entireDataLog, 25);
        }

        public byte[] MyBytes {
            get {
                Byte[] result = new byte[MyLength];
                result[0] = rawPositionFault;
                // Copies six timestamp bytes to offsets 1–6, matching where the constructor read
                // them.
                Array.Copy(realTime.RawValue, 0, result, 1, 6);
                Array.Copy(DataLogRecord.ToBytes(rawMfrVoutPeak), 0, result, 7, 2);
                Array.Copy(DataLogRecord.ToBytes(rawMfrIinChanPeak), 0, result, 9, 2);
                Array.Copy(DataLogRecord.ToBytes(rawMfrIoutPeak), 0, result, 11, 2);
                Array.Copy(DataLogRecord.ToBytes(rawMfrIinPeak), 0, result, 13, 2);
                Array.Copy(DataLogRecord.ToBytes(rawMfrVinPeak), 0, result, 15, 2);
                Array.Copy(DataLogRecord.ToBytes(rawReadTemperature1_0), 0, result, 17, 2);
                Array.Copy(DataLogRecord.ToBytes(rawReadTemperature1_1), 0, result, 19, 2);
                Array.Copy(DataLogRecord.ToBytes(rawMfrTemperature2Peak), 0, result, 21, 2);
                Array.Copy(DataLogRecord.ToBytes(rawMfrTemperature1Peak_0), 0, result, 23, 2);
                Array.Copy(DataLogRecord.ToBytes(rawMfrTemperature1Peak_1), 0, result, 25, 2);
                return result;
            }
        }

        public string[] FormattedData {
            get {
                // The fault position prints as a decimal number, and the timestamp prints through
                // RealTime's own string form.
                string[] result = { String.Format("FaultLog {0}", rawPositionFault) };
                // Used only for the Iout and Iin peak pair; each of the other values gets a
                // single-value format.
                string headerLine2 = DataLogRecord.CreateTwoFormatters(parent.FormatLinear11S);
                result[0] += String.Format("RealTime {0}", realTime);
                result[0] += String.Format(DataLogRecord.CreateOneFormatter(parent.FormatLinear16), MfrVoutPeak);
                result[0] += Environment.NewLine;
                result[0] += String.Format(DataLogRecord.CreateOneFormatter(parent.FormatLinear11S), MfrIinChanPeak);
                result[0] += Environment.NewLine;
                result[0] += String.Format(headerLine2, MfrIoutPeak, MfrIinPeak);
                result[0] += Environment.NewLine;
                result[0] += String.Format(DataLogRecord.CreateOneFormatter(parent.FormatLinear11S), MfrVinPeak);
                result[0] += Environment.NewLine;
                result[0] += String.Format(DataLogRecord.CreateOneFormatter(parent.FormatLinear11S), ReadTemperature1_0);
                result[0] += Environment.NewLine;
                result[0] += String.Format(DataLogRecord.CreateOneFormatter(parent.FormatLinear11S), MfrTemperature2Peak);
                result[0] += Environment.NewLine;
                // ReadTemperature1_1 and MfrTemperature1Peak_1 are not written into this text;
                // they appear only through MyBytes and the properties.
                result[0] += String.Format(DataLogRecord.CreateOneFormatter(parent.FormatLinear11S), MfrTemperature1Peak_0);
                return result;
            }
        }




        #region Voltage and Current Accessors and Mutators





        public byte RawPositionFault {
            get {
                return rawPositionFault;
            }
            set {
                rawPositionFault = value;
            }
        }

        /// <summary>
        /// Exposes the RealTime object's raw bytes; the setter hands the array to RealTime instead
        /// of storing it here.
        /// </summary>
        public byte[] RawRealTime {
            get {
                return realTime.RawValue;
            }
            set {
                realTime.RawValue = value;
            }
        }

        /// <summary>
        /// Linear 16
        /// </summary>
        public double MfrVoutPeak {
            get {
                // Like ReadVout in the events, this decodes through the parent instance rather
                // than a static helper.
                return parent.GetLinear16(rawMfrVoutPeak);
            }
            set {
                rawMfrVoutPeak = parent.SetLinear16(value);
            }
        }

        /// <summary>
        /// Linear 11
        /// </summary>
        public double MfrIinChanPeak {
            get {
                return DataLogRecord.GetLinear11S(rawMfrIinChanPeak);
            }
            set {
                rawMfrIinChanPeak = DataLogRecord.SetLinear11S(value);
            }
        }

        /// <summary>
        /// Linear 11
        /// </summary>
        public double MfrIoutPeak {
            get {
                return DataLogRecord.GetLinear11S(rawMfrIoutPeak);
            }
            set {
                rawMfrIoutPeak = DataLogRecord.SetLinear11S(value);
            }
        }

        /// <summary>
        /// Linear 11
        /// </summary>
        public double MfrIinPeak {
            get {
                return DataLogRecord.GetLinear11S(rawMfrIinPeak);
            }
            set {
                rawMfrIinPeak = DataLogRecord.SetLinear11S(value);
            }
        }

        /// <summary>
        /// Linear 11
        /// </summary>
        public double MfrVinPeak {
            get {
                return DataLogRecord.GetLinear11S(rawMfrVinPeak);
            }
            set {
                rawMfrVinPeak = DataLogRecord.SetLinear11S(value);
            }
        }

        /// <summary>
        /// Linear 11
        /// </summary>
        public double ReadTemperature1_0 {
            get {
                return DataLogRecord.GetLinear11S(rawReadTemperature1_0);
            }
            set {
                rawReadTemperature1_0 = DataLogRecord.SetLinear11S(value);
            }
        }

        /// <summary>
        /// Decodes the word at offset 19; the header holds two temperature-1 readings, at offsets
        /// 17 and 19.
        /// </summary>
        public double ReadTemperature1_1 {
            get {
                return DataLogRecord.GetLinear11S(rawReadTemperature1_1);
            }
            set {
                rawReadTemperature1_1 = DataLogRecord.SetLinear11S(value);
            }
        }

        public double MfrTemperature1Peak_0
        {
            get
            {
                return DataLogRecord.GetLinear11S(rawMfrTemperature1Peak_0);
            }
            set
            {
                rawMfrTemperature1Peak_0 = DataLogRecord.SetLinear11S(value);
            }
        }

        public double MfrTemperature1Peak_1
        {
            get
            {
                return DataLogRecord.GetLinear11S(rawMfrTemperature1Peak_1);
            }
            set
            {
                rawMfrTemperature1Peak_1 = DataLogRecord.SetLinear11S(value);
            }
        }

        /// <summary>
        /// Linear 11
        /// </summary>
        public double MfrTemperature2Peak {
            get {
                return DataLogRecord.GetLinear11S(rawMfrTemperature2Peak);
            }
            set {
                rawMfrTemperature2Peak = DataLogRecord.SetLinear11S(value);
            }
        }

        #endregion

        #region Raw Accessors and Mutators



        /// <summary>
        /// Raw Linear 16
        /// </summary>
        public ushort RawMfrVoutPeak {
            get {
                return rawMfrVoutPeak;
            }
            set {
                rawMfrVoutPeak = value;
            }
        }

        /// <summary>
        /// Raw Linear 11
        /// </summary>
        public ushort RawMfrIinChanPeak {
            get {
                return rawMfrIinChanPeak;
            }
            set {
                rawMfrIinChanPeak = value;
            }
        }

        /// <summary>
        /// Raw Linear 11
        /// </summary>
        public ushort RawMfrIoutPeak {
            get {
                return rawMfrIoutPeak;
            }
            set {
                rawMfrIoutPeak = value;
            }
        }

        /// <summary>
        /// Raw Linear 11
        /// </summary>
        public ushort RawMfrIinPeak {
            get {
                return rawMfrIinPeak;
            }
            set {
                rawMfrIinPeak = value;
            }
        }

        /// <summary>
        /// Raw Linear 11
        /// </summary>
        public ushort RawMfrVinPeak {
            get {
                return rawMfrVinPeak;
            }
            set {
                rawMfrVinPeak = value;
            }
        }

        /// <summary>
        /// Raw Linear 11
        /// </summary>
        public ushort RawReadTemperature10 {
            get {
                return rawReadTemperature1_0;
            }
            set {
                rawReadTemperature1_0 = value;
            }
        }

        public ushort RawReadTemperature11 {
            get {
                return rawReadTemperature1_1;
            }
            set {
                rawReadTemperature1_1 = value;
            }
        }

        /// <summary>
        /// Raw word of the second temperature peak field at offset 21, the same field
        /// MfrTemperature2Peak decodes.
        /// </summary>
        public ushort RawReadTemperature2
        {
            get
            {
                return rawMfrTemperature2Peak;
            }
            set
            {
                rawMfrTemperature2Peak = value;
            }
        }

        public ushort RawMfrTemperature1Peak0
        {
            get
            {
                return rawMfrTemperature1Peak_0;
            }
            set
            {
                rawMfrTemperature1Peak_0 = value;
            }
        }

        /// <summary>
        /// Raw Linear 11
        /// </summary>
        public ushort MfrTemperature1Peak1
        {
            // Returns the raw word at offset 25 without Linear11S conversion, while
            // MfrTemperature1Peak_1 decodes the same field.
            get
            {
                return rawMfrTemperature1Peak_1;
            }
            set
            {
                rawMfrTemperature1Peak_1 = value;
            }
        }

        #endregion
    }
}
