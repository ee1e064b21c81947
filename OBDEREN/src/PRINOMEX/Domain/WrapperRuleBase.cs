/*
 * Base for rules that decorate another rule: it keeps the wrapped rule and reports that rule's
 * PagedRule, so a wrapper is paged exactly when the rule inside it is.
 */
using System.Runtime.CompilerServices;

namespace PRINOMEX.Domain
{
    public abstract class WrapperRuleBase : DesignRuleCheckBase
    {
        private DesignRuleCheckBase _baseRule;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected WrapperRuleBase(eDesignRuleType ruleType, DesignRuleCheckBase baseRule)
            : base(ruleType)
        {
            _baseRule = baseRule;
        }

        public override bool PagedRule
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _baseRule.PagedRule;
            }
        }
    }
}
