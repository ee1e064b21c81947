/*
 * Presents one byte of a PMBus data value as four named settings for a property grid: two
 * single-bit flags (masks 0x80 and 0x40) and two two-bit fields read as enums. Every property
 * getter and setter goes through private helpers that read or modify mDataValue.ByteValue, so
 * changes land directly in the wrapped PmBusDataValue, which callers also reach through
 * PmbusDataValue. Field positions come from shared static FieldDef instances handed to
 * CltNumberTransforms. The constructor copies the device page's working modes onto the value when
 * a page is given, and ToString summarises the flags and the PWM mode.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Collections.Generic;
using VisualHint.SmartPropertyGrid;

using Linear.Common.PmbusNumLib;

using OBDEREN.PRINOMEX.PropertyStuff;
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{

	[Serializable]
	public class CltPwmModeObderen3883DataValue : PmbusDataValueWrapperBase, ISerializable
	{
		#region Enums
		/// <summary>
		/// Numbers 0..2 equal the raw content of the IIN range field; IIN_RANGE casts the field
		/// straight to this type, so a raw 3 yields an unnamed enum value.
		/// </summary>
		public enum eIINRange
		{
			IIN_Range_1X = 0,
			IIN_Range_2X = 1,
			IIN_Range_8X = 2
		}

		/// <summary>
		/// Each number equals the raw two-bit PWM_MODE field; only the values matter for the casts
		/// and display labels, not the order of declaration.
		/// </summary>
		public enum ePwmMode
		{
            Forced_Continuous=2,
            Burst_Mode=1,
            Discontinuous=0
			
		}
		#endregion

		#region Nested Classes
		/// <summary>
		/// Start bit and width passed to CltNumberTransforms. The static instances below are shared
		/// by every wrapper, so changing StartBit or NumBits on them moves the field for all
		/// instances.
		/// </summary>
		public class FieldDef
		{
			private int mStartBit;
			private int mNumBits;

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public FieldDef(int startBit, int numBits)
			{
				mStartBit = startBit;
				mNumBits = numBits;
			}
			public int StartBit { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {return mStartBit;} [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set {mStartBit = value;} }
			public int NumBits { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {return mNumBits;}	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set {mNumBits = value;} }
		}
		#endregion

		#region Static Fields
		/// <summary>
		/// Bits 5..4 of the byte. With two bits the field holds 0..3, but only 0..2 have enum
		/// names.
		/// </summary>
		private static readonly FieldDef _fieldIINRange = new FieldDef(5, 2);

		/// <summary>
		/// Bits 1..0 of the byte. For example, byte 0x02 reads as PWM_MODE 2 (Forced_Continuous).
		/// </summary>
		private static readonly FieldDef mPwmMode = new FieldDef(1, 2);

		#endregion

		private PmBusDataValue mDataValue;
		private IPmbusDevicePage mDevicePage;


		#region Constructors
		/// <summary>
		/// dv must not be null when devicePage is given, because SetWorkingModes is called on it;
		/// with a null page the value keeps whatever working modes it already had.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public CltPwmModeObderen3883DataValue( IDevicePage devicePage, PmBusDataValue dv)
		{
			mDevicePage = devicePage;
			mDataValue = dv;
			if (devicePage != null)
				mDataValue.SetWorkingModes(devicePage.WorkingModes);
		}


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected CltPwmModeObderen3883DataValue(SerializationInfo info, StreamingContext context)
		{
		}
		#endregion

		#region Properties
		[Browsable(false)]
		public PmBusDataValue PmbusDataValue
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return mDataValue; }
		}


		/// <summary>
		/// Bit 7 (mask 0x80); the two strings label true and then false in the grid, and
		/// SortedProperty fixes the display order 1..4.
		/// </summary>
		[PropertyFeel("checkbox")]
		[PropertyValueDisplayedAs("0x1 (Use High Range of the ILIMIT system)","0x0 (Use Low Range of the ILIMIT system)")]
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[SortedProperty(1)]
		public bool ILIMIT_USES_HI_RANGE
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return mGetBit(0x80); }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { mSetBit(0x80, (byte)(value ? 1 : 0)); }
		}

		/// <summary>
		/// Bit 6 (mask 0x40), read and written in the same way as ILIMIT_USES_HI_RANGE.
		/// </summary>
		[PropertyFeel("checkbox")]
		[PropertyValueDisplayedAs("0x1 (PWM Servo Mode is Enabled)","0x0 (PWM Servo Mode is Disabled)")]
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[SortedProperty(2)]
		public bool ENABLE_SERVO
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return mGetBit(0x40); }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { mSetBit(0x40, (byte)(value ? 1 : 0)); }
		}


		/// <summary>
		/// Two-bit field described by _fieldIINRange; the setter passes the enum's number as a byte
		/// to mSetField.
		/// </summary>
		[PropertyFeel("radiobutton")]
		[PropertyFeel("radiobutton")]
		[PropertyValueDisplayedAs(true, eIINRange.IIN_Range_1X, "0x0 (Use 50mV IIN_SENSE range and 2x gain)",
																		eIINRange.IIN_Range_2X, "0x1 (Use 20mV IIN_SENSE range and 4x gain)",
																		eIINRange.IIN_Range_8X, "0x2 (Use 8mV IIN_SENSE range and 8x gain)")]
		[PropertyLook(typeof(PropertyRadioButtonLook))]
		[PropertyLook(typeof(PropertyRadioButtonLook))]
		[SortedProperty(3)]
		public eIINRange IIN_RANGE
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return (eIINRange)mGetField(_fieldIINRange); }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { mSetField(_fieldIINRange, (byte)value); }
		}

		/// <summary>
		/// Example: byte 0xC1 reads as Burst_Mode; setting Forced_Continuous passes 2 to mSetField
		/// for the field described by mPwmMode.
		/// </summary>
		[PropertyFeel("radiobutton")]
		[PropertyValueDisplayedAs(true, ePwmMode.Discontinuous, "0x00 (Discontinuous)",
														ePwmMode.Burst_Mode, "0x01 (Burst Mode)",
														ePwmMode.Forced_Continuous, "0x02 (Forced Continuous)")]
		[PropertyLook(typeof(PropertyRadioButtonLook))]
		[SortedProperty(4)]
		public ePwmMode PWM_MODE
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return (ePwmMode)mGetField(mPwmMode); }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { mSetField(mPwmMode, (byte)value); }
		}
		#endregion

		#region Interface ISerializable
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
		}
		#endregion

		#region Methods
		/// <summary>
		/// Example: byte 0xC1 gives "ILIMIT_USES_HI_RANGE=1, ENABLE_SERVO=1, Burst_Mode"; a raw PWM
		/// value of 3 has no enum name and prints as "3".
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override string ToString()
		{
			List<string> bits = new List<string>();
			StringBuilder sb = new StringBuilder();

			bits.Add(this.ILIMIT_USES_HI_RANGE ? "ILIMIT_USES_HI_RANGE=1" : "ILIMIT_USES_HI_RANGE=0");
			bits.Add(this.ENABLE_SERVO ? "ENABLE_SERVO=1" : "ENABLE_SERVO=0");
			bits.Add(this.PWM_MODE.ToString());

			return string.Join(", ", bits.ToArray());
		}

		/// <summary>
		/// Writes the full 16-bit word through WordValue, while all the properties above read and
		/// write ByteValue.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SetValue( ushort value)
		{
			this.mDataValue.WordValue.EntireWord = value;
		}
		#endregion


		/// <summary>
		/// Returns the same instance that PmbusDataValue exposes.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override PmBusDataValue mGetPmbusDataValue() 
		{
			return mDataValue;
		}

		/// <summary>
		/// True only when every bit of the mask is set; with the single-bit masks used here, 0xC2
		/// &amp; 0x40 = 0x40 gives true.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private bool mGetBit(int bit)
		{
			return (mDataValue.ByteValue & bit) == bit;
		}

		/// <summary>
		/// Any value other than 1 clears the bit. Clearing uses the inverted mask: for 0x80, ~0x80
		/// cast to byte is 0x7F, so only bit 7 drops.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void mSetBit(int bit, byte value)
		{
			if (value == 1)
			{
				mDataValue.ByteValue |= (byte)bit;
			}
			else
			{
				mDataValue.ByteValue &= (byte)~(bit);
			}
		}

		/// <summary>
		/// Copies ByteValue into a local because a property cannot be passed by ref, then writes
		/// the changed byte back; without that write-back the change would be lost.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void mSetField(FieldDef def, byte value)
		{
			byte val = mDataValue.ByteValue;
			CltNumberTransforms.SetBitField(ref val, def.StartBit,
											def.NumBits, 
											value);
			mDataValue.ByteValue = val;
		}

		/// <summary>
		/// Widens the byte to ushort for GetBitField; callers cast the ushort result to their enum.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private ushort mGetField(FieldDef def)
		{
			return CltNumberTransforms.GetBitField(
				(ushort)mDataValue.ByteValue, def.StartBit, def.NumBits);
		}

	}
}
