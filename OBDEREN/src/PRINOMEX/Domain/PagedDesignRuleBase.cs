/*
 * Base for design rules applied per page. PagedRule is fixed to true, and the constructor only
 * forwards the rule type to DesignRuleCheckBase.
 */
using System.Runtime.CompilerServices;

namespace PRINOMEX.Domain
{
    public abstract class PagedDesignRuleBase : DesignRuleCheckBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected PagedDesignRuleBase(eDesignRuleType type)
            : base(type)
        {
        }

        public override bool PagedRule
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }
    }
}
