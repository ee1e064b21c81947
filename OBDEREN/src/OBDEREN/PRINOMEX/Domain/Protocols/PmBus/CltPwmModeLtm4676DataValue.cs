/*
 * Wraps a PmBus data value so that a property grid can show and edit single flag bits and a
 * two-bit PWM mode field of its low byte as checkboxes and radio buttons. Each property getter
 * reads mDataValue.ByteValue through mGetBit or mGetField, and each setter writes a rebuilt byte
 * back through mSetBit or mSetField, so the wrapped value holds all the state. The constructor
 * needs a non-null data value, and it copies the page's working modes onto that value when a
 * device page is supplied.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Linear.Common.PmbusNumLib;
using OBDEREN.PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

using System.Windows.Forms;
using VisualHint.SmartPropertyGrid;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Security.Permissions;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
	[Serializable]
	public class CltPwmModeLtm4676DataValue :  PmbusDataValueWrapperBase, ISerializable
	{
		/// <summary>
		/// Describes the PWM mode field as starting at bit 1 and two bits wide; this one static
		/// instance is shared by every wrapper.
		/// </summary>
		private static readonly FieldDef mPwmMode = new FieldDef(1, 2);
		private PmBusDataValue mDataValue;
		private IPmbusDevicePage mDevicePage;
		public CltPwmModeLtm4676DataValue(IDevicePage devicePage, PmBusDataValue dv)
		{
			mDevicePage = devicePage;
			mDataValue = dv;
			if (devicePage != null) mDataValue.SetWorkingModes(devicePage.WorkingModes);
		}
		protected CltPwmModeLtm4676DataValue(SerializationInfo info, StreamingContext context)
		{
		}
		#region Properties
		[Browsable(false)]
		public PmBusDataValue PmbusDataValue { get { return mDataValue; } }
		
		[PropertyFeel("checkbox")]
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[PropertyValueDisplayedAs("0x1 (Use High Range of the ILIMIT system)", "0x0 (Use Low Range of the ILIMIT system)")]
		[SortedProperty(1)]
		public bool ILIMIT_USES_HI_RANGE {get{return mGetBit(0x80);}set{mSetBit(0x80, value?(byte)0x01:(byte)0x00);}}
		
		[PropertyFeel("checkbox")]
		[PropertyValueDisplayedAs("0x1 (PWM Servo Mode is Enabled)", "0x0 (PWM Servo Mode is Disabled)")]
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[SortedProperty(2)]
		public bool ENABLE_SERVO {get{return mGetBit(0x40);}set{mSetBit(0x40, value?(byte)0x01:(byte)0x00);}}
		
		[PropertyFeel("checkbox")]
		[PropertyValueDisplayedAs("0x1 (CH1 will use TSENSE0 for all calculations and faults)", "0x0 (CH1 is normal -- will use TSENSE1 for all calculations and faults)")]
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[SortedProperty(3)]
		public bool CH1_USES_TSENSE0 {get{return mGetBit(0x10);}set{mSetBit(0x10, value?(byte)0x01:(byte)0x00);}}
		[PropertyFeel("radiobutton")]
		[PropertyValueDisplayedAs(true, ePwmMode.Discontinuous,  "0x00 (Discontinuous)", ePwmMode.Burst_Mode,  "0x01 (Burst Mode)", ePwmMode.Forced_Continuous,  "0x02 (Forced Continuous -- TOFF_FALL guaranteed)")]
		[PropertyLook(typeof(PropertyRadioButtonLook))]
		[SortedProperty(4)]
		public ePwmMode PWM_MODE {get{return (ePwmMode) mGetField(mPwmMode);}set{mSetField(mPwmMode, (byte)value);}}
		#endregion Properties
		#region Serialization
		
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
		}
		#endregion Serialization
		#region nonmeta
		
		public override string ToString()
		{
			List<string> lStrings = new List<string>();
			StringBuilder lSb = new StringBuilder();

			
			lStrings.Add(ILIMIT_USES_HI_RANGE?"ILIMIT_USES_HI_RANGE = 1":"ILIMIT_USES_HI_RANGE = 0");
			lStrings.Add(ENABLE_SERVO?"ENABLE_SERVO = 1":"ENABLE_SERVO = 0");
			// Gives the enum member name, such as "Burst_Mode", rather than a "name = value" pair
			// like the flags above.
			lStrings.Add(PWM_MODE.ToString());
			
			return string.Join(", ", lStrings.ToArray());
		}
		
		public void SetValue(ushort value)
		{
			mDataValue.WordValue.EntireWord = value;
		}
		
		protected override PmBusDataValue mGetPmbusDataValue()
		{
			return mDataValue;
		}
		
		private bool mGetBit(int bit)
		{
			// The bit is reported as set only when every bit of the mask is present, e.g. byte
			// 0xC2 with mask 0x40 gives true, and with mask 0x10 gives false.
			return (mDataValue.ByteValue & bit) == bit;
		}
		
		private void mSetBit(int bit, byte value)
		{
			// Only a value of exactly 1 sets the masked bit; any other value clears it, e.g.
			// clearing 0x40 from 0xC2 leaves 0x82.
			if (value == 1) mDataValue.ByteValue = (byte)(mDataValue.ByteValue | bit);
			else mDataValue.ByteValue = (byte)(mDataValue.ByteValue & ~bit);
		}

		private void mSetField(FieldDef def, byte value)
		{
			// A property cannot be passed by ref, so the byte is copied to a local, changed by
			// SetBitField, then written back.
			byte lTemp = mDataValue.ByteValue;
            CltNumberTransforms.SetBitField(ref lTemp, def.StartBit, def.NumBits,value);
            mDataValue.ByteValue = lTemp;
		}
		
		private ushort mGetField(FieldDef def)
		{
			// The byte is widened to ushort for GetBitField; the PWM_MODE getter casts the result
			// to ePwmMode, so a raw 3 becomes an unnamed enum value.
			return CltNumberTransforms.GetBitField((ushort)mDataValue.ByteValue, def.StartBit, def.NumBits);
		}
		#endregion nonmeta
		#region Types
		public class FieldDef
		{
			private int mStartBit;
			private int mNumBits;
			public FieldDef(int startBit, int numBits)
			{
				mStartBit = startBit;
				mNumBits = numBits;
			}
			public int StartBit {get{return mStartBit;}set{mStartBit = value;}}
			public int NumBits {get{return mNumBits;}set{mNumBits = value;}}
		}
		/// <summary>
		/// These values are what the PWM_MODE setter writes into the field, cast to byte.
		/// </summary>
		public enum ePwmMode : int
		{
			Forced_Continuous = 2,
			Burst_Mode = 1,
			Discontinuous = 0,
		}
		#endregion Types
	}
}
