/*
 * Wraps another rule so it runs only on 3882-family and 7883 parts, and only when the page's VOUT
 * range matches the range the wrapper was built for. The list factories pass each base rule to the
 * single-rule factory through ContainerHelper.CreateRules, producing low-range or high-range
 * wrappers. On every other page the wrapper passes without calling the base rule.
 */
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;
using Linear.Common;
using Linear.Common.Interfaces;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace PRINOMEX.Domain
{
    public partial class Obderen3882ChanRangeDependentCheck : WrapperRuleBase
    {
        /// <summary>
        /// True for the low-range wrapper and false for the high-range one; it is compared with
        /// VOUT_IS_LOW_RANGE.
        /// </summary>
        private readonly bool _loRangeRule;
        private readonly DesignRuleCheckBase _baseRule;

        private Obderen3882ChanRangeDependentCheck(DesignRuleCheckBase baseRule, bool loRangeRule)
            : base(baseRule.Type, baseRule)
        {
            _baseRule = baseRule;
            _loRangeRule = loRangeRule;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<DesignRuleCheckBase> CreateLoRange(List<DesignRuleCheckBase> baseRules)
        {
            // The method group selects the single-rule overload, since ContainerHelper.CreateRules
            // needs a function from one base rule to a rule.
            return ContainerHelper.CreateRules(baseRules, CreateLoRange);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<DesignRuleCheckBase> CreateHiRange(List<DesignRuleCheckBase> baseRules)
        {
            return ContainerHelper.CreateRules(baseRules, CreateHiRange);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Obderen3882ChanRangeDependentCheck CreateLoRange(DesignRuleCheckBase baseRule)
        {
            return new Obderen3882ChanRangeDependentCheck(baseRule, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Obderen3882ChanRangeDependentCheck CreateHiRange(DesignRuleCheckBase baseRule)
        {
            return new Obderen3882ChanRangeDependentCheck(baseRule, false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool IsGood(OBDEREN.PRINOMEX.PropertyStuff.PagePropertyBag bag, ref DRCResult result)
        {
            // Any other part type passes, so the wrapped rule never sees unrelated chips.
            if (bag.ChipInfo.MfrType != eMfrType.Obderen3882
                && bag.ChipInfo.MfrType != eMfrType.Obderen3882_1
                && bag.ChipInfo.MfrType != eMfrType.Obderen3882_2
                && bag.ChipInfo.MfrType != eMfrType.Obderen7883)
            {
                return true; // if it's not 3882 don't do any checks at all
            }

            // Example: a low-range wrapper on a page with VOUT_IS_LOW_RANGE false returns true
            // here; with it true, the base rule decides and may set the result.
            if (bag.GetFieldValue(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3882.Command).CurrentValue.PwmModeObderen3882Value.VOUT_IS_LOW_RANGE != _loRangeRule)
            {
                return true; // don't check this rule right now
            }

            return _baseRule.IsGood(bag, ref result);
        }
    }
}
