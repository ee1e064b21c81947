/*
 * Keeps the fault-propagate register equal across every fault-sharing channel of a multiphase rail
 * group. The constructor collects that register's field value from each member channel's page bag
 * and listens for changes on each one. When one of them changes, its value is copied into all the
 * others.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.PropertyStuff
{
    /// <summary>
    /// This binding rule synchronizes all fault sharing bits across pages...  It uses a manually specified MultiphaseRailGroup to locate all of the needed
    /// FieldValuePairs.
    /// </summary>
    public class BindingRuleSyncFaultSharingPropagate : BindingRuleBase
    {
        private List<FieldValuePair> _allFvpsToMonitor;
        private MultiphaseRailGroup _mgr;
        /// <summary>
        /// Collects the fault propagate registers of all fault sharing member channels and listens to their changes
        /// </summary>
        public BindingRuleSyncFaultSharingPropagate(MultiphaseRailGroup mgr)
        {
            _allFvpsToMonitor = new List<FieldValuePair>();
            _mgr = mgr;
            var registry = Linear.Common.ObjectFactory.GetInstance<global::PRINOMEX.PropertyStuff.IPagePropertyRegistry>();
            foreach (IDevicePage pg in mgr.FaultSharingMemberChannels)
            {
                FieldValuePair fvp = registry.GetPageBag(pg.PageRef).GetFieldValue(CltPmbusCommand.MFR_GPIO__SLASH__FAULT_PROPAGATE_OBDEREN388X.Command);
                // Two member channels can resolve to the same field value, and this check keeps
                // each one in the list just once, so it is registered and copied only once.
                if (!_allFvpsToMonitor.Contains(fvp))
                    _allFvpsToMonitor.Add(fvp);
            }
            // This must come after the list is filled, because only the field values already in it
            // get a listener.
            setupEventMonitoring();
        }

        private bool _propagating = false;
        protected void anyInGroupChanged(FieldValuePair changingFvp)
        {
            // The copies below raise change events that come back to this method, and this flag
            // stops them from propagating again.
            if (_propagating)
                return;
            // Rules are suspended during the copy so that other binding rules do not react to the
            // intermediate values; finally resumes them even if a copy throws.
            BindingRuleManager.Instance.SuspendRules();
            _propagating = true;
            try
            {
                foreach (var fvp in this._allFvpsToMonitor)
                {
                    if (fvp != changingFvp)
                    {
                        fvp.CopyValueFrom(changingFvp);
                    }
                }
            }
            finally
            {
                _propagating = false;
                BindingRuleManager.Instance.ResumeRules();
            }
        }
        private void setupEventMonitoring()
        {
            foreach (FieldValuePair fvp in _allFvpsToMonitor)
            {
                BindingRuleManager.Instance.RegisterChangeListener(fvp, anyInGroupChanged);
            }
        }
        /// <summary>
        /// Removes the same listeners that setupEventMonitoring added, one for each collected field
        /// value.
        /// </summary>
        ~BindingRuleSyncFaultSharingPropagate()
        {
            foreach (FieldValuePair fvp in _allFvpsToMonitor)
            {
                BindingRuleManager.Instance.UnregisterChangeListener(fvp, anyInGroupChanged);
            }
        }
    }
}
