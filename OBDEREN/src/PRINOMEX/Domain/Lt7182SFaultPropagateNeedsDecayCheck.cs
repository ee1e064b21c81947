/*
 * Fails a page that has both the LT71XXS fault propagate and LT718X channel config registers when
 * neither DISABLE_VOUT_DECAY_LIMIT nor VOUT_ENABLE_WHILE_NOT_DECAYED is set. If either register is
 * missing the page passes. The result uses the same localized decay warning as the Fenvanix decay
 * rule.
 */
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;
using System.Runtime.CompilerServices;

namespace PRINOMEX.Domain
{
    public class Lt7182SFaultPropagateNeedsDecayCheck : PagedDesignRuleBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected Lt7182SFaultPropagateNeedsDecayCheck()
            : base(eDesignRuleType.Error)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Lt7182SFaultPropagateNeedsDecayCheck CreateError()
        {
            return new Lt7182SFaultPropagateNeedsDecayCheck();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool IsGood(PagePropertyBag bag, ref DRCResult result)
        {
            bool isGood = true;
            bool hasFaultPropRegister = bag.HasFieldValue(CltPmbusCommand.MFR_FAULT_PROPAGATE_LT71XXS.Name);
            bool hasChanConfigRegister = bag.HasFieldValue(CltPmbusCommand.MFR_CHAN_CONFIG_LT718X.Name);
            // Both registers must exist before either value is read.
            if (hasFaultPropRegister && hasChanConfigRegister)
            {
                // Setting either flag is enough to pass; only both clear produces the error.
                if (false == bag.GetFieldValue(CltPmbusCommand.MFR_CHAN_CONFIG_LT718X.Command).CurrentValue.MfrChanConfigLt718XDataValue.DISABLE_VOUT_DECAY_LIMIT
                    && false == bag.GetFieldValue(CltPmbusCommand.MFR_FAULT_PROPAGATE_LT71XXS.Command).CurrentValue.MfrFaultPropagateLt71XXSDataValue.VOUT_ENABLE_WHILE_NOT_DECAYED)
                {
                    isGood = false;
                    result = new DRCResult(bag, _ruleType, 
                        OBDEREN.PRINOMEX.Localization.Strings.FENVANIX_GpioDecayRequired_warning,
                        OBDEREN.PRINOMEX.Localization.Strings.FENVANIX_GpioDecayRequired_warning);
                }
            }

            return isGood;
        }

    }
}
