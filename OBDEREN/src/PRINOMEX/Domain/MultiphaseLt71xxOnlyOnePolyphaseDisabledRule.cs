/*
 * Rail rule that requires exactly one channel in a rail's leading run of LT718x or
 * LT7171/LT7171_1/LT7173 pages to have polyphase follower mode cleared. It reads the LT718X
 * channel config field first and falls back to the LT717X field. It stops at the first unsupported
 * chip.
 */
using Linear.Common;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.PropertyStuff;
using PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using Linear.Common.Interfaces;

namespace PRINOMEX.Domain
{
    public class MultiphaseLt71xxOnlyOnePolyphaseDisabledRule : MultiphaseRailDesignRuleBase
    {
        #region Construction

        protected MultiphaseLt71xxOnlyOnePolyphaseDisabledRule() : base(eDesignRuleType.Error)
        {

        }

        public static MultiphaseLt71xxOnlyOnePolyphaseDisabledRule CreateError()
        {
            return new MultiphaseLt71xxOnlyOnePolyphaseDisabledRule();
        }
        #endregion

        /// <summary>
        /// Counts the pages whose POLYPHASE_FOLLOWER_ENABLE is false, then fails unless the count
        /// is exactly one.
        /// </summary>
        public override bool IsRailGood(IMultiphaseConfigState multiphaseConfig, MultiphaseRailGroup rail, ref DRCResult result)
        {
            IPagePropertyRegistry registry = ObjectFactory.GetInstance<IPagePropertyRegistry>();
            var numPfModes = 0;
            bool found718xGroup = false;
            PagePropertyBag firstBag = null;
            foreach (var pg in rail.MemberChannels)
            {
                var bag = registry.GetPageBag(pg.PageRef);
                // The type test comes before firstBag is set, so a rail that opens with another
                // chip has no report target and passes.
                if (!(bag.ChipInfo.IsLT718x || bag.ChipInfo.MfrType == eMfrType.Lt7171 || bag.ChipInfo.MfrType == eMfrType.Lt7171_1 || bag.ChipInfo.MfrType == eMfrType.Lt7173))
                {
                    break; // this check only checks LT718x (36,48,44) & LT7171 chips
                }
                found718xGroup = true;
                if (firstBag == null)
                {
                    firstBag = bag;
                }

                // A page that has neither channel config field adds nothing to the count. It
                // therefore acts like a follower.
                if (bag.HasFieldValue(CltPmbusCommand.MFR_CHAN_CONFIG_LT718X.Command))
                {

                    if (!bag.GetFieldValue(CltPmbusCommand.MFR_CHAN_CONFIG_LT718X.Command).CurrentValue.MfrChanConfigLt718XDataValue.POLYPHASE_FOLLOWER_ENABLE)
                    {
                        numPfModes++;
                    }
                }
                else if (bag.HasFieldValue(CltPmbusCommand.MFR_CHAN_CONFIG_LT717X.Command))
                {
                    // Example: follower flags true,false,true,true give one cleared page, so the
                    // rail passes. With two cleared pages, or none, it fails.
                    var covData = bag.GetFieldValue(CltPmbusCommand.MFR_CHAN_CONFIG_LT717X.Command).CurrentValue.MfrChanConfigLt717XDataValue;
                    if (!covData.POLYPHASE_FOLLOWER_ENABLE)
                    {
                        numPfModes++;
                    }
                }
            }
            if (found718xGroup && numPfModes != 1) // ! == 1 : 0 means all of them are polyphase or group doesn't have 718x, !=0 but !=1 means more than 1 isn't polyphase
            {
                result = new DRCResult(firstBag,
                    _ruleType,
                    RuleResources.LT718x.Lt718xOnlyOnePolyphaseDisabledErrorMessage,
                    RuleResources.LT718x.Lt718xOnlyOnePolyphaseDisabledShortDescription);
            }
            // A rail whose first member is another chip type is not checked by this rule
            // and passes without setting a result.
            return !found718xGroup || numPfModes == 1;

        }
    }

}
