/*
 * Presents a 16-bit fault enable word as sixteen boolean properties, one per bit, for editing in a
 * property grid. Each property reads or writes its single bit in the inherited dataValue through
 * its own static FieldDef, so all instances share the bit layout but each holds its own word. The
 * constructor passes regName and fvp to the base together with the array from calcFields, which
 * lists every FieldDef. The attributes choose a checkbox editor for each bit, the text shown for
 * its two states, and its place in the grid.
 */
using VisualHint.SmartPropertyGrid;
using System.ComponentModel;
using System.Windows.Forms.Design;

using OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
	/// <summary>
	/// Fault enable register model, one checkbox per bit.
	/// </summary>
	[TypeConverter(typeof(HexFieldsRegConverter))]
	public class Obderen2970FaultEnRegModel : RegisterModelBase
	{
		/// <summary>
		/// calcFields runs as part of the base constructor call on every construction. The static
		/// FieldDef fields are already set by then, since static initializers finish before any
		/// instance constructor runs.
		/// </summary>
		public Obderen2970FaultEnRegModel(string regName, FieldValuePair fvp)
		    : base(regName, fvp, calcFields())
		{
		}

		#region Reg Fields
		/// <summary>
		/// Null until the first instance is built. After that it holds the array most recently made
		/// by calcFields, and no member of this class reads it back.
		/// </summary>
		static FieldDef[] _fieldDefs = null;
		/// <summary>
		/// Bit 15 is the most significant bit. The fields run down to bit 0 and each is one bit
		/// wide, so together they cover the whole word with no gaps or overlaps.
		/// </summary>
		static FieldDef _fieldCh1aServo = new FieldDef(15, 1);
		/// <summary>
		/// SortedProperty 1 puts this bit first in the grid, matching its place as the top bit. The
		/// two display texts carry 0x1 and 0x0 prefixes for the set and clear states.
		/// </summary>
		[PropertyFeel("checkbox"),
		PropertyLook(typeof(PropertyCheckboxLook)),
		PropertyValueDisplayedAs("(0x1) (enable one-time re-servo in response to OV or UV fault on CH1_A)",
		"(0x0) (do not re-servo in response to instantaneous OV or UV fault on CH1_A)"),
		SortedProperty(1)]
		public bool ch1_a_servo { get { return _fieldCh1aServo.GetValueAsBool(dataValue); } set { _fieldCh1aServo.SetValueAsBool(dataValue, value); } }

		/// <summary>
		/// Bit 14, mask 0x4000. A word of 0xC000 checks both servo boxes and leaves the other
		/// fourteen clear.
		/// </summary>
		static FieldDef _fieldCh0aServo = new FieldDef(14, 1);
		[PropertyFeel("checkbox"),
		PropertyLook(typeof(PropertyCheckboxLook)),
		PropertyValueDisplayedAs("(0x1) (enable one-time re-servo in response to OV or UV fault on CH0_A)",
		"(0x0) (do not re-servo in response to instantaneous OV or UV fault on CH0_A)"),
		SortedProperty(2)]
		public bool ch0_a_servo { get { return _fieldCh0aServo.GetValueAsBool(dataValue); } set { _fieldCh0aServo.SetValueAsBool(dataValue, value); } }

		/// <summary>
		/// Bit 13, mask 0x2000. This is the only field here with a Description attribute, which
		/// supplies its help text.
		/// </summary>
		static FieldDef _fieldV12UV = new FieldDef(13, 1);
		[PropertyFeel("checkbox"),
		PropertyLook(typeof(PropertyCheckboxLook)),
		System.ComponentModel.Description("Read only. GPIO_CFG digital input and opendrain output. Reading this bit returns the current state of the GPIO_CFG pin voltage"),
		PropertyValueDisplayedAs("(0x1) (instantaneous faults set associated bit in FAULT_LA)",
		"(0x0) (associated bit in FAULT_LA will always be zero)"),
		SortedProperty(3)]
		public bool v12_uv { get { return _fieldV12UV.GetValueAsBool(dataValue); } set { _fieldV12UV.SetValueAsBool(dataValue, value); } }

		/// <summary>
		/// Bit 12, mask 0x1000. With bit 13 it forms the V12 pair at 0x3000.
		/// </summary>
		static FieldDef _fieldV12OV = new FieldDef(12, 1);
		[PropertyFeel("checkbox"),
		PropertyLook(typeof(PropertyCheckboxLook)),
		PropertyValueDisplayedAs("(0x1) (instantaneous faults set associated bit in FAULT_LA)",
		"(0x0) (associated bit in FAULT_LA will always be zero)"),
		SortedProperty(4)]
		public bool v12_ov { get { return _fieldV12OV.GetValueAsBool(dataValue); } set { _fieldV12OV.SetValueAsBool(dataValue, value); } }

		/// <summary>
		/// Bit 11, mask 0x0800. With bit 10 it forms the Vdd pair at 0x0C00.
		/// </summary>
		static FieldDef _fieldVddUV = new FieldDef(11, 1);
		[PropertyFeel("checkbox"),
		PropertyLook(typeof(PropertyCheckboxLook)),
		PropertyValueDisplayedAs("(0x1) (instantaneous faults set associated bit in FAULT_LA)",
		"(0x0) (associated bit in FAULT_LA will always be zero)"),
		SortedProperty(5)]
		public bool vdd_uv { get { return _fieldVddUV.GetValueAsBool(dataValue); } set { _fieldVddUV.SetValueAsBool(dataValue, value); } }

		/// <summary>
		/// Bit 10, mask 0x0400.
		/// </summary>
		static FieldDef _fieldVDDOV = new FieldDef(10, 1);
		[PropertyFeel("checkbox"),
		PropertyLook(typeof(PropertyCheckboxLook)),
		PropertyValueDisplayedAs("(0x1) (instantaneous faults set associated bit in FAULT_LA)",
		"(0x0) (associated bit in FAULT_LA will always be zero)"),
		SortedProperty(6)]
		public bool vdd_ov { get { return _fieldVDDOV.GetValueAsBool(dataValue); } set { _fieldVDDOV.SetValueAsBool(dataValue, value); } }

		/// <summary>
		/// Bit 9, mask 0x0200.
		/// </summary>
		static FieldDef _fieldCH1bUV = new FieldDef(9, 1);
		[PropertyFeel("checkbox"),
		PropertyLook(typeof(PropertyCheckboxLook)),
		PropertyValueDisplayedAs("(0x1) (instantaneous faults set associated bit in FAULT_LA)",
		"(0x0) (associated bit in FAULT_LA will always be zero)"),
		SortedProperty(7)]
		public bool ch1_b_uv { get { return _fieldCH1bUV.GetValueAsBool(dataValue); } set { _fieldCH1bUV.SetValueAsBool(dataValue, value); } }

		/// <summary>
		/// Bit 8, mask 0x0100, the lowest bit of the upper byte. This field and every field above
		/// it fall within 0xFF00.
		/// </summary>
		static FieldDef _fieldCh1bOV = new FieldDef(8, 1);
		[PropertyFeel("checkbox"),
		PropertyLook(typeof(PropertyCheckboxLook)),
		PropertyValueDisplayedAs("(0x1) (instantaneous faults set associated bit in FAULT_LA)",
		"(0x0) (associated bit in FAULT_LA will always be zero)"),
		SortedProperty(8)]
		public bool ch1_b_ov { get { return _fieldCh1bOV.GetValueAsBool(dataValue); } set { _fieldCh1bOV.SetValueAsBool(dataValue, value); } }

		/// <summary>
		/// Bit 7, mask 0x0080, the top bit of the lower byte.
		/// </summary>
		static FieldDef _fieldCh1aIDAC = new FieldDef(7, 1);
		[PropertyFeel("checkbox"),
		PropertyLook(typeof(PropertyCheckboxLook)),
		PropertyValueDisplayedAs("(0x1) (instantaneous faults set associated bit in FAULT_LA)",
		"(0x0) (associated bit in FAULT_LA will always be zero)"),
		SortedProperty(9)]
		public bool ch1_a_idac { get { return _fieldCh1aIDAC.GetValueAsBool(dataValue); } set { _fieldCh1aIDAC.SetValueAsBool(dataValue, value); } }

		/// <summary>
		/// Bit 6, mask 0x0040.
		/// </summary>
		static FieldDef _fieldCh1AUV = new FieldDef(6, 1);
		[PropertyFeel("checkbox"),
		PropertyLook(typeof(PropertyCheckboxLook)),
		PropertyValueDisplayedAs("(0x1) (instantaneous faults set associated bit in FAULT_LA)",
		"(0x0) (associated bit in FAULT_LA will always be zero)"),
		SortedProperty(10)]
		public bool ch1_a_uv { get { return _fieldCh1AUV.GetValueAsBool(dataValue); } set { _fieldCh1AUV.SetValueAsBool(dataValue, value); } }

		/// <summary>
		/// Bit 5, mask 0x0020.
		/// </summary>
		static FieldDef _fieldCh1AOV = new FieldDef(5, 1);
		[PropertyFeel("checkbox"),
		PropertyLook(typeof(PropertyCheckboxLook)),
		PropertyValueDisplayedAs("(0x1) (instantaneous faults set associated bit in FAULT_LA)",
		"(0x0) (associated bit in FAULT_LA will always be zero)"),
		SortedProperty(11)]
		public bool ch1_a_ov { get { return _fieldCh1AOV.GetValueAsBool(dataValue); } set { _fieldCh1AOV.SetValueAsBool(dataValue, value); } }

		/// <summary>
		/// Bit 4, mask 0x0010.
		/// </summary>
		static FieldDef _fieldCh0BUV = new FieldDef(4, 1);
		[PropertyFeel("checkbox"),
		PropertyLook(typeof(PropertyCheckboxLook)),
		PropertyValueDisplayedAs("(0x1) (instantaneous faults set associated bit in FAULT_LA)",
		"(0x0) (associated bit in FAULT_LA will always be zero)"),
		SortedProperty(12)]
		public bool ch0_b_uv { get { return _fieldCh0BUV.GetValueAsBool(dataValue); } set { _fieldCh0BUV.SetValueAsBool(dataValue, value); } }

		/// <summary>
		/// Bit 3, mask 0x0008.
		/// </summary>
		static FieldDef _fieldCh0BOV = new FieldDef(3, 1);
		[PropertyFeel("checkbox"),
		PropertyLook(typeof(PropertyCheckboxLook)),
		PropertyValueDisplayedAs("(0x1) (instantaneous faults set associated bit in FAULT_LA)",
		"(0x0) (associated bit in FAULT_LA will always be zero)"),
		SortedProperty(13)]
		public bool ch0_b_ov { get { return _fieldCh0BOV.GetValueAsBool(dataValue); } set { _fieldCh0BOV.SetValueAsBool(dataValue, value); } }

		/// <summary>
		/// Bit 2, mask 0x0004.
		/// </summary>
		static FieldDef _fieldCh0AIDAC = new FieldDef(2, 1);
		[PropertyFeel("checkbox"),
		PropertyLook(typeof(PropertyCheckboxLook)),
		PropertyValueDisplayedAs("(0x1) (instantaneous faults set associated bit in FAULT_LA)",
		"(0x0) (associated bit in FAULT_LA will always be zero)"),
		SortedProperty(14)]
		public bool ch0_a_idac { get { return _fieldCh0AIDAC.GetValueAsBool(dataValue); } set { _fieldCh0AIDAC.SetValueAsBool(dataValue, value); } }

		/// <summary>
		/// Bit 1, mask 0x0002.
		/// </summary>
		static FieldDef _fieldCh0AUV = new FieldDef(1, 1);
		[PropertyFeel("checkbox"),
		PropertyLook(typeof(PropertyCheckboxLook)),
		PropertyValueDisplayedAs("(0x1) (instantaneous faults set associated bit in FAULT_LA)",
		"(0x0) (associated bit in FAULT_LA will always be zero)"),
		SortedProperty(15)]
		public bool ch0_a_uv { get { return _fieldCh0AUV.GetValueAsBool(dataValue); } set { _fieldCh0AUV.SetValueAsBool(dataValue, value); } }

		/// <summary>
		/// Bit 0, mask 0x0001. A word of 0x8001 checks only ch1_a_servo and this box, and 0xFFFF
		/// checks all sixteen.
		/// </summary>
		static FieldDef _fieldCh0AOV = new FieldDef(0, 1);
		/// <summary>
		/// SortedProperty 16 is the last number, so the grid lists the bits from the top bit down,
		/// the same order calcFields uses.
		/// </summary>
		[PropertyFeel("checkbox"),
		PropertyLook(typeof(PropertyCheckboxLook)),
		PropertyValueDisplayedAs("(0x1) (instantaneous faults set associated bit in FAULT_LA)",
		"(0x0) (associated bit in FAULT_LA will always be zero)"),
		SortedProperty(16)]
		public bool ch0_a_ov { get { return _fieldCh0AOV.GetValueAsBool(dataValue); } set { _fieldCh0AOV.SetValueAsBool(dataValue, value); } }
		#endregion

		/// <summary>
		/// Returns an empty string, so this register adds no value text to displays that use
		/// ValueString; the bit states are shown only through the checkboxes.
		/// </summary>
		public override string ValueString
		{
			get
			{
				return string.Format("");
			}
		}

		/// <summary>
		/// Lists the fields in the same order as their bit positions and SortedProperty numbers,
		/// from bit 15 to bit 0. A field added to the class must also be added here.
		/// </summary>
		private static FieldDef[] calcFields()
		{
			// Each call replaces the cached static array with a new one.
			_fieldDefs = new FieldDef[]
			{
				_fieldCh1aServo,
				_fieldCh0aServo,
				_fieldV12UV,
				_fieldV12OV,
				_fieldVddUV,
				_fieldVDDOV,
				_fieldCH1bUV,
				_fieldCh1bOV,
				_fieldCh1aIDAC,
				_fieldCh1AUV,
				_fieldCh1AOV,
				_fieldCh0BUV,
				_fieldCh0BOV,
				_fieldCh0AIDAC,
				_fieldCh0AUV,
				_fieldCh0AOV
			};
			// The returned array is the one just stored in _fieldDefs. A later construction points
			// the static field at a new array but leaves this array object as it is.
			return _fieldDefs;
		}
	}
}
