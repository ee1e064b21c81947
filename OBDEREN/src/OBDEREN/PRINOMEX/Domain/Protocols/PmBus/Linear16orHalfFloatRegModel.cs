/*
 * Float register model whose word is Linear16 or half float depending on UseLinear, shown through
 * MySingleConverter. Both branches honour the percent-of-Vout option inherited from
 * FloatRegisterModelBase.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [TypeConverter(typeof(MySingleConverter))]
    public class Linear16orHalfFloatRegModel : LinearOrHalfFloatRegModelBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Linear16orHalfFloatRegModel(FieldValuePair fvp, bool useLinear) : base(fvp, useLinear)
        {
        }

        public override float FloatVal
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return !base.UseLinear ? this.HalfFloatValue : this.Linear16Value;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Both encoders turn percent input back into volts before storing when the command
                // shows percent of Vout.
                if (base.UseLinear)
                {
                    this.Linear16Value = value;
                }
                else
                {
                    this.HalfFloatValue = value;
                }
            }
        }
    }
}
