/*
 * Scales the adm127X hysteresis register as either power or current, picking the coefficient set
 * with Adm127Xhelpers.HystIsPower on the current WorkingModes. The m, b and R overrides and
 * DynamicUnit each make that same check on every read, so they always switch together. A change in
 * the working modes that flips the result changes both the conversion and the unit, Watt or
 * Amperes, the next time the value is shown.
 */
using System.ComponentModel;
using OBDEREN.PRINOMEX;
using Linear.Common.Utilities;
using VisualHint.SmartPropertyGrid;
using PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [TypeConverter(typeof(CurrentConverter))]
    public class Adm127XHysteresisRegModel : PmBusDirectRegModel
    {

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Adm127XHysteresisRegModel(FieldValuePair fvp)
            : base(fvp)
        { }


        /// <summary>
        /// Nothing is cached here, so the coefficients the base class reads always follow the
        /// latest working modes rather than those at construction.
        /// </summary>
        protected override double m
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return Adm127Xhelpers.HystIsPower(_fvp.WorkingModes)
                        ? Adm127Xhelpers.M_Power(_fvp.WorkingModes) : Adm127Xhelpers.M_Current(_fvp.WorkingModes); }
        }
        protected override short b
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return Adm127Xhelpers.HystIsPower(_fvp.WorkingModes)
                        ? Adm127Xhelpers.B_Power(_fvp.WorkingModes) : Adm127Xhelpers.B_Current(_fvp.WorkingModes); }
        }
        protected override sbyte R
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return Adm127Xhelpers.HystIsPower(_fvp.WorkingModes)
                        ? Adm127Xhelpers.R_Power(_fvp.WorkingModes) : Adm127Xhelpers.R_Current(_fvp.WorkingModes); }
        }

        public override eUnitType? DynamicUnit
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return Adm127Xhelpers.HystIsPower(_fvp.WorkingModes) ? eUnitType.Watt : eUnitType.Amperes;
            }
        }

    }
}
