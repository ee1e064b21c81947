/*
 * Warns on four chip types when the overcurrent fault or warn limit is above the current that
 * gives 70 on the sense input. That ceiling is worked out from IOUT_CAL_GAIN and
 * MFR_IOUT_CAL_GAIN_TC. Every other chip type passes without reading any field.
 */
using Linear.Common.Interfaces;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace PRINOMEX.Domain
{
    public class Obderen3882OverCurrentLimitOutOfRangeCheck : PagedDesignRuleBase
    {
        #region constructors

        protected Obderen3882OverCurrentLimitOutOfRangeCheck()
            : base(eDesignRuleType.Warning)
        {
        }

        public static DesignRuleCheckBase CreateWarning()
        {
            return new Obderen3882OverCurrentLimitOutOfRangeCheck();
        }

        #endregion constructors

        #region methods

        //***********************************
        public override bool IsGood(PagePropertyBag bag, ref DRCResult result)
        {
            bool good = true;

            // Only these four MfrType values are checked, and the default case leaves good as
            // true.
            switch (bag.ChipInfo.MfrType)
            {
                case eMfrType.Obderen3882:
                case eMfrType.Obderen3882_1:
                case eMfrType.Obderen3882_2:
                case eMfrType.Obderen7883:
                    // get IOUT_CAL_GAIN
                    float iOutCalGainAmps = bag.GetFieldValue(CltPmbusCommand.IOUT_CAL_GAIN.Name).CurrentValue.LinearFloatValue5_11;

                    // The TC value is decoded with the command's own direct-format coefficients,
                    // not with the Linear 5.11 format used for the other three fields.
                    float tc = bag.GetFieldValue(CltPmbusCommand.MFR_IOUT_CAL_GAIN_TC.Name).CurrentValue.GetDirectFloatVal(CltPmbusCommand.MFR_IOUT_CAL_GAIN_TC.DirectCoefs);
                    // get OC_FAULT_LIMIT
                    float actualLimitAmps = bag.GetFieldValue(CltPmbusCommand.IOUT_OC_FAULT_LIMIT.Name).CurrentValue.LinearFloatValue5_11;
                    // get OC_WARN_LIMIT
                    float warnLimitAmps = bag.GetFieldValue(CltPmbusCommand.IOUT_OC_WARN_LIMIT.Name).CurrentValue.LinearFloatValue5_11;

                    // With no TC, the ceiling is 70 / gain. Otherwise the gain is scaled by 1 +
                    // tc/10000 first. For example, gain 0.5 with tc 0 gives 140, and gain 0.5 with
                    // tc 3900 gives 70/(0.5*1.39) ≈ 100.7. A gain of 0 makes the float division
                    // give infinity, so neither limit can exceed it.
                    float iOutAt70mV = tc.Equals(0.0f) ? 70.0f / iOutCalGainAmps : 70.0f / (iOutCalGainAmps * (1.0f + tc / 10000.0f));

                    // The fault limit is tested first. The warn limit is tested only when the
                    // fault limit is within range, so at most one message is reported.
                    if (actualLimitAmps > iOutAt70mV)
                    {
                        // The message gets the offending limit, the computed ceiling and the gain,
                        // in that order.
                        string err = string.Format(DRCStrings.Str_3882_OCFaultLimitOutOfRange, actualLimitAmps, iOutAt70mV, iOutCalGainAmps);
                        result = new DRCResult(bag, _ruleType,
                        err,
                        err);
                        good = false;
                    }
                    else if (warnLimitAmps > iOutAt70mV)
                    {
                        string err = string.Format(DRCStrings.Str_3882_OCWarnLimitOutOfRange, warnLimitAmps, iOutAt70mV, iOutCalGainAmps);
                        result = new DRCResult(bag, _ruleType,
                        err,
                        err);
                        good = false;
                    }
                    break;
                default:
                    break;
            }

            return good;
        }

        #endregion methods
    }
}
