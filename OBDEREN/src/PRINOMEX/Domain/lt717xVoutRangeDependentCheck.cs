/*
 * Wrappers that run a wrapped design rule only when a page's chip type and range or mode setting
 * match the flag fixed when the wrapper was built. Each IsGood first screens the chip type, then
 * reads one PMBus field from the page bag and compares it with the stored flag. On a match it
 * returns the wrapped rule's verdict; in every other case it returns true without touching result.
 * Instances come only from the static factories, and the list overloads hand each base rule to
 * ContainerHelper.CreateRules together with the matching single-rule factory.
 */
using System;
using System.Collections.Generic;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace PRINOMEX.Domain
{
    public partial class Lt717xVoutRangeDependentCheck : WrapperRuleBase
    {
        /// <summary>
        /// Wrapped rule that runs only when the channel's range matches this instance; otherwise it
        /// passes.
        /// </summary>
        private readonly DesignRuleCheckBase _baseRule;
        /// <summary>
        /// This is compared with the VOUT_RANGE field of MFR_CHAN_CONFIG_LT717X. It is set once by
        /// one of the three factories and never changed.
        /// </summary>
        private readonly CltMfrChanConfigLt717xDataValue.eVoutRange _voutRange;

        /// <summary>
        /// The base constructor gets the wrapped rule's Type, so the wrapper carries the same rule
        /// type as the rule it gates.
        /// </summary>
        private Lt717xVoutRangeDependentCheck(DesignRuleCheckBase baseRule, CltMfrChanConfigLt717xDataValue.eVoutRange voutRange)
            : base(baseRule.Type, baseRule)
        {
            _baseRule = baseRule;
            _voutRange = voutRange;
        }

        /// <summary>
        /// Each factory binds one VOUT_RANGE value, so a given channel triggers at most one of the
        /// three wrappers.
        /// </summary>
        public static Lt717xVoutRangeDependentCheck CreateLoRange(DesignRuleCheckBase baseRule)
        {
            return new Lt717xVoutRangeDependentCheck(baseRule, CltMfrChanConfigLt717xDataValue.eVoutRange.V0P4_1P375);
        }

        public static Lt717xVoutRangeDependentCheck CreateMidRange(DesignRuleCheckBase baseRule)
        {
            // The mid-range wrapper matches V0P4_2_75. A channel set to V0P4_1P375 or V0P4_5P5
            // passes it untouched.
            return new Lt717xVoutRangeDependentCheck(baseRule, CltMfrChanConfigLt717xDataValue.eVoutRange.V0P4_2_75);
        }

        public static Lt717xVoutRangeDependentCheck CreateHiRange(DesignRuleCheckBase baseRule)
        {
            return new Lt717xVoutRangeDependentCheck(baseRule, CltMfrChanConfigLt717xDataValue.eVoutRange.V0P4_5P5);
        }

        /// <summary>
        /// Pages whose chip is not LT717x skip the range read entirely and return true.
        /// </summary>
        public override bool IsGood(PagePropertyBag bag, ref DRCResult result)
        {
            bool isGood = true;

            if (bag.ChipInfo.IsLT717x)
            {
                // The LT717x channel config is read without a HasFieldValue check, so the field
                // must be present for LT717x pages.
                if (bag.GetFieldValue((int)CltPmbusCommand.MFR_CHAN_CONFIG_LT717X.Command).CurrentValue.MfrChanConfigLt717XDataValue.VOUT_RANGE == _voutRange)
                {
                    // On a range match, the wrapped rule alone decides both the return value and
                    // whether result is written.
                    isGood = _baseRule.IsGood(bag, ref result);
                }
            }

            return isGood;
        }
    }

    public partial class Lt718xChanRangeDependentCheck : WrapperRuleBase
    {
        /// <summary>
        /// This rule runs only when the page's low-Vout-mode state equals _loRangeRule.
        /// </summary>
        private readonly DesignRuleCheckBase _baseRule;
        /// <summary>
        /// When true, the wrapped rule applies while low-Vout mode is on; CreateHiRange passes
        /// false.
        /// </summary>
        private readonly bool _loRangeRule;

        /// <summary>
        /// The private constructor forces callers to go through CreateHiRange, which is the only
        /// factory this class has.
        /// </summary>
        private Lt718xChanRangeDependentCheck(DesignRuleCheckBase baseRule, bool loRangeRule)
            : base(baseRule.Type, baseRule)
        {
            _baseRule = baseRule;
            _loRangeRule = loRangeRule;
        }

        /// <summary>
        /// Because this is the only factory, every instance has _loRangeRule false. The wrapped
        /// rule therefore runs only on LT718x pages where low-Vout mode is not enabled.
        /// </summary>
        public static Lt718xChanRangeDependentCheck CreateHiRange(DesignRuleCheckBase baseRule)
        {
            return new Lt718xChanRangeDependentCheck(baseRule, false);
        }


        public override bool IsGood(PagePropertyBag bag, ref DRCResult result)
        {
            bool isGood = true;

            // Non-LT718x chips return true without reading any field.
            if (bag.ChipInfo.IsLT718x)
            {
                // hi_V_Range is the complement of low_V_mode
                bool isHi = false;
                // Other LT718x types leave isHi false, so they are treated as low-Vout-mode-off
                // for matching.
                switch (bag.MfrType)
                {
                    case Linear.Common.Interfaces.eMfrType.Lt7182S:
                        // The Lt7182S keeps its low-Vout flag in its own PWM mode command, and
                        // this read does not check HasFieldValue first.
                        isHi = bag.GetFieldValue((int)CltPmbusCommand.MFR_PWM_MODE_LT7182S.Command).CurrentValue.PwmModeLt7182SValue.
     ENABLE_LOW_VOUT_MODE.Equals(CltPwmModeLt7182SDataValue.eEnableLowVoutMode.Enable_LowVoutMode);
                        break;
                    // The Lt7184S and the Ltm4714 both read MFR_PWM_MODE_LT7184S, so they share
                    // the same field layout for this check.
                    case Linear.Common.Interfaces.eMfrType.Lt7184S:
                    case Linear.Common.Interfaces.eMfrType.Ltm4714:
                        isHi = bag.GetFieldValue((int)CltPmbusCommand.MFR_PWM_MODE_LT7184S.Command).CurrentValue.PwmModeLt7184SValue.
     ENABLE_LOW_VOUT_MODE.Equals(CltPwmModeLt7184SDataValue.eEnableLowVoutMode.Enable_LowVoutMode); 
                        break;
                }
                    

                // isHi actually holds "low-Vout mode enabled", which is why it is compared to
                // _loRangeRule. Example: mode disabled gives false == false, so the hi-range rule
                // runs.
                if (isHi == _loRangeRule)
                {
                    // The verdict and any result come straight from the wrapped rule.
                    isGood = _baseRule.IsGood(bag, ref result);
                }

            }

            return isGood;
        }
    }

    public partial class Obderen3886ChanRangeDependentCheck : WrapperRuleBase
    {
        /// <summary>
        /// True for instances built by CreateLoRange. It is compared with the page's low-range
        /// state to decide whether the wrapped rule runs.
        /// </summary>
        private readonly bool _loRangeRule;
        private readonly DesignRuleCheckBase _baseRule;

        private Obderen3886ChanRangeDependentCheck(DesignRuleCheckBase baseRule, bool loRangeRule)
            : base(baseRule.Type, baseRule)
        {
            _baseRule = baseRule;
            _loRangeRule = loRangeRule;
        }

        /// <summary>
        /// Wraps each base rule in the list with the same range filter.
        /// </summary>
        public static List<DesignRuleCheckBase> CreateLoRange(List<DesignRuleCheckBase> baseRules)
        {
            // The method group picks the single-rule CreateLoRange overload as the converter
            // applied to the list.
            return ContainerHelper.CreateRules(baseRules, CreateLoRange);
        }

        public static List<DesignRuleCheckBase> CreateHiRange(List<DesignRuleCheckBase> baseRules)
        {
            return ContainerHelper.CreateRules(baseRules, CreateHiRange);
        }

        public static Obderen3886ChanRangeDependentCheck CreateLoRange(DesignRuleCheckBase baseRule)
        {
            return new Obderen3886ChanRangeDependentCheck(baseRule, true);
        }

        public static Obderen3886ChanRangeDependentCheck CreateHiRange(DesignRuleCheckBase baseRule)
        {
            return new Obderen3886ChanRangeDependentCheck(baseRule, false);
        }


        public override bool IsGood(PagePropertyBag bag, ref DRCResult result)
        {
            // Chips outside this list always pass, whatever the wrapped rule says.
            if (bag.ChipInfo.MfrType != Linear.Common.Interfaces.eMfrType.Obderen3886 &&
                bag.ChipInfo.MfrType != Linear.Common.Interfaces.eMfrType.Obderen3886_1 &&
                bag.ChipInfo.MfrType != Linear.Common.Interfaces.eMfrType.Ltm4766 &&
                bag.ChipInfo.MfrType != Linear.Common.Interfaces.eMfrType.Obderen3889 &&
                bag.ChipInfo.MfrType != Linear.Common.Interfaces.eMfrType.Obderen7880 &&
                bag.ChipInfo.MfrType != Linear.Common.Interfaces.eMfrType.Obderen3884 && 
                bag.ChipInfo.MfrType != Linear.Common.Interfaces.eMfrType.Ltm4699 && 
                bag.ChipInfo.MfrType != Linear.Common.Interfaces.eMfrType.Obderen7132 && 
                bag.ChipInfo.MfrType != Linear.Common.Interfaces.eMfrType.Obderen3887 && 
                bag.ChipInfo.MfrType != Linear.Common.Interfaces.eMfrType.Ltm4675 && 
                bag.ChipInfo.MfrType != Linear.Common.Interfaces.eMfrType.Ltm4686 &&
                bag.ChipInfo.MfrType != Linear.Common.Interfaces.eMfrType.Ltm4686B &&
                bag.ChipInfo.MfrType != Linear.Common.Interfaces.eMfrType.Ltm4685 &&
                bag.ChipInfo.MfrType != Linear.Common.Interfaces.eMfrType.Ltm4676A &&
                bag.ChipInfo.MfrType != Linear.Common.Interfaces.eMfrType.Ltm4677 &&
                bag.ChipInfo.MfrType != Linear.Common.Interfaces.eMfrType.Ltm4678 &&
                bag.ChipInfo.MfrType != Linear.Common.Interfaces.eMfrType.Ltm4678A &&
                bag.ChipInfo.MfrType != Linear.Common.Interfaces.eMfrType.Ltm4683 &&
                bag.ChipInfo.MfrType != Linear.Common.Interfaces.eMfrType.Ltm4682 &&
                bag.ChipInfo.MfrType != Linear.Common.Interfaces.eMfrType.Ltm4681 &&
                bag.ChipInfo.MfrType != Linear.Common.Interfaces.eMfrType.Ltm4680 &&
                bag.ChipInfo.MfrType != Linear.Common.Interfaces.eMfrType.Ltm4664 &&
                bag.ChipInfo.MfrType != Linear.Common.Interfaces.eMfrType.Ltm4700 &&
                bag.ChipInfo.MfrType != Linear.Common.Interfaces.eMfrType.Ltm4706 &&
                bag.ChipInfo.MfrType != Linear.Common.Interfaces.eMfrType.Obderen3888 &&
                bag.ChipInfo.MfrType != Linear.Common.Interfaces.eMfrType.Obderen3888_1 &&
                bag.ChipInfo.MfrType != Linear.Common.Interfaces.eMfrType.Obderen3888_9)
            {
                // A chip type outside the list never reads the PWM mode field.
                return true;
            }

            bool isLoRange = false;
            // Chips derived from 3888 are always treated as low range, and their PWM mode is not
            // read.
            if (bag.ChipInfo.IsDerivedFrom3888)
            {
                isLoRange = true;
            }
            else
            {
                // For listed chips that are not 3888-derived, MFR_PWM_MODE_OBDEREN3886 is read
                // without a HasFieldValue check, so the field must be present on those pages.
                isLoRange = bag.GetFieldValue((int)CltPmbusCommand.MFR_PWM_MODE_OBDEREN3886.Command).CurrentValue.PwmModeObderen3886Value.VOUT_USES_LO_RANGE;
            }

              // The wrapped rule runs only when the channel's range matches the one this instance
              // was built for.
              if (isLoRange != _loRangeRule)
            {
                // Example: a lo-range instance on a page whose VOUT_USES_LO_RANGE is false returns
                // true here, and the wrapped rule is not consulted.
                return true;
            }

            return _baseRule.IsGood(bag, ref result);
        }
    }

    public partial class Obderen3886LowDCRModeDependentCheck : WrapperRuleBase
    {
        /// <summary>
        /// True means the wrapped rule applies when ULTRALOW_DCR is set; false means it applies
        /// when it is clear.
        /// </summary>
        private readonly bool _lowDCRModeRule;
        /// <summary>
        /// This is the wrapped rule. It runs only when the page's ULTRALOW_DCR bit equals
        /// _lowDCRModeRule.
        /// </summary>
        private readonly DesignRuleCheckBase _baseRule;

        private Obderen3886LowDCRModeDependentCheck(DesignRuleCheckBase baseRule, bool lowDCRModeRule)
            : base(baseRule.Type, baseRule)
        {
            _baseRule = baseRule;
            _lowDCRModeRule = lowDCRModeRule;
        }

        /// <summary>
        /// Each base rule is wrapped through the single-rule CreateLowDCRMode, so the new wrappers
        /// all share the same mode filter.
        /// </summary>
        public static List<DesignRuleCheckBase> CreateLowDCRMode(List<DesignRuleCheckBase> baseRules)
        {
            return ContainerHelper.CreateRules(baseRules, CreateLowDCRMode);
        }

        public static List<DesignRuleCheckBase> CreateNormalDCRMode(List<DesignRuleCheckBase> baseRules)
        {
            return ContainerHelper.CreateRules(baseRules, CreateNormalDCRMode);
        }

        public static Obderen3886LowDCRModeDependentCheck CreateLowDCRMode(DesignRuleCheckBase baseRule)
        {
            return new Obderen3886LowDCRModeDependentCheck(baseRule, true);
        }

        public static Obderen3886LowDCRModeDependentCheck CreateNormalDCRMode(DesignRuleCheckBase baseRule)
        {
            return new Obderen3886LowDCRModeDependentCheck(baseRule, false);
        }

        public override bool IsGood(PagePropertyBag bag, ref DRCResult result)
        {
            // Only Obderen3884 and Obderen7132 are filtered on DCR mode; every other chip
            // passes.
            if (bag.ChipInfo.MfrType != Linear.Common.Interfaces.eMfrType.Obderen3884 &&
                bag.ChipInfo.MfrType != Linear.Common.Interfaces.eMfrType.Obderen7132)
            {
                return true;
            }

            bool isultraLowDCRMode = false;
            // Both chip types read MFR_PWM_MODE_OBDEREN3884 with no HasFieldValue check. The false
            // assignment just above is always overwritten here.
            isultraLowDCRMode = bag.GetFieldValue((int)CltPmbusCommand.MFR_PWM_MODE_OBDEREN3884.Command).CurrentValue.PwmModeObderen3884Value.ULTRALOW_DCR;

            // Example: a normal-mode wrapper (false) on a page with ULTRALOW_DCR true returns
            // true, so its wrapped rule runs only when ultralow DCR is off.
            if (_lowDCRModeRule != isultraLowDCRMode)
            {
                return true;
            }

            // In the matching mode, this wrapper adds no logic of its own and passes through the
            // wrapped rule's result.
            return _baseRule.IsGood(bag, ref result);
        }
    }
}
