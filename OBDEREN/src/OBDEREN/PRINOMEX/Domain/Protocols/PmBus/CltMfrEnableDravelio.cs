/********************************************************
 * DO NOT DELETE OR MODIFY ANYTHING IN THIS FILE ########
 ********************************************************/
//! \file
using System;
using System.Runtime.Serialization;

using VisualHint.SmartPropertyGrid;




using PmBusType = OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
/// \internal
/// \ingroup PmBus_0xD6

public class CltMfrEnableDravelio
{
	/// <summary>
	/// The outer class holds no state. The nested DataValue maps named bit fields of the command's
	/// word value to typed properties for the property grid.
	/// </summary>
	public CltMfrEnableDravelio()
	{
	}


	/**********************************************************
	 *  DataValue
	 *********************************************************/
	[Serializable]
	public class DataValue : WordDataValueBase, ISerializable
	{

        /// <summary>
        /// This is set once in the constructor to the command this value belongs to.
        /// </summary>
        private CltPmbusCommand mCommand;

        #region Properties
		/// <summary>
		/// The getter reports true for any nonzero field value. The setter writes only 1 or 0, so
		/// after setting true a read gives true again.
		/// </summary>
		[PropertyFeel( "checkbox" )]
        [SortedProperty(1)]
        [PropertyValueDisplayedAs(new string[] { "0x01: ENABLED (SVID design for test features)",
            "0x00: DISABLED (SVID design for test features)" })]
        [PropertyLook( typeof( PropertyCheckboxLook ) ) ]
        public bool SVID_DESIGN_FOR_TEST{
			get { return getField(mSvidDft)!=0; }
			set { setField(mSvidDft, (byte)(value ? 1 : 0)); }
		}

		/// <summary>
		/// The getter casts the raw 3-bit value straight to eSvidDft. A raw 3 (011b) has no named
		/// member and no display text, but the cast still succeeds and yields the unnamed value 3.
		/// The setter writes the enum's number, so PacketRail1 writes 5 (101b).
		/// </summary>
		[PropertyFeel( "radiobutton" )]
		[SortedProperty(2)]
        [PropertyValueDisplayedAs(
                eSvidDft.BothRail0, "000b: SVID rail 0 (Event and Packet)",
                eSvidDft.BothRail1, "001b: SVID rail 1 (Event and Packet)",
                eSvidDft.BothPsys, "010b: SVID Psys (Event and Packet)",
                eSvidDft.PacketRail0, "100b: Event = PMBus, Packet = SVID rail 0",
                eSvidDft.PacketRail1, "101b: Event = PMBus, Packet = SVID rail 1",
                eSvidDft.PacketPsys, "110b: Event = PMBus, Packet = SVID Psys",
                eSvidDft.BothPMBus, "111b: PMBus (Event and Packet)")]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        public eSvidDft VOLATILE_EVENT_PACKET_LOG
        {
			get { return (eSvidDft)getField(mLog); }
			set { setField(mLog, (byte)value); }
		}

		/// <summary>
		/// This uses the same one-bit pattern as SVID_DESIGN_FOR_TEST: any nonzero reads as true,
		/// and true or false writes 1 or 0.
		/// </summary>
		[PropertyFeel( "checkbox" )]
        [SortedProperty(3)]
        [PropertyValueDisplayedAs(new string[] { "0x01: ENABLED (Output servo)",
            "0x00: DISABLED (Output servo)" })]
        [PropertyLook( typeof( PropertyCheckboxLook ) ) ]
        public bool SERVO{
			get { return getField(mServo)!=0; }
			set { setField(mServo, (byte)(value ? 1 : 0)); }
		}

		/// <summary>
		/// This is a two-bit field, and Value0 to Value3 match raw codes 0 to 3 one for one, so
		/// every value read has a named member. Codes 00b and 01b carry the same label text.
		/// </summary>
		[PropertyFeel( "radiobutton" )]
        [SortedProperty(4)]
        [PropertyValueDisplayedAs(
                eSvidPsys.Value0, "00b: Disabled, pin 44 = TSNS1",
                eSvidPsys.Value1, "01b: Disabled, pin 44 = TSNS1",
                eSvidPsys.Value2, "10b: Disabled, pin 44 = ISYS",
                eSvidPsys.Value3, "11b: Enabled, pin 44 = ISYS")]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        public eSvidPsys SVID_PSYS
        {
			get { return (eSvidPsys)getField(mSvidPsys); }
			set { setField(mSvidPsys, (byte)value); }
		}

		/// <summary>
		/// SVID_CH1 and SVID_CH0 share eSvidChN and an identical set of eight labels. They differ
		/// only in the field they touch, mSvidCh1 here, and in their sort position.
		/// </summary>
		[PropertyFeel( "radiobutton" )]
        [SortedProperty(5)]
        [PropertyValueDisplayedAs(
                eSvidChN.Value0, "000b: Disabled",
                eSvidChN.Value1, "001b: VR13, 5mV VID table (07h)",
                eSvidChN.Value2, "010b: VR13, 10mV VID table (04h)",
                eSvidChN.Value3, "011b: Disabled",
                eSvidChN.Value4, "100b: Disabled",
                eSvidChN.Value5, "101b: VR14, 5mV VID table (09h)",
                eSvidChN.Value6, "110b: VR14, 10mV VID table (0Ah)",
                eSvidChN.Value7, "111b: VR14, custom VID table (0Bh)")]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        public eSvidChN SVID_CH1
        {
			get { return (eSvidChN)getField(mSvidCh1); }
			set { setField(mSvidCh1, (byte)value); }
		}

		/// <summary>
		/// This is the same enum and labels as SVID_CH1, but it reads and writes mSvidCh0, the
		/// lowest field of the word.
		/// </summary>
		[PropertyFeel( "radiobutton" )]
        [SortedProperty(6)]
        [PropertyValueDisplayedAs(
                eSvidChN.Value0, "000b: Disabled",
                eSvidChN.Value1, "001b: VR13, 5mV VID table (07h)",
                eSvidChN.Value2, "010b: VR13, 10mV VID table (04h)",
                eSvidChN.Value3, "011b: Disabled",
                eSvidChN.Value4, "100b: Disabled",
                eSvidChN.Value5, "101b: VR14, 5mV VID table (09h)",
                eSvidChN.Value6, "110b: VR14, 10mV VID table (0Ah)",
                eSvidChN.Value7, "111b: VR14, custom VID table (0Bh)")]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        public eSvidChN SVID_CH0
        {
			get { return (eSvidChN)getField(mSvidCh0); }
			set { setField(mSvidCh0, (byte)value); }
		}
        #endregion // Properties


		#region Constructors
		/// <summary>
		/// The constructor hands the page and value to the base class and applies no defaults, so
		/// all properties reflect whatever value was supplied.
		/// </summary>
		public DataValue(IDevicePage devicePage,
                PmBusDataValue dv)
			: base(devicePage, dv)
		{
            mCommand = CltPmbusCommand.MFR_ENABLE_DRAVELIO;
        }
		#endregion // Constructors


		#region Focused Properties

        #endregion // Focused Properties


		#region Private Fields

        /// <summary>
        /// Each member's number equals its 3-bit code, so casts in either direction need no
        /// translation table. All eight codes 0 to 7 have a member.
        /// </summary>
        public enum eSvidChN // 000b, 001b, 010b, 011b, 100b, 101b, 110b, 111b
        {
            Value0 = 0x0,
            Value1 = 0x1,
            Value2 = 0x2,
            Value3 = 0x3,
            Value4 = 0x4,
            Value5 = 0x5,
            Value6 = 0x6,
            Value7 = 0x7
        }

        public enum eSvidPsys // 00b, 01b, 10b, 11b
        {
            Value0 = 0x0,
            Value1 = 0x1,
            Value2 = 0x2,
            Value3 = 0x3
        }

        /// <summary>
        /// Code 3 (011b) has no member. The values jump from BothPsys = 2 to PacketRail0 = 4.
        /// </summary>
        public enum eSvidDft // 000b, 001b, 010b, 100b, 101b, 110b, 111b
        {
            BothRail0 = 0x0,
            BothRail1 = 0x1,
            BothPsys = 0x2,
            PacketRail0 = 0x4,
            PacketRail1 = 0x5,
            PacketPsys = 0x6,
            BothPMBus = 0x7
        }

        #endregion // Private Fields

		#region Protected Methods
		#endregion // Protected Methods


		#region Private Methods

		#endregion // Private Methods

		#region Static Fields
		/// <summary>
		/// Each definition's first argument minus its width gives the next one's first argument:
		/// 15−1=14, 14−3=11, 11−3=8, 8−1=7, 7−2=5, 5−3=2, 2−3=−1. Read as top bit and width, the
		/// seven fields tile bits 15 down to 0 with no gap or overlap. Keep that chain intact when
		/// moving or resizing a field.
		/// </summary>
		static readonly FieldDef mSvidDft = new FieldDef(15, 1);
		static readonly FieldDef mLog = new FieldDef(14, 3);
		/// <summary>
		/// Read the same way, the reserved field holds bits 11 to 9, between the log field and the
		/// servo bit, which keeps the chain unbroken.
		/// </summary>
		static readonly FieldDef mReserved = new FieldDef(11, 3);
		static readonly FieldDef mServo = new FieldDef(8, 1);
		static readonly FieldDef mSvidPsys = new FieldDef(7, 2);
		static readonly FieldDef mSvidCh1 = new FieldDef(5, 3);
		static readonly FieldDef mSvidCh0 = new FieldDef(2, 3);
		#endregion // Static Fields

    } // end of class DataValue

} // end of class CltMfrEnableDravelio



}

/********************************************************
 * DO NOT DELETE OR MODIFY ANYTHING IN THIS FILE ########
 ********************************************************/
