using System;
using System.ComponentModel;
using System.Globalization;
using Linear.Common.Utilities;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.PropertyStuff
{
    /// <summary>
    /// MFR_EIN: the input energy accumulator and the time it has run, read as one 8-byte block.
    /// The block is taken as two unsigned 32-bit counts, least significant byte first: bytes 0-3
    /// the energy in mJ, bytes 4-7 the time in ms. A shorter or missing block reads as zero.
    /// </summary>
    public class CltMfrEinConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType != typeof(string) && base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                return NumUtil.FormatNum(GetEnergyMJ(value as byte[]) / 1000.0, 3, "J", false);
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        public static double GetEnergyMJ(FieldValuePair fvp)
        {
            return GetEnergyMJ(fvp.CurrentValue.ByteBlockValue);
        }

        public static double GetTimeMs(FieldValuePair fvp)
        {
            return GetTimeMs(fvp.CurrentValue.ByteBlockValue);
        }

        public static double GetEnergyMJ(byte[] block)
        {
            return readUInt32(block, 0);
        }

        public static double GetTimeMs(byte[] block)
        {
            return readUInt32(block, 4);
        }

        private static uint readUInt32(byte[] block, int offset)
        {
            if (block == null || block.Length < offset + 4)
            {
                return 0;
            }
            return (uint)(block[offset] | block[offset + 1] << 8 | block[offset + 2] << 16 | block[offset + 3] << 24);
        }
    }

    /// <summary>
    /// MFR_EIN_TIME: the time part of the MFR_EIN block, shown in seconds.
    /// </summary>
    public class CltMfrEinTimeConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType != typeof(string) && base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                return NumUtil.FormatNum(CltMfrEinConverter.GetTimeMs(value as byte[]) / 1000.0, 3, "s", false);
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }

    /// <summary>
    /// MFR_EIN_WATTS: the input power worked out from two MFR_EIN readings, shown in watts.
    /// </summary>
    public class CltMfrEinWattsConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType != typeof(string) && base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value != null && !(value is byte[]))
            {
                return NumUtil.FormatNum(Convert.ToDouble(value), 3, "W", false);
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
