using System.Runtime.CompilerServices;

namespace PRINOMEX.Domain
{
    public partial class ChanRangeRule
    {
        /// <summary>
        /// The constructor Create calls: the rule takes the wrapped rule's type, and the wrapped
        /// rule runs only on pages minChan..maxChan.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ChanRangeRule(int minChan, int maxChan, DesignRuleCheckBase baseRule)
            : base(baseRule.Type)
        {
            _minChan = minChan;
            _maxChan = maxChan;
            _baseRule = baseRule;
        }
    }
}
