/*
 * Converts a PMBus register's raw word to and from a float in one of three encodings, Linear16,
 * Linear11 or half float, for subclasses whose FloatVal picks one. The stored bits live in the
 * inherited dataValue, and the Linear16 codec also reads the working modes held by the field value
 * pair. When the command asks for it, Linear16 and half-float values are shown as a percent offset
 * from the working-mode Vout; Linear11 values never are.
 */
using System.Runtime.CompilerServices;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public abstract class FloatRegisterModelBase : RegisterModelBase
    {
        /// <summary>
        /// The register name comes from the pair's command; a null pair gives a null name and is
        /// passed on as is.
        /// </summary>
        protected FloatRegisterModelBase(FieldValuePair fvp)
            : this(fvp == null ? null : fvp.PmbusCommand.Name, fvp)
        {
        }

        /// <summary>
        /// The value is the whole word, so there are no bit fields.
        /// </summary>
        protected FloatRegisterModelBase(string regName, FieldValuePair fvp)
            : base(regName, fvp, (FieldDef[])null)
        {
        }

        public abstract float FloatVal
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        protected float Linear16Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                float num = this.dataValue.GetLinearFloatValue16(this._fvp.WorkingModes);
                if (this.Fvp.PmbusCommand.ShowValueAsPercentOfVout)
                {
                    // Worked example: with VoutValue 1.2 and a decoded 1.26, 1.26 / 1.2 * 100 -
                    // 100 gives 5, meaning 5 percent above Vout. A VoutValue of zero makes this
                    // float division give infinity or NaN rather than throw.
                    num = num / this.Fvp.WorkingModes.VoutValue * 100f - 100f;
                }
                return num;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (this.Fvp.PmbusCommand.ShowValueAsPercentOfVout)
                {
                    // This inverts the getter in double: 5 percent with VoutValue 1.2 gives (5 +
                    // 100) * 1.2 / 100 = 1.26, which is then encoded.
                    float val = (float) (((double) value + 100.0) * (double) this.Fvp.WorkingModes.VoutValue / 100.0);
                    this.dataValue.SetLinearFloatValue16(this._fvp.WorkingModes, val);
                }
                else
                {
                    this.dataValue.SetLinearFloatValue16(this._fvp.WorkingModes, value);
                }
            }
        }

        protected float Linear11Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // There is no percent-of-Vout handling here, so this is always the plain Linear11
                // number.
                return this.dataValue.LinearFloatValue5_11;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.dataValue.LinearFloatValue5_11 = value;
            }
        }

        protected float HalfFloatValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                float num = this.dataValue.HalfFloatValue;
                if (this.Fvp.PmbusCommand.ShowValueAsPercentOfVout)
                {
                    // The percent rule is the same as for Linear16, so half float and Linear16
                    // registers display alike.
                    num = num / this.Fvp.WorkingModes.VoutValue * 100f - 100f;
                }
                return num;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (this.Fvp.PmbusCommand.ShowValueAsPercentOfVout)
                {
                    this.dataValue.HalfFloatValue = (float) (((double) value + 100.0) * (double) this.Fvp.WorkingModes.VoutValue / 100.0);
                }
                else
                {
                    this.dataValue.HalfFloatValue = value;
                }
            }
        }
    }
}
