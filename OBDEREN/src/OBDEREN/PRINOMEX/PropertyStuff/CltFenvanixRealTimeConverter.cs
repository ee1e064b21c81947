/*
 * Builds one unsigned tick count from a byte array and formats it as a timespan through
 * Shared200UsTickTimespan. The bytes are read last element first, so the last byte is most
 * significant. Strings cannot be converted back.
 */
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using System;
using System.Numerics;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.CompilerServices;

namespace OBDEREN.PRINOMEX.PropertyStuff
{
  // FENVANIX specific converter
  public class CltFenvanixRealTimeConverter : TypeConverter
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
      return ConvertBytesToString((byte[])value);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string ConvertBytesToString(byte[] bytes)
    {
      ulong val = 0;

      // Walking from the end makes the last element the high byte, so {0x01, 0x02} gives 0x0201 =
      // 513. An empty array gives 0, and only the first eight elements survive in the 64-bit
      // result.
      for (int i = bytes.Length - 1; i >= 0; i--)
      {
        val = val << 8;
        val |= bytes[i];
      }

      var ts = new Shared200UsTickTimespan(val);
      return ts.FormatTimespan();
    }
  }
}
