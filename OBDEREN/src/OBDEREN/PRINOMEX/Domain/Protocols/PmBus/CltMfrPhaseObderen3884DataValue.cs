/*
 * Exposes bit fields of one wrapped PmBusDataValue byte as property-grid entries: an input-current
 * range, a share-clock flag and a phase setting. Each property reads or writes the live byte
 * through the private helpers, so every change lands straight in the wrapped value. Multi-bit
 * fields are described by static FieldDef start and width pairs and handled by
 * CltNumberTransforms. ToString turns the current flag and phase into text drawn from the shared
 * LibCrbView strings.
 */
using System;
using VisualHint.SmartPropertyGrid;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel;
using mtcl = Linear.Common;

using Linear.Common;
using Linear.Common.PmbusNumLib;
using Newtonsoft.Json.Linq;
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
    {
	[Serializable]
	public class CltMfrPhaseObderen3884DataValue : PropertyStuff.PmbusDataValueWrapperBase, ISerializable
	{
		private static readonly LibCrbView lib = new LibCrbView();

		/// <summary>
		/// Field starting at bit 6 and two bits wide, holding eIINRange values 0 to 2.
		/// </summary>
		static readonly FieldDef _fieldIINRange = new FieldDef(6, 2);
		/// <summary>
		/// Field starting at bit 2 and three bits wide, so it can hold values 0 to 7 for
		/// eMfrPhase3880.
		/// </summary>
		static readonly FieldDef mPhase = new FieldDef(2, 3);

		public class FieldDef
		{
			int mStartBit;
			int mNumBits;
			public FieldDef(int startBit, int numBits)
			{
				mStartBit = startBit;
				mNumBits = numBits;
			}

			public int StartBit { get => mStartBit; set => mStartBit = value; }
			public int NumBits { get => mNumBits; set => mNumBits = value; }
		}
		#region enum
		public enum eIINRange : int
		{
			IIN_Range_1X = 0, //2x gain, 50mV range
			IIN_Range_2X = 1, //4x gain, 20mV range
			IIN_Range_8X = 2, //8x gain, 10mV range

		}

		#endregion
		PmBusDataValue mDataValue;
		IPmbusDevicePage mDevicePage;

		/// <summary>
		/// Working modes are copied from the page only when one is given; with a page, dv must be
		/// non-null or SetWorkingModes throws.
		/// </summary>
		public CltMfrPhaseObderen3884DataValue(IDevicePage devicePage, PmBusDataValue dv)
		{
			mDevicePage = devicePage;
			mDataValue = dv;
			if (devicePage != null)
			{
				mDataValue.SetWorkingModes(devicePage.WorkingModes);
			}
		}

		/// <summary>
		/// Leaves mDataValue and mDevicePage unset, so the properties cannot be read on an instance
		/// built this way.
		/// </summary>
		protected CltMfrPhaseObderen3884DataValue(SerializationInfo info, StreamingContext context)
		{
		}


		#region Properties

		[Browsable(false)]
		public PmBusDataValue PmbusDataValue => mDataValue;


		[PropertyValueDisplayedAs(true, new Object[]{ eIINRange.IIN_Range_1X, "0x0 (2x Gain, 50mV Max Input)", 
														eIINRange.IIN_Range_2X, "0x1 (4x Gain, 20mV Max Input))",
														eIINRange.IIN_Range_8X, "0x2 (8x Gain, 10mV Max Input)"})]
		[SortedProperty(2)]
		[PropertyFeel("radiobutton")]
		[PropertyLook(typeof(PropertyRadioButtonLook))]
		public eIINRange IIN_RANGE
		{
			get
			{
				// The ushort from mGetField is cast directly to the enum, so raw value 1 reads as
				// IIN_Range_2X.
				return (eIINRange)mGetField(_fieldIINRange);
			}
			set
			{
				mSetField(_fieldIINRange, (byte)value);
			}
		}



		[PropertyLook(typeof(PropertyCheckboxLook))]
		[SortedProperty(3)]
		[PropertyFeel("checkbox")]
		[PropertyValueDisplayedAs("0x1 (Enable SHARE_CLK only when VIN > VIN_ON)",
			                        "0x0 (Enable SHARE_CLK regardless of VIN)")]
		public bool SHARE_CLOCK_ENABLE
		{
			get
			{
				// The argument is used as a mask, not a bit index, so 16 (0x10) tests bit 4: for a
				// byte of 0x90 this returns true.
				return mGetBit(16);
			}
			set
			{
				mSetBit(16, (byte)(value ? 1 : 0));
			}
		}


		[PropertyValueDisplayedAs(true, new Object[]{ eMfrPhase3880.Phase0_180, "0x0 (ch0:0°, ch1:180°)",
														eMfrPhase3880.Phase90_270, "0x1 (ch0:90°, ch1:270°)",
														eMfrPhase3880.Phase0_240, "0x1 (ch0:0°, ch1:240°)",
														eMfrPhase3880.Phase0_120, "0x1 (ch0:0°, ch1:120°)",
                                                        eMfrPhase3880.Phase120_240, "0x1 (ch0:120°, ch1:240°)",
                                                        eMfrPhase3880.Phase60_240, "0x1 (ch0:60°, ch1:240°)",
                                                        eMfrPhase3880.Phase120_300, "0x1 (ch0:120°, ch1:300°)"})]
		[PropertyFeel("radiobutton")]
		[PropertyLook(typeof(PropertyRadioButtonLook))]
		[SortedProperty(6)]
		public eMfrPhase3880 PHASE
		{
            get
            {
                return (eMfrPhase3880)mGetField(mPhase);
            }
            set
            {
                mSetField(mPhase, (byte)value);
            }
		}
		#endregion

		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
		}

		public override string ToString()
		{
            List<string> lines = new List<string>();
            // Adds the share-clock text when the flag is set and the Clear text otherwise.
            lines.Add(SHARE_CLOCK_ENABLE ? lib.GetLibraryString(LibCrbView.eStrings.Share_clk_enable) : lib.GetLibraryString(LibCrbView.eStrings.Clear));
			lines.Add(lib.GetLibraryString(LibCrbView.eStrings.MFR_Phase_Config)  + PHASE.ToString());

            // The two entries are joined with the library comma string, giving the flag text first
            // and then the phase label followed by the enum name.
            return string.Join(lib.GetLibraryString(LibCrbView.eStrings.comma), lines.ToArray());
		}

		#region Public Methods


		public void SetValue(ushort value)
		{
			// Writes the whole word, whereas every property here reads and writes ByteValue.
			mDataValue.WordValue.EntireWord = value;
		}

		
		#endregion

		#region protectedMethods
		protected override PmBusDataValue mGetPmbusDataValue()
		{
			return mDataValue;
		}



		#endregion

		#region Private Methods

		/// <summary>
		/// True only when every bit of the mask is set in ByteValue.
		/// </summary>
		private bool mGetBit(int bit)
		{
			return (mDataValue.ByteValue & bit) == bit;
		}

		private void mSetBit(int bit, byte value)
		{
			if (value == 1)
			{
				mDataValue.ByteValue = (byte)(mDataValue.ByteValue | bit);
			}
			else
			{
				// Clears only the masked bits, so with mask 16 a byte of 0x95 becomes 0x85.
				mDataValue.ByteValue = (byte)(mDataValue.ByteValue & ~bit);
			}
		}

		private void mSetField(FieldDef def, byte value)
		{
			// Copied to a local because a property cannot be passed by ref; the result is written
			// back afterwards.
			byte transformedData = mDataValue.ByteValue;

			CltNumberTransforms.SetBitField(ref transformedData, def.StartBit, def.NumBits, value);
			mDataValue.ByteValue = transformedData;
		}

		private ushort mGetField(FieldDef def)
		{
			// The byte is widened to ushort to match the GetBitField signature.
			ushort transformedData = (ushort)mDataValue.ByteValue;
			return CltNumberTransforms.GetBitField(transformedData, def.StartBit, def.NumBits);
		}
		#endregion




	}
	
}
