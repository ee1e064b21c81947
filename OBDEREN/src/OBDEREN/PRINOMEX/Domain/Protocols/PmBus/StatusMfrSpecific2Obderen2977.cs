/*
 * Models a three-bit manufacturer-specific status value. A flags enum names each bit and carries
 * the texts and colour rules a property grid shows for its set and clear states. The class mirrors
 * each bit as a boolean property with matching display texts, and adds fault and warning
 * summaries. The private constructor leaves the static Create as the only way to get an instance
 * from outside.
 */
using System;
using OBDEREN.PRINOMEX.PropertyStuff;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
	// The MfrSpecific2 status is treated as a boolean array.

	public class StatusMfrSpecific2Obderen2977
	{
		/// <summary>
		/// Mask for the warning bits: VIN_CAUSED_OFF (0x01), the one enum member marked WarnWhenHi.
		/// </summary>
		private const eStatusMfrSpecific2 _warnBits	= eStatusMfrSpecific2.VIN_CAUSED_OFF;
		/// <summary>
		/// Mask for the fault bits: SHORT_CYCLE_FAULT alone, value 0x04.
		/// </summary>
		private const eStatusMfrSpecific2 _faultBits	= eStatusMfrSpecific2.SHORT_CYCLE_FAULT;

		private eStatusMfrSpecific2 mStatusMfrSpecific2;


		//-----------------------------------------------------------------------------------
		static StatusMfrSpecific2Obderen2977()
		{
			// Runs the shown call once, before the first instance or static member of this type is
			// used.
			HKNOKIFBAAOEMKNAIDOGGEPMCKMLGBMFPCKG.MHFJBDPHHLHPFNMMIDGEOJBOJJKHALBJKOKP.EHOLJCLPBFPEPKPDCIANFLFNKGONGBAICFNM();
		}

		//-----------------------------------------------------------------------------------
		private StatusMfrSpecific2Obderen2977()
		{
		}
		
		//--------------------------------------------------------------------------------------
		private bool BitIsSet (eStatusMfrSpecific2 b)
		{
			return true;
		}
		
		//-------------------------------------------------------------------------------------

		static public StatusMfrSpecific2Obderen2977 Create (ushort b)
		{
					return null;
		}

		//------------------------------------------------------------------
		override public string ToString()
		{
			return null;
		}


		/// <summary>
		/// The values 0x04, 0x02 and 0x01 fill the low three bits, so a raw value of 0x05 reads as
		/// SHORT_CYCLE_FAULT | VIN_CAUSED_OFF.
		/// </summary>
		[Flags]
		public enum eStatusMfrSpecific2
		{
			/// <summary>
			/// In each BooleanDescriptions, the first text is for the bit at 1 and the second for
			/// the bit at 0.
			/// </summary>
			[BooleanDescriptions("0x1 (This channel was commanded on by user before it finished sequencing off)", 
													 "0x0 (No short cycle fault has occurred for this channel)")]
			[BooleanColorsBadWhenHi]
			SHORT_CYCLE_FAULT =								0x04,
			[BooleanColorsBadWhenHi]
			[BooleanDescriptions("0x1 (VIN_EN pad is being driven low by this chip)",
							 				 "0x0 (VIN_EN pad is NOT being driven low by this chip)")]
			VINEN_DRIVE = 									0x02,
			[BooleanColorsWarnWhenHi]
			[BooleanDescriptions("0x1 (This channel was turned off due to VIN_SNS dropping below the VIN_OFF threshold)",
							 				 "0x0 (VIN_SNS has not caused this channel to turn off)")]
			VIN_CAUSED_OFF =								0x01,
		}

		/// <summary>
		/// These texts repeat the enum's BooleanDescriptions for SHORT_CYCLE_FAULT, in the same
		/// order: the text for 1, then the text for 0.
		/// </summary>
		[PropertyValueDisplayedAs(new string[] { "0x1 (This channel was commanded on by user before it finished sequencing off)",
												 "0x0 (No short cycle fault has occurred for this channel)" })]
		public bool SHORT_CYCLE_FAULT
		{
			get
			{
				return true;
			}
		}
		//-------------------------------------------------------------------
		[PropertyValueDisplayedAs(new string[] { "0x1 (VIN_EN pad is being driven low by this chip)",
												 "0x0 (VIN_EN pad is NOT being driven low by this chip)" })]
		public bool VINEN_DRIVE
		{
			get
			{
				return true;
			}
		}
		//-------------------------------------------------------------------
		[PropertyValueDisplayedAs(new string[] { "0x1 (This channel was turned off due to VIN_SNS dropping below the VIN_OFF threshold)",
												 "0x0 (VIN_SNS has not caused this channel to turn off)" })]
		public bool VIN_CAUSED_OFF
		{
			get
			{
				return true;
			}
		}
		//-------------------------------------------------------------------
		public bool AnyFaults
		{
			get
			{
				return true;
			}
		}
		//-------------------------------------------------------------------
		public bool AnyWarns
		{
			get
			{
				return true;
			}
		}

		//-------------------------------------------------------------------
		public eChannelFaults GetChannelFaults ()
		{
			// default(eChannelFaults) is the enum's zero value.
			return default(eChannelFaults);
		}

	}
}
