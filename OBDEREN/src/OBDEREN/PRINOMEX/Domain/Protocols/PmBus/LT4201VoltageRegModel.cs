/*
 * Models the LT4201 12-bit voltage register as a signed DIRECT-format value with a fixed slope of
 * 625 and an exponent of −1. The raw code is exposed as volts through RealWorldValue and
 * ValueString. Its coefficients do not depend on the working modes, so the sense-resistor
 * configuration has no effect on it.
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
    public class LT4201VoltageRegModel : RegModelDatasheetDirectBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LT4201VoltageRegModel(FieldValuePair fvp)
            : base (fvp)
        {
            maxValue = 4095;
        }

        protected override double datasheet_M
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // With R = −1 the reading is code·10/625, which is 16 mV per code: code 1000 reads
                // 16 V and code 4095 reads 65.52 V.
                return 625.0;
            }
        }

        protected override int datasheet_R
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return -1;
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
                // Codes are treated as signed, so a code with its sign bit set reads as a negative
                // voltage rather than a large positive one.
                return true;       // 2s Complement
            }
        }

        protected override string unit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Support.GetString(ref Delegates._56); //"V"
            }
        }


        [PropertyHide]
        [DisplayName("Value in Volts (V)")]
        [SortedProperty(3)]
        [TypeConverter(typeof(SciVoltageConverter3))]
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
                // Formats with a precision argument of 3 and the volt unit.
                return String.Format(Support.GetString(ref Delegates._39), NumUtil.FormatNum(RealWorldValue, 3, unit));
            }
        }

    }
}
