/*
 * Converts floats, and register objects derived from FloatRegisterModelBase, to display strings
 * with a set number of decimals, and parses edited text back. ConvertTo and ConvertFrom handle
 * only the float and register cases and hand everything else to the base SingleConverter. Parsed
 * text either becomes a plain float or is written into the register object already held by the
 * edited instance, which is found by reflection. The decimal count comes from NumDecimalPlaces
 * once it has been set, and otherwise from the application preference.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using OBDEREN.PRINOMEX.PropertyStuff;
using static OBDEREN.PRINOMEX.PropertyStuff.PropertyBag;
using PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
	/// <summary>
	/// Fixes two decimals. Passing the count to the base constructor goes through the
	/// NumDecimalPlaces setter, so the application default is never used here.
	/// </summary>
	public class MvPerDegreeCConverter : MySingleConverter
	{
		public MvPerDegreeCConverter()
			: base(2)
		{

		}
	}

	///<summary>
	///Single converter that shows floats with a chosen number of decimal places
	///and also handles float register models.
	///</summary>
	public class MySingleConverter : SingleConverter
	{
		private const string DecimalFormatTemplate = "F{0}";
		private const string UnitSeparator = "UNIT_SEPARATOR";

		/// <summary>
		/// Set only by the NumDecimalPlaces setter and never cleared. While it is false,
		/// convertFloat ignores _numDecimalPlaces, including its initial value of 1.
		/// </summary>
		private bool _useCustomDecimal;
		protected int _numDecimalPlaces = 1;

		/// <summary>
		/// Format strings "0.", "0.0", "0.00", ... by number of decimals, as CltDirectModeConverter builds them.
		/// </summary>
		protected static string[] _nDecimalLookup;

		/// <summary>
		/// Fills the shared static table once, on the first call. Index i holds "0." followed by i
		/// zeros, so index 0 gives "0." and index 2 gives "0.00".
		/// </summary>
		protected void mComputeNDecimalLookup()
		{
			if (_nDecimalLookup == null)
			{
				const int nLookup = 10;
				_nDecimalLookup = new string[nLookup];
				for (int i = 0; i < nLookup; i++)
				{
					_nDecimalLookup[i] = "0." + new string('0', i);
				}
			}
		}

		public MySingleConverter()
		{
		}

		public MySingleConverter(int numDecimalPlaces)
		{
			NumDecimalPlaces = numDecimalPlaces;
		}

		public int NumDecimalPlaces
		{
			get { return _numDecimalPlaces; }
			set
			{
				_useCustomDecimal = true;
				_numDecimalPlaces = value;
			}
		}

		/// <summary>
		/// Only string output is handled here. A bare float has no register, so its field data
		/// comes from the property bag when the context's descriptor is a PropertySpecDescriptor,
		/// and is null otherwise. A null result defers to the base converter.
		/// </summary>
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			object result = null;
			if (destinationType == typeof(string))
			{
				if (value is float)
				{
					var descriptor = context != null ? context.PropertyDescriptor as PropertySpecDescriptor : null;
					FieldValuePair fvp = descriptor != null ? descriptor.Bag.GetFieldValue(descriptor.Name) : null;
					result = convertFloat(fvp, (float)value);
				}
				else if (value != null && value.GetType().IsSubclassOf(typeof(FloatRegisterModelBase)))
				{
					var register = value as FloatRegisterModelBase;
					if (register != null)
					{
						result = convertFloat(register.Fvp, register.FloatVal);
					}
				}
			}
			return result ?? base.ConvertTo(context, culture, value, destinationType);
		}

		/// <summary>
		/// Without a parsable string, a context or a property descriptor, the base converter parses
		/// the value instead.
		/// </summary>
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			object result = null;
			var text = value as string;
			float parsed;
			if (text != null && convertString(text, culture, out parsed) && context != null && context.PropertyDescriptor != null)
			{
				// Looks up a property with the descriptor's name on the runtime type of the edited
				// object. If no such property exists, the code falls through to returning a plain
				// float.
				PropertyInfo property = context.Instance.GetType().GetProperty(context.PropertyDescriptor.Name);
				if (property == null || property.PropertyType == typeof(float))
				{
					result = parsed;
				}
				else if (property.PropertyType.IsSubclassOf(typeof(FloatRegisterModelBase)))
				{
					// The existing register is changed in place and that same object is returned,
					// so no new register is created. Property types outside both cases leave
					// result null and go to the base converter.
					var register = property.GetValue(context.Instance, null) as FloatRegisterModelBase;
					if (register != null)
					{
						register.FloatVal = parsed;
						result = register;
					}
				}
			}
			return result ?? base.ConvertFrom(context, culture, value);
		}

		/// <summary>
		/// Builds an "F" format. For example, with no custom count and a preference of 3, the
		/// format is "F3" and 1.23456f becomes "1.235" in the current culture.
		/// </summary>
		protected virtual string convertFloat(FieldValuePair fvp, float value)
		{
			int places = _useCustomDecimal
				? _numDecimalPlaces
				: global::PRINOMEX.PropertyStuff.AppPreferences.Instance.DefaultNumberDecimalPlaces;
			return value.ToString(string.Format(DecimalFormatTemplate, places));
		}

		protected virtual bool convertString(string valueToConvert, CultureInfo culture, out float result)
		{
			// Trims the text first so that surrounding spaces, such as the padding VoutConverter
			// adds, do not affect parsing.
			string text = valueToConvert.Trim();
			if (text.Contains(UnitSeparator))
			{
				text = text.Substring(0, text.IndexOf(UnitSeparator) + 1);
			}
			// Parses with CultureInfo.CurrentCulture; the culture parameter is not passed on.
			// Exponents and group separators are accepted, so "1,234.5" under en-US gives 1234.5.
			return float.TryParse(text, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out result);
		}
	}
}
