/*
 * Abstract base for data-value converters: it always allows conversion to string, refuses
 * conversion from string, and makes values expandable when a context exists. Subclasses supply
 * ConvertTo and can use the helper that prints a byte array as hex.
 */
using Linear.Common.Interfaces;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Text;

namespace OBDEREN.PRINOMEX.PropertyStuff
{
  /// <summary>
  /// Subclasses must supply the display text. CanConvertTo answers true for string, but the string
  /// itself comes from the derived ConvertTo.
  /// </summary>
  public abstract class DataValueConverterBase : ExpandableObjectConverter
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
    {
      if (destinationType == typeof(string))
        return true;

      return base.CanConvertTo(context, destinationType);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
    {
      if (sourceType == typeof(string))
        return false;

      return base.CanConvertFrom(context, sourceType);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override bool GetPropertiesSupported(ITypeDescriptorContext context)
    {
      if (context != null)
        return true;

      return base.GetPropertiesSupported(context);
    }

    /// <summary>
    /// Convert Byte Array to Hex String (No '0x' prefix)
    /// </summary>
    /// <param name="arrayToConvert">the Byte Array</param>
    /// <returns>string (00-FF)+</returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected string ByteArrayToHexString(byte[] arrayToConvert)
    {
      // Capacity is two characters per byte, which is exactly what each "X2" item appends.
      var returnString = new StringBuilder(arrayToConvert.Length * 2);
      for (var i = 0; i < arrayToConvert.Length; i++)
      {
        // Each byte becomes two upper-case hex digits with no separator: {0x0A, 0xFF} gives
        // "0AFF", and an empty array gives "".
        returnString.AppendFormat("{0:X2}", arrayToConvert[i]);
      }
      return returnString.ToString();
    }
  }
}
