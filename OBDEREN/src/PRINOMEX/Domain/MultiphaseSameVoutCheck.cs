/*
 * Checks that every channel in the page's multiphase rail has the same VOUT_COMMAND value as this
 * page. It finds the rail through the project's multiphase configuration, then loads each member's
 * bag from the page registry and compares current values with Equals. Projects without multiphase
 * configuration and pages outside any rail pass.
 */
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;
using PRINOMEX.PropertyStuff;
using Linear.Common;
using System;
using System.Runtime.CompilerServices;

namespace PRINOMEX.Domain
{
    public class MultiphaseSameVoutCheck : DesignRuleCheckBase
    {
        private string _summary;
        private string _message;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected MultiphaseSameVoutCheck() : base(eDesignRuleType.Error)
        {
        }

        /// <summary>
        /// Marks the rule as one that runs per page, as the paged rule classes do.
        /// </summary>
        public override bool PagedRule
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static MultiphaseSameVoutCheck CreateError()
        {
            return new MultiphaseSameVoutCheck();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool IsGood(PagePropertyBag bag, ref DRCResult result)
        {
            IProjectConfigState projectCfg = ObjectFactory.GetInstance<IProjectConfigState>();
            if (false == projectCfg.HasMultiphaseConfig)
            {
                return true;
            }

            bool isGood = true;
            if (projectCfg.HasMultiphaseConfig)
            {
                IPagePropertyRegistry bagFactory = ObjectFactory.GetInstance<IPagePropertyRegistry>();
                // A null rail means the page belongs to no rail, so nothing is compared and the
                // page passes.
                MultiphaseRailGroup rail = projectCfg.MultiphaseConfigState.GetRailForChan(bag.PageRef);
                if (rail != null)
                {
                    FieldValuePair thisVoutFev = bag.GetFieldValuePair(CltPmbusCommand.VOUT_COMMAND.Name);
                    // The rail's members include this page, and its value equals itself; the loop
                    // continues past a mismatch.
                    foreach (IDevicePage pg in rail.MemberChannels)
                    {
                        PagePropertyBag loopBag = bagFactory.GetPageBag(pg.PageRef);
                        FieldValuePair loopVoutFev = loopBag.GetFieldValuePair(CltPmbusCommand.VOUT_COMMAND.Name);
                        if (!loopVoutFev.CurrentValue.Equals(thisVoutFev.CurrentValue))
                        {
                            // The text depends only on the rail name and this page's value, so
                            // repeated mismatches produce the same message; the fields are written
                            // in this call before they are read below.
                            _summary = _message = String.Format(OBDEREN.PRINOMEX.Localization.Strings.FENVANIX_mphRailVoutMismatch, rail.RailName, thisVoutFev.FloatVal);
                            isGood = false;
                        }
                    }
                }
            }

            if (!isGood)
            {
                result = new DRCResult(bag, _ruleType, _summary, _message);
            }
            return isGood;
        }
    }
}
