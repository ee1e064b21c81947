using System;
using System.Collections.Generic;
using System.Linq;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.PropertyStuff
{
    /// <summary>
    /// This is a kind-of atypical and useful-to-study example of a synchronization binding.
    /// It imposes synchronizing rules on the SLAVE_PHASE, ENABLE_SERVO, EA_GM and R_ITH bits across all channels of the OBDEREN388X (any number).
    /// Namely:
    /// (1) at least one channel must not be a slave phase, i.e., it must be configured as SLAVE_PHASE=false.
    ///     If none is, the changing channel (or else the first channel) is set to SLAVE_PHASE=false.
    /// (2) The EA_GM bits are slaved together among all channels, copied from the changing compensation register
    ///     (or else the first one).
    /// (3) The R_ITH bits are copied to all channels only if all channels were configured as SLAVE_PHASE=false.
    /// (4) If any channel has ENABLE_SERVO set, only a single channel keeps it.
    /// </summary>
    public class BindingRuleObderen3888SyncPwm : BindingRuleGroupBase
    {
        /// <summary>
        /// Created as required by base class construction
        /// </summary>
        public BindingRuleObderen3888SyncPwm(List<FieldValuePair> syncFvps) :
            base(syncFvps)
        {

        }

        /// <summary>
        /// Mode entries are matched on the command code alone, while compensation entries below are
        /// matched with Equals on the whole command.
        /// </summary>
        protected IEnumerable<FieldValuePair> allPwmModes { get { return _fvps.Where(x => x.PmbusCommand.Command == CltPmbusCommand.MFR_PWM_MODE_OBDEREN3888.Command); } }
        protected IEnumerable<FieldValuePair> allPwmComps { get { return _fvps.Where(x => x.PmbusCommand.Equals(CltPmbusCommand.MFR_PWM_COMP_OBDEREN3888)); } }
        protected int numEa { get { return allPwmModes.Count(); } }
        protected IEnumerable<FieldValuePair> easThatAreOn { get { return allPwmModes.Where(x => x.CurrentValue.PwmModeObderen3888Value.SLAVE_PHASE == false); } }
        protected bool allEaOn { get { return easThatAreOn.Count() == numEa; } }
        protected bool anyEaOn { get { return easThatAreOn.Count() > 0; } }
        protected bool anyServoEnabled { get { return allPwmModes.Where(x => x.CurrentValue.PwmModeObderen3888Value.ENABLE_SERVO).Count() > 0; } }
        protected FieldValuePair commonRithValue(FieldValuePair changingFvp)
        {
            if (changingFvp.PmbusCommand.Equals(CltPmbusCommand.MFR_PWM_COMP_OBDEREN3888))
                return changingFvp;
            // First throws if the group holds no compensation entry.
            return allPwmComps.First();
        }
        protected FieldValuePair getServoEnabledChan(FieldValuePair changingFvp)
        {
            FieldValuePair fvpServo = null;
            foreach (var fvp in allPwmModes.Where(x => x.CurrentValue.PwmModeObderen3888Value.ENABLE_SERVO))
            {
                if (!fvp.CurrentValue.PwmModeObderen3888Value.SLAVE_PHASE)
                    fvpServo = fvp;
            }
            if (fvpServo == null)
            {
                // This fallback runs when every servo-enabled channel is a slave phase. It picks
                // the mode register of the first non-slave channel, which
                // ensureAtLeastOneEaEnabled guarantees exists.
                fvpServo = (easThatAreOn.First().WorkingModes as PagePropertyBag).GetFieldValue(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3888.Command);
            }
            return fvpServo;
        }
        protected void syncRithValue(FieldValuePair fvpRithToUse)
        {
            foreach (var fvp in allPwmComps)
            {
                fvp.CurrentValue.MfrPwmCompObderen3888Value.R_ITH = fvpRithToUse.CurrentValue.MfrPwmCompObderen3888Value.R_ITH;
            }
        }
        protected void syncEaGm(FieldValuePair fvpToCopyFrom)
        {
            foreach (var fvp in allPwmComps)
            {
                fvp.CurrentValue.MfrPwmCompObderen3888Value.EA_GM = fvpToCopyFrom.CurrentValue.MfrPwmCompObderen3888Value.EA_GM;
            }
        }
        protected void disableAllServo()
        {
            foreach (var fvp in allPwmModes)
            {
                fvp.CurrentValue.PwmModeObderen3888Value.ENABLE_SERVO = false;
            }
        }

        /// <summary>
        /// This guard stops the rule from re-entering itself while the writes below raise further
        /// change events.
        /// </summary>
        private bool _propagating = false;
        protected override void anyInGroupChanged(FieldValuePair changingFvp)
        {
            if (_propagating)
                return;
            // Other rules are suspended while this one writes across channels, and the finally
            // block always resumes them, even if an exception is thrown.
            BindingRuleManager.Instance.SuspendRules();
            _propagating = true;
            try
            {
                // This snapshot must be taken before ensureAtLeastOneEaEnabled runs, because that
                // call can change SLAVE_PHASE.
                bool stateOfEa = allEaOn; // remember whether all channels were un-slaved before the change...
                ensureAtLeastOneEaEnabled(changingFvp);
                // The synchronized ITH and EA_GM
                var fvpRithToUse = commonRithValue(changingFvp);
                if (stateOfEa) // sync R_ITH across channels only if no channel is a slave phase
                    syncRithValue(fvpRithToUse);
                // EA_GM is always copied, whatever the slave state, and it comes from the same
                // source entry as R_ITH.
                syncEaGm(fvpRithToUse);
                // enable controler enable bit is a little more tricky...
                if (anyServoEnabled)
                    ensureSingleServo(getServoEnabledChan(changingFvp));
            }
            finally
            {
                _propagating = false;
                BindingRuleManager.Instance.ResumeRules();
            }
        }
        private void ensureAtLeastOneEaEnabled(FieldValuePair changingFvp)
        {
            if (!anyEaOn) // if all eas are disabled, enable the first--just need to keep at least one in every system
            {
                // First throws if the group holds no mode entries.
                var fvpChosen = allPwmModes.First();
                if (changingFvp.PmbusCommand.Command == CltPmbusCommand.MFR_PWM_MODE_OBDEREN3888.Command)
                    fvpChosen = changingFvp;
                fvpChosen.CurrentValue.PwmModeObderen3888Value.SLAVE_PHASE = false; // needed to make servo possible...
            }
        }
        private void ensureSingleServo(FieldValuePair fvpServoChan)
        {
            foreach (var fvp in allPwmModes)
            {                
                // Compared by reference, so the fallback entry from getServoEnabledChan must be
                // the same instance held in this group.
                fvp.CurrentValue.PwmModeObderen3888Value.ENABLE_SERVO = (fvp == fvpServoChan);                
            }
        }
    }
}
