/*
 * Models a one-byte ripple alert threshold whose eight-bit code is shown as a number of
 * millivolts. ThresholdCode reads and writes the code through a static FieldDef, and Threshold is
 * the editable view of it. ParseFrom, ValueString and ToString convert between text and the value.
 */
using System;
using System.ComponentModel;
using OBDEREN.PRINOMEX.PropertyStuff;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
	[TypeConverter(typeof(HexFieldsRegConverter))]
	public class ObdeRen9899RippleAlertThresholdRegModel : RegisterModelByteBase
	{
		public ObdeRen9899RippleAlertThresholdRegModel(FieldValuePair fvp)
		    : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
		{
		}

		static ObdeRen9899RippleAlertThresholdRegModel()
		{
		}



		public override UInt64 VerificationMask
		{
			get
			{
				return 0xFF;
			}
		}


		// --------------------
		// --- PROPERTIES
		// --------------------
		[Browsable(false)]
		public byte ThresholdCode
		{
			get { return (byte)fieldThreshold.GetValue(dataValue); }

			set { fieldThreshold.SetValue(dataValue, value); }
		}


		[SortedProperty(2)]
		[DisplayName("Alert Threshold (mV)")]
		public float Threshold
		{
			get { return ThresholdCode; }

			set
			{
				// Clamps to 0..255, and the byte cast drops the fraction: 12.7 gives 12, -3 gives
				// 0 and 300 gives 255.
				byte code = (byte)Math.Max(0.0f, Math.Min(255.0f, value));
				ThresholdCode = code;
			}
		}



		// --------------------
		// --- METHODS
		// --------------------

		public override string ValueString
		{
			get
			{
				return String.Format(" {0}", Threshold);
			}
		}



		public override UInt16? ParseFrom(string strVal)
		{
			// Overrides the byte base's ParseFrom, so ParseByteFrom is not used here: "12.9"
			// yields 12, and text that does not parse yields null.
			UInt16? val = null;
			float floateRep;
			if (float.TryParse(strVal, out floateRep))
				val = (UInt16)floateRep;
			return val;
		}



		public override string ToString()
		{
			// A code of 12 gives "0x000C -  12", with the second space coming from ValueString.
			return string.Format("0x{0:X4} - {1}", dataValue.RawUShortVal, ValueString);
		}



		// --------------------
		// --- PRIVATE METHODS
		// --------------------

		private static FieldDef fieldThreshold = new FieldDef(7, 8);

		private static FieldDef[] _fieldDefs;
		private static FieldDef[] calcFields()
		{
			_fieldDefs = new FieldDef[] { fieldThreshold };
			return _fieldDefs;
		}
	}
}
