/*
 * Record class for the PMBusWriteEEData command, carrying fixed command-name and record-type
 * constants; its string form and payload both read back as null.
 */
using Linear.common.mh.LabInterfaces;
using Linear.common.mh.Core.Database;
using Linear.common.mh;

namespace Linear.common.mh.LabInterfaces.Records
{
    class RecordPMBusWriteEEData : RecordPMBusBase
    {
        static int _payloadLength;
        const string _commandName = "PMBusWriteEEData";
        const ushort _recordType = 0x1e;

        protected override string RecordDataToString()
        {
            return null;
        }

        protected override byte[] Payload
        {
            get
            {
                return null;
            }
            // The assigned value is discarded, so a later read still returns null.
            set
            {
                
            }
        }

    }
}
