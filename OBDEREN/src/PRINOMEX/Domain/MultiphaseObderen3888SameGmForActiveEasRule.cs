/*
 * Design rule that requires all EA-enabled pages of a multiphase rail to use the same EA_GM
 * setting in MFR_PWM_COMP. A page is EA-enabled when SLAVE_PHASE is clear in MFR_PWM_MODE. The
 * rule relies on the base class: IsGood stores the page under test in currentBag before calling
 * IsRailGood. The scan runs only when that page itself is EA-enabled. It walks member pages in
 * order and takes the first EA-enabled page with an MFR_PWM_COMP value as the reference. It stops
 * at the first mismatch or at the first page that is neither Obderen3888 nor Obderen3888_1.
 */
namespace PRINOMEX.Domain
{
    using OBDEREN.PRINOMEX.PropertyStuff;
    using global::PRINOMEX.PropertyStuff;
    using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
    using Linear.Common;
    using OBDEREN.PRINOMEX.Domain;
    using Linear.Common.Interfaces;
    public class MultiphaseObderen3888SameGmForActiveEasRule : MultiphaseRailDesignRuleBase
    {
        #region constructors -------------------------------------------------


        protected MultiphaseObderen3888SameGmForActiveEasRule()
            : base(eDesignRuleType.Error)
        {
        }

        public static MultiphaseObderen3888SameGmForActiveEasRule CreateError()
        {
            return new MultiphaseObderen3888SameGmForActiveEasRule();
        }

        #endregion

        #region methods ------------------------------------------------------

        public override bool IsRailGood(IMultiphaseConfigState multiphaseConfig, MultiphaseRailGroup rail, ref DRCResult result)
        {
            IPagePropertyRegistry pageRegistry = ObjectFactory.GetInstance<IPagePropertyRegistry>();

            // Placeholder that is replaced by the first EA-enabled page before any comparison is
            // made.
            CltMfrPwmCompObderen3888DataValue.eEA_GM refGM = CltMfrPwmCompObderen3888DataValue.eEA_GM.GM_1P00;

            // Set together with refGM, so a failure names the reference page. It stays null only
            // when no mismatch can occur.
            PagePropertyBag badBag = null;

            // get the reference value
            bool firstFound = true;

            // Activeの場合のGMが同じかどうかを判定する　(Slave_ONの場合は、ERR_AMPをOFFにするので)
            bool isGood = true;

            // Needs currentBag to be set by the base IsGood first. When the page under test is
            // SLAVE_PHASE or lacks MFR_PWM_MODE, check is false and the rail passes without a
            // scan.
            bool check = errorAmpEnabledForBag(currentBag);

            if (check)
            {
                foreach (var page in rail.MemberChannels)
                {
                    PagePropertyBag gpTemp = pageRegistry.GetPageBag(page.PageRef);

                    // The scan stops at the first page that is not Obderen3888 or 3888_1. This is
                    // a narrower test than IsDerivedFrom3888.
                    if (gpTemp.MfrType != eMfrType.Obderen3888 && gpTemp.MfrType != eMfrType.Obderen3888_1)
                    {
                        break;      // OBDEREN3888 じゃない場合、確認せずスルー
                    }

                    // Pages with EA disabled are skipped, so their GM may differ freely.
                    bool gEnable = errorAmpEnabledForBag(gpTemp);

                    // A page without an MFR_PWM_COMP value is ignored, even when EA is enabled.
                    if (gpTemp.HasFieldValue(CltPmbusCommand.MFR_PWM_COMP_OBDEREN3888.Command))
                    {
                        CltMfrPwmCompObderen3888DataValue.eEA_GM thisGm = gpTemp.GetFieldValue((int)CltPmbusCommand.MFR_PWM_COMP_OBDEREN3888.Command).CurrentValue.MfrPwmCompObderen3888Value.EA_GM;

                        if (gEnable)
                        {
                            if (firstFound)     // Update reference GM value for first test
                            {
                                refGM = thisGm;
                                firstFound = false;     // Have definitely found an adaptive test
                                badBag = gpTemp;
                            }
                            else if (thisGm != refGM)      // See if GM is same
                            {
                                // Example: EA-enabled pages with GM_1P00, GM_1P00 and then a
                                // different GM fail at the third page. badBag still names the
                                // first EA page.
                                isGood = false;
                                break;
                            }
                        }
                    }
                }

                if (!isGood)
                {
                    result = new DRCResult(badBag, _ruleType, "Multiphase rails must have the same GM for active", "Multiphase rails must have the same GM for active");
                }
            }

            return isGood;  // if all EA OFF, it's good
        }

        /// <summary>
        /// Returns true only when MFR_PWM_MODE is present and its SLAVE_PHASE bit is clear, so a
        /// missing field reads as EA disabled.
        /// </summary>
        private bool errorAmpEnabledForBag(PagePropertyBag pageBag)
        {
            bool ret = false;

            if (pageBag.HasFieldValue(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3888.Command))
            {
                ret = !pageBag.GetFieldValue((int)CltPmbusCommand.MFR_PWM_MODE_OBDEREN3888.Command)
                    .CurrentValue.PwmModeObderen3888Value.SLAVE_PHASE;
            }

            return ret;
        }

        #endregion
    }
}
