/*
 * Lets a property grid show and edit a register as hex text. ConvertTo writes the register's
 * 16-bit UShortVal as "0x" plus four uppercase hex digits, followed by a bracketed text that each
 * subclass supplies through regValToHumanString. ConvertFrom parses typed hex and writes it into
 * the register object that the edited property currently returns.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.CompilerServices;
using VisualHint.SmartPropertyGrid;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
	public abstract class HexRegisterConverter : TypeConverter
	{
		/// <summary>
		/// Gives the bracketed part of the display string; for example, UShortVal 0x002A gives
		/// "0x002A [&lt;text&gt;]".
		/// </summary>
		protected abstract string regValToHumanString(RegisterModelBase reg);
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			if (sourceType == typeof(string))
			{
				return true;
			}
			return base.CanConvertFrom(context, sourceType);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			if (value is string)
			{
				string str_val = value as string;
				// The text is parsed once here as a test and again on the next line, so only text
				// that fits 0..FFFF in base 16 reaches the register.
				if (isHexString(str_val))
				{
					ushort reg_result = Convert.ToUInt16(str_val, 16);
					// Reflection reads the current register from the edited instance by the
					// property's name, so the existing object is updated and returned instead of a
					// new one being built.
					RegisterModelBase ss5 = context.Instance.GetType().GetProperty(
						context.PropertyDescriptor.Name).GetValue(context.Instance, null) as RegisterModelBase;
					ss5.UShortVal = reg_result; //set the register value back
					return ss5;
				}
				else
				{
					// Text that fails the test comes back as the boxed int 65535, not as a
					// register object.
					return (int)0xFFFF;
				}
			}
			return base.ConvertFrom(context, culture, value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture,
						object value, Type destinationType)
		{
			RegisterModelBase ss5 = value as RegisterModelBase;
			return string.Format("0x{0:X4} [{1}]", ss5.UShortVal, regValToHumanString(ss5));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool isHexString(string testString)
		{
			bool b = false;
			// Any exception from Convert.ToUInt16, such as a non-hex digit or a value above FFFF,
			// is swallowed and leaves b false.
			try
			{
				// Gets the integer value
				Convert.ToUInt16(testString, 16);
				b = true;
			}
			catch
			{
			}
			return b;
		}
	}
}
