/*
 * Presents a PMBus register as a single float in a property grid, with FloatVal passing straight
 * through to the base class's Linear16Value in both directions.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    using System.ComponentModel;
    using System.Runtime.CompilerServices;

    [TypeConverter(typeof(MySingleConverter))]
    public class Linear16RegModel : FloatRegisterModelBase
    {
        public Linear16RegModel(FieldValuePair fvp)
            : base(fvp)
        {
        }

        /// <summary>
        /// Both the getter and the setter delegate to Linear16Value, so any scaling or encoding of
        /// the register happens there rather than in this class.
        /// </summary>
        public override float FloatVal
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Linear16Value;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                Linear16Value = value;
            }
        }
    }
}
