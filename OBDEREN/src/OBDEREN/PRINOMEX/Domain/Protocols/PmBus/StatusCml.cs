/*
 * Decodes the one-byte CML status register into boolean properties, each testing one bit of a
 * private field that only Create sets, since the constructor is private. GetChannelFaults turns
 * the set bits into eChannelFaults values, and ToString reports the raw number with the flag
 * names.
 */
using OBDEREN.PRINOMEX.PropertyStuff;
using System;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{

	/// <summary>
	/// PMBus 1.2 pg 72. "This field returns communications, command, data, or
	/// packet errors."
	/// </summary>
	public class StatusCml
	{
		private StatusCml()
		{
		}

		#region -- bitfields &c --
		public bool InvalidOrUnsupportedCommandReceived => mBitsSet(eStatusCml.INVALID_OR_UNSUPPORTED_COMMAND);
		public bool InvalidOrUnsupportedDataReceived => mBitsSet(eStatusCml.INVALID_OR_UNSUPPORTED_DATA);
		public bool PacketErrorCheckFailed => mBitsSet(eStatusCml.PEC_FAILED);
		public bool MemoryFaultDetected => mBitsSet(eStatusCml.MEMORY_FAULT);
		public bool ProcessorFaultDetected => mBitsSet(eStatusCml.PROCESSOR_FAULT);
		/// <summary>
		/// Reserved is bit 2.
		/// </summary>
		public bool Reserved => mBitsSet(eStatusCml.Reserved);
		public bool OtherCommFault => mBitsSet(eStatusCml.OTHER_COM_FAULT);
		public bool OtherMemoryOrLogicFault => mBitsSet(eStatusCml.OTHER_UNKNOWN_FAULT);
		/// <summary>
		/// Counts every nonzero bit, Reserved included. For example, a byte of 0x04 makes AnyFaults
		/// true while GetChannelFaults returns None.
		/// </summary>
		public bool AnyFaults => (uint)mStatusCml != 0;
		/// <summary>
		/// No byte value ever yields a warning.
		/// </summary>
		public bool AnyWarns => false;
		#endregion

		public static StatusCml Create(byte b)
		{
			// All eight bits are defined, so every byte value maps to a valid flag combination.
			return new StatusCml { mStatusCml = (eStatusCml)b };
		}

		public override string ToString()
		{
			// Flags formatting gives the names of the set bits. For example, 0x20 gives "CML
			// bitfield: (32) PEC_FAILED" and 0 gives "(0) None", because None is defined as zero.
			return $"CML bitfield: ({(uint)mStatusCml}) {mStatusCml.ToString()}";
		}

		/// <summary>
		/// Seven bits are mapped; the Reserved bit has no eChannelFaults counterpart and is
		/// dropped.
		/// </summary>
		public eChannelFaults GetChannelFaults()
		{
			eChannelFaults ret = eChannelFaults.None;
			if (InvalidOrUnsupportedCommandReceived) { ret |= eChannelFaults.CML_INVALID_COMMAND; }
			if (InvalidOrUnsupportedDataReceived) { ret |= eChannelFaults.CML_INVALID_DATA; }
			if (MemoryFaultDetected) { ret |= eChannelFaults.CML_MEMORY_FAULT; }
			if (OtherCommFault) { ret |= eChannelFaults.CML_OTHER_COM_FAULT; }
			if (OtherMemoryOrLogicFault) { ret |= eChannelFaults.CML_OTHER_MEMORY_LOGIC_FAULT; }
			if (PacketErrorCheckFailed) { ret |= eChannelFaults.CML_PEC_FAILED; }
			if (ProcessorFaultDetected) { ret |= eChannelFaults.CML_PROCESSOR_FAULT; }
			return ret;
		}

		#region -- private stuff --
		private eStatusCml mStatusCml;

		/// <summary>
		/// Table 17 in pmbus 1.2
		/// </summary>
		[Flags]
		public enum eStatusCml
		{
			INVALID_OR_UNSUPPORTED_COMMAND = (1 << 7),
			INVALID_OR_UNSUPPORTED_DATA = (1 << 6),
			PEC_FAILED = (1 << 5), // packet error check
			MEMORY_FAULT = (1 << 4),
			PROCESSOR_FAULT = (1 << 3),
			Reserved = (1 << 2),
			OTHER_COM_FAULT = (1 << 1),
			OTHER_UNKNOWN_FAULT = (1 << 0),
			None = 0,
		}

		/// <summary>
		/// The mask must be fully set; with the single-bit masks used here, that means the bit is
		/// on.
		/// </summary>
		private bool mBitsSet(eStatusCml mask)
		{
			return (mStatusCml & mask) == mask;
		}

		#endregion
	}
}
