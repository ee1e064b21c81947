using System;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
	// This is the bit format for '0xD3' which used to be called MFR_IOUT_OC_FAULT_RESPONSE. (for OBDEREN2974)
	// It was a byte, but now it's a word (two bytes), and the second byte as defined here has some features.
	// The names indicate they are V and I
	[Flags]
	public enum eMfrConfig2BitMask : int
	{
		/// <summary>
		/// Upper nibble (0x80..0x10) is the IOUT_OC response per channel, channel 3 highest; e.g.
		/// 0x30 sets chan2 and chan1.
		/// </summary>
		[BooleanDescriptions ("0x1 (Pull AUXFAULTB Lo on IOUT_OC)",
			"0x0 (No Action on IOUT_OC)")]
		oc_fault_response_chan3 						= 0x80,
		[BooleanDescriptions ("0x1 (Pull AUXFAULTB Lo on IOUT_OC)",
			"0x0 (No Action on IOUT_OC)")]
		oc_fault_response_chan2 						= 0x40,
		[BooleanDescriptions ("0x1 (Pull AUXFAULTB Lo on IOUT_OC)",
			"0x0 (No Action on IOUT_OC)")]
		oc_fault_response_chan1 						= 0x20,
		[BooleanDescriptions ("0x1 (Pull AUXFAULTB Lo on IOUT_OC)",
			"0x0 (No Action on IOUT_OC)")]
		oc_fault_response_chan0 						= 0x10,
		/// <summary>
		/// Lower nibble (0x08..0x01) is the VOUT_OV response per channel, laid out like the upper
		/// nibble so chanN sits 4 bits below its OC bit.
		/// </summary>
		[BooleanDescriptions ("0x1 (Pull AUXFAULTB Lo on VOUT_OV)",
			"0x0 (No Action on VOUT_OV)")]
		ov_fault_response_chan3 						= 0x08,
		[BooleanDescriptions ("0x1 (Pull AUXFAULTB Lo on VOUT_OV)",
			"0x0 (No Action on VOUT_OV)")]
		ov_fault_response_chan2 						= 0x04,
		[BooleanDescriptions ("0x1 (Pull AUXFAULTB Lo on VOUT_OV)",
			"0x0 (No Action on VOUT_OV)")]
		ov_fault_response_chan1 						= 0x02,
		[BooleanDescriptions ("0x1 (Pull AUXFAULTB Lo on VOUT_OV)",
			"0x0 (No Action on VOUT_OV)")]
		ov_fault_response_chan0 						= 0x01,
	}
}
