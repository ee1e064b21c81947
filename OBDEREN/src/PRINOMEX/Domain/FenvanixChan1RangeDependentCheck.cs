/*
 * Wraps a design rule so that it runs only on page 1 of a 388x device, and only when channel 1's
 * output range, read from the page 0 MFR_PWM_CONFIG_FENVANIX field, matches the wrapper's lo or hi
 * setting; otherwise the check passes.
 */
using Linear.Common;
using Linear.Common.Interfaces;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;
using PRINOMEX.PropertyStuff;

namespace PRINOMEX.Domain
{
    public partial class FenvanixChan1RangeDependentCheck : WrapperRuleBase
    {
        private readonly bool _loRangeRule; 
        private readonly DesignRuleCheckBase _baseRule;

        private FenvanixChan1RangeDependentCheck(DesignRuleCheckBase baseRule, bool loRangeRule)
            : base(baseRule.Type, baseRule)
        {
            _baseRule = baseRule;
            _loRangeRule = loRangeRule;
        }

        public static FenvanixChan1RangeDependentCheck CreateLoRange(DesignRuleCheckBase baseRule)
        {
            return new FenvanixChan1RangeDependentCheck(baseRule, true);
        }

        public static FenvanixChan1RangeDependentCheck CreateHiRange(DesignRuleCheckBase baseRule)
        {
            return new FenvanixChan1RangeDependentCheck(baseRule, false);
        }

        public override bool IsGood(PagePropertyBag bag, ref DRCResult result)
        {
            // Only page 1 is checked; the range bit lives on page 0, which is why a second bag is
            // looked up.
            if (bag.PageRef.PageNum != 1)
            {
                return true;
            }

            if (bag.ChipInfo.Is388xDevice == false)
            {
                return true;
            }

            PageRef pageref0 = new PageRef(bag.PageRef.ChipId, 0);
            PagePropertyBag bag0 = ObjectFactory.GetInstance<IPagePropertyRegistry>().GetPageBag(pageref0);

            // This is read from the Fenvanix config regardless of MfrType, so every 388x device
            // reaching this line needs that field on page 0.
            bool isLoRange = bag0.GetFieldValue(CltPmbusCommand.MFR_PWM_CONFIG_FENVANIX.Name).CurrentValue.MfrPhaseFenvanixValue.USE_CH1_VOUT_LOW_RANGE;
            if (isLoRange != _loRangeRule)
                return true;

            return _baseRule.IsGood(bag, ref result);
              
            }
        }
}
