#region Header_Boilerplate
/// \file
#endregion // Header_Boilerplate

using System;
using System.Runtime.Serialization;

using VisualHint.SmartPropertyGrid;




using PmBusType = OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
/// \internal
/// \ingroup PmBus_0xD9

public class CltMfrEventLogControlDravelio
{
	/// <summary>
	/// The outer class holds no state. The nested DataValue exposes three control fields of the
	/// command's single byte.
	/// </summary>
	public CltMfrEventLogControlDravelio()
	{
	}


	/**********************************************************
	 *  DataValue
	 *********************************************************/
	[Serializable]
	public class DataValue : ByteDataValueBase, ISerializable
	{

        /// <summary>
        /// This is assigned once in the constructor to the command this value belongs to.
        /// </summary>
        private CltPmbusCommand mCommand;

        #region Properties
		/// <summary>
		/// This is a two-bit field. eLogControl2 numbers 0 to 3 match the four codes, so the cast
		/// in the getter always lands on a named member, and the setter writes that number back.
		/// </summary>
		[PropertyFeel( "radiobutton" )]
        [SortedProperty(1)]
        [PropertyValueDisplayedAs(
                eLogControl2.StopClear, "00b: Stop and Clear",
                eLogControl2.Stop, "01b: Stop",
                eLogControl2.Pause, "10b: Pause",
                eLogControl2.Enable, "11b: Enable")]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        public eLogControl2 PACKET_CONTROL
        {
			get { return (eLogControl2)mGetField(mPacket); }
			set { mSetField(mPacket, (byte)value); }
		}

		/// <summary>
		/// This is a one-bit field using eLogControl, which has only Stop = 0 and Enable = 1. Sort
		/// keys 1, 3 and 5 leave gaps but still order the grid as packet, NVM, RAM, the same order
		/// as the fields' positions from high to low.
		/// </summary>
		[PropertyFeel( "radiobutton" )]
        [SortedProperty(3)]
        [PropertyValueDisplayedAs(
                eLogControl.Stop, "0x00: Stop",
                eLogControl.Enable, "0x01: Enable")]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        public eLogControl NVM_CONTROL
        {
			get { return (eLogControl)mGetField(mNvm); }
			set { mSetField(mNvm, (byte)value); }
		}

		/// <summary>
		/// This has the same two-bit layout and enum as PACKET_CONTROL but reads and writes mRam,
		/// the lowest field.
		/// </summary>
		[PropertyFeel( "radiobutton" )]
        [SortedProperty(5)]
        [PropertyValueDisplayedAs(
                eLogControl2.StopClear, "00b: Stop and Clear",
                eLogControl2.Stop, "01b: Stop",
                eLogControl2.Pause, "10b: Pause",
                eLogControl2.Enable, "11b: Enable")]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        public eLogControl2 RAM_CONTROL
        {
			get { return (eLogControl2)mGetField(mRam); }
			set { mSetField(mRam, (byte)value); }
		}
        #endregion // Properties


		#region Constructors
		/// <summary>
		/// The constructor passes page and value to the base class and sets no defaults.
		/// </summary>
		public DataValue(IDevicePage devicePage,
                PmBusDataValue dv)
			: base(devicePage, dv)
		{
            mCommand = CltPmbusCommand.MFR_EVENT_LOG_CONTROL_DRAVELIO;
        }
		#endregion // Constructors


		#region Focused Properties

        #endregion // Focused Properties


		#region Private Fields

        public enum eLogControl
        {
            Stop = 0x00,
            Enable = 0x01
        } 
        /// <summary>
        /// This is shared by the packet and RAM controls. Each member's number is its 2-bit code.
        /// </summary>
        public enum eLogControl2
        {
            StopClear = 0x00,
            Stop = 0x01,
            Pause = 0x02,
            Enable = 0x03
        }
        #endregion // Private Fields

		#region Protected Methods
		#endregion // Protected Methods


		#region Private Methods
		#endregion // Private Methods


		#region Static Fields
		/// <summary>
		/// Each definition's first argument minus its width gives the next one's: 7−2=5, 5−1=4,
		/// 4−1=3, 3−2=1, 1−2=−1. Read as top bit and width, the five fields cover bits 7 to 0 of
		/// the byte exactly, and the two reserved fields fill bits 5 and 3 to 2.
		/// </summary>
		static readonly FieldDef mPacket = new FieldDef(7, 2);
		static readonly FieldDef mReserved2 = new FieldDef(5, 1);
		static readonly FieldDef mNvm = new FieldDef(4, 1);
		static readonly FieldDef mReserved = new FieldDef(3, 2);
		static readonly FieldDef mRam = new FieldDef(1, 2);

		#endregion // Static Fields
    } // end of class DataValue

} // end of class CltMfrEventLogControlDravelio
} // end of namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
