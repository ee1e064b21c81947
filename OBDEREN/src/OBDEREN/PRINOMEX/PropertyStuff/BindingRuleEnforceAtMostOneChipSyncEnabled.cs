using System;
using System.Collections.Generic;
using System.Linq;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.PropertyStuff
{
    /// <summary>
    /// This binding rule keeps at most one chip of a multiphase rail synced to PLLIN: a chip whose
    /// MFR_CONFIG_ALL bit 0x10 is clear has sync enabled. When one chip clears the bit, the bit is set
    /// on every other chip of the rail (the rule MultiphaseOneSyncOutputCheck reports).
    /// </summary>
    public class BindingRuleEnforceAtMostOneChipSyncEnabled : BindingRuleBase
    {
        private const ushort SyncDisabledBit = 0x0010;
        private List<FieldValuePair> _allFvpsToMonitor;
        private MultiphaseRailGroup _mgr;

        /// <summary>
        /// Collects the MFR_CONFIG_ALL register of each unique member chip of the rail that has one
        /// and listens to their changes
        /// </summary>
        public BindingRuleEnforceAtMostOneChipSyncEnabled(MultiphaseRailGroup mgr)
        {
            _allFvpsToMonitor = new List<FieldValuePair>();
            _mgr = mgr;
            var registry = Linear.Common.ObjectFactory.GetInstance<global::PRINOMEX.PropertyStuff.IPagePropertyRegistry>();
            foreach (IChip chip in mgr.UniqueMemberChips)
            {
                PagePropertyBag bag = registry.GetChipBag(chip);
                if (bag == null || !bag.HasFieldValue(CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN3882.Command))
                    continue;
                FieldValuePair fvp = bag.GetFieldValue(CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN3882.Command);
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
            // Only a chip that turns its sync on forces the others off.
            if ((changingFvp.CurrentValue.RawUShortVal & SyncDisabledBit) != 0)
                return;
            BindingRuleManager.Instance.SuspendRules();
            _propagating = true;
            try
            {
                foreach (var fvp in this._allFvpsToMonitor)
                {
                    if (fvp != changingFvp && (fvp.CurrentValue.RawUShortVal & SyncDisabledBit) == 0)
                    {
                        fvp.CurrentValue.RawUShortVal = (ushort)(fvp.CurrentValue.RawUShortVal | SyncDisabledBit);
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
        ~BindingRuleEnforceAtMostOneChipSyncEnabled()
        {
            foreach (FieldValuePair fvp in _allFvpsToMonitor)
            {
                BindingRuleManager.Instance.UnregisterChangeListener(fvp, anyInGroupChanged);
            }
        }
    }
}
