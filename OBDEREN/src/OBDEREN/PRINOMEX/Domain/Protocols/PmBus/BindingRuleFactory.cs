/*
 * Static factory whose methods each build one new binding rule from the pairs, or the pair, they
 * are given, and return it at once. The list-based creators return the base type
 * BindingRuleGroupBase, so callers can hold different group rules in one collection. The three
 * single-editability creators return their concrete types instead. No method keeps state, so calls
 * can be made in any order.
 */
using System.Collections.Generic;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Thin constructors for the rule kinds; group rules hook their pairs into the manager's change
    /// listeners as a side effect of construction.
    /// </summary>
    public class BindingRuleFactory
    {
        /// <summary>
        /// The list goes to the constructor as given. No null or empty check is made here, so any
        /// such handling rests with the rule class.
        /// </summary>
        static public BindingRuleGroupBase CreateSynchronizationList(List<FieldValuePair> fvps)
        {
            return new BindingRuleSyncRegisterAcrossList(fvps);
        }
        /// <summary>
        /// The concrete return type lets callers reach members that BindingRuleGroupBase would not
        /// expose.
        /// </summary>
        static public BindingRuleNeverEditable CreateNeverEditableRule(FieldValuePair fvp)
        {
            return new BindingRuleNeverEditable(fvp);
        }

        /// <summary>
        /// Unlike the whole-pair rule above, this one also takes a BitFieldDefinition, which the
        /// new rule receives with the pair.
        /// </summary>
        static public BindingRuleFieldNeverEditable CreateFieldNeverEditableRule(FieldValuePair fvp, BitFieldDefinition def)
        {
            return new BindingRuleFieldNeverEditable(fvp, def);
        }

        /// <summary>
        /// This combines the list form of the group creators with a single BitFieldDefinition
        /// shared by every pair in the list.
        /// </summary>
        static public BindingRuleFieldAlwaysEditableFullySynced CreateFieldAlwaysEditableFullySyncedRule(List<FieldValuePair> pairs, BitFieldDefinition definition)
        {
            return new BindingRuleFieldAlwaysEditableFullySynced(pairs, definition);
        }


        static public BindingRuleGroupBase CreateVoutMaxSynchronizationList(List<FieldValuePair> pairs)
        {
            return new BindingRuleSyncVoutMaxAcrossList(pairs);
        }

        static public BindingRuleGroupBase CreateForceOneFrequencyMasterList(List<FieldValuePair> pairs)
        {
            return new BindingRuleForceOnlyOneFrequencyMaster(pairs);
        }

        static public BindingRuleGroupBase CreateForceOneServoChannelList(List<FieldValuePair> pairs)
        {
            return new BindingRuleCreateForceOneServoChannel(pairs);
        }

        static public BindingRuleGroupBase CreateForceOBDEREN3882OneCCMChannelList(List<FieldValuePair> pairs)
        {
            return new BindingRuleCreateForceOBDEREN3882OneCCMChannel(pairs);
        }


        static public BindingRuleGroupBase CreateSyncRailAddressChannelList(List<FieldValuePair> pairs)
        {
            return new BindingRuleCreateSyncRailAddress(pairs);
        }

        static public BindingRuleGroupBase CreateObderen3888PwmSyncChannelList(List<FieldValuePair> pairs)
        {
            return new BindingRuleObderen3888SyncPwm(pairs);
        }

        /// <summary>
        /// Fully qualified because these rule classes live in a different namespace from this
        /// factory.
        /// </summary>
        static public BindingRuleGroupBase CreateLt717xPwmSyncChannelList(List<FieldValuePair> pairs)
        {
            return new global::PRINOMEX.Domain.Protocols.PmBus.BindingRuleLt717xSyncPwm(pairs);
        }

        static public BindingRuleGroupBase CreateLt7182SPwmSyncChannelList(List<FieldValuePair> pairs)
        {
            return new global::PRINOMEX.Domain.Protocols.PmBus.BindingRuleLt718xSyncPwm(pairs);
        }

        static public BindingRuleGroupBase CreateSyncPwmModeAllButServoChannelList(List<FieldValuePair> pairs)
        {
            return new BindingRuleSyncPwmModeAllButServo(pairs);
        }

        /// <summary>
        /// This method has the same name as the class it builds. Because `new` expects a type, the
        /// expression below resolves to the class, not to this method.
        /// </summary>
        static public BindingRuleGroupBase BindingRuleSyncConfigAllExceptSyncBit(List<FieldValuePair> pairs)
        {
            return new BindingRuleSyncConfigAllExceptSyncBit(pairs);
        }
    }
}
