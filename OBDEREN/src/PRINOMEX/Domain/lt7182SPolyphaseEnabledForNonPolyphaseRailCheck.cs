/*
 * Raises an error on LT718x chips whose channel belongs to no multiphase rail but has
 * POLYPHASE_FOLLOWER_ENABLE set in MFR_CHAN_CONFIG_LT718X. Pages of other chips pass, as do
 * channels found in a rail and pages without that field. The project config state is taken from
 * the object factory on each call.
 */
using System.Windows.Forms;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace PRINOMEX.Domain
{
    public class Lt7182SPolyphaseEnabledForNonPolyphaseRailCheck : PagedDesignRuleBase
    {
        protected Lt7182SPolyphaseEnabledForNonPolyphaseRailCheck() : base(eDesignRuleType.Error)
        {
        }

        public static DesignRuleCheckBase CreateError()
        {
            return new Lt7182SPolyphaseEnabledForNonPolyphaseRailCheck();
        }

        public override bool IsGood(PagePropertyBag bag, ref DRCResult result)
        {
            bool isGood = true;

            if (bag.ChipInfo.IsLT718x)
            {
                IProjectConfigState state = Linear.Common.ObjectFactory.GetInstance<IProjectConfigState>();
                // Rail members return true at once and leave result untouched.
                if ((state.MultiphaseConfigState != null) && (state.MultiphaseConfigState.GetRailForChan(bag.PageRef) != null))
                {
                    return true;
                }

                //If we're here we aren't a polyphase rail, so if we are polyphase follower enabled throw error
                CltMfrChanConfigLt718xDataValue chanConfig;
                // Without this field, isGood stays true and nothing is reported.
                if (bag.HasFieldValue(CltPmbusCommand.MFR_CHAN_CONFIG_LT718X.Command))
                {
                    chanConfig = bag.GetFieldValue((int)CltPmbusCommand.MFR_CHAN_CONFIG_LT718X.Command).CurrentValue.MfrChanConfigLt718XDataValue;
                    isGood = !chanConfig.POLYPHASE_FOLLOWER_ENABLE;
                }
            }

            // isGood can only be false in the LT718x branch, so result is set only for those
            // chips.
            if (!isGood)
            {
                result = new DRCResult(bag, _ruleType, "Poly has been Enabled for this rail, but this rail is not parallel.",
                    "Poly has been Enabled for this rail, but this rail is not parallel.");
            }

            return isGood;
        }
    }
}
