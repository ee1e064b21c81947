/*
 * Rail-level warning. It walks the rail's member channels in order and fetches each page's bag
 * from the page property registry. The walk stops at the first member not derived from 3888, which
 * marks the rail as not all 3888 and lets it pass. It also stops at the first 3888-derived member
 * that meets the clock condition. Any failure is reported against the first member's bag.
 */
using System.Windows.Forms;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace PRINOMEX.Domain
{
    public class Obderen3888EnsurePgoodIsClockoutChipIsntOnlyEaCheck : MultiphaseRailDesignRuleBase
    {
        protected Obderen3888EnsurePgoodIsClockoutChipIsntOnlyEaCheck() : base (eDesignRuleType.Warning)
        {
        }

        public static Obderen3888EnsurePgoodIsClockoutChipIsntOnlyEaCheck CreateWarning()
        {
            return new Obderen3888EnsurePgoodIsClockoutChipIsntOnlyEaCheck();
        }

        public override bool IsRailGood(IMultiphaseConfigState multiphaseConfig, MultiphaseRailGroup rail, ref DRCResult result)
        {
            PRINOMEX.PropertyStuff.IPagePropertyRegistry pageRegistry = Linear.Common.ObjectFactory.GetInstance<PRINOMEX.PropertyStuff.IPagePropertyRegistry>();
            PagePropertyBag lowestBag = null;
            bool allModulesAreTuned = true;
            bool foundMasterPageWithCorrectPhaseExpansionSetting = false;

            foreach(IDevicePage page in rail.MemberChannels)
            {
                PagePropertyBag memberBag = pageRegistry.GetPageBag(page.PageRef);
                if(lowestBag == null)
                {
                    // Holds the bag of the first channel in MemberChannels order. The failure is
                    // attached to it.
                    lowestBag = memberBag;
                }

                if(memberBag.ChipInfo.IsDerivedFrom3888)
                {
                    // isSlave is true when SLAVE_PHASE is clear.
                    bool isSlave = !(memberBag.GetFieldValue((int)CltPmbusCommand.MFR_PWM_MODE_OBDEREN3888.Command).CurrentValue.PwmModeObderen3888Value.SLAVE_PHASE);
                    bool phaseExpansion = memberBag.GetFieldValue(CltPmbusCommand.MFR_PWM_CONFIG_OBDEREN3888.Name).CurrentValue.MfrPhaseObderen3888Value.
                        PHASE_EXPANSION;
                    // This matches when SLAVE_PHASE is clear, unless the page is 0 with
                    // PHASE_EXPANSION set. For example, page 1 with SLAVE_PHASE clear matches.
                    // Page 0 with SLAVE_PHASE clear and PHASE_EXPANSION false matches. Page 0 with
                    // PHASE_EXPANSION true does not, and the loop moves on.
                    if (isSlave && (!((page.PageRef.PageNum == 0) && (phaseExpansion != false))))
                    {
                        foundMasterPageWithCorrectPhaseExpansionSetting = true;
                        break;
                    }
                }
                else
                {
                    allModulesAreTuned = false;
                    break;
                }
            }

            // Using | on bools gives the same value as ||. An empty rail passes, so lowestBag,
            // still null, never reaches DRCResult.
            bool isGood = ((rail.MemberChannels.Count == 0) || (allModulesAreTuned == false)) | foundMasterPageWithCorrectPhaseExpansionSetting;

            if (!isGood)
            {
                result = new DRCResult(lowestBag, _ruleType, "One or more groups with just 3888 modules does not have a module enabled to supply the PgOut clock.  The design will not power on as designed.", "One or more groups with just 3888 modules does not have a module enabled to supply the PgOut clock.  The design will not power on as designed.");
            }

            return isGood;
        }

    }
}
