using System.Runtime.CompilerServices;

namespace PRINOMEX.Domain
{
    public partial class ChanSetRule
    {
        /// <summary>
        /// The constructor Create calls: the rule takes the wrapped rule's type, and the wrapped
        /// rule runs only on the pages listed in applyRuleToChans.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ChanSetRule(int[] applyRuleToChans, DesignRuleCheckBase baseRule)
            : base(baseRule.Type)
        {
            _applyRuleToChans = applyRuleToChans;
            _baseRule = baseRule;
        }
    }
}
