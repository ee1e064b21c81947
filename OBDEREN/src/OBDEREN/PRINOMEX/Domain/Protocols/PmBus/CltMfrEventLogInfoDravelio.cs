/********************************************************
 * DO NOT DELETE OR MODIFY ANYTHING IN THIS FILE ########
 ********************************************************/
//! \file
using System;
using System.Numerics;
using System.Runtime.Serialization;

using VisualHint.SmartPropertyGrid;




using PmBusType = OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
/// \internal
/// \ingroup PmBus_0xDA

public class CltMfrEventLogInfoDravelio
{
	/// <summary>
	/// The outer class holds no state. GetDefaultBytes and the nested DataValue decode the
	/// command's multi-byte value into flags, counts and a timestamp.
	/// </summary>
	public CltMfrEventLogInfoDravelio()
	{
	}

    /// <summary>
    /// Unlike the config command, the constructor here sets no fields in default mode. The returned
    /// bytes are exactly what CreateValue(null) produces for this command.
    /// </summary>
    public static byte[] GetDefaultBytes()
    {
        DataValue  db = new DataValue( null, null, true);
        return db.PmBusDataValue.ByteBlockValue;
    }


	/**********************************************************
	 *  DataValue
	 *********************************************************/
	[Serializable]
	public class DataValue : BigIntegerDataValueBase, ISerializable
	{

        private CltPmbusCommand mCommand;

        #region Properties
		/// <summary>
		/// The getter treats any nonzero field as true. The setter widens 1 or 0 through byte to
		/// BigInteger to match setField's BigInteger argument.
		/// </summary>
		[PropertyFeel( "checkbox" )]
        [SortedProperty(1)]
        [PropertyValueDisplayedAs(false, "0b: No volatile event log entries are present",
            true, "1b: At least one volatile event log entry is present")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public bool RAM
        {
            get { return getField(mRam) != 0; }
            set { setField(mRam, (BigInteger)(byte)(value ? 1 : 0)); }
        }

        [PropertyFeel("checkbox")]
        [SortedProperty(2)]
        [PropertyValueDisplayedAs(false, "0b: At least one volatile " +
            "event log entry is available to be written",
            true, "1b: The volatile event log is full")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public bool RAM_FULL
        {
            // The getter narrows to uint before comparing. For a one-bit field that gives the same
            // result as the plain comparison used by RAM.
            get { return (uint)getField(mRamFull) != 0; }
            set { setField(mRamFull, (BigInteger)(byte)(value ? 1 : 0)); }
        }

		[PropertyFeel( "checkbox" )]
        [SortedProperty(3)]
        [PropertyValueDisplayedAs(false, "0b: No non-volatile event log entries are present",
            true, "1b: At least one non-volatile event log entry is present")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public bool NVM
        {
            get { return getField(mNvm) != 0; }
            set { setField(mNvm, (BigInteger)(byte)(value ? 1 : 0)); }
        }

		[PropertyFeel( "checkbox" )]
        [SortedProperty(4)]
        [PropertyValueDisplayedAs(false, "0b: At least one non-volatile event log " +
            "entry is available to be written",
            true, "1b: The non-volatile event log is full")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public bool NVM_FULL
        {
            get { return (uint)getField(mNvmFull) != 0; }
            set { setField(mNvmFull, (BigInteger)(byte)(value ? 1 : 0)); }
        }

		[PropertyFeel( "checkbox" )]
        [SortedProperty(5)]
        [PropertyValueDisplayedAs(false, "0b: No packet log entries are present",
            true, "1b: At least one packet log entry is present")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public bool PKT
        {
            get { return getField(mPkt) != 0; }
            set { setField(mPkt, (BigInteger)(byte)(value ? 1 : 0)); }
        }

		[PropertyFeel( "checkbox" )]
        [SortedProperty(6)]
        [PropertyValueDisplayedAs(false, "0b: At least one packet log entry is available to be written",
            true, "1b: The packet log is full")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public bool PKT_FULL
        {
            get { return (uint)getField(mPktFull) != 0; }
            set { setField(mPktFull, (BigInteger)(byte)(value ? 1 : 0)); }
        }

        /// <summary>
        /// There is no setter, so the value is read-only. The explicit conversion from BigInteger
        /// to uint throws OverflowException above uint.MaxValue, but an 8-bit field stays within 0
        /// to 255. Sort key 10 leaves a gap after the flags' 1 to 6.
        /// </summary>
        [SortedProperty(10)]
		public uint RAM_VALID
        {
			get { return (uint)getField(mRamValid); }
		}

        [SortedProperty(11)]
		public uint NVM_VALID
        {
			get { return (uint)getField(mNvmValid); }
		}

        [SortedProperty(12)]
		public uint PKT_VALID
        {
			get { return (uint)getField(mPktValid); }
		}

        [SortedProperty(13)]
		public uint RAM_SIZE
        {
			get { return (uint)getField(mRamSize); }
		}

        [SortedProperty(14)]
        public uint NVM_SIZE
        {
			get { return (uint)getField(mNvmSize); }
		}

        [SortedProperty(15)]
		public uint PKT_SIZE
        {
			get { return (uint)getField(mPktSize); }
		}

        /// <summary>
        /// This returns the raw BigInteger without narrowing, unlike the 8-bit counts above.
        /// </summary>
        [SortedProperty(16)]
		public BigInteger TIMESTAMP
        {
			get { return getField(mTimestamp); }
		}
        #endregion // Properties


		#region Constructors
		/// <summary>
		/// A value is created only when defaults are requested and none was passed. If a caller
		/// supplies a value, setDefaults has no effect.
		/// </summary>
		public DataValue(IDevicePage devicePage,
                PmBusDataValue dv, bool setDefaults = false)
			: base(devicePage, dv)
		{
            mCommand = CltPmbusCommand.MFR_EVENT_LOG_INFO_DRAVELIO;

            if (setDefaults && ( _dataValue == null) )
            {
                _dataValue = mCommand.CreateValue(null);
            }
		}
		#endregion // Constructors


		#region Focused Properties

        #endregion // Focused Properties


		#region Protected Methods
		#endregion // Protected Methods


		#region Private Methods
		#endregion // Private Methods


		#region Static Fields
		/// <summary>
		/// Read as top bit and width, the six one-bit flags hold bits 0 to 5, and the reserved
		/// definition (7, 2) covers bits 7 to 6.
		/// </summary>
		static readonly FieldDef mRam = new FieldDef(0, 1);
		static readonly FieldDef mRamFull = new FieldDef(1, 1);
		static readonly FieldDef mNvm = new FieldDef(2, 1);
		static readonly FieldDef mNvmFull = new FieldDef(3, 1);
		static readonly FieldDef mPkt = new FieldDef(4, 1);
		static readonly FieldDef mPktFull = new FieldDef(5, 1);
		static readonly FieldDef mReserved = new FieldDef(7, 2);
		/// <summary>
		/// The first arguments step by 8 (15, 23, 31, 39, 47, 55) with width 8. That puts RAM_VALID
		/// in bits 15 to 8 and each following count one byte higher, up to PKT_SIZE in bits 55 to
		/// 48.
		/// </summary>
		static readonly FieldDef mRamValid = new FieldDef(15, 8);
		static readonly FieldDef mNvmValid = new FieldDef(23, 8);
		static readonly FieldDef mPktValid = new FieldDef(31, 8);
		static readonly FieldDef mRamSize = new FieldDef(39, 8);
		static readonly FieldDef mNvmSize = new FieldDef(47, 8);
		static readonly FieldDef mPktSize = new FieldDef(55, 8);
		/// <summary>
		/// Top bit 79 with width 24 gives bits 79 down to 56, directly above PKT_SIZE. The layout
		/// therefore ends at bit 79, which is 80 bits or 10 bytes in total.
		/// </summary>
		static readonly FieldDef mTimestamp = new FieldDef(79, 24);
		#endregion // Static Fields

    } // end of class DataValue

} // end of class CltMfrEventLogInfoDravelio
}

/********************************************************
 * DO NOT DELETE OR MODIFY ANYTHING IN THIS FILE ########
 ********************************************************/
