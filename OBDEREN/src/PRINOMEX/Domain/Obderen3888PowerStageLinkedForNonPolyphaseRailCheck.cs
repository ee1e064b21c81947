/*
 * Warns when a 3888-derived page and its partner page disagree on EDRMOS_UV_HW_RESPONSE in
 * MFR_PWM_MODE, but only when neither page belongs to a multiphase rail. The partner's bag comes
 * from the page property registry, and the rail data comes from the project configuration.
 */
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;
using Linear.Common;
using Linear.Common.Interfaces;

namespace PRINOMEX.Domain
{
    public class Obderen3888PowerStageLinkedForNonPolyphaseRailCheck : PagedDesignRuleBase
    {
        #region constructors

        protected Obderen3888PowerStageLinkedForNonPolyphaseRailCheck()
            : base(eDesignRuleType.Warning)
        {
        }

        public static DesignRuleCheckBase CreateWarning()
        {
            return new Obderen3888PowerStageLinkedForNonPolyphaseRailCheck();
        }

        #endregion constructors

        //***********************************
        public override bool IsGood(PagePropertyBag bag, ref DRCResult result)
        {
            bool good = true;

            if (bag.ChipInfo.IsDerivedFrom3888)
            {
                // filter EDRMOS_UV_HW_RESPONSE for nonpolyphase rails
                IProjectConfigState config = ObjectFactory.GetInstance<IProjectConfigState>();

                // Page 0 pairs with page 1, and every other page pairs with page 0. For example,
                // page 1 gives 0 and page 2 also gives 0.
                PRINOMEX.PropertyStuff.PageRef phaseDevicePageRef = new PRINOMEX.PropertyStuff.PageRef(bag.PageRef.ChipId, (bag.PageRef.PageNum == 0) ? 1 : 0); // This rule only uses page 0 or 1
                PagePropertyBag phaseChipBag = ObjectFactory.GetInstance<PRINOMEX.PropertyStuff.IPagePropertyRegistry>().GetPageBag(phaseDevicePageRef);
                // The check runs when there is no multiphase configuration, or when both pages map
                // to no rail. If either page is on a rail, the rule passes.
                if (config.MultiphaseConfigState == null ||
                    (config.MultiphaseConfigState.GetRailForChan(bag.PageRef) == null &&
                     config.MultiphaseConfigState.GetRailForChan(phaseDevicePageRef) == null))
                {
                    bool primaryEdrmos = false;
                    bool phaseEdrmos = false;

                    // Only the primary bag's field presence is tested before the partner bag's
                    // field is read.
                    if (bag.HasFieldValue(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3888.Command))
                    {
                        primaryEdrmos = bag.GetFieldValue(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3888.Command).CurrentValue
                            .PwmModeObderen3888Value.EDRMOS_UV_HW_RESPONSE;
                        phaseEdrmos = phaseChipBag.GetFieldValue(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3888.Command).CurrentValue
                           .PwmModeObderen3888Value.EDRMOS_UV_HW_RESPONSE;
                    }

                    // If the primary page lacks the field, both flags stay false and the pair
                    // passes. Otherwise any mismatch, such as true on page 0 and false on page 1,
                    // fails.
                    good = primaryEdrmos == phaseEdrmos;
                }
            }

            if (!good)
                result = new DRCResult(bag, _ruleType,
                    DRCStrings.Str_DRC_UVShutdownRespSync,
                    DRCStrings.Str_DRC_UVShutdownRespSync);

            return good;
        }


    }
}
