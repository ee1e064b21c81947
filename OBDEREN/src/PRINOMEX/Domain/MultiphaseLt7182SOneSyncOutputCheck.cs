/*
 * Design-rule checks for multiphase rails and single pages of LT718x, LT717x and related chips.
 * Each rule gets the IPagePropertyRegistry from ObjectFactory and reads current field values from
 * the PagePropertyBag of a chip or page. On a violation it fills the ref DRCResult with its
 * severity and resource messages and returns false. Rail rules walk a rail's member chips or
 * channels in order and stop at the first member that is not a supported chip type, so only that
 * leading run is checked. Paged rules judge one bag at a time, and instances come from static
 * factory methods because the constructors are protected.
 */
using System;
using System.Collections.Generic;
using Linear.Common;
using Linear.Common.Interfaces;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.PropertyStuff;
using PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace PRINOMEX.Domain
{
    #region Obderen7182SOneSyncOutputCheck

    /// <summary>
    /// Rail rule for rails that span several chips: the sync config byte must mark exactly one chip
    /// with value 1 and every other chip with value 2.
    /// </summary>
    public class MultiphaseLt7182SOneSyncOutputCheck : MultiphaseRailDesignRuleBase
    {
        #region Construction

        protected MultiphaseLt7182SOneSyncOutputCheck() : base(eDesignRuleType.Error)
        {

        }

        /// <summary>
        /// Reports the rule as not paged; no other class in the shown code overrides this property.
        /// </summary>
        public override bool PagedRule => false;

        public static MultiphaseLt7182SOneSyncOutputCheck CreateError()
        {
            return new MultiphaseLt7182SOneSyncOutputCheck();
        }
        #endregion

        /// <summary>
        /// Counts the 1 and 2 values across the rail's unique chips, then compares the counts with
        /// the chip total. A rail with a single chip always passes, and result is left untouched.
        /// </summary>
        public override bool IsRailGood(IMultiphaseConfigState multiphaseConfig, MultiphaseRailGroup rail, ref DRCResult result)
        {
            var good = true;
            bool found718X = false;
            IPagePropertyRegistry registry = ObjectFactory.GetInstance<IPagePropertyRegistry>();
            int numMasterSelected = 0;
            int numSlaveSelected = 0;

            // Counts every unique chip, including any the loop never reaches after a break.
            int numChips = rail.UniqueMemberChips.Count;

            PagePropertyBag firstBag = null;
            if (numChips > 1) //check on more than one chip
            {
                foreach (IChip chip in rail.UniqueMemberChips)
                {
                    PagePropertyBag bag = registry.GetChipBag(chip);
                    // Taken before the type check, so a reported result names the rail's first
                    // chip even if that chip is not LT718x.
                    if (firstBag == null)
                    {
                        firstBag = bag;
                    }
                    // Stops at the first non-LT718x chip, so later chips are neither counted nor
                    // checked.
                    if (!bag.ChipInfo.IsLT718x)
                    {
                        break;
                    }
                    // A chip without the sync field also ends the walk; counts gathered so far are
                    // kept.
                    if ((!bag.HasFieldValue(CltPmbusCommand.MFR_SYNC_CONFIG_LT71XX.Command)))
                    {
                        break;
                    }
                    else
                    {
                        found718X = true;
                        byte val = bag.GetFieldValue(CltPmbusCommand.MFR_SYNC_CONFIG_LT71XX.Command).CurrentValue.ByteValue;
                        // Values other than 1 and 2 count toward neither total, so such a chip
                        // makes the slave check below fail.
                        switch (val)
                        {
                            case 1:
                                numMasterSelected++;
                                break;

                            case 2:
                                numSlaveSelected++;
                                break;
                        }
                    }
                }
                // If the first chip was not LT718x or had no sync field, nothing was counted and
                // the rail passes.
                if (found718X) //at least one booster, check for errors:
                {
                    // Example with three chips: values 1,2,2 give one master and 2 slaves, which
                    // equals 3 - 1, so the rail passes. Values 1,2,0 give 1 slave, which is not 2,
                    // so it fails. Values 2,2,2 give 0 masters, so it fails.
                    if (numMasterSelected != 1 || numSlaveSelected != numChips - numMasterSelected)
                    {
                        good = false;
                        result = new DRCResult(firstBag,
                            _ruleType,
                            RuleResources.LT718x.Lt718xOnlyOnePolyphaseDisabledErrorMessage,
                            RuleResources.LT718x.Lt718xOnlyOnePolyphaseDisabledShortDescription);
                    }
                }
            }
            return good;
        }

    }
    #endregion

    #region Obderen7182SEnableShareClockRule

    /// <summary>
    /// Rail rule that fails when any LT718x channel in the leading run has
    /// ENABLE_SHARE_CLOCK_PULLDOWN cleared in MFR_CHAN_CONFIG.
    /// </summary>
    public class MultiphaseLt7182SEnableShareClockRule : MultiphaseRailDesignRuleBase
    {
        #region Construction

        protected MultiphaseLt7182SEnableShareClockRule() : base(eDesignRuleType.Error)
        {

        }

        public static MultiphaseLt7182SEnableShareClockRule CreateError()
        {
            return new MultiphaseLt7182SEnableShareClockRule();
        }
        #endregion

        /// <summary>
        /// Walks the rail's channel pages in order and stops at the first failure. The error is
        /// reported against the first page, not the failing one.
        /// </summary>
        public override bool IsRailGood(IMultiphaseConfigState multiphaseConfig, MultiphaseRailGroup rail, ref DRCResult result)
        {
            bool good = true;
            IPagePropertyRegistry registry = ObjectFactory.GetInstance<IPagePropertyRegistry>();
            PagePropertyBag firstBag = null;
            foreach (IDevicePage page in rail.MemberChannels)
            {
                PagePropertyBag bag = registry.GetPageBag(page.PageRef);
                // This break comes before firstBag is set. If the first page is not LT718x, the
                // loop ends with good still true, so a null firstBag is never reported.
                if (!bag.ChipInfo.IsLT718x)
                {
                    break;
                }
                if (firstBag == null)
                {
                    firstBag = bag;
                }
                // A page without the channel config field is skipped and cannot fail the rail.
                if (bag.HasFieldValue(CltPmbusCommand.MFR_CHAN_CONFIG_LT718X.Command))
                {
                    var covData = bag.GetFieldValue(CltPmbusCommand.MFR_CHAN_CONFIG_LT718X.Command).CurrentValue.MfrChanConfigLt718XDataValue;
                    if (!covData.ENABLE_SHARE_CLOCK_PULLDOWN)
                    {
                        good = false;
                        break;
                    }
                }
            }
            if (!good)
            {
                result = new DRCResult(firstBag,
                       _ruleType,
                       RuleResources.LT718x.Lt718xEnableShareClockOnAllChipsErrorMessage,
                       RuleResources.LT718x.Lt718xEnableShareClockOnAllChipsErrorShortDescription);
            }
            //Else good (if good)
            return good;
        }
    }

    #endregion

    #region Obderen7182STurnOffIfShareClockHeldLowRule

    /// <summary>
    /// Same walk as the share-clock pulldown rule, but it fails when any LT718x channel in the
    /// leading run has SHARE_CLOCK_CONTROL cleared.
    /// </summary>
    public class MultiphaseLt7182STurnOffIfShareClockHeldLowRule : MultiphaseRailDesignRuleBase
    {
        #region Construction

        protected MultiphaseLt7182STurnOffIfShareClockHeldLowRule() : base(eDesignRuleType.Error)
        {

        }

        public static MultiphaseLt7182STurnOffIfShareClockHeldLowRule CreateError()
        {
            return new MultiphaseLt7182STurnOffIfShareClockHeldLowRule();
        }
        #endregion

        public override bool IsRailGood(IMultiphaseConfigState multiphaseConfig, MultiphaseRailGroup rail, ref DRCResult result)
        {
            bool good = true;
            IPagePropertyRegistry registry = ObjectFactory.GetInstance<IPagePropertyRegistry>();
            PagePropertyBag firstBag = null;
            foreach (IDevicePage page in rail.MemberChannels)
            {
                PagePropertyBag bag = registry.GetPageBag(page.PageRef);
                if (!bag.ChipInfo.IsLT718x)
                {
                    break;
                }
                if (firstBag == null)
                {
                    firstBag = bag;
                }
                // Pages without the channel config field pass silently.
                if (bag.HasFieldValue(CltPmbusCommand.MFR_CHAN_CONFIG_LT718X.Command))
                {
                    var covData = bag.GetFieldValue(CltPmbusCommand.MFR_CHAN_CONFIG_LT718X.Command).CurrentValue.MfrChanConfigLt718XDataValue;
                    if (!covData.SHARE_CLOCK_CONTROL)
                    {
                        good = false;
                        break;
                    }
                }
            }
            if (!good)
            {
                result = new DRCResult(firstBag,
                       _ruleType,
                       RuleResources.LT718x.Lt718xTurnOffIfShareClockHeldLowOnAllChipsErrorMessage,
                       RuleResources.LT718x.Lt718xTurnOffIfShareClockHeldLowOnAllChipsErrorShortDescription);
            }
            //Else good (if good)
            return good;
        }
    }

    #endregion

    #region Obderen718xSameErrorAmplifierRule

    /// <summary>
    /// Rail rule requiring every LT718x channel in the leading run to have the same EA_GM setting
    /// in its PWM mode field.
    /// </summary>
    public class MultiphaseLt718xSameErrorAmplifierRule : MultiphaseRailDesignRuleBase
    {
        #region Construction

        protected MultiphaseLt718xSameErrorAmplifierRule() : base(eDesignRuleType.Error)
        {

        }

        public static MultiphaseLt718xSameErrorAmplifierRule CreateError()
        {
            return new MultiphaseLt718xSameErrorAmplifierRule();
        }
        #endregion

        /// <summary>
        /// Uses the first channel's EA_GM as the baseline and compares each later channel with it,
        /// stopping at the first mismatch.
        /// </summary>
        public override bool IsRailGood(IMultiphaseConfigState multiphaseConfig, MultiphaseRailGroup rail, ref DRCResult result)
        {
            bool good = true;
            IPagePropertyRegistry registry = ObjectFactory.GetInstance<IPagePropertyRegistry>();
            PagePropertyBag firstBag = null;
            // Kept across iterations, so a page that has neither PWM mode field reuses the
            // previous page's value and compares equal.
            int errorAmp = 0;
            int oldErrorAmp = 0;

            for (int i = 0; i < rail.MemberChannels.Count; i++)
            {
                PagePropertyBag bag = registry.GetPageBag(rail.MemberChannels[i].PageRef);
                if (!bag.ChipInfo.IsLT718x)
                {
                    break;
                }
                // The LT7182S field is checked first. The LT7184S field is read only when the
                // 7182S one is absent.
                if (bag.HasFieldValue(CltPmbusCommand.MFR_PWM_MODE_LT7182S.Name))
                {
                    errorAmp = (int)bag.GetFieldValue(CltPmbusCommand.MFR_PWM_MODE_LT7182S.Command).CurrentValue.PwmModeLt7182SValue.EA_GM;

                }
                else if (bag.HasFieldValue(CltPmbusCommand.MFR_PWM_MODE_LT7184S.Name))
                {
                    errorAmp = (int)bag.GetFieldValue(CltPmbusCommand.MFR_PWM_MODE_LT7184S.Command).CurrentValue.PwmModeLt7184SValue.EA_GM;
                }
                // Index 0 sets both the baseline and the bag used in any report. If page 0 is not
                // LT718x, the loop breaks before this and the rail passes.
                if (i == 0)
                {
                    firstBag = bag;
                    oldErrorAmp = errorAmp;
                }
                else
                {
                    // Example: EA_GM values 3,3,5 match on the second page and differ on the
                    // third, so the rule fails there and reports the first page.
                    if (errorAmp != oldErrorAmp)
                    {
                        good = false;
                        break;
                    }
                }
            }
            if (!good)
            {
                result = new DRCResult(firstBag,
                       _ruleType,
                       RuleResources.LT718x.Lt718xSameErrorAmpErrorMessage,
                       RuleResources.LT718x.Lt718xSameEaShortDescription);
            }
            //Else good (if good)
            return good;
        }
    }
    #endregion

    #region Obderen718xSameHplvRule

    /// <summary>
    /// Same shape as the error amplifier rule, comparing ENABLE_LOW_VOUT_MODE across the leading
    /// run of LT718x channels.
    /// </summary>
    public class MultiphaseLt718xSameHplvRule : MultiphaseRailDesignRuleBase
    {
        #region Construction

        protected MultiphaseLt718xSameHplvRule() : base(eDesignRuleType.Error)
        {

        }

        public static MultiphaseLt718xSameHplvRule CreateError()
        {
            return new MultiphaseLt718xSameHplvRule();
        }
        #endregion

        public override bool IsRailGood(IMultiphaseConfigState multiphaseConfig, MultiphaseRailGroup rail, ref DRCResult result)
        {
            bool good = true;
            IPagePropertyRegistry registry = ObjectFactory.GetInstance<IPagePropertyRegistry>();
            PagePropertyBag firstBag = null;
            int hplv = 0;
            int oldhplv = 0;
            for (int i = 0; i < rail.MemberChannels.Count; i++)
            {
                PagePropertyBag bag = registry.GetPageBag(rail.MemberChannels[i].PageRef);
                if (!bag.ChipInfo.IsLT718x)
                {
                    break;
                }
                if (bag.HasFieldValue(CltPmbusCommand.MFR_PWM_MODE_LT7182S.Name))
                {
                    hplv = (int)bag.GetFieldValue(CltPmbusCommand.MFR_PWM_MODE_LT7182S.Command).CurrentValue.PwmModeLt7182SValue.ENABLE_LOW_VOUT_MODE;
                }
                else if (bag.HasFieldValue(CltPmbusCommand.MFR_PWM_MODE_LT7184S.Name))
                {
                    hplv = (int)bag.GetFieldValue(CltPmbusCommand.MFR_PWM_MODE_LT7184S.Command).CurrentValue.PwmModeLt7184SValue.ENABLE_LOW_VOUT_MODE;
                }

                // The first page's value is the baseline. A page with neither PWM mode field keeps
                // the prior page's hplv, so it never mismatches.
                if (i == 0)
                {
                    firstBag = bag;
                    oldhplv = hplv;
                }
                else
                {
                    if (hplv != oldhplv)
                    {
                        good = false;
                        break;
                    }
                }
            }
            if (!good)
            {
                result = new DRCResult(firstBag,
                       _ruleType,
                       RuleResources.LT718x.Lt718xSameHplvErrorMessage,
                       RuleResources.LT718x.Lt718xSameHplvShortDescription);
            }
            //Else good (if good)
            return good;
        }
    }
    #endregion

    #region Lt7182SFcmRule

    /// <summary>
    /// Rail rule that fails when any channel in the leading run of LT718x or LT7171/LT7171_1/LT7173
    /// pages has its PWM mode set to Pulse_Skip.
    /// </summary>
    public class MultiphaseLt7182SFcmRule : MultiphaseRailDesignRuleBase
    {
        #region Construction

        protected MultiphaseLt7182SFcmRule() : base(eDesignRuleType.Error)
        {

        }

        public static MultiphaseLt7182SFcmRule CreateError()
        {
            return new MultiphaseLt7182SFcmRule();
        }
        #endregion

        public override bool IsRailGood(IMultiphaseConfigState multiphaseConfig, MultiphaseRailGroup rail, ref DRCResult result)
        {
            bool good = true;
            IPagePropertyRegistry registry = ObjectFactory.GetInstance<IPagePropertyRegistry>();
            PagePropertyBag firstBag = null;
            foreach (IDevicePage page in rail.MemberChannels)
            {
                PagePropertyBag bag = registry.GetPageBag(page.PageRef);
                // Set before the type check, so the first page becomes the report target whatever
                // its chip type.
                if (firstBag == null) firstBag = bag;
                bool is717XChip = bag.ChipInfo.MfrType == eMfrType.Lt7171 || bag.ChipInfo.MfrType == eMfrType.Lt7171_1 || bag.ChipInfo.MfrType == eMfrType.Lt7173;
                if (!(bag.ChipInfo.IsLT718x || is717XChip))
                {
                    break;
                }


                // Only the first PWM mode field found is judged, tried in the order LT7182S,
                // LT7184S, LT717X. A page with none of them passes.
                if (bag.HasFieldValue(CltPmbusCommand.MFR_PWM_MODE_LT7182S.Name))
                {
                    // Any mode other than Pulse_Skip moves on to the next page. Pulse_Skip falls
                    // through to the failure.
                    if (bag.GetFieldValue(CltPmbusCommand.MFR_PWM_MODE_LT7182S.Command).CurrentValue.PwmModeLt7182SValue.PWM_MODE != CltPwmModeLt7182SDataValue.ePwmMode.Pulse_Skip)
                        continue;

                    good = false;
                    break;
                }
                else if (bag.HasFieldValue(CltPmbusCommand.MFR_PWM_MODE_LT7184S.Name))
                {
                    if (bag.GetFieldValue(CltPmbusCommand.MFR_PWM_MODE_LT7184S.Command).CurrentValue.PwmModeLt7184SValue.PWM_MODE != CltPwmModeLt7184SDataValue.ePwmMode.Pulse_Skip)
                        continue;

                    good = false;
                    break;
                }
                else if (bag.HasFieldValue(CltPmbusCommand.MFR_PWM_MODE_LT717X.Name))
                {
                    if (bag.GetFieldValue(CltPmbusCommand.MFR_PWM_MODE_LT717X.Command).CurrentValue.PwmModeLt717xValue.PWM_MODE != CltPwmModeLt717xDataValue.ePwmMode.Pulse_Skip)
                        continue;

                    good = false;
                    break;

                }
            }
            if (!good)
            {
                result = new DRCResult(firstBag,
                       _ruleType,
                       RuleResources.LT718x.Lt718xFixedControlModeShouldNotBePulseSkip,
                       RuleResources.LT718x.Lt718xFixedControlModeShouldNotBePulseSkipShort);
            }
            //Else good (if good)
            return good;
        }
    }
    #endregion

    #region FenvanixMinimumSlopeCheck

    /// <summary>
    /// Paged rule that limits one rise/fall time field to VOUT_COMMAND multiplied by a fixed slope
    /// factor; the field is chosen per instance.
    /// </summary>
    public class FenvanixMinimumSlopeCheck : PagedDesignRuleBase
    {
        /// <summary>
        /// Picks the larger factor, 116.4, when true, and 58.2 otherwise.
        /// </summary>
        private bool _loRange;
        private CltPmbusCommand _cmd = null;

        #region Construction

        protected FenvanixMinimumSlopeCheck(CltPmbusCommand cmd, bool loRange) : base(eDesignRuleType.Error)
        {
            _cmd = cmd;
            _loRange = loRange;
        }

        /// <summary>
        /// Returns one rule for TON_RISE and one for TOFF_FALL, both with the same range flag.
        /// </summary>
        public static List<DesignRuleCheckBase> CreateErrors(bool loRange)
        {
            return new List<DesignRuleCheckBase>()
            {
                new FenvanixMinimumSlopeCheck( CltPmbusCommand.TON_RISE, loRange ),
                new FenvanixMinimumSlopeCheck( CltPmbusCommand.TOFF_FALL, loRange)
            };

        }
        #endregion

        public override bool IsGood(PagePropertyBag bag, ref DRCResult result)
        {
            float minSlope = _loRange ? 116.4f : 58.2f;
            // Read without a HasFieldValue check, unlike the restart delay rule below.
            float value = bag.GetFieldValue(_cmd.Name).FloatVal;
            float minValue = bag.GetFieldValue(CltPmbusCommand.VOUT_COMMAND.Name).FloatVal * minSlope;

            // Example: VOUT_COMMAND 1.0 with loRange false gives a limit of 58.2, so a TON_RISE of
            // 50 passes and 60 fails. Equality passes.
            bool good = value <= minValue;

            if (!good)
            {
                // The format arguments are the command name and the computed limit.
                string errStr = string.Format(RuleResources.FENVANIX.MinimumSlopeErrorString, _cmd.Name, minValue);
                string errGridStr = string.Format(RuleResources.FENVANIX.MinimumSlopeErrorShortDescription, _cmd.Name, minValue);
                result = new DRCResult(bag, _ruleType, errStr, errGridStr);
            }

            return good;
        }
    }

    #endregion

    #region CheckUnachievableMfrRestart

    /// <summary>
    /// Paged rule requiring the restart delay to be at least TOFF_DELAY + TOFF_FALL plus a fixed
    /// offset that the subclass gives.
    /// </summary>
    public class CheckUnachievableMfrRestart : PagedDesignRuleBase
    {
        /// <summary>
        /// Added to the two off-timing values to form the lower bound.
        /// </summary>
        private float _timeOffsetInMs;
        private CltPmbusCommand _cmd = null;

        #region Construction

        protected CheckUnachievableMfrRestart(float timeOffsetInMs) : base(eDesignRuleType.Error)
        {
            _timeOffsetInMs = timeOffsetInMs;
        }

        #endregion

        /// <summary>
        /// Returns true when any of the three fields is absent. Otherwise the result is filled in
        /// before the comparison, so it is set even on a pass, and the return value decides.
        /// </summary>
        public override bool IsGood(PagePropertyBag bag, ref DRCResult result)
        {
            if (!bag.HasFieldValue(CltPmbusCommand.MFR_RESTART_DELAY_OBDEREN_PAGED.Name))
                return true;

            if (!bag.HasFieldValue(CltPmbusCommand.TOFF_DELAY.Name))
                return true;

            if (!bag.HasFieldValue(CltPmbusCommand.TOFF_FALL.Name))
                return true;

            float restart = bag.GetFieldValue(CltPmbusCommand.MFR_RESTART_DELAY_OBDEREN_PAGED.Name).FloatVal;
            float toff_delay = bag.GetFieldValue(CltPmbusCommand.TOFF_DELAY.Name).FloatVal;
            float toff_fall = bag.GetFieldValue(CltPmbusCommand.TOFF_FALL.Name).FloatVal;
            // Example: with TOFF_DELAY 10, TOFF_FALL 5 and an offset of 136, minVal is 151. A
            // restart delay of 150 fails and 151 passes.
            float minVal = toff_delay + toff_fall + _timeOffsetInMs;

            result = new DRCResult(bag, _ruleType,
                String.Format(RuleResources.Generic.MfrRestartDelayUnachievableErrorString, _timeOffsetInMs, minVal),
                String.Format(RuleResources.Generic.MfrRestartDelayUnachievableErrorShortDescription, _timeOffsetInMs, minVal));

            return restart >= minVal;
        }
    }

    /// <summary>
    /// Restart delay check with a fixed offset of 136.
    /// </summary>
    public class FenvanixCheckUnachievableMfrRestart : CheckUnachievableMfrRestart
    {
        #region Construction
        protected FenvanixCheckUnachievableMfrRestart() : base(136)
        {

        }

        public static DesignRuleCheckBase CreateError()
        {
            return new FenvanixCheckUnachievableMfrRestart();
        }
        #endregion
    }

    /// <summary>
    /// Warning rule for LT7182S pages in projects with more than one chip: TON_MAX_FAULT_RESPONSE
    /// must not have action 0.
    /// </summary>
    public class Lt7182CheckTonMaxFaultResponse : PagedDesignRuleBase
    {
        #region Construction

        protected Lt7182CheckTonMaxFaultResponse() : base(eDesignRuleType.Warning)
        {

        }

        public static DesignRuleCheckBase CreateWarning()
        {
            return new Lt7182CheckTonMaxFaultResponse();
        }
        #endregion

        public override bool IsGood(PagePropertyBag bag, ref DRCResult result)
        {
            bool good = true;
            // The chip count comes from the whole project hierarchy, not from a rail.
            int chipCount = ObjectFactory.GetInstance<IProjectHierarchy>().NumChips;
            string cmd = CltPmbusCommand.TON_MAX_FAULT_RESPONSE.Name;
            // All three conditions must hold. A single-chip project, another chip type or a
            // missing field leaves good true.
            if (bag.HasFieldValue(cmd) && bag.MfrType == eMfrType.Lt7182S && chipCount > 1)
            {
                // Example: action 0 gives false and raises the warning; any nonzero action passes.
                good = ((uint)bag.GetFieldValue(cmd).CurrentValue.FaultResponseData.action) != 0;
            }
            if (!good)
            {
                result = new DRCResult(bag, _ruleType, RuleResources.LT7182S.Lt7182STonFROpeningBodyHardwareSevere, RuleResources.LT7182S.Lt7182STonFrPowerGoodShortDescription);
            }
            return good;
        }
    }

    /// <summary>
    /// Restart delay check with a fixed offset of 0.020.
    /// </summary>
    public class Lt7182CheckUnachievableMfrRestart : CheckUnachievableMfrRestart
    {
        #region Construction
        protected Lt7182CheckUnachievableMfrRestart() : base(0.020f)
        {

        }

        public static DesignRuleCheckBase CreateError()
        {
            return new Lt7182CheckUnachievableMfrRestart();
        }
        #endregion
    }

    #endregion
}
