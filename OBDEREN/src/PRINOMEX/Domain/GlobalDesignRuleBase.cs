/*
 * Base for design rules that are not applied per page. PagedRule is fixed to false, and the
 * constructor only passes the rule type on to DesignRuleCheckBase.
 */
using System.Runtime.CompilerServices;

namespace PRINOMEX.Domain
{
    public abstract class GlobalDesignRuleBase : DesignRuleCheckBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected GlobalDesignRuleBase(eDesignRuleType type)
            : base(type)
        {
        }

        public override bool PagedRule
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return false; }
        }
    }
}
