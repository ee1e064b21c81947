/*
 * Models a 16-bit LT4201 hysteresis register whose meaning switches between current and power.
 * Both the DIRECT exponent and the unit follow LT4201helpers.HystIsPower, which reads a
 * power-hysteresis enable flag from the second device configuration register through the working
 * modes. The slope is the same current-LSB-based M used by the current and power models. A raw
 * code therefore scales as current when the flag is clear, and as a power ten times larger when it
 * is set.
 */
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System;
using VisualHint.SmartPropertyGrid;
using Linear.Common.Utilities;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class LT4201HysteresisRegModel : RegModelDatasheetDirectBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LT4201HysteresisRegModel(FieldValuePair fvp) 
            : base (fvp)
        {
            // 65535 is the full 16-bit range.
            maxValue = 65535;
        }

        protected override double datasheet_M
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 1000.0 / LT4201helpers.CURRENT_LSB(_fvp.WorkingModes);
            }
        }

        protected override int datasheet_R
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // This is evaluated on every conversion, so toggling the flag reinterprets the
                // stored code without changing it. With the default LSB of 4.0, code 100 reads 0.4
                // A when the flag is clear and 4 W when it is set.
                if (LT4201helpers.HystIsPower(_fvp.WorkingModes))
                {
                    return -1; // Power
                }
                else
                {
                    return 0;
                }
            }
        }

        protected override double datasheet_B
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0.0; 
            }
        }

        protected override string unit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // This must test the same flag as datasheet_R; if only one of them changed, values
                // would be shown with the wrong unit.
                if (LT4201helpers.HystIsPower(_fvp.WorkingModes))
                {
                    return Support.GetString(ref Delegates._24); // Watt
                }
                else
                {       
                    return Support.GetString(ref Delegates._13); // Amp
                }
            }
        }


        [PropertyHide]
        [DisplayName("Value in Amps or Watts")]
        [SortedProperty(3)]
        [TypeConverter(typeof(SciCurrentConverter3))]
        public double RealWorldValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return codeToValue(codeValue);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                codeValue = valueToCode(value);
            }
        }


        public override string ValueString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Formats with a precision argument of 3 and whichever unit the flag currently
                // selects.
                return String.Format(Support.GetString(ref Delegates._39), NumUtil.FormatNum(RealWorldValue, 3, unit));
            }
        }
    }
}
