/*
 * Provides comparison strategies for values exposed through ICanConvertToFloat, plus a constant
 * wrapper so a plain float can sit on either side of a comparison. Every strategy compares the
 * unscaled values. The three-argument form first scales the second operand by a percentage, so a
 * caller can ask how f1 relates to some percent of f2. The static properties on the base class
 * build a new strategy object on each read.
 */
using System.Runtime.CompilerServices;
using Linear.Common.Interfaces;

namespace PRINOMEX.Domain
{
    public abstract class FloatComparisonBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public abstract bool Compare(ICanConvertToFloat f1, ICanConvertToFloat f2);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public abstract bool Compare(ICanConvertToFloat f1, ICanConvertToFloat f2, float percentOfF2);

        /// <summary>
        /// These getters create a fresh instance on every read. The strategy classes hold no
        /// fields, so any two instances of one kind behave the same.
        /// </summary>
        public static FloatComparisonBase EqualTo
        {
            get { return new FloatComparisonEqualTo(); }
        }

        public static FloatComparisonBase GreaterThan
        {
            get { return new FloatComparisonGreaterThan(); }
        }

        public static FloatComparisonBase GreaterThanOrEqual
        {
            get { return new FloatComparisonGreaterThanOrEqual(); }
        }

        public static FloatComparisonBase LessThan
        {
            get { return new FloatComparisonLessThan(); }
        }

        public static FloatComparisonBase LessThanOrEqual
        {
            get { return new FloatComparisonLessThanOrEqual(); }
        }
    }

    /// <summary>
    /// Wraps a fixed float as ICanConvertToFloat. It has no scaling, so FloatVal and
    /// UnscaledFloatVal return the same number.
    /// </summary>
    public class FloatConstant : ICanConvertToFloat
    {
        private float _constantValue;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FloatConstant(float constantValue)
        {
            _constantValue = constantValue;
        }

        public float FloatVal
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _constantValue; }
        }

        /// <summary>
        /// The comparers read this property, so a constant always takes part with its raw value.
        /// </summary>
        public float UnscaledFloatVal
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return FloatVal; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static FloatConstant Create(float f)
        {
            return new FloatConstant(f);
        }
    }

    public class FloatComparisonEqualTo : FloatComparisonBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool Compare(ICanConvertToFloat f1, ICanConvertToFloat f2)
        {
            // Single.Equals is an exact test with no tolerance. For example, 0.1f + 0.2f against
            // 0.3f compares unequal. Unlike ==, it treats NaN as equal to NaN.
            return f1.UnscaledFloatVal.Equals(f2.UnscaledFloatVal);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool Compare(ICanConvertToFloat f1, ICanConvertToFloat f2, float percentOfF2)
        {
            // percentOfF2 is a percent, not a fraction. With f2 = 12 and percentOfF2 = 50, f1 is
            // compared exactly against 12 * 0.5 = 6. A value of 100 leaves f2 unchanged.
            return f1.UnscaledFloatVal.Equals(f2.UnscaledFloatVal*(float)(percentOfF2/100.0));
        }
    }

    public class FloatComparisonGreaterThan : FloatComparisonBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool Compare(ICanConvertToFloat f1, ICanConvertToFloat f2)
        {
            return f1.UnscaledFloatVal > f2.UnscaledFloatVal;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool Compare(ICanConvertToFloat f1, ICanConvertToFloat f2, float percentOfF2)
        {
            // With f2 = 12 and percentOfF2 = 50, the threshold is 6. So f1 = 6 fails this strict
            // test, while the >= form below passes it.
            return f1.UnscaledFloatVal > f2.UnscaledFloatVal * (float)(percentOfF2 / 100.0);
        }
    }

    public class FloatComparisonGreaterThanOrEqual : FloatComparisonBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool Compare(ICanConvertToFloat f1, ICanConvertToFloat f2)
        {
            return f1.UnscaledFloatVal >= f2.UnscaledFloatVal;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool Compare(ICanConvertToFloat f1, ICanConvertToFloat f2, float percentOfF2)
        {
            // This uses the same threshold as the strict form, but a value equal to the threshold
            // passes. For example, f1 = 6 against 50% of 12 gives true.
            return f1.UnscaledFloatVal >= f2.UnscaledFloatVal * (float)(percentOfF2 / 100.0);
        }
    }

    public class FloatComparisonLessThan : FloatComparisonBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool Compare(ICanConvertToFloat f1, ICanConvertToFloat f2)
        {
            return f1.UnscaledFloatVal < f2.UnscaledFloatVal;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool Compare(ICanConvertToFloat f1, ICanConvertToFloat f2, float percentOfF2)
        {
            // For example, f1 = 5 against 50% of 12 (threshold 6) gives true, while f1 = 6 gives
            // false.
            return f1.UnscaledFloatVal < f2.UnscaledFloatVal * (float)(percentOfF2 / 100.0);
        }
    }

    public class FloatComparisonLessThanOrEqual : FloatComparisonBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool Compare(ICanConvertToFloat f1, ICanConvertToFloat f2)
        {
            return f1.UnscaledFloatVal <= f2.UnscaledFloatVal;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool Compare(ICanConvertToFloat f1, ICanConvertToFloat f2, float percentOfF2)
        {
            // The threshold is derived as in the other percent forms. The test is inclusive, so f1
            // = 6 against 50% of 12 gives true.
            return f1.UnscaledFloatVal <= f2.UnscaledFloatVal * (float)(percentOfF2 / 100.0);
        }
    }
}
