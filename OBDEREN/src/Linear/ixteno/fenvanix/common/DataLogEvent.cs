/*
 * Holds one 20-byte sample copied out of a whole data-log byte array, and lets callers read and
 * edit it either as raw words or as decoded values. The constructor reads each field from a slot
 * picked by the event index, MyBytes writes the fields back in the same layout, and FormattedData
 * renders them as text. Conversions go through DataLogRecord helpers. The two output-voltage
 * readings use the parent record instance, so their decoded values depend on that record, while
 * the other readings use static helpers.
 */
using System;

using Linear.common.mh.LabInterfaces; // for IDataLogEntry
using System.Runtime.CompilerServices;

namespace Linear.ixteno.fenvanix.common
{
    /// <summary>
    /// Mirror of FENVANIX Datalog record (one chip sample).
    /// </summary>
    /// <remarks>Becareful when modifying this class to make sure the properties map into the right location of the 20 bytes within EventLog.Sample struct</remarks>
    public class DataLogEvent : IDataLogEntry
    {
        /// <summary>
        /// Size in bytes of an event when serialized, without the Vout2 ReadVout/StatusVout fields.
        /// </summary>
        public const int MyLength = 20;

        #region construction

        /// <summary>
        /// Used by the Vout conversions and by FormattedData to obtain its format strings.
        /// </summary>
        readonly DataLogRecord parent;
        /// <summary>
        /// Index from 0 to 5, used both to locate the slot and to label the formatted line.
        /// </summary>
        readonly int nthEvent;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal DataLogEvent(DataLogRecord parent, byte[] entireDataLog, int nthEvent)
        {
            // Only indices 0 through 5 pass these checks, which keeps the slots within bytes 27
            // through 146 of the log.
            if (nthEvent < 0)
                throw new ArgumentOutOfRangeException("nthEvent", "can't be neg");
            if (nthEvent >= 6)
                throw new ArgumentOutOfRangeException("nthEvent", "can't be g.t. EventLog.MaxEvents");
            this.parent = parent;
            this.nthEvent = nthEvent;
            // Example: nthEvent 2 gives baseIndex 2 * 20 + 27 = 67, so this sample occupies bytes
            // 67 through 86.
            int baseIndex = nthEvent * MyLength + 27; // 27 is offset into EventLog structure where the Sample structure array begins
            // The six readings sit two bytes apart at relative offsets 0 through 10, each turned
            // into a ushort by FromPosition.
            readVout0 = DataLogRecord.FromPosition(entireDataLog, baseIndex + 0);
            readVout1 = DataLogRecord.FromPosition(entireDataLog, baseIndex + 2);
            readIout0 = DataLogRecord.FromPosition(entireDataLog, baseIndex + 4);
            readIout1 = DataLogRecord.FromPosition(entireDataLog, baseIndex + 6);
            readVin = DataLogRecord.FromPosition(entireDataLog, baseIndex + 8);
            readIin = DataLogRecord.FromPosition(entireDataLog, baseIndex + 10);

            // The rest of the 20 bytes holds two single status bytes at 12 and 13, two status
            // words at 14 and 16, and two manufacturer bytes at 18 and 19.
            statusVout0 = entireDataLog[baseIndex + 12];
            statusVout1 = entireDataLog[baseIndex + 13];
            statusWord0 = DataLogRecord.FromPosition(entireDataLog, baseIndex + 14);
            statusWord1 = DataLogRecord.FromPosition(entireDataLog, baseIndex + 16);
            statusMfrSpecific0 = entireDataLog[baseIndex + 18];
            statusMfrSpecific1 = entireDataLog[baseIndex + 19];
        }
        #endregion

        /// <summary>
        /// Creates a serialized copy of this instance.
        /// </summary>
        public byte[] MyBytes
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
               // Each field goes to the same relative offset the constructor reads from, so any
               // change to the layout must be made in both places.
               byte[] dest = new byte[DataLogEvent.MyLength];

                // Only the first sizeof(ushort) = 2 bytes of each ToBytes result are copied into
                // the slot.
                Array.Copy(DataLogRecord.ToBytes(readVout0), 0, dest, 0, sizeof(ushort));
                Array.Copy(DataLogRecord.ToBytes(readVout1), 0, dest, 2, sizeof(ushort));
                Array.Copy(DataLogRecord.ToBytes(readIout0), 0, dest, 4, sizeof(ushort));
                Array.Copy(DataLogRecord.ToBytes(readIout1), 0, dest, 6, sizeof(ushort));
                Array.Copy(DataLogRecord.ToBytes(readVin), 0, dest, 8, sizeof(ushort));
                Array.Copy(DataLogRecord.ToBytes(readIin), 0, dest, 10, sizeof(ushort));

                dest[12 + 0] = this.statusVout0;
                dest[12 + 1] = this.statusVout1;
                Array.Copy(DataLogRecord.ToBytes(statusWord0), 0, dest, 14, sizeof(ushort));
                Array.Copy(DataLogRecord.ToBytes(statusWord1), 0, dest, 16, sizeof(ushort));
                dest[18 + 0] = this.statusMfrSpecific0;
                dest[18 + 1] = this.statusMfrSpecific1;

                return dest;
            }
        }

        /// <summary>
        /// Textural list of each property of this instance, one property per line.
        /// </summary>
        public string[] FormattedData
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The array has a single element, and every field is appended to that one
                // comma-separated string.
                string[] formatted = new string[1];
                formatted[0] = string.Format("Event {0}", nthEvent);


                // linear16 fmt
                string fmtlin16 = DataLogRecord.CreateTwoFormatters(parent.FormatLinear16); // need string of ({0}{1} to handle Null)
                // The format string is built from the parent's linear16 setting and receives the
                // two decoded output voltages.
                formatted[0] += string.Format(fmtlin16, ReadVout0, ReadVout1);


                formatted[0] += ",";
                // One linear11 format string is reused for both current readings and for the input
                // voltage and current pair.
                string fmtlin11 = DataLogRecord.CreateTwoFormatters(parent.FormatLinear11S);
                formatted[0] += string.Format(fmtlin11, ReadIout0, ReadIout1);

                formatted[0] += ",";
                // Input voltage and current are formatted with the same two-value linear11 string
                // as the output currents.
                formatted[0] += string.Format(fmtlin11, ReadVin, ReadIin);


                // char fmt
                formatted[0] += string.Format(", {0:X2},{1:X2}", statusVout0, statusVout1);


                // short fmt
                formatted[0] += string.Format(", {0:X4},{1:X4}", statusWord0, statusWord1);

                // char fmt
                formatted[0] += string.Format(", {0:X2},{1:X2}", statusMfrSpecific0, statusMfrSpecific1);

                // The finished string holds the event label, the six decoded readings and the six
                // status fields in hex, using two digits for bytes and four for words.
                return formatted;
            }
        }

        /// <summary>
        /// The setter keeps only the ushort that SetLinear16 produces, and the getter decodes the
        /// stored word again on every read through the parent's conversion.
        /// </summary>
        public double ReadVout0
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return parent.GetLinear16(readVout0); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { readVout0 = parent.SetLinear16(value); }
        }

        public double ReadVout1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return parent.GetLinear16(readVout1); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { readVout1 = parent.SetLinear16(value); }
        }


        /// <summary>
        /// These readings use the static linear11 conversion, so unlike the Vout pair they do not
        /// depend on the parent record.
        /// </summary>
        public double ReadIout0
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DataLogRecord.GetLinear11S(readIout0); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { readIout0 = DataLogRecord.SetLinear11S(value); }
        }

        public double ReadIout1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DataLogRecord.GetLinear11S(readIout1); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { readIout1 = DataLogRecord.SetLinear11S(value); }
        }

        public double ReadVin
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DataLogRecord.GetLinear11S(readVin); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { readVin = DataLogRecord.SetLinear11S(value); }
        }

        public double ReadIin
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DataLogRecord.GetLinear11S(readIin); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { readIin = DataLogRecord.SetLinear11S(value); }
        }

        /// <summary>
        /// Raw accessors skip conversion. A value written here is what MyBytes serializes and what
        /// the matching decoded property reads back.
        /// </summary>
        public ushort RawReadVout0
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return readVout0; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { readVout0 = value; }
        }

        public ushort RawReadVout1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return readVout1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { readVout1 = value; }
        }


        public ushort RawReadIout0
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return readIout0; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { readIout0 = value; }
        }

        public ushort RawReadIout1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return readIout1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { readIout1 = value; }
        }

        public ushort RawReadVin
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return readVin; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { readVin = value; }
        }

        public ushort RawReadIin
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return readIin; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { readIin = value; }
        }

        /// <summary>
        /// Status fields have no conversion and are stored and serialized exactly as given.
        /// </summary>
        public byte StatusVout0
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return statusVout0; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { statusVout0 = value; }
        }

        public byte StatusVout1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return statusVout1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { statusVout1 = value; }
        }



        public ushort StatusWord0
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return statusWord0; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { statusWord0 = value; }
        }
        public ushort StatusWord1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return statusWord1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { statusWord1 = value; }
        }

        public byte StatusMfrSpecific0
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return statusMfrSpecific0; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { statusMfrSpecific0 = value; }
        }
        public byte StatusMfrSpecific1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return statusMfrSpecific1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { statusMfrSpecific1 = value; }
        }

        #region private

        /// <summary>
        /// Only these twelve fields are serialized, so parent and nthEvent never appear in MyBytes.
        /// </summary>
        private ushort readVout0;
        private ushort readVout1;
        private ushort readIout0;
        private ushort readIout1;
        private ushort readVin;
        private ushort readIin;

        private byte statusVout0;
        private byte statusVout1;

        private ushort statusWord0;
        private ushort statusWord1;

        private byte statusMfrSpecific0;
        private byte statusMfrSpecific1;
        #endregion
    }
}
