/*
 * Turns register models into display text that starts with 0x, and hands strings back unchanged
 * when converting the other way.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
	/// <summary>
	/// A converter for PMBus data represented as ASCII data.
	/// </summary>
	public class RegModelAsciiConverter : TypeConverter {
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
		}

		public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
		{
			// A value that is not a string throws InvalidCastException, while null comes back as
			// null.
			return (string)value;
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			string sRet = string.Empty;
			// Any value that is not a RegisterModelBase, including null, gives the empty string.
			RegisterModelBase rmb = value as RegisterModelBase;
			if (rmb != null)
			{
				sRet = string.Format("0x{0:X2}", rmb.Fvp.CurrentValue.RawStringValue);
			}
			return sRet;
		}
	}
}
