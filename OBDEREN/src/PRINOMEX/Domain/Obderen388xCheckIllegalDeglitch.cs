/*
 * Raises an error when a fault response sets a nonzero delay while its action is not the one that
 * may carry a delay. The fault-response command to inspect is fixed when the rule is created. A
 * page without that field passes.
 */
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace PRINOMEX.Domain
{
    public class Obderen388xCheckIllegalDeglitch : PagedDesignRuleBase
    {
        /// <summary>
        /// The command is set once through CreateError and is used for both the field lookup and
        /// the OC/UC comparison.
        /// </summary>
        CltPmbusCommand _faultResponse;
        protected Obderen388xCheckIllegalDeglitch(CltPmbusCommand fr)
            : base(eDesignRuleType.Error)
        {
            _faultResponse = fr;
        }

        public static DesignRuleCheckBase CreateError(CltPmbusCommand fr)
        {
            return new Obderen388xCheckIllegalDeglitch(fr);
        }

        //***********************************
        public override bool IsGood(PagePropertyBag bag, ref DRCResult result)
        {
            // Check if in normal page not present
            if (!bag.HasFieldValue(_faultResponse.Name))
            {
                return true;
            }

            CltFaultResponseBase fResponse = bag.GetFieldValue(_faultResponse.Name).CurrentValue.FaultResponseData;

            // Check deglitched or immediate off action.
            bool bad = fResponse.action == eFaultShutdownAction.Deglitched_Off;
            // For IOUT_OC and IOUT_UC responses, Immediate_Off replaces Deglitched_Off as the
            // action allowed to have a delay.
            if (_faultResponse.Equals(CltPmbusCommand.IOUT_OC_FAULT_RESPONSE) || _faultResponse.Equals(CltPmbusCommand.IOUT_UC_FAULT_RESPONSE))
            {
                bad = fResponse.action == eFaultShutdownAction.Immediate_Off;
            }

            // ...a delay is set while the action is not the one above
            bad = !bad && fResponse.delay_count != 0;

            // The result is written even when the check passes.
            result = new DRCResult(bag, _ruleType,
                DRCStrings.Str_DRCError_BadFaultResponse,
                DRCStrings.Str_DRCError_BadFaultResponse);

            return !bad;
        }
    }
}
