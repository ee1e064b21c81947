/*
 * Shows and edits a fault-response value in a property grid. ConvertTo first looks up a definition
 * in FaultResponseDefinitions by the wrapper's manufacturer type and command name, and lets that
 * definition format the raw fault-response data. Without a matching definition, it builds the text
 * from the CltFaultResponseBase fields. ConvertFrom accepts hex after "0x", which gives a
 * simulated one-byte response, or space-separated words that set the wrapper's value. Any parsing
 * failure returns null.
 */
using Linear.Common.Interfaces;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using PRINOMEX.PropertyStuff;
using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;

namespace OBDEREN.PRINOMEX.PropertyStuff
{
  public class FaultResponseConverter : ExpandableObjectConverter
  {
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
          // Hex input is checked first, so "0x" text never reaches the word parsing below.
          var match = mHexRegex.Match((string)value);

          if (match.Success)
          {
            value = match.Groups[1].Value;

            var val = PmBusDataValue.CreateByte((byte)Convert.ToUInt32((string)value, 16));

            return CltFaultResponseBase.CreateSimulated(null, val);
          }

          // Splitting on single spaces keeps empty entries, so a double or trailing space adds a
          // word and changes which count rule applies.
          var parts = value.ToString().Split(" ".ToCharArray()); // not the page

          if (!value.ToString().Contains(" "))
          {
            Convert.ToUInt32((string)value, 16);
          }
          else
          {
            // The allowed forms are one word for Ignore, "Immediate_Off retry" with two words, or
            // "action delayCount retry" with three.
            if (parts.Length == 0 || parts.Length > 3)
              throw new Exception("Format: DelayAndRetry / Action Reaction retry-delay-count Delay");

            eFaultShutdownAction faultAction = eFaultShutdownAction.Ignore;
            eFaultRetryAction faultRetryDelay = eFaultRetryAction.No_Retry;
            var delayCount = 0;

            faultAction = (eFaultShutdownAction)Enum.Parse(typeof(eFaultShutdownAction), parts[0]);

            if (parts.Length == 1 && faultAction != eFaultShutdownAction.Ignore)
              throw new Exception("Format: DelayAndRetry / Action Reaction retry-delay-count Delay");

            if (faultAction == eFaultShutdownAction.Ignore && parts.Length != 1)
              throw new Exception("Format: DelayAndRetry / Action Reaction retry-delay-count Delay");

            if (parts.Length == 2)
            {
              faultRetryDelay = (eFaultRetryAction)Enum.Parse(typeof(eFaultRetryAction), parts[1]);

              if (faultAction != eFaultShutdownAction.Immediate_Off)
                throw new Exception("Format: DelayAndRetry / Action Reaction retry-delay-count Delay");
            }

            if (parts.Length == 3)
            {
              // Int32.Parse throws on a non-numeric delay, which the catch turns into null.
              delayCount = Int32.Parse(parts[1]);
              faultRetryDelay = (eFaultRetryAction)Enum.Parse(typeof(eFaultRetryAction), parts[2]);
            }

            // The parsed action, retry and delay count are written to the wrapper's WrappedValue,
            // and that same object is returned.
            var val = ((FaultResponseWrapper)context.Instance).WrappedValue;

            val.delay_count = delayCount;
            val.retry = faultRetryDelay;
            val.action = faultAction;
            return val;
          }
        }
        catch (Exception)
        {
          // A malformed entry yields null instead of an exception.
          return null;
        }
      }

      return base.ConvertFrom(context, culture, value);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override string ToString()
    {
      return (string)ConvertTo(this, typeof(string));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
    {
      if (destinationType == typeof(string))
      {
        var sb = new StringBuilder();

        // if the protocol is set... determine fault response field definitions
        var wrapper = context != null ? context.Instance as FaultResponseWrapper : null;
        // The per-device path needs both the manufacturer type and the command name in the
        // two-level dictionary. Otherwise the generic format below is used.
        if (wrapper != null)
        {
          //find the Response Description Definition
          eMfrType mfrType = wrapper.FieldValuePair.WorkingModes.MfrType;

          // The definition's text is passed to AppendFormat as a format string, so braces in it
          // would be read as format items.
          if (FaultResponseDefinitions.Defs.ContainsKey(mfrType) && FaultResponseDefinitions.Defs[mfrType].ContainsKey(wrapper.FieldValuePair.PmbusCommand.Name))
          {
            //get the actual converter definition from the class dict
            var def = FaultResponseDefinitions.Defs[mfrType][wrapper.FieldValuePair.PmbusCommand.Name];

            //pass the original value and the device page to the def definitions ConvertToString()
            sb.AppendFormat(def.ConvertToString(wrapper.PmBusDataValue.FaultResponseData));
            return sb.ToString();
          }
        }

        // The generic path needs the value to be a CltFaultResponseBase, or the cast throws.
        var cltWord = (CltFaultResponseBase)value;
        var deviceFaultAction = Enum.GetName(typeof(eFaultShutdownAction), cltWord.action);
        // Enum.GetName returns null for a value with no name, and a null name prints as empty
        // text.
        var faultRetryDelay = Enum.GetName(typeof(eFaultRetryAction), cltWord.retry); //could be null

        // The raw byte always leads the text, for example "CLT: 0x80".
        sb.AppendFormat("CLT: 0x{0:X2}", cltWord.DataValue.ByteValue);

        // For Ignore the name follows the hex digits directly, with no " / " separator and no
        // retry part.
        if (cltWord.action == eFaultShutdownAction.Ignore)
        {
          sb.Append(deviceFaultAction);
        }
        else
        {
          // Only Deglitched_Off shows the delay count, as " / Deglitched_Off (3)".
          if (cltWord.action == eFaultShutdownAction.Deglitched_Off)
            sb.AppendFormat(" / {0} ({1})", deviceFaultAction, cltWord.delay_count);
          else
            sb.AppendFormat(" / {0}", deviceFaultAction);

          // Retry is left out for Inhibit. With byte 0x80, Immediate_Off and No_Retry, the full
          // text is "CLT: 0x80 / Immediate_Off Retry:No_Retry".
          if (cltWord.action != eFaultShutdownAction.Inhibit && deviceFaultAction != eFaultShutdownAction.Inhibit.ToString())
            sb.AppendFormat(" Retry:{0}", faultRetryDelay);
        }

        return sb.ToString();
      }

      // Destinations other than string are left to ExpandableObjectConverter.
      return base.ConvertTo(context, culture, value, destinationType);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override bool GetPropertiesSupported(ITypeDescriptorContext context)
    {
      // A non-null context makes the value expandable in the grid.
      if (context != null)
        return true;

      return base.GetPropertiesSupported(context);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
    {
      // The grid offers no drop-down list, so values are entered as text.
      return false;
    }
  }
}
