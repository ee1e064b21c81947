using OBDEREN.PRINOMEX.PropertyStuff;
using System;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{

	/// <summary>
	/// PMBus 1.2 part II, p. 71, figure 18
	/// </summary>
	public class StatusWordHigh
	{
		/// <summary>
		/// Whole 16-bit word layout, used by the property-grid model; its low eight bits match
		/// eStatusByte and its high eight match eStatusWordHigh shifted left by 8.
		/// </summary>
		[Flags]
		public enum eStatusWord
		{
			VOUT = (1 << 15),
			IOUT_POUT = (1 << 14),
			INPUT = (1 << 13),
			MFR = (1 << 12),
			POWER_GOOD_NEGATED = (1 << 11),
			/// <summary>
			/// Describes the cleared state as "OK or Not Supported", since devices without fans
			/// also read zero here.
			/// </summary>
			[BooleanDescriptions("FANS", "OK or Not Supported")]
			FANS = (1 << 10),
			OTHER = (1 << 9),
			UNKNOWN = (1 << 8),
			//...................
			BUSY = (1 << 7),
			[BooleanColorsWarnWhenHi]
			OFF = (1 << 6),
			VOUT_OV = (1 << 5),
			IOUT_OC = (1 << 4),
			VIN_UV = (1 << 3),
			TEMPERATURE = (1 << 2),
			CML = (1 << 1),
			NONE_OF_THE_ABOVE = (1 << 0),
		}

		/// <summary>
		/// Same bits as the upper half of eStatusWord but shifted down to fit a single byte, e.g.
		/// VOUT is bit 15 in the word and bit 7 here.
		/// </summary>
		[Flags]
		public enum eStatusWordHigh
		{
			VOUT = (1 << 7), // an output voltage fault or warning has occurred (status_vout register)
			IOUT_POUT = (1 << 6), // an output current or output power fault or warning has occurred. (status_iout)
			INPUT = (1 << 5), // an input voltage, input current or input power fault or warning has occurred
			MFR = (1 << 4), // A manufacturer specific fault or warning has occurred (Status mfr_specific)
			POWER_GOOD_NEGATED = (1 << 3), // Power Not Good/Power Good Negated
			[BooleanDescriptions("FANS", "OK or Not Supported")]
			FANS = (1 << 2), // A Fan or airflow fault of warning has occurred (Status_fans)
			OTHER = (1 << 1), // A bit in STATUS_OTHER is set
			UNKNOWN = (1 << 0), // A fault has occurred that is not identified in this table
		}

		private eStatusWordHigh mStatusWordHigh;

		private StatusWordHigh()
		{
		}

		#region -- bitfields &c --
		public bool VOut => mBitsSet(eStatusWordHigh.VOUT);
		public bool IOutPOut => mBitsSet(eStatusWordHigh.IOUT_POUT);
		public bool Input => mBitsSet(eStatusWordHigh.INPUT);
		public bool Mfr => mBitsSet(eStatusWordHigh.MFR);
		/// <summary>
		/// Despite the name, true means the power-good-negated bit is set, that is, power is not
		/// good.
		/// </summary>
		public bool PowerGood => mBitsSet(eStatusWordHigh.POWER_GOOD_NEGATED);
		public bool Fans => mBitsSet(eStatusWordHigh.FANS);
		public bool Other => mBitsSet(eStatusWordHigh.OTHER);
		public bool Unknown => mBitsSet(eStatusWordHigh.UNKNOWN);

		/// <summary>
		/// The mask covers all eight bits, so any nonzero high byte counts as a fault.
		/// </summary>
		public bool AnyFaults => mAnyBitsSet(eStatusWordHigh.VOUT | eStatusWordHigh.IOUT_POUT	| eStatusWordHigh.INPUT	| eStatusWordHigh.MFR | eStatusWordHigh.POWER_GOOD_NEGATED	| eStatusWordHigh.FANS | eStatusWordHigh.OTHER	| eStatusWordHigh.UNKNOWN );
		#endregion

		public static StatusWordHigh Create(byte b)
		{
			// Expects only the high byte of the status word, already shifted down.
			return new StatusWordHigh { mStatusWordHigh = (eStatusWordHigh)b };
		}

		#region -- private stuff --
		private bool mBitsSet(eStatusWordHigh mask)
		{
			return (mStatusWordHigh & mask) == mask;
		}
		private bool mAnyBitsSet(eStatusWordHigh bitsToCheck)
		{
			return (mStatusWordHigh & bitsToCheck) != 0;
		}
		#endregion
	}
}
