/*
 * Turns a byte array into one unsigned tick count, first byte most significant, and hands it to
 * Shared200UsTickTimespan for display text. String input is refused, so a property grid can show
 * the value but not edit it.
 */
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using System;
using System.Numerics;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.CompilerServices;

namespace OBDEREN.PRINOMEX.PropertyStuff
{
  public class Clt200us48BitCounterTimeConverter : TypeConverter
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
      foreach (var b in bytes)
      {
        // Each byte is shifted in as the new low byte, so {0x01, 0x02} gives 0x0102 = 258. An
        // empty array gives 0, and with more than eight bytes the earliest ones are shifted out of
        // the 64-bit value.
        val = val << 8;
        val |= b;
      }

      var ts = new Shared200UsTickTimespan(val);
      return ts.FormatTimespan();
    }
  }
}
