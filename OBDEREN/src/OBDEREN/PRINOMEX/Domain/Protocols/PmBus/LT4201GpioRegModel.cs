/*
 * Converts a 12-bit GPIO register code to volts and back by giving fixed direct-format
 * coefficients to RegModelDatasheetDirectBase, whose codeToValue and valueToCode do the
 * arithmetic. RealWorldValue reads and writes codeValue through those two methods. ValueString
 * formats that value with the volt unit.
 */
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System;
using VisualHint.SmartPropertyGrid;
using Linear.Common.Utilities;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// GPIO voltage register. With M=2500, R=0 and B=0, value = code/2500. For example, code 2500
    /// reads as 1 V, and 4095 reads as about 1.638 V.
    /// </summary>
    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class LT4201GpioRegModel : RegModelDatasheetDirectBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LT4201GpioRegModel(FieldValuePair fvp) 
            : base (fvp)
        {
            // The code is capped at 12 bits, so the largest code is 4095.
            maxValue = 4095;
        }

        protected override double datasheet_M
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Unlike the current, power and hysteresis models, M here is a constant and does
                // not read the sense resistances, so GPIO scaling never changes with the working
                // modes.
                return 2500.0;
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
                return Support.GetString(ref Delegates._56); //"V"
            }
        }


        [PropertyHide]
        [TypeConverter(typeof(SciTempConverter3))]
        [SortedProperty(3)]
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
                // The code is derived by inverting the same M, R and B that the getter uses, so a
                // read after a write goes through matching coefficients.
                codeValue = valueToCode(value);
            }
        }


        public override string ValueString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // RealWorldValue is recomputed from codeValue on every call, so the text always
                // follows the latest code.
                return String.Format(Support.GetString(ref Delegates._39), NumUtil.FormatNum(RealWorldValue, 3, unit));
            }
        }

    }
}
