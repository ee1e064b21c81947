/*
 * Uses CltDirectModeConverter with a first argument of 8, m = 1, b = 0, no decimal places and no
 * two's complement. ConvertFrom stores the parsed number in the edited register's Fvp and returns
 * the register object instead of the bare float.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using VisualHint.SmartPropertyGrid;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public class RegModelTimeMsByteDirectConverter : CltDirectModeConverter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RegModelTimeMsByteDirectConverter()
            : base(8, 1e0f, 0e0f, 0, false)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object ConvertFrom(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            // The unboxing cast throws unless the base returns a boxed float. As in
            // HexRegisterConverter, the register is then read by reflection from the edited
            // instance by the property's name.
            float func_result = (float)base.ConvertFrom(context, culture, value);
            RegisterModelBase ss5 = context.Instance.GetType().GetProperty(
                context.PropertyDescriptor.Name).GetValue(context.Instance, null) as RegisterModelBase;
            ss5.Fvp.FloatVal = func_result; //set the register value back
            return ss5;
        }
    }
}
