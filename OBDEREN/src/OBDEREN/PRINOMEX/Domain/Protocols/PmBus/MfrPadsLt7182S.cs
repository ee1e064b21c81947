namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
	using System;

	/// <summary>
	/// Sub class to parse the bit values in register MFR_PADS. 
	/// </summary>
	public class MfrPadsLt7182S
	{
		/// <summary>Flag enum for the bit values in register enum MFR_PADS. 
		/// </summary>
		[Flags()]
		public enum eMfrPads
		{
			/// <summary>Default value 0</summary>
			None = 0,

			/// <summary>ITH1 bit. (0x1 (ITH1 tied high externally – internal compensation))
			/// </summary>
			[OBDEREN.PRINOMEX.PropertyStuff.BooleanDescriptions("0x1 (ITH1 tied high externally – internal compensation)", "0x0 (ITH1 NOT tied high externally – external compensation)")]
			ITH1 = 0x8000,

			/// <summary>ITH0 bit. (0x1 (ITH0 tied high externally – internal compensation))
			/// </summary>
			[OBDEREN.PRINOMEX.PropertyStuff.BooleanDescriptions("0x1 (ITH0 tied high externally – internal compensation)", "0x0 (ITH0 NOT tied high externally – external compensation)")]
			ITH0 = 0x4000,

			/// <summary>SYNC_CLOCK bit. (0x1 (Sync input clock is active))
			/// </summary>
			[OBDEREN.PRINOMEX.PropertyStuff.BooleanDescriptions("0x1 (Sync input clock is active)", "0x0 (Sync input clock is NOT active)")]
			SYNC_CLOCK = 0x2000,

			/// <summary>WP bit. (0x1 (WP is currently HI))
			/// </summary>
			[OBDEREN.PRINOMEX.PropertyStuff.BooleanDescriptions("0x1 (WP is currently HI)", "0x0 (WP is currently LO)")]
			WP = 0x1000,

			/// <summary>SET_PGOOD1_NG bit. (0x1 (Chip is driving PGOOD1 lo))
			/// </summary>
			[OBDEREN.PRINOMEX.PropertyStuff.BooleanDescriptions("0x1 (Chip is driving PGOOD1 lo)", "0x0 (Chip is NOT driving PGOOD1 lo)")]
			SET_PGOOD1_NG = 0x800,

			/// <summary>SET_PGOOD0_NG bit. (0x1 (Chip is driving PGOOD0 lo))
			/// </summary>
			[OBDEREN.PRINOMEX.PropertyStuff.BooleanDescriptions("0x1 (Chip is driving PGOOD0 lo)", "0x0 (Chip is NOT driving PGOOD0 lo)")]
			SET_PGOOD0_NG = 0x400,

			/// <summary>PGOOD1 bit. (0x1 (PGOOD1 is currently HI))
			/// </summary>
			[OBDEREN.PRINOMEX.PropertyStuff.BooleanDescriptions("0x1 (PGOOD1 is currently HI)", "0x0 (PGOOD1 is currently LO)")]
			PGOOD1 = 0x200,

			/// <summary>PGOOD0 bit. (0x1 (PGOOD0 is currently HI))
			/// </summary>
			[OBDEREN.PRINOMEX.PropertyStuff.BooleanDescriptions("0x1 (PGOOD0 is currently HI)", "0x0 (PGOOD0 is currently LO)")]
			PGOOD0 = 0x100,

			/// <summary>SET_RUN1_NG bit. (0x1 (Chip is driving RUN1 lo))
			/// </summary>
			[OBDEREN.PRINOMEX.PropertyStuff.BooleanDescriptions("0x1 (Chip is driving RUN1 lo)", "0x0 (Chip is NOT driving RUN1 lo)")]
			SET_RUN1_NG = 0x80,

			/// <summary>SET_RUN0_NG bit. (0x1 (Chip is driving RUN0 lo))
			/// </summary>
			[OBDEREN.PRINOMEX.PropertyStuff.BooleanDescriptions("0x1 (Chip is driving RUN0 lo)", "0x0 (Chip is NOT driving RUN0 lo)")]
			SET_RUN0_NG = 0x40,

			/// <summary>RUN1 bit. (0x1 (RUN1 is currently HI))
			/// </summary>
			[OBDEREN.PRINOMEX.PropertyStuff.BooleanDescriptions("0x1 (RUN1 is currently HI)", "0x0 (RUN1 is currently LO)")]
			RUN1 = 0x20,

			/// <summary>RUN0 bit. (0x1 (RUN0 is currently HI))
			/// </summary>
			[OBDEREN.PRINOMEX.PropertyStuff.BooleanDescriptions("0x1 (RUN0 is currently HI)", "0x0 (RUN0 is currently LO)")]
			RUN0 = 0x10,

			/// <summary>SET_FAULT1_NG bit. (0x1 (Chip is driving FAULT1 lo))
			/// </summary>
			[OBDEREN.PRINOMEX.PropertyStuff.BooleanDescriptions("0x1 (Chip is driving FAULT1 lo)", "0x0 (Chip is NOT driving /FAULT1 lo)")]
			SET_FAULT1_NG = 0x8,

			/// <summary>SET_FAULT0_NG bit. (0x1 (Chip is driving FAULT0 lo))
			/// </summary>
			[OBDEREN.PRINOMEX.PropertyStuff.BooleanDescriptions("0x1 (Chip is driving FAULT0 lo)", "0x0 (Chip is NOT driving FAULT0 lo)")]
			SET_FAULT0_NG = 0x4,

			/// <summary>FAULT1 bit. (0x1 (FAULT1 is currently HI))
			/// </summary>
			[OBDEREN.PRINOMEX.PropertyStuff.BooleanDescriptions("0x1 (FAULT1 is currently HI)", "0x0 (FAULT1 is currently LO)")]
			FAULT1 = 0x2,

			/// <summary>FAULT0 bit. (0x1 (FAULT0 is currently HI))
			/// </summary>
			[OBDEREN.PRINOMEX.PropertyStuff.BooleanDescriptions("0x1 (FAULT0 is currently HI)", "0x0 (FAULT0 is currently LO)")]
			FAULT0 = 0x1,
		}

		/// <summary>
		/// Raw register value as read from the device. It is set only by Create and never changes
		/// afterwards, so every property below reads a fixed snapshot.
		/// </summary>
		eMfrPads mMfrPads;

		#region constructors
		/// <summary>
		/// The constructor is private, so Create is the only way to build an instance and the value
		/// is always set from a register read.
		/// </summary>
		MfrPadsLt7182S()
		{
		}

		#endregion

		#region Public properties to read the values
		/// <summary>
		/// Indexer property to read each setting i.e 'ITH1' button on and off. 
		/// </summary>
		public bool ITH1
		{
			get
			{
				// Each property tests a single bit through mBitsSet. For example, with 0x8001
				// stored, ITH1 and FAULT0 are true and every other property is false.
				return mBitsSet(eMfrPads.ITH1);
			}
		}

		/// <summary>
		/// Indexer property to read each setting i.e 'ITH0' button on and off. 
		/// </summary>
		public bool ITH0
		{
			get
			{
				return mBitsSet(eMfrPads.ITH0);
			}
		}

		/// <summary>
		/// Indexer property to read each setting i.e 'SYNC_CLOCK' button on and off. 
		/// </summary>
		public bool SYNC_CLOCK
		{
			get
			{
				return mBitsSet(eMfrPads.SYNC_CLOCK);
			}
		}

		/// <summary>
		/// Indexer property to read each setting i.e 'WP' button on and off. 
		/// </summary>
		public bool WP
		{
			get
			{
				return mBitsSet(eMfrPads.WP);
			}
		}

		/// <summary>
		/// Indexer property to read each setting i.e 'SET_PGOOD1_NG' button on and off. 
		/// </summary>
		public bool SET_PGOOD1_NG
		{
			get
			{
				return mBitsSet(eMfrPads.SET_PGOOD1_NG);
			}
		}

		/// <summary>
		/// Indexer property to read each setting i.e 'SET_PGOOD0_NG' button on and off. 
		/// </summary>
		public bool SET_PGOOD0_NG
		{
			get
			{
				return mBitsSet(eMfrPads.SET_PGOOD0_NG);
			}
		}

		/// <summary>
		/// Indexer property to read each setting i.e 'PGOOD1' button on and off. 
		/// </summary>
		public bool PGOOD1
		{
			get
			{
				return mBitsSet(eMfrPads.PGOOD1);
			}
		}

		/// <summary>
		/// Indexer property to read each setting i.e 'PGOOD0' button on and off. 
		/// </summary>
		public bool PGOOD0
		{
			get
			{
				return mBitsSet(eMfrPads.PGOOD0);
			}
		}

		/// <summary>
		/// Indexer property to read each setting i.e 'SET_RUN1_NG' button on and off. 
		/// </summary>
		public bool SET_RUN1_NG
		{
			get
			{
				return mBitsSet(eMfrPads.SET_RUN1_NG);
			}
		}

		/// <summary>
		/// Indexer property to read each setting i.e 'SET_RUN0_NG' button on and off. 
		/// </summary>
		public bool SET_RUN0_NG
		{
			get
			{
				return mBitsSet(eMfrPads.SET_RUN0_NG);
			}
		}

		/// <summary>
		/// Indexer property to read each setting i.e 'RUN1' button on and off. 
		/// </summary>
		public bool RUN1
		{
			get
			{
				return mBitsSet(eMfrPads.RUN1);
			}
		}

		/// <summary>
		/// Indexer property to read each setting i.e 'RUN0' button on and off. 
		/// </summary>
		public bool RUN0
		{
			get
			{
				return mBitsSet(eMfrPads.RUN0);
			}
		}

		/// <summary>
		/// Indexer property to read each setting i.e 'SET_FAULT1_NG' button on and off. 
		/// </summary>
		public bool SET_FAULT1_NG
		{
			get
			{
				return mBitsSet(eMfrPads.SET_FAULT1_NG);
			}
		}

		/// <summary>
		/// Indexer property to read each setting i.e 'SET_FAULT0_NG' button on and off. 
		/// </summary>
		public bool SET_FAULT0_NG
		{
			get
			{
				return mBitsSet(eMfrPads.SET_FAULT0_NG);
			}
		}

		/// <summary>
		/// Indexer property to read each setting i.e 'FAULT1' button on and off. 
		/// </summary>
		public bool FAULT1
		{
			get
			{
				return mBitsSet(eMfrPads.FAULT1);
			}
		}

		/// <summary>
		/// Indexer property to read each setting i.e 'FAULT0' button on and off. 
		/// </summary>
		public bool FAULT0
		{
			get
			{
				return mBitsSet(eMfrPads.FAULT0);
			}
		}

		/// <summary>
		/// Bool property to indicate if any of the faults are on.        
		/// </summary>
		public bool AnyFaults
		{
			get
			{
				// True when at least one of the four FAULT-related bits (mask 0x000F) is set. For
				// example, 0x0004 gives true and 0x0100 gives false. The PGOOD and RUN bits do not
				// count.
				return 0 != ((eMfrPads.SET_FAULT1_NG | eMfrPads.SET_FAULT0_NG | eMfrPads.FAULT1 | eMfrPads.FAULT0) & mMfrPads);
			}
		}

		/// <summary>
		/// Bool property to indicate if any of the warnings are on.        
		/// </summary>
		public bool AnyWarns
		{
			get
			{
				return 0 != ((UInt16)(0 & mMfrPads));
			}
		}
		#endregion

		#region public static creator for parsing the values
        /// <summary>
        /// The full 16-bit value is stored unchanged, including any bits that have no named member
        /// in eMfrPads.
        /// </summary>
        public static MfrPadsLt7182S Create(UInt16 b)
        {
            return new MfrPadsLt7182S { mMfrPads = (eMfrPads)b };
        }
		#endregion

		/// <summary>
		/// Get all the enabled flags as a string.        
		/// </summary>
		/// <returns> All the enabled flags as a string.</returns>
		public override string ToString()
		{
			// X3 sets a minimum of three hex digits, not a maximum, so a register that uses the
			// top bits prints all four. For example, 0x8400 prints "0x8400 (ITH1, SET_PGOOD0_NG)",
			// 0x0001 prints "0x001 (FAULT0)", and 0 prints "0x000 (None)". If any set bit is not
			// named, the enum text after the hex falls back to a plain number.
			string s = string.Format("0x{0:X3} ({1})", (UInt32)mMfrPads, mMfrPads.ToString());
			return s;
		}

		/// <summary>
		/// Note: this is for kIgnoreExcelBecauseMany.
		/// </summary>
		/// <returns>The combined channel fault value.</returns>
		public eChannelFaults GetChannelFaults()
		{
			eChannelFaults channelFaults = eChannelFaults.None;
            
			return channelFaults;
		}

		class DisplayStrings
		{
			public DisplayStrings() { }
		}

		#region private methods
        /// <summary>
        /// True only when every bit in the mask is set. With single-bit masks this is a plain bit
        /// test, but a combined mask needs all of its bits, not just one of them.
        /// </summary>
        private bool mBitsSet(eMfrPads mask)
        { return (mask == (mask & mMfrPads)); }
        #endregion
	}
}
