/*
 * Warns when IOUT_OC_FAULT_LIMIT on a Fenvanix chip with discrete current-limit choices falls
 * below the smallest or above the largest choice. The range comes from FenvanixILimitInfo for the
 * same bag. Pages without the field, chips without discrete choices, and other chip types pass
 * early.
 */
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace PRINOMEX.Domain
{
    public class Obderen388xOverCurrentLimitOutOfRangeCheck : PagedDesignRuleBase
    {
        #region member variables
        CltPmbusCommand _cmd;

        #endregion

        #region constructors

        //***********************************
        protected Obderen388xOverCurrentLimitOutOfRangeCheck()
            : base(eDesignRuleType.Warning)
        {
        }

        public static DesignRuleCheckBase CreateWarning()
        {
            return new Obderen388xOverCurrentLimitOutOfRangeCheck();
        }

        #endregion constructors

        #region methods

        //***********************************
        public override bool IsGood(PagePropertyBag bag, ref DRCResult result)
        {
            bool good = true;

            // Check if active command not present
            if (!bag.HasFieldValue(CltPmbusCommand.IOUT_OC_FAULT_LIMIT.Name))
            {
                return true;
            }

            // Only chips with discrete current limit choices
            if (!bag.ChipInfo.HasDiscreteILimitChoices)
            {
                return true;
            }

            // For 388x
            if (bag.ChipInfo.MfrType != Linear.Common.Interfaces.eMfrType.Fenvanix)
            {
                return true;
            }

            FenvanixILimitInfo.GetILimitChoiceList(bag);

            // The min and max are taken from the discrete choices, so any value between them
            // passes even if it is not itself one of the choices.
            float min = FenvanixILimitInfo.MinChoice(bag);
            float max = FenvanixILimitInfo.MaxChoice(bag);

            float ocAmp = bag.GetFieldValue(CltPmbusCommand.IOUT_OC_FAULT_LIMIT.Name).FloatVal;

            // Below the minimum, the message reports the minimum. Above the maximum, the same
            // message format reports the maximum. For example, choices 10..40 with a limit of 45
            // report 45 and 40.
            if (ocAmp < min)
            {
                string err = string.Format(DRCStrings.Str_DRCWarning_ILimSettingOutOfRange, ocAmp, min);
                result = new DRCResult(bag, _ruleType,
                    err,
                    err);
                good = false;
            }
            else if (ocAmp > max)
            {
                string err =  string.Format(DRCStrings.Str_DRCWarning_ILimSettingOutOfRange, ocAmp, max);
                result = new DRCResult(bag, _ruleType,
                    err,
                    err);
                good = false;
            }

            return good;
        }
        #endregion
    }
}
