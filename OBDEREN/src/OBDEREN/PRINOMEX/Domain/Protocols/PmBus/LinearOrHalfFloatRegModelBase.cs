/*
 * Holds the flag that chooses between a linear encoding and half float for the float register
 * models built on it. Callers can switch the flag and keep either the physical value or the raw
 * bits.
 */
using System.Runtime.CompilerServices;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public abstract class LinearOrHalfFloatRegModelBase : FloatRegisterModelBase
    {
        private bool _useLinear;

        protected LinearOrHalfFloatRegModelBase(FieldValuePair fvp, bool useLinear)
            : base(fvp)
        {
            _useLinear = useLinear;
        }

        public bool UseLinear
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._useLinear;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetUsage(bool useLinear, bool keepFloatValue)
        {
            if (useLinear != this._useLinear)
            {
                // Read first, while FloatVal still decodes with the old mode; writing it back
                // after the flip re-encodes it in the new mode. Without keepFloatValue the raw
                // word stays and is reread under the new mode.
                float floatVal = this.FloatVal;
                this._useLinear = useLinear;
                if (keepFloatValue)
                {
                    this.FloatVal = floatVal;
                }
            }
        }
    }
}
