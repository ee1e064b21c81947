/*
 * Float register model whose word is read and written as Linear11 or as half float, chosen by
 * UseLinear, and shown through MySingleConverter. Only the half-float branch applies the inherited
 * percent-of-Vout display.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [TypeConverter(typeof(MySingleConverter))]
    public class Linear11orHalfFloatRegModel : LinearOrHalfFloatRegModelBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Linear11orHalfFloatRegModel(FieldValuePair fvp, bool useLinear) : base(fvp, useLinear)
        {
        }

        public override float FloatVal
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Decoding follows the current mode, so changing UseLinear changes how the same
                // raw word is read.
                return !base.UseLinear ? this.HalfFloatValue : this.Linear11Value;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (base.UseLinear)
                {
                    this.Linear11Value = value;
                }
                else
                {
                    this.HalfFloatValue = value;
                }
            }
        }
    }
}
