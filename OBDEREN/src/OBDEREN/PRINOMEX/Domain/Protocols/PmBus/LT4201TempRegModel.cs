/*
 * Models the LT4201 9-bit temperature register as a DIRECT-format value with unit slope and a
 * fixed offset, exposing the raw code through RealWorldValue and ValueString. No coefficient
 * depends on the working modes.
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
    public class LT4201TempRegModel : RegModelDatasheetDirectBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LT4201TempRegModel(FieldValuePair fvp) 
            : base (fvp)
        {
            maxValue = 511;          // 9 bits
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
                return 0; 
            }
        }

        protected override double datasheet_B
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // In DIRECT terms X = (Y − B)/M, with M = 1 and R = 0, so the reading is code −
                // 273. Code 298 reads 25, code 0 reads −273, and full scale 511 reads 238.
                return 273;
            }
        }

        protected override string unit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Support.GetString(ref Delegates._51);
            }
        }


        [PropertyHide]
        [DisplayName("Value in °C")]
        [SortedProperty(3)]
        [TypeConverter(typeof(SciTempConverter3))]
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
                // Uses a precision argument of 1, where the other LT4201 models use 3.
                return String.Format(Support.GetString(ref Delegates._39), NumUtil.FormatNum(RealWorldValue, 1, unit));
            }
        }

    }
}
