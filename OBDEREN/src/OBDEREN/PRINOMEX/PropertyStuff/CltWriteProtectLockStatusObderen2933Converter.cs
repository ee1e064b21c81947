/*
 * Shows whether the write-protect register is locked for a raw ushort value. The converter needs
 * the grid's PagePropertyBag to get the WRITE_PROTECT_OBDEREN2933 field, overlays the displayed
 * value on it, and reads LockBit from the register model built from it.
 */
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using System;
using System.Numerics;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.CompilerServices;

namespace OBDEREN.PRINOMEX.PropertyStuff
{
  // OBDEREN2933 specific converter
  public class CltWriteProtectLockStatusObderen2933Converter : TypeConverter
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
      // Without a PagePropertyBag as the instance, no register field can be found, so only "-" is
      // shown.
      var wrapper = context.Instance as PagePropertyBag;
      if (wrapper == null)
      {
        return "-";
      }

      // The value must be a boxed ushort, or the cast throws.
      var dataVal = new PmBusDataValue((ushort)value);
      // The field is taken through Copy() and its raw value is set to the one being displayed, so
      // Obderen2933WriteProtectRegModel decodes this value rather than the field's stored one.
      var fvp = (wrapper.GetFieldValue(CltPmbusCommand.WRITE_PROTECT_OBDEREN2933.Name)).Copy(); 
      fvp.CurrentValue.RawUShortVal = dataVal.RawUShortVal;
      var reg = Obderen2933WriteProtectRegModel.Create(fvp);

      return string.Format("{0}", reg.LockBit ? "Locked" : "Unlocked");
    }
  }//CltWriteProtectLockStatusObderen2933Converter
}
