using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace PRINOMEX.Domain
{
    public partial class Lt717xVoutRangeDependentCheck
    {
        /// <summary>
        /// The constructor the Create methods call: the wrapper takes the wrapped rule's type, and
        /// voutRange is the VOUT_RANGE at which the wrapped rule runs.
        /// </summary>
        private Lt717xVoutRangeDependentCheck(DesignRuleCheckBase baseRule, CltMfrChanConfigLt717xDataValue.eVoutRange voutRange)
            : base(baseRule.Type, baseRule)
        {
            _baseRule = baseRule;
            _voutRange = voutRange;
        }
    }

    public partial class Lt718xChanRangeDependentCheck
    {
        /// <summary>
        /// The constructor CreateHiRange calls: the wrapper takes the wrapped rule's type, and
        /// loRangeRule picks the range in which the wrapped rule runs.
        /// </summary>
        private Lt718xChanRangeDependentCheck(DesignRuleCheckBase baseRule, bool loRangeRule)
            : base(baseRule.Type, baseRule)
        {
            _baseRule = baseRule;
            _loRangeRule = loRangeRule;
        }
    }

    public partial class Obderen3886ChanRangeDependentCheck
    {
        /// <summary>
        /// The constructor CreateLoRange and CreateHiRange call: the wrapper takes the wrapped
        /// rule's type, and loRangeRule picks the range in which the wrapped rule runs.
        /// </summary>
        private Obderen3886ChanRangeDependentCheck(DesignRuleCheckBase baseRule, bool loRangeRule)
            : base(baseRule.Type, baseRule)
        {
            _baseRule = baseRule;
            _loRangeRule = loRangeRule;
        }
    }

    public partial class Obderen3886LowDCRModeDependentCheck
    {
        /// <summary>
        /// The constructor CreateLowDCRMode and CreateNormalDCRMode call: the wrapper takes the
        /// wrapped rule's type, and lowDCRModeRule picks the DCR mode in which the wrapped rule runs.
        /// </summary>
        private Obderen3886LowDCRModeDependentCheck(DesignRuleCheckBase baseRule, bool lowDCRModeRule)
            : base(baseRule.Type, baseRule)
        {
            _baseRule = baseRule;
            _lowDCRModeRule = lowDCRModeRule;
        }
    }
}
