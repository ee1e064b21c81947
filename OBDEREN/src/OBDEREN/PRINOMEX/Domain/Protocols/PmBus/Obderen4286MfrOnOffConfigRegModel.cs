/*
 * Decodes a two-field configuration register into a power-off delay in milliseconds and a one-bit
 * NO_DELAY checkbox. POWER_OFF_DELAY converts between milliseconds and a byte code through
 * delayToCode and codeToDelay, at 0.142 ms per step. Both static field definitions reach the base
 * through calcFields.
 */
using System;
using System.Runtime.CompilerServices;
using VisualHint.SmartPropertyGrid;
using System.ComponentModel;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class Obderen4286MfrOnOffConfigRegModel : RegisterModelLongFieldsBase
    {
        public Obderen4286MfrOnOffConfigRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        static FieldDefLong[] _FieldDefLongs = null;
        static FieldDefLong fieldPowerOffDelay = new FieldDefLong(15, 8);
        static FieldDefLong fieldNoDelay = new FieldDefLong(0, 1);

        [SortedProperty(1)]
        [DisplayName("POWER_OFF_DELAY (ms)")]
        public float POWER_OFF_DELAY
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return codeToDelay((byte)fieldPowerOffDelay.GetValue(dataValue));
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                fieldPowerOffDelay.SetValue(dataValue, delayToCode(value));
            }
        }

        /// <summary>
        /// Divides by 0.142 and rounds with Math.Round's default to-even mode. It then clamps to
        /// 0–255 before the byte cast, so out-of-range input saturates instead of wrapping. For
        /// example, 10 ms gives 70.42, which becomes code 70. An input of 40 ms gives 281.7, rounds
        /// to 282 and clamps to 255. Negative delays give 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte delayToCode(float delay)
        {
            double rounded = Math.Round(delay / 0.142);
            rounded = Math.Max(0, rounded);
            rounded = Math.Min(255, rounded);
            byte result = (byte)rounded;

            return result;
        }

        /// <summary>
        /// No clamp is needed because a byte tops out at 255, which is about 36.21 ms. Code 70
        /// reads back as 9.94 ms, so a written delay returns quantized to a 0.142 ms step.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public float codeToDelay(byte code)
        {
            double val = code * 0.142;
            return (float)val;
        }

        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(2)]
        [PropertyValueDisplayedAs("(1'b 1) no delay from SHED_LOADS to FLT",
            "(1'b 0) normal delay from SHED_LOADS to FLT")]
        public bool NO_DELAY
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return fieldNoDelay.GetValueAsBool(dataValue);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                fieldNoDelay.SetValueAsBool(dataValue, value);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static FieldDefLong[] calcFields()
        {
            _FieldDefLongs = new FieldDefLong[] { fieldPowerOffDelay, fieldNoDelay };
            return _FieldDefLongs;
        }
        public override string ValueString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return $"{DataValueHex}";
            }
        }
    }
}
