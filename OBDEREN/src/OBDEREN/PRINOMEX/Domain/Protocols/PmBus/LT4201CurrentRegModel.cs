/*
 * Models the LT4201 12-bit current register as a PMBus DIRECT-format value, exposing the raw
 * codeValue as amps through RealWorldValue and ValueString. The coefficient overrides feed the
 * base class's codeToValue and valueToCode. The slope is read from LT4201helpers.CURRENT_LSB on
 * every access, so changing the sense-resistor working modes rescales the reading without
 * rebuilding the model.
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
    public class LT4201CurrentRegModel : RegModelDatasheetDirectBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LT4201CurrentRegModel(FieldValuePair fvp)
            : base (fvp)
        {
            // 4095 is 2^12 − 1, the full-scale 12-bit code.
            maxValue = 4095;
        }

        protected override double datasheet_M
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // In DIRECT terms X = (Y·10^-R − B)/M, so with R and B zero this gives amps =
                // code·LSB/1000. With the default LSB of 4.0, code 1000 reads 4 A and full scale
                // 4095 reads 16.38 A.
                return 1000.0 / LT4201helpers.CURRENT_LSB(_fvp.WorkingModes);
            }
        }

        protected override int datasheet_R
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0; 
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
                return Support.GetString(ref Delegates._13); // "A"
            }
        }


        [PropertyHide]
        [DisplayName("Value in Amps (A)")]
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
                // Formats the value with a precision argument of 3 and the unit, then inserts the
                // result into a shared format string.
                return String.Format(Support.GetString(ref Delegates._39), NumUtil.FormatNum(RealWorldValue, 3, unit));
            }
        }

    }
}
