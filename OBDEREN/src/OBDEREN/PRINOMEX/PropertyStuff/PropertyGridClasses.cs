/*
 * Converters here give a PropertyGrid the text it shows for PMBus register values. Four expandable
 * converters show a one-byte data value as its hex byte, a dash and the value's own text, and let
 * the grid open the value into child rows. Four telemetry converters read the register's
 * FieldValuePair from the PropertyBag behind the grid, using the row's property name. They scale
 * its word to volts or amps and pass the number to NumUtil.FormatNum with 3 digits. Their static
 * helpers also turn a physical value back into a raw word, and no converter here accepts a string
 * as input.
 */
using System;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing.Design;
using System.Web.UI.Design;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX;
using Linear.Common.Utilities;
using System.Globalization;

namespace OBDEREN.PRINOMEX.PropertyStuff
{
	/// <summary>
	/// This type converter is used to convert from the underlying structure format
	/// to our pretty little string format.
	/// </summary>
	public class CltMfrPwmModeFenvanixConverter : ExpandableObjectConverter
	{
		#region ---------------------- Construction --------------------------

		/// <summary>
		/// We only convert to strings.  It might be interesting to test out 
		/// converting back from a string, but it is not necessary.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
public override bool CanConvertTo(ITypeDescriptorContext context, 
			Type destinationType)
		{
			// Any target other than string is left to ExpandableObjectConverter's own rules.
			if (destinationType == typeof(string)) 
				return true;

			return base.CanConvertTo (context, destinationType);
		}
		#endregion


		#region ------------- ITypeDescriptorContext Methods ------------------

		/// <summary>
		/// We cannot convert from our little string format through this converter.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			// Returning false for string means the grid cannot parse typed text back into a data
			// value; other source types still get the base answer.
			if (sourceType == typeof(string))
			{
				return false;
			}

			return base.CanConvertFrom (context, sourceType);
		}
	
		/// <summary>
		/// Passes straight through, so the child rows are the value's properties as TypeDescriptor
		/// reports them, filtered by the given attributes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, 
			object value,
			Attribute[] attributes)
		{
			return base.GetProperties (context, value, attributes);
		}


		/// <summary>
		/// Adds nothing of its own; the base converter decides.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, 
			object value)
		{
			return base.ConvertFrom (context, culture, value);
		}

		/// <summary>
		/// For strings the text is built from the data value itself, not looked up from the grid's
		/// PropertyBag as the telemetry converters below do.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, 
			object value, Type destinationType)
		{
			if (destinationType == typeof(string))
			{
			    // A null value shows as an empty row rather than throwing.
			    if (value == null)
			        return string.Empty;

				// Any value that is not a CltPwmModeFenvanixDataValue makes this cast throw
				// InvalidCastException, so this converter fits only that type.
				CltPwmModeFenvanixDataValue dv = (CltPwmModeFenvanixDataValue)value;

                // X2 prints the raw byte as two upper-case hex digits: a byte of 10 shows as "0x0A
                // - " followed by the value's ToString text.
                return string.Format("0x{0:X2} - {1}", dv.PmbusDataValue.ByteValue, dv.ToString());
            }

			return base.ConvertTo (context, culture, value, destinationType);
		}
	
		/// <summary>
		/// A null context falls back to the base answer; with a context the grid is told child
		/// properties exist, which gives the row its expand box.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
public override bool GetPropertiesSupported(ITypeDescriptorContext context)
		{
			if (context == null)
			    return base.GetPropertiesSupported(null);

			return true;
		}


		/// <summary>
		/// Defers to the base, so no drop-down of standard values is added here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
		{
			return base.GetStandardValuesSupported (context);
		}

		#endregion


		#region ---------------------- Regular Expressions --------------------

		/// <summary>
		/// A regular expression that catches things that look like hex values.
		/// </summary>
		private static readonly Regex mHexRegex = new Regex(@"(0x[0-9A-F]+)", RegexOptions.Compiled);
		#endregion
	}

	/// <summary>
	/// Works like the Fenvanix PWM-mode converter but casts to CltPwmModeObderen3883DataValue; the
	/// display format is duplicated, so a change to one should be made to both.
	/// </summary>
	public class CltMfrPwmModeObderen3883Converter : ExpandableObjectConverter
	{
		#region ---------------------- Construction --------------------------

		/// <summary>
		/// We only convert to strings.  It might be interesting to test out 
		/// converting back from a string, but it is not necessary.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
public override bool CanConvertTo(ITypeDescriptorContext context, 
			Type destinationType)
		{
			// Only string is claimed here; other targets get the base answer.
			if (destinationType == typeof(string)) 
				return true;

			return base.CanConvertTo (context, destinationType);
		}
		#endregion


		#region ------------- ITypeDescriptorContext Methods ------------------

		/// <summary>
		/// We cannot convert from our little string format through this converter.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			// Strings are refused so the grid will not try to parse typed text into this value.
			if (sourceType == typeof(string))
			{
				return false;
			}

			return base.CanConvertFrom (context, sourceType);
		}
	
		/// <summary>
		/// Child rows come from the base, i.e. the value's own properties.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, 
			object value,
			Attribute[] attributes)
		{
			return base.GetProperties (context, value, attributes);
		}


		/// <summary>
		/// No conversion of its own; the base decides.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, 
			object value)
		{
			return base.ConvertFrom (context, culture, value);
		}

		/// <summary>
		/// Same text layout as the Fenvanix PWM-mode converter, with an empty string for null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, 
			object value, Type destinationType)
		{
			if (destinationType == typeof(string))
			{
			    if (value == null)
			        return string.Empty;

				// The cast ties this converter to CltPwmModeObderen3883DataValue; any other type
				// throws InvalidCastException.
				CltPwmModeObderen3883DataValue dv = (CltPwmModeObderen3883DataValue)value;

                return string.Format("0x{0:X2} - {1}", dv.PmbusDataValue.ByteValue, dv.ToString());
            }

			return base.ConvertTo (context, culture, value, destinationType);
		}
	
		/// <summary>
		/// A context is required for the grid to be told the value expands.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
public override bool GetPropertiesSupported(ITypeDescriptorContext context)
		{
			if (context == null)
			    return base.GetPropertiesSupported(null);

			return true;
		}


		/// <summary>
		/// No standard values are offered beyond the base's.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
		{
			return base.GetStandardValuesSupported (context);
		}

		#endregion


		#region ---------------------- Regular Expressions --------------------

		/// <summary>
		/// A regular expression that catches things that look like hex values.
		/// </summary>
		private static readonly Regex mHexRegex = new Regex(@"(0x[0-9A-F]+)", RegexOptions.Compiled);
		#endregion
	}

	/// <summary>
	/// This type converter is used to convert from the underlying structure format
	/// to our pretty little string format.
	/// </summary>
	public class CltMfrPhaseFenvanixConverter : ExpandableObjectConverter
	{
		#region ---------------------- Construction --------------------------

		/// <summary>
		/// We only convert to strings.  It might be interesting to test out 
		/// converting back from a string, but it is not necessary.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
public override bool CanConvertTo(ITypeDescriptorContext context, 
			Type destinationType)
		{
			// Only string is claimed here; other targets get the base answer.
			if (destinationType == typeof(string)) 
				return true;

			return base.CanConvertTo (context, destinationType);
		}
		#endregion


		#region ------------- ITypeDescriptorContext Methods ------------------

		/// <summary>
		/// We cannot convert from our little string format through this converter.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			// Strings are refused, so the phase value is display-only in the grid.
			if (sourceType == typeof(string))
			{
				return false;
			}

			return base.CanConvertFrom (context, sourceType);
		}
	
		[MethodImpl(MethodImplOptions.NoInlining)]
public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, 
			object value,
			Attribute[] attributes)
		{
			// Child rows are the value's own properties via the base converter.
			return base.GetProperties (context, value, attributes);
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, 
			object value)
		{
			return base.ConvertFrom (context, culture, value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, 
			object value, Type destinationType)
		{
			// Text layout matches the PWM-mode converters: hex byte, dash, then the value's
			// ToString.
			if (destinationType == typeof(string))
			{
			    if (value == null)
			        return string.Empty;

				// Only CltMfrPhaseFenvanixDataValue passes this cast; other types throw
				// InvalidCastException.
				CltMfrPhaseFenvanixDataValue dv = (CltMfrPhaseFenvanixDataValue)value;

                return string.Format("0x{0:X2} - {1}", dv.PmbusDataValue.ByteValue, dv.ToString());
            }

			return base.ConvertTo (context, culture, value, destinationType);
		}
	
		[MethodImpl(MethodImplOptions.NoInlining)]
public override bool GetPropertiesSupported(ITypeDescriptorContext context)
		{
			// With a context the grid is told the phase value expands into child rows.
			if (context == null)
			    return base.GetPropertiesSupported(null);

			return true;
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
		{
			return base.GetStandardValuesSupported (context);
		}

		#endregion


		#region ---------------------- Regular Expressions --------------------

		/// <summary>
		/// A regular expression that catches things that look like hex values.
		/// </summary>
		private static readonly Regex mHexRegex = new Regex(@"(0x[0-9A-F]+)", RegexOptions.Compiled);
		#endregion
	}

	/// <summary>
	/// Phase-register twin of CltMfrPhaseFenvanixConverter, differing only in the data value type
	/// it casts to.
	/// </summary>
	public class CltMfrPhaseObderen3883Converter : ExpandableObjectConverter
	{
		#region ---------------------- Construction --------------------------

		/// <summary>
		/// We only convert to strings.  It might be interesting to test out 
		/// converting back from a string, but it is not necessary.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
public override bool CanConvertTo(ITypeDescriptorContext context, 
			Type destinationType)
		{
			if (destinationType == typeof(string)) 
				return true;

			return base.CanConvertTo (context, destinationType);
		}
		#endregion


		#region ------------- ITypeDescriptorContext Methods ------------------

		/// <summary>
		/// We cannot convert from our little string format through this converter.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			// Strings are refused, so typed text is not parsed back.
			if (sourceType == typeof(string))
			{
				return false;
			}

			return base.CanConvertFrom (context, sourceType);
		}
	
		[MethodImpl(MethodImplOptions.NoInlining)]
public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, 
			object value,
			Attribute[] attributes)
		{
			return base.GetProperties (context, value, attributes);
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, 
			object value)
		{
			return base.ConvertFrom (context, culture, value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, 
			object value, Type destinationType)
		{
			// Null shows as an empty string; otherwise hex byte, dash and ToString text.
			if (destinationType == typeof(string))
			{
			    if (value == null)
			        return string.Empty;

				// Only CltMfrPhaseObderen3883DataValue passes this cast; other types throw
				// InvalidCastException.
				CltMfrPhaseObderen3883DataValue dv = (CltMfrPhaseObderen3883DataValue)value;

                return string.Format("0x{0:X2} - {1}", dv.PmbusDataValue.ByteValue, dv.ToString());
            }

			return base.ConvertTo (context, culture, value, destinationType);
		}
	
		[MethodImpl(MethodImplOptions.NoInlining)]
public override bool GetPropertiesSupported(ITypeDescriptorContext context)
		{
			// With a context the grid is told the value expands.
			if (context == null)
			    return base.GetPropertiesSupported(null);

			return true;
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
		{
			return base.GetStandardValuesSupported (context);
		}

		#endregion


		#region ---------------------- Regular Expressions --------------------

		/// <summary>
		/// A regular expression that catches things that look like hex values.
		/// </summary>
		private static readonly Regex mHexRegex = new Regex(@"(0x[0-9A-F]+)", RegexOptions.Compiled);
		#endregion
	}

	/// <summary>
	/// This type converter is used to convert from the underlying structure format
	/// to our pretty little string format.
	/// </summary>
	public class CltObderen3815VoutTelemetryConverter : TypeConverter
	{
		#region ------------- ITypeDescriptorContext Methods ------------------

		/// <summary>
		/// We cannot convert from our little string format through this converter.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			// Strings are refused, so the voltage is display-only.
			if (sourceType == typeof(string))
			{
				return false;
			}

			return base.CanConvertFrom (context, sourceType);
		}
	
		[MethodImpl(MethodImplOptions.NoInlining)]
public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, 
			object value, Type destinationType)
		{
            // The string path does not use value: it re-reads the FieldValuePair from the
            // PropertyBag under the row's property name, so context and its Instance must be set.
            // The double path uses value, which must be a FieldValuePair.
            var workingModes = (context.Instance as PropertyBag).GetFieldValue(context.PropertyDescriptor.Name);

			if (destinationType == typeof(string))
				return ConvertBytesToString(workingModes);
			// Any destination other than string or double throws NotImplementedException, with no
			// fall-back to the base converter.
			if (destinationType == typeof(double))
				return GetVoltage(((FieldValuePair)value).CurrentValue, workingModes.WorkingModes);
			else
				throw new NotImplementedException();
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
public static string ConvertBytesToString(FieldValuePair fvp)
		{
		    // Example: a word of 2500 gives 1.25, which NumUtil.FormatNum formats with 3 before
		    // the V suffix.
		    var volts = GetVoltage(fvp.CurrentValue, fvp.WorkingModes);

            return string.Format("{0}V", NumUtil.FormatNum(volts, 3));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
public static float GetVoltage(PmBusDataValue dv, OBDEREN.PRINOMEX.Domain.Protocols.PmBus.FieldValuePair.IWorkingModes modes)
        {
            // Fixed scale of 1/2000 V per count: a word of 2000 is 1 V and 65535 is about 32.77 V.
            // The modes argument takes no part in the result.
            return (dv.WordValue.EntireWord) * (1 / 2000f);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
public static ushort ConvertVoltageToRaw(FieldValuePair fvp, float volts)
		{
            // Inverse of GetVoltage: dividing by 0.0005 in double and rounding turns 1.25 V into
            // 2500. The ushort cast needs the result in 0..65535, i.e. about 0 to 32.77 V.
            return (ushort)Math.Round((volts / (1 / 2000d)));
		}

		/// <summary>
		/// Construct a CltObderen3815VoutTelemetryConverter object.
		/// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
public CltObderen3815VoutTelemetryConverter()
		{
		}
		#endregion
	}

	/// <summary>
	/// This type converter is used to convert from the underlying structure format
	/// to our pretty little string format.
	/// </summary>
	public class CltObderen4151SenseTelemetryConverter : TypeConverter
	{
		#region ---------------------- Definitions ------------------------

		/// <summary>
		/// Volts per step of the 12-bit code kept in the upper bits of the register word; code 4095
		/// reaches about 81.9 mV.
		/// </summary>
		public const double VOLTS_PER_CODE = 20e-6;

		#endregion

		#region ------------- ITypeDescriptorContext Methods ------------------

		/// <summary>
		/// We cannot convert from our little string format through this converter.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			// Strings are refused, so sense readings are display-only.
			if (sourceType == typeof(string))
			{
				return false;
			}

			return base.CanConvertFrom (context, sourceType);
		}
	
		[MethodImpl(MethodImplOptions.NoInlining)]
public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, 
			object value, Type destinationType)
		{
		    // As in the other telemetry converters, the string path reads the FieldValuePair from
		    // the PropertyBag by property name and needs context and its Instance set.
		    var workingModes = (context.Instance as PropertyBag).GetFieldValue(context.PropertyDescriptor.Name); 

			if (destinationType == typeof(string))
				return ConvertBytesToString(workingModes);
			// The double result is the current in amps, not the sense voltage; other destinations
			// throw NotImplementedException.
			if (destinationType == typeof(double))
                return GetCurrent((FieldValuePair)value);
			else
				throw new NotImplementedException();
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
public static string ConvertBytesToString(FieldValuePair fvp)
		{
            // Both numbers come from the same word: 0x1000 shifts to code 256, which is 5.12 mV,
            // and with MonitorRSenseValue 0.001 that is 5.12 A. The text shows amps first, then
            // volts in brackets.
            var volts = GetVoltage(fvp);
            var current = GetCurrent(fvp);

            return string.Format("{0}A ({1}V)", NumUtil.FormatNum(current, 3), NumUtil.FormatNum(volts, 3));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
public static double GetVoltage(FieldValuePair fvp)
        {
            // Shifting right by 4 drops the low four bits and keeps the 12-bit code; the float
            // cast trims precision before the result widens back to double.
            return (float)(((ushort)(fvp.CurrentValue.WordValue.EntireWord >> 4)) * VOLTS_PER_CODE);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
public static double GetCurrent(FieldValuePair fvp)
        {
            // Sense volts divided by MonitorRSenseValue; a zero sense value gives infinity or NaN
            // in floating point rather than an exception.
            return (float)((((ushort)(fvp.CurrentValue.WordValue.EntireWord >> 4)) * VOLTS_PER_CODE) / (fvp.WorkingModes.MonitorRSenseValue));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
public static ushort ConvertVoltageToRaw(FieldValuePair fvp, float volts)
		{
            // Inverse of GetVoltage: 5.12 mV rounds to code 256, and shifting left by 4 gives
            // 0x1000. The shifted result is cast back to 16 bits, so codes above 4095 do not keep
            // all their bits.
            return (ushort)(((ushort)Math.Round(volts / VOLTS_PER_CODE)) << 4);
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
public static ushort ConvertCurrentToRaw(FieldValuePair fvp, float current)
        {
            // Amps become sense volts by multiplying by MonitorRSenseValue before encoding, so
            // 5.12 A with 0.001 again gives 0x1000.
            return (ushort)(((ushort)Math.Round((current * fvp.WorkingModes.MonitorRSenseValue) / VOLTS_PER_CODE)) << 4);
        }

		/// <summary>
		/// Construct a CltObderen4151SenseTelemetryConverter object.
		/// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
public CltObderen4151SenseTelemetryConverter()
		{
		}
		#endregion
	}
	
	/// <summary>
	/// Maps an 8-bit code to volts as a fraction of 1.28 V at code 255, then applies the working
	/// modes' HS_VGpioScale and HS_VGpioOffset; vgpioToBits is the clamped inverse.
	/// </summary>
	public class CltObderen4282VGpioAlarmConverter : TypeConverter
	{
		#region ------------- ITypeDescriptorContext Methods ------------------

		/// <summary>
		/// We cannot convert from our little string format through this converter.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			// Strings are refused, so the alarm level is display-only in the grid.
			if (sourceType == typeof(string))
				return false;
			else
				return base.CanConvertFrom (context, sourceType);
		}
	
		[MethodImpl(MethodImplOptions.NoInlining)]
public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, 
			object value, Type destinationType)
		{
            // The FieldValuePair for the string path comes from the PropertyBag by the row's
            // property name; the double path casts value instead.
            var workingModes = (context.Instance as PropertyBag).GetFieldValue(context.PropertyDescriptor.Name);
			if (destinationType == typeof(string))
				return ConvertBytesToString(workingModes);
			if (destinationType == typeof(double))
				return GetVoltage(((FieldValuePair)value));
			else
				throw new NotImplementedException();
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
public static string ConvertBytesToString(FieldValuePair fvp)
		{
            var volts = GetVoltage(fvp);

            return string.Format("{0}V",  NumUtil.FormatNum(volts, 3));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
public static double GetVoltage(FieldValuePair fvp)
        {
            // The whole word goes to bitsToValue, whose formula puts the 1.28 V point at 255.
            return bitsToValue((fvp.CurrentValue.WordValue.EntireWord), fvp.WorkingModes);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
public static ushort ConvertVoltageToRaw(FieldValuePair fvp, float volts)
		{
            // Delegates to vgpioToBits, which clamps the input to the range the codes 0 and 255
            // cover before encoding.
            return vgpioToBits(volts, fvp.WorkingModes);
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
protected static double bitsToValue(ushort bits, OBDEREN.PRINOMEX.Domain.Protocols.PmBus.FieldValuePair.IWorkingModes modes)
        {
            // Example: 128 with scale 1 and offset 0 is 128 * 1.28 / 255, about 0.6425 V; with
            // scale 2 and offset 0.1 it is about 1.385 V.
            return (float)((bits * 1.28) / (255d) * modes.HS_VGpioScale + modes.HS_VGpioOffset);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
protected static ushort vgpioToBits(double value, OBDEREN.PRINOMEX.Domain.Protocols.PmBus.FieldValuePair.IWorkingModes modes)
        {
            // Limits come from the codes 0 and 255 through the same formula, so with a positive
            // scale the rounded result stays within 0..255.
            var low = bitsToValue(0, modes);
            var high = bitsToValue(255, modes);
            // Values above the top of the range are pulled down to the voltage at code 255.
            var clamped = Math.Min(high, value);
            clamped = Math.Max(low, clamped); // Make sure we're not below the lowest value.
            // Offset and scale are undone in the reverse order of bitsToValue; a zero
            // HS_VGpioScale would make this division give infinity or NaN.
            clamped -= modes.HS_VGpioOffset;
            clamped /= modes.HS_VGpioScale;
            // Example: 0.64 V with scale 1 and offset 0 is 0.64 / 1.28 * 255 = 127.5, which
            // Math.Round takes to the even neighbour 128.
            return (ushort)Math.Round((clamped) / (1.28) * (255d));
        }
		#endregion
    }
	
	/// <summary>
	/// Same mapping as the alarm converter but over a 16-bit code, so 65535 rather than 255 is the
	/// 1.28 V point before scale and offset.
	/// </summary>
	public class CltObderen4282VGpioTelemetryConverter : TypeConverter
	{
		#region ------------- ITypeDescriptorContext Methods ------------------

		/// <summary>
		/// We cannot convert from our little string format through this converter.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			// Strings are refused, so telemetry readings are display-only.
			if (sourceType == typeof(string))
				return false;
            else
                return base.CanConvertFrom(context, sourceType);
        }
	
		[MethodImpl(MethodImplOptions.NoInlining)]
public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, 
			object value, Type destinationType)
		{
            // Needs context and its Instance set, since the string path reads the FieldValuePair
            // from the PropertyBag by property name.
            var workingModes = (context.Instance as PropertyBag).GetFieldValue(context.PropertyDescriptor.Name);
			if (destinationType == typeof(string))
				return ConvertBytesToString(workingModes);
			if (destinationType == typeof(double))
				return GetVoltage(((FieldValuePair)value));
			else
				throw new NotImplementedException();
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
public static string ConvertBytesToString(FieldValuePair fvp)
		{
            var volts = GetVoltage(fvp);

			return string.Format("{0}V", NumUtil.FormatNum(volts, 3));
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
public static double GetVoltage(FieldValuePair fvp)
        {
            // The whole 16-bit word is the code; nothing is shifted or masked.
            return bitsToValue(fvp.CurrentValue.WordValue.EntireWord, fvp.WorkingModes);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
public static ushort ConvertVoltageToRaw(FieldValuePair fvp, float volts)
		{
            // Delegates to vgpioToBits, which clamps to the range the codes 0 and 65535 cover.
            return vgpioToBits(volts, fvp.WorkingModes);
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
protected static double bitsToValue(ushort bits, OBDEREN.PRINOMEX.Domain.Protocols.PmBus.FieldValuePair.IWorkingModes modes)
        {
            // Example: 32768 with scale 1 and offset 0 is about 0.64001 V, and 65535 gives 1.28 V.
            return (float)((bits * 1.28) / (65535d) * modes.HS_VGpioScale + modes.HS_VGpioOffset);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
protected static ushort vgpioToBits(double value, OBDEREN.PRINOMEX.Domain.Protocols.PmBus.FieldValuePair.IWorkingModes modes)
        {
            var low = bitsToValue(0, modes);
            // Clamping to the voltages at 0 and 65535 keeps the rounded result within ushort when
            // the scale is positive.
            var high = bitsToValue(65535, modes);
            var clamped = Math.Min(high, value);
            clamped = Math.Max(low, clamped); // Make sure we're not below the lowest value.
            // Offset is removed before dividing by scale, mirroring bitsToValue in reverse.
            clamped -= modes.HS_VGpioOffset;
            clamped /= modes.HS_VGpioScale;
            // Example: 0.64 V with scale 1 and offset 0 is 0.5 * 65535 = 32767.5, which rounds to
            // the even 32768.
            return (ushort)Math.Round((clamped) / (1.28) * (65535d));
        }
        #endregion
    }
}
