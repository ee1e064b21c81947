/*
 * Base for registers stored in PMBus direct format: each subclass supplies the m, b and R
 * coefficients, and FloatVal uses them to decode dataValue and to encode a new float into it.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    using System.ComponentModel;
    using Linear.Common.PmbusNumLib;

    [TypeConverter(typeof(MySingleConverter))]
    public abstract class PmBusDirectRegModel : FloatRegisterModelBase
    {
        protected abstract double m { get; }
        protected abstract short  b { get; }
        protected abstract sbyte  R { get; }

        protected PmBusDirectRegModel(FieldValuePair fvp)
            : base(fvp)
        {
        }

        
        public override float FloatVal
        {
            get
            {
                return dataValue.GetPmBusDirectFloatVal(new PmBusDirectCoefficients((float)m, b, R));
            }
            set
            {
                dataValue.SetPmBusDirectFloatVal(value, new PmBusDirectCoefficients((float)m, b, R));
                // Clamps the encoded word into [minValue, maxValue]; the defaults 0 and 0xFFFF
                // change nothing, and if minValue exceeds maxValue, minValue wins.
                dataValue.RawUShortVal = System.Math.Min(dataValue.RawUShortVal, maxValue);
                dataValue.RawUShortVal = System.Math.Max(dataValue.RawUShortVal, minValue);
            }
        }

        protected virtual ushort maxValue { get { return 0xFFFF; } }
        protected virtual ushort minValue { get { return 0; } }
    }
}
