/*
 * Base for group rules that expose one masked field of each pair as a display value and handle
 * edits to it. Subclasses supply how the field is read, written and checked for editability. The
 * public methods add the editability gate and the optional write into the whole group.
 */
using System;
using System.Collections.Generic;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public abstract class SpecialFieldBehaviorBase : BindingRuleGroupBase
    {
        protected UInt32 _fieldMask;
        protected string _fieldName;
        public abstract bool IsFieldEditable(FieldValuePair fvp);

        public abstract bool IsFieldSynchronized(FieldValuePair fvp);

        protected abstract object getFieldDisplayValue(FieldValuePair fvp);
        protected abstract void setFieldFromDisplayValue(FieldValuePair fvp, object o);

        public SpecialFieldBehaviorBase(List<FieldValuePair> fvps, UInt32 fieldMask, String fieldName) : base(fvps)
        {
            this._fieldMask = fieldMask;
            this._fieldName = fieldName;
        }

        public object GetFieldDisplayValue(FieldValuePair fvp)
        {
            return getFieldDisplayValue(fvp);
        }

        /// <summary>
        /// Nothing is written unless fvp itself may edit the field. If the field is synchronized,
        /// the value then goes to every pair in the group through the protected setter, which does
        /// not repeat the editability check for each member.
        /// </summary>
        public void SetFieldFromDisplayValue(FieldValuePair fvp, object o)
        {
            if (!IsFieldEditable(fvp))
            {
                return;
            }
            setFieldFromDisplayValue(fvp, o);
            if (IsFieldSynchronized(fvp))
            {
                foreach (FieldValuePair fvpInGroup in _fvps)
                {
                    setFieldFromDisplayValue(fvpInGroup, o);
                }
            }
        }

        protected abstract void copyFieldValueFrom(FieldValuePair sourceFvp, FieldValuePair targetFvp);

        /// <summary>
        /// Reads the source's display value and routes it through the public setter, so both the
        /// target's editability check and the group sync apply.
        /// </summary>
        public void CopyFieldValueFrom(FieldValuePair sourceFvp, FieldValuePair targetFvp)
        {
            SetFieldFromDisplayValue(targetFvp, GetFieldDisplayValue(sourceFvp));
        }
    }
}
