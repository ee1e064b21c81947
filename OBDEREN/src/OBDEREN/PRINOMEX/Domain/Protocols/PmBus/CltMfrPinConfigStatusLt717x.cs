namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
	using System;
	using System.Collections.Generic;

	using Linear.Common.Interfaces;

	using VisualHint.SmartPropertyGrid;

	/// <summary>
	/// Sub class to parse the bit values in register MFR_PIN_CONFIG_STATUS. 
	/// </summary>
	public class CltMfrPinConfigStatusLt717x
	{
		/// <summary>Flag enum for the bit values in register enum MFR_PIN_CONFIG_STATUS. 
		/// </summary>
		[Flags()]
		public enum eMfrPinConfigStatus
		{
			/// <summary>SYNC_FREQ bit. (0x1 (a frequency of < 300kHz was detected on SYNC/PWM_CFG pin during boot))
			/// </summary>
			[OBDEREN.PRINOMEX.PropertyStuff.BooleanDescriptions("0x1 (a frequency of < 300kHz was detected on SYNC/PWM_CFG pin during boot)", "0x0 (OK)")]
			SYNC_FREQ = 0x80,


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
		CltMfrPinConfigStatusLt717x()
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
				// Bits 0x0F are tested here, and of the named flags only CHANNEL0 falls in that
				// range. For example, 0x81 gives true and 0x80 (SYNC_FREQ alone) gives false.
				return 0 != ((eMfrPinConfigStatus)0x0F & mMfrPinConfigStatus);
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

		/// <summary>
		/// Parse the register bit values.
		/// </summary>
		/// <param name="b">Value of the pmbus command byte.</param>
		/// <returns>Returns an instance of the MService sub class for the register bit values. </returns>
		public static CltMfrPinConfigStatusLt717x Create(byte b)
		{
			// The byte is cast without masking, so bits other than 0x80 and 0x01 are kept and
			// count toward AnyFaults if they fall in 0x0F.
			return new CltMfrPinConfigStatusLt717x { mMfrPinConfigStatus = (eMfrPinConfigStatus)b };
		}

		#region public methods
		/// <summary>
		/// Extra attributes to hide by device.
		/// </summary>
		/// <param name="mfrType">The MFR Type for this device.</param>
		/// <returns>The list of attributes, which can include PropertyHide attributes for faux properties. </returns>
		public static List<Attribute> AdditionalAttributes(eMfrType mfrType)
		{
			// This method always returns a list, never null. Device types not listed below get an
			// empty list, so nothing is hidden for them.
			List<Attribute> attrs = new List<Attribute>();

			switch (mfrType)
			{

				// These device types have no CHANNEL0 bit, so the property grid is told to hide
				// it. The name passed must match the CHANNEL0 property name exactly.
				case eMfrType.Lt7170:
				case eMfrType.Lt7170_1:
				case eMfrType.Lt7172:
					attrs.Add(new PropertyHideAttribute("CHANNEL0"));
					
					break;
			}

			return attrs;
		}
        #endregion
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
			// The enum has no member with value 0, so a zero register prints as "0x00 (0)". For
			// example, 0x81 prints "0x81 (SYNC_FREQ, CHANNEL0)".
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
