/*
 * Maps the packed bit value for the MFR_PHASE_CONFIG_DRAVELIO command onto 34 editable properties:
 * two 8-bit counts, sixteen 5-bit signed offsets shown in µs and sixteen 5-bit unsigned steps
 * shown as percent. Each property reads or writes its FieldDef through the base class's getField
 * and setField. The private Get and Set helpers convert between raw field values and display text.
 * GetDefaultBytes builds a defaults-only instance to produce the command's default byte block.
 * CommandWriteInfo is a separate read-only record of a command code, a target address and an
 * optional byte or word of data for one write.
 */
using System;
using System.Linq;
using VisualHint.SmartPropertyGrid;
using System.Runtime.Serialization;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
	public class CltMfrPhaseConfigDravelio
	{
		#region Public Methods
		/// <summary>
		/// Creates an instance with no device page or source value and setDefaults true, so the
		/// constructor creates a fresh value from the command and applies the four default fields;
		/// the result is that value's byte block.
		/// </summary>
		public static byte[] GetDefaultBytes()
		{
			return (new DataValue(null, null, true)).PmBusDataValue.ByteBlockValue;
		}
		#endregion

        /// <summary>
        /// Dataclass for CLT_MFR_PHASE_CONFIG_DRAVELIO
        /// </summary>
        [Serializable]
		public class DataValue : BigIntegerDataValueBase, ISerializable
		{
			/// <summary>
			/// Fixed to MFR_PHASE_CONFIG_DRAVELIO in the constructor and used only to create a
			/// backing value when defaults are requested.
			/// </summary>
			private CltPmbusCommand mCommand;

            #region Private field definitions
            /// <summary>
            /// Each FieldDef takes a position and a width in bits, and positions step by the width.
            /// The two counts at 7 and 15 are 8 bits wide. Offsets 1–16 sit at 20 to 95 and adjusts
            /// 1–16 at 100 to 175, each 5 bits wide, so those fields hold raw 0..31.
            /// </summary>
            private static readonly FieldDef mAdjust16 = new FieldDef( 175, 5 );
			private static readonly FieldDef mAdjust15 = new FieldDef( 170, 5 );
			private static readonly FieldDef mAdjust14 = new FieldDef( 165, 5 );
			private static readonly FieldDef mAdjust13 = new FieldDef( 160, 5 );
			private static readonly FieldDef mAdjust12 = new FieldDef( 155, 5 );
			private static readonly FieldDef mAdjust11 = new FieldDef( 150, 5 );
			private static readonly FieldDef mAdjust10 = new FieldDef( 145, 5 );
			private static readonly FieldDef mAdjust9 = new FieldDef( 140, 5 );
			private static readonly FieldDef mAdjust8 = new FieldDef( 135, 5 );
			private static readonly FieldDef mAdjust7 = new FieldDef( 130, 5 );
			private static readonly FieldDef mAdjust6 = new FieldDef( 125, 5 );
			private static readonly FieldDef mAdjust5 = new FieldDef( 120, 5 );
			private static readonly FieldDef mAdjust4 = new FieldDef( 115, 5 );
			private static readonly FieldDef mAdjust3 = new FieldDef( 110, 5 );
			private static readonly FieldDef mAdjust2 = new FieldDef( 105, 5 );
			private static readonly FieldDef mAdjust1 = new FieldDef( 100, 5 );
			private static readonly FieldDef mOffset16 = new FieldDef( 95, 5 );
			private static readonly FieldDef mOffset15 = new FieldDef( 90, 5 );
			private static readonly FieldDef mOffset14 = new FieldDef( 85, 5 );
			private static readonly FieldDef mOffset13 = new FieldDef( 80, 5 );
			private static readonly FieldDef mOffset12 = new FieldDef( 75, 5 );
			private static readonly FieldDef mOffset11 = new FieldDef( 70, 5 );
			private static readonly FieldDef mOffset10 = new FieldDef( 65, 5 );
			private static readonly FieldDef mOffset9 = new FieldDef( 60, 5 );
			private static readonly FieldDef mOffset8 = new FieldDef( 55, 5 );
			private static readonly FieldDef mOffset7 = new FieldDef( 50, 5 );
			private static readonly FieldDef mOffset6 = new FieldDef( 45, 5 );
			private static readonly FieldDef mOffset5 = new FieldDef( 40, 5 );
			private static readonly FieldDef mOffset4 = new FieldDef( 35, 5 );
			private static readonly FieldDef mOffset3 = new FieldDef( 30, 5 );
			private static readonly FieldDef mOffset2 = new FieldDef( 25, 5 );
			private static readonly FieldDef mOffset1 = new FieldDef( 20, 5 );
			private static readonly FieldDef mNumPwmRail1 = new FieldDef( 15, 8 );
			private static readonly FieldDef mNumPwmRail0 = new FieldDef( 7, 8 );
            #endregion

            #region Public Methods
            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="devicePage"></param>
            /// <param name="dv">Data value to generate this object from.  If not specified, it will not compute values but rather set them.</param>
            public DataValue( IDevicePage devicePage, PmBusDataValue dv, bool setDefaults = false )
				: base( devicePage, dv )
			{
				mCommand = CltPmbusCommand.MFR_PHASE_CONFIG_DRAVELIO;

				// Without setDefaults the object only wraps dv. With it, a backing value is
				// created from the command when none is present, so the setField calls below have
				// something to write into.
				if( setDefaults )
				{
					/* Null dv done to sets static fields */
					if( _dataValue == null )
					{
						_dataValue = mCommand.CreateValue( null );
					}

					// Only these four fields get defaults: rail counts 7 and 1, SE_DYNAMIC_7 raw
					// 20 (20 × 3.125 = 62.5%) and SE_DYNAMIC_16 raw 6 (18.75%). Every other field
					// keeps whatever the backing value already holds.
					setField( mNumPwmRail0, 7 );
					setField( mNumPwmRail1, 1 );
					setField( mAdjust7, 20 );
					setField( mAdjust16, 6 );
				}
				return;
			}
			#endregion
            
			#region Private Methods
			/// <summary>
			/// Reads the 5-bit field as two's complement: raw 0..15 stay positive and 16..31 become
			/// -16..-1. The result is halved, giving -8.0 to 7.5 µs in 0.5 steps, so raw 29 becomes
			/// -3 and reads "-1.5 µs". The number is formatted with the current culture.
			/// </summary>
			private string GetOffset( FieldDef field )
			{
				int val = (int)( getField( field ) );
				if( val >= 16 )
				{
					val -= 32;
				}
				return ( ( val / 2.0 ).ToString( ) + " µs" );
			}

			/// <summary>
			/// Inverse of GetOffset. Text that doesn't parse after getNumericSubstring leaves the
			/// field unchanged and raises no error. A parsed value is clamped to -8.0..7.5 and
			/// doubled into half-microsecond steps, and a negative result is wrapped by adding 32
			/// into 5-bit two's complement, so "-1.5 µs" gives -3 and is stored as 29.
			/// </summary>
			private void SetOffset( FieldDef field, string text )
			{
				double val;
				if( double.TryParse( getNumericSubstring( text ), out val ) )
				{
					if( val < -8.0 )
						val = -8.0;
					else if( val > 7.5 )
						val = 7.5;

					// Math.Round uses round-half-to-even, so halfway inputs snap to an even count:
					// 1.25 µs gives 2.5 and stores 2 (1.0 µs), while 1.75 µs gives 3.5 and stores
					// 4 (2.0 µs).
					int newVal = (int)Math.Round( val * 2.0 );

					if( newVal < 0 )
					{
						newVal += 32;
					}
					setField( field, newVal );
				}
			}

			/// <summary>
			/// Treats the field as unsigned at 3.125% per step, so raw 0..31 reads 0% to 96.875%,
			/// and raw 20 reads "62.5%".
			/// </summary>
			private string GetAdjust( FieldDef field )
			{
				return ( ( (double)getField( field ) * 3.125 ).ToString( ) + "%" ); 
			}

			/// <summary>
			/// Text that doesn't parse leaves the field unchanged. Otherwise the percentage is
			/// turned into steps, for example 50 / 3.125 = 16, and getMinMaxBitValue, given the
			/// field's width, produces the raw value that is written.
			/// </summary>
			private void SetAdjust( FieldDef field, string text )
			{
				double val;
				if( double.TryParse( getNumericSubstring( text ), out val ) )
				{
					int newVal = getMinMaxBitValue( val / 3.125, field.NumBits );
					setField( field, newVal );
				}
			}
			#endregion

            #region Public Properties
            /// <summary>
            /// The SortedProperty numbers order the 34 properties: the two counts first, then
            /// OFFSET_1 to OFFSET_16, then SE_DYNAMIC_1 to SE_DYNAMIC_16.
            /// </summary>
            [SortedProperty( 1 )]
            public int NUM_PWM_RAIL0
			{
				get { return (int)( getField( mNumPwmRail0 ) ); }
				// The value goes straight to setField unchanged, with none of the text parsing or
				// clamping the offset and adjust setters apply.
				set { setField( mNumPwmRail0, value ); }
			}

			[SortedProperty( 2 )]
			public int NUM_PWM_RAIL1
			{
				get { return (int)( getField( mNumPwmRail1 ) ); }
				set { setField( mNumPwmRail1, value ); }
			}

			/// <summary>
			/// OFFSET_n reads and writes mOffsetn through GetOffset and SetOffset, so each one
			/// takes and shows text in µs.
			/// </summary>
			[SortedProperty( 3 )]
			public string OFFSET_1
			{
				get { return GetOffset( mOffset1 ); }
				set { SetOffset( mOffset1, value ); }
			}

			[SortedProperty( 4 )]
			public string OFFSET_2
			{
				get { return GetOffset( mOffset2 ); }
				set { SetOffset( mOffset2, value ); }
			}

			[SortedProperty( 5 )]
			public string OFFSET_3
			{
				get { return GetOffset( mOffset3 ); }
				set { SetOffset( mOffset3, value ); }
			}

			[SortedProperty( 6 )]
			public string OFFSET_4
			{
				get { return GetOffset( mOffset4 ); }
				set { SetOffset( mOffset4, value ); }
			}

			[SortedProperty( 7 )]
			public string OFFSET_5
			{
				get { return GetOffset( mOffset5 ); }
				set { SetOffset( mOffset5, value ); }
			}

			[SortedProperty( 8 )]
			public string OFFSET_6
			{
				get { return GetOffset( mOffset6 ); }
				set { SetOffset( mOffset6, value ); }
			}

			[SortedProperty( 9 )]
			public string OFFSET_7
			{
				get { return GetOffset( mOffset7 ); }
				set { SetOffset( mOffset7, value ); }
			}

			[SortedProperty( 10 )]
			public string OFFSET_8
			{
				get { return GetOffset( mOffset8 ); }
				set { SetOffset( mOffset8, value ); }
			}

			[SortedProperty( 11 )]
			public string OFFSET_9
			{
				get { return GetOffset( mOffset9 ); }
				set { SetOffset( mOffset9, value ); }
			}

			[SortedProperty( 12 )]
			public string OFFSET_10
			{
				get { return GetOffset( mOffset10 ); }
				set { SetOffset( mOffset10, value ); }
			}

			[SortedProperty( 13 )]
			public string OFFSET_11
			{
				get { return GetOffset( mOffset11 ); }
				set { SetOffset( mOffset11, value ); }
			}

			[SortedProperty( 14 )]
			public string OFFSET_12
			{
				get { return GetOffset( mOffset12 ); }
				set { SetOffset( mOffset12, value ); }
			}

			[SortedProperty( 15 )]
			public string OFFSET_13
			{
				get { return GetOffset( mOffset13 ); }
				set { SetOffset( mOffset13, value ); }
			}

			[SortedProperty( 16 )]
			public string OFFSET_14
			{
				get { return GetOffset( mOffset14 ); }
				set { SetOffset( mOffset14, value ); }
			}

			[SortedProperty( 17 )]
			public string OFFSET_15
			{
				get { return GetOffset( mOffset15 ); }
				set { SetOffset( mOffset15, value ); }
			}

			[SortedProperty( 18 )]
			public string OFFSET_16
			{
				get { return GetOffset( mOffset16 ); }
				set { SetOffset( mOffset16, value ); }
			}

			/// <summary>
			/// SE_DYNAMIC_n reads and writes mAdjustn through GetAdjust and SetAdjust, so each one
			/// takes and shows text in percent.
			/// </summary>
			[SortedProperty( 19 )]
			public string SE_DYNAMIC_1
			{
				get { return GetAdjust( mAdjust1 ); }
				set { SetAdjust( mAdjust1, value ); }
			}

			[SortedProperty( 20 )]
			public string SE_DYNAMIC_2
			{
				get { return GetAdjust( mAdjust2 ); }
				set { SetAdjust( mAdjust2, value ); }
			}

			[SortedProperty( 21 )]
			public string SE_DYNAMIC_3
			{
				get { return GetAdjust( mAdjust3 ); }
				set { SetAdjust( mAdjust3, value ); }
			}

			[SortedProperty( 22 )]
			public string SE_DYNAMIC_4
			{
				get { return GetAdjust( mAdjust4 ); }
				set { SetAdjust( mAdjust4, value ); }
			}

			[SortedProperty( 23 )]
			public string SE_DYNAMIC_5
			{
				get { return GetAdjust( mAdjust5 ); }
				set { SetAdjust( mAdjust5, value ); }
			}

			[SortedProperty( 24 )]
			public string SE_DYNAMIC_6
			{
				get { return GetAdjust( mAdjust6 ); }
				set { SetAdjust( mAdjust6, value ); }
			}

			[SortedProperty( 25 )]
			public string SE_DYNAMIC_7
			{
				get { return GetAdjust( mAdjust7 ); }
				set { SetAdjust( mAdjust7, value ); }
			}

			[SortedProperty( 26 )]
			public string SE_DYNAMIC_8
			{
				get { return GetAdjust( mAdjust8 ); }
				set { SetAdjust( mAdjust8, value ); }
			}

			[SortedProperty( 27 )]
			public string SE_DYNAMIC_9
			{
				get { return GetAdjust( mAdjust9 ); }
				set { SetAdjust( mAdjust9, value ); }
			}

			[SortedProperty( 28 )]
			public string SE_DYNAMIC_10
			{
				get { return GetAdjust( mAdjust10 ); }
				set { SetAdjust( mAdjust10, value ); }
			}

			[SortedProperty( 29 )]
			public string SE_DYNAMIC_11
			{
				get { return GetAdjust( mAdjust11 ); }
				set { SetAdjust( mAdjust11, value ); }
			}

			[SortedProperty( 30 )]
			public string SE_DYNAMIC_12
			{
				get { return GetAdjust( mAdjust12 ); }
				set { SetAdjust( mAdjust12, value ); }
			}

			[SortedProperty( 31 )]
			public string SE_DYNAMIC_13
			{
				get { return GetAdjust( mAdjust13 ); }
				set { SetAdjust( mAdjust13, value ); }
			}

			[SortedProperty( 32 )]
			public string SE_DYNAMIC_14
			{
				get { return GetAdjust( mAdjust14 ); }
				set { SetAdjust( mAdjust14, value ); }
			}

			[SortedProperty( 33 )]
			public string SE_DYNAMIC_15
			{
				get { return GetAdjust( mAdjust15 ); }
				set { SetAdjust( mAdjust15, value ); }
			}

			[SortedProperty( 34 )]
			public string SE_DYNAMIC_16
			{
				get { return GetAdjust( mAdjust16 ); }
				set { SetAdjust( mAdjust16, value ); }
			}
			#endregion
		}
	}


    /// <summary>
    /// Holds what one PMBus write needs: a command code that may span two bytes, the target address
    /// and an optional data byte or word. Values are fixed at construction, and the constructor
    /// used decides HasData and IsWord.
    /// </summary>
    public class CommandWriteInfo
    {
        ushort _command;
        PmBusAddress _address;
        ushort _dataWord;
        bool _isWord;
        bool _hasData;


        /// <summary>
        /// No-data form: _hasData is set true and then false, so it ends false, while DataWord
        /// stays 0 and IsWord stays false.
        /// </summary>
        public CommandWriteInfo( ushort command, PmBusAddress address )
        {
            _hasData = true;
            _command = command;
            _address = address;
            _hasData = false;
            return;
        }

        /// <summary>
        /// The byte is widened into _dataWord and _isWord stays false, so a reader can tell a byte
        /// from a word holding the same value.
        /// </summary>
        public CommandWriteInfo( ushort command, PmBusAddress address, byte dataByte )
        {
            _hasData = true;
            _command = command;
            _address = address;
            _dataWord = dataByte;
            return;
        }

        public CommandWriteInfo( ushort command, PmBusAddress address, ushort dataWord )
        {
            _hasData = true;
            _command = command;
            _address = address;
            _dataWord = dataWord;
            _isWord = true;
            return;
        }

        public bool IsWord
        {
            get
            {
                return ( _isWord );
            }
        }

        public ushort DataWord
        {
            get
            { return ( _dataWord ); }
        }

        public bool HasData
        {
            get
            {
                return ( _hasData );
            }
        }

        /// <summary>
        /// True when the high byte of the command code is non-zero. For example, 0x12AB is
        /// extended, with CommandHigh 0x12 and CommandLow 0xAB, while 0x00AB is not.
        /// </summary>
        public bool IsExtended
        {
            get
            {
                return ( ( _command & 0xff00 ) != 0 );
            }
        }

        public ushort Command
        {
            get
            {
                return ( _command );
            }
        }

        public byte CommandHigh
        {
            get
            {
                return ( (byte)( ( _command & 0xff00 ) >> 8 ) );
            }
        }

        public byte CommandLow
        {
            get
            {
                return ( (byte)( _command & 0xff ) );
            }
        }

        public PmBusAddress Address
        {
            get { return ( _address ); }
        }
    }
}
