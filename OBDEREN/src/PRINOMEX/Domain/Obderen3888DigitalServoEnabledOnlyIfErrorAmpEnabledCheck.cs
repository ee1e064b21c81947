/*
 * Raises an error on chips derived from 3888 when MFR_PWM_MODE has ENABLE_SERVO and SLAVE_PHASE
 * both set. A page without that field, or any other chip, passes.
 */
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;
using Linear.Common.Interfaces;

namespace PRINOMEX.Domain
{
    public class Obderen3888DigitalServoEnabledOnlyIfErrorAmpEnabledCheck : PagedDesignRuleBase
    {
        #region constructors

        protected Obderen3888DigitalServoEnabledOnlyIfErrorAmpEnabledCheck()
            : base(eDesignRuleType.Error)
        {
        }

        public static DesignRuleCheckBase CreateError()
        {
            return new Obderen3888DigitalServoEnabledOnlyIfErrorAmpEnabledCheck();
        }

        #endregion constructors

        #region methods

        //***********************************
        public override bool IsGood(PagePropertyBag bag, ref DRCResult result)
        {
            bool good = true;

            if (bag.ChipInfo.IsDerivedFrom3888 && bag.HasFieldValue(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3888.Command))
            {
                // The field is looked up twice, once for each flag. It fails only when both flags
                // are true. For example, servo on with slave phase off still passes.
                if (bag.GetFieldValue(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3888.Command).CurrentValue.PwmModeObderen3888Value.ENABLE_SERVO
                    == true &&
                    bag.GetFieldValue(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3888.Command).CurrentValue.PwmModeObderen3888Value.SLAVE_PHASE == true)
                {
                    good = false;
                }
            }

            // Unlike some other rules, this one writes the result only on failure, so a passing
            // page leaves the caller's result as it was.
            if (!good)
                result = new DRCResult(bag, _ruleType,
                    DRCStrings.Str_DRC_DigitalServoNotAvailable,
                    DRCStrings.Str_DRC_DigitalServoNotAvailable);

            return good;
        }

        #endregion methods
    }
}
