/*
 * Flags a warning when a page's value for one command equals a given special float. IsGood passes
 * pages that lack the field. For a Global command it checks only page 0, so such a command is
 * judged once. On an exact match it fills result with the fixed summary and message and returns
 * false.
 */
using System.Runtime.CompilerServices;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;
using Linear.Common.Interfaces;

namespace PRINOMEX.Domain
{
    public class WarnIfSpecialLin11sValue : SpecialValueCheck
    {
        private CltPmbusCommand _cmd;
        private float _specialValue;
        private string _message;
        private string _summary;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public WarnIfSpecialLin11sValue(CltPmbusCommand cmd, float specialValue, string summary, string message)
            : base(eDesignRuleType.Warning, cmd, summary, message)
        {
            _cmd = cmd;
            _specialValue = specialValue;
            _message = message;
            _summary = summary;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool IsGood(PagePropertyBag bag, ref DRCResult result)
        {
            if (!bag.HasFieldValue(_cmd.Name))
                return true;
            if (_cmd.Global)
            {
                if(bag.PageRef.PageNum != 0)
                    return true;
            }
            // The comparison is exact float equality, so only a value that converts to exactly
            // _specialValue triggers the warning.
            if (bag.GetFieldValue(_cmd.Name).FloatVal == _specialValue)
            {
                result = new DRCResult(bag, _ruleType, _summary, _message);
                return false;
            }

            return true;
        }
    }
}
