/*
 * Fails a page whose channel config has bit 0 clear unless the GPIO propagate word has
 * VOUT_ENABLE_WHILE_NOT_DECAYED set. IsGood passes at once unless a propagate register and one of
 * three channel config registers are present. It then reads both values through the 388X commands'
 * codes, whichever register was detected, and fills the caller's result only on failure.
 */
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;
using System.Runtime.CompilerServices;

namespace PRINOMEX.Domain
{
    public class FenvanixGpioPropagateNeedsDecayCheck : PagedDesignRuleBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected FenvanixGpioPropagateNeedsDecayCheck() 
            : base(eDesignRuleType.Error)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static FenvanixGpioPropagateNeedsDecayCheck CreateError()
        {
            return new FenvanixGpioPropagateNeedsDecayCheck();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool IsGood(PagePropertyBag bag, ref DRCResult result)
        {
            bool hasGpioProp = bag.HasFieldValue(CltPmbusCommand.MFR_GPIO__SLASH__FAULT_PROPAGATE_OBDEREN388X.Name) || bag.HasFieldValue(CltPmbusCommand.MFR_GPIO_PROPAGATE_OBDEREN7880.Name);
            // Any one of the three channel config variants is enough to proceed.
            bool hasGpioFaultRespField = bag.HasFieldValue(CltPmbusCommand.MFR_CHAN_CONFIG_OBDEREN388X.Name) || bag.HasFieldValue(CltPmbusCommand.MFR_CHAN_CONFIG_OBDEREN3886_1.Name) || bag.HasFieldValue(CltPmbusCommand.MFR_CHAN_CONFIG_OBDEREN3888.Name);
            if (!hasGpioProp || !hasGpioFaultRespField)
            {
                return true;
            }

            bool isGood = true;
            eMfrGpioFaultEnableFenvanix gpioPropValue = (eMfrGpioFaultEnableFenvanix)bag.GetFieldValue(CltPmbusCommand.MFR_GPIO__SLASH__FAULT_PROPAGATE_OBDEREN388X.Command).CurrentValue.WordValue.EntireWord;
            // Only bit 0 of this byte is used.
            byte channelConfigValue = bag.GetFieldValue(CltPmbusCommand.MFR_CHAN_CONFIG_OBDEREN388X.Command).CurrentValue.ByteValue;

            // Example: config 0x02 gives 0x02 & 0x01 = 0, so decay is required; config 0x03 does
            // not require it.
            bool channelConfigRequiresDecay = (channelConfigValue & 0x01) == 0;
            bool channelConfigDoesntRequireDecayAvoidance = (gpioPropValue & eMfrGpioFaultEnableFenvanix.VOUT_ENABLE_WHILE_NOT_DECAYED) == eMfrGpioFaultEnableFenvanix.VOUT_ENABLE_WHILE_NOT_DECAYED;
            // Fails only when decay is required and the enable-while-not-decayed flag is clear;
            // setting that flag lets a bit-0-clear config pass.
            if (channelConfigRequiresDecay && !channelConfigDoesntRequireDecayAvoidance)
            {
                isGood = false;
            }

            if (!isGood)
            {
                result = new DRCResult(bag, _ruleType,
                    OBDEREN.PRINOMEX.Localization.Strings.FENVANIX_GpioDecayRequired_warning,
                    OBDEREN.PRINOMEX.Localization.Strings.FENVANIX_GpioDecayRequired_warning);
            }
            return isGood;
        }
    }
}
