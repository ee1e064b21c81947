using System;
using System.ComponentModel;
using System.Globalization;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// HexFieldsRegConverter for one-byte registers: hex input is taken as a byte (0x00 to 0xFF) and the
    /// value is shown with two hex digits.
    /// </summary>
    public class HexFieldsByteRegConverter : HexFieldsRegConverter
    {
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            string text = value as string;
            if (text != null && text.Trim().StartsWith("0x", StringComparison.OrdinalIgnoreCase))
            {
                RegisterModelBase regModel = getRegModel(context, value);
                if (!regModel.Fvp.IsReadOnly)
                {
                    regModel.UShortVal = Convert.ToByte(text.Trim(), 16);
                }
                return regModel;
            }
            return base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            string expandVal = value.ToString();
            if (expandVal.Length > 0) return expandVal;

            RegisterModelBase regModel = (RegisterModelBase)value;
            return string.Format("0x{0:X2} - {1}", regModel.UShortVal, regModel.ValueString);
        }
    }
}
