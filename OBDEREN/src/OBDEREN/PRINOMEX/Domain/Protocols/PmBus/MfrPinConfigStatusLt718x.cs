namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
	using System;


	/// <summary>
	/// Sub class to parse the bit values in register MFR_PIN_CONFIG_STATUS. 
	/// </summary>
	public class MfrPinConfigStatusLt718x
	{
		/// <summary>Flag enum for the bit values in register enum MFR_PIN_CONFIG_STATUS. 
		/// </summary>
		[Flags()]
		public enum eMfrPinConfigStatus
		{
			/// <summary>No bit set</summary>
			None = 0,

			/// <summary>SYNC_FREQ bit. (0x1 (a frequency of < 300kHz was detected on SYNC/PWM_CFG pin during boot))
			/// </summary>
			[OBDEREN.PRINOMEX.PropertyStuff.BooleanDescriptions("0x1 (a frequency of < 300kHz was detected on SYNC/PWM_CFG pin during boot)", "0x0 (OK)")]
			SYNC_FREQ = 0x80,

			/// <summary>SYNC_GROUND bit. (0x1 (SYNC/PWM_CFG pin was hard-tied to ground during boot and RCONFIGs are not set to ignore))
			/// </summary>
			[OBDEREN.PRINOMEX.PropertyStuff.BooleanDescriptions("0x1 (SYNC/PWM_CFG pin was hard-tied to ground during boot and RCONFIGs are not set to ignore)", "0x0 (OK)")]
			SYNC_GROUND = 0x40,

			/// <summary>VSENSE1N bit. (0x1 (VSENSE1N pin was open-circuit during boot))
			/// </summary>
			[OBDEREN.PRINOMEX.PropertyStuff.BooleanDescriptions("0x1 (VSENSE1N pin was open-circuit during boot)", "0x0 (OK)")]
			VSENSE1N = 0x20,

			/// <summary>VSENSE1P bit. (0x1 (VSENSE1P pin was open-circuit during boot))
			/// </summary>
			[OBDEREN.PRINOMEX.PropertyStuff.BooleanDescriptions("0x1 (VSENSE1P pin was open-circuit during boot)", "0x0 (OK)")]
			VSENSE1P = 0x10,

			/// <summary>VSENSE0N bit. (0x1 (VSENSE0N pin was open-circuit during boot))
			/// </summary>
			[OBDEREN.PRINOMEX.PropertyStuff.BooleanDescriptions("0x1 (VSENSE0N pin was open-circuit during boot)", "0x0 (OK)")]
			VSENSE0N = 0x08,

			/// <summary>VSENSE0P bit. (0x1 (VSENSE0P pin was open-circuit during boot))
			/// </summary>
			[OBDEREN.PRINOMEX.PropertyStuff.BooleanDescriptions("0x1 (VSENSE0P pin was open-circuit during boot)", "0x0 (OK)")]
			VSENSE0P = 0x04,

			/// <summary>CHANNEL1 bit. 
			/// (0x1 (Channel 1 is set for polyphase slave while internal compensation is selected))</summary>
			[OBDEREN.PRINOMEX.PropertyStuff.BooleanDescriptions("0x1 (Channel 1 is set for polyphase slave while internal compensation is selected)", "0x0 (OK)")]
			CHANNEL1 = 0x2,

			/// <summary>CHANNEL0 bit. 
			/// (0x1 (Channel 0 is set for polyphase slave while internal compensation is selected))</summary>
			[OBDEREN.PRINOMEX.PropertyStuff.BooleanDescriptions("0x1 (Channel 0 is set for polyphase slave while internal compensation is selected)", "0x0 (OK)")]
			CHANNEL0 = 0x1,
		}

		/// <summary>
		/// Raw register byte. It is set only by Create and never changes afterwards.
		/// </summary>
		eMfrPinConfigStatus mMfrPinConfigStatus;


		#region constructors
		/// <summary>
		/// The constructor is private, so instances come only from Create.
		/// </summary>
		MfrPinConfigStatusLt718x()
		{
		}

		#endregion

		#region Public properties to read the values

		/// <summary>
		/// Indexer property to read each setting i.e 'SYNC_FREQ' button on and off. 
		/// </summary>
		public bool SYNC_FREQ
		{
			get
			{
				return mBitsSet(eMfrPinConfigStatus.SYNC_FREQ);
			}
		}

		/// <summary>
		/// Indexer property to read each setting i.e 'SYNC_GROUND' button on and off. 
		/// </summary>
		public bool SYNC_GROUND
		{
			get
			{
				return mBitsSet(eMfrPinConfigStatus.SYNC_GROUND);
			}
		}

		/// <summary>
		/// Indexer property to read each setting i.e 'VSENSE1N' button on and off. 
		/// </summary>
		public bool VSENSE1N
		{
			get
			{
				return mBitsSet(eMfrPinConfigStatus.VSENSE1N);
			}
		}

		/// <summary>
		/// Indexer property to read each setting i.e 'VSENSE1P' button on and off. 
		/// </summary>
		public bool VSENSE1P
		{
			get
			{
				return mBitsSet(eMfrPinConfigStatus.VSENSE1P);
			}
		}

		/// <summary>
		/// Indexer property to read each setting i.e 'VSENSE0N' button on and off. 
		/// </summary>
		public bool VSENSE0N
		{
			get
			{
				return mBitsSet(eMfrPinConfigStatus.VSENSE0N);
			}
		}

		/// <summary>
		/// Indexer property to read each setting i.e 'VSENSE0P' button on and off. 
		/// </summary>
		public bool VSENSE0P
		{
			get
			{
				return mBitsSet(eMfrPinConfigStatus.VSENSE0P);
			}
		}

		/// <summary>
		/// Indexer property to read each setting i.e 'CHANNEL1' button on and off. 
		/// </summary>
		public bool CHANNEL1
		{
			get
			{
				return mBitsSet(eMfrPinConfigStatus.CHANNEL1);
			}
		}

		/// <summary>
		/// Indexer property to read each setting i.e 'CHANNEL0' button on and off. 
		/// </summary>
		public bool CHANNEL0
		{
			get
			{
				return mBitsSet(eMfrPinConfigStatus.CHANNEL0);
			}
		}

		/// <summary>
		/// Bool property to indicate if any of the faults are on.        
		/// </summary>
		public bool AnyFaults
		{
			get
			{
				// Every bit reads "0x0 (OK)" when clear, so any set bit counts as a fault. For
				// example, 0x04 (VSENSE0P) and 0x10 (VSENSE1P) both give true.
				return 0 != ((eMfrPinConfigStatus.SYNC_FREQ | eMfrPinConfigStatus.SYNC_GROUND | eMfrPinConfigStatus.VSENSE1N | eMfrPinConfigStatus.VSENSE1P | eMfrPinConfigStatus.VSENSE0N | eMfrPinConfigStatus.VSENSE0P | eMfrPinConfigStatus.CHANNEL1 | eMfrPinConfigStatus.CHANNEL0) & mMfrPinConfigStatus);
			}
		}

		/// <summary>
		/// Bool property to indicate if any of the warnings are on.        
		/// </summary>
		public bool AnyWarns
		{
			get
			{
				return 0 != ((byte)(0 & mMfrPinConfigStatus));
			}
		}
		#endregion

		#region public static creator for parsing the values
        public static MfrPinConfigStatusLt718x Create(byte b)
        {
            // The byte is stored unchanged. All eight bits have names, so every value from 0x00 to
            // 0xFF decodes fully.
            return new MfrPinConfigStatusLt718x { mMfrPinConfigStatus = (eMfrPinConfigStatus)b };
        }
		#endregion

		class DisplayStrings
		{
			public DisplayStrings() { }
		}

		#region Public method
		/// <summary>
		/// Get all the enabled flags as a string.        
		/// </summary>
		/// <returns>All the enabled flags as a string.</returns>
		public override string ToString()
		{
			// X2 always gives two digits here because the value is a single byte. For example,
			// 0x05 prints "0x05 (VSENSE0P, CHANNEL0)", and 0 prints "0x00 (None)".
			string s = string.Format("0x{0:X2} ({1})", (uint)mMfrPinConfigStatus, mMfrPinConfigStatus.ToString());
			return s;
		}
		#endregion

		/// <summary>
		/// Note: this is for kIgnoreExcelBecauseMany.
		/// </summary>
		/// <returns>The combined channel fault value.</returns>
		public eChannelFaults GetChannelFaults()
		{
			eChannelFaults ret = eChannelFaults.None;

			return ret;
		}

		#region private methods
        /// <summary>
        /// True only when every bit in the mask is set in the stored value.
        /// </summary>
        private bool mBitsSet(eMfrPinConfigStatus mask)
        { return (mask == (mask & mMfrPinConfigStatus)); }
		#endregion
	}
}
