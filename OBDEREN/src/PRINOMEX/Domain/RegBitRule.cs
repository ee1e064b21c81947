/*
 * Checks a single bit of one command's register value on a page and reports a design-rule result
 * when that bit does not hold the expected state. The static factories set the severity and, for
 * plain text, wrap it into delegates; IsGood runs the check against the page's property bag.
 */
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace PRINOMEX.Domain
{
    public class RegBitRule:SingleCommandRuleBase
    {
        CltPmbusCommand _cmd1;
        int _bitNum;
        bool _expectedBitValue;
        FloatConstant _floatConstant;

        protected RegBitRule(eDesignRuleType ruleType, CltPmbusCommand cmd1, int bitNum, bool expectedValue, MessageDelegate summary, MessageDelegate message):base(ruleType, cmd1, summary, message)
        {
            _cmd1 = cmd1;
            _bitNum = bitNum;
            _expectedBitValue = expectedValue;
        }

        #region Build Commands
        public static RegBitRule CreateWarning(CltPmbusCommand cmd1, int bitNum, bool expectedValue, string summary, string message)
        {
            return new RegBitRule(eDesignRuleType.Warning, cmd1, bitNum, expectedValue, (x) => { return summary; }, (x) => { return message; });
        }
        public static RegBitRule CreatePerformanceWarning(CltPmbusCommand cmd1, int bitNum, bool expectedValue, string summary, string message)
        {
            return new RegBitRule(eDesignRuleType.PerformanceWarning, cmd1, bitNum, expectedValue, (x) => { return summary; }, (x) => { return message; });
        }
        public static RegBitRule CreateError(CltPmbusCommand cmd1, int bitNum, bool expectedValue, string summary, string message)
        {
            return new RegBitRule(eDesignRuleType.Error, cmd1, bitNum, expectedValue, (x) => { return summary; }, (x) => { return message; });
        }
        public static RegBitRule Create(eDesignRuleType type, CltPmbusCommand cmd1, int bitNum, bool expectedValue, string summary, string message)
        {
            return new RegBitRule(type, cmd1, bitNum, expectedValue, (x) => { return summary; }, (x) => { return message; });
        }
        public static RegBitRule Create(eDesignRuleType type, CltPmbusCommand cmd1, int bitNum, bool expectedValue, MessageDelegate summary, MessageDelegate message)
        {
            return new RegBitRule(type, cmd1, bitNum, expectedValue, summary, message);
        }
        #endregion

        /// <summary>
        /// Passes without touching result when the bag holds no value for the command. It also
        /// passes when the command is global and the page is not page 0, so global commands are
        /// judged on page 0 only.
        /// </summary>
        public override bool IsGood(PagePropertyBag bag, ref DRCResult result)
        {
            if (!bag.HasFieldValue(_cmd1.Name))
                return true;

            if (_cmd1.Global && bag.PageRef.PageNum != 0)
                return true;

            // The operators group as ((value & mask) == mask) == expected, with bit 0 the least
            // significant. For example, value 0x0004 with bit 2 and expected true gives mask 4; 4
            // & 4 == 4 is true, and true == true passes. With expected false, the same value
            // fails.
            bool bitIsGood = ((bag.GetFieldValue(_cmd1.Name).CurrentValue.ValueAsInt32 & (1 << _bitNum)) == (1 << _bitNum) == _expectedBitValue);

            // result is assigned only on failure, using the summary and message delegates called
            // with the bag.
            if (!bitIsGood)
                result = new DRCResult(bag, _ruleType, formatMessage(_getSummary(bag), new object[0]), formatMessage(_getMessage(bag), new object[0]));
            return bitIsGood;
        }
    }
}
