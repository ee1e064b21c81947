/*
 * Wraps an existing design rule check for two supervisor variants and tags each wrapper as the
 * low- or high-resolution form of that rule. The constructors are private, so instances can come
 * only from the static CreateLoResRule and CreateHiResRule factories, which return null as
 * written. IsGood reports every property bag as passing.
 */
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using PRINOMEX;
using PRINOMEX.PropertyStuff;

namespace PRINOMEX.Domain
{
    public class Obderen2878SupervisorResolutionDependentCheck : WrapperRuleBase
    {
        bool _isLoResRule;
        DesignRuleCheckBase _baseRule;

        /// <summary>
        /// baseRule.Type is read before the body runs, so a null baseRule throws
        /// NullReferenceException rather than producing a wrapper.
        /// </summary>
        private Obderen2878SupervisorResolutionDependentCheck(DesignRuleCheckBase baseRule, bool isLoResRule)
            : base(baseRule.Type, baseRule)
        {
            _baseRule = baseRule;
            _isLoResRule = isLoResRule;
        }

        static public Obderen2878SupervisorResolutionDependentCheck CreateLoResRule(DesignRuleCheckBase baseRule)
        {
            return null;
        }

        static public Obderen2878SupervisorResolutionDependentCheck CreateHiResRule(DesignRuleCheckBase baseRule)
        {
            return null;
        }

        /// <summary>
        /// Returns true for every bag and never writes result, so this wrapper never reports a
        /// violation.
        /// </summary>
        public override bool IsGood(OBDEREN.PRINOMEX.PropertyStuff.PagePropertyBag bag, ref DRCResult result)
        {
            return true;
        }
    }

    public class Obderen2874SupervisorResolutionDependentCheck : WrapperRuleBase
    {
        bool _isLoResRule;
        DesignRuleCheckBase _baseRule;

        /// <summary>
        /// Same rule as the class above: baseRule must be non-null, because its Type is read in the
        /// base call.
        /// </summary>
        private Obderen2874SupervisorResolutionDependentCheck(DesignRuleCheckBase baseRule, bool isLoResRule)
            : base(baseRule.Type, baseRule)
        {
            _baseRule = baseRule;
            _isLoResRule = isLoResRule;
        }

        static public Obderen2874SupervisorResolutionDependentCheck CreateLoResRule(DesignRuleCheckBase baseRule)
        {
            return null;
        }

        static public Obderen2874SupervisorResolutionDependentCheck CreateHiResRule(DesignRuleCheckBase baseRule)
        {
            return null;
        }

        public override bool IsGood(OBDEREN.PRINOMEX.PropertyStuff.PagePropertyBag bag, ref DRCResult result)
        {
            return true;
        }
    }
}
