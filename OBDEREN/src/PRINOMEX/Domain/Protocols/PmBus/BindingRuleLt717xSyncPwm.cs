/*
 * Keeps a group of per-chip field/value pairs consistent with each other. When any pair in the
 * group changes, anyInGroupChanged applies three sync steps, and each acts only if the changed
 * pair carries its own command. The PWM-mode word is copied to every chip, and channel configs are
 * forced to one polyphase leader. Sync configs are forced to one chip driving sync. Rule
 * suspension and the _propagating flag stop the writes made here from firing this rule again.
 */
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using System;
using System.Collections.Generic;
using System.Linq;
using FieldValuePair = OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace PRINOMEX.Domain.Protocols.PmBus
{
    public class BindingRuleLt717xSyncPwm : BindingRuleGroupBase
    {
        /// <summary>
        /// Re-entrancy guard: set while this rule is writing to other pairs in the group.
        /// </summary>
        private bool _propagating = false;

        /// <summary>
        /// These filters match on the command code, not on object identity. They are re-evaluated
        /// each time they are enumerated, so they always reflect current values.
        /// </summary>
        protected IEnumerable<FieldValuePair.FieldValuePair> allMfrPwmModes
        {
            get { return _fvps.Where(x => x.PmbusCommand.Command == CltPmbusCommand.MFR_PWM_MODE_LT717X.Command); }
        }
        protected IEnumerable<FieldValuePair.FieldValuePair> allMfrChanConfigs
        {
            get { return _fvps.Where(x => x.PmbusCommand.Command == CltPmbusCommand.MFR_CHAN_CONFIG_LT717X.Command); }
        }
        protected IEnumerable<FieldValuePair.FieldValuePair> allMfrSyncConfigs
        {
            get { return _fvps.Where(x => x.PmbusCommand.Command == CltPmbusCommand.MFR_SYNC_CONFIG_LT71XX.Command); }
        }

        protected bool anyPolyphaseLeaders { get { return polyphaseLeaders.Count() > 0; } }
        /// <summary>
        /// A leader is any channel config whose follower flag is false.
        /// </summary>
        protected IEnumerable<FieldValuePair.FieldValuePair> polyphaseLeaders
        {
            get { return allMfrChanConfigs.Where(x => !x.CurrentValue.MfrChanConfigLt717XDataValue.POLYPHASE_FOLLOWER_ENABLE);}
        }

        public BindingRuleLt717xSyncPwm(List<FieldValuePair.FieldValuePair> syncFvps)
            : base(syncFvps)
        {
 
        }

        protected override void anyInGroupChanged(FieldValuePair.FieldValuePair changingFvp)
        {
            // A change caused by this rule's own writes returns here without syncing again.
            if (_propagating)
            {
                return;
            }

            _propagating = true;

            // Suspends other binding rules while the group is rewritten. The finally block resumes
            // them and clears the guard even if a sync step throws.
            BindingRuleManager.Instance.SuspendRules();
            try
            {
                // All three steps are called; each checks the changed pair's command, so at most
                // one does anything.
                syncPwmModes(changingFvp);

                syncChanConfig(changingFvp);

                syncSyncConfig(changingFvp);
                
            }
            finally
            {
                BindingRuleManager.Instance.ResumeRules();
                _propagating = false;
            }
        }

        private void syncChanConfig(FieldValuePair.FieldValuePair fvpToSync)
        {
            if(fvpToSync.PmbusCommand.Command == CltPmbusCommand.MFR_CHAN_CONFIG_LT717X.Command)
            {
                FieldValuePair.FieldValuePair _polyphaseLeader;
                // A changed pair that is now a leader takes over the lead. Otherwise the first
                // existing leader keeps it, and if none is left, the changed pair stays leader.
                // Example: A is the only leader and is set to follower, so no leader is found and
                // A is made leader again.
                if (fvpToSync.CurrentValue.MfrChanConfigLt717XDataValue.POLYPHASE_FOLLOWER_ENABLE == false ||
                    (_polyphaseLeader = getPolyphaseLeader()) == null)
                {
                    _polyphaseLeader = fvpToSync;
                }

                foreach (FieldValuePair.FieldValuePair fvp in allMfrChanConfigs)
                {
                    // After this loop exactly one pair is leader, chosen by reference equality.
                    fvp.CurrentValue.MfrChanConfigLt717XDataValue.POLYPHASE_FOLLOWER_ENABLE = (fvp == _polyphaseLeader) ? false : true;
                }
            }
        }

        private IEnumerable<FieldValuePair.FieldValuePair> getChipsWithSyncEnabled()
        {
            // A chip counts as sync-enabled when bit 0 of its byte is set.
            return allMfrSyncConfigs.Where(x => (x.CurrentValue.ByteValue & 0x01) != 0);
        }

        private FieldValuePair.FieldValuePair getPolyphaseLeader()
        {
            IEnumerable<FieldValuePair.FieldValuePair> _polyPhaseLeaders = polyphaseLeaders;

            if (_polyPhaseLeaders == null || _polyPhaseLeaders.Count() == 0)
            {
                return null;
            }
            else
            {
                return _polyPhaseLeaders.First();
            }
        }

        private void syncPwmModes(FieldValuePair.FieldValuePair fvpToSync)
        {
            if (fvpToSync.PmbusCommand.Command == CltPmbusCommand.MFR_PWM_MODE_LT717X.Command)
            {
                foreach (FieldValuePair.FieldValuePair f in allMfrPwmModes)
                {
                    // The changed word is copied to every PWM-mode pair, the changed one included,
                    // with bit 0 cleared. Example: 0x00C7 becomes 0x00C6 on all chips.
                    f.CurrentValue.WordValue.EntireWord = (ushort)
                        (fvpToSync.CurrentValue.WordValue.EntireWord & 0xFFFE);
                }
            }
        }

        private void syncSyncConfig(FieldValuePair.FieldValuePair fvpToSync)
        {
            if (fvpToSync.PmbusCommand.Command == CltPmbusCommand.MFR_SYNC_CONFIG_LT71XX.Command)
            {
                IEnumerable<FieldValuePair.FieldValuePair> syncEnablePairs = getChipsWithSyncEnabled();
                // The count includes the changed pair itself, whose new value is already in place.
                bool autoDetectActive = (syncEnablePairs != null && syncEnablePairs.Count() > 0) ? true : false;

                FieldValuePair.FieldValuePair _syncEnablePair;
                // Example with chips X, Y and Z: if Y is set to 0x03, then Y gets 0x01 and X and Z
                // get 0x02. If Y is set to 0x02 while X has bit 0 set, X keeps 0x01.
                if (((fvpToSync.CurrentValue.ByteValue & 0x01) != 0) || autoDetectActive == false)
                {
                    _syncEnablePair = fvpToSync;
                }
                else
                {
                    _syncEnablePair = syncEnablePairs.First();
                }

                foreach (FieldValuePair.FieldValuePair fvp in allMfrSyncConfigs)
                {
                    // The whole byte is overwritten, so any bits other than these two values are
                    // lost.
                    fvp.CurrentValue.ByteValue = (byte)(fvp == _syncEnablePair ? 0x01 : 0x02);
                }
            }
        }
    }
}
