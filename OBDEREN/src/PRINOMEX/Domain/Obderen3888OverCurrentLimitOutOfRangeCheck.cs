/*
 * Warns on 3888-derived chips when IOUT_OC_FAULT_LIMIT is outside the min and max allowed for the
 * configured current-sense gain. It also warns when IOUT_OC_WARN_LIMIT is above that max. The
 * bounds come from the Obderen3888Commands singleton.
 */
using Linear.Common.Interfaces;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;
using PRINOMEX.Domain.Protocols.PmBus;

namespace PRINOMEX.Domain
{
    public class Obderen3888OverCurrentLimitOutOfRangeCheck : PagedDesignRuleBase
    {
        #region constructors

        protected Obderen3888OverCurrentLimitOutOfRangeCheck()
            : base(eDesignRuleType.Warning)
        {
        }

        public static DesignRuleCheckBase CreateWarning()
        {
            return new Obderen3888OverCurrentLimitOutOfRangeCheck();
        }

        #endregion constructors

        #region methods

        //***********************************
        public override bool IsGood(PagePropertyBag bag, ref DRCResult result)
        {
            bool good = true;

            if(bag.ChipInfo.IsDerivedFrom3888) 
            {
                // Variants for which MfrIsDerivedFrom3888_9 is true read the gain from
                // MFR_IOUT_CAL_GAIN_OBDEREN3888. All others read it from IOUT_CAL_GAIN.
                var fieldName = ChipInfo.MfrIsDerivedFrom3888_9(bag.MfrType) ? CltPmbusCommand.MFR_IOUT_CAL_GAIN_OBDEREN3888.Name : CltPmbusCommand.IOUT_CAL_GAIN.Name;

                // get IOUT_CAL_GAIN
                float iOutCalGainAmps = bag.GetFieldValue(fieldName).CurrentValue.LinearFloatValue5_11;

                // Both bounds are functions of the gain alone, so a change to the gain moves the
                // allowed window.
                float minIoutOcFaultLimit = Obderen3888Commands.Instance.GetMinIoutOcFaultLimit(iOutCalGainAmps);
                float maxIoutOcFaultLimit = Obderen3888Commands.Instance.GetMaxIoutOcFaultLimit(iOutCalGainAmps);

                // get OC_FAULT_LIMIT
                float actualLimitAmps = bag.GetFieldValue(CltPmbusCommand.IOUT_OC_FAULT_LIMIT.Name).CurrentValue.LinearFloatValue5_11;
                // get OC_WARN_LIMIT
                float warnLimitAmps = bag.GetFieldValue(CltPmbusCommand.IOUT_OC_WARN_LIMIT.Name).CurrentValue.LinearFloatValue5_11;

                // The fault limit must sit inside both bounds. The warn limit is checked only
                // against the max, and only when the fault limit has passed, so at most one
                // message is reported.
                if (actualLimitAmps < minIoutOcFaultLimit || actualLimitAmps > maxIoutOcFaultLimit)
                {
                    // The message gets the fault limit, min, max and gain, in that order.
                    string err = string.Format(DRCStrings.Str_3888_OCFaultLimitOutOfRange, actualLimitAmps, minIoutOcFaultLimit, maxIoutOcFaultLimit, iOutCalGainAmps);
                    result = new DRCResult(bag, _ruleType,
                        err,
                        err);
                    good = false;
                }
                else if (warnLimitAmps > maxIoutOcFaultLimit)
                {
                    // The message gets the warn limit, max and gain. The min is not included.
                    string err = string.Format(DRCStrings.Str_3888_OCWarnLimitOutOfRange, warnLimitAmps, maxIoutOcFaultLimit, iOutCalGainAmps);
                    result = new DRCResult(bag, _ruleType,
                        err,
                        err);
                    good = false;
                }   
            }

            return good;
        }

        #endregion methods
    }
}
