/*
 * Keeps channels on different chips in the group from being in forced continuous (CCM) PWM mode at
 * the same time. When a member's change leaves it in Forced_Continuous, every member on another
 * chip has its PWM_MODE set to Discontinuous. Members on the same chip as the changing one are
 * left alone. Other binding rules are suspended and a local flag is set while these writes happen.
 * isCCM reads the mode and forceDCM writes it, each through the register view chosen by the chip's
 * MfrType.
 */
using System;
using System.Collections.Generic;
using Linear.Common;
using Linear.Common.Interfaces;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{

    public class BindingRuleCreateForceOBDEREN3882OneCCMChannel : BindingRuleGroupBase
    {
        /// <summary>
        /// True only while anyInGroupChanged is running, so a change notification raised by its own
        /// writes to other members returns at once instead of recursing.
        /// </summary>
        private bool _propagating;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public BindingRuleCreateForceOBDEREN3882OneCCMChannel(List<FieldValuePair> syncFvps)
            : base(syncFvps)
        {
        }

        /// <summary>
        /// Something else Changed; if something goes in to CCM mode, remove the CCM from the channels of all other chips to avoid conflicts.
        /// </summary>
        /// <param name="changingFvp"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] protected override void anyInGroupChanged(FieldValuePair changingFvp)
        {
            if (_propagating) return;
            // Suspension is paired with ResumeRules in the finally block, so rules resume even
            // when isCCM or forceDCM throws.
            BindingRuleManager.Instance.SuspendRules();
            _propagating = true;
            try
            {
                // is the changingFvp put into ccm mode
                if (isCCM(changingFvp))
                {
                    // Yes, remove all other CCM states
                    foreach (FieldValuePair fvp in _fvps)
                    {
                        // The chip test spares sibling channels. For example, if chip A page 0
                        // goes to forced continuous, chip A page 1 keeps its mode, while both
                        // pages of chip B are forced to Discontinuous.
                        if (fvp != changingFvp && fvp.WorkingModes.PageRef.ChipId != changingFvp.WorkingModes.PageRef.ChipId)
                        {
                            // Writes CurrentValue directly. Because rules are suspended and the
                            // flag is set, the resulting change does not re-run this rule's logic.
                            forceDCM(fvp);
                        }
                    }
                }
            }
            finally
            {
                // Cleared before rules resume, so a notification that arrives once they are
                // running again is handled normally.
                _propagating = false;
                BindingRuleManager.Instance.ResumeRules();
            }
        }

        /// <summary>
        /// Does this put the channel in CCM mode
        /// </summary>
        /// <param name="changingFvp"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private bool isCCM(FieldValuePair changingFvp)
        {
            // Types 3882Pre and 3882 share one register view. 3882_1, 3882_2 and 7883 share the
            // 3882_1 view.
            switch (changingFvp.WorkingModes.MfrType)
            {
                case eMfrType.Obderen3882Pre:
                case eMfrType.Obderen3882:
                    return changingFvp.CurrentValue.PwmModeObderen3882Value.PWM_MODE == CltPwmModeObderen3882DataValue.ePwmMode.Forced_Continuous;
                case eMfrType.Obderen3882_1:
                case eMfrType.Obderen3882_2:
                case eMfrType.Obderen7883:
                    return changingFvp.CurrentValue.PwmModeObderen3882_1Value.PWM_MODE == CltPwmModeObderen3882_1DataValue.ePwmMode.Forced_Continuous;
                default:
                    // The exception passes to the caller after the finally block has reset the
                    // flag and resumed rules.
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Force into discontinuous mode. 
        /// </summary>
        /// <param name="fvp"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private void forceDCM(FieldValuePair fvp)
        {
            // Uses the same type-to-view mapping as isCCM. A type added to one switch but not the
            // other makes that path throw.
            switch (fvp.WorkingModes.MfrType)
            {
                case eMfrType.Obderen3882Pre:
                case eMfrType.Obderen3882:
                    fvp.CurrentValue.PwmModeObderen3882Value.PWM_MODE = CltPwmModeObderen3882DataValue.ePwmMode.Discontinuous;
                    break;
                case eMfrType.Obderen3882_1:
                case eMfrType.Obderen3882_2:
                case eMfrType.Obderen7883:
                    fvp.CurrentValue.PwmModeObderen3882_1Value.PWM_MODE = CltPwmModeObderen3882_1DataValue.ePwmMode.Discontinuous;
                    break;
                default:
                    // Thrown inside the caller's loop, so members handled before the failing one
                    // have already been switched to Discontinuous.
                    throw new NotImplementedException();
            }
        }
    }
}
