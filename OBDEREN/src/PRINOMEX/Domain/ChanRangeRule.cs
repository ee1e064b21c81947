/*
 * Wraps another design rule so that it runs only on pages whose number falls within a channel
 * range, and lets every other page pass. Create builds the wrapper. IsGood reads the page number
 * from the bag, compares it with the stored bounds, and only then hands the bag and result to the
 * wrapped rule.
 */
using System.Runtime.CompilerServices;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace PRINOMEX.Domain
{
    public partial class ChanRangeRule : PagedDesignRuleBase
    {
        private DesignRuleCheckBase _baseRule;
        /// <summary>
        /// If minChan is greater than maxChan, every page number fails one of the two bounds tests,
        /// so every page passes.
        /// </summary>
        private int _minChan;
        private int _maxChan;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ChanRangeRule(int minChan, int maxChan, DesignRuleCheckBase baseRule)
            : base(baseRule.Type)
        {
            _minChan = minChan;
            _maxChan = maxChan;
            _baseRule = baseRule;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ChanRangeRule Create(int minChan, int maxChan, DesignRuleCheckBase baseRule) 
        {
            return new ChanRangeRule(minChan, maxChan, baseRule);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool IsGood(PagePropertyBag bag, ref DRCResult result) 
        {
            // The bounds are inclusive. For example, a range of 1..3 runs the wrapped rule on
            // pages 1, 2 and 3 only; every other page passes.
            int num = bag.PageRef.PageNum;
            if (num < _minChan || num > _maxChan)
                return true;
            return _baseRule.IsGood(bag, ref result);
        }
    }
}
