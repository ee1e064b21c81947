/*
 * Warns when the frequency-switch value read from the page bag is 0 on page 0. An Obderen3883 with
 * that value passes only when it sits in a multiphase rail that has no Obderen3887 member. Any
 * other chip type with that value is flagged, and so is an Obderen3883 with no multiphase config
 * or no rail. The project config state comes from the object factory on each call, and result is
 * written only on failure.
 */
using System;
using System.Windows.Forms;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace PRINOMEX.Domain
{
    public class ExternalFrequencySwitchCheck : DesignRuleCheckBase
    {
        protected ExternalFrequencySwitchCheck() : base(eDesignRuleType.Warning)
        {

        }
        public override bool PagedRule
        {
            get { return false; }
        }

        /// <summary>
        /// Instances are made only through this factory, since the constructor is protected.
        /// </summary>
        public static ExternalFrequencySwitchCheck CreateWarning()
        {
            return new ExternalFrequencySwitchCheck();
        }


        public override bool IsGood(PagePropertyBag bag, ref DRCResult result)
        {
            bool isGood = true;

            int? value = bag.GetFrequencySwitch();
            // A null value or a page other than 0 skips every check and returns true. The boxed
            // Equals(0) matches only an int of 0.
            if (value.HasValue && (bag.PageRef.PageNum == 0) && value.Equals(0))
            {
                if (bag.ChipInfo.MfrType == Linear.Common.Interfaces.eMfrType.Obderen3883)
                {
                    OBDEREN.PRINOMEX.Domain.IProjectConfigState state = Linear.Common.ObjectFactory.GetInstance<OBDEREN.PRINOMEX.Domain.IProjectConfigState>();
                    OBDEREN.PRINOMEX.Domain.MultiphaseRailGroup rail = null;
                    // The assignment inside the condition captures the rail for the else branch. A
                    // Obderen3883 with no rail is flagged.
                    if ((state.MultiphaseConfigState == null) || ((rail = state.MultiphaseConfigState.GetRailForChan(bag.PageRef)) == null))
                    {
                        isGood = false;
                    }
                    else if (rail != null)
                    {
                        // In a rail, the Obderen3883 passes only when no Obderen3887 is a
                        // member.
                        isGood = rail.UniqueMemberChips.Find(chip => chip.MfrAndRev.MfrType == Linear.Common.Interfaces.eMfrType.Obderen3887) == null;
                    }
               }
                else
                {
                    // Any chip type other than an Obderen3883 is flagged whenever the value is 0
                    // on page 0.
                    isGood = false;
                }

                if (!isGood)
                {
                    result = new DRCResult(bag, _ruleType, "OBDEREN3883 should be set to master or disabled to avoid multiple nodes driving cap frequency",
                        "OBDEREN3883 should be set to master or disabled to avoid multiple nodes driving cap frequency" );
                }
            }

            return isGood;
        }
    }
}
