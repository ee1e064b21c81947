using System;
using System.ComponentModel;
using System.Globalization;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.PropertyStuff
{
    /// <summary>
    /// MFR_CHANNEL_STATE of the LT71xx, shown as a hex byte whether the grid holds the raw byte or
    /// its register model.
    /// </summary>
    public class Lt71xxMfrChannelStateConverter : HexByteConverter
    {
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            var regModel = value as RegisterModelBase;
            if (destinationType == typeof(string) && regModel != null)
            {
                return string.Format("0x{0:X2}", (byte)regModel.UShortVal);
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
