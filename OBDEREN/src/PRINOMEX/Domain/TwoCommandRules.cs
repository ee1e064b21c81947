using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace PRINOMEX.Domain
{
    /// <summary>
    /// rule to verify ton-max-fault-limit is less than ton-rise
    /// </summary>
    public class TonMaxLessThanTonRise : DesignRuleCheckBase
    {
        /// <summary>
        /// rule is protected to enforce the use of one of the create methods
        /// </summary>
        protected TonMaxLessThanTonRise() :
            base(eDesignRuleType.Warning)
        {
        }

        /// <summary>
        /// this is a boolean telling the software that the rule is evaluated once per page on a multichip device.
        /// </summary>
        public override bool PagedRule { get { return true; } }
        /// <summary>
        /// factory to create a rule
        /// </summary>
        /// <returns></returns>
        public static TonMaxLessThanTonRise CreateWarning()
        {
            // Always produced at warning severity, which is set in the constructor.
            return new TonMaxLessThanTonRise();
        }

        /// <summary>
        /// Flags the case where TON_MAX_FAULT_LIMIT is positive but below TON_RISE.
        /// </summary>
        public override bool IsGood(PagePropertyBag bag, ref DRCResult result)
        {
            // if the device under test does not have the required values then we can't even test the rule.
            if (!bag.HasFieldValue(CltPmbusCommand.TON_RISE.Name) || !bag.HasFieldValue(CltPmbusCommand.TON_MAX_FAULT_LIMIT.Name))
            {
                // If either value is missing, the rule passes, since the comparison needs both.
                return true;
            }

            // Stays true unless the limit check below fails.
            bool bGood = true;
            float tonRise = bag.GetFieldValue(CltPmbusCommand.TON_RISE.Name).FloatVal;
            float tonMax = bag.GetFieldValue(CltPmbusCommand.TON_MAX_FAULT_LIMIT.Name).FloatVal;

            // if ton-max-fault-limit is zero, it will never fire, so skip that
            if (tonMax > 0 && tonMax < tonRise)
            {
                // Both conditions are needed: for example, tonMax 5 and tonRise 10 fail, tonMax 0
                // and tonRise 10 pass, and tonMax 10 and tonRise 5 pass.
                bGood = false;
            }
            // if the rule did not pass then print an error message.
            if (!bGood)
            {
                // The summary and message come from the string table entries named here.
                result = new DRCResult(bag, _ruleType,
                                        StringTable.SummarySelfTestWarningDoesNotMatchRegister,
                                        StringTable.MessageNamesNotEqualAddressesSame);
            }

            // return if the rule passed or failed
            return bGood;
        }
    }

    /// <summary>
    /// Verify that if the vout value is less than 300mV then the UV fault response is set to ignore
    /// </summary>
    public class LowVoutIgnoreUVRule : DesignRuleCheckBase
    {
        /// <summary>
        /// Protected so that instances are created only through CreateWarning.
        /// </summary>
        protected LowVoutIgnoreUVRule() : base(eDesignRuleType.Warning) { }
        /// <summary>
        /// Evaluated once per page, so each rail's VOUT is checked on its own.
        /// </summary>
        public override bool PagedRule { get { return true; } }

        /// <summary>
        /// define a factory for this rule.
        /// </summary>
        /// <returns></returns>
        public static LowVoutIgnoreUVRule CreateWarning()
        {
            // Always produced at warning severity.
            return new LowVoutIgnoreUVRule();
        }

        public override bool IsGood(PagePropertyBag bag, ref DRCResult result)
        {
            // Chips for which ChipInfo.Is297x is true always pass, as do bags missing either the
            // UV fault response or VOUT_COMMAND.
            if (!bag.HasFieldValue(CltPmbusCommand.VOUT_UV_FAULT_RESPONSE.Name) || !bag.HasFieldValue(CltPmbusCommand.VOUT_COMMAND.Name) || bag.ChipInfo.Is297x)
            {
                return true;
            }

            // Fails only when both conditions below hold.
            bool bGood = true;

            // verify actual uv response set 'ignore' (0x00)
            if (bag.GetFieldValue(CltPmbusCommand.VOUT_UV_FAULT_RESPONSE.Name).CurrentValue.ByteValue != 0)
            {
                // The threshold is 0.3, compared against bag.VoutValue rather than the
                // VOUT_COMMAND field value. Exactly 0.3 passes.
                if (bag.VoutValue < 0.3)
                {
                    // Any nonzero response byte, combined with a low output voltage, fails the
                    // rule.
                    bGood = false;
                }
            }

            // if the rule did not pass then print an error message.
            if (!bGood)
            {
                // The same string table entry is used for both the summary and the message.
                result = new DRCResult(bag, _ruleType,
                                        StringTable.SummaryUvFaultResponseSetButVoutUnder30,
                                        StringTable.SummaryUvFaultResponseSetButVoutUnder30);
            }
            // result is assigned only on failure.
            return bGood;
        }
    }
}
