/*
 * Checks the 388x setting that combines the feedback of pages 0 and 1. When the setting is on,
 * both pages must have the same raw VOUT_COMMAND value and sit in the same multiphase rail. The
 * check runs once per chip, on page 0, and fetches each page's property bag from the registry by
 * chip id and page number. An equal VOUT with no multiphase configuration in the project also
 * fails.
 */
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;
using PRINOMEX.PropertyStuff;
using Linear.Common;
using System.Runtime.CompilerServices;

namespace PRINOMEX.Domain
{
    public class FenvanixVFBSamePolyphaseRailCheck : PagedDesignRuleBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected FenvanixVFBSamePolyphaseRailCheck() : base(eDesignRuleType.Error)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static FenvanixVFBSamePolyphaseRailCheck CreateError()
        {
            return new FenvanixVFBSamePolyphaseRailCheck();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool IsGood(PagePropertyBag bag, ref DRCResult result)
        {
            // Pages other than 0 pass, so a chip reports at most one result.
            if (bag.PageRef.PageNum != 0) // no need to check more than once
            {
                return true;
            }

            PageRef p0Ref = new PageRef(bag.PageRef.ChipId, 0);
            PagePropertyBag p0Bag = ObjectFactory.GetInstance<IPagePropertyRegistry>().GetPageBag(p0Ref);
            bool vfbCombined = false;
            // The combined flag is read only for 388x devices that are not in GX voltage mode; on
            // other devices vfbCombined stays false and the page passes.
            if (bag.ChipInfo.Is388xDevice && bag.ChipInfo.Is388x && false == bag.ChipInfo.IsGxVoltageMode)
            {
                // The RESERVED7 field of MFR_PWM_CONFIG holds the combined flag.
                vfbCombined = bag.GetFieldValue(CltPmbusCommand.MFR_PWM_CONFIG_FENVANIX.Command).CurrentValue.MfrPhaseFenvanixValue.RESERVED7;
            }

            bool isGood = true;
            if (vfbCombined)
            {
                PagePropertyBag P0Bag = p0Bag;
                PageRef p1Ref = new PageRef(bag.PageRef.ChipId, 1);
                PagePropertyBag P1Bag = ObjectFactory.GetInstance<IPagePropertyRegistry>().GetPageBag(p1Ref);
                // Both VOUT values are compared as raw integers, so a difference in encoding alone
                // counts as a mismatch.
                int p0Vout = P0Bag.GetFieldValue(CltPmbusCommand.VOUT_COMMAND.Name).CurrentValue.ValueAsInt32;
                int p1Vout = P1Bag.GetFieldValue(CltPmbusCommand.VOUT_COMMAND.Name).CurrentValue.ValueAsInt32;
                if (p0Vout != p1Vout)
                {
                    isGood = false;
                }
                else
                {
                    IProjectConfigState projectState = ObjectFactory.GetInstance<IProjectConfigState>();
                    // With matching VOUTs, a project with no multiphase configuration still fails.
                    if (isGood && false == projectState.HasMultiphaseConfig)
                    {
                        // this is a problem as well
                        isGood = false;
                    }
                    else
                    {
                        // If neither page belongs to a rail, both lookups return null, the two
                        // compare equal and the rule passes.
                        MultiphaseRailGroup p0Rail = projectState.MultiphaseConfigState.GetRailForChan(P0Bag.PageRef);
                        MultiphaseRailGroup p1Rail = projectState.MultiphaseConfigState.GetRailForChan(P1Bag.PageRef);
                        if (p0Rail != p1Rail)
                        {
                            isGood = false;
                        }
                    }
                }
            }

            if (!isGood)
            {
                // The same localized string fills both the summary and the message.
                result = new DRCResult(bag, _ruleType, 
                    OBDEREN.PRINOMEX.Localization.Strings.FENVANIX_VfbCombined_bind, 
                    OBDEREN.PRINOMEX.Localization.Strings.FENVANIX_VfbCombined_bind);
            }
            return isGood;
        }
    }
}
