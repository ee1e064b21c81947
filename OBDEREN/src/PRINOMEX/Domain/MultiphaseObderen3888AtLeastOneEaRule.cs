/*
 * Design rule that fails a multiphase rail unless at least one of its 3888-derived pages has EA,
 * meaning the SLAVE_PHASE bit of MFR_PWM_MODE is clear. IsRailGood walks the rail's member pages
 * in order through the page registry. It stops at the first page that is not 3888-derived or at
 * the first page with EA. It reports any failure against the first 3888 page it saw.
 */
namespace PRINOMEX.Domain
{
    using OBDEREN.PRINOMEX.PropertyStuff;
    using global::PRINOMEX.PropertyStuff;
    using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
    using Linear.Common;
    using OBDEREN.PRINOMEX.Domain;
    using Linear.Common.Interfaces;


    public class MultiphaseObderen3888AtLeastOneEaRule : MultiphaseRailDesignRuleBase
    {
        #region constructors -------------------------------------------------

        protected MultiphaseObderen3888AtLeastOneEaRule()
            : base(eDesignRuleType.Error)
        {
        }

        public static MultiphaseObderen3888AtLeastOneEaRule CreateError()
        {
            return new MultiphaseObderen3888AtLeastOneEaRule();
        }

        #endregion

        #region methods ------------------------------------------------------

        public override bool IsRailGood(IMultiphaseConfigState multiphaseConfig, MultiphaseRailGroup rail, ref DRCResult result)
        {
            IPagePropertyRegistry pageRegistry = ObjectFactory.GetInstance<IPagePropertyRegistry>();
            bool isGood = false;

            PagePropertyBag badBag = null;

            foreach (var page in rail.MemberChannels)
            {
                PagePropertyBag gpTemp = pageRegistry.GetPageBag(page.PageRef);

                // If the first page is not derived from 3888 the loop ends immediately and the
                // rule does not apply, so it passes.
                if (gpTemp.ChipInfo.IsDerivedFrom3888 == false)
                {
                    // A non-3888 page is reached here. If no 3888 page came before it, the rule
                    // passes. If earlier 3888 pages were all SLAVE_PHASE, badBag is already set
                    // and the rail fails. Example: a 3888 slave page, another 3888 slave page,
                    // then another chip gives false.
                    isGood = badBag == null;
                    break;
                }

                // Keeps the first 3888 page, so the error points at it rather than at a later
                // page.
                if (badBag == null)
                {
                    badBag = gpTemp;
                }

                // EA ON/OFF (PHASE SELECTION)_初期値は SLAVE_PHASEになってない場合
                if (gpTemp.HasFieldValue(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3888.Command))
                {
                    // A page without an MFR_PWM_MODE value counts as having no EA and leaves
                    // isGood false.
                    if (gpTemp.GetFieldValue((int)CltPmbusCommand.MFR_PWM_MODE_OBDEREN3888.Command)
                        .CurrentValue.PwmModeObderen3888Value.SLAVE_PHASE == false)
                    {
                        // one chan has EA so OK.
                        isGood = true;
                        break;
                    }
                }
            }

            // An empty MemberChannels list also ends here with isGood false and badBag still null.
            if (!isGood)
            {
                result = new DRCResult(badBag, _ruleType, "Multiphase rails must have at least one output with EA", "Multiphase rails must have at least one output with EA");
            }

            return isGood;
        }

        #endregion
    }
}
