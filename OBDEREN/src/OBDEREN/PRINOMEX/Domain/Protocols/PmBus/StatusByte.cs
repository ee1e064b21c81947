using OBDEREN.PRINOMEX.PropertyStuff;
using System;


namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{

	/// <summary>
	/// PMBus 1.2 part II, p. 72
	/// </summary>
	public class StatusByte
	{
		[Flags]
		public enum eStatusByte
		{
			/// <summary>
			/// BUSY is kept out of AnyFaults and reported through AnyWarns instead.
			/// </summary>
			BUSY = (1 << 7), // a speclal case --every bit except bit 7 could be suspect
			[BooleanColorsWarnWhenHi]
			OFF = (1 << 6), // This power supply unit is not currently providing power output
			VOUT_OV = (1 << 5), // output overvoltage fault--second from fastest protective function of power supply
			IOUT_OC = (1 << 4), //output overcurrent fault
			VIN_UV = (1 << 3), //inpot undervoltage fault --most precursory of power shutdown
			TEMPERATURE = (1 << 2), // power supply temp exceeds threshold
			CML = (1 << 1), // communications memory or logic fault (see status_cml register)
			NONE_OF_THE_ABOVE = (1 << 0), // a fault NOT listed above has occurred -- consult other bit-gdts
		}

		/// <summary>
		/// Hide ctor -- use factory
		/// </summary>
		private StatusByte()
		{
		}

		#region -- bitfields --
		public bool Busy => mBitsSet(eStatusByte.BUSY);
		public bool Off 
		{
			get => mBitsSet(eStatusByte.OFF); 
			// Lets callers force the OFF bit without touching the other bits.
			set
			{
				if (value) { mSetBit(eStatusByte.OFF); }
				else { mStatusByte &= ~eStatusByte.OFF; }
			}
		}
		
		public bool VOutOV => mBitsSet(eStatusByte.VOUT_OV);
		public bool IOutOc => mBitsSet(eStatusByte.IOUT_OC);
		public bool VInUV => mBitsSet(eStatusByte.VIN_UV);
		public bool Temperature => mBitsSet(eStatusByte.TEMPERATURE);
		public bool Cml => mBitsSet(eStatusByte.CML);
		public bool NoneOfTheAbove => mBitsSet(eStatusByte.NONE_OF_THE_ABOVE);


		// LT3074 report BUSY (correctly) although there are no faults, breaking all GUI logic
		public bool AnyFaults => mAnyBitsSet(
			  eStatusByte.VOUT_OV
			| eStatusByte.IOUT_OC
			| eStatusByte.VIN_UV
			| eStatusByte.TEMPERATURE
			| eStatusByte.CML
			| eStatusByte.NONE_OF_THE_ABOVE
			);

		// LT3074 state on power-up: every fault AND busy, making us think the part doesn't work.
		public bool AnyWarns => this.Busy;
		#endregion

		/// <summary>
		/// Create an instance
		/// </summary>
		/// <param name="b"></param>
		/// <returns></returns>
		public static StatusByte Create(byte b)
		{
			// Every byte is accepted; unused combinations stay as raw flag bits.
			return new StatusByte { mStatusByte = (eStatusByte)b };
		}

		#region -- private --
		private eStatusByte mStatusByte;

		private bool mBitsSet(eStatusByte mask)
		{
			// True only when all bits in the mask are set.
			return (mStatusByte & mask) == mask;
		}

		private void mSetBit(eStatusByte bitToSet)
		{
			mStatusByte |= bitToSet;
		}

		private bool mAnyBitsSet(eStatusByte bitsToCheck)
		{
			// True when at least one bit in the mask is set.
			return (mStatusByte & bitsToCheck) != 0;
		}

		#endregion
	}
}
