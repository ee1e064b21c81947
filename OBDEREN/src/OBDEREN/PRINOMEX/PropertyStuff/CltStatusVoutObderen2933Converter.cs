/*
 * Displays a StatusWordObderen2933 through its own ToString and lets a property grid expand it
 * whenever a context is given. CanConvertFrom reports strings as unsupported, yet ConvertFrom
 * still parses them when called: hex text after "0x" becomes a simulated fault response, and
 * space-separated words set action, retry and delay count on the context's FaultResponseWrapper
 * value.
 */
using Linear.Common.Interfaces;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;

namespace OBDEREN.PRINOMEX.PropertyStuff
{
  /// <summary>
  /// Parses fault-response text the same way as FaultResponseConverter. The value is shown only
  /// through StatusWordObderen2933.ToString.
  /// </summary>
  public class CltStatusVoutObderen2933Converter : ExpandableObjectConverter
  {
    /// <summary>
    /// The pattern is not anchored, so it captures everything after the first "0x" anywhere in the
    /// text: "abc0x1F" yields "1F".
    /// </summary>
    static readonly Regex mHexRegex = new Regex("0x(.+)", RegexOptions.Compiled);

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
    public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
    {
      if (value is string)
      {
        try
        {
          var match = mHexRegex.Match((string)value);

          if (match.Success)
          {
            value = match.Groups[1].Value;

            // The text is parsed as hex and then cast to a byte, so only one byte of fault
            // response is built, with no page.
            var val = PmBusDataValue.CreateByte((byte)Convert.ToUInt32((string)value, 16));

            return CltFaultResponseBase.CreateSimulated(null, val);
          }

          var parts = value.ToString().Split(" ".ToCharArray()); // not the page

          // Text without a space is only checked as hex. Bad hex lands in the catch and returns
          // null, while valid hex leaves the try and goes on to the base ConvertFrom.
          if (!value.ToString().Contains(" "))
          {
            Convert.ToUInt32((string)value, 16);
          }
          else
          {
            if (parts.Length == 0 || parts.Length > 3)
              throw new Exception("Format: DelayAndRetry / Action Reaction retry-delay-count Delay");

            eFaultShutdownAction faultAction = eFaultShutdownAction.Ignore;
            eFaultRetryAction faultRetryDelay = eFaultRetryAction.No_Retry;
            var delayCount = 0;

            // Enum.Parse is case-sensitive and throws on an unknown name, which the catch turns
            // into null.
            faultAction = (eFaultShutdownAction)Enum.Parse(typeof(eFaultShutdownAction), parts[0]);

            if (parts.Length == 1 && faultAction != eFaultShutdownAction.Ignore)
              throw new Exception("Format: DelayAndRetry / Action Reaction retry-delay-count Delay");

            if (faultAction == eFaultShutdownAction.Ignore && parts.Length != 1)
              throw new Exception("Format: DelayAndRetry / Action Reaction retry-delay-count Delay");

            // Two words must be Immediate_Off followed by a retry name. Any other action with two
            // words is rejected.
            if (parts.Length == 2)
            {
              faultRetryDelay = (eFaultRetryAction)Enum.Parse(typeof(eFaultRetryAction), parts[1]);

              if (faultAction != eFaultShutdownAction.Immediate_Off)
                throw new Exception("Format: DelayAndRetry / Action Reaction retry-delay-count Delay");
            }

            // Three words are action, delay count and retry in that order: "Deglitched_Off 3
            // No_Retry" sets delay_count to 3 and retry to No_Retry.
            if (parts.Length == 3)
            {
              delayCount = Int32.Parse(parts[1]);
              faultRetryDelay = (eFaultRetryAction)Enum.Parse(typeof(eFaultRetryAction), parts[2]);
            }

            // The fields are set on the object WrappedValue returns, and that object is returned.
            // A null context or an instance that is not a FaultResponseWrapper throws here and
            // ends as null.
            var val = ((FaultResponseWrapper)context.Instance).WrappedValue;

            val.delay_count = delayCount;
            val.retry = faultRetryDelay;
            val.action = faultAction;
            return val;
          }
        }
        catch (Exception )
        {
          // Every parsing or format failure returns null rather than letting an exception reach
          // the caller.
          return null;
        }
      }

      return base.ConvertFrom(context, culture, value);
    }//ConvertFrom

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override string ToString()
    {
      return (string)ConvertTo(this, typeof(string));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
    {
      // Only string output is handled here. Other destination types go to
      // ExpandableObjectConverter.
      if (destinationType == typeof(string))
      {
        // All display text comes from StatusWordObderen2933. Any other value type throws on the
        // cast.
        return ((StatusWordObderen2933)value).ToString();
      }

      return base.ConvertTo(context, culture, value, destinationType);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override bool GetPropertiesSupported(ITypeDescriptorContext context)
    {
      // With a context the value is always expandable in the grid. Without one the base decides.
      if (context != null)
        return true;

      return base.GetPropertiesSupported(context);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
    {
      // No drop-down list of standard values is offered.
      return false;
    }
  }//CltStatusVoutObderen2933Converter
}
