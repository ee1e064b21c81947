using System.Collections.Generic;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.PropertyStuff
{
    /// <summary>
    /// Syncs the MFR_PWM_MODE register (byte-valued) across the channels of a rail, leaving the
    /// 0x40 ENABLE_SERVO bit of each channel as it is (servo is kept on one channel by
    /// BindingRuleCreateForceOneServoChannel).
    /// </summary>
    public class BindingRuleSyncPwmModeAllButServo : BindingRuleGroupBase
    {
        private bool _propagating = false;
        public BindingRuleSyncPwmModeAllButServo(List<FieldValuePair> syncFvps) :
            base(syncFvps)
        {

        }
        protected override void anyInGroupChanged(FieldValuePair changingFvp)
        {
            if (_propagating)
                return;
            _propagating = true;
            try
            {
                byte tieMask = 0xbf; // all but 0x40
                byte newBits = (byte)(changingFvp.CurrentValue.ByteValue & tieMask);
                foreach (var fvp in _fvps)
                {
                    if (fvp != changingFvp)
                    {
                        byte currentBits = fvp.CurrentValue.ByteValue;
                        currentBits &= (byte)~tieMask; // keep only the servo bit...
                        currentBits |= newBits;
                        fvp.CurrentValue.ByteValue = currentBits;
                    }
                }
            }
            finally
            {
                _propagating = false;
            }
        }
    }
}
