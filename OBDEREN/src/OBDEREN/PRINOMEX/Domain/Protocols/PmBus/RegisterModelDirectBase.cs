using System;

using Linear.Common.Utilities;

using OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
	/// <summary>
	/// Parent class for a number of individual classes that need to do conversions
	/// using the "DIRECT" format described in the PMBus specification Part II.
	///
	/// The trick is to reference the same formula; the m, R, and b
	/// coefficients are defined differently for device type and the register value.
	/// </summary>
	public abstract class RegisterModelDirectBase : RegisterModelBase
	{
		private ushort _maxValue;
		private ushort _minValue;

		private static FieldDef[] _fieldDefs;
		/// <summary>
		/// One field covering all 16 bits, so the raw code is the whole data word.
		/// </summary>
		private static FieldDef _fieldAll = new FieldDef(15, 16);

		private static FieldDef[] calcFields()
		{
			_fieldDefs = new FieldDef[] { _fieldAll };
			return _fieldDefs;
		}

		protected RegisterModelDirectBase(FieldValuePair fvp)
			: base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
		{
		}

		#region DIRECT coefficents and methods
		/// <summary>
		/// Calc the m for the formula the PMBus spec defines, using values found in the datasheet
		/// </summary>
		protected abstract float m { get; }

		/// <summary>
		/// Pull in right R in formula, should be 0, -1, -2, or -3.
		/// </summary>
		protected abstract int r { get; }

		/// <summary>
		/// Plug in right b in formula
		/// </summary>
		protected abstract float b { get; }

		/// <summary>
		/// Use two's complement if true
		/// </summary>
		protected abstract bool twosComps { get; }
		#endregion
		#region UNIT control
		/// <summary>
		/// Overload with expected units of this register, e.g. "V", "A", etc.
		/// </summary>
		protected abstract string unit { get; }
		#endregion

		/// <summary>
		/// Restrict the model usage when required.
		/// </summary>
		protected ushort maxValue
		{
			get
			{
				return _maxValue;
			}
			set { _maxValue = value; }
		}

		/// <summary>
		/// Restrict the model usage when required.
		/// </summary>
		protected ushort minValue
		{
			get
			{
				return _minValue;
			}
			set
			{
				_minValue = value;
			}
		}

		/// <summary>
		/// Gets or sets the raw code, clamped to the min/max values on write.
		/// </summary>
		protected ushort codeValue
		{
			get { return _fieldAll.GetValue(dataValue); }
			set
			{
				// Clamps to the max first and then the min; with both limits at their default 0
				// every write becomes 0 until the limits are set.
				ushort safeVal = Math.Min(_maxValue, value);
				safeVal = Math.Max(_minValue, safeVal);
				_fieldAll.SetValue(dataValue, safeVal);
			}
		}

		protected double codeToValue(ushort code)
		{
			return CltDirectModeConverter.DirectConvertToFloat(code, m, b, r, twosComps);
		}

		protected ushort valueToCode(double value)
		{
			ushort val = CltDirectModeConverter.DirectConvertFromFloat((float)value, m, b, r, twosComps);

			// Clamping follows the conversion, so an out-of-range engineering value is pinned to
			// the nearest limit code instead of failing.
			val = Math.Min(_maxValue, val);
			val = Math.Max(_minValue, val);
			return val;
		}

		/// <summary>
		/// Look for a value in the string and convert it to a clamped code. Return null on error.
		/// </summary>
		public override ushort? ParseFrom(string strVal)
		{
			try
			{
				// Any parse or conversion exception, including a null string, is swallowed and
				// reported as null.
				double dVal = strVal.ParseNum();
				return valueToCode(dVal);
			}
			catch (Exception)
			{ }
			return null;
		}

		/// <summary>
		/// Override for showing the user a single line string on say a dropdown list.
		/// </summary>
		public override string ToString()
		{
			// A one-byte command is labelled 8-bit; every other byte count is labelled 16-bit.
			string bitWidth = _fvp.PmbusCommand.NumDataBytes == 1 ? "8-bit" : "16-bit";
			// The inner Format builds the outer format string; the doubled braces survive as
			// {0:x4} and {1}. For 16-bit, 0x12 and "1.2 V" this gives "16-bit, raw: 0x0012. 1.2
			// V".
			return string.Format(string.Format("{0}, raw: 0x{{0:x4}}. {{1}}", bitWidth), UShortVal, ValueString);
		}

		/// <summary>
		/// Get the current value, possibly adjusting for min/max values.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public double FloatVal
		{
			// Reads the code as stored; the limits apply only on writes, so a stored code outside
			// them is converted as is.
			get { return codeToValue(codeValue); }
		}
	}
}
