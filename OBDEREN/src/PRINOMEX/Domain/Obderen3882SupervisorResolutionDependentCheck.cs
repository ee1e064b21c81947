/*
 * Two wrappers run a base rule only when the part's supervisor_resolution flag matches the
 * resolution the wrapper was built for. Each one takes the base rule's type and passes the rule on
 * to WrapperRuleBase. When the flag does not match, IsGood passes without calling the base rule.
 * The 2978 variant reads MFR_CONFIG by CommandByte and the 2974 variant by Command.
 */
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;
using System.Runtime.CompilerServices;

namespace PRINOMEX.Domain
{
    public partial class Obderen2978SupervisorResolutionDependentCheck : WrapperRuleBase
    {
        /// <summary>
        /// True for a low-resolution wrapper and false for a high-resolution one; it is compared
        /// directly with supervisor_resolution.
        /// </summary>
        private bool _isLoResRule;
        private DesignRuleCheckBase _baseRule;

        private Obderen2978SupervisorResolutionDependentCheck(DesignRuleCheckBase baseRule, bool isLoResRule)
            : base(baseRule.Type, baseRule)
        {
            _baseRule = baseRule;
            _isLoResRule = isLoResRule;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Obderen2978SupervisorResolutionDependentCheck CreateLoResRule(DesignRuleCheckBase baseRule)
        {
            return new Obderen2978SupervisorResolutionDependentCheck(baseRule, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Obderen2978SupervisorResolutionDependentCheck CreateHiResRule(DesignRuleCheckBase baseRule)
        {
            return new Obderen2978SupervisorResolutionDependentCheck(baseRule, false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool IsGood(PagePropertyBag bag, ref DRCResult result)
        {
            // Example: a low-resolution wrapper with supervisor_resolution true calls the base
            // rule; with false the page passes and the result is left unchanged.
            if (bag.GetFieldValue(CltPmbusCommand.MFR_CONFIG_OBDEREN2978.CommandByte).CurrentValue.MfrConfigObderen2978Value.supervisor_resolution != _isLoResRule)
            {
                return true; // don't check this rule right now
            }

            return _baseRule.IsGood(bag, ref result);
        }
    }

    public partial class Obderen2974SupervisorResolutionDependentCheck : WrapperRuleBase
    {
        /// <summary>
        /// Has the same meaning as the 2978 flag and is set only by the two factories below.
        /// </summary>
        private bool _isLoResRule;
        private DesignRuleCheckBase _baseRule;

        private Obderen2974SupervisorResolutionDependentCheck(DesignRuleCheckBase baseRule, bool isLoResRule)
            : base(baseRule.Type, baseRule)
        {
            _baseRule = baseRule;
            _isLoResRule = isLoResRule;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Obderen2974SupervisorResolutionDependentCheck CreateLoResRule(DesignRuleCheckBase baseRule)
        {
            return new Obderen2974SupervisorResolutionDependentCheck(baseRule, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Obderen2974SupervisorResolutionDependentCheck CreateHiResRule(DesignRuleCheckBase baseRule)
        {
            return new Obderen2974SupervisorResolutionDependentCheck(baseRule, false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool IsGood(PagePropertyBag bag, ref DRCResult result)
        {
            // A mismatch passes the page; on a match the base rule's verdict and result are
            // returned as they are.
            if (bag.GetFieldValue(CltPmbusCommand.MFR_CONFIG_OBDEREN2974.Command).CurrentValue.MfrConfigObderen2974Value.supervisor_resolution != _isLoResRule)
            {
                return true; // don't check this rule right now
            }

            return _baseRule.IsGood(bag, ref result);
        }
    }
}
