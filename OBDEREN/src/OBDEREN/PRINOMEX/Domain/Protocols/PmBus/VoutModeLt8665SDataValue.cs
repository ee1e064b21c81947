/*
 * Exposes a one-byte VOUT_MODE value as three grid properties. Each property maps to a static
 * FieldDef, and the byte is read and written through the base class field accessors. ToString
 * combines the three decoded fields into one line.
 */
using System;
using System.Linq;
using VisualHint.SmartPropertyGrid;
using System.Windows.Forms;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
	public class VoutModeLt8665SDataValue : ByteDataValueBase, System.Runtime.Serialization.ISerializable
	{
		public enum eVmodeScale{ Absolute = 0, Relative = 1 };
		public enum eVmodeFormat{ Linear16 = 0, IEEE_HalfFloat = 3 };

		public enum eExponentN{ Neg15 = -15, Neg14 = -14, Neg13 = -13, Neg12 = -12 };
		
		/// <summary>
		/// The three definitions cover separate parts of the byte, so setting one property leaves
		/// the other two as they were.
		/// </summary>
		static readonly FieldDef _vmodeScale = new FieldDef(7, 1), _vmodeFormat = new FieldDef(6, 2), _exponentN = new FieldDef(4,5);

		public VoutModeLt8665SDataValue(IDevicePage devicePage, PmBusDataValue dv) : base(devicePage, dv)
		{}

		[PropertyValueDisplayedAs(true, eVmodeScale.Absolute, "0 (Absolute)", eVmodeScale.Relative, "1 (Relative)")]
		[PropertyFeel("radiobutton")]
		[PropertyLook(typeof(PropertyRadioButtonLook))]
		[PmBusReadOnly]
		[SortedProperty(1)]
		[VisualHint.SmartPropertyGrid.PropertyDisable]

		public eVmodeScale VMODE_SCALE
		{
			get { return (eVmodeScale)mGetField(_vmodeScale); }
			set { mSetField(_vmodeScale, (byte)value); }
		}

		[PropertyValueDisplayedAs(true, eVmodeFormat.Linear16, "2'b00 (Linear16)", eVmodeFormat.IEEE_HalfFloat, "2'b11 (IEEE Half-Precision Floating Point)")]
		[PropertyFeel("radiobutton")]
		[PropertyLook(typeof(PropertyRadioButtonLook))]
		[SortedProperty(2)]
		[VisualHint.SmartPropertyGrid.PropertyDisable]
		[PmBusReadOnly]
		public eVmodeFormat VMODE_FORMAT
		{
			// A raw value other than 0 or 3 still casts to an eVmodeFormat value that has no name.
			// ToString reports any such value as IEEE_HalfFloat.
			get { return (eVmodeFormat)mGetField(_vmodeFormat); }
			set { mSetField(_vmodeFormat, (byte)value); }
		}

		[SortedProperty(3)]
		[PropertyFeel("radiobutton")]
		[PropertyValueDisplayedAs(true, eExponentN.Neg15, "2^(-15)", eExponentN.Neg14, "2^(-14)", eExponentN.Neg13, "2^(-13)", eExponentN.Neg12, "2^(-12)")]
		[PropertyLook(typeof(PropertyRadioButtonLook))]			
		public eExponentN EXPONENT_N
		{
			// The exponent is read and written through the signed accessors because every
			// eExponentN member is negative (-15 to -12). The setter narrows the value to sbyte,
			// which can hold all of these values.
			get { return (eExponentN)getSignedField(_exponentN); }
			set { setSignedField(_exponentN, (sbyte)value); }
		}

		public override string ToString()
		{
			// Absolute scale, Linear16 format and exponent -13 give "Absolute VOUT_SCALE, Linear16
			// VOUT_FORMAT, Bit EXPONENT_N = -13". Any scale other than Relative is shown as
			// Absolute.
			return string.Join(", ",
				new string[]
				{
					VMODE_SCALE == eVmodeScale.Relative ? "Relative VOUT_SCALE" : "Absolute VOUT_SCALE",
					VMODE_FORMAT == eVmodeFormat.Linear16 ? "Linear16 VOUT_FORMAT" : "IEEE_HalfFloat VOUT_FORMAT",
					string.Format("Bit EXPONENT_N = {0}", (int)EXPONENT_N),
				});
		}

	}
}
