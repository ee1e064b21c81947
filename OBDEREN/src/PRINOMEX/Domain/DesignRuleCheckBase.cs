/*
 * Defines the common shape of a design rule. Each rule has a rule type fixed at construction and
 * says whether it applies per page. It judges a page's property bag through IsGood, which may hand
 * back a DRCResult through its ref parameter when the page fails.
 */
using System.Runtime.CompilerServices;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace PRINOMEX.Domain
{
    public abstract class DesignRuleCheckBase
    {
        public delegate string MessageDelegate(PagePropertyBag bag);

        protected eDesignRuleType _ruleType;

        public abstract bool PagedRule { get; }

        public abstract bool IsGood(PagePropertyBag bag, ref DRCResult result);

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected DesignRuleCheckBase(eDesignRuleType ruleType)
        {
            _ruleType = ruleType;
        }

        public eDesignRuleType Type
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _ruleType; }
        }
    }
}
