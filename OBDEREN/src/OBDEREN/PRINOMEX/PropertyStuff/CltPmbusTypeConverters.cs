/*
 * Type converters that let a property grid show and edit PMBus register values held in
 * FieldValuePair objects. Most converters find the field through context.Instance cast to
 * PropertyBag and context.PropertyDescriptor.Name. They then use the field's WorkingModes to
 * choose the number format, scaling or mode bits that decide how the raw word is read. Display
 * runs from ConvertTo(string) through a static ConvertBytesToString to a Get* helper that decodes
 * the current raw value. Editable converters run the other way: ConvertFrom parses text with
 * NumUtil.ParseNum, encodes it to raw form, then decodes it again, so the caller gets the value
 * the register can actually hold. The public static helpers use only the FieldValuePair passed to
 * them, so they work without a grid context.
 */
using System;
using System.Linq;
using System.ComponentModel;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Runtime.CompilerServices;

namespace OBDEREN.PRINOMEX.PropertyStuff {
  #region MFR_CONFIG_OBDEREN7841 Converter
  /// <summary>
  /// Shows the MFR_CONFIG register as an expandable row whose summary text has the byte value and
  /// the value's own text, and accepts a hex string typed into that row.
  /// </summary>
  public class CltObderen7841MfrConfigConverter : ExpandableObjectConverter {
    static readonly Regex mHexRegex = new Regex(@"^(0x|0X)?[a-fA-F-0-9]+$", RegexOptions.Compiled);

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) {
      // String output is always allowed so the collapsed row can show the summary built in
      // ConvertTo.
      if (destinationType == typeof(string)) {
        return true;
      }
      return base.CanConvertTo(context, destinationType);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) {
      // Text input is accepted and parsed as hexadecimal in ConvertFrom.
      if (sourceType == typeof(string)) { return true; }
      return base.CanConvertFrom(context, sourceType);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override System.ComponentModel.PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes) {
      // The base expandable converter returns the properties of the value object, which the grid
      // shows as the child rows.
      return base.GetProperties(context, value, attributes);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value) {
      if (value is string) {

        try {
          // Convert.ToUInt32 with base 16 accepts an optional 0x prefix, so "0x0104" gives 260.
          // Only the low 16 bits survive the later ushort casts: "1FFFF" gives 0xFFFF. Text that
          // is not hex, or too large for a uint, throws and the catch below returns null. A null
          // context also throws inside this try and ends there.
          uint val = Convert.ToUInt32(value as string, 16);

          // When the top-level row is edited, the owner is the page bag, so the new word goes into
          // the MFR_CONFIG field's current value, and the view object read back from that updated
          // value is returned.
          if (context.Instance is PagePropertyBag) {
            FieldValuePair fvp = (context.Instance as PagePropertyBag).GetFieldValue(CltPmbusCommand.MFR_CONFIG_OBDEREN7841.Command);
            fvp.CurrentValue.SetInternalValue((ushort)val);
            return fvp.CurrentValue.MfrConfigObderen7841Value;
          } else if (context.Instance is MfrConfigObderen7841ValueWrapper) {
            MfrConfigObderen7841ValueWrapper mc = (MfrConfigObderen7841ValueWrapper)context.Instance;
            mc.MfrConfigObderen7841Value.SetValue((ushort)val);
            return mc.MfrConfigObderen7841Value;
          }
          // For any other owner type nothing is written and null is returned.
          return null;
        } catch (Exception) {
          return null;
        }
      } else {
        return base.ConvertFrom(context, culture, value);
      }
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) {
      if (destinationType == typeof(string)) {
        if (value == null) {
          return string.Empty;
        }
        // This assumes the value is always a CltObderen7841MfrConfigDataValue; other types throw
        // InvalidCastException.
        var dataValue = (CltObderen7841MfrConfigDataValue)value;
        // A null value gives an empty string above. Any other value goes into the BytesString
        // format with its byte value and its ToString text.
        return string.Format(ConstantsShared.BuildConstantsShared.BytesString, dataValue.PmbusDataValue.ByteValue, dataValue.ToString());
      }
      return base.ConvertTo(context, culture, value, destinationType);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override bool GetPropertiesSupported(ITypeDescriptorContext context) {
      // Any non-null context reports sub-properties, so the grid draws the expand control. Without
      // a context the decision goes to the base class.
      if (context != null) { return true; }
      return base.GetPropertiesSupported(context);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override bool GetStandardValuesSupported(ITypeDescriptorContext context) { return false; }
  }
  #endregion
  #region TemperatureInC

  /// <summary>
  /// Read-only display of a temperature telemetry word, read as degrees Celsius or as volts
  /// depending on the TEMP_MODE field of the MFR_CONFIG register.
  /// </summary>
  public class CltObderen7841TemperatureTelemetryConverter : System.ComponentModel.TypeConverter
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
    {
      if (sourceType == typeof(string))
      {
        // Refusing string input makes the grid treat this field as read-only text.
        return false;
      }
      return base.CanConvertFrom(context, sourceType);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
    {
      // The field is looked up before the destination is checked, so every call needs a context
      // whose Instance is a PropertyBag. Only the string branch uses it; the double branch decodes
      // the FieldValuePair passed in as value.
      FieldValuePair fvpr = (context.Instance as PropertyBag).GetFieldValue(context.PropertyDescriptor.Name);
      if (destinationType == typeof(string))
      {
        return ConvertBytesToString(fvpr);
      }
      else if (destinationType == typeof(double))
      {
        return GetTempDispayValue((FieldValuePair)value);
      }
      // Any destination other than string or double throws.
      throw new NotImplementedException();
    }

    /// <summary>
    /// Scale per LSB: 0.0005 V per bit in external mode, 1 degree per bit in internal mode.
    /// </summary>
    public const double V_PER_BIT_EXTERNAL = .0005;
    public const double DEGC_PER_BIT_INTERNAL = 1.0;


    /// <summary>
    /// Reads the mode from the MFR_CONFIG field reached through the same WorkingModes. A change to
    /// that register changes how every later call reads or writes this temperature word.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool TempIsInternal(FieldValuePair fvp) {
      // internal mode
      return fvp.WorkingModes.GetFieldValuePair(CltPmbusCommand.MFR_CONFIG_OBDEREN7841.Name).CurrentValue.MfrConfigObderen7841Value.TEMP_MODE == CltObderen7841MfrConfigDataValue.eTempSelect.Internal;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string ConvertBytesToString(FieldValuePair fvp) {
      if (TempIsInternal(fvp)) {
        return string.Format(ConstantsShared.BuildConstantsShared.CelciusString, Linear.Common.Utilities.NumUtil.FormatNum(GetInternalTemp(fvp),3, ConstantsShared.BuildConstantsShared.DegC_Unit, false));
      } else {
        return string.Format(ConstantsShared.BuildConstantsShared.VoltsString, Linear.Common.Utilities.NumUtil.FormatNum(GetExternalTempVolts(fvp),3, ConstantsShared.BuildConstantsShared.Volts_Unit, false));
      }
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static double GetInternalTemp(FieldValuePair fvp) {
      // The word is treated as signed 16-bit before scaling: 0xFFE2 becomes -30, giving -30
      // degrees. The product is narrowed to float and then widened back to double on return.
      return (float)((short)fvp.CurrentValue.WordValue.EntireWord * DEGC_PER_BIT_INTERNAL);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static double GetExternalTempVolts(FieldValuePair fvp) {
      // Same signed reading at 0.5 mV per bit: word 3000 gives 1.5 V.
      return (float)((short)fvp.CurrentValue.WordValue.EntireWord * V_PER_BIT_EXTERNAL);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static double GetTempDispayValue(FieldValuePair fvp) {
      if (TempIsInternal(fvp)) {
        return GetInternalTemp(fvp);
      } else {
        return GetExternalTempVolts(fvp);
      }
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static ushort ConvertDisplayTempToRaw(FieldValuePair fvp, float temp) {
      ushort result = 0;
      if (TempIsInternal(fvp)) {
        result = (ushort)Math.Round(temp / DEGC_PER_BIT_INTERNAL);
      } else {
        result = (ushort)Math.Round(temp / V_PER_BIT_EXTERNAL);
      }
      return result;
    }
  }
  #endregion

  #region IREF Converter
  /// <summary>
  /// Converter for a value stored as a pseudo-float in the field's current value. Raw and display
  /// values are the same number, and the unit text comes from WorkingModes.AdcUnit.
  /// </summary>
  public class CltObderenScaledPseudoFloatADCConverter : TypeConverter {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) {
      if (sourceType == typeof(string)) { return true; }
      return base.CanConvertFrom(context, sourceType);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public float? ParseValFrom(string strVal, FieldValuePair.IWorkingModes modes) {
      try {
        double value = Linear.Common.Utilities.NumUtil.ParseNum(strVal);
        return scaledValueToRawFloat(value, modes);
      } catch (Exception) {
        return null;
      }
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value) {
      if (value is string) {
        FieldValuePair fvp = (context.Instance as PropertyBag).GetFieldValue(context.PropertyDescriptor.Name);
        // Text is parsed, turned into the raw float and back, and returned boxed as a float. If
        // parsing fails, .Value on the empty nullable throws InvalidOperationException out of
        // ConvertFrom.
        return (float)rawFloatToValue(ParseValFrom((string)value, fvp.WorkingModes).Value, fvp.WorkingModes);
      }
      return base.ConvertFrom(context, culture, value);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) {
      FieldValuePair fvp = (context.Instance as PropertyBag).GetFieldValue(context.PropertyDescriptor.Name);
      if (destinationType == typeof(string)) {
        return ConvertBytesToString(fvp);
      } else if (destinationType == typeof(Double) || destinationType == typeof(Single)) {
        // Both double and single destinations get a boxed float, decoded from the FieldValuePair
        // passed in as value.
        return (float)GetScaledValue((FieldValuePair)value);
      }
      throw new NotImplementedException();
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string ConvertBytesToString(FieldValuePair fvp) {
      double value = GetScaledValue(fvp);
      string unit = fvp.WorkingModes.AdcUnit;
      return string.Format(ConstantsShared.BuildConstantsShared.ValueWithUnitString, Linear.Common.Utilities.NumUtil.FormatNum(value, 3, unit, false));
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static double GetScaledValue(FieldValuePair fvp) {
      // Reads the stored pseudo-float; how it is decoded from the register bytes lives in the data
      // value.
      return rawFloatToValue(fvp.CurrentValue.PseudoFloatValue, fvp.WorkingModes);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static float ScaledValueToRawFloat(FieldValuePair fvp, float volts) {
      return scaledValueToRawFloat(volts, fvp.WorkingModes);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected static double rawFloatToValue(float rawFloat, FieldValuePair.IWorkingModes modes) {
      // Returns the raw float unchanged at float precision: 1.25f gives 1.25.
      return (float)((double)rawFloat);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected static float scaledValueToRawFloat(double value, FieldValuePair.IWorkingModes modes) {
      // Only narrows to float: a double 0.1 becomes the nearest float, about 0.100000001.
      return (float)value;
    }
  }

  #endregion



  #region IOUT Converter

  /// <summary>
  /// Just modifies rawscale before doing the conversion to convert the value from internal scaled units
  /// to user scaled units
  /// </summary>
  public class CltObderenL11ScaledIOutConverter : TypeConverter {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) {
      if (sourceType == typeof(string)) { return true; }
      return base.CanConvertFrom(context, sourceType);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value) {
      if (value is string) {
        FieldValuePair fvp = (context.Instance as PropertyBag).GetFieldValue(context.PropertyDescriptor.Name);
        // Text goes through currentToBits and bitsToValue, so the float returned is already
        // rounded to what the register format can hold, with scale and offset applied.
        return (float)bitsToValue(parseValFrom((string)value, fvp).Value, fvp);
      }
      return base.ConvertFrom(context, culture, value);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) {
      FieldValuePair fvp = (context.Instance as PropertyBag).GetFieldValue(context.PropertyDescriptor.Name);

      // If the value being passed in is a float, it's coming from the window's textbox so convert that.
      // If coming from a Page command, the value is a FVP and will skip this step. This step is only needed
      // for this particular PropertyConverter; others use the underlying==visible data type conversion
      // then binding
      if (value.GetType() == typeof(float)) {
        // The float is encoded to a raw word and decoded back, so the text shows the value the
        // register would really hold. This branch returns a string whatever destinationType was
        // asked for.
        double bits = bitsToValue(currentToBits((float)value, fvp), fvp);
        return string.Format(ConstantsShared.BuildConstantsShared.ValueWithUnitString, Linear.Common.Utilities.NumUtil.FormatNum(bits, 3, ConstantsShared.BuildConstantsShared.Amps_Unit, false));
      }

      if (destinationType == typeof(string)) {
        // Display of the field taken from the bag, not from value.
        return ConvertBytesToString(fvp);
      } else if (destinationType == typeof(Double) || destinationType == typeof(Single)) {
        // Both double and single destinations get a boxed float, decoded from the FieldValuePair
        // passed in as value.
        return (float)GetCurrent((FieldValuePair)value);
      }
      throw new NotImplementedException();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string ConvertBytesToString(FieldValuePair fvp) {
      return string.Format(ConstantsShared.BuildConstantsShared.ValueWithUnitString, Linear.Common.Utilities.NumUtil.FormatNum(GetCurrent(fvp), 3, ConstantsShared.BuildConstantsShared.Amps_Unit, false));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static double GetCurrent(FieldValuePair fvp) {
      // Decodes the current raw word of the field, including scale and offset.
      return bitsToValue(fvp.CurrentValue.WordValue.EntireWord, fvp);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static ushort GetRawValue(FieldValuePair fvp, float valueToConvert) {
      return currentToBits(valueToConvert, fvp);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected static double bitsToValue(ushort bits, FieldValuePair fvp) {
      double retVal = 0.0;
      // WorkingModes chooses the word format for each command: IEEE half-precision or the 5/11-bit
      // linear format.
      if (fvp.WorkingModes.GetFloatingPointRepresentation(fvp.PmbusCommand) == eFloatingPointRepresentation.IEEEHalfFloatFormat) {
        // half precision float
        retVal = Linear.Common.PmbusNumLib.CltNumberTransforms.IEEEHalfFloatValue(bits);
      } else {
        // linear float
        retVal = Linear.Common.PmbusNumLib.CltNumberTransforms.LinearFloatingPointValue(bits); ;
      }
      // User value = decoded value * IoutScaleFactor + IoutOffsetValue: with scale 2 and offset
      // 0.5, a decoded 10 shows as 20.5.
      retVal *= fvp.WorkingModes.IoutScaleFactor;
      retVal += fvp.WorkingModes.IoutOffsetValue;
      return (float)retVal;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected static ushort currentToBits(double value, FieldValuePair fvp) {
      ushort result = 0;
      // Reverses the scaling before encoding: (20.5 - 0.5) / 2 = 10. This needs a non-zero
      // IoutScaleFactor.
      float internalValue = (float)((value - fvp.WorkingModes.IoutOffsetValue) / fvp.WorkingModes.IoutScaleFactor);
      if (fvp.WorkingModes.GetFloatingPointRepresentation(fvp.PmbusCommand) == eFloatingPointRepresentation.IEEEHalfFloatFormat) {
        // half precision float
        internalValue = Linear.Common.PmbusNumLib.CltNumberTransforms.ClipHalfFloat(internalValue);
        // The value passed through ClipHalfFloat is what gets packed into the half-precision word.
        result = Linear.Common.PmbusNumLib.CltNumberTransforms.FloatingPointToHalfFloatWord((float)internalValue);
      } else {
        // linear float
        internalValue = (float)Linear.Common.PmbusNumLib.CltNumberTransforms.ClipL11Number(internalValue);
        // The value passed through ClipL11Number is what gets packed into the linear 5/11-bit
        // word.
        result = Linear.Common.PmbusNumLib.CltNumberTransforms.FloatingPointToLinearWord5_11((float)internalValue);
      }
      return result;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected ushort? parseValFrom(string strVal, FieldValuePair fvp) {
      try {
        double value = Linear.Common.Utilities.NumUtil.ParseNum(strVal);
        return currentToBits(value, fvp);
      } catch (Exception) {
        return null;
      }
    }
  }

  /// <summary>
  /// Same raw word handling as the scaled IOUT converter, without IoutScaleFactor or
  /// IoutOffsetValue. ConvertTo has no branch for float input, and only a double destination gets a
  /// number.
  /// </summary>
  public class CltObderenL11UnscaledIOutConverter : TypeConverter {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) {
      if (sourceType == typeof(string)) { return true; }
      return base.CanConvertFrom(context, sourceType);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value) {
      if (value is string) {
        FieldValuePair fvp = (context.Instance as PropertyBag).GetFieldValue(context.PropertyDescriptor.Name);
        // Text is parsed, encoded to the chosen word format and decoded back, so the float
        // returned is the stored value. Failed parsing throws InvalidOperationException from
        // .Value.
        return (float)bitsToValue(parseValFrom((string)value, fvp).Value, fvp);
      }
      return base.ConvertFrom(context, culture, value);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) {
      FieldValuePair fvp = (context.Instance as PropertyBag).GetFieldValue(context.PropertyDescriptor.Name);
      if (destinationType == typeof(string)) {
        return ConvertBytesToString(fvp);
      } else if (destinationType == typeof(Double)) {
        // Returns a boxed float, decoded from the FieldValuePair passed in as value.
        return (float)GetCurrent((FieldValuePair)value);
      }
      throw new NotImplementedException();
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string ConvertBytesToString(FieldValuePair fvp) {
      return string.Format(ConstantsShared.BuildConstantsShared.ValueWithUnitString, Linear.Common.Utilities.NumUtil.FormatNum(GetCurrent(fvp), 3, ConstantsShared.BuildConstantsShared.Amps_Unit, false));
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static double GetCurrent(FieldValuePair fvp) {
      return bitsToValue(fvp.CurrentValue.WordValue.EntireWord, fvp);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static ushort GetRawValue(FieldValuePair fvp, float valueToConvert) {
      return currentToBits(valueToConvert, fvp);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected static double bitsToValue(ushort bits, FieldValuePair fvp) {
      double retVal = 0.0;
      if (fvp.WorkingModes.GetFloatingPointRepresentation(fvp.PmbusCommand) == eFloatingPointRepresentation.IEEEHalfFloatFormat) {
        // half precision float
        retVal = Linear.Common.PmbusNumLib.CltNumberTransforms.IEEEHalfFloatValue(bits);
      } else {
        // linear float
        retVal = Linear.Common.PmbusNumLib.CltNumberTransforms.LinearFloatingPointValue(bits); ;
      }
      // Decoded value with no scale or offset, narrowed to float.
      return (float)retVal;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected static ushort currentToBits(double value, FieldValuePair fvp) {
      ushort result = 0;
      // The number is encoded as given, with no offset or scale taken off first.
      float internalValue = (float)value;
      if (fvp.WorkingModes.GetFloatingPointRepresentation(fvp.PmbusCommand) == eFloatingPointRepresentation.IEEEHalfFloatFormat) {
        // half precision float
        internalValue = Linear.Common.PmbusNumLib.CltNumberTransforms.ClipHalfFloat(internalValue);
        result = Linear.Common.PmbusNumLib.CltNumberTransforms.FloatingPointToHalfFloatWord((float)internalValue);
      } else {
        // linear float
        internalValue = (float)Linear.Common.PmbusNumLib.CltNumberTransforms.ClipL11Number(internalValue);
        result = Linear.Common.PmbusNumLib.CltNumberTransforms.FloatingPointToLinearWord5_11((float)internalValue);
      }
      return result;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected ushort? parseValFrom(string strVal, FieldValuePair fvp) {
      try {
        double value = Linear.Common.Utilities.NumUtil.ParseNum(strVal);
        return currentToBits(value, fvp);
      } catch (Exception) {
        return null;
      }
    }
  }
  #endregion




  #region OBDEREN2972 SENSE_VOLTAGE

  /// <summary>
  /// This class provides the two-way conversion functions to take the values read from the part and convert it
  /// to the proper display units, or to convert values written by the user in the propertygrid to raw bytes.
  /// </summary>
  public class CltObderenMfrReadIoutSenseVoltageConverter : TypeConverter {

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) {
      // Refusing string input makes the grid show this field as read-only text.
      if (sourceType == typeof(string)) { return false; }
      return base.CanConvertFrom(context, sourceType);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) {
      // Every call needs a context whose Instance is a PropertyBag. The string branch shows that
      // bag's field, while the double branch decodes the FieldValuePair passed in as value.
      FieldValuePair fvp = (context.Instance as PropertyBag).GetFieldValue(context.PropertyDescriptor.Name);
      if (destinationType == typeof(string)) {
        return ConvertBytesToString(fvp);
      } else if (destinationType == typeof(Double)) {
        // Returns the double from GetIoutSenseVoltage, not a float like the current converters.
        return GetIoutSenseVoltage((FieldValuePair)value);
      }
      throw new NotImplementedException();
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string ConvertBytesToString(FieldValuePair fvp) {
      // Formatted with four significant places and the MilliVoltString unit.
      string s = Linear.Common.Utilities.NumUtil.FormatNum(GetIoutSenseVoltage(fvp), 4, ConstantsShared.BuildConstantsShared.MilliVoltString, false);
      return string.Format(s);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static double GetIoutSenseVoltage(PmBusDataValue dv, FieldValuePair.IWorkingModes modes) {
      ushort raw = dv.WordValue.EntireWord;
      // Per-bit step is 0.003051758 * 0.001, so raw 1000 gives about 0.00305 before any
      // multiplier.
      float lsb = 0.003051758F * .001F;
      float divider = 1F;
      // The shift binds tighter than &, so the mask is 0x100, bit 8 of the MFR_CONFIG_OBDEREN2972
      // raw value. The multiplier of 30 applies only when that bit is set and the chip reports
      // being derived from the 2972. With it, raw 1000 gives about 0.0916.
      if (modes.GetChipInfo.IsDerivedFrom2972 && ((modes.GetFieldValuePair(CltPmbusCommand.MFR_CONFIG_OBDEREN2972.Name).CurrentValue.RawUShortVal & 1 << 8) != 0)) {
        divider = 30F;
      }
      return (float)((raw * lsb) * divider);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static double GetIoutSenseVoltage(FieldValuePair fvp) {
      return GetIoutSenseVoltage(fvp.CurrentValue, fvp.WorkingModes);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static ushort ConvertIoutSenseVoltageToRaw(FieldValuePair fvp, float senseVoltage) {
      return ConvertIoutSenseVoltageToRaw(fvp.CurrentValue, fvp.WorkingModes, senseVoltage);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static ushort ConvertIoutSenseVoltageToRaw(PmBusDataValue dv, FieldValuePair.IWorkingModes modes, float senseVoltage) {
      float lsb = 0.003051758F * .001F;
      float divider = 1F;
      if (modes.GetChipInfo.IsDerivedFrom2972 && ((modes.GetFieldValuePair(CltPmbusCommand.MFR_CONFIG_OBDEREN2972.Name).CurrentValue.RawUShortVal & 1 << 8) != 0)) {
        divider = 30F;
      }
      // Reverse of GetIoutSenseVoltage using the same step and multiplier: about 0.0916 with bit 8
      // set gives 0.0916 / 0.000003051758 / 30, about 1000. Math.Round rounds halves to even.
      return (ushort)Math.Round(senseVoltage / lsb / divider);
    }
  }

  #endregion
}
