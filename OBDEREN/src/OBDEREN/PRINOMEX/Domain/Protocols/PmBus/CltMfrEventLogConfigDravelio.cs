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
/// \ingroup PmBus_0xD8

public class CltMfrEventLogConfigDravelio
{
	/// <summary>
	/// The outer class holds no state. Its static GetDefaultBytes builds a DataValue in default
	/// mode and returns the resulting bytes.
	/// </summary>
	public CltMfrEventLogConfigDravelio()
	{
	}

    /// <summary>
    /// It passes a null page, a null value and setDefaults true. The constructor therefore creates
    /// a fresh value from the command and sets both capture bits to 1. ByteBlockValue of that value
    /// is what comes back.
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

        #region Constructors
        public DataValue(IDevicePage devicePage,
                PmBusDataValue dv, bool setDefaults = false)
			: base(devicePage, dv)
		{
            mCommand = CltPmbusCommand.MFR_EVENT_LOG_CONFIG_DRAVELIO;

            // The null check runs before the two setField calls, so they always have a value to
            // write into. If a caller passes an existing value and also sets setDefaults, both
            // capture bits are forced to 1 in that caller's value.
            if (setDefaults)
            {
                if (_dataValue == null)
                    _dataValue = mCommand.CreateValue(null);

                // The literal 1 fills each one-bit field, turning both capture flags on.
                setField(mRamCapture, 1/*BigInteger*/);
                setField(mNvmCapture, 1/*BigInteger*/);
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
		static readonly FieldDef mRamCapture = new FieldDef(0, 1);
		/// <summary>
		/// The two flags sit at positions 0 and 8. If the first argument is the field's top bit,
		/// these are the low bit of each of the value's first two bytes.
		/// </summary>
		static readonly FieldDef mNvmCapture = new FieldDef(8, 1);
		#endregion // Static Fields

        /// <summary>
        /// The string is fixed, whatever the fields hold, so it names the command and not the
        /// current settings.
        /// </summary>
        public override string ToString()
        {
            return "MFR_EVENT_LOG_CONFIG_DRAVELIO";
        }
    } // end of class DataValue

} // end of class CltMfrEventLogConfigDravelio



}

/********************************************************
 * DO NOT DELETE OR MODIFY ANYTHING IN THIS FILE ########
 ********************************************************/
