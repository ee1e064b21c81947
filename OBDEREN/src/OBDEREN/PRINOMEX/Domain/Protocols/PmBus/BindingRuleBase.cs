/*
 * Rules that decide whether a field value pair, or one named bit field within it, may be edited,
 * and group rules that keep a list of pairs consistent when one of them changes. Single-pair rules
 * register themselves with the BindingRuleManager singleton in their constructors. Group rules
 * subscribe to change notifications for every pair in their list through BindingRuleGroupBase.
 * When the manager reports a change, a group rule copies the new value, or just one bit field of
 * it, into the rest of the group. A _propagating flag in each group rule stops the writes it makes
 * from re-entering its own handler.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Default rule that allows every pair and every field. The manager treats a pair as locked
    /// when any rule registered for it returns false.
    /// </summary>
    public abstract class BindingRuleBase
    {
        public virtual bool IsEditable(FieldValuePair pair)
        {
            return true;
        }

        public virtual bool IsFieldEditable(FieldValuePair fvp, string fieldName)
        {
            return true;
        }
    }

    /// <summary>
    /// Locks the whole pair and all of its fields. The constructor registers the rule for fvp, so
    /// creating the object is enough to apply it.
    /// </summary>
    public class BindingRuleNeverEditable : BindingRuleBase
    {
        public BindingRuleNeverEditable( FieldValuePair fvp)
        {
            BindingRuleManager.Instance.RegisterBindingRule(fvp, this);
        }

        public override bool IsFieldEditable(FieldValuePair fvp, string fieldName)
        {
            return false;
        }

        public override bool IsEditable(FieldValuePair pair)
        {
            return false;
        }
    }

    /// <summary>
    /// Keeps the pair editable and, when any pair in the group changes, shares that pair's bit
    /// field value across the whole group.
    /// </summary>
    public class BindingRuleFieldAlwaysEditableFullySynced : BindingRuleGroupBase
    {
        /// <summary>
        /// Set while this rule is writing into the group, so change notifications raised by those
        /// writes return at once.
        /// </summary>
        private bool _propagating;

        private BitFieldDefinition _fieldDef;
        public BindingRuleFieldAlwaysEditableFullySynced(List<FieldValuePair> fvps, BitFieldDefinition def)
            : base(fvps)
        {
             _fieldDef = def;
        }

        public override bool IsEditable(FieldValuePair pair)
        {
            //if it's ever editable, it's always editable
            return true;
        }

        /// <summary>
        /// Takes the raw 16-bit value of the pair that changed. For each pair in the group, it
        /// merges that value with the pair's own raw value through _fieldDef.MaskFieldValue, so
        /// only the bit field is shared.
        /// </summary>
        protected override void anyInGroupChanged(FieldValuePair changingFvp)
        {
            if (_propagating)
                return;

            _propagating = true;
            // Rules are suspended during the writes, so the manager's change dispatch returns
            // early and no other rule or listener reacts to them. The finally block resumes rules
            // even if a write throws.
            BindingRuleManager.Instance.SuspendRules();
            try
            {

                UInt16 theVal = changingFvp.CurrentValue.RawUShortVal;
                foreach (FieldValuePair fvp in _fvps)
                {
                    UInt16 val = fvp.CurrentValue.RawUShortVal;
                    val = _fieldDef.MaskFieldValue(val, theVal);
                    fvp.CurrentValue.RawUShortVal = val;
                }
            }
            finally
            {
                _propagating = false;
                BindingRuleManager.Instance.ResumeRules();
            }
        }
    }

    /// <summary>
    /// Locks only the bit field named by _fieldDef, while the rest of the pair stays editable.
    /// </summary>
    public class BindingRuleFieldNeverEditable : BindingRuleBase
    {
        private BitFieldDefinition _fieldDef;
        public BindingRuleFieldNeverEditable( FieldValuePair fvp, BitFieldDefinition def)
        {
            _fieldDef = def;

            BindingRuleManager.Instance.RegisterBindingRule(fvp, this);
            // The changing listener lets this rule rewrite a proposed raw value before it is
            // stored.
            BindingRuleManager.Instance.RegisterChangingListener(fvp, fvpChanging);
        }

        public override bool IsFieldEditable(FieldValuePair fvp, string fieldName)
        {
            if (_fieldDef.FieldName.Equals(fieldName))
            {
                return false;
            }
            return base.IsFieldEditable(fvp, fieldName);
        }

        public override bool IsEditable(FieldValuePair pair)
        {
            return true;
        }

        /// <summary>
        /// When the proposed value differs from the current one in this field, newval is replaced
        /// by MaskAllButFieldField of the current and proposed values. The method always returns
        /// true, so the change goes ahead and is never vetoed.
        /// </summary>
        private bool fvpChanging(FieldValuePair fvp, ref UInt16 newval)
        {
            if (_fieldDef.AreDifferent(fvp.CurrentValue.RawUShortVal, newval))
            {
                newval = _fieldDef.MaskAllButFieldField(fvp.CurrentValue.RawUShortVal, newval);
            }
            return true;
        }
    }


    /// <summary>
    /// Base for rules over a list of pairs. The constructor subscribes anyInGroupChanged to each
    /// pair in the list through the manager, so subclasses only need to implement the reaction.
    /// </summary>
    public abstract class BindingRuleGroupBase : BindingRuleBase
    {
        protected List<FieldValuePair> _fvps;

        protected BindingRuleGroupBase(List<FieldValuePair> syncFvps)
        {
            _fvps = new List<FieldValuePair>();
            _fvps = syncFvps;
            setupEventMonitoring();
        }

        private void setupEventMonitoring()
        {
            foreach (FieldValuePair fvp in _fvps)
            {
                BindingRuleManager.Instance.RegisterChangeListener(fvp, anyInGroupChanged);
            }
        }

        ~BindingRuleGroupBase()
        {
            foreach (FieldValuePair fvp in _fvps)
            {
                BindingRuleManager.Instance.UnregisterChangeListener(fvp, anyInGroupChanged);
            }
        }

        protected abstract void anyInGroupChanged(FieldValuePair changingFvp);
    }

    public class BindingRuleSyncRegisterAcrossList : BindingRuleGroupBase
    {
        private bool _propagating;
        public BindingRuleSyncRegisterAcrossList(List<FieldValuePair> syncFvps)
            : base(syncFvps)
        {
        }

        protected virtual bool rulePresentlySuspended
        {
            get { return false; }
        }
        /// <summary>
        /// Copies the changed pair into every pair in the group, including the changed pair itself.
        /// rulePresentlySuspended lets a subclass skip the copy; in this class it is always false.
        /// </summary>
        protected override void anyInGroupChanged(FieldValuePair changingFvp)
        {
            if (_propagating)
                return;

            if (rulePresentlySuspended)
            {
                return;
            }

            _propagating = true;
            try
            {
                foreach (FieldValuePair fvp in _fvps)
                {
                    fvp.CopyValueFrom(changingFvp);
                }
            }
            finally
            {
                _propagating = false;
            }
        }

    }

    /// <summary>
    /// Group rule that caps the shared value before copying it to every pair.
    /// </summary>
    public class BindingRuleSyncVoutMaxAcrossList : BindingRuleGroupBase
    {
        private bool _propagating;
        public BindingRuleSyncVoutMaxAcrossList(List<FieldValuePair> syncFvps)
            : base(syncFvps)
        {
            return;
        }

        protected override void anyInGroupChanged(FieldValuePair changingFvp)
        {
            if (_propagating)
                return;
            _propagating = true;
            try
            {
                // Example: take a new value of 5.0. If any group member is of one of the two
                // checked manufacturer types and on page 0, min becomes 4.096, which is written
                // back to the changed pair and then copied to all pairs. With no such member, 5.0
                // is copied unchanged.
                float min = changingFvp.FloatVal;
                foreach (FieldValuePair fvp in _fvps)
                {
                    if (fvp.WorkingModes.MfrType == Linear.Common.Interfaces.eMfrType.Fenvanix ||
                        fvp.WorkingModes.MfrType == Linear.Common.Interfaces.eMfrType.Ltm4676)
                    {
                        if (fvp.WorkingModes.PageRef.PageNum == 0)
                        {
                            min = Math.Min(min, 4.096f);
                        }
                    }
                }
                changingFvp.FloatVal = min;
                foreach (FieldValuePair fvp in _fvps)
                {
                    fvp.CopyValueFrom(changingFvp);
                }
            }
            finally
            {
                _propagating = false;
            }
        }
    }
}
