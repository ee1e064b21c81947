/*
 * Wraps a 16-bit event value as a record payload after the RecordHeader bytes, written and read
 * little-endian at offsets 4 and 5.
 */
using System;

namespace Linear.common.mh.LabInterfaces.Records
{
    public class RecordEvent : RecordHeader
    {
        private UInt16 eventValue;

        public RecordEvent(byte[] bytes) : base(6,24)
        {
            eventValue = (UInt16)((bytes[5] << 8) | bytes[4]);
        }

        public RecordEvent(ushort eventValue) : base(6,24)
        {
            this.eventValue = eventValue;
        }

        protected override string RecordDataToString()
        {
            return string.Format("Event: {0}", eventValue);
        }

        public override byte[] Bytes
        {
            get
            {
                // Each read copies the header into a new array, so changing the returned array
                // leaves this record unchanged.
                byte[] tempBytes = new byte[base.Bytes.Length + 2];
                Array.Copy(base.Bytes, tempBytes, base.Bytes.Length);

                tempBytes[4] = (byte)(eventValue & 0xFF);
                tempBytes[5] = (byte)((eventValue >> 8) & 0xFF);
                return tempBytes;
            }
            set
            {
                // The array needs at least six bytes, because offsets 4 and 5 are read here.
                base.Bytes = value;
                eventValue = (UInt16)((value[5] << 8) | value[4]);
            }
        }

        public ushort EventValue
        {
            get
            {
                return eventValue;
            }

            set
            {
                eventValue = value;
            }
        }
    }
}
