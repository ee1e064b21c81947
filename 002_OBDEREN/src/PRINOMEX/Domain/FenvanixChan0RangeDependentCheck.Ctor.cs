
namespace PRINOMEX.Domain
{
    public partial class FenvanixChan0RangeDependentCheck
    {
        /// <summary>
        /// The constructor CreateLoRange and CreateHiRange call: the wrapper takes the wrapped
        /// rule's type, and loRangeRule picks the range in which the wrapped rule runs.
        /// </summary>
        private FenvanixChan0RangeDependentCheck(DesignRuleCheckBase baseRule, bool loRangeRule)
            : base(baseRule.Type, baseRule)
        {
            _baseRule = baseRule;
            _loRangeRule = loRangeRule;
        }
    }
}
