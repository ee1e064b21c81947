using System.Collections.Generic;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.PropertyStuff
{
    /// <summary>
    /// This binding rule synchronizes all rail addresses across pages the same -- when the user chooses a new rail address on a single page.
    /// This obeys a user-set flag in the AppPreferences.
    /// This is just a generalized subclass that makes or breaks things by just registering against RAIL_ADDRESSES.
    /// </summary>
    public class BindingRuleCreateSyncRailAddress : BindingRuleSyncRegisterAcrossList
    {
        public BindingRuleCreateSyncRailAddress(List<FieldValuePair> syncFvps) :
            base(syncFvps)
        {
        }

        protected override bool rulePresentlySuspended
        {
            get
            {
                // The preference is read on every check, so toggling it takes effect immediately
                // without building the rule again.
                return global::PRINOMEX.PropertyStuff.AppPreferences.Instance.SynchronizeRailAddresses == false;
            }
        }
    }
}
