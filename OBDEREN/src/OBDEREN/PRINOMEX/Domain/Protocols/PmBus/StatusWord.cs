/*
 * Splits a 16-bit status word into a low-byte StatusByte and a high-byte StatusWordHigh inside
 * Create, then forwards each flag property to the right half. The raw word is kept only for
 * ToString. AnyFaults combines both halves, while AnyWarns comes from the low byte alone.
 */
using OBDEREN.PRINOMEX.PropertyStuff;
using System.Collections.Generic;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
	/// <summary>
	/// PMBus 1.2 part II, p. 71, figure 18
	/// </summary>
	public class StatusWord
	{
		private StatusByte mStatusByte;
		private StatusWordHigh mStatusWordHigh;

		private StatusWord()
		{
		}

		#region -- bitfields &c --
		#region -- high byte --
		public bool VOut => mStatusWordHigh.VOut;
		public bool IOutPOut => mStatusWordHigh.IOutPOut;
		public bool Input => mStatusWordHigh.Input;
		public bool Mfr => mStatusWordHigh.Mfr;
		/// <summary>
		/// StatusWordHigh.PowerGood tests the POWER_GOOD_NEGATED bit, so true here means power is
		/// not good.
		/// </summary>
		public bool PowerNotGood => mStatusWordHigh.PowerGood;
		public bool Fans => mStatusWordHigh.Fans;
		public bool Other => mStatusWordHigh.Other;
		public bool Unknown => mStatusWordHigh.Unknown;
		#endregion

		#region -- low byte --
		public bool Busy => mStatusByte.Busy;
		/// <summary>
		/// Setting Off changes only the low-byte object; _wordVal keeps the value passed to Create.
		/// </summary>
		public bool Off { get => mStatusByte.Off; set => mStatusByte.Off = value; }
		public bool VOutOV => mStatusByte.VOutOV;
		public bool IOutOc => mStatusByte.IOutOc;
		public bool VInUV => mStatusByte.VInUV;
		public bool Temperature => mStatusByte.Temperature;
		public bool Cml => mStatusByte.Cml;
		public bool NoneOfTheAbove => mStatusByte.NoneOfTheAbove;
		#endregion

		/// <summary>
		/// Get ANY bits.
		/// </summary>
		public bool AnyFaults => mStatusByte.AnyFaults || mStatusWordHigh.AnyFaults;
		/// <summary>
		/// Only the low byte's BUSY bit counts; the high byte adds no warnings.
		/// </summary>
		public bool AnyWarns => mStatusByte.AnyWarns;
		#endregion

		public override string ToString()
		{
			List<string> collateOnBits = new List<string>();
			// A zero word gives "Raw value=0; bits/values: (.none)". Otherwise high-byte names
			// come first, then low-byte names. For example, 0x0840 gives "Raw value=2112;
			// bits/values: POWER_GOOD#, OFF".
			if (this._wordVal == 0) { collateOnBits.Add("(.none)"); }
			else
			{
				if (VOut) { collateOnBits.Add("VOUT"); }
				if (IOutPOut) { collateOnBits.Add("IOUT/POUT"); }
				if (Input) { collateOnBits.Add("INPUT"); }
				if (Mfr) { collateOnBits.Add("MFR"); }
				if (PowerNotGood) { collateOnBits.Add("POWER_GOOD#"); }
				if (Fans) { collateOnBits.Add("FANS"); }
				if (Other) { collateOnBits.Add("OTHER"); }
				if (Unknown) { collateOnBits.Add("UNKNOWN"); }

				if (Busy) { collateOnBits.Add("BUSY"); }
				if (Off) { collateOnBits.Add("OFF"); }
				if (VOutOV) { collateOnBits.Add("VOUT_OV"); }
				if (IOutOc) { collateOnBits.Add("IOUT_OC"); }
				if (VInUV) { collateOnBits.Add("VIN_UV"); }
				if (Temperature) { collateOnBits.Add("TEMPERATURE"); }
				if (Cml) { collateOnBits.Add("CML"); }
				if (NoneOfTheAbove) { collateOnBits.Add("NONE_OF_THE_ABOVE"); }
			}

			return $"Raw value={_wordVal}; bits/values: " + string.Join(", ", collateOnBits);
		}

		public static StatusWord Create(ushort word)
		{
			// The mask with 0xff keeps the low byte and the shift by 8 keeps the high byte. For
			// example, 0x8004 gives low byte 0x04 (TEMPERATURE) and high byte 0x80 (VOUT).
			return new StatusWord { mStatusByte = StatusByte.Create((byte)(word & 0xff)), mStatusWordHigh = StatusWordHigh.Create((byte)(word >> 8)), _wordVal = word };
		}

		#region -- private --
		private ushort _wordVal; // so we can output a friendlier message to the user
		#endregion
	}
}
