/*
 * Holds an I2C address in its 8-bit bus form with the read/write bit clear, and derives the read,
 * write and 7-bit forms from it. Two instances are equal when their stored bytes match.
 */
using System;

namespace OBDEREN.PRINOMEX.Domain.Protocols.I2C
{
	[Serializable]
	public class I2CAddress
	{
		private byte mAddress;

		public I2CAddress(byte sevenBitAddress)
		{
			// The argument is taken already shifted, with bit 0 forced to zero; for example, 0x91
			// is stored as 0x90, whose SevenBitAddress is 0x48.
			if ((sevenBitAddress & 0x01) != 0)
			{
				string.Format("Error, 7-bit address passed to Shell.Domain.I2C.I2CAddress._Address must be 0!", sevenBitAddress);
				sevenBitAddress &= 0xFE;
			}

			mAddress = sevenBitAddress;
		}


		public byte AddressWithWriteBit
		{
			get { return (byte)(mAddress & ~0x01); }
		}

		public byte AddressWithReadBit
		{
			get { return (byte)(mAddress | 0x01); }
		}

		public byte SevenBitAddress
		{
			get { return (byte)(mAddress >> 1); }
			set { mAddress = (byte)(value << 1); }
		}

        public override int GetHashCode()
        {
            return mAddress.GetHashCode();
        }
        public override bool Equals(object obj)
        {
            I2CAddress other = obj as I2CAddress;

            return other != null && other.mAddress == this.mAddress;
        }

	}
}
