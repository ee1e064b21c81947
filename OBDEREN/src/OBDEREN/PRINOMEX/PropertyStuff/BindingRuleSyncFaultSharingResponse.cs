using System;
using System.Collections.Generic;
using System.Linq;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.PropertyStuff
{
    /// <summary>
    /// This binding rule synchronizes the fault sharing response registers across pages, as its sibling
    /// BindingRuleSyncFaultSharingPropagate does for the propagate registers. It uses a manually specified
    /// MultiphaseRailGroup to locate all of the needed FieldValuePairs.
    /// </summary>
    public class BindingRuleSyncFaultSharingResponse : BindingRuleBase
    {
        private List<FieldValuePair> _allFvpsToMonitor;
        private MultiphaseRailGroup _mgr;
        /// <summary>
        /// Collects the fault response registers of all fault sharing member channels and listens to their changes
        /// </summary>
        public BindingRuleSyncFaultSharingResponse(MultiphaseRailGroup mgr)
        {
            _allFvpsToMonitor = new List<FieldValuePair>();
            _mgr = mgr;
            var registry = Linear.Common.ObjectFactory.GetInstance<global::PRINOMEX.PropertyStuff.IPagePropertyRegistry>();
            foreach (IDevicePage pg in mgr.FaultSharingMemberChannels)
            {
                FieldValuePair fvp = registry.GetPageBag(pg.PageRef).GetFieldValue(CltPmbusCommand.MFR_GPIO__SLASH__FAULT_RESPONSE_OBDEREN388X.Command);
                if (!_allFvpsToMonitor.Contains(fvp))
                    _allFvpsToMonitor.Add(fvp);
            }
            setupEventMonitoring();
        }

        private bool _propagating = false;
        protected void anyInGroupChanged(FieldValuePair changingFvp)
        {
            if (_propagating)
                return;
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
        ~BindingRuleSyncFaultSharingResponse()
        {
            foreach (FieldValuePair fvp in _allFvpsToMonitor)
            {
                BindingRuleManager.Instance.UnregisterChangeListener(fvp, anyInGroupChanged);
            }
        }
    }
}
