/*
 * Models the LT4201 15-bit power register as a DIRECT-format value in watts. It shares the
 * current-LSB-based slope with the current model but uses an exponent of −1. The scale is
 * recomputed from the working modes on each access. Until all three sense values are positive, the
 * default LSB of 4.0 applies.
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
    public class LT4201PowerRegModel : RegModelDatasheetDirectBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LT4201PowerRegModel(FieldValuePair fvp) 
            : base (fvp)
        {
            maxValue = 32767;     // 15 bits
        }

        protected override double datasheet_M
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // With R = −1 the DIRECT formula gives watts = code·10·LSB/1000 = code·LSB/100. At
                // the default LSB of 4.0, code 100 reads 4 W and full scale 32767 reads 1310.68 W.
                return 1000.0 / LT4201helpers.CURRENT_LSB(_fvp.WorkingModes);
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

        protected override string unit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Support.GetString(ref Delegates._24); // "W"
            }
        }


        [TypeConverter(typeof(SciPowerConverter3))]
        [PropertyHide]
        [DisplayName("Value in Watts (W)")]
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
                codeValue = valueToCode(value);
            }
        }


        public override string ValueString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Formats with a precision argument of 3 and the watt unit.
                return String.Format(Support.GetString(ref Delegates._39), NumUtil.FormatNum(RealWorldValue, 3, unit));
            }
        }

    }
}
