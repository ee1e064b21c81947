/*
 * Paged warning on TON_MAX_FAULT_LIMIT. It flags a positive limit that is below VOUT_COMMAND
 * divided by VOUT_TRANSITION_RATE. If any of the three fields is absent, the check returns true.
 */
using System.Windows.Forms;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace PRINOMEX.Domain
{
    public class Obderen3888_1TonMaxFaultCheck : DesignRuleCheckBase
    {
        protected Obderen3888_1TonMaxFaultCheck() : base(eDesignRuleType.Warning)
        {
            
        }


        public override bool PagedRule
        {
            get { return true; }
        }

        public static Obderen3888_1TonMaxFaultCheck CreateWarning()
        {
            return new Obderen3888_1TonMaxFaultCheck();
        }


        public override bool IsGood(PagePropertyBag bag, ref DRCResult result)
        {
            if (!(bag.HasFieldValue(CltPmbusCommand.VOUT_COMMAND.Name) && bag.HasFieldValue(CltPmbusCommand.VOUT_TRANSITION_RATE.Name) && bag.HasFieldValue(CltPmbusCommand.TON_MAX_FAULT_LIMIT.Name)))
            {
                return true;
            }

            bool isGood = true;
            // VOUT_COMMAND is decoded with the bag passed in. The other two fields use
            // LinearFloatValue5_11.
            float voutCommand = bag.GetFieldValue(CltPmbusCommand.VOUT_COMMAND.Name).CurrentValue.GetLinearFloatValue16(bag);
            float voutTransitionRate = bag.GetFieldValue(CltPmbusCommand.VOUT_TRANSITION_RATE.Name).CurrentValue.LinearFloatValue5_11;
            float tonMaxFaultLimit =
                bag.GetFieldValue(CltPmbusCommand.TON_MAX_FAULT_LIMIT.Name).CurrentValue.LinearFloatValue5_11;
            // For example, VOUT_COMMAND 1.0 and rate 0.5 give 2.0, so a limit of 1.5 is flagged
            // and 2.5 is not. A limit of 0 is never flagged. A rate of 0 with a positive
            // VOUT_COMMAND gives infinity, which flags any positive limit.
            if (tonMaxFaultLimit > 0 && tonMaxFaultLimit < voutCommand / voutTransitionRate)
            {
                isGood = false;
            }

            if (!isGood)
            {
                result = new DRCResult(bag, this._ruleType, "TON_MAX_FAULT_LIMIT may be impacted",
                    "For the OBDEREN3888-1 a minimum extra 3ms more than VOUT_COMMAND/VOUT_TRANSITION_RATE will be added for the device to manage the TON_MAX Fault. Selecting the max value of 2.8(s) will prevent the device from over-riding your LIMIT. Any intentional TON_MAX values less than the minimum will shutdown during the fault.");
            }

            return isGood;
        }
    }
}
