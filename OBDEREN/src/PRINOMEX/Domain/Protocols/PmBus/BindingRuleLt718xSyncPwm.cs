/*
 * Keeps a group of PMBus registers in step whenever one member changes: PWM mode words get the
 * changed value, channel configs keep exactly one polyphase leader, and sync configs keep exactly
 * one sync master. anyInGroupChanged suspends the shared BindingRuleManager, then runs the three
 * passes in a fixed order. Each pass acts only when the changed pair carries its own command, so
 * one change touches one register family. The passes write straight into each pair's CurrentValue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace PRINOMEX.Domain.Protocols.PmBus
{
    public class BindingRuleLt718xSyncPwm : BindingRuleGroupBase
    {
        public BindingRuleLt718xSyncPwm(List<FieldValuePair> syncFvps)
            : base(syncFvps)
        {
        }

        /// <summary>
        /// Set for the whole of anyInGroupChanged, so writes made by the passes that call back into
        /// it return at once instead of recursing.
        /// </summary>
        bool _propagating;

        protected IEnumerable<FieldValuePair> allMfrPwmModes { get { return _fvps.Where(x => x.PmbusCommand.Command == CltPmbusCommand.MFR_PWM_MODE_LT7182S.Command); } }
        protected IEnumerable<FieldValuePair> allMfrChanConfigs { get { return _fvps.Where(x => x.PmbusCommand.Command == CltPmbusCommand.MFR_CHAN_CONFIG_LT718X.Command); } }
        protected IEnumerable<FieldValuePair> allMfrSyncConfigs { get { return _fvps.Where(x => x.PmbusCommand.Command == CltPmbusCommand.MFR_SYNC_CONFIG_LT71XX.Command); } }
        protected bool anyPolyphaseLeaders { get { return polyphaseLeaders.Count() > 0; } }
        /// <summary>
        /// A lazy query, so it is evaluated again on every use. It always reflects the current
        /// follower flags, including any just written.
        /// </summary>
        protected IEnumerable<FieldValuePair> polyphaseLeaders { get { return allMfrChanConfigs.Where(x => x.CurrentValue.MfrChanConfigLt718XDataValue.POLYPHASE_FOLLOWER_ENABLE == false); } }

        protected override void anyInGroupChanged(FieldValuePair changingFvp)
        {
            if (_propagating)
                return;
            _propagating = true;

            BindingRuleManager.Instance.SuspendRules();     //have to suspend syncrules, because we are going to sync anyway
            try
            {
                syncPwmModes(changingFvp);
                syncChanConfig(changingFvp);
                syncSyncConfig(changingFvp);
            }
            finally
            {
                // Runs even if a pass throws. Without it the manager would stay suspended and this
                // rule would ignore every later change.
                BindingRuleManager.Instance.ResumeRules();
                _propagating = false;
            }
        }

        private void syncChanConfig(FieldValuePair fvpToSync)
        {
            if (fvpToSync.PmbusCommand.Command == CltPmbusCommand.MFR_CHAN_CONFIG_LT718X.Command)
            {
                //means the fvpToSync's polyphase follower field has changed

                FieldValuePair leader;
                // The || short-circuits, so getPolyphaseLeader runs only when the changed channel
                // became a follower. Example: A leads and B and C follow; C is set to leader, so C
                // is kept and A and B follow. If A, the only leader, is set to follower, no leader
                // remains, so A is made leader again.
                if (fvpToSync.CurrentValue.MfrChanConfigLt718XDataValue.POLYPHASE_FOLLOWER_ENABLE == false || (leader = getPolyphaseLeader()) == null)
                    leader = fvpToSync;

                // Every channel config other than the chosen one is made a follower.
                foreach (FieldValuePair fvp in allMfrChanConfigs)
                    fvp.CurrentValue.MfrChanConfigLt718XDataValue.POLYPHASE_FOLLOWER_ENABLE = (fvp != leader);
            }
        }

        private IEnumerable<FieldValuePair> getChipsWithSyncEnabled()
        {
            // Bit 0 of the sync config byte is what this rule treats as the chip's sync-enabled
            // mark.
            return allMfrSyncConfigs.Where(x => (x.CurrentValue.ByteValue & 0x01) != 0);
        }
        private FieldValuePair getPolyphaseLeader()
        {
            var plist = polyphaseLeaders;
            return ((plist != null) && (plist.Count() != 0)) ? plist.First() : null;
        }
        private void syncPwmModes(FieldValuePair fvpToSync)
        {
            if (fvpToSync.PmbusCommand.Command == CltPmbusCommand.MFR_PWM_MODE_LT7182S.Command)
            {
                //means a telsPwm changed, so we assume its for this group also and we update the sibling modes
                //and we must update them  via their FieldValuePair objects, even if they were orginally read as a block                    

                foreach (FieldValuePair fvp in allMfrPwmModes)
                    fvp.CurrentValue.WordValue.EntireWord = (ushort)(fvpToSync.CurrentValue.WordValue.EntireWord & 0xFFFE);   //dont copy 'sync param 1' bit
            }
        }

        private void syncSyncConfig(FieldValuePair fvpToSync)
        {
            if (fvpToSync.PmbusCommand.Command == CltPmbusCommand.MFR_SYNC_CONFIG_LT71XX.Command)
            {
                IEnumerable<FieldValuePair> chipsWithSyncEnabled = getChipsWithSyncEnabled();
                var anySyncEnabled = chipsWithSyncEnabled != null && chipsWithSyncEnabled.Count() > 0;
                FieldValuePair syncMaster;

                // The changed pair wins if its bit 0 is set, or if no chip has bit 0 set.
                // Otherwise the first chip that still has it set stays master.
                if (((fvpToSync.CurrentValue.ByteValue & 0x01) != 0) || anySyncEnabled == false)
                    syncMaster = fvpToSync;         //sync the slave to the modified master
                else
                    syncMaster = chipsWithSyncEnabled.First(); //sync the ones modified  (that are just slaves) to the remaining master


                // All other bits are dropped. Example: a changed byte of 0x03 wins and is written
                // back as 0x01, and every other chip gets 0x02.
                foreach (FieldValuePair fvp in allMfrSyncConfigs)
                    fvp.CurrentValue.ByteValue = (byte)((fvp == syncMaster) ? 0x01 : 0x02);
            }
        }
    }
}
