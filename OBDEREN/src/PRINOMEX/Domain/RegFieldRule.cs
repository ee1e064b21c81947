/*
 * Checks a bit field of one command's register value on a page against a 16-bit reference, as
 * equal or not equal, and fills a design-rule result when the check fails. The factories only fix
 * the severity and wrap plain text into delegates. IsGood extracts bits lsBit through msBit of the
 * current value and compares them with the reference.
 */
using System;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace PRINOMEX.Domain
{
    public class RegFieldRule:SingleCommandRuleBase
    {
        CltPmbusCommand _cmd1;
        int _msBit;
        int _lsBit;
        ushort _referenceValue;
        eEquality _expectedComparison;
        FloatConstant _floatConstant;

        /// <summary>
        /// msBit and lsBit are inclusive bit positions, and the extraction in IsGood assumes both
        /// lie in 0 to 15 with lsBit not above msBit. The constructor stores them without checking.
        /// </summary>
        protected RegFieldRule(eDesignRuleType ruleType, CltPmbusCommand cmd1, int msBit, int lsBit, eEquality expectedComparison, ushort referenceValue, MessageDelegate summary, MessageDelegate message):base(ruleType, cmd1, summary, message)
        {
            _cmd1 = cmd1;
            _msBit = msBit;
            _lsBit = lsBit;
            _referenceValue = referenceValue;
            _expectedComparison = expectedComparison;
        }

        #region Creation
        public static RegFieldRule CreateWarning(CltPmbusCommand cmd1, int msBit, int lsBit, eEquality expectedComparison, ushort referenceValue, string summary, string message)
        {
            return Create(eDesignRuleType.Warning, cmd1, msBit, lsBit, expectedComparison, referenceValue, summary, message);
        }
        public static RegFieldRule CreatePerformanceWarning(CltPmbusCommand cmd1,  int msBit, int lsBit, eEquality expectedComparison, ushort referenceValue, string summary, string message)
        {
            return Create(eDesignRuleType.PerformanceWarning, cmd1, msBit, lsBit, expectedComparison, referenceValue, summary, message);
        }
        public static RegFieldRule CreateError(CltPmbusCommand cmd1,  int msBit, int lsBit, eEquality expectedComparison, ushort referenceValue, string summary, string message)
        {
            return Create(eDesignRuleType.Error, cmd1,  msBit, lsBit, expectedComparison, referenceValue, summary, message);
        }
        public static RegFieldRule CreateWarning(CltPmbusCommand cmd1, int msBit, int lsBit, eEquality expectedComparison, ushort referenceValue, MessageDelegate summary, MessageDelegate message)
        {
            return Create(eDesignRuleType.Warning, cmd1, msBit, lsBit, expectedComparison, referenceValue, summary, message);
        }
        public static RegFieldRule CreatePerformanceWarning(CltPmbusCommand cmd1, int msBit, int lsBit, eEquality expectedComparison, ushort referenceValue, MessageDelegate summary, MessageDelegate message)
        {
            return Create(eDesignRuleType.PerformanceWarning, cmd1, msBit, lsBit, expectedComparison, referenceValue, summary, message);
        }
        public static RegFieldRule CreateError(CltPmbusCommand cmd1, int msBit, int lsBit, eEquality expectedComparison, ushort referenceValue, MessageDelegate summary, MessageDelegate message)
        {
            return Create(eDesignRuleType.Error, cmd1, msBit, lsBit, expectedComparison, referenceValue, summary, message);
        }
        public static RegFieldRule Create(eDesignRuleType type, CltPmbusCommand cmd1, int msBit, int lsBit, eEquality expectedComparison, ushort referenceValue, string summary, string message)
        {
            return new RegFieldRule(type, cmd1, msBit, lsBit, expectedComparison, referenceValue, (x) => { return summary; }, (x) => { return message; });
        }
        public static RegFieldRule Create(eDesignRuleType type, CltPmbusCommand cmd1,  int msBit, int lsBit, eEquality expectedComparison, ushort referenceValue, MessageDelegate summary, MessageDelegate message)
        {

            return new RegFieldRule(type, cmd1, msBit, lsBit, expectedComparison, referenceValue, summary, message);
        }
        #endregion

        /// <summary>
        /// A missing value, or a global command on a page other than 0, passes without touching
        /// result, just as in the single-bit rule.
        /// </summary>
        public override bool IsGood(PagePropertyBag bag, ref DRCResult result)
        {
            if (!bag.HasFieldValue(_cmd1.Name))
                return true;

            if(_cmd1.Global && bag.PageRef.PageNum != 0)
             return true;

            // Only 16 bits are examined, and the shifts below rely on the ushort width to discard
            // high bits.
            UInt16 value = (UInt16)bag.GetFieldValue(_cmd1.Name).CurrentValue.ValueAsInt32;
            // Shifting left by 15 - msBit and storing back into the ushort drops every bit above
            // msBit. Shifting right by the same amount then puts the remaining bits back in place,
            // and the final shift by lsBit drops the bits below the field. For example, 0xABCD
            // with msBit 7 and lsBit 4 becomes 0xCD00, then 0x00CD, then 0x000C.
            value <<= (15 - _msBit);
            value >>= (15 - _msBit);

            value >>= _lsBit;


            bool bitsAreGood = (true);
            // The extracted field is right-aligned, so the reference has to be given in field
            // units. In the example above, Equal passes only with a reference of 0x000C.
            switch (_expectedComparison)
            {
                // Every comparison other than Equal is treated as "must differ from the
                // reference".
                case eEquality.Equal:
                    bitsAreGood = (value == _referenceValue);
                    break;
                default:
                    bitsAreGood = (value != _referenceValue);
                    break;
            }

            // result is assigned only when the check fails, with text from the delegates called
            // with the bag.
            if (!bitsAreGood)
                result = new DRCResult(bag, _ruleType, formatMessage(_getSummary(bag), new object[0]), formatMessage(_getMessage(bag), new object[0]));
            return bitsAreGood;
        }
    }
}
