#define TRACE
using System;
using System.Numerics;
using System.Runtime.Serialization;
using VisualHint.SmartPropertyGrid;


namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
	/// <summary>
	///	Backingstore for specific PMBUS command's contents.
	/// </summary>
	public class CltMfrTelemetryDravelio
	{
		/// <summary>
		///	Creates (and allocates) a new byte array for this command with the default value.
		/// </summary>
		/// <returns>
		/// A byte array initialized to the command's default value.
		/// </returns>
		/// <seealso cref="CltMfrTelemetryDravelio"/>
		public static byte[] GetDefaultBytes()
		{
			// The null page and null value with setDefaults true make the constructor build the
			// command's default block. That block is read back as bytes, and no device page is
			// bound.
			return new DataValue(null, null, true).PmBusDataValue.ByteBlockValue;
		}

		/// <summary>
		///	Representation of the specific PMBUS command's data value.
		/// </summary>
		/// <remarks>
		/// <p>This class provides specific types and field definitions for the
		/// PMBUS command's data value.</p>
		/// </remarks>
		/// <seealso cref='OBDEREN.PRINOMEX.Domain.Protocols.PmBus'/>
		/// <example>
		///	This shows an example of the creation of a new class instance.
		/// <code>
		///	CltMfrTelemetryDravelio.DataValue newCommand =
		/// new CltMfrTelemetryDravelio.DataValue( devicePage, dv, true );
		/// </code>
		/// </example>
		[Serializable]
		public class DataValue: BigIntegerDataValueBase, ISerializable
		{
			/// <summary>
			/// Selects which command's default block and length CreateValue produces in the
			/// constructor.
			/// </summary>
			private	CltPmbusCommand mCommand = CltPmbusCommand.MFR_TELEMETRY_DRAVELIO;
			/// <summary>
			/// The first FieldDef argument is the highest bit of the field and the second is its
			/// width. This field covers bits 15..0, the next covers 31..16, and so on in 16-bit
			/// steps up to bits 127..112.
			/// </summary>
			private static readonly FieldDef mReadVoutMax = new FieldDef( 15, 16 );
			private static readonly FieldDef mReadVoutMin = new FieldDef( 31, 16 );
			private static readonly FieldDef mReadIoutMax = new FieldDef( 47, 16 );
			private static readonly FieldDef mReadIoutMin = new FieldDef( 63, 16 );
			private static readonly FieldDef mReadPoutMax = new FieldDef( 79, 16 );
			private static readonly FieldDef mReadPoutMin = new FieldDef( 95, 16 );
			private static readonly FieldDef mReadTemp1Max = new FieldDef( 111, 16 );
			private static readonly FieldDef mReadTemp1Min = new FieldDef( 127, 16 );
			/// <summary>
			/// This field covers bits 135..128, directly above the eight 16-bit telemetry words.
			/// </summary>
			private static readonly FieldDef mFLLeffort = new FieldDef( 135, 8 );
			/// <summary>
			/// The pin flags occupy single bits from 136 to 144. Each PIN bit is followed by its
			/// DRIVE bit, except EN, which has no DRIVE bit.
			/// </summary>
			private static readonly FieldDef mEN = new FieldDef( 136, 1 );
			private static readonly FieldDef mVRRDY = new FieldDef( 137, 1 );
			private static readonly FieldDef mVRRDYdrive = new FieldDef( 138, 1 );
			private static readonly FieldDef mVALERT = new FieldDef( 139, 1 );
			private static readonly FieldDef mVALERTdrive = new FieldDef( 140, 1 );
			private static readonly FieldDef mCATFAULT = new FieldDef( 141, 1 );
			private static readonly FieldDef mCATFAULTdrive = new FieldDef( 142, 1 );
			private static readonly FieldDef mVRHOT = new FieldDef( 143, 1 );
			private static readonly FieldDef mVRHOTdrive = new FieldDef( 144, 1 );
			/// <summary>
			/// This field covers bits 151..145, so the layout spans 152 bits, or 19 bytes. No
			/// property exposes this field.
			/// </summary>
			private static readonly FieldDef mReserved = new FieldDef( 151, 7 );

			/// <summary>
			///	Default constructor that may initialize to the standard default value.
			/// </summary>
			/// <remarks>
			///	By supplying an instance of a device page, we can bind this
			/// command's data value to the page's BusCommands.  If the page
			/// instance is null, then updates will not propagate to the
			/// parent page's lists of selectable commands and bytes. It is
			/// expected that this is simply a temporary storage class and thus
			/// no bindings are necessary.  In addition, the setDefaults will
			/// allocate and default the backing store on creation.
			/// Constructs a new instance of the <see cref="DataValue"/> class.
			/// </remarks>
			public DataValue( IDevicePage devicePage, PmBusDataValue dv, bool setDefaults=false ):
				base( devicePage, dv )
			{
				// NOTE - This is where the default value for the command is specified.
				if (setDefaults && _dataValue == null)
				{
					// Default allocation happens only when no value was passed in, so an existing
					// value is never replaced.
					_dataValue = mCommand.CreateValue(null);
				}
			}
			[SortedProperty(1)]
			public string READ_VOUT_MAX
			{
				get
				{
					// The word is read as an unsigned mantissa with a fixed exponent of -14. For
					// example, 0x4000 (16384) × 2^-14 gives 1.000000 V.
					return (getLinear16UnsignedField( mReadVoutMax, -14 )).ToString( "F6" )+" V";
				}
			}

			[SortedProperty(2)]
			public string READ_VOUT_MIN
			{
				get
				{
					return (getLinear16UnsignedField( mReadVoutMin, -14 )).ToString( "F6" )+" V";
				}
			}

			[SortedProperty(3)]
			public string READ_IOUT_MAX
			{
				get
				{
					// Uses the Linear11 format, where the exponent is carried inside the 16-bit
					// word itself rather than fixed as it is for the voltage words.
					return (getLinear11UnsignedField( mReadIoutMax )).ToString( "F6" )+" Arms";
				}
			}

			[SortedProperty(4)]
			public string READ_IOUT_MIN
			{
				get
				{
					return (getLinear11UnsignedField( mReadIoutMin )).ToString( "F6" )+" Arms";
				}
			}

			[SortedProperty(5)]
			public string READ_POUT_MAX
			{
				get
				{
					return (getLinear11UnsignedField( mReadPoutMax )).ToString( "F6" )+" W";
				}
			}

			[SortedProperty(6)]
			public string READ_POUT_MIN
			{
				get
				{
					return (getLinear11UnsignedField( mReadPoutMin )).ToString( "F6" )+" W";
				}
			}

			[SortedProperty(7)]
			public string READ_TEMP1_MAX
			{
				get
				{
					return (getLinear11UnsignedField( mReadTemp1Max )).ToString( "F6" )+" °C";
				}
			}

			[SortedProperty(8)]
			public string READ_TEMP1_MIN
			{
				get
				{
					return (getLinear11UnsignedField( mReadTemp1Min )).ToString( "F6" )+" °C";
				}
			}

			[SortedProperty(9)]
			public int FLL_EFFORT
			{
				get
				{
					// The 8-bit field is returned as a raw count with no scaling, so its range is
					// 0..255.
					return (int)getField( mFLLeffort );
				}
			}

			[SortedProperty(10)]
			[VisualHint.SmartPropertyGrid.PropertyFeel("checkbox")]
			[PropertyLook(typeof(PropertyCheckboxLook))]
			[VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs( true, false, "0b: Logic LOW detected on the ENn pin", true, "1b: Logic HIGH detected on the ENn pin" ) ]
			public bool EN_PIN
			{
				get
				{
					// Any nonzero field value reads as true, although a 1-bit field can only hold
					// 0 or 1.
					return (getField( mEN ) == 0 ? false : true);
				}
				set
				{
					// Writes only this bit of the backing value and leaves the neighbouring pin
					// bits unchanged.
					setField( mEN, value == false ? 0 : 1 );
				}
			}

			[SortedProperty(11)]
			[PropertyLook(typeof(PropertyCheckboxLook))]
			[VisualHint.SmartPropertyGrid.PropertyFeel("checkbox")]
			[VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs( true, false, "0b: Logic LOW detected on the VRRDYn pin", true, "1b: Logic HIGH detected on the VRRDYn pin" ) ]
			public bool VRRDY_PIN
			{
				get
				{
					return (getField( mVRRDY ) == 0 ? false : true);
				}
				set
				{
					setField( mVRRDY, value == false ? 0 : 1 );
				}
			}

			[SortedProperty(12)]
			[VisualHint.SmartPropertyGrid.PropertyFeel("checkbox")]
			[VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs( true, false, "0b: The VRRDYn pin IS being driven low by this device", true, "1b: The VRRDYn pin is NOT being driven low by this device" ) ]
			[PropertyLook(typeof(PropertyCheckboxLook))]
			public bool VRRDY_DRIVE
			{
				get
				{
					// For DRIVE bits the sense is inverted relative to their names. A value of 0
					// (false) means this device is pulling the pin low, and 1 means it is not.
					return (getField( mVRRDYdrive ) == 0 ? false : true);
				}
				set
				{
					setField( mVRRDYdrive, value == false ? 0 : 1 );
				}
			}

			[SortedProperty(13)]
			[VisualHint.SmartPropertyGrid.PropertyFeel("checkbox")]
			[PropertyLook(typeof(PropertyCheckboxLook))]
			[VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs( true, false, "0b: Logic LOW detected on the VALERT pin", true, "1b: Logic HIGH detected on the VALERT pin" ) ]
			public bool VALERT_PIN
			{
				get
				{
					return (getField( mVALERT ) == 0 ? false : true);
				}
				set
				{
					setField( mVALERT, value == false ? 0 : 1 );
				}
			}

			[PropertyLook(typeof(PropertyCheckboxLook))]
			[SortedProperty(14)]
			[VisualHint.SmartPropertyGrid.PropertyFeel("checkbox")]
			[VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs( true, false, "0b: The VALERT pin IS being driven low by this device", true, "1b: The VALERT pin is NOT being driven low by this device" ) ]
			public bool VALERT_DRIVE
			{
				get
				{
					return (getField( mVALERTdrive ) == 0 ? false : true);
				}
				set
				{
					setField( mVALERTdrive, value == false ? 0 : 1 );
				}
			}

			[PropertyLook(typeof(PropertyCheckboxLook))]
			[VisualHint.SmartPropertyGrid.PropertyFeel("checkbox")]
			[SortedProperty(15)]
			[VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs( true, false, "0b: Logic LOW detected on the CATFAULT pin", true, "1b: Logic HIGH detected on the CATFAULT pin" ) ]
			public bool CATFAULT_PIN
			{
				get
				{
					return (getField( mCATFAULT ) == 0 ? false : true);
				}
				set
				{
					setField( mCATFAULT, value == false ? 0 : 1 );
				}
			}

			[SortedProperty(16)]
			[VisualHint.SmartPropertyGrid.PropertyFeel("checkbox")]
			[VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs( true, false, "0b: The CATFAULT pin IS being driven low by this device", true, "1b: The CATFAULT pin is NOT being driven low by this device" ) ]
			[PropertyLook(typeof(PropertyCheckboxLook))]
			public bool CATFAULT_DRIVE
			{
				get
				{
					return (getField( mCATFAULTdrive ) == 0 ? false : true);
				}
				set
				{
					setField( mCATFAULTdrive, value == false ? 0 : 1 );
				}
			}

			[SortedProperty(17)]
			[VisualHint.SmartPropertyGrid.PropertyFeel("checkbox")]
			[PropertyLook(typeof(PropertyCheckboxLook))]
			[VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs( true, false, "0b: Logic LOW detected on the VRHOT pin", true, "1b: Logic HIGH detected on the VRHOT pin" ) ]
			public bool VRHOT_PIN
			{
				get
				{
					return (getField( mVRHOT ) == 0 ? false : true);
				}
				set
				{
					setField( mVRHOT, value == false ? 0 : 1 );
				}
			}

			[SortedProperty(18)]
			[PropertyLook(typeof(PropertyCheckboxLook))]
			[VisualHint.SmartPropertyGrid.PropertyFeel("checkbox")]
			[VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs( true, false, "0b: The VRHOT pin IS being driven low by this device", true, "1b: The VRHOT pin is NOT being driven low by this device" ) ]
			public bool VRHOT_DRIVE
			{
				get
				{
					return (getField( mVRHOTdrive ) == 0 ? false : true);
				}
				set
				{
					setField( mVRHOTdrive, value == false ? 0 : 1 );
				}
			}
		}
	}
}
