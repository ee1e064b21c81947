/*
 * Design rule that requires every page of a multiphase rail to have the same maximum duty cycle.
 * The duty is derived from the PHASE field of MFR_PWM_CONFIG on Obderen3882-family and Obderen7883
 * chips. IsRailGood walks the member pages in order and takes the first page with an
 * MFR_PWM_CONFIG value as the reference. It compares maxDuty82 of each later page with the
 * reference's and stops at the first difference. Phases that differ but map to the same duty, 83.3
 * or 87.5 percent, still pass.
 */
namespace PRINOMEX.Domain
{
    using System;
    using Linear.Common;
    using Linear.Common.Interfaces;
    using OBDEREN.PRINOMEX.Domain;
    using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
    using OBDEREN.PRINOMEX.PropertyStuff;
    using global::PRINOMEX.PropertyStuff;

    public class MultiphaseSameDutyCycleRule : MultiphaseRailDesignRuleBase
    {
        // Constructors ===============================================================================
        #region Constructors -----------------------------------------------------------------------------

        /// <summary>
        /// Construction for this class.  Calling method should only handle exceptions of type
        /// DesignRuleCheckException.
        /// </summary>
        protected MultiphaseSameDutyCycleRule()
            : base(eDesignRuleType.Error)
        {

        }

        /// <summary>
        /// Construction for this class.  Calling method should only handle exceptions of type
        /// DesignRuleCheckException.
        /// </summary>
        public static MultiphaseSameDutyCycleRule CreateError()
        {
            return new MultiphaseSameDutyCycleRule();
        }

        #endregion

        #region Methods ----------------------------------------------------------------------------------

        public override bool IsRailGood(IMultiphaseConfigState multiphaseConfig, MultiphaseRailGroup rail, ref DRCResult result)
        {
            IPagePropertyRegistry pageRegistry = ObjectFactory.GetInstance<IPagePropertyRegistry>();
            bool isGood = true;

            bool firstFound = true;
            // Placeholder that is replaced by the first page with an MFR_PWM_CONFIG value. badBag
            // is pointed at that same page.
            eMfrPhase3882 refMfrPhase3882 = eMfrPhase3882.Phase0_120_MD83P3;
            PagePropertyBag badBag = null;

            foreach (IDevicePage page in rail.MemberChannels)
            {
                PagePropertyBag bag = pageRegistry.GetPageBag(page.PageRef);

                // Any page outside the listed chip types ends the check with a pass. A mismatch
                // always breaks out earlier, so isGood is true whenever this return is reached.
                if ((bag.MfrType != eMfrType.Obderen3882) && 
                    (bag.MfrType != eMfrType.Obderen3882_1) &&
                    (bag.MfrType != eMfrType.Obderen3882_2) &&
                    (bag.MfrType != eMfrType.Obderen7883))
                {
                    // Good to pass if chips are different in the same rail (BAD)
                    return isGood;
                }

                // Pages without MFR_PWM_CONFIG are skipped and never become the reference.
                if (bag.HasFieldValue(CltPmbusCommand.MFR_PWM_CONFIG_OBDEREN3882.Command))
                {
                    eMfrPhase3882 thisMfrPhase3882 = bag.GetFieldValue((int)CltPmbusCommand.MFR_PWM_CONFIG_OBDEREN3882.Command).CurrentValue.MfrPhaseObderen3882Value.PHASE;
                 
                    if (firstFound)     // Update reference Phase vaklue for first test
                    {
                        refMfrPhase3882 = thisMfrPhase3882;
                        firstFound = false;     // Have definitely found an adaptive test
                        badBag = bag;
                    }
                    else if (maxDuty82(refMfrPhase3882) != maxDuty82(thisMfrPhase3882))      // See if max duty cycle is same (149F31 only)
                    {
                        // Example: a reference of Phase0_120_MD83P3 (83.3) against
                        // Phase0_180_MD87P5 (87.5) fails. Phase0_180_MD87P5 against
                        // Phase90_270_MD87P5 gives 87.5 on both sides and passes.
                        isGood = false;
                        break;
                    }
                }
            }

            if (!isGood)
            {
                result = new DRCResult(badBag, _ruleType, "Multiphase rails must have the same duty cycle", "Multiphase rails must have the same duty cycle");
            }

            return isGood;
        }

        /// <summary>
        /// Maps each listed phase to its maximum duty in percent: the four MD83P3 values give 83.3
        /// and the four MD87P5 values give 87.5. Both sides of a comparison come from the same
        /// float literals, so phases in the same group compare exactly equal.
        /// </summary>
        private float maxDuty82(eMfrPhase3882 refPhase)
        {
            float maxDuty = 87.5F;     // PWM_CONFIG default

            switch (refPhase)
            {
                case eMfrPhase3882.Phase0_120_MD83P3:
                case eMfrPhase3882.Phase0_180_MD83P3:
                case eMfrPhase3882.Phase60_240_MD83P3:
                case eMfrPhase3882.Phase120_300_MD83P3:
                    maxDuty = 83.3f;
                    break;

                case eMfrPhase3882.Phase0_180_MD87P5:
                case eMfrPhase3882.Phase45_225_MD87P5:
                case eMfrPhase3882.Phase90_270_MD87P5:
                case eMfrPhase3882.Phase135_315_MD87P5:
                    maxDuty = 87.5f;
                    break;

                // Any other enum value throws ArgumentOutOfRangeException, which propagates out of
                // IsRailGood.
                default:
                    throw new ArgumentOutOfRangeException("refPhase");
            }

            return maxDuty;
        }

        #endregion
    }
}
