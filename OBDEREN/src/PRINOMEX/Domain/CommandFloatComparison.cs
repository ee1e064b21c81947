/*
 * Design rule checks that compare the float values of two PMBus command fields on a page and
 * report a formatted result when the comparison fails. CommandFloatComparison holds the two
 * commands and a FloatComparisonBase strategy. CommandPercentFloatComparison adds a percentage,
 * which it passes to the comparison as a third argument. Rules are built through static factories
 * that fix the rule type (Warning, Error or PerformanceWarning) and take either fixed strings or
 * MessageDelegate callbacks for the summary and message. IsGood is called with a page bag; it
 * passes when either field is absent, and it evaluates a pair of Global commands only on page 0.
 */
using Linear.Common;
using Linear.Common.Interfaces;
using PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;
using System.Runtime.CompilerServices;

namespace PRINOMEX.Domain
{
    /// <summary>
    /// Both constructors are protected, so outside code builds instances through the static
    /// factories, while derived classes reuse the three protected fields below.
    /// </summary>
    public class CommandFloatComparison : MessageRuleBase
    {
        /// <summary>
        /// First operand of the comparison; its Name is the key looked up in the page bag, and its
        /// Global flag feeds PagedRule and the page 0 guard.
        /// </summary>
        protected readonly CltPmbusCommand _cmd1;
        /// <summary>
        /// Second operand; its value is also the second number passed to the message formatter.
        /// </summary>
        protected readonly CltPmbusCommand _cmd2;
        /// <summary>
        /// Strategy that decides pass or fail; IsGood treats a false return as a rule violation.
        /// </summary>
        protected readonly FloatComparisonBase _comparison;

        /// <summary>
        /// Wraps the fixed strings in lambdas that ignore the bag, so the base class stores
        /// delegates in every case and IsGood can call _getSummary(bag) without knowing which
        /// constructor was used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected CommandFloatComparison(eDesignRuleType ruleType, CltPmbusCommand cmd1, CltPmbusCommand cmd2, FloatComparisonBase comparison, string summary, string message)
            : base(ruleType, (PagePropertyBag x) => { return summary; }, (PagePropertyBag x) => { return message; })
        {
            _cmd1 = cmd1;
            _cmd2 = cmd2;
            _comparison = comparison;
        }

        /// <summary>
        /// Delegate overload: summary and message can depend on the page bag, and IsGood evaluates
        /// them only when the comparison fails.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected CommandFloatComparison(eDesignRuleType ruleType, CltPmbusCommand cmd1, CltPmbusCommand cmd2, FloatComparisonBase comparison, MessageDelegate summary, MessageDelegate message)
            : base(ruleType, summary, message)
        {
            _cmd1 = cmd1;
            _cmd2 = cmd2;
            _comparison = comparison;
        }

        public override bool PagedRule
        {
            // The rule is paged when at least one command is not Global; when both are Global,
            // IsGood only evaluates it on page 0.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _cmd1.Global == false || _cmd2.Global == false;
            }
        }

        /// <summary>
        /// Each CreateWarning, CreateError and CreatePerformanceWarning overload only fixes the
        /// eDesignRuleType and forwards to the Create overload of the same shape, which calls the
        /// matching protected constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static CommandFloatComparison CreateWarning(CltPmbusCommand cmd1, CltPmbusCommand cmd2, FloatComparisonBase comparison, string summary, string message)
        {
            return Create(eDesignRuleType.Warning, cmd1, cmd2, comparison, summary, message);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static CommandFloatComparison CreateWarning(CltPmbusCommand cmd1, CltPmbusCommand cmd2, FloatComparisonBase comparison, MessageDelegate summary, MessageDelegate message)
        {
            return Create(eDesignRuleType.Warning, cmd1, cmd2, comparison, summary, message);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static CommandFloatComparison CreateError(CltPmbusCommand cmd1, CltPmbusCommand cmd2, FloatComparisonBase comparison, string summary, string message)
        {
            return Create(eDesignRuleType.Error, cmd1, cmd2, comparison, summary, message);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static CommandFloatComparison CreateError(CltPmbusCommand cmd1, CltPmbusCommand cmd2, FloatComparisonBase comparison, MessageDelegate summary, MessageDelegate message)
        {
            return Create(eDesignRuleType.Error, cmd1, cmd2, comparison, summary, message);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static CommandFloatComparison CreatePerformanceWarning(CltPmbusCommand cmd1, CltPmbusCommand cmd2, FloatComparisonBase comparison, string summary, string message)
        {
            return Create(eDesignRuleType.PerformanceWarning, cmd1, cmd2, comparison, summary, message);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static CommandFloatComparison CreatePerformanceWarning(CltPmbusCommand cmd1, CltPmbusCommand cmd2, FloatComparisonBase comparison, MessageDelegate summary, MessageDelegate message)
        {
            return Create(eDesignRuleType.PerformanceWarning, cmd1, cmd2, comparison, summary, message);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static CommandFloatComparison Create(eDesignRuleType type, CltPmbusCommand cmd1, CltPmbusCommand cmd2, FloatComparisonBase comparison, string summary, string message)
        {
            return new CommandFloatComparison(type, cmd1, cmd2, comparison, summary, message);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static CommandFloatComparison Create(eDesignRuleType type, CltPmbusCommand cmd1, CltPmbusCommand cmd2, FloatComparisonBase comparison,  MessageDelegate summary, MessageDelegate message)
        {
            return new CommandFloatComparison(type, cmd1, cmd2, comparison, summary, message);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool IsGood(PagePropertyBag bag, ref DRCResult result)
        {
            // Starts as a pass and only becomes false when the comparison runs and fails.
            bool isGood = true;

            // A missing field on either side means the rule cannot be evaluated on this page, so
            // it passes and result is left untouched.
            if (bag.HasFieldValue(_cmd1.Name) == false || bag.HasFieldValue(_cmd2.Name) == false)
            {
                return true;
            }

            // A pair of Global commands is checked only on page 0, so a violation is reported once
            // rather than once per page; for example, on page 1 this returns true without
            // comparing.
            if (_cmd1.Global == true && _cmd2.Global == true && bag.PageRef.PageNum != 0)
                return true;

            // Both fields are known to be present at this point, so this block always runs.
            if (bag.HasFieldValue(_cmd1.Name) && bag.HasFieldValue(_cmd2.Name))
            {
                FieldValuePair fv1 = bag.GetFieldValue(_cmd1.Name);
                FieldValuePair fv2 = bag.GetFieldValue(_cmd2.Name);

                // The strategy receives the whole FieldValuePair objects, so it decides which
                // value to read; the message below uses FloatVal.
                isGood = _comparison.Compare(fv1, fv2);
                if (isGood == false)
                {
                    // On failure, result is replaced with a new DRCResult; the summary and message
                    // templates are each filled by formatTwoCommandMessage with the two float
                    // values in cmd1, cmd2 order.
                    result = new DRCResult(bag, _ruleType, formatTwoCommandMessage(_getSummary(bag), fv1.FloatVal, fv2.FloatVal), formatTwoCommandMessage(_getMessage(bag), fv1.FloatVal, fv2.FloatVal));
                }
            }

            return isGood;
        }

    }

    /// <summary>
    /// The same two-command check with a percentage handed to the comparison; how that percentage
    /// is applied is decided by the three-argument Compare of FloatComparisonBase.
    /// </summary>
    public class CommandPercentFloatComparison : CommandFloatComparison
    {
        /// <summary>
        /// Fixed for the rule at construction and passed unchanged on every IsGood call.
        /// </summary>
        private readonly float _percentOfCmd2;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected CommandPercentFloatComparison(eDesignRuleType ruleType, CltPmbusCommand cmd1, CltPmbusCommand cmd2, float percentOfCmd2, FloatComparisonBase comparison, string summary, string message)
            : base(ruleType, cmd1, cmd2, comparison, summary, message)
        {
            _percentOfCmd2 = percentOfCmd2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected CommandPercentFloatComparison(eDesignRuleType ruleType, CltPmbusCommand cmd1, CltPmbusCommand cmd2, float percentOfCmd2, FloatComparisonBase comparison, MessageDelegate summary, MessageDelegate message)
            : base(ruleType, cmd1, cmd2, comparison, summary, message)
        {
            _percentOfCmd2 = percentOfCmd2;
        }

        public override bool PagedRule
        {
            // Same paging rule as the base class: paged unless both commands are Global.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _cmd1.Global == false || _cmd2.Global == false;
            }
        }

        /// <summary>
        /// These factories mirror the base class ones with percentOfCmd2 inserted after cmd2; each
        /// fixes the rule type and forwards to Create.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static CommandPercentFloatComparison CreateWarning(CltPmbusCommand cmd1, CltPmbusCommand cmd2, float percentOfCmd2, FloatComparisonBase comparison, string summary, string message)
        {
            return Create(eDesignRuleType.Warning, cmd1, cmd2, percentOfCmd2, comparison, summary, message);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static CommandPercentFloatComparison CreateWarning(CltPmbusCommand cmd1, CltPmbusCommand cmd2, float percentOfCmd2, FloatComparisonBase comparison, MessageDelegate summary, MessageDelegate message)
        {
            return Create(eDesignRuleType.Warning, cmd1, cmd2, percentOfCmd2, comparison, summary, message);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static CommandPercentFloatComparison CreateError(CltPmbusCommand cmd1, CltPmbusCommand cmd2, float percentOfCmd2, FloatComparisonBase comparison, string summary, string message)
        {
            return Create(eDesignRuleType.Error, cmd1, cmd2, percentOfCmd2, comparison, summary, message);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static CommandPercentFloatComparison CreateError(CltPmbusCommand cmd1, CltPmbusCommand cmd2, float percentOfCmd2, FloatComparisonBase comparison, MessageDelegate summary, MessageDelegate message)
        {
            return Create(eDesignRuleType.Error, cmd1, cmd2, percentOfCmd2, comparison, summary, message);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static CommandPercentFloatComparison CreatePerformanceWarning(CltPmbusCommand cmd1, CltPmbusCommand cmd2, float percentOfCmd2, FloatComparisonBase comparison, string summary, string message)
        {
            return Create(eDesignRuleType.PerformanceWarning, cmd1, cmd2, percentOfCmd2, comparison, summary, message);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static CommandPercentFloatComparison CreatePerformanceWarning(CltPmbusCommand cmd1, CltPmbusCommand cmd2, float percentOfCmd2, FloatComparisonBase comparison,  MessageDelegate summary, MessageDelegate message)
        {
            return Create(eDesignRuleType.PerformanceWarning, cmd1, cmd2, percentOfCmd2, comparison, summary, message);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static CommandPercentFloatComparison Create(eDesignRuleType type, CltPmbusCommand cmd1, CltPmbusCommand cmd2, float percentOfCmd2, FloatComparisonBase comparison, string summary, string message)
        {
            return new CommandPercentFloatComparison(type, cmd1, cmd2, percentOfCmd2, comparison, summary, message);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static CommandPercentFloatComparison Create(eDesignRuleType type, CltPmbusCommand cmd1, CltPmbusCommand cmd2, float percentOfCmd2, FloatComparisonBase comparison, MessageDelegate summary, MessageDelegate message)
        {
            return new CommandPercentFloatComparison(type, cmd1, cmd2, percentOfCmd2, comparison, summary, message);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool IsGood(PagePropertyBag bag, ref DRCResult result)
        {
            bool isGood = true;

            // Same guards as the base IsGood: an absent field passes, and a Global pair is checked
            // only on page 0.
            if (bag.HasFieldValue(_cmd1.Name) == false || bag.HasFieldValue(_cmd2.Name) == false)
            {
                return true;
            }

            if (_cmd1.Global == true && _cmd2.Global == true && bag.PageRef.PageNum != 0)
                return true;

            if (bag.HasFieldValue(_cmd1.Name) && bag.HasFieldValue(_cmd2.Name))
            {
                FieldValuePair fv1 = bag.GetFieldValue(_cmd1.Name);
                FieldValuePair fv2 = bag.GetFieldValue(_cmd2.Name);

                // The only difference from the base check is that the percentage is passed as the
                // third argument.
                isGood = _comparison.Compare(fv1, fv2, _percentOfCmd2);
                if (isGood == false)
                {
                    // The message shows the raw float values of both fields, not cmd2 scaled by
                    // the percentage.
                    result = new DRCResult(bag, _ruleType, formatTwoCommandMessage(_getSummary(bag), fv1.FloatVal, fv2.FloatVal), formatTwoCommandMessage(_getMessage(bag), fv1.FloatVal, fv2.FloatVal));
                }
            }

            return isGood;
        }

    }
}
