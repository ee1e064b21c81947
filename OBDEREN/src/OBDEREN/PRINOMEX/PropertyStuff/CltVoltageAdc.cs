using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.CompilerServices;

namespace OBDEREN.PRINOMEX.PropertyStuff
{
  /// <summary>
  /// Shows an ADC word as volts. The value must be a boxed ushort.
  /// </summary>
  public class CltVoltageAdcObderen2970Converter : TypeConverter
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
    {
      if (sourceType == typeof(string))
        return false;

      return base.CanConvertFrom(context, sourceType);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
    {
      var dataVal = new PmBusDataValue((ushort)value);
      var v = (ushort)value;
      var bit15 = (v & 0x8000) == 0x8000 ? true : false;
      // The low 14 bits count 0.5 mV each, so 0x07D0 (2000) gives 1 V. Bits 14 and 15 are masked
      // out.
      var half_mV = (v & 0x3FFF) / 2000f;

      bit15 = false; //having trouble with bit14,13; always look set in data_dump.csv
                     //there is no doc in the datasheet addendum...

      return string.Format("(0x{0:X4}) {1} V {2}", v, half_mV, bit15 ? "Overflow" : ""); //NOTe: base converter does not display status
    }
  } //CltVoltageAdcObderen2970Converter

  //just for the V12
  public class CltV12AdcObderen2970Converter : TypeConverter
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
    {
      if (sourceType == typeof(string))
        return false;

      return base.CanConvertFrom(context, sourceType);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
    {
      var dataVal = new PmBusDataValue((ushort)value);
      var v12 = ((ushort)value);
      var bit15 = (v12 & 0x8000) == 0x8000 ? true : false;
      // Same 0.5 mV scaling, then times 3, so 0x07D0 gives 3 V.
      var val = (v12 & 0x3FFF) / 2000f;
      val *= 3; //1k, 2k resistor divider; 1+(1/2) => 3/2 = 1.5; *2 => 3

      bit15 = false; //having trouble with bit14,13; always look set in data_dump.csv
                     //there is no doc in the datasheet addendum...

      return string.Format("(0x{0:X4}) {1} V {2}", v12, val, bit15 ? "Overflow" : ""); //NOTe: base converter does not display status
    }
  } //CltV12AdcObderen2970Converter

  // MFR_READ_TEMP1_ADC
  public class CltTempAdcObderen2970Converter : TypeConverter
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
    {
      if (sourceType == typeof(string))
        return false;

      return base.CanConvertFrom(context, sourceType);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
    {
      var dataVal = new PmBusDataValue((ushort)value);
      var t = (ushort)value;
      var bit15 = (t & 0x8000) == 0x8000 ? true : false;
      // The low 14 bits count quarter degrees, offset by 273. For example, 0x0490 (1168) gives 292
      // - 273 = 19.00 °C.
      var tempC = (t & 0x3FFF) * .25f - 273.0f;

      bit15 = false; //having trouble with bit14,13; always look set in data_dump.csv
                     //there is no doc in the datasheet addendum...

      return string.Format("(0x{0:X4}) {1:F2} {2}C {3}", t, tempC, Characters.Degree, bit15 ? "Overflow" : ""); //NOTe: base converter does not display status
    }
  } //CltTempAdcObderen2970Converter
}
