/*
 * Flags an error when the page's propagate word has bit 0x1000 set while the GPIO fault response
 * byte is nonzero. IsGood passes at once unless one of three propagate registers and the 388X
 * fault response register are both present on the page. It then reads the word and the byte, tests
 * the bit, and writes the caller's DRCResult only when the rule fails.
 */
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;
using System.Runtime.CompilerServices;

namespace PRINOMEX.Domain
{
    public class FenvanixGpioPowerGoodLoopCheck : PagedDesignRuleBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected FenvanixGpioPowerGoodLoopCheck() 
            : base(eDesignRuleType.Error)
        {
        }

        /// <summary>
        /// The constructor is protected, so instances come from this factory; each call builds a
        /// new rule with error severity.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static FenvanixGpioPowerGoodLoopCheck CreateError()
        {
            return new FenvanixGpioPowerGoodLoopCheck();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool IsGood(PagePropertyBag bag, ref DRCResult result)
        {
            bool hasGpioProp = bag.HasFieldValue(CltPmbusCommand.MFR_GPIO__SLASH__FAULT_PROPAGATE_OBDEREN388X.Name)
                || bag.HasFieldValue(CltPmbusCommand.MFR_GPIO_PROPAGATE_OBDEREN7880.Name)
                || bag.HasFieldValue(CltPmbusCommand.MFR_FAULT_PROPAGATE_LT71XXS.Name);
            bool hasGpioFaultRespField = bag.HasFieldValue(CltPmbusCommand.MFR_GPIO__SLASH__FAULT_RESPONSE_OBDEREN388X.Name);
            // Either register missing means there is nothing to compare, so the page passes rather
            // than failing.
            if (!hasGpioProp || !hasGpioFaultRespField)
            {
                return true;
            }

            bool isGood = true;
            // The word is read by command code 0xD2, which the three propagate registers share,
            // so whichever of them was found above is read.
            ushort gpioPropValue = bag.GetFieldValue(CltPmbusCommand.MFR_GPIO__SLASH__FAULT_PROPAGATE_OBDEREN388X.Command).CurrentValue.WordValue.EntireWord;
            // Any nonzero byte counts as an active response, whether or not it matches a named
            // eFaultShutdownAction member.
            eFaultShutdownAction gpioLoopFaultResponse = (eFaultShutdownAction)bag.GetFieldValue(CltPmbusCommand.MFR_GPIO__SLASH__FAULT_RESPONSE_OBDEREN388X.Name).CurrentValue.ByteValue;

            // Example: word 0x1234 masked with 0x1000 gives 0x1000, so the bit counts as set; with
            // a response byte of 0 the page still passes.
            bool gpioPgToGpio = (gpioPropValue & 0x1000) == 0x1000;
            bool gpioPgToEn = false;
            bool gpioPgToMask = false;
            if ((gpioPgToEn || gpioPgToGpio || gpioPgToMask) &&
                gpioLoopFaultResponse != 0)
            {
                isGood = false;
            }

            if (!isGood)
            {
                // The result is assigned only on failure, so a passing page leaves the caller's
                // result untouched; the same localized text serves as summary and message.
                result = new DRCResult(bag, _ruleType,
                    OBDEREN.PRINOMEX.Localization.Strings.FENVANIX_GpioLoop_NON_MFR_WARNING,
                    OBDEREN.PRINOMEX.Localization.Strings.FENVANIX_GpioLoop_NON_MFR_WARNING);
            }
            return isGood;
        }
    }
}
