/*
 * Wraps another design rule so that it runs only on pages whose number appears in a list of
 * channels, and lets all other pages pass. Create stores the list and the wrapped rule. IsGood
 * asks chanInSet whether the page number is listed before handing the bag and result to the
 * wrapped rule.
 */
using System.Runtime.CompilerServices;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace PRINOMEX.Domain
{
    public partial class ChanSetRule : PagedDesignRuleBase
    {
        private DesignRuleCheckBase _baseRule;
        /// <summary>
        /// Only the array reference is kept, so later changes to the array's contents change which
        /// pages are checked.
        /// </summary>
        private int[] _applyRuleToChans;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ChanSetRule(int[] applyRuleToChans, DesignRuleCheckBase baseRule)
            : base(baseRule.Type)
        {
            _applyRuleToChans = applyRuleToChans;
            _baseRule = baseRule;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ChanSetRule Create(int[] applyRuleToChans, DesignRuleCheckBase baseRule)
        {
            return new ChanSetRule(applyRuleToChans, baseRule);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool IsGood(PagePropertyBag bag, ref DRCResult result)
        {
            // Pages outside the listed channels pass without running the wrapped rule.
            if (!chanInSet(bag.PageRef.PageNum))
                return true;
            return _baseRule.IsGood(bag, ref result);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool chanInSet(int num)
        {
            // An empty channel list means the wrapped rule never runs.
            for (int i = 0; i < _applyRuleToChans.Length; i++)
                if (_applyRuleToChans[i] == num)
                    return true;
            return false;
        }
    }
}
