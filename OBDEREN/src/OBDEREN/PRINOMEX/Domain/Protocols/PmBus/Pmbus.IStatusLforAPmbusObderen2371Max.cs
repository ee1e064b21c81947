/*
 * Wraps two 16-bit status words as flag enums whose per-bit attributes carry display colors and,
 * for most bits, a pair of description texts. Both classes have private constructors, so instances
 * come only from Create, which stores the raw word. In MfrPadsObderen3888, single-bit properties
 * read one flag each, while AnyFaults and AnyWarns test the word against four masks fixed in the
 * constructor: some bits must be clear and others must be set. MonitorStatusObderen2937 treats any
 * of its twelve defined bits as a fault, never reports warnings, and prints the word in hex.
 */
using System;
using System.ComponentModel;
using System.Text;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
	using eMfrPadsObderen3888 = MfrPadsObderen3888.eMfrPadsObderen3888;
    public class MfrPadsObderen3888
    {
        #region private fields
        /// <summary>
        /// Each of these masks is fixed by the constructor and never changes afterwards.
        /// </summary>
        private ushort _faultWhenOneBits;
        private ushort _faultWhenZeroBits;
        private ushort _warnWhenOneBits;
        private ushort _warnWhenZeroBits;
		/// <summary>
		/// Holds the raw register word, stored by Create as the enum type. All 16 bit positions are
		/// defined in the enum.
		/// </summary>
		private eMfrPadsObderen3888 mDataValue;
		[Flags]
		public enum eMfrPadsObderen3888 : int
		{
			


			[BooleanColorsWarnWhenLo]
			[BooleanDescriptions("CH1 DrMOS Ready", "CH1 DrMOS NOT Ready")]
			DRMOS_CH1_READY = 1 <<15 ,
			[BooleanColorsWarnWhenLo]
			[BooleanDescriptions("CH0 DrMOS Ready", "CH0 DrMOS NOT Ready")]
			DRMOS_CH0_READY = 1 <<14,
			[BooleanColorsInertBit]
			RESERVED13 = 1 <<13,
			[BooleanColorsInertBit]
			RESERVED12 = 1 <<12 ,
			/// <summary>
			/// Bit 11 is in the fault-when-set mask.
			/// </summary>
			[BooleanDescriptions("ADC results for READ_TEMPERATURE_1 may be invalid", 
			                     "ADC results for READ_TEMPERATURE_1 are valid")]
			[BooleanColorsBadWhenHi]
			READ_TEMPERATURE_1_INVALID = 1 <<11 ,
			[BooleanDescriptions("SYNC output is disabled externally.", 
			                     "SYNC output is not disabled externally.")]
			[BooleanColorsInertBit]
			SyncOutputDisabled = 1 <<10 ,
			[BooleanDescriptions("POWER_GOOD1 is true", 
			                     "POWER_GOOD1 is false")]
			[BooleanColorsBadWhenLo]
			PowerGood1 = 1 << 9,
			/// <summary>
			/// Bits 9 and 8 are both in the fault-when-clear mask, so losing either power-good bit
			/// counts as a fault.
			/// </summary>
			[BooleanColorsBadWhenLo]
			[BooleanDescriptions("POWER_GOOD0 is true", 
			                     "POWER_GOOD0 is false")]
			PowerGood0 = 1 <<8,


			[BooleanColorsWarnWhenHi]
			[BooleanDescriptions("Chip is driving RUN1 lo",
			                     "Chip is NOT driving RUN1 lo")]
			SET_RUN1_NG = 1 <<7,
			[BooleanDescriptions("Chip is driving RUN0 lo", 
			                     "Chip is NOT driving RUN0 lo")]
			[BooleanColorsWarnWhenHi]
			SET_RUN0_NG = 1 <<6,
			[BooleanDescriptions("RUN1 is currently hi", 
			                     "RUN1 is currently lo")]
			[BooleanColorsWarnWhenLo]
			RUN1 = 1 <<5,
			/// <summary>
			/// Bits 5 and 4 are in the warn-when-clear mask, along with the two DrMOS ready bits 15
			/// and 14.
			/// </summary>
			[BooleanColorsWarnWhenLo]
			[BooleanDescriptions("RUN0 is currently hi", 
			                     "RUN0 is currently lo")]
			RUN0 = 1 <<4,

			
			/// <summary>
			/// Bits 3 and 2 are in the fault-when-set mask.
			/// </summary>
			[BooleanColorsBadWhenHi]
			[BooleanDescriptions("Chip is driving FAULT1B lo", 
			                     "Chip is NOT driving FAULT1B lo")]
			SET_FAULT1B_NG = 1 <<3,
			[BooleanDescriptions("Chip is driving FAULT0B lo", 
			                     "Chip is NOT driving FAULT0B lo")]
			[BooleanColorsBadWhenHi]
			SET_FAULT0B_NG = 1 <<2,
			/// <summary>
			/// Bits 1 and 0 are in the fault-when-clear mask.
			/// </summary>
			[BooleanColorsBadWhenLo]
			[BooleanDescriptions("FAULT1B is currently hi", 
			                     "FAULT1B is currently lo")]
			FAULT1B = 1 <<1,
			[BooleanDescriptions("FAULT0B is currently hi", 
			                     "GPIO0B is currently lo")]
			[BooleanColorsBadWhenLo]
			FAULT0B = 1 <<0,


		}
		#endregion private fields
				

		#region ctor
		MfrPadsObderen3888()
		{
			// Equals 0x080C. Bits 13, 12 and 10 appear in none of the four masks, so they never
			// affect AllClear.
			_faultWhenOneBits = 1<<11 | 1<<3 | 1<<2;
			// Equals 0x0303. AnyFaults requires all four of these bits to be set.
			_faultWhenZeroBits = (1<<9) | (1<<8) | (1<<1) | (1<<0);
			// Bit 7 is SET_RUN1_NG and bit 6 is SET_RUN0_NG; either set counts as a
			// warning.
			_warnWhenOneBits = (1<<7) |  (1<<6);
			// 0xC<<12 is 0xC000, covering bits 15 and 14, so the whole mask is 0xC030.
			_warnWhenZeroBits = (0xC<<12) | (1<<5) | (1<<4);
		}
		#endregion //ctor
				
		#region properties

		///<summary>
		///true if any faults or warnings are caused by the currently set bits 
		///</summary>
		public bool AllClear {get {return !AnyFaults && !AnyWarns;}}

		/// <summary>
		/// Each property below is true only when its own bit is set.
		/// </summary>
		public bool DrMOS_CH1_READY{get { return mBitsSet(eMfrPadsObderen3888.DRMOS_CH1_READY);}}
		public bool DrMOS_CH0_READY{get { return mBitsSet(eMfrPadsObderen3888.DRMOS_CH0_READY);}}
		public bool Reserved13{get { return mBitsSet(eMfrPadsObderen3888.RESERVED13);}}
		public bool Reserved12{get { return mBitsSet(eMfrPadsObderen3888.RESERVED12);}}
		public bool READ_TEMPERATURE_1_INVALID{get { return mBitsSet(eMfrPadsObderen3888.READ_TEMPERATURE_1_INVALID);}}
		public bool SyncOutputDisabled{get { return mBitsSet(eMfrPadsObderen3888.SyncOutputDisabled);}}
		public bool PowerGood1{get { return mBitsSet(eMfrPadsObderen3888.PowerGood1);}}
		public bool PowerGood0{get { return mBitsSet(eMfrPadsObderen3888.PowerGood0);}}
		public bool SET_RUN1_NG{get { return mBitsSet(eMfrPadsObderen3888.SET_RUN1_NG);}}
		public bool SET_RUN0_NG{get { return mBitsSet(eMfrPadsObderen3888.SET_RUN0_NG);}}
		public bool RUN1{get { return mBitsSet(eMfrPadsObderen3888.RUN1);}}
		public bool RUN0{get { return mBitsSet(eMfrPadsObderen3888.RUN0);}}
		public bool SET_FAULT1B_NG{get { return mBitsSet(eMfrPadsObderen3888.SET_FAULT1B_NG);}}
		public bool SET_FAULT0B_NG{get { return mBitsSet(eMfrPadsObderen3888.SET_FAULT0B_NG);}}
		public bool FAULT1B {get { return mBitsSet(eMfrPadsObderen3888.FAULT1B);}}
		public bool FAULTP0B {get { return mBitsSet(eMfrPadsObderen3888.FAULT0B);}}
		
		
		/// <summary>
		/// Example: 0xC333 has none of 0x080C set and all of 0x0303 set, so the result is false.
		/// Dropping bit 0 gives 0xC332, where the 0x0303 test yields 0x0302, so the result is true.
		/// </summary>
		public bool AnyFaults
		{
			get
			{
				return
					((ushort)mDataValue & _faultWhenOneBits) != 0
					||
					((ushort)mDataValue & _faultWhenZeroBits) != _faultWhenZeroBits
					;
			} //is a get
		} //AnyFaults


		/// <summary>
		/// Example: 0xC333 has neither bit of 0x00C0 set and all of 0xC030 set, so the result is
		/// false. Clearing bit 14 gives 0x8333, and 0x8333 &amp; 0xC030 is 0x8030, so the result is
		/// true.
		/// </summary>
		public bool AnyWarns
		{
			get
			{
				return
					((ushort)mDataValue & _warnWhenOneBits) != 0
					||
					((ushort)mDataValue & _warnWhenZeroBits) != _warnWhenZeroBits
					;
			} //is a get
		} //AnyWarns


		#endregion
		
		#region static methods
		/// <summary>
		/// Accepts any ushort without checks; each bit maps to a named flag.
		/// </summary>
		public static MfrPadsObderen3888 Create(ushort b)
		{
			return new MfrPadsObderen3888 {mDataValue = (eMfrPadsObderen3888)b};
		} //Create
		#endregion
		
		#region public overloaded Methods
		public override string ToString()
		{
			// "#" is returned exactly when neither AnyFaults nor AnyWarns holds.
			if (this.AllClear) {return "#";}
			
			var sb = new StringBuilder();

			return sb.ToString();
		} //ToString
		
		#endregion
		#region private methods & functions
		/// <summary>
		/// Requires every bit of the mask to be set; for the single-bit masks used above, this is a
		/// plain bit test.
		/// </summary>
		bool mBitsSet(eMfrPadsObderen3888 mask)
		{
			return (mDataValue & mask)==mask;
		}

		#endregion
	}//MfrPadsObderen3888
	public class MonitorStatusObderen2937
	{
		[Flags]
		#region private fields
		public enum eObderen2937MonitorStatus  : int
		{

			#region
			[BooleanColorsBadWhenHi]
			margin_status = 1 << 11,
			//(Cleared by setting to RESET) OBDEREN2937 is being reset by SYNC pin, RSTB pin or MFR_RESET command.
			[BooleanColorsBadWhenHi]
			rstb_status = 1 <<10,
			//pin measurement is above its own OV_FAULT_LIMIT.
			[BooleanColorsBadWhenHi]
			v5_ov_status = 1 <<9,
			//pin measurement is below its own UV_FAULT_LIMIT.
			[BooleanColorsBadWhenHi]
			v5_uv_status = 1 <<8,
			//pin measurement is above its own OV_FAULT_LIMIT.
			[BooleanColorsBadWhenHi]
			v4_ov_status = 1 <<7,
			//pin measurement is below its own UV_FAULT_LIMIT.
			[BooleanColorsBadWhenHi]
			v4_uv_status = 1 <<6,
			//pin measurement is above its own OV_FAULT_LIMIT.
			[BooleanColorsBadWhenHi]
			v3_ov_status = 1 <<5,
			//pin measurement is below its own UV_FAULT_LIMIT.
			[BooleanColorsBadWhenHi]
			v3_uv_status = 1 <<4,
			//pin measurement is above its own OV_FAULT_LIMIT.
			[BooleanColorsBadWhenHi]
			v2_ov_status = 1 <<3,
			//pin measurement is below its own UV_FAULT_LIMIT.
			[BooleanColorsBadWhenHi]
			v2_uv_status = 1 <<2,
			//pin measurement is above its own OV_FAULT_LIMIT.
			[BooleanColorsBadWhenHi]
			v1_ov_status = 1 <<1,
			//pin measurement is below its own UV_FAULT_LIMIT.
			[BooleanColorsBadWhenHi]
			v1_uv_status = 1 <<0,
			#endregion
		}
		/// <summary>
		/// The raw monitor word. Create is the only code that assigns it.
		/// </summary>
		eObderen2937MonitorStatus _dataValue;

		MonitorStatusObderen2937()
		{
		}

		#endregion private fields


		#region properties
		[Browsable(false)]
		public bool AnyFaults
		{
			// 0x0FFF covers bits 0 through 11, which are exactly the defined flags; bits 12 to 15
			// are ignored. For example, 0x1000 gives false and 0x0004 gives true.
			get {return ((ushort)_dataValue & 0x0FFF)!=0;}
		}//AnyFaults

		[Browsable(false)]
		public bool AnyWarns
		{
			get {return false;}
		}//AnyWarns

		/// <summary>
		/// Exposes the full raw word, including the upper four bits that AnyFaults ignores. Like
		/// the two flags above, it is hidden from browsing.
		/// </summary>
		[Browsable(false)]
		public ushort WordValue { get { return (ushort)_dataValue; } }//WordValue
		#endregion

		#region static methods
		public static MonitorStatusObderen2937 Create(ushort b)
		{
			return new MonitorStatusObderen2937 { _dataValue = (eObderen2937MonitorStatus)b };
		}

		#endregion
		
		#region public overloaded methods
		public override string ToString()
		{
			// Pads to five hex digits, so 0x0204 prints as "00204" and the largest word, 0xFFFF,
			// as "0FFFF".
			return string.Format("{0:X5}", (int)_dataValue);
		}

		#endregion
		
		#region private methods & functions
		/// <summary>
		/// True only when every bit of the mask is set in the stored word.
		/// </summary>
		bool mBitsSet(eObderen2937MonitorStatus mask)
		{
			return (_dataValue & mask)==mask;
		}

		#endregion
	} //MonitorStatusObderen2937
}
