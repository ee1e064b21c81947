/*
 * Models a 16-bit resistance register as a DIRECT-format value with a fixed scale, exposing the
 * raw code as ohms through RealWorldValue and ValueString. Unlike the current, power and
 * hysteresis models, none of its coefficients depend on the working modes. The conversion is
 * therefore the same whatever sense resistors are configured.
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
    public class LT4201OhmsRegModel : RegModelDatasheetDirectBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LT4201OhmsRegModel(FieldValuePair fvp) 
            : base (fvp)
        {
            maxValue = 65535;
        }

        protected override double datasheet_M
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 1.0;
            }
        }

        protected override int datasheet_R
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // With M = 1, B = 0 and R = 3 the reading is code·10^-3. Code 1000 reads 1.000 Ω,
                // and full scale 65535 reads 65.535 Ω.
                return 3; 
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

        protected override bool twosComps
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Codes are taken as unsigned, so the whole 0–65535 range counts upward from zero
                // ohms.
                return false;      //  Not 2s Complement
            }
        }

        protected override string unit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Support.GetString(ref Delegates._25); //"Ω"
            }
        }


        [PropertyHide]
        [DisplayName("Value in Ohms")]
        [SortedProperty(3)]
        [TypeConverter(typeof(SciOhmsConverter3))]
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
                // Formats with a precision argument of 3 and the ohm unit.
                return String.Format(Support.GetString(ref Delegates._39), NumUtil.FormatNum(RealWorldValue, 3, unit));
            }
        }

    }
}
