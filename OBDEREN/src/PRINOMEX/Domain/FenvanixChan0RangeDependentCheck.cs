/*
 * Wraps another design rule so that it runs only on page 0 of a 388x device, and only when channel
 * 0's output voltage range matches the range the wrapper was created for. The range flag is read
 * according to the chip's MfrType, either from the page 0 bag fetched through
 * IPagePropertyRegistry or from the current bag. On a range mismatch, a non-zero page or a
 * non-388x chip, the check passes without calling the wrapped rule. Lo and hi variants are built
 * singly or, through ContainerHelper, for whole lists.
 */
using Linear.Common;
using Linear.Common.Interfaces;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;
using PRINOMEX.PropertyStuff;
using System;
using System.Collections.Generic;

namespace PRINOMEX.Domain
{
    public partial class FenvanixChan0RangeDependentCheck : WrapperRuleBase
    {
        /// <summary>
        /// True for a wrapper that runs the base rule only on the low range, false for the high
        /// range.
        /// </summary>
        private readonly bool _loRangeRule; 
        /// <summary>
        /// Kept here as well because the base class field holding the same rule is private.
        /// </summary>
        private readonly DesignRuleCheckBase _baseRule;

        private FenvanixChan0RangeDependentCheck(DesignRuleCheckBase baseRule, bool loRangeRule)
            : base(baseRule.Type, baseRule)
        {
            _baseRule = baseRule;
            _loRangeRule = loRangeRule;
        }

        /// <summary>
        /// Each base rule becomes its own wrapper; the method group resolves to the single-rule
        /// overload of the same name below.
        /// </summary>
        public static List<DesignRuleCheckBase> CreateLoRange(List<DesignRuleCheckBase> baseRules)
        {
            return ContainerHelper.CreateRules(baseRules, CreateLoRange);
        }

        public static List<DesignRuleCheckBase> CreateHiRange(List<DesignRuleCheckBase> baseRules)
        {
            return ContainerHelper.CreateRules(baseRules, CreateHiRange);
        }

        public static FenvanixChan0RangeDependentCheck CreateLoRange(DesignRuleCheckBase baseRule)
        {
            return new FenvanixChan0RangeDependentCheck(baseRule, true);
        }

        public static FenvanixChan0RangeDependentCheck CreateHiRange(DesignRuleCheckBase baseRule)
        {
            return new FenvanixChan0RangeDependentCheck(baseRule, false);
        }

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

            // The page 0 bag is fetched by chip id so that range bits stored in the channel 0
            // configuration can be read; since only page 0 gets this far, it refers to the same
            // page as bag.
            PageRef pageref0 = new PageRef(bag.PageRef.ChipId, 0);
            PagePropertyBag bag0 = ObjectFactory.GetInstance<IPagePropertyRegistry>().GetPageBag(pageref0);

            bool loRange = false;
            // Each case sets loRange from the command that carries the range bit for that device
            // family, and types without a case throw NotImplementedException, so a new 388x
            // MfrType has to be added here.
            switch(bag.ChipInfo.MfrType)
            {
                case (eMfrType.Fenvanix):
                case (eMfrType.Ltm4676):
                    {
                        loRange = bag0.GetFieldValue(CltPmbusCommand.MFR_PWM_CONFIG_FENVANIX.Name).CurrentValue.MfrPhaseFenvanixValue.USE_CH0_VOUT_LOW_RANGE;
                        break;
                    }
                // Forcing true means hi-range wrappers never run the base rule for these types,
                // while lo-range wrappers always do.
                case (eMfrType.Obderen3888):
                case (eMfrType.Obderen3888_1):
                case (eMfrType.Obderen3888_9):
                    {
                        // no warning required as no low range
                        loRange = true;
                        break;
                    }
                case (eMfrType.Ltm4675):
                case (eMfrType.Ltm4686):
                case (eMfrType.Ltm4686B):
                case (eMfrType.Ltm4685):
                case (eMfrType.Ltm4676A):
                case (eMfrType.Ltm4677):
                case (eMfrType.Ltm4678):
                case (eMfrType.Ltm4681):
                case (eMfrType.Ltm4682):
                case (eMfrType.Ltm4683):
                case (eMfrType.Ltm4680):
                case (eMfrType.Ltm4700):
                case (eMfrType.Ltm4706):
                case (eMfrType.Ltm4664):
                case (eMfrType.Obderen3886):
                case (eMfrType.Obderen3886_1):
                case (eMfrType.Ltm4766):
                case (eMfrType.Obderen3884):
                case (eMfrType.Ltm4699):
                case (eMfrType.Obderen7132):
                case (eMfrType.Obderen3887):
                case (eMfrType.Obderen3889):
                case (eMfrType.Obderen7880):
                    {
                        loRange = bag.GetFieldValue(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3886.Command).CurrentValue.PwmModeObderen3886Value.VOUT_USES_LO_RANGE;
                        break;
                    }
                // These MfrTypes are rejected with an exception instead of having a range bit
                // read.
                case (eMfrType.Obderen3882):
                    {
                        throw new NotImplementedException("Bad MfrType; should have been obderen3882Pre");
                    }
                case (eMfrType.Obderen3882_1):
                case (eMfrType.Obderen3882_2):
                    {
                        throw new NotImplementedException("Bad MfrType; should have been obderen3882Pre");
                    }
                case (eMfrType.Obderen7883):
                    {
                        throw new NotImplementedException("Bad MfrType; should have been obderen3882Pre");
                    }
                case (eMfrType.Obderen3882Pre):
                    {
                        loRange = bag.GetFieldValue(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3882.Name).CurrentValue.PwmModeObderen3882Value.VOUT_IS_LOW_RANGE;
                        break;
                    }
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

            // Example: a CreateHiRange wrapper (_loRangeRule false) on a chip reporting loRange
            // true returns true here; on a high-range chip it defers to the base rule, passing its
            // result and DRCResult through.
            if (loRange != _loRangeRule)
                return true;

            return _baseRule.IsGood(bag, ref result);
              
            }
        }
}
