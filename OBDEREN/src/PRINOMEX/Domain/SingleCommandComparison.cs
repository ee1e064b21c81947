using System;
using Linear.Common.Interfaces;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace PRINOMEX.Domain
{
    /// <summary>
    /// Used to compare a command read from a device against a target.
    /// </summary>
    public class SingleCommandComparison : SingleCommandRuleBase
    {
        /// <summary>
        /// the first PmBus command to compare
        /// </summary>
        private CltPmbusCommand _cmd1;
        /// <summary>
        /// Never assigned or read in this class; only _cmd1 takes part in the comparison.
        /// </summary>
        private CltPmbusCommand _cmd2;
        /// <summary>
        /// defines the comparison (<,<=,==,...)
        /// </summary>
        private FloatComparisonBase _comparison;
        /// <summary>
        /// Delegate which returns a float from contextual data
        /// </summary>
        /// <param name="fvp"></param>
        /// <returns></returns>
        public delegate float GetFloatDelegate(FieldValuePair fvp);
        /// <summary>
        /// Called once per evaluation with the field read from the device, so a limit can depend on
        /// that field rather than being fixed when the rule is built.
        /// </summary>
        private GetFloatDelegate _getFloatDelegate;
        /// <summary>
        /// constant used for comparison
        /// </summary>
        private FloatConstant _floatConstant;

        /// <summary>
        /// protected constructor to enforce use of the create methods to build
        /// </summary>
        /// <param name="ruleType"></param>
        /// <param name="cmd1"></param>
        /// <param name="comparison"></param>
        /// <param name="limit"></param>
        /// <param name="summary"></param>
        /// <param name="message"></param>
        protected SingleCommandComparison(eDesignRuleType ruleType, CltPmbusCommand cmd1, FloatComparisonBase comparison, GetFloatDelegate limit, MessageDelegate summary, MessageDelegate message)
            : base(ruleType, cmd1, summary, message)
        {
            // The base constructor also receives cmd1, but this class keeps its own reference for
            // IsGood. _cmd2 and _floatConstant are left unset by this constructor.
            _cmd1 = cmd1;
            // The comparison is applied as actual against limit, so the rule passes when Compare
            // returns true and fails otherwise.
            _comparison = comparison;
            // The delegate is kept rather than its result, so the limit is recomputed for every
            // page that is checked.
            _getFloatDelegate = limit;
        }

        /// <summary>
        /// Create a warning with a constant limit value
        /// </summary>
        /// <param name="cmd1"></param>
        /// <param name="comparison"></param>
        /// <param name="constant"></param>
        /// <param name="summary"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        public static SingleCommandComparison CreateWarning(CltPmbusCommand cmd1, FloatComparisonBase comparison, float constant, string summary, string message)
        {
            // The constant is captured by the lambda and ignores the field value, so every page is
            // compared against the same limit. The summary and message lambdas also ignore the bag
            // and return fixed text, which is still run through string.Format later.
            return Create(eDesignRuleType.Warning, cmd1, comparison,
                (FieldValuePair x) => { return constant; },
                (PagePropertyBag x) => { return summary; },
                (PagePropertyBag x) => { return message; });
        }

        /// <summary>
        /// create a warning with a delegate limit value
        /// </summary>
        /// <param name="cmd1"></param>
        /// <param name="comparison"></param>
        /// <param name="limit"></param>
        /// <param name="summary"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        public static SingleCommandComparison CreateWarning(CltPmbusCommand cmd1, FloatComparisonBase comparison, GetFloatDelegate limit, string summary, string message)
        {
            // Only the limit is computed at run time here; summary and message are fixed strings
            // wrapped so they fit the MessageDelegate shape the base class expects.
            return Create(eDesignRuleType.Warning, cmd1, comparison, limit,
                                    (PagePropertyBag x) => { return summary; },
                                    (PagePropertyBag x) => { return message; });
        }

        /// <summary>
        /// create a performrance warning with a constant limit value
        /// </summary>
        /// <param name="cmd1"></param>
        /// <param name="comparison"></param>
        /// <param name="constant"></param>
        /// <param name="summary"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        public static SingleCommandComparison CreatePerformanceWarning(CltPmbusCommand cmd1, FloatComparisonBase comparison, float constant, string summary, string message)
        {
            // Same as the constant warning overload, differing only in rule severity.
            return Create(eDesignRuleType.PerformanceWarning, cmd1, comparison,
                                    (FieldValuePair x) => { return constant; },
                                    (PagePropertyBag x) => { return summary; },
                                    (PagePropertyBag x) => { return message; });
        }

        /// <summary>
        /// create a performance warning with a delegate limit value
        /// </summary>
        /// <param name="cmd1"></param>
        /// <param name="comparison"></param>
        /// <param name="limit"></param>
        /// <param name="summary"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        public static SingleCommandComparison CreatePerformanceWarning(CltPmbusCommand cmd1, FloatComparisonBase comparison, GetFloatDelegate limit, string summary, string message)
        {
            // Same as the delegate warning overload, differing only in rule severity.
            return Create(eDesignRuleType.PerformanceWarning, cmd1, comparison, limit,
                                    (PagePropertyBag x) => { return summary; },
                                    (PagePropertyBag x) => { return message; });
        }
        /// <summary>
        /// create an error with a constant limit value
        /// </summary>
        /// <param name="cmd1"></param>
        /// <param name="comparison"></param>
        /// <param name="constant"></param>
        /// <param name="summary"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        public static SingleCommandComparison CreateError(CltPmbusCommand cmd1, FloatComparisonBase comparison, float constant, string summary, string message)
        {
            // Same as the constant warning overload, differing only in rule severity.
            return Create(eDesignRuleType.Error, cmd1, comparison,
                                    (FieldValuePair x) => { return constant; },
                                    (PagePropertyBag x) => { return summary; },
                                    (PagePropertyBag x) => { return message; });
        }

        /// <summary>
        /// create an error with a delegate limit value
        /// </summary>
        /// <param name="cmd1"></param>
        /// <param name="comparison"></param>
        /// <param name="limit"></param>
        /// <param name="summary"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        public static SingleCommandComparison CreateError(CltPmbusCommand cmd1, FloatComparisonBase comparison, GetFloatDelegate limit, string summary, string message)
        {
            // Same as the delegate warning overload, differing only in rule severity.
            return Create(eDesignRuleType.Error, cmd1, comparison, limit,
                                    (PagePropertyBag x) => { return summary; },
                                    (PagePropertyBag x) => { return message; });
        }

        /// <summary>
        /// create a warning with constant limit and caller computed delegates to generate the summary and message
        /// </summary>
        /// <param name="cmd1"></param>
        /// <param name="comparison"></param>
        /// <param name="constant"></param>
        /// <param name="summary"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        public static SingleCommandComparison CreateWarning(CltPmbusCommand cmd1, FloatComparisonBase comparison, float constant, MessageDelegate summary, MessageDelegate message)
        {
            // Summary and message are produced from the bag at failure time, so they can include
            // page-specific values; they are still passed through the actual/limit formatting
            // afterwards.
            return Create(eDesignRuleType.Warning, cmd1, comparison, (FieldValuePair x) => { return constant; }, summary, message);
        }
        /// <summary>
        /// create a warning with a limit and caller computed delegates to generate the summary and message
        /// </summary>
        /// <param name="cmd1"></param>
        /// <param name="comparison"></param>
        /// <param name="limit"></param>
        /// <param name="summary"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        public static SingleCommandComparison CreateWarning(CltPmbusCommand cmd1, FloatComparisonBase comparison, GetFloatDelegate limit, MessageDelegate summary, MessageDelegate message)
        {
            // Passes all delegates through unchanged; the caller owns how the limit and texts are
            // derived.
            return Create(eDesignRuleType.Warning, cmd1, comparison, limit, summary, message);
        }

        /// <summary>
        /// create a performance warning with a constant limit and caller computed delegates to generate the summary and message
        /// </summary>
        /// <param name="cmd1"></param>
        /// <param name="comparison"></param>
        /// <param name="constant"></param>
        /// <param name="summary"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        public static SingleCommandComparison CreatePerformanceWarning(CltPmbusCommand cmd1, FloatComparisonBase comparison, float constant, MessageDelegate summary, MessageDelegate message)
        {
            // Constant limit with caller-supplied text delegates, at performance warning severity.
            return Create(eDesignRuleType.PerformanceWarning, cmd1, comparison, (FieldValuePair x) => { return constant; }, summary, message);
        }

        /// <summary>
        /// create a performance warning with a limit and caller computed delegates to generate the summary and message
        /// </summary>
        /// <param name="cmd1"></param>
        /// <param name="comparison"></param>
        /// <param name="limit"></param>
        /// <param name="summary"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        public static SingleCommandComparison CreatePerformanceWarning(CltPmbusCommand cmd1, FloatComparisonBase comparison, GetFloatDelegate limit, MessageDelegate summary, MessageDelegate message)
        {
            // Every argument is passed straight through at performance warning severity.
            return Create(eDesignRuleType.PerformanceWarning, cmd1, comparison, limit, summary, message);
        }

        /// <summary>
        /// create an error with a constant limit and caller computed delegates to generate the summary and message
        /// </summary>
        /// <param name="cmd1"></param>
        /// <param name="comparison"></param>
        /// <param name="constant"></param>
        /// <param name="summary"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        public static SingleCommandComparison CreateError(CltPmbusCommand cmd1, FloatComparisonBase comparison, float constant, MessageDelegate summary, MessageDelegate message)
        {
            // Constant limit with caller-supplied text delegates, at error severity.
            return Create(eDesignRuleType.Error, cmd1, comparison, (FieldValuePair x) => { return constant; }, summary, message);
        }

        /// <summary>
        /// create an error with a limit and caller computed delegates to generate the summary and message
        /// </summary>
        /// <param name="cmd1"></param>
        /// <param name="comparison"></param>
        /// <param name="limit"></param>
        /// <param name="summary"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        public static SingleCommandComparison CreateError(CltPmbusCommand cmd1, FloatComparisonBase comparison, GetFloatDelegate limit, MessageDelegate summary, MessageDelegate message)
        {
            // Every argument is passed straight through at error severity.
            return Create(eDesignRuleType.Error, cmd1, comparison, limit, summary, message);
        }

        /// <summary>
        /// Create a rule for the type specified
        /// </summary>
        /// <param name="type"></param>
        /// <param name="cmd1"></param>
        /// <param name="comparison"></param>
        /// <param name="limit"></param>
        /// <param name="summary"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        public static SingleCommandComparison Create(eDesignRuleType type, CltPmbusCommand cmd1, FloatComparisonBase comparison, GetFloatDelegate limit, MessageDelegate summary, MessageDelegate message)
        {
            // Every overload above funnels here, so this is the single place where the protected
            // constructor is reached.
            return new SingleCommandComparison(type, cmd1, comparison, limit, summary, message);
        }

        /// <summary>
        /// Returns true when the value meets the limit or the rule does not apply. result is
        /// written only on failure, so on success the caller's value is left as it was.
        /// </summary>
        public override bool IsGood(PagePropertyBag bag, ref DRCResult result)
        {
            // if the device under test does not have the required values then we can't even test the rule.
            if (!bag.HasFieldValue(_cmd1.Name))
            {
                // A missing command counts as a pass, not a failure, so devices that do not
                // support the command raise no result.
                return true;
            }

            // handle the fact that commands such as iout cal gain exist for each page but should only be evaluated once
            // for all device types. By skipping any page (read back from to the device) and not using page 0
            // we avoid accidental testing for that command
            if (_cmd1.Global)
            {
                // Global commands are checked only on page 0, so a value that repeats on every
                // page is reported once rather than once per page.
                if (bag.PageRef.PageNum != 0)
                {
                    // Other pages pass without reading the value.
                    return true;
                }
            }

            // Read only after the presence check above, which guarantees the field exists.
            var fvp = bag.GetFieldValue(_cmd1.Name);
            // The limit is wrapped as a FloatConstant so that it goes through the same Compare
            // signature as a field value.
            FloatConstant constant = new FloatConstant(_getFloatDelegate(fvp));
            // The argument order matters: the field value comes first and the limit second, and
            // the comparison operator is read in that direction.
            var rc = _comparison.Compare(fvp, constant);
            if (!rc)
            {
                // The summary format receives the actual value as {0} and the limit as {1}. For
                // example, "{0} < {1}" with 2.5 and 3 gives "2.5 < 3". A format holding an index
                // above {1} makes string.Format throw.
                string summary = formatActualLimitMessage(_getSummary(bag), fvp.FloatVal, constant.FloatVal);
                // The message is formatted with the same two values as the summary.
                string message = formatActualLimitMessage(_getMessage(bag), fvp.FloatVal, constant.FloatVal);

                // The result is built from the bag so it is tied to the page that failed.
                result = new DRCResult(bag, _ruleType, summary, message);
            }
            // rc is the raw comparison outcome; the early-return paths above always report true.
            return rc;
        }
    }
}
