/*
 * Flags a page when a command's value, read as LinearFloatValue5_11, exactly equals the special
 * value given to the constructor. The check passes when the field is absent. It also passes on
 * every page but 0 for a global command, so a global command is judged once.
 */
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace PRINOMEX.Domain
{
    public class WarnOnComparison : SpecialValueCheck
    {
        private CltPmbusCommand _cmd;
        private float _specialValue;

        public WarnOnComparison(CltPmbusCommand cmd, float specialValue, string summary, string message)
            : base(eDesignRuleType.Warning, cmd, summary, message)
        {
            _cmd = cmd;
            _specialValue = specialValue;
        }

        public override bool IsGood(PagePropertyBag bag, ref DRCResult result)
        {
            if (!bag.HasFieldValue(_cmd.Name))
            {
                return true;
            }

            if (_cmd.Global && bag.PageRef.PageNum != 0)
            {
                return true;
            }

            FieldValuePair pair = bag.GetFieldValue(_cmd.Name);
            // This is exact float equality. A special value of 0 matches only a stored value that
            // decodes to exactly 0.
            if (pair.CurrentValue.LinearFloatValue5_11 == _specialValue)
            {
                // The base's summary and message texts are both formatted with the current value
                // first and the special value second.
                result = new DRCResult(bag, _ruleType, 
                    formatTwoFloatMessage(_getSummary(bag),
                    pair.CurrentValue.LinearFloatValue5_11, _specialValue),
                    formatTwoFloatMessage(_getMessage(bag),
                    pair.CurrentValue.LinearFloatValue5_11, _specialValue));
                return false;
            }

            return true;

        }

    }
}
