/*
 * Warns when a chosen fault response register is nonzero while its matching bit in the GPIO
 * propagate word is clear. CreateWarning fixes the response command and the bit and fills both
 * into the localized summary and message. IsGood passes when the propagate register, the 388X
 * fault response register or the chosen response register is missing. Otherwise it compares the
 * masked word with the bit and reports through the stored text.
 */
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;
using System.Runtime.CompilerServices;

namespace PRINOMEX.Domain
{
    public class FenvanixGpioPropagateFaultResponseCheck : PagedDesignRuleBase
    {
        /// <summary>
        /// The summary and message start as format strings and are replaced by their filled-in text
        /// in CreateWarning.
        /// </summary>
        private string _summary;
        private string _message;
        /// <summary>
        /// Set only by CreateWarning; an instance from the bare constructor has no command, and
        /// IsGood would fail when it reads _faultResponseCommand.Name.
        /// </summary>
        private CltPmbusCommand _faultResponseCommand;
        private eMfrGpioFaultEnableFenvanix _propagateBit;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected FenvanixGpioPropagateFaultResponseCheck() 
            : base(eDesignRuleType.Warning)
        {
            _summary = OBDEREN.PRINOMEX.Localization.Strings.FENVANIX_GpioPropFaultResponse_bind;
            _message = OBDEREN.PRINOMEX.Localization.Strings.FENVANIX_GpioPropFaultResponse_Comment;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static FenvanixGpioPropagateFaultResponseCheck CreateWarning(CltPmbusCommand faultResponseCommand, eMfrGpioFaultEnableFenvanix propagateBit)
        {
            FenvanixGpioPropagateFaultResponseCheck r = new FenvanixGpioPropagateFaultResponseCheck();
            r._faultResponseCommand = faultResponseCommand;
            r._propagateBit = propagateBit;
            // string.Format puts the bit's enum text into {0} and the command name into {1} of the
            // localized template.
            r._summary = string.Format(r._summary, propagateBit, faultResponseCommand.Name);
            r._message = string.Format(r._message, propagateBit, faultResponseCommand.Name);
            return r;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool IsGood(PagePropertyBag bag, ref DRCResult result)
        {
            bool hasGpioProp = bag.HasFieldValue(CltPmbusCommand.MFR_GPIO__SLASH__FAULT_PROPAGATE_OBDEREN388X.Name) || bag.HasFieldValue(CltPmbusCommand.MFR_GPIO_PROPAGATE_OBDEREN7880.Name);
            bool hasGpioFaultRespField = bag.HasFieldValue(CltPmbusCommand.MFR_GPIO__SLASH__FAULT_RESPONSE_OBDEREN388X.Name);
            // All three registers must be present; the chosen response register is checked
            // separately because it varies per instance.
            if (!hasGpioProp || !hasGpioFaultRespField || !bag.HasFieldValue(_faultResponseCommand.Name))
            {
                return true;
            }

            bool isGood = true;
            // True only when every bit of _propagateBit is set in the word; a multi-bit value with
            // one bit clear yields false.
            bool SHOW_WARNING = (bag.GetFieldValue(CltPmbusCommand.MFR_GPIO__SLASH__FAULT_PROPAGATE_OBDEREN388X.Command).CurrentValue.WordValue.EntireWord & (ushort)_propagateBit) == (ushort)_propagateBit;
            byte faultResponseValue = bag.GetFieldValue(_faultResponseCommand.Name).CurrentValue.ByteValue;

            // Example: bit clear and response byte 2 fails; bit set, or response byte 0, passes.
            if (!SHOW_WARNING
                && faultResponseValue != 0)
            {
                    isGood = false;
            }

            if (!isGood)
            {
                result = new DRCResult(bag, _ruleType, _summary, _message);
            }
            return isGood;
        }
    }
}
