/*
 * Examines only page 0 of an Obderen3887. It looks up that page's rail in the project config state
 * taken from the object factory. The sync bit is tested only when the rail has exactly two unique
 * member chips and one of them is an Obderen3883. Every other case returns true and leaves result
 * untouched, including a null multiphase config, no rail, or a rail of one or three chips.
 */
using System.Windows.Forms;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace PRINOMEX.Domain
{
    /// <summary>
    /// Non-paged warning: a Obderen3887 that shares a two-chip rail with a Obderen3883 must have
    /// sync enabled.
    /// </summary>
    public class Obderen3887SyncDisabledWhenWithObderen3883Check : DesignRuleCheckBase
    {
        protected Obderen3887SyncDisabledWhenWithObderen3883Check() : base(eDesignRuleType.Warning)
        {
            
        }
        public override bool PagedRule
        {
            get { return false; }
        }

        public static Obderen3887SyncDisabledWhenWithObderen3883Check CreateWarning()
        {
            return new Obderen3887SyncDisabledWhenWithObderen3883Check();
        }


        public override bool IsGood(PagePropertyBag bag, ref DRCResult result)
        {
            bool isGood = true;

            if (bag.ChipInfo.MfrType == Linear.Common.Interfaces.eMfrType.Obderen3887 && bag.PageRef.PageNum == 0)
            {
                OBDEREN.PRINOMEX.Domain.IProjectConfigState state = Linear.Common.ObjectFactory.GetInstance<OBDEREN.PRINOMEX.Domain.IProjectConfigState>();
                // With no multiphase config, isGood stays true.
                if (state.MultiphaseConfigState != null)
                {
                    OBDEREN.PRINOMEX.Domain.MultiphaseRailGroup rail = state.MultiphaseConfigState.GetRailForChan(bag.PageRef);
                    // For example, a rail of one Obderen3887 and one Obderen3883 has a count of 2
                    // and is tested. Adding a third chip type gives 3, and the rail is skipped.
                    if (rail != null && rail.UniqueMemberChips.Count == 2)
                    {
                        if (rail.UniqueMemberChips.Find(chip => chip.MfrAndRev.MfrType == Linear.Common.Interfaces.eMfrType.Obderen3883) != null)
                        {
                            // Bit 4 of MFR_CONFIG_ALL_OBDEREN3886 must be set for the rule to
                            // pass. The field is read without a HasFieldValue check.
                            isGood = (bag.GetFieldValue((int)CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN3886.Command).CurrentValue.RawUShortVal & (1 << 4)) != 0;
                        }
                    }
                }

                // This sits inside the page-0 Obderen3887 branch, so no other page can report this
                // rule.
                if (!isGood)
                {
                    result = new DRCResult(bag, _ruleType, "OBDEREN3887-3883 combined multiphase rails must have synchronization set. Implications may exist for other designs as well.",
                        "OBDEREN3887-3883 combined multiphase rails must have synchronization set. Implications may exist for other designs as well.");
                }
            }

            return isGood;
        }
    }
}
