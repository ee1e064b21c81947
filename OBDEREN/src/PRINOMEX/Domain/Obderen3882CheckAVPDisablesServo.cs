/*
 * Warns when a page sets a nonzero MFR_VOUT_AVP while the bag reports the servo as enabled. A page
 * without the AVP field passes at once.
 */
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace PRINOMEX.Domain
{
    public class Obderen3882CheckAVPDisablesServo : PagedDesignRuleBase
    {
        protected Obderen3882CheckAVPDisablesServo()
            : base(eDesignRuleType.Warning)
        {
        }

        public static DesignRuleCheckBase CreateWarning()
        {
            return new Obderen3882CheckAVPDisablesServo();
        }

        public override bool IsGood(PagePropertyBag bag, ref DRCResult result)
        {
            // Check if AVP not present
            if (!bag.HasFieldValue(CltPmbusCommand.MFR_VOUT_AVP.Name))
            {
                return true;
            }

            bool servoEnabled = bag.ServoEnabled;
            float avp = bag.GetFieldValue(CltPmbusCommand.MFR_VOUT_AVP.Name).FloatVal;

            result = new DRCResult(bag, _ruleType,
                DRCStrings.Str_DRCWarning_AVPDisablesServo,
                DRCStrings.Str_DRCWarning_AVPDisablesServo);

            // Only the pair servo enabled and AVP nonzero fails. For example, servo on with AVP
            // 0.5 gives false, and servo off with any AVP gives true.
            return !(servoEnabled && (avp != 0.0f)); // servo enabled, AVP set -> false: DRC warning
        }
    }
}
