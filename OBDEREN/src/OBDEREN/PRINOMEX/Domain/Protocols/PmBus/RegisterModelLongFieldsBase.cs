/*
 * Models a register of up to 64 bits as a list of field objects, each built on the shared
 * FieldValuePair from a FieldDefLong. Raw reads and writes go through the pair's current value.
 * Colors stored under field display names are applied to matching grid properties. Protected
 * helpers build hex texts of the whole register or of its fields for the subclasses' ValueString.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using VisualHint.SmartPropertyGrid;


namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
	[TypeConverter(typeof(HexWordConverter))]
	public class RegisterModelLongFieldsBase : RegisterModelBase 
	{
		private List<Uint64RegisterFieldBase> _fields;
		private Dictionary<string, Color> _fieldColors;
		private string _regName;

		/// <summary>
		/// Scratch buffer the subclasses build their value texts in.
		/// </summary>
		protected readonly System.Text.StringBuilder _sb = new System.Text.StringBuilder();

		// --------------------
		// --- CONSTRUCTORS
		// --------------------

		public RegisterModelLongFieldsBase(PmBusDataValue dv, CltPmbusCommand cmd, FieldValuePair.IWorkingModes modes) :
			base(dv, cmd)
		{
			_fields = new List<Uint64RegisterFieldBase>();
			_fieldColors = new Dictionary<string, Color>();
			// This constructor adds no fields and leaves RegName null, so Fields yields an empty
			// text for such models.
			_fvp = new FieldValuePair(dv, cmd, modes);
		}



		public RegisterModelLongFieldsBase(string regName, FieldValuePair fvp, FieldDefLong[] fieldDefs) :
														base(regName, fvp, (FieldDef[])null)
		{
			_fields = new List<Uint64RegisterFieldBase>();
			_fieldColors = new Dictionary<string, Color>();

			_regName = regName;
			_fvp = fvp;
			// Registers this model with the pair before the field objects are built on it; a null
			// fvp or fieldDefs throws.
			_fvp.SetRegModel(this);

			foreach (FieldDefLong fld in fieldDefs)
				_fields.Add(new Uint64RegisterFieldBase(_fvp, fld));

		}


		private RegisterModelLongFieldsBase():
			base((string)null, (FieldValuePair)null, (FieldDef[])null)
		{
			_fields = new List<Uint64RegisterFieldBase>();
			_fieldColors = new Dictionary<string, Color>();
		}


		// --------------------
		// --- PROPERTIES
		// --------------------

		[Browsable(false)]
		public string RegName
		{
			get { return _regName; }
		}

		[Browsable(false)]
		public FieldValuePair Fvp
		{
			get { return _fvp; }
		}

		[Browsable(false)]
		public override UInt64 VerificationMask
		{
			get
			{
				return createFullMask(64);
			}
		}



		[Browsable(false)]
		public virtual UInt64 ULongVal
		{
			get { return _fvp.CurrentValue.RawULongVal; }

			set { _fvp.CurrentValue.RawULongVal = value; }
		}



		[Browsable(false)]
		public override string ValueString
		{
			get
			{
				return String.Format("0x{0:X16}", ULongVal);
			}
		}



		[Browsable(false)]
		public virtual List<string> ExtraLtProdFields
		{
			get
			{
				// Holds a single entry: the verification mask as 16 hex digits.
				List<string> fields = new List<string>
										{
											String.Format("0x{0:X16}", VerificationMask)
										};
				return fields;
			}
		}


		protected internal PmBusDataValue dataValue
		{
			// Read on each access, so it follows whatever value the pair currently holds.
			get { return _fvp.CurrentValue; }
		}


		// ----------------------
		// --- METHODS
		// ----------------------

		public virtual UInt16? ParseFrom(string strVal)
		{
			return null;
		}


		public virtual Color GetRegisterColor()
		{
			return Color.Empty;
		}



		public void SetFieldColor(PropertyEnumerator propEnum)
		{
			// The property is found by its Name but the color by its DisplayName. Both ForeColor
			// and DisabledForeColor are set, so the color also shows on disabled fields.
			if (GetType().GetProperty(propEnum.Property.Name) != null &&
								_fieldColors.ContainsKey(propEnum.Property.DisplayName))
				propEnum.Property.ForeColor = propEnum.Property.DisabledForeColor = _fieldColors[propEnum.Property.DisplayName];
		}



		protected void setFieldColor(string name, Color c)
		{
			// A later call for the same name replaces the color.
			_fieldColors[name] = c;
		}


		// ----------------------
		// --- VALUE TEXTS (for the subclasses' ValueString)
		// ----------------------

		/// <summary>
		/// The register value in hex, two digits per data byte: 0x1A2B for a two-byte register.
		/// </summary>
		protected string GetShortHexString()
		{
			// Two digits per data byte, and at least two: with two data bytes 0x002B gives
			// "0x002B". X sets only a minimum width, so a value wider than the byte count still
			// prints in full, as 0x123 with one byte gives "0x123".
			int digits = Math.Max(1, _fvp.PmbusCommand.NumDataBytes) * 2;
			return "0x" + ULongVal.ToString("X" + digits);
		}

		protected string DataValueHex
		{
			get { return GetShortHexString(); }
		}

		/// <summary>
		/// The hex text of the register; it holds no format placeholders.
		/// </summary>
		protected string FormatString
		{
			get { return GetShortHexString(); }
		}

		/// <summary>
		/// The fields' values in hex, in the order given, separated by commas.
		/// </summary>
		protected string StringFromFieldsLong(FieldDefLong[] fieldDefs)
		{
			var parts = new List<string>();
			foreach (FieldDefLong fld in fieldDefs)
				parts.Add(fld.GetValueAsHexString(dataValue));
			// An empty array gives an empty text.
			return string.Join(", ", parts);
		}

		/// <summary>
		/// The values of all fields of the register, in hex, in the order they were defined.
		/// </summary>
		protected string Fields
		{
			get
			{
				var parts = new List<string>();
				foreach (Uint64RegisterFieldBase fld in _fields)
					parts.Add(string.Format("0x{0:X}", fld.Value));
				return string.Join(", ", parts);
			}
		}

		public string ToFormat(eNumberFormat format)
		{
			// Any format other than FMT_HEX gives the decimal value.
			return format == eNumberFormat.FMT_HEX ? GetShortHexString() : ULongVal.ToString();
		}
	}
}
