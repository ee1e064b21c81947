/*
 * Design rule that requires every scanned 3888-derived page of a multiphase rail to share the same
 * R_ITH in MFR_PWM_COMP. If any scanned page is SLAVE_PHASE, the rail passes outright. IsRailGood
 * walks member pages in order until the first non-3888 page or the first slave page. It takes the
 * first page with an MFR_PWM_COMP value as the reference. An error is reported against that
 * reference page only when no slave page was found and a mismatch was.
 */
namespace PRINOMEX.Domain
{
    using OBDEREN.PRINOMEX.PropertyStuff;
    using global::PRINOMEX.PropertyStuff;
    using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
    using Linear.Common;
    using OBDEREN.PRINOMEX.Domain;
    using Linear.Common.Interfaces;

    public class MultiphaseObderen3888SameRithWithAllEasRule : MultiphaseRailDesignRuleBase
    {
        #region constructors -------------------------------------------------

        
        protected MultiphaseObderen3888SameRithWithAllEasRule()
            : base(eDesignRuleType.Error)
        {
        }      

        public static MultiphaseObderen3888SameRithWithAllEasRule CreateError()
        {
            return new MultiphaseObderen3888SameRithWithAllEasRule();
        }

        #endregion

        #region methods ------------------------------------------------------

        public override bool IsRailGood(IMultiphaseConfigState multiphaseConfig, MultiphaseRailGroup rail, ref DRCResult result)
        {
            IPagePropertyRegistry pageRegistry = ObjectFactory.GetInstance<IPagePropertyRegistry>();
            bool isGood = true;
            bool _atLeastOneSlave = false;

            // get the reference value
            bool firstFound = true;

            // initial value as R_ITH_1P00
            CltMfrPwmCompObderen3888DataValue.eR_ITH refR_ITH =  CltMfrPwmCompObderen3888DataValue.eR_ITH.R_ITH_1P00;

            // Stays null only if no page has an MFR_PWM_COMP value. In that case isGood also stays
            // true, so a null bag is never reported.
            PagePropertyBag badBag = null;

            foreach (var page in rail.MemberChannels)
            {
                PagePropertyBag gpTemp = pageRegistry.GetPageBag(page.PageRef);
                // OBDEREN3888じゃない場合はスルー。
                if (gpTemp.ChipInfo.IsDerivedFrom3888 == false) break;

                // EA ON/OFF (PHASE SELECTION)_初期値は SLAVE_PHASEになってない場合
                if (gpTemp.HasFieldValue(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3888.Command))
                {
                    if (gpTemp.GetFieldValue((int)CltPmbusCommand.MFR_PWM_MODE_OBDEREN3888.Command)
                        .CurrentValue.PwmModeObderen3888Value.SLAVE_PHASE == true)
                    {
                        // one chan is slave so OK.
                        _atLeastOneSlave = true;
                        // Leaving at the first slave page is enough, because one slave makes the
                        // rule pass whatever later pages hold.
                        break;
                    }
                }

                // SLAVE_PHASEになってない場合だけ、残り以下の処理を実施する
                if (gpTemp.HasFieldValue(CltPmbusCommand.MFR_PWM_COMP_OBDEREN3888.Command))
                {
                    CltMfrPwmCompObderen3888DataValue.eR_ITH thisR_ITH = gpTemp.GetFieldValue((int)CltPmbusCommand.MFR_PWM_COMP_OBDEREN3888.Command).CurrentValue.MfrPwmCompObderen3888Value.R_ITH;

                    if (firstFound)     // Update 
                    {
                        refR_ITH = thisR_ITH;
                        firstFound = false;     // Have definitely found an adaptive test
                        badBag = gpTemp;
                    }
                    else if (thisR_ITH != refR_ITH)      // See if R_ITH is same
                    {
                        // There is no break here, so scanning continues and a later slave page can
                        // still turn the result into a pass. Example: R_ITH values A, then B, then
                        // a slave page leave isGood false but _atLeastOneSlave true, so the rule
                        // passes.
                        isGood = false;
                    }
                }
            }

            // This condition is the negation of the return value, so result is set exactly when
            // false is returned.
            if (_atLeastOneSlave == false && isGood == false)
            {
                result = new DRCResult(badBag, _ruleType, "Multiphase rails must have the same R_ITH in MFR_PWM_COMP", "Multiphase rails must have the same R_ITH in MFR_PWM_COMP");
            }

            return (_atLeastOneSlave == true) || isGood;
        }

        #endregion
    }
}
