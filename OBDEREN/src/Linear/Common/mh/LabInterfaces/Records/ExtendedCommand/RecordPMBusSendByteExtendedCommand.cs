/*
 * Describes a PMBus extended send-byte record with a PEC request flag and no payload. The base is
 * given a payload length of 0, and the Payload property only checks that no data is supplied. The
 * constructor without a PEC argument forwards to the full one with false.
 */
namespace Linear.common.mh.LabInterfaces.Records.ExtendedCommand
{
	public class RecordPMBusSendByteExtendedCommand : RecordPMBusBaseExtendedCommand
	{
        /// <summary>
        /// Rebuilds the record from its bytes (header, address, command, PEC flag, payload).
        /// </summary>
        public RecordPMBusSendByteExtendedCommand(byte[] bytes)
            : base(bytes, 0, "PMBusSendByteExtendedCommand", RECORD_TYPE_PMBUS_EXTENDED_SEND_BYTE)
        {
            // A payload length of 0 is passed whatever the array size, and then the array goes to
            // the inherited Bytes property.
            Bytes = bytes;
        }

        public RecordPMBusSendByteExtendedCommand(int deviceAddress, ushort command, bool requestPec)
            : base(deviceAddress, command, requestPec, 0, "PMBusSendByteExtendedCommand", RECORD_TYPE_PMBUS_EXTENDED_SEND_BYTE)
        {
        }

        /// <summary>
        /// Without PEC.
        /// </summary>
        public RecordPMBusSendByteExtendedCommand(int deviceAddress, ushort command)
            : this(deviceAddress, command, false)
        {
        }

		protected override string RecordDataToString()
		{
			// Nothing is added to the base text, since there is no payload to show.
			return string.Format("{0}", base.RecordDataToString());
		}

		protected override byte[] Payload
		{
			get
			{
				// The missing payload is reported as null rather than as an empty array.
				return null;
			}
			set
			{
				// Null and an empty array are both accepted and nothing is stored. Any byte makes
				// it throw ApplicationException.
				if (value != null && 0 != value.Length)
				{
					throw new global::System.ApplicationException("Payload is specified when there should be none.");
				}
			}
		}
	}
}
