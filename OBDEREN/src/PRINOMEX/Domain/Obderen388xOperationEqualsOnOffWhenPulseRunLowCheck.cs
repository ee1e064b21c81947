/*
 * Warns about a page whose channel is not in pulse-run mode yet whose OPERATION off behaviour
 * disagrees with ON_OFF_CONFIG. IsGood applies only to bags holding one of the three
 * MFR_CHAN_CONFIG variants; otherwise it passes and leaves result untouched.
 */
using Linear.Common;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace PRINOMEX.Domain
{
    public class Obderen388xOperationEqualsOnOffWhenPulseRunLowCheck : PagedDesignRuleBase
    {
        protected Obderen388xOperationEqualsOnOffWhenPulseRunLowCheck() : base(eDesignRuleType.Warning) { }

        public static Obderen388xOperationEqualsOnOffWhenPulseRunLowCheck CreateWarning()
        {
            return new Obderen388xOperationEqualsOnOffWhenPulseRunLowCheck();
        }

        public override bool IsGood(PagePropertyBag bag, ref DRCResult result)
        {
	        bool isGood = true;

            if (bag.HasFieldValue(CltPmbusCommand.MFR_CHAN_CONFIG_OBDEREN388X.Name) || 
                bag.HasFieldValue(CltPmbusCommand.MFR_CHAN_CONFIG_OBDEREN3886_1.Name) || 
                bag.HasFieldValue(CltPmbusCommand.MFR_CHAN_CONFIG_OBDEREN3888.Name))
	        {
                // The byte is read by the 388X command code whichever variant name matched; bit
                // 0x10 set means pulse run is active, and the comparison is skipped.
                if ((bag.GetFieldValue((int)CltPmbusCommand.MFR_CHAN_CONFIG_OBDEREN388X.Command).CurrentValue.ByteValue & 0x10) == 0) // Pulse Run not Active
		        {
                    eOperation operation = bag.GetFieldValue((int)CltPmbusCommand.OPERATION.Command).CurrentValue.OperationValue;
                    CltOnOffConfigDataValue onOffConfig = bag.GetFieldValue((int)CltPmbusCommand.ON_OFF_CONFIG.Command).CurrentValue.OnOffConfigValue;

                    // Example: OPERATION ImmediateOff with ON_OFF_CONFIG ImmediateOff clear fails,
                    // as does SoftOff with it set; ImmediateOff with it set passes.
                    if ((operation == eOperation.ImmediateOff && !onOffConfig.ImmediateOff) ||
				        (operation == eOperation.SoftOff && onOffConfig.ImmediateOff))
					        isGood = false;
		        }
	        }

            if (!isGood)
			    result = new DRCResult(bag, _ruleType, MiscStrings.Obderen388xPulseRunLowAndOperationOffMessage, MiscStrings.Obderen388xPulseRunLowAndOperationOffMessage);
		    return isGood;
	    }
    }

}
