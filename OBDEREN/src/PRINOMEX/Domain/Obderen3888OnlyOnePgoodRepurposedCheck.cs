/*
 * Warns when more than one page-0 channel of a two-chip multiphase rail has its PGOOD repurposed.
 * IsRailGood walks the rail's member channels and looks up each page's property bag. A rail it
 * cannot judge passes: one without exactly two unique chips, one with a chip not derived from
 * 3888, or one with a page 0 whose phase is not Phase_011. The first bag seen is where any warning
 * is reported.
 */
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using Linear.Common;
using OBDEREN.PRINOMEX.PropertyStuff;
using PRINOMEX.PropertyStuff;

namespace PRINOMEX.Domain
{
    public class Obderen3888OnlyOnePgoodRepurposedCheck : MultiphaseRailDesignRuleBase
    {
        protected Obderen3888OnlyOnePgoodRepurposedCheck()
           : base(eDesignRuleType.Warning)
        {
        }

        public static Obderen3888OnlyOnePgoodRepurposedCheck CreateWarning()
        {
            return new Obderen3888OnlyOnePgoodRepurposedCheck();
        }

        public override bool IsRailGood(IMultiphaseConfigState multiphaseConfig, MultiphaseRailGroup rail, ref DRCResult result)
        {
            var propertyRegistry = ObjectFactory.GetInstance<IPagePropertyRegistry>();
	        PagePropertyBag firstBag = null;

            var isGood = true;
            var repurposedPGood = 0;
            if (rail.UniqueMemberChips.Count != 2) isGood = false;
            else
	        foreach (IDevicePage page in rail.MemberChannels)
	        {
                var bag = propertyRegistry.GetPageBag(page.PageRef);
                if (firstBag == null) firstBag = bag;
		        if (!(bag.ChipInfo.IsDerivedFrom3888))
		        {
			        isGood = false;
			        break;
		        }
		        // Only page 0 of each chip is inspected for phase settings; other pages just
		        // supply their bag and the 3888 chip check.
		        if (page.PageRef.PageNum != 0) continue;
		        CltMfrPhaseObderen3888DataValue phaseValue = bag.GetFieldValue(CltPmbusCommand.MFR_PWM_CONFIG_OBDEREN3888.Name).CurrentValue.MfrPhaseObderen3888Value;
		        if (phaseValue.PHASE != eMfrPhase3888.Phase_011)
		        {
			        isGood = false;
			        break;
		        }
		        if (phaseValue.PHASE_EXPANSION) repurposedPGood++;
	        }

            // Example: two chips, both page 0 at Phase_011 with PHASE_EXPANSION set, give
            // repurposedPGood 2, so the rule fails; with only one set, it passes.
            bool isSingleChip = rail.MemberChannels.Count == 0 || !isGood || !(repurposedPGood > 1);

            if (!isSingleChip)
                result = new DRCResult(firstBag, _ruleType, MiscStrings.OnlyOnePgoodRepurposedMessage, MiscStrings.OnlyOnePgoodRepurposedMessage);
            return isSingleChip;
        }
    }
}
