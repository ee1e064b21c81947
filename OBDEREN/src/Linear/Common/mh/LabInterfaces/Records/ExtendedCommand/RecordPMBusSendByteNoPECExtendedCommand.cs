/*
 * Describes a PMBus extended send-byte record with no PEC flag and no payload. The base is given a
 * payload length of 0, and the Payload property only guards against data being supplied.
 */
namespace Linear.common.mh.LabInterfaces.Records.ExtendedCommand
{
	public class RecordPMBusSendByteNoPECExtendedCommand : RecordPMBusBaseNoPECExtendedCommand
	{
        /// <summary>
        /// Rebuilds the record from its bytes (header, address, command, payload).
        /// </summary>
        public RecordPMBusSendByteNoPECExtendedCommand(byte[] bytes)
            : base(bytes, 0, "PMBusSendByteNoPECExtendedCommand", RECORD_TYPE_PMBUS_EXTENDED_SEND_BYTE_NOPEC)
        {
            // A payload length of 0 is passed regardless of the array size, and then the array
            // goes to the inherited Bytes property.
            Bytes = bytes;
        }

        public RecordPMBusSendByteNoPECExtendedCommand(int deviceAddress, ushort command)
            : base(deviceAddress, command, 0, "PMBusSendByteNoPECExtendedCommand", RECORD_TYPE_PMBUS_EXTENDED_SEND_BYTE_NOPEC)
        {
        }

		protected override string RecordDataToString()
		{
			return string.Format("{0}", base.RecordDataToString());
		}

		protected override byte[] Payload
		{
			get
			{
				// The missing payload is reported as null.
				return null;
			}
			set
			{
				// Null or an empty array passes with nothing stored. Any data throws
				// ApplicationException.
				if (value != null && 0 != value.Length)
				{
					throw new global::System.ApplicationException("Payload is specified when there should be none.");
				}
			}
		}
	}
}
