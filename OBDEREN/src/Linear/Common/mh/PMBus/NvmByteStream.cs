using System;
namespace Linear.common.mh.PMBus
{
	/// <summary>
	/// A class that represents a byte stream created by a <c><see cref="LabInterfaces.Crc8Calculator"/></c> processed 
	/// array of <c><see cref="ushort"/></c>s that store NVM data from a chip.
	/// </summary>
    public class NvmByteStream 
    {
		#region Class Constructors
		/// <summary>
		/// <para>
		/// Class Constructor.
		/// </para>
		/// <para>
		/// Use this constructor when you have an array of <c><see cref="ushort"/></c>s that need to be converted to a 
		/// stream of raw bytes.
		/// </para>
		/// </summary>
		/// <param name="rawNvmWords">
		/// An array of <c><see cref="ushort"/></c>.
		/// </param>
		public NvmByteStream(ushort[] rawNvmWords)
		{
			// The setter runs here, so a null array or a length that is not a multiple of 16
			// throws, and every 16-word block must pass the CRC check before the object exists.
			this.RawNvmWords = rawNvmWords;
		}

		/// <summary>
		/// <para>
		/// Class Constructor.
		/// </para>
		/// <para>
		/// Use this constructor when you have an array of <c><see cref="byte"/></c>s that needs to be converted to an 
		/// array of <c><see cref="ushort"/></c>s.
		/// </para>
		/// </summary>
		/// <param name="dataBytes">
		/// An array of <c><see cref="byte"/></c>.
		/// </param>
		public NvmByteStream(byte[] dataBytes)
		{
			// The setter runs here, so a null array or a length that is not a multiple of 31
			// throws.
			this.DataBytes = dataBytes;
		}
		#endregion

		#region Public Properties
		/// <summary>
		/// <para>
		/// Gets or sets the contents of the array.
		/// </para>
		/// </summary>
		/// <value>
		/// The data to be set.
		/// </value>
		/// <exception cref="System.ArgumentNullException">
		/// The passed in value is <c>null</c>.
		/// </exception>
		/// <exception cref="System.ArgumentException">
		/// The length of the passed in array is not a multiple of 16.
		/// </exception>
		/// <exception cref="System.ApplicationException">
		/// The calculate CRC is not zero.
		/// </exception>
		public ushort[] RawNvmWords
		{
			get
			{
				LabInterfaces.Crc8Calculator crcCalculator = new LabInterfaces.Crc8Calculator();
				// Each block is 31 data bytes, so the division drops nothing. The setter only
				// accepts lengths that are multiples of 31. For example, 62 bytes make 2 blocks
				// and 32 words.
				int numGoodBlocks = this.dataBytes.Length / 31;
				ushort[] rawNvmWords = new ushort[numGoodBlocks * 16];
				for (int iCH = 0; iCH < numGoodBlocks; iCH++)
				{
					byte[] block = new byte[31];
					for (int iBY = 0; iBY < 31; iBY++)
					{
						block[iBY] = this.dataBytes[(iCH * 31) + iBY];
					}
					// The CRC covers only the 31 data bytes. It becomes the high byte of the
					// block's last word.
					byte crc = crcCalculator.Calculate(block);
					for (int iSH = 0; iSH < 15; iSH++)
					{
						// Words are little-endian: the even byte is the low half and the odd byte
						// the high half. The first 15 words use bytes 0 to 29.
						rawNvmWords[(iCH * 16) + iSH] = (ushort)((block[(iSH * 2)] & 0xFF) | ((block[(iSH * 2) + 1] & 0xFF) << 8));
					}
					// Word 15 packs the last data byte (low) with the CRC (high). This makes 16
					// words per 31-byte block.
					rawNvmWords[(iCH * 16) + 15] = (ushort)((block[30] & 0xFF) | ((crc & 0xFF) << 8));
				}

				return rawNvmWords;
			}
			set
			{
				LabInterfaces.Crc8Calculator crcCalculator = new LabInterfaces.Crc8Calculator();
				if (value == null)
				{
					throw new ArgumentNullException(nameof(value));
				}
				if (value.Length % 16 != 0)
				{
					throw new ArgumentException("The passed in array must be a multiple of 16 in length.");
				}

				int numBlocks = value.Length / 16;
				// This is the same as numBlocks * 31. For example, 32 words become 62 bytes.
				this.dataBytes = new byte[(value.Length / 16) * 31];
				for (int iCH = 0; iCH < numBlocks; iCH++)
				{
					// The block has 32 bytes, so the CRC stored in the high byte of word 15 is
					// included in the check. Only bytes 0 to 30 are kept below.
					byte[] block = new byte[32];
					for (int iBY = 0; iBY < 16; iBY++)
					{
						block[iBY * 2] = (byte)(value[(iCH * 16) + iBY] & 0xFF);
						block[(iBY * 2) + 1] = (byte)((value[(iCH * 16) + iBY] >> 8) & 0xFF);
					}
					// The check expects the calculator to return zero over a block that ends with
					// its own CRC. Any other result rejects the whole array.
					byte crc = crcCalculator.Calculate(block);
					if (crc != 0)
					{
						throw new ApplicationException(String.Format("Bad CRC in block number {0,3}", iCH));
					}
					// Byte 31, the CRC, is dropped. The getter recomputes it from the 31 data
					// bytes.
					for (int iBY = 0; iBY < 31; iBY++)
					{
						this.dataBytes[(iCH * 31) + iBY] = block[iBY];
					}
				}
			}
		}

		/// <summary>
		/// <para>
		/// Gets or sets the contents of the array.
		/// </para>
		/// </summary>
		/// <value>
		/// The data to be set.
		/// </value>
		/// <exception cref="System.ArgumentNullException">
		/// The passed in value is <c>null</c>.
		/// </exception>
		/// <exception cref="System.ApplicationException">
		/// The length of the passed in array is not a multiple of 31.
		/// </exception>
		public byte[] DataBytes
		{
			get
			{
				return this.dataBytes;
			}
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException(nameof(value));
				}
				// A partial block cannot be decoded into 16 words, so such arrays are rejected
				// outright.
				if (value.Length % 31 != 0)
				{
					throw new ApplicationException(
						  "Byte data must contain an exact number of 31 bytes.  Now attempting to use version using Word Data.");
				}

				this.dataBytes = value;
			}
		}
		#endregion

		#region Private Member Variables
		private byte[] dataBytes;
		#endregion
    }
}
