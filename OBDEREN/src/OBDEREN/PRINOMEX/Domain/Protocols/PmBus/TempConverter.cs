using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.CompilerServices;
using PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
	/// <summary>
	/// Values are held in Celsius as float; the preference is read on every call, so a change takes
	/// effect on the next conversion.
	/// </summary>
	public class TempConverter : MySingleConverter		
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TempConverter():this(2)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TempConverter(int decimalPlaces)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if((destinationType == typeof(string)) && (value.GetType() == typeof(float)))
			{
				// value is the temperature in Celsius. It is shown in F unless
				// the preferences ask for Celsius.
				float tempValueInC = (float)value;
				if (!AppPreferences.Instance.DisplayTemperaturesInC)
				{
					// For example, 100 C is shown as 212 F.
					tempValueInC = (tempValueInC * 9f / 5f + 32.0f);
				}

				return base.ConvertTo(context,culture,tempValueInC,destinationType);
			}
			else
			{
				// Values other than a float going to string pass through unconverted.
				return base.ConvertTo(context,culture,value,destinationType);
			}

		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value) 
		{
			if (value is string) 
			{
				double tempValueInF = Convert.ToDouble(base.ConvertFrom(context,culture,value));

				// Unless the preferences ask for Celsius, value is in temp F. Convert this to celsius. 
				if (!AppPreferences.Instance.DisplayTemperaturesInC)
				{
					// For example, 212 typed in F is stored as 100 C. The result is a float in
					// either mode.
					tempValueInF = ((tempValueInF - 32.0) * 5.0 / 9.0);
				}

				return (float)tempValueInF;
			}
			else 
			{
				return base.ConvertFrom(context,culture,value);
			}
		}
	}
}
