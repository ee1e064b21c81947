/*
 * Raises an error when a 3888-derived page that is not part of a multiphase rail has SLAVE_PHASE
 * set in MFR_PWM_MODE. The rail membership comes from the project configuration fetched through
 * ObjectFactory.
 */
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;
using Linear.Common;
using Linear.Common.Interfaces;
using OBDEREN.PRINOMEX.Domain;

namespace PRINOMEX.Domain
{
    public class Obderen3888ErrorAmpEnabledForNonPolyphaseRailCheck : PagedDesignRuleBase
    {
        #region constructors

        protected Obderen3888ErrorAmpEnabledForNonPolyphaseRailCheck()
            : base(eDesignRuleType.Error)
        {
        }

        public static DesignRuleCheckBase CreateError()
        {
            return new Obderen3888ErrorAmpEnabledForNonPolyphaseRailCheck();
        }

        #endregion constructors

        #region methods

        //***********************************
        public override bool IsGood(PagePropertyBag bag, ref DRCResult result)
        {
            bool good = true;

            if (bag.ChipInfo.IsDerivedFrom3888)
            {
                // filter SLAVE_PHASE for nonpolyphase rails
                IProjectConfigState config = ObjectFactory.GetInstance<IProjectConfigState>();
                // A missing multiphase configuration counts as non-polyphase, and so does a
                // channel that maps to no rail. Pages on a rail are skipped and pass.
                if (config.MultiphaseConfigState == null ||
                    config.MultiphaseConfigState.GetRailForChan(bag.PageRef) == null)
                {
                    if (bag.HasFieldValue(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3888.Command))
                    {
                        // Passes only when SLAVE_PHASE is false. If the PWM mode field is absent,
                        // good stays true.
                        good = bag.GetFieldValue(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3888.Command).CurrentValue
                                .PwmModeObderen3888Value.SLAVE_PHASE == false;
                    }
                }
            }

            // The result is written only on failure.
            if (!good)
                result = new DRCResult(bag, _ruleType,
                    DRCStrings.Str_DRC_ErrorAmpEnabled,
                    DRCStrings.Str_DRC_ErrorAmpEnabled);

            return good;
        }

        #endregion methods
    }
}
