/*
 * Keeps at most one member of the group with its servo enable bit set. When a member's change
 * leaves its servo bit on, the bit is cleared on every other member, whatever chip it is on. A
 * change that turns servo off triggers nothing. Other binding rules are suspended and a local
 * re-entry flag is set while those writes happen. isServoing reads the bit and forceNonServo
 * clears it, each through the register view picked by the chip's MfrType.
 */
using System;
using System.Collections.Generic;
using Linear.Common;
using Linear.Common.Interfaces;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{

    /// <summary>
    /// Members come from the list passed to the base class constructor and are read here through
    /// _fvps.
    /// </summary>
    public class BindingRuleCreateForceOneServoChannel : BindingRuleGroupBase
    {
        /// <summary>
        /// True only while anyInGroupChanged is writing to other members. Notifications caused by
        /// those writes then return immediately, so clearing one member cannot start another pass.
        /// </summary>
        private bool _propagating;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public BindingRuleCreateForceOneServoChannel(List<FieldValuePair> syncFvps)
            : base(syncFvps)
        {
        }

        /// <summary>
        /// Something else changed, let's get in the loop and disable everything but the changing item
        /// </summary>
        /// <param name="changingFvp"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] protected override void anyInGroupChanged(FieldValuePair changingFvp)
        {
            // The early return on re-entry happens before SuspendRules, so a nested call never
            // suspends rules a second time.
            if (_propagating) return;
            // Matched by ResumeRules in the finally block. Rules are resumed even if the type
            // lookup throws for an unsupported part.
            BindingRuleManager.Instance.SuspendRules();
            _propagating = true;
            try
            {
                // is the changingFvp servoing
                if (isServoing(changingFvp))
                {
                    // Yes, remove all other servoing states
                    foreach (FieldValuePair fvp in _fvps)
                    {
                        // Unlike the CCM rule, there is no chip check here. A sibling page on the
                        // same chip as the changing member is cleared as well.
                        if (fvp != changingFvp)
                        {
                            // Members are cleared in list order. If a member's type is
                            // unsupported, the throw stops the loop and leaves earlier members
                            // already cleared.
                            forceNonServo(fvp);
                        }
                    }
                }
            }
            finally
            {
                // Reset before rules resume, so the next real change to any member is processed
                // normally.
                _propagating = false;
                BindingRuleManager.Instance.ResumeRules();
            }
        }


        /// <summary>
        /// Reads the servo enable bit through the register view that matches the chip's MfrType.
        /// Several part types share the Obderen3886 view. Any type not listed throws
        /// NotImplementedException, so a group holding an unknown part fails as soon as that member
        /// changes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private bool isServoing(FieldValuePair changingFvp)
        {
            switch (changingFvp.WorkingModes.MfrType)
            {
                // Fenvanix, Ltm4676 and 3883 each have their own register view, all exposing the
                // bit as ENABLE_SERVO.
                case eMfrType.Fenvanix:
                    return changingFvp.CurrentValue.PwmModeFenvanixValue.ENABLE_SERVO;
                case eMfrType.Ltm4676:
                    return changingFvp.CurrentValue.PwmModeLtm4676Value.ENABLE_SERVO;
                case eMfrType.Obderen3883:
                    return changingFvp.CurrentValue.PwmModeObderen3883Value.ENABLE_SERVO;
                // The 3882 family names the bit ENABLE_VOUT_SERVO. 3882Pre and 3882 use the 3882
                // view, while 3882_1, 3882_2 and 7883 use the 3882_1 view.
                case eMfrType.Obderen3882Pre:
                case eMfrType.Obderen3882:
                    return changingFvp.CurrentValue.PwmModeObderen3882Value.ENABLE_VOUT_SERVO;
                case eMfrType.Obderen3882_1:
                case eMfrType.Obderen3882_2:
                case eMfrType.Obderen7883: 
                    return changingFvp.CurrentValue.PwmModeObderen3882_1Value.ENABLE_VOUT_SERVO;
                // Each type from here to the default reads through the same shared view. A new
                // part in this family needs a case both here and in forceNonServo.
                case eMfrType.Ltm4686: return changingFvp.CurrentValue.PwmModeObderen3886Value.ENABLE_SERVO;
                case eMfrType.Ltm4686B: return changingFvp.CurrentValue.PwmModeObderen3886Value.ENABLE_SERVO;
                case eMfrType.Ltm4685: return changingFvp.CurrentValue.PwmModeObderen3886Value.ENABLE_SERVO;
                case eMfrType.Ltm4675: return changingFvp.CurrentValue.PwmModeObderen3886Value.ENABLE_SERVO;
                case eMfrType.Ltm4676A: return changingFvp.CurrentValue.PwmModeObderen3886Value.ENABLE_SERVO;
                case eMfrType.Ltm4677: return changingFvp.CurrentValue.PwmModeObderen3886Value.ENABLE_SERVO;
                case eMfrType.Ltm4678: return changingFvp.CurrentValue.PwmModeObderen3886Value.ENABLE_SERVO;
                case eMfrType.Ltm4678A: return changingFvp.CurrentValue.PwmModeObderen3886Value.ENABLE_SERVO;
                case eMfrType.Ltm4681: return changingFvp.CurrentValue.PwmModeObderen3886Value.ENABLE_SERVO;
                case eMfrType.Ltm4682: return changingFvp.CurrentValue.PwmModeObderen3886Value.ENABLE_SERVO;
                case eMfrType.Ltm4683: return changingFvp.CurrentValue.PwmModeObderen3886Value.ENABLE_SERVO;
                case eMfrType.Ltm4680: return changingFvp.CurrentValue.PwmModeObderen3886Value.ENABLE_SERVO;
                case eMfrType.Ltm4700: return changingFvp.CurrentValue.PwmModeObderen3886Value.ENABLE_SERVO;
                case eMfrType.Ltm4706: return changingFvp.CurrentValue.PwmModeObderen3886Value.ENABLE_SERVO;
                case eMfrType.Ltm4664: return changingFvp.CurrentValue.PwmModeObderen3886Value.ENABLE_SERVO;
                case eMfrType.Obderen3886: return changingFvp.CurrentValue.PwmModeObderen3886Value.ENABLE_SERVO;
                case eMfrType.Obderen3886_1: return changingFvp.CurrentValue.PwmModeObderen3886Value.ENABLE_SERVO;
                case eMfrType.Ltm4766: return changingFvp.CurrentValue.PwmModeObderen3886Value.ENABLE_SERVO;
                case eMfrType.Obderen3884: return changingFvp.CurrentValue.PwmModeObderen3886Value.ENABLE_SERVO;
                case eMfrType.Ltm4699: return changingFvp.CurrentValue.PwmModeObderen3886Value.ENABLE_SERVO;
                case eMfrType.Obderen7132: return changingFvp.CurrentValue.PwmModeObderen3886Value.ENABLE_SERVO;
                case eMfrType.Obderen3887: return changingFvp.CurrentValue.PwmModeObderen3886Value.ENABLE_SERVO;
                case eMfrType.Obderen3889: return changingFvp.CurrentValue.PwmModeObderen3886Value.ENABLE_SERVO;
                case eMfrType.Obderen3888: return changingFvp.CurrentValue.PwmModeObderen3886Value.ENABLE_SERVO;
                case eMfrType.Obderen3888_1: return changingFvp.CurrentValue.PwmModeObderen3886Value.ENABLE_SERVO;
                case eMfrType.Obderen3888_9: return changingFvp.CurrentValue.PwmModeObderen3886Value.ENABLE_SERVO;
                case eMfrType.Obderen7880: return changingFvp.CurrentValue.PwmModeObderen3886Value.ENABLE_SERVO;
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Clears the servo bit through the same type-to-view mapping that isServoing uses to read
        /// it. Keeping the two switches identical is what lets a member that reads as servoing be
        /// turned off. A type present in only one of them throws on the other path.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private void forceNonServo(FieldValuePair fvp)
        {
            // Writes go straight to CurrentValue. The changes they raise reach this rule while the
            // re-entry flag is still set, so they are ignored.
            switch (fvp.WorkingModes.MfrType)
            {
                case eMfrType.Fenvanix:
                    fvp.CurrentValue.PwmModeFenvanixValue.ENABLE_SERVO = false;
                    break;
                case eMfrType.Ltm4676:
                    fvp.CurrentValue.PwmModeLtm4676Value.ENABLE_SERVO = false;
                    break;
                case eMfrType.Obderen3883:
                    fvp.CurrentValue.PwmModeObderen3883Value.ENABLE_SERVO = false;
                    break;
                case eMfrType.Obderen3882Pre:
                case eMfrType.Obderen3882:
                    // Sets the 3882 family's ENABLE_VOUT_SERVO field, matching the field read in
                    // isServoing.
                    fvp.CurrentValue.PwmModeObderen3882Value.ENABLE_VOUT_SERVO = false;
                    break;
                case eMfrType.Obderen3882_1:
                case eMfrType.Obderen3882_2:
                case eMfrType.Obderen7883:
                    fvp.CurrentValue.PwmModeObderen3882_1Value.ENABLE_VOUT_SERVO = false;
                    break;
                // Every case from here down clears ENABLE_SERVO on the shared view, mirroring the
                // read cases one for one.
                case eMfrType.Ltm4686: fvp.CurrentValue.PwmModeObderen3886Value.ENABLE_SERVO = false; break;
                case eMfrType.Ltm4686B: fvp.CurrentValue.PwmModeObderen3886Value.ENABLE_SERVO = false; break;
                case eMfrType.Ltm4685: fvp.CurrentValue.PwmModeObderen3886Value.ENABLE_SERVO = false; break;
                case eMfrType.Ltm4675: fvp.CurrentValue.PwmModeObderen3886Value.ENABLE_SERVO = false; break;
                case eMfrType.Ltm4676A: fvp.CurrentValue.PwmModeObderen3886Value.ENABLE_SERVO = false; break;
                case eMfrType.Ltm4677: fvp.CurrentValue.PwmModeObderen3886Value.ENABLE_SERVO = false; break;
                case eMfrType.Ltm4678: fvp.CurrentValue.PwmModeObderen3886Value.ENABLE_SERVO = false; break;
                case eMfrType.Ltm4678A: fvp.CurrentValue.PwmModeObderen3886Value.ENABLE_SERVO = false; break;
                case eMfrType.Ltm4681: fvp.CurrentValue.PwmModeObderen3886Value.ENABLE_SERVO = false; break;
                case eMfrType.Ltm4682: fvp.CurrentValue.PwmModeObderen3886Value.ENABLE_SERVO = false; break;
                case eMfrType.Ltm4683: fvp.CurrentValue.PwmModeObderen3886Value.ENABLE_SERVO = false; break;
                case eMfrType.Ltm4680: fvp.CurrentValue.PwmModeObderen3886Value.ENABLE_SERVO = false; break;
                case eMfrType.Ltm4700: fvp.CurrentValue.PwmModeObderen3886Value.ENABLE_SERVO = false; break;
                case eMfrType.Ltm4706: fvp.CurrentValue.PwmModeObderen3886Value.ENABLE_SERVO = false; break;
                case eMfrType.Ltm4664: fvp.CurrentValue.PwmModeObderen3886Value.ENABLE_SERVO = false; break;
                case eMfrType.Obderen3886: fvp.CurrentValue.PwmModeObderen3886Value.ENABLE_SERVO = false; break;
                case eMfrType.Obderen3886_1: fvp.CurrentValue.PwmModeObderen3886Value.ENABLE_SERVO = false; break;
                case eMfrType.Ltm4766: fvp.CurrentValue.PwmModeObderen3886Value.ENABLE_SERVO = false; break;
                case eMfrType.Obderen3884: fvp.CurrentValue.PwmModeObderen3886Value.ENABLE_SERVO = false; break;
                case eMfrType.Ltm4699: fvp.CurrentValue.PwmModeObderen3886Value.ENABLE_SERVO = false; break;
                case eMfrType.Obderen7132: fvp.CurrentValue.PwmModeObderen3886Value.ENABLE_SERVO = false; break;
                case eMfrType.Obderen3887: fvp.CurrentValue.PwmModeObderen3886Value.ENABLE_SERVO = false; break;
                case eMfrType.Obderen3889: fvp.CurrentValue.PwmModeObderen3886Value.ENABLE_SERVO = false; break;
                case eMfrType.Obderen3888: fvp.CurrentValue.PwmModeObderen3886Value.ENABLE_SERVO = false; break;
                case eMfrType.Obderen3888_1: fvp.CurrentValue.PwmModeObderen3886Value.ENABLE_SERVO = false; break;
                case eMfrType.Obderen3888_9: fvp.CurrentValue.PwmModeObderen3886Value.ENABLE_SERVO = false; break;
                case eMfrType.Obderen7880: fvp.CurrentValue.PwmModeObderen3886Value.ENABLE_SERVO = false; break;
              default:
                    // Unsupported types throw here only when another member starts servoing, not
                    // when this member changes.
                    throw new NotImplementedException();
            }
        }




    }
}
