using System.Collections.Generic;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.PropertyStuff
{
    /// <summary>
    /// This rule is created to sync the MFR_CONFIG_ALL_OBDEREN3888_INTVCC register (byte-valued) across phases
    /// HOWEVER, leaving the 0x10 SYNC bit non synchronized across phases on the OBDEREN388x.
    /// This may be used by other digitizers with this register -- see UI for which devices possess it.
    /// </summary>
    public class BindingRuleSyncConfigAllExceptSyncBit : BindingRuleGroupBase
    {
        private bool _propagating = false;
        public BindingRuleSyncConfigAllExceptSyncBit(List<FieldValuePair> syncFvps) :
            base(syncFvps)
        {

        }
        protected override void anyInGroupChanged(FieldValuePair changingFvp)
        {
            if (_propagating)
                return;
            // Only G2X pages synchronize this register; a change made on any other page is
            // ignored.
            if (!changingFvp.WorkingModes.IsG2X)
                return; // G1 ignores CONFIG_ALL
            _propagating = true;
            try
            {
                // 0xef is 1110 1111 in binary, so every bit except 0x10 is tied. For example, if
                // the source is 0x3f and the target is 0x12, the result is 0x2f | 0x10 = 0x3f.
                byte tieMask = 0xef; // all but 0x10
                byte newBits = (byte)(changingFvp.CurrentValue.ByteValue & tieMask);
                foreach (var fvp in _fvps)
                {
                    if (fvp != changingFvp)
                    {
                        byte currentBits = fvp.CurrentValue.ByteValue;
                        // ~tieMask is 0x10, so this keeps only the target's own SYNC bit before
                        // the shared bits are merged in.
                        currentBits &= (byte)~tieMask; // clear all but the SYNC bit...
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
