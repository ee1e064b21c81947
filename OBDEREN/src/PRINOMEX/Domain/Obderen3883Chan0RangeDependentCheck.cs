/*
 * Channel 0 range wrapper that supports only the Obderen3883: on page 0 of a 388x chip it reads
 * USE_CH0_VOUT_LOW_RANGE from the page 0 MFR_PWM_CONFIG_OBDEREN3883 field and runs the wrapped
 * rule only when that bit matches the lo or hi choice made at creation.
 */
using Linear.Common;
using Linear.Common.Interfaces;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;
using PRINOMEX.PropertyStuff;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace PRINOMEX.Domain
{
    public partial class Obderen3883Chan0RangeDependentCheck : WrapperRuleBase
    {
        /// <summary>
        /// True makes this a low-range wrapper, false a high-range one.
        /// </summary>
        private readonly bool _loRangeRule; 
        private readonly DesignRuleCheckBase _baseRule;

        private Obderen3883Chan0RangeDependentCheck(DesignRuleCheckBase baseRule, bool loRangeRule)
            : base(baseRule.Type, baseRule)
        {
            _baseRule = baseRule;
            _loRangeRule = loRangeRule;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<DesignRuleCheckBase> CreateLoRange(List<DesignRuleCheckBase> baseRules)
        {
            return ContainerHelper.CreateRules(baseRules, CreateLoRange);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<DesignRuleCheckBase> CreateHiRange(List<DesignRuleCheckBase> baseRules)
        {
            return ContainerHelper.CreateRules(baseRules, CreateHiRange);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Obderen3883Chan0RangeDependentCheck CreateLoRange(DesignRuleCheckBase baseRule)
        {
            return new Obderen3883Chan0RangeDependentCheck(baseRule, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Obderen3883Chan0RangeDependentCheck CreateHiRange(DesignRuleCheckBase baseRule)
        {
            return new Obderen3883Chan0RangeDependentCheck(baseRule, false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool IsGood(PagePropertyBag bag, ref DRCResult result)
        {
            if (bag.PageRef.PageNum != 0)
            {
                return true;
            }

            if (bag.ChipInfo.Is388xDevice == false)
            {
                return true;
            }

            PageRef pageref0 = new PageRef(bag.PageRef.ChipId, 0);
            PagePropertyBag bag0 = ObjectFactory.GetInstance<IPagePropertyRegistry>().GetPageBag(pageref0);

            bool loRange = false;
            // Any other 388x MfrType throws NotImplementedException, so attaching these wrappers
            // for another 388x type makes IsGood throw.
            switch(bag.ChipInfo.MfrType)
            {
                case (eMfrType.Obderen3883):
                {
                    loRange = bag0.GetFieldValue(CltPmbusCommand.MFR_PWM_CONFIG_OBDEREN3883.Name).CurrentValue.MfrPhaseObderen3883Value.USE_CH0_VOUT_LOW_RANGE;
                    break;
                }
                default:
                    {
                        throw new NotImplementedException();
                    }
            }

            // On a range mismatch the wrapped rule is skipped and result is left untouched.
            if (loRange != _loRangeRule)
                return true;

            return _baseRule.IsGood(bag, ref result);
              
            }
        }
}
