using System;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
	// This is the bit format for '0xD4' which used to be called MFR_TRACK_CFG. (for OBDEREN2974)
	// It was a byte, but now it's a word (two bytes), and the second byte as defined here has some features.
	[Flags]
	public enum e4Obderen2974MfrConfig3BitMask : int
	{
		/// <summary>
		/// Upper nibble (0x80..0x10) holds IOUT_UC responses, one bit per channel, channel 3
		/// highest; a value of 0x90 sets chan3 and chan0.
		/// </summary>
		[BooleanDescriptions ("0x1 (Pull AUXFAULTB Lo on IOUT_UC)",
			"0x0 (No Action on IOUT_UC)")]
		uc_fault_response_chan3 						= 0x80,
		[BooleanDescriptions ("0x1 (Pull AUXFAULTB Lo on IOUT_UC)",
			"0x0 (No Action on IOUT_UC)")]
		uc_fault_response_chan2 						= 0x40,
		[BooleanDescriptions ("0x1 (Pull AUXFAULTB Lo on IOUT_UC)",
			"0x0 (No Action on IOUT_UC)")]
		uc_fault_response_chan1 						= 0x20,
		[BooleanDescriptions ("0x1 (Pull AUXFAULTB Lo on IOUT_UC)",
			"0x0 (No Action on IOUT_UC)")]
		uc_fault_response_chan0 						= 0x10,

		/// <summary>
		/// Lower nibble (0x08..0x01) holds tracking enables, again channel 3 highest, so masks from
		/// the two nibbles never overlap.
		/// </summary>
		[BooleanDescriptions ("0x1 (Channel is a slave in a tracked power supply system)",
			"0x0 (Channel is NOT a slave in a tracked power supply system)")]
		track_en_chan3 									= 0x08,
		[BooleanDescriptions ("0x1 (Channel is a slave in a tracked power supply system)",
			"0x0 (Channel is NOT a slave in a tracked power supply system)")]
		track_en_chan2 									= 0x04,
		[BooleanDescriptions ("0x1 (Channel is a slave in a tracked power supply system)",
			"0x0 (Channel is NOT a slave in a tracked power supply system)")]
		track_en_chan1 									= 0x02,
		[BooleanDescriptions ("0x1 (Channel is a slave in a tracked power supply system)",
			"0x0 (Channel is NOT a slave in a tracked power supply system)")]
		track_en_chan0 									= 0x01,
	}
}
